using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace PelvoRo.forms
{
    /// <summary>
    /// The document view. It shows the rows in dt as a document (docsReport_v2), or as a checklist
    /// (CheckListReport) when IsCheckList is set, with the bibliography after it; without rows it
    /// shows the bibliography alone. A click on a tick box leaves that line out; a click on an
    /// editable line turns Add Line on, which adds the user's own line above it. Print prints what
    /// is shown and raises evNotifyPrintForTrial.
    /// </summary>
    public partial class frmDocs : Form
    {
        /// <summary>
        /// Raised after every print, with this form as sender, so the print counts toward the trial.
        /// </summary>
        public event EventHandler evNotifyPrintForTrial;

        public DataTable bibsDT;
        public NameValueCollection nvcChildCats;
        public int[] MasterCats;
        public string MyCompanyName = string.Empty;
        public DataTable dt;
        /// <summary>
        /// "header" and "footer" RTF for a document; for a checklist "header" and "subInjuryHeader"
        /// are plain text and "footer" is RTF.
        /// </summary>
        public NameValueCollection headerAndFooter = new NameValueCollection();
        /// <summary>
        /// Set before runReport to show the rows as a checklist.
        /// </summary>
        public bool IsCheckList;

        private docsReport_v2 docReport;
        private CheckListReport checkListReport;
        private DataTable originalDt;
        private string providerText = string.Empty;
        private string providerName = string.Empty;
        private int pageBeforeRun;

        public frmDocs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the view afresh, before its data is set: a new report (no lines left out), Add
        /// Line and Restore Lines off.
        /// </summary>
        public void initMisc()
        {
            docReport = null;
            checkListReport = null;
            btnAddLine.Enabled = false;
            btnRestoreLines.Enabled = false;
        }

        public void setPersonalInfo(string providerType, string fName, string lName, string providerName)
        {
            providerText = (fName + " " + lName).Trim();
            if (!string.IsNullOrEmpty(providerType))
                providerText = providerText.Length == 0 ? providerType : providerText + ", " + providerType;
            this.providerName = providerName;
        }

        /// <summary>
        /// Keeps the rows as they came, before any line is added.
        /// </summary>
        public void setOriginalDt()
        {
            originalDt = dt == null ? null : dt.Copy();
        }

        public void ActivateToFront()
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            BringToFront();
            Activate();
        }

        private XtraReport Report
        {
            get { return IsCheckList ? (XtraReport)checkListReport : docReport; }
        }

        private void createReport()
        {
            if (IsCheckList)
            {
                checkListReport = new CheckListReport();
                checkListReport.eventRunReport += new EventHandler(report_eventRunReport);
                checkListReport.evShowAddline += new EventHandler(report_evShowAddline);
                checkListReport.evHideAddline += new EventHandler(report_evHideAddline);
                checkListReport.evSetAddBtn += new EventHandler(report_evSetAddBtn);
                checkListReport.refreshPrintControl += new EventHandler(report_refreshPrintControl);
                checkListReport.evFocusPage += new EventHandler(report_evFocusPage);
                checkListReport.evSetPage += new EventHandler(report_evSetPage);
                checkListReport.evCheckboxClick += new CheckListReport.ClickCheckboxEventHandler(checkListReport_evCheckboxClick);
            }
            else
            {
                docReport = new docsReport_v2();
                docReport.eventRunReport += new EventHandler(report_eventRunReport);
                docReport.evShowAddline += new EventHandler(report_evShowAddline);
                docReport.evHideAddline += new EventHandler(report_evHideAddline);
                docReport.evSetAddBtn += new EventHandler(report_evSetAddBtn);
                docReport.refreshPrintControl += new EventHandler(report_refreshPrintControl);
                docReport.evFocusPage += new EventHandler(report_evFocusPage);
                docReport.evSetPage += new EventHandler(report_evSetPage);
                docReport.evCheckboxClick += new docsReport_v2.ClickCheckboxEventHandler(docReport_evCheckboxClick);
            }
        }

        /// <summary>
        /// Builds the report from dt and shows it, with the bibliography pages after it.
        /// </summary>
        public void runReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            pageBeforeRun = printControl1.SelectedPageIndex;
            PrintingSystem document = null;
            if (dt != null)
            {
                if (Report == null) createReport();
                if (IsCheckList)
                {
                    checkListReport.DT = dt;
                    checkListReport.OriginalDT = originalDt;
                    checkListReport.headerAndFooter = headerAndFooter;
                    checkListReport.ProviderText = providerText;
                    checkListReport.PrepareDocDataSet();
                }
                else
                {
                    docReport.DT = dt;
                    docReport.OriginalDT = originalDt;
                    docReport.headerAndFooter = headerAndFooter;
                    docReport.ProviderText = providerText;
                    docReport.myCol["providerName"] = providerName;
                    docReport.PrepareDocDataSet();
                }
                Report.CreateDocument();
                document = Report.PrintingSystem;
            }
            if (bibsDT != null && bibsDT.Rows.Count > 0)
            {
                XtraReport bibliography = createBibliographyReport();
                bibliography.CreateDocument();
                if (document == null) document = bibliography.PrintingSystem;
                else document.Pages.AddRange(bibliography.PrintingSystem.Pages);
            }
            printControl1.PrintingSystem = document;
            btnPrint.Enabled = document != null;
            btnAddLine.Visible = btnRestoreLines.Visible = lblHint.Visible = dt != null;
            Text = (dt == null ? "Bibliography" : IsCheckList ? "Checklist" : "Document") + (string.IsNullOrEmpty(MyCompanyName) ? string.Empty : " - " + MyCompanyName);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The bibliography as a report: a title, then a group per category, in the order of
        /// MasterCats with General and unknown categories last, each with its references.
        /// </summary>
        private XtraReport createBibliographyReport()
        {
            DataTable rows = new DataTable("Bibliography");
            rows.Columns.Add("CatOrder", typeof(int));
            rows.Columns.Add("Category", typeof(string));
            rows.Columns.Add("Entry", typeof(string));
            NameValueCollection masterNames = DataCache.GetDocumentMasterCategories();
            foreach (DataRow bib in bibsDT.Rows)
            {
                string master = bib["MasterCategoryID"].ToString();
                int order = MasterCats == null || master == string.Empty ? -1 : Array.IndexOf(MasterCats, (int)bib["MasterCategoryID"]);
                string category = CommonData.BIB_GENERAL_MASTER_INJURY_VALUE;
                if (master != string.Empty && master != CommonData.BIB_GENERAL_MASTER_INJURY_KEY)
                {
                    category = masterNames[master] ?? string.Empty;
                    string child = nvcChildCats == null ? null : nvcChildCats[bib["ChildCategoryID"].ToString()];
                    if (!string.IsNullOrEmpty(child))
                        category = category == string.Empty ? child : category + " - " + child;
                }
                rows.Rows.Add(order < 0 ? int.MaxValue : order, category, bibEntryRtf(bib));
            }

            XRLabel title = new XRLabel();
            title.Text = "Bibliography";
            title.Font = new Font("Arial", 14.25F, FontStyle.Bold);
            title.Size = new Size(650, 30);
            ReportHeaderBand header = new ReportHeaderBand();
            header.Height = 40;
            header.Controls.Add(title);

            XRLabel categoryName = new XRLabel();
            categoryName.Font = new Font("Arial", 11F, FontStyle.Bold);
            categoryName.Location = new Point(0, 10);
            categoryName.Size = new Size(650, 20);
            categoryName.DataBindings.Add(new XRBinding("Text", null, "Category", ""));
            GroupHeaderBand group = new GroupHeaderBand();
            group.Height = 34;
            group.Controls.Add(categoryName);
            group.GroupFields.Add(new GroupField("CatOrder", XRColumnSortOrder.Ascending));
            group.GroupFields.Add(new GroupField("Category", XRColumnSortOrder.Ascending));

            XRRichText entry = new XRRichText();
            entry.Location = new Point(0, 2);
            entry.Size = new Size(650, 20);
            entry.DataBindings.Add(new XRBinding("Rtf", null, "Entry", ""));
            DetailBand detail = new DetailBand();
            detail.Height = 26;
            detail.Controls.Add(entry);

            XtraReport report = new XtraReport();
            report.Bands.AddRange(new Band[] { header, group, detail });
            report.DataSource = rows;
            return report;
        }

        /// <summary>
        /// One reference: authors, year, title (bold), publisher and web address, with a hanging
        /// indent, then its abstract when there is one.
        /// </summary>
        private static string bibEntryRtf(DataRow bib)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil Arial;}}\\f0\\fs20\\li360\\fi-360 ");
            foreach (string column in new string[] { "Authors", "Year", "Title", "Publisher", "WebAddress" })
            {
                string text = rtfText(bib[column].ToString().Trim());
                if (text == string.Empty) continue;
                rtf.Append(column == "Title" ? "\\b " + text + "\\b0" : text).Append(". ");
            }
            rtf.Append("\\par ");
            if (bib["Description"].ToString() != string.Empty)
                rtf.Append("\\fi0\\fs18 ").Append(rtfText(bib["Description"].ToString())).Append("\\par ");
            return rtf.Append("}").ToString();
        }

        private static string rtfText(string text)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c > 127) rtf.Append("\\u").Append((int)(short)c).Append('?');
                else rtf.Append(c);
            }
            return rtf.ToString();
        }

        #region Report events
        /// <summary>
        /// The report asks to be run again; after an added line (NewSnip) that line is brought
        /// into view.
        /// </summary>
        private void report_eventRunReport(object sender, EventArgs e)
        {
            runReport();
            if (IsCheckList ? checkListReport.NewSnip : docReport.NewSnip)
                showFocusedLine();
        }

        private void report_evShowAddline(object sender, EventArgs e)
        {
            setAddBtn(true);
        }

        private void report_evHideAddline(object sender, EventArgs e)
        {
            setAddBtn(false);
        }

        private void report_evSetAddBtn(object sender, EventArgs e)
        {
            btnAddLine.Enabled = IsCheckList ? checkListReport.IsAddBtnOn : docReport.IsAddBtnOn;
        }

        private void report_refreshPrintControl(object sender, EventArgs e)
        {
            printControl1.Refresh();
        }

        private void report_evFocusPage(object sender, EventArgs e)
        {
            showFocusedLine();
        }

        /// <summary>
        /// Back to the page shown before the report was run again.
        /// </summary>
        private void report_evSetPage(object sender, EventArgs e)
        {
            printControl1.SelectedPageIndex = pageBeforeRun;
        }

        /// <summary>
        /// A line was ticked out or in: Restore Lines is on while any line is left out, and Add
        /// Line goes off because the document changes.
        /// </summary>
        private void docReport_evCheckboxClick(object sender, docsReport_v2.ClickCheckboxEventArgs e)
        {
            btnRestoreLines.Enabled = docReport.CheckBoxesUnchecked > 0;
            setAddBtn(false);
        }

        private void checkListReport_evCheckboxClick(object sender, CheckListReport.ClickCheckboxEventArgs e)
        {
            btnRestoreLines.Enabled = checkListReport.CheckBoxesUnchecked > 0;
            setAddBtn(false);
        }

        private void setAddBtn(bool on)
        {
            if (IsCheckList) checkListReport.IsAddBtnOn = on;
            else docReport.IsAddBtnOn = on;
            btnAddLine.Enabled = on;
        }

        /// <summary>
        /// Scrolls to the report's focused line (focusedMTID, the value its text carries) and marks it.
        /// </summary>
        private void showFocusedLine()
        {
            int id = IsCheckList ? checkListReport.focusedMTID : docReport.focusedMTID;
            foreach (DevExpress.XtraPrinting.Page page in printControl1.PrintingSystem.Pages)
                foreach (Brick brick in page.Bricks)
                    if (brick.Value is int && (int)brick.Value == id)
                    {
                        printControl1.ShowBrick(brick);
                        return;
                    }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Prints the document as the reader gets it (Preview: blank tick boxes, no add-line),
        /// then shows it for editing again and counts the print.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int page = printControl1.SelectedPageIndex;
            if (docReport != null) docReport.Preview = true;
            if (checkListReport != null) checkListReport.Preview = true;
            runReport();
            printControl1.PrintingSystem.Print();
            if (docReport != null) docReport.Preview = false;
            if (checkListReport != null) checkListReport.Preview = false;
            runReport();
            printControl1.SelectedPageIndex = page;
            if (evNotifyPrintForTrial != null)
                evNotifyPrintForTrial(this, EventArgs.Empty);
        }

        private void btnAddLine_Click(object sender, EventArgs e)
        {
            if (IsCheckList) checkListReport.ShowAddLine();
            else docReport.ShowAddLine();
        }

        /// <summary>
        /// Brings back every line left out.
        /// </summary>
        private void btnRestoreLines_Click(object sender, EventArgs e)
        {
            if (IsCheckList)
            {
                checkListReport.skippedValues.Clear();
                checkListReport.ResetCheckboxesUnchecked();
            }
            else
            {
                docReport.skippedValues.Clear();
                docReport.ResetCheckboxesUnchecked();
            }
            btnRestoreLines.Enabled = false;
            runReport();
        }
        #endregion
    }
}
