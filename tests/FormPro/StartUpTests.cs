using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using PelvoRo;
using Xunit;

namespace Tests.FormPro
{
    /// <summary>
    /// Runs FormPro's main window as Program does (Load, then Shown), in a working folder whose
    /// data folder App.config's paths name, against the content service stand-in.
    /// </summary>
    internal static class FormProRun
    {
        internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "formpro-tests-" + Process.GetCurrentProcess().Id);

        /// <summary>
        /// Mono: the SOAP proxy's first use of System.Web switches the configuration system to the
        /// web one, which in the runner's app domain no longer reads this assembly's config
        /// (FormPro's App.config), so it is switched back once; and the settings provider reads the
        /// runner's own config, so the service URL is taken from this config here.
        /// </summary>
        static FormProRun()
        {
            RuntimeHelpers.RunClassConstructor(typeof(System.Web.HttpRuntime).TypeHandle);
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            if (configSystem != null && configSystem.GetValue(null).GetType().Name == "HttpConfigurationSystem")
                configSystem.SetValue(null, Activator.CreateInstance(
                    typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/PelvoRo.Properties.Settings");
            PelvoRo.Properties.Settings.Default["PelvoRo_localhost_webservice_WebServices"] =
                section.Settings.Get("PelvoRo_localhost_webservice_WebServices").Value.ValueXml.InnerText;
        }

        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        internal static object Cache(string name, params object[] args)
        {
            return typeof(DataCache).GetMethod(name).Invoke(null, args);
        }

        internal static string DataFile(string key)
        {
            return Path.Combine(Folder, ConfigurationManager.AppSettings[key]);
        }

        /// <summary>
        /// The working folder, emptied first when fresh (a new install).
        /// </summary>
        internal static void UseFolder(bool fresh)
        {
            string data = Path.Combine(Folder, "data");
            if (fresh && Directory.Exists(data))
                Directory.Delete(data, true);
            Directory.CreateDirectory(data);
            Environment.CurrentDirectory = Folder;
        }

        /// <summary>
        /// The licence as FormPro saves it; no start date removes it (a new install).
        /// </summary>
        internal static void SaveLicence(int state, DateTime? start, int prints)
        {
            if (start == null)
                File.Delete(DataFile("calsarixLLocalData"));
            else
                DataCache.SaveLocalLicenseData("Y00011112222", start.Value, state, prints, Application.ProductVersion);
        }

        internal static Hashtable Licence()
        {
            return DataCache.GetLocalLicenseHash();
        }

        internal static StartUp Start()
        {
            StartUp form = new StartUp();
            bool shown = false;
            form.Shown += delegate { shown = true; };
            form.Show();
            Pump.Until(() => shown, 180);
            return form;
        }

        /// <summary>
        /// Writes the tables the start-up sync fetched, as the next request of their group (or
        /// the exit) does, once the sync workers are done.
        /// </summary>
        internal static void Flush(StartUp form)
        {
            BackgroundWorker bibs = Field<BackgroundWorker>(form, "bw_Bibs"), docs = Field<BackgroundWorker>(form, "bw_Docs");
            Pump.Until(() => !bibs.IsBusy && !docs.IsBusy, 180);
            Call(form, "InitTablesNeedOverwrite");
        }

        /// <summary>
        /// An installed FormPro with every table cached, on a trial under way.
        /// </summary>
        internal static void Installed()
        {
            UseFolder(false);
            if (File.Exists(DataFile("calsarixChildDocumentTextSnippets")) && File.Exists(DataFile("calsarixBibliography")))
                return;
            SaveLicence(0, DateTime.Today, 0);
            using (new Dialogs(reg => Dialogs.Press(reg, "btnTrial"), news => { }))
            using (StartUp form = Start())
                Flush(form);
        }

        internal static bool[] NavOn(StartUp form)
        {
            string[] items = { "navItemDocWizard", "navItemSearchBibs", "navItemUpdate", "navItemFeedback", "navBarLicense", "navItemBuy" };
            return Array.ConvertAll(items, name => Field<NavBarItem>(form, name).Visible && Field<NavBarItem>(form, name).Enabled);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives, from a timer on the test thread: a
    /// message box is noted by caption and answered No when it asks, else OK; frmRegistration and
    /// frmNews get the test's answers (posted, so dialogs they open are answered too).
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        internal readonly List<string> Seen = new List<string>();
        internal readonly List<string> Messages = new List<string>();
        private readonly List<Form> handled = new List<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly Action<frmRegistration> register;
        private readonly Action<Form> news;

        internal Dialogs(Action<frmRegistration> register, Action<Form> news)
        {
            this.register = register;
            this.news = news;
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                Form dialog = form;
                if (!form.Visible || handled.Contains(form))
                    continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    bool asks = false;
                    foreach (Control control in form.Controls)
                        asks |= control is Button && control.Text == "No";
                    form.BeginInvoke((MethodInvoker)delegate { dialog.DialogResult = asks ? DialogResult.No : DialogResult.OK; });
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                }
                else if (form is frmRegistration)
                    form.BeginInvoke((MethodInvoker)delegate { register((frmRegistration)dialog); });
                else if (form is PelvoRo.forms.frmNews)
                    form.BeginInvoke((MethodInvoker)delegate { news(dialog); dialog.DialogResult = DialogResult.OK; });
                else
                    continue;
                Seen.Add(form.Text);
                handled.Add(form);
            }
        }

        internal static void Press(Form form, string button)
        {
            FormProRun.Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Also disposes the answered dialogs (StartUp leaves that to the finalizer, which on Mono
        /// fails and stalls the unloading of the test domain).
        /// </summary>
        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in handled)
                form.Dispose();
        }
    }

    public class StartUpTests
    {
        /// <summary>
        /// A new install: Load fetches the tables from the stand-in (the synced groups are written
        /// at their next request), Shown offers the trial; dismissed, the Unknown state keeps every
        /// licence item and panel button shut.
        /// </summary>
        [Fact]
        public void StartFetchesTheTablesAndTheNavFollowsTheLicence()
        {
            FormProRun.UseFolder(true);
            bool offered = false;
            using (new Dialogs(reg => { offered = FormProRun.Field<Button>(reg, "btnTrial").Visible; reg.DialogResult = DialogResult.Cancel; }, news => { }))
            using (StartUp form = FormProRun.Start())
            {
                Assert.True(offered);
                Assert.Equal("4", FormProRun.Licence()["UserState"].ToString());
                Assert.Equal(new bool[6], FormProRun.NavOn(form));
                XtraTabControl tabs = FormProRun.Field<XtraTabControl>(form, "xtraTabFormContainer");
                foreach (string button in new[] { "pnlCreateFormBTN_Click", "pnlResearchRefsBTN_Click", "pnlFeedbackBTN_Click" })
                    FormProRun.Call(form, button, form, EventArgs.Empty);
                Assert.Same(FormProRun.Field<XtraTabPage>(form, "xtraTabWelcome"), tabs.SelectedTabPage);

                FormProRun.Flush(form);
                TableUpdateManager groups = new TableUpdateManager();
                foreach (string[] group in new[] { groups.ARRAY_TBL_UPDATE_DATAREF, groups.ARRAY_TBL_UPDATE_COMMON, groups.ARRAY_TBL_UPDATE_BIBS, groups.ARRAY_TBL_UPDATE_DOCS })
                    foreach (string table in group)
                        Assert.True(File.Exists(FormProRun.DataFile(table)), table);
            }
        }

        /// <summary>
        /// A table the service fails to send stops the bibliography group's sync worker on a new
        /// install; its error is shown, not taken for a finished sync.
        /// </summary>
        [Fact]
        public void ASyncWorkerThatFailsShowsItsError()
        {
            FormProRun.UseFolder(true);
            string table = Path.Combine(DataCacheSyncTests.SiteData, "calsarixBibliographyTypes.xml");
            File.Move(table, table + ".away");
            try
            {
                using (Dialogs dialogs = new Dialogs(reg => reg.DialogResult = DialogResult.Cancel, news => { }))
                using (StartUp form = FormProRun.Start())
                {
                    Pump.Until(() => dialogs.Messages.Any(m => m.StartsWith("There was a problem updating the FormPro local database.")), 180);
                    Assert.False(File.Exists(FormProRun.DataFile("calsarixBibliographyTypes")));
                }
            }
            finally
            {
                File.Move(table + ".away", table);
            }
        }

        [Fact]
        public void AutoUpdateSavedSurvivesANewSettingsLoadAndDefaultsMarksItUnsaved()
        {
            FormProRun.Installed();
            using (new Dialogs(reg => Dialogs.Press(reg, "btnTrial"), news => { }))
            using (StartUp form = FormProRun.Start())
            {
                CheckEdit autoUpdate = FormProRun.Field<CheckEdit>(form, "chkeAutoUpdate");
                autoUpdate.Checked = true;
                autoUpdate.Checked = false;
                Assert.True(FormProRun.Field<bool>(form, "_needsSave"));
                FormProRun.Call(form, "sbtnSaveSettings_OnClick", form, EventArgs.Empty);
                Assert.False(FormProRun.Field<bool>(form, "_needsSave"));
                Assert.False(new PelvoRo.Properties.Settings().AutoUpdate);

                FormProRun.Call(form, "sbtnDefaults_OnClick", form, EventArgs.Empty);
                Assert.True(autoUpdate.Checked);
                Assert.True(FormProRun.Field<bool>(form, "_needsSave"));
            }
        }

        [Fact]
        public void AnsweringNoToTheExitQuestionKeepsTheWindow()
        {
            FormProRun.Installed();
            using (Dialogs dialogs = new Dialogs(reg => Dialogs.Press(reg, "btnTrial"), news => { }))
            using (StartUp form = FormProRun.Start())
            {
                FormProRun.Call(form, "pnlExitBTN_Click", form, EventArgs.Empty);
                Assert.Contains("Question", dialogs.Seen);
                Assert.True(form.Visible && form.Enabled && !form.IsDisposed);
            }
        }

        /// <summary>
        /// Each help picture opens the help tab on its page: a file URI (forward slashes) of
        /// HTML_DOCS beside the program, whose page carries the anchor.
        /// </summary>
        [Fact]
        public void EveryHelpPictureOpensAnExistingPageAtItsAnchor()
        {
            FormProRun.Installed();
            using (new Dialogs(reg => Dialogs.Press(reg, "btnTrial"), news => { }))
            using (StartUp form = FormProRun.Start())
            {
                XtraTabControl tabs = FormProRun.Field<XtraTabControl>(form, "xtraTabFormContainer");
                List<PictureBox> pictures = new List<PictureBox>();
                Stack<Control> controls = new Stack<Control>(new Control[] { form });
                while (controls.Count > 0)
                {
                    Control control = controls.Pop();
                    if (control is PictureBox && ("" + control.Tag).Contains(".html#"))
                        pictures.Add((PictureBox)control);
                    foreach (Control child in control.Controls)
                        controls.Push(child);
                }
                Assert.Equal(8, pictures.Count);
                string pages = Path.Combine(Path.GetDirectoryName(typeof(StartUp).Assembly.Location), "HTML_DOCS");
                MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (PictureBox picture in pictures)
                {
                    tabs.SelectedTabPage = FormProRun.Field<XtraTabPage>(form, "xtraTabWelcome");
                    mouseDown.Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    Assert.Same(FormProRun.Field<XtraTabPage>(form, "xtraTabHelpPage"), tabs.SelectedTabPage);

                    Uri page = new Uri(FormProRun.Field<string>(form, "_htmlFilePath") + picture.Tag);
                    string[] parts = picture.Tag.ToString().Split('#');
                    Assert.Equal(Path.Combine(Path.Combine(Application.StartupPath, "HTML_DOCS"), parts[0]), page.LocalPath);
                    Assert.Equal("#" + parts[1], page.Fragment);
                    Assert.Contains("name=\"" + parts[1] + "\"", File.ReadAllText(Path.Combine(pages, parts[0])));
                }
            }
        }
    }

    /// <summary>
    /// Starts FormPro as FormPro.exe does: Program.Main on the process's first thread, in an app
    /// domain of its own so that Windows Forms starts there afresh, as in a new process.
    /// </summary>
    public class ProgramTests
    {
        public class MainRun : MarshalByRefObject
        {
            /// <summary>
            /// Runs Main on a new install and clicks Cancel on the registration dialog once the
            /// start-up sync workers are done (or after 30 s); true when Main returned within the
            /// time (else the thread is aborted out of it).
            /// </summary>
            public bool Ends(int seconds)
            {
                Environment.CurrentDirectory = FormProRun.Folder;
                Thread main = Thread.CurrentThread;
                Stopwatch watch = Stopwatch.StartNew();
                try
                {
                    using (new System.Threading.Timer(delegate { main.Abort(); }, null, seconds * 1000, Timeout.Infinite))
                    using (new Dialogs(reg => CancelOnceSynced(reg, watch), news => { }))
                        typeof(StartUp).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                    return true;
                }
                catch (Exception) when ((main.ThreadState & System.Threading.ThreadState.AbortRequested) != 0)
                {
                    Thread.ResetAbort();
                    return false;
                }
            }

            private static void CancelOnceSynced(frmRegistration reg, Stopwatch watch)
            {
                StartUp form = Application.OpenForms.OfType<StartUp>().First();
                System.Windows.Forms.Timer wait = new System.Windows.Forms.Timer();
                wait.Interval = 100;
                wait.Tick += delegate
                {
                    if (watch.Elapsed.TotalSeconds < 30 && (FormProRun.Field<BackgroundWorker>(form, "bw_Bibs").IsBusy || FormProRun.Field<BackgroundWorker>(form, "bw_Docs").IsBusy))
                        return;
                    wait.Dispose();
                    Click(FormProRun.Field<Button>(reg, "btnCancel"));
                };
                wait.Start();
            }

            /// <summary>
            /// A click as the mouse makes it: messages the dialog's own loop takes and dispatches.
            /// (Mono runs timer ticks and BeginInvoke calls inside the loop's wait for a message, so
            /// the quit message of an exit they cause would end the dialog's loop, not the main one.)
            /// </summary>
            private static void Click(Button button)
            {
                Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
                Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                MethodInfo post = xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public,
                    null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
                IntPtr at = (IntPtr)((5 << 16) | 5);
                post.Invoke(null, new object[] { button.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, at });
                post.Invoke(null, new object[] { button.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, at });
            }
        }

        /// <summary>
        /// A new install syncs its tables at the start; once the sync workers' completion has
        /// reached the main window's thread, Cancel on the registration dialog ends the program.
        /// </summary>
        [Fact]
        public void CancelOnANewInstallEndsTheProgramOnceTheStartUpSyncIsDone()
        {
            FormProRun.UseFolder(true);
            AppDomain domain = AppDomain.CreateDomain("FormPro.exe", null, AppDomain.CurrentDomain.SetupInformation);
            MainRun run = (MainRun)domain.CreateInstanceAndUnwrap(typeof(MainRun).Assembly.FullName, typeof(MainRun).FullName);
            Assert.True(run.Ends(60));
        }
    }
}
