using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TALDANEX.TALDANEXClient.TALDANEXForms;

namespace LibraryExample
{
    /// <summary>
    /// Opens one dialog of the TALDANEX client library, chosen by the first word on the command
    /// line: splash, version, exception [log file], log &lt;file&gt;, buynow or register.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string word = args.Length > 0 ? args[0] : "";
            string file = args.Length > 1 ? args[1] : Path.Combine(Application.StartupPath, "ClientLog.txt");

            switch (word)
            {
                case "splash":
                    // The splash runs on its own thread; closing it fades it out.
                    SplashForm.StatusText = "Loading the library example...";
                    SplashForm.Showasyncsplash(0, 0.05, 50);
                    Thread.Sleep(4000);
                    SplashForm.closeAsyncSplash();
                    Thread.Sleep(2000);
                    break;
                case "version":
                    VersionManager.StatusText = "Checking the product version...";
                    VersionManager.ShowasyncversionManager(0, 0.05, 50);
                    Thread.Sleep(4000);
                    VersionManager.closeAsyncversionManager();
                    Thread.Sleep(2000);
                    break;
                case "exception":
                    try
                    {
                        int.Parse("not a number");
                    }
                    catch (Exception ex)
                    {
                        // The crash report offers to upload the given log file with it.
                        Application.Run(new ExceptionForm(ex, file));
                    }
                    break;
                case "log":
                    Application.Run(new SubmitLogFile(file));
                    break;
                case "buynow":
                    Application.Run(new BuyNowForm_Commerce());
                    break;
                case "register":
                    Application.Run(new RegisterForm());
                    break;
                default:
                    Console.Error.WriteLine("usage: LibraryExample.exe splash|version|exception [log file]|log <file>|buynow|register");
                    return 1;
            }
            return 0;
        }
    }
}
