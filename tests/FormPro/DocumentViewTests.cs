using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using PelvoRo;
using PelvoRo.forms;
using Xunit;

namespace Tests.FormPro
{
    /// <summary>
    /// The document view (frmDocs showing docsReport_v2) on the rows DataCache.BuildDocDT makes from
    /// the content stand-in's child document 1, with FormPro's main window open as it is when the
    /// wizard opens the view, on a trial with no document printed yet. In that document the group
    /// "Therapies" (under "Routine Care", which holds nothing else) has the editable line "Physical
    /// therapy" and a custom-line template.
    /// </summary>
    public class DocumentViewTests : IDisposable
    {
        private readonly Dialogs dialogs;
        private readonly StartUp startUp;
        private readonly DataTable dt;
        private readonly frmDocs view;

        public DocumentViewTests()
        {
            FormProRun.Installed();
            FormProRun.SaveLicence((int)EU.C.UserStates.Unregistered, DateTime.Today, 0);
            dialogs = new Dialogs(reg => Dialogs.Press(reg, "btnTrial"), news => { });
            startUp = FormProRun.Start();

            NameValueCollection childDocs = new NameValueCollection();
            childDocs.Add("1", "1");
            dt = DataCache.BuildDocDT(childDocs, 0, new int[0], "Jane", "Female", "Adult", "01/02/1970",
                "Physician", "Spinal cord injury", "Paraplegia", "Doe", "03/04/2008", new string[] { "", "" }, "Dr. Smith", "", "",
                (int)ColumnStyles.Basic, false);

            // As LoadDocumentXRReport opens it.
            view = new frmDocs();
            view.evNotifyPrintForTrial += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), startUp, "docs_evNotifyPrintForTrial");
            view.initMisc();
            view.dt = dt;
            view.headerAndFooter = DataCache.GetWizardMDHeaderFooter((int)dt.Rows[0]["mDocID"]);
            view.setPersonalInfo("Physician", "Jane", "Doe", "Dr. Smith");
            view.setOriginalDt();
            view.runReport();
            view.Show();
        }

        public void Dispose()
        {
            view.Dispose();
            dialogs.Dispose();
            startUp.Dispose();
        }

        private int Id(string name)
        {
            return (int)dt.Select("Name = '" + name + "'")[0]["MasterDocTSID"];
        }

        private IEnumerable<Brick> Bricks()
        {
            return FormProRun.Field<PrintControl>(view, "printControl1").PrintingSystem.Pages.SelectMany(p => p.Bricks);
        }

        /// <summary>The rows of dt the document shows (by their RTF), in the order each first appears.</summary>
        private List<int> Printed()
        {
            List<int> ids = new List<int>();
            foreach (Brick brick in Bricks().Where(b => b.Rtf != null))
                foreach (DataRow row in dt.Rows)
                    if ((string)row["Data"] == brick.Rtf && !ids.Contains((int)row["MasterDocTSID"]))
                        ids.Add((int)row["MasterDocTSID"]);
            return ids;
        }

        /// <summary>A click on the tick box printed for the row, through the report's own handler.</summary>
        private void ClickTickBox(Brick box)
        {
            docsReport_v2 report = FormProRun.Field<docsReport_v2>(view, "docReport");
            FormProRun.Call(report, "xrcb_PreviewClick", box, new PreviewMouseEventArgs(box));
        }

        [Fact]
        public void TheDocumentShowsItsGroupHeadersAndLinesInLocationOrder()
        {
            // Every row with text is printed once, in Location order, except the custom-line templates
            // (groupID 11 to 999).
            int[] expected = dt.Select("(groupID < 11 OR groupID > 999) AND Data <> ''", "Location ASC").Select(r => (int)r["MasterDocTSID"]).ToArray();
            Assert.True(expected.Length > 8);
            Assert.Equal(expected, Printed());
        }

        [Fact]
        public void UntickingAGroupRemovesItWithItsChildren_TickingItAgainBringsItAndItsParentBack()
        {
            List<int> before = Printed();
            Brick box = Bricks().First(b => b.Value is PictureBoxGroup && ((PictureBoxGroup)b.Value).Tag == Id("Therapies"));

            ClickTickBox(box);
            int[] gone = { Id("Routine Care"), Id("Therapies"), Id("Therapy columns"), Id("Physical therapy"), Id("Occupational therapy") };
            Assert.Equal(before.Except(gone), Printed());
            Assert.True(FormProRun.Field<Button>(view, "btnRestoreLines").Enabled);

            ClickTickBox(box);
            Assert.Equal(before, Printed());
        }

        /// <summary>
        /// Leaving out both lines of "Therapies" leaves out the group with its column header and
        /// its parent; bringing one line back brings them back too.
        /// </summary>
        [Fact]
        public void LeavingOutEveryLineOfAGroupHidesItsColumnHeader_BringingOneBackShowsItAgain()
        {
            List<int> before = Printed();
            docsReport_v2 report = FormProRun.Field<docsReport_v2>(view, "docReport");
            report.addRemoveList(Id("Physical therapy"), true);
            report.addRemoveList(Id("Occupational therapy"), true);
            view.runReport();
            int[] gone = { Id("Routine Care"), Id("Therapies"), Id("Therapy columns"), Id("Physical therapy"), Id("Occupational therapy") };
            Assert.Equal(before.Except(gone), Printed());

            report.addRemoveList(Id("Physical therapy"), false);
            view.runReport();
            Assert.Equal(before.Where(id => id != Id("Occupational therapy")), Printed());
        }

        [Fact]
        public void ACustomLineAddedAtAnEditableLineComesRightBeforeIt()
        {
            Brick line = Bricks().First(b => b.Value is int && (int)b.Value == Id("Physical therapy"));
            docsReport_v2 report = FormProRun.Field<docsReport_v2>(view, "docReport");
            FormProRun.Call(report, "rtf_Detail_PreviewClick", line, new PreviewMouseEventArgs(line));
            Button addLine = FormProRun.Field<Button>(view, "btnAddLine");
            Assert.True(addLine.Enabled);

            Timer answer = new Timer();
            answer.Interval = 200;
            answer.Tick += delegate
            {
                frmAddCustomSnip dialog = Application.OpenForms.OfType<frmAddCustomSnip>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                answer.Stop();
                FormProRun.Field<TextBox>(dialog, "txtLine1").Text = "Hydrotherapy, weekly";
                FormProRun.Field<Button>(dialog, "btnAdd").PerformClick();
            };
            answer.Start();
            addLine.PerformClick();
            answer.Dispose();

            List<Brick> lines = Bricks().Where(b => b.Value is int).ToList();
            int clicked = lines.FindIndex(b => (int)b.Value == Id("Physical therapy"));
            Assert.Contains("Hydrotherapy, weekly", lines[clicked - 1].Rtf);
        }

        [Fact]
        public void APrintRaisesEvNotifyPrintForTrialAndCountsTowardTheTrial()
        {
            object sender = null;
            view.evNotifyPrintForTrial += delegate (object s, EventArgs e) { sender = s; };

            FormProRun.Field<Button>(view, "btnPrint").PerformClick();

            Assert.Same(view, sender);
            Assert.Equal("1", FormProRun.Licence()["NumTrials"].ToString());
            Assert.Contains("Please confirm", dialogs.Seen);
            // Without a printer (as here) each page is printed to a file.
            PrintingSystem printed = FormProRun.Field<PrintControl>(view, "printControl1").PrintingSystem;
            Assert.True(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0 || printed.PrintedFiles.Count == printed.Pages.Count);
        }
    }
}
