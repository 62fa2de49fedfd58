using System;
using System.Windows.Forms;
using TALDANEX.TALDANEXClient.TALDANEXForms;

namespace PelvoRo
{
    static class Program
    {
        /// <summary>
        /// Set by the /debug switch on the command line. It adds the version to the title and shows
        /// the impersonation and company-override controls.
        /// </summary>
        public static bool Debug;

        /// <summary>
        /// The splash shows first, on its own thread, with the timeout, fade and fade interval of
        /// StartUp's splashTimeout, fadeConstant and fadeTimer. StartUp_Load closes it once the
        /// caches and settings have loaded. The main window is built only once the splash is up
        /// (at most 5 seconds later): Mono's drawing library crashes when two threads measure text
        /// at the same time, and the splash measures none once shown.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Debug = Array.Exists(args, delegate(string arg) { return arg.Equals("/debug", StringComparison.OrdinalIgnoreCase); });

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono posts every BackgroundWorker completion to one control, made on the thread that
            // builds the first control: it must be this thread, whose loop outlives the splash's.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            SplashForm.Showasyncsplash(0, .05, 35);
            for (int i = 0; i < 200 && (SplashForm.FormRef == null || !SplashForm.FormRef.Visible); i++)
                System.Threading.Thread.Sleep(25);
            Application.Run(new StartUp());
        }
    }
}
