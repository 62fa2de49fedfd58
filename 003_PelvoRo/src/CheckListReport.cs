using System;
using System.Data;
using System.Linq;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;

namespace PelvoRo {
    public partial class CheckListReport : DevExpress.XtraReports.UI.XtraReport {
        #region Decs
        #region decs: constants
        /// <summary>
        /// Values of the "groupID" column that PrepareDocDataSet switches on: 0 is a plain snippet,
        /// 1 a column header, 2 a group, and 4500 a sealed snippet that keeps no floating column
        /// header.
        /// </summary>
        public const int CONST_SNIP = 0;
        public const int CONST_COL = 1;
        public const int CONST_GROUP = 2;
        /// <summary>
        /// Custom line templates carry a groupID between 10 and this value;
        /// manageCustomSnipsAndCols uses that range, and the value is also read back as the maximum
        /// line width.
        /// </summary>
        public const int CONST_FLOATING_COL = 3000;
        public const int CONST_SEALED_SNIP = 4500;
        /// <summary>
        /// Sentinel for "no value"; the Add...Row helpers only write a column when the argument is
        /// greater than this, so passing -1 leaves the column null.
        /// </summary>
        public const int CONST_BLANK_INT_VAL = -1;
        /// <summary>
        /// Upper bound on how many parent hops findTopMostGroupSnip follows, matching the six GH_L
        /// levels of the group band.
        /// </summary>
        public const int CONST_LEVELS_DEEP = 6;
        #endregion
        #region decs: fields
        /// <summary>
        /// Source snippets, one row per MasterDocTSID. Rows.Find is used on it by that key, so it
        /// must have MasterDocTSID as primary key.
        /// </summary>
        public DataTable DT;
        public DataTable OriginalDT;
        /// <summary>
        /// Kept in a field so frmCS_AddSnipClick can read the typed lines after the dialog raises
        /// its add event.
        /// </summary>
        private frmAddCustomSnip frmCS = null;
        public int cIndex;
        public int focusedMTID = 0;
        private string strHeader = string.Empty;
        private Hashtable groupKeys = new Hashtable();
        private Hashtable flagedGroupHeaders = new Hashtable();
        PelvoRo.Properties.Settings config = PelvoRo.Properties.Settings.Default;
        /// <summary>
        /// private collection used to store header and footer information
        /// </summary>
        public NameValueCollection myCol = new NameValueCollection();
        /// <summary>
        /// private collection used to store report header and footer information
        /// </summary>
        public NameValueCollection headerAndFooter = new NameValueCollection();
        /// <summary>
        /// arraylist used to store master document ts ids that are to be skipped when
        /// the report is printed
        /// </summary>
        public ArrayList skippedValues = new ArrayList();
        /// <summary>
        /// xrcb_PreviewClick counts a tick box up when it leaves a line out and down when it takes
        /// one back in; ResetCheckboxesUnchecked sets it to zero.
        /// </summary>
        private int checkBoxesUnchecked = 0;
        #endregion
        #region decs:Event Handlers
        public event System.EventHandler refreshPrintControl;
        public event System.EventHandler eventRunReport;
        public event CheckListReport.ClickCheckboxEventHandler evCheckboxClick;

        /// <summary>
        /// evShowAddline, evHideAddline and evSetAddBtn are invoked directly without a null check,
        /// so a handler must be attached before the matching click can happen.
        /// </summary>
        public event EventHandler evShowAddline;
        public event EventHandler evHideAddline;
        public event EventHandler evFocusPage;
        public event EventHandler evSetAddBtn;
        public event EventHandler evSetPage;
        #endregion
        #region decs:Properties
        /// <summary>
        /// public property to tell how many checkboxes were left unchecked by the user
        /// </summary>
        public int CheckBoxesUnchecked {
            get { return checkBoxesUnchecked; }
        }
        /// <summary>
        /// set the counter that tracks how many checkboxes, within a group, that the user did not check, to zero
        /// </summary>
        public void ResetCheckboxesUnchecked() {
            checkBoxesUnchecked = 0;
        }
        private bool isAddBtnOn = false;
        public bool IsAddBtnOn {
            get {
                return isAddBtnOn;
            }

            set {
                if (isAddBtnOn != value) {
                    isAddBtnOn = value;
                }
            }
        }
        /// <summary>
        /// custLoc, custPos and custMSID record the clicked line so the new custom line can be
        /// inserted above it with the same Location and Position.
        /// </summary>
        private int _custLoc;
        public int custLoc {
            get {
                return _custLoc;
            }

            set {
                _custLoc = value;
            }
        }
        private int _custPos = 0;
        public int custPos {
            get {
                return _custPos;
            }
            set {
                if (_custPos != value) {
                    _custPos = value;
                }
            }
        }
        private int _custMSID = 0;
        public int custMSID {
            get {
                return _custMSID;
            }
            set {
                if (_custMSID != value) {
                    _custMSID = value;
                }
            }
        }
        /// <summary>
        /// MasterDocTSID of the custom template located for the clicked line; 0 means none was
        /// found.
        /// </summary>
        private int _currentMSID = 0;
        public int currentMSID {
            get {
                return _currentMSID;
            }
            set {
                if (_currentMSID != value) {
                    _currentMSID = value;
                }
            }
        }
        /// <summary>
        /// Set from the template row's groupID and used as a pixel width limit by strToChar.
        /// </summary>
        private int maxCharCount = 0;
        public int MaxCharCount {
            get {
                return maxCharCount;
            }
            set {
                if (maxCharCount != value) {
                    maxCharCount = value;
                }
            }
        }
        private bool revise = false;
        public bool Revise {
            get {
                return revise;
            }
            set {
                if (revise != value) {
                    revise = value;
                }
            }
        }
        private bool preview = false;
        public bool Preview {
            get {
                return preview;
            }
            set {
                if (preview != value) {
                    preview = value;
                }
            }
        }
        private bool newSnip = false;
        public bool NewSnip {
            get {
                return newSnip;
            }
            set {
                if (newSnip != value) {
                    newSnip = value;
                }
            }
        }
        /// <summary>
        /// pGH1..pGH6 hold the current group header path, one GH_OrderID per level, with -1 meaning
        /// the level is empty; SetGroupHeaders fills the first empty level.
        /// </summary>
        private int _GH1 = CONST_BLANK_INT_VAL;
        public int pGH1 {
            get {
                return _GH1;
            }
            set {
                if (_GH1 != value) {
                    _GH1 = value;
                }
            }
        }
        private int _GH2 = CONST_BLANK_INT_VAL;
        public int pGH2 {
            get {
                return _GH2;
            }
            set {
                if (_GH2 != value) {
                    _GH2 = value;
                }
            }
        }
        private int _GH3 = CONST_BLANK_INT_VAL;
        public int pGH3 {
            get {
                return _GH3;
            }
            set {
                if (_GH3 != value) {
                    _GH3 = value;
                }
            }
        }
        private int _GH4 = CONST_BLANK_INT_VAL;
        public int pGH4 {
            get {
                return _GH4;
            }
            set {
                if (_GH4 != value) {
                    _GH4 = value;
                }
            }
        }
        private int _GH5 = CONST_BLANK_INT_VAL;
        public int pGH5 {
            get {
                return _GH5;
            }
            set {
                if (_GH5 != value) {
                    _GH5 = value;
                }
            }
        }
        private int _GH6 = CONST_BLANK_INT_VAL;
        public int pGH6 {
            get {
                return _GH6;
            }
            set {
                if (_GH6 != value) {
                    _GH6 = value;
                }
            }
        }
        private int _CURR_FLOATING_COLHEADER = CONST_BLANK_INT_VAL;
        public int CURR_FLOATING_COLHEADER {
            get {
                return _CURR_FLOATING_COLHEADER;
            }
            set {
                if (_CURR_FLOATING_COLHEADER != value) {
                    _CURR_FLOATING_COLHEADER = value;
                }
            }
        }
        private int _CURR_COLHEADER = CONST_BLANK_INT_VAL;
        public int CURR_COLHEADER {
            get {
                return _CURR_COLHEADER;
            }
            set {
                if (_CURR_COLHEADER != value) {
                    _CURR_COLHEADER = value;
                }
            }
        }
        private string providerText = string.Empty;
        public string ProviderText {
            get { return providerText; }
            set {
                if (providerText != value) {
                    providerText = value;
                }
            }
        }
        /// <summary>
        /// Each checkbox image is created once on first use and then reused for every printed row.
        /// </summary>
        private System.Drawing.Image checkedImage;
        public System.Drawing.Image CheckedImage {
            get {
                if (checkedImage == null) {
                    checkedImage = new System.Drawing.Bitmap(PelvoRo.Properties.Resources.cb_checked);
                }
                return checkedImage;
            }
        }
        private System.Drawing.Image uncheckedImage;
        public System.Drawing.Image UncheckedImage {
            get {
                if (uncheckedImage == null) {
                    uncheckedImage = new System.Drawing.Bitmap(PelvoRo.Properties.Resources.cb_unchecked);
                }
                return uncheckedImage;
            }
        }
        private System.Drawing.Image blankImage;
        public System.Drawing.Image BlankImage {
            get {
                if (blankImage == null) {
                    blankImage = new System.Drawing.Bitmap(PelvoRo.Properties.Resources.cb_blank);
                }
                return blankImage;
            }
        }
        #endregion
        #endregion
        #region Report Constructor
        /// <summary>
        /// constructor for the report
        /// </summary>
        public CheckListReport() {
            InitializeComponent();
        }
        #endregion
        #region Set DataSources
        public void PrepareDocDataSet() {
            // The footer shows the date alone when no company name is cached, and is otherwise
            // prefixed with the name and two spaces.
            if (DataCache.GetCompanyName().Equals(string.Empty)) {
                xrlb_PF_CompanyNameAndDate.Text = System.DateTime.Now.ToString("MMMM d, yyyy");                
            } else {
                xrlb_PF_CompanyNameAndDate.Text = DataCache.GetCompanyName() + "  " + System.DateTime.Now.ToString("MMMM d, yyyy");
            }
            xrl_ReportHeader.Text = headerAndFooter["header"];
            xrl_ReportSubInjuryHeader.Text = headerAndFooter["subInjuryHeader"];
            this.rtfFooter.Rtf = headerAndFooter["footer"];
            xrlb_PH_ProviderText.Text = this.ProviderText;
            xrlb_PF_GallanoTech.Text = "\u00A9 2009-" + System.DateTime.Now.Year.ToString() + " Gallano Technologies, Inc.";

            // GH_OrderID, CH_OrderID and SL_OrderID all come from this one counter, which starts
            // at 10, so every generated row has a distinct id across the three tables; Rows.Find
            // in the print handlers depends on that.
            int masdTblID = 10;
            // parentOrderID is the GH_OrderID of the group header that later rows attach to as their
            // parent.
            int parentOrderID = 1;
            // Clear the group path so rows from an earlier run do not inherit stale levels.
            groupHeadersSwitch(CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
            int prevSnipType = CONST_BLANK_INT_VAL; // saves the type of the previous snippet
            int prevPosition = CONST_BLANK_INT_VAL; // saves the position of the previous snippet
            CURR_COLHEADER = CONST_BLANK_INT_VAL;
            CURR_FLOATING_COLHEADER = CONST_BLANK_INT_VAL;
            // The report is rebuilt from scratch on each call, so rows from the previous run are
            // dropped first.
            dsDocs1.Clear();
            #region Sort DataTable into Collections
            // Rows are walked in Location order because every branch decides from the previous row
            // (prevPosition, prevSnipType); changing the order changes the grouping. Rows of
            // equal Location keep their order in DT, where an added line stands before the line it
            // was added at (Select would sort them by age).
            foreach (DataRow Row in DT.Rows.Cast<DataRow>().OrderBy(dr => (int)dr["Location"])) {
                // Skipped (unchecked) snippets and hidden ones produce no rows at all, so their
                // children do not inherit them as headers either.
                if (!SkipThisSnippet((int)Row["MasterDocTSID"]) && !(bool)Row["IsHiddenFromCheckList"]) {
                    switch ((int)Row["groupID"]) {
                        case CheckListReport.CONST_SNIP:
                            #region create files for regular snip (stand alone + in group)
                            // Position 1 marks a top-level snippet. If no row uses this snippet as
                            // its parent, it gets an empty header of its own and then its line.
                            if ((int)Row["Position"] == 1) { // this is the case when a standard snip appears after a group header                                    
                                // first we need to see if there are other snippets with the same position value
                                string query = "Position = " + Row["MasterDocTSID"].ToString();
                                DataRow[] dr = DT.Select(query);
                                if (dr.Length == 0) {
                                    // we create a stand alone group header
                                    masdTblID = masdTblID + 1;
                                    parentOrderID = masdTblID;
                                    // An empty header with no MTSID; the header print handlers
                                    // treat a header without MTSID as one to hide.
                                    AddCustomGroupHeaderRow(masdTblID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, string.Empty, CheckListReport.CONST_GROUP, string.Empty, false);
                                    // then we add a standard snip
                                    masdTblID = masdTblID + 1;
                                    AddCustomStandardLinesRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, Row["Name"].ToString(), CheckListReport.CONST_SNIP, Row["Data"].ToString(), CURR_FLOATING_COLHEADER, (bool)Row["UserCanEdit"]);
                                    prevSnipType = CheckListReport.CONST_SNIP;
                                    CURR_COLHEADER = CONST_BLANK_INT_VAL;
                                    CURR_FLOATING_COLHEADER = CONST_BLANK_INT_VAL;
                                    // This break leaves the switch, so the shared snippet code
                                    // below is skipped for this row.
                                    break;
                                }
                            }

                            masdTblID = masdTblID + 1;
                            // this is where the regular snippets are created, specifically Groups 
                            if (prevPosition == (int)Row["Position"] || prevSnipType == CheckListReport.CONST_COL || prevSnipType == CheckListReport.CONST_GROUP) {
                                AddCustomStandardLinesRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], pGH1, pGH2, pGH3, pGH4, pGH5, pGH6, CURR_COLHEADER, parentOrderID, Row["Name"].ToString(), CheckListReport.CONST_SNIP, Row["Data"].ToString(), CURR_FLOATING_COLHEADER, (bool)Row["UserCanEdit"]);                                        
                            }
                            else { // this is a snippet that stands alone
                                parentOrderID = masdTblID;
                                AddCustomGroupHeaderRow(masdTblID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, string.Empty, CheckListReport.CONST_GROUP, string.Empty, false);
                                // A standalone snippet resets the path to a single level that
                                // holds only its new empty header.
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                                CURR_COLHEADER = CONST_BLANK_INT_VAL;
                                masdTblID = masdTblID + 1;                                        
                                AddCustomStandardLinesRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CURR_COLHEADER, parentOrderID, Row["Name"].ToString(), CheckListReport.CONST_SNIP, Row["Data"].ToString(), CURR_FLOATING_COLHEADER, (bool)Row["UserCanEdit"]);
                            }

                            prevPosition = (int)Row["Position"];
                            prevSnipType = CheckListReport.CONST_SNIP;
                            #endregion
                            break;

                        case CheckListReport.CONST_GROUP:
                            #region create files for groups within a group
                            // to figer out if there are sub-groups within a group, we need to see if the current value in the 
                            // position column appears more than once
                            if (prevSnipType == CheckListReport.CONST_SNIP || prevSnipType == CONST_SEALED_SNIP) {
                                masdTblID = masdTblID + 1;
                                parentOrderID = masdTblID;
                                AddCustomGroupHeaderRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], CONST_BLANK_INT_VAL, Row["Name"].ToString(), CheckListReport.CONST_GROUP, Row["Data"].ToString(), (bool)Row["UserCanEdit"]);
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                            }
                            else if (prevSnipType == CheckListReport.CONST_GROUP || (int)Row["Position"] == 1 || prevSnipType == CheckListReport.CONST_COL) {
                                masdTblID = masdTblID + 1;                                        
                                AddCustomGroupHeaderRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], parentOrderID, Row["Name"].ToString(), CheckListReport.CONST_GROUP, Row["Data"].ToString(), (bool)Row["UserCanEdit"]);                                        
                                // parentOrderID is set after the row is added, so this header's ParentID
                                // is the enclosing header, and the header itself becomes the
                                // parent for what follows.
                                parentOrderID = masdTblID;
                                SetGroupHeaders(parentOrderID);
                            }

                            // A top-level group ends any floating column header carried over from
                            // the previous section.
                            if ((int)Row["Position"] == 1) {
                                CURR_FLOATING_COLHEADER = CONST_BLANK_INT_VAL;
                            }
                            CURR_COLHEADER = CONST_BLANK_INT_VAL;
                            prevSnipType = CheckListReport.CONST_GROUP;
                            #endregion
                            break;

                        case CheckListReport.CONST_COL:
                            #region column headers within a group
                            masdTblID = masdTblID + 1;
                            // A column header that follows a snippet first opens an empty group
                            // header. The column row then uses the next id and takes that empty
                            // header as its parent.
                            if (prevSnipType == CheckListReport.CONST_SNIP || prevSnipType == CONST_SEALED_SNIP) {
                                parentOrderID = masdTblID;
                                AddCustomGroupHeaderRow(masdTblID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, string.Empty, CheckListReport.CONST_GROUP, string.Empty, false);
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                                masdTblID = masdTblID + 1;
                            }
                            else {
                                AddCustomGroupHeaderRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], parentOrderID, Row["Name"].ToString(), CheckListReport.CONST_COL, Row["Data"].ToString(), false);
                                parentOrderID = masdTblID;
                                SetGroupHeaders(parentOrderID);
                            }
                                    
                            // The column header row uses the same id as the group header added
                            // just before it in the else branch. That is how CH_OrderID and
                            // GH_OrderID line up.
                            AddCustomColumnHeaderRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], parentOrderID, Row["Name"].ToString(), CheckListReport.CONST_COL, Row["Data"].ToString());                                    
                            // for legacy docs where a col header is in the same grp as snippets;
                            // save out the stored col header 
                            prevSnipType = CheckListReport.CONST_COL;
                            // the current group marker needs to be set to column because
                            // it will be need to place standard lines inside this header
                            CURR_COLHEADER = masdTblID;
                            // The floating column header keeps applying to later snippets until a
                            // top-level group or a standalone snippet clears it.
                            CURR_FLOATING_COLHEADER = CURR_COLHEADER;
                            #endregion
                            break;

                        case CONST_SEALED_SNIP:
                            #region create files for unmodifiable snips (stand alone + in group)
                            masdTblID = masdTblID + 1;
                            // this is where the regular snippets are created, specifically Groups 
                            if (prevPosition == (int)Row["Position"] || prevSnipType == CheckListReport.CONST_COL || prevSnipType == CheckListReport.CONST_GROUP) {
                                // Sealed snippets always pass -1 as the floating header, so a
                                // column header never appears above them on a continued page.
                                AddCustomStandardLinesRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], pGH1, pGH2, pGH3, pGH4, pGH5, pGH6, CURR_COLHEADER, parentOrderID, Row["Name"].ToString(), CheckListReport.CONST_SEALED_SNIP, Row["Data"].ToString(), CONST_BLANK_INT_VAL, (bool)Row["UserCanEdit"]);
                            }
                            else { // this is a snippet that stands alone
                                parentOrderID = masdTblID;
                                AddCustomGroupHeaderRow(masdTblID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, string.Empty, CheckListReport.CONST_GROUP, string.Empty, false);
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                                masdTblID = masdTblID + 1;
                                AddCustomStandardLinesRow(masdTblID, (int)Row["MasterDocTSID"], (int)Row["Position"], parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, parentOrderID, Row["Name"].ToString(), CheckListReport.CONST_SEALED_SNIP, Row["Data"].ToString(), CONST_BLANK_INT_VAL, (bool)Row["UserCanEdit"]);
                            }

                            prevPosition = (int)Row["Position"];
                            prevSnipType = CONST_SEALED_SNIP;
                            #endregion
                            break;

                    } // end of group switch
                } // end of skip snip
            }
            // Mark the generated rows as unchanged so the data set holds only the freshly built
            // content.
            this.dsDocs1.AcceptChanges();
            #endregion
        }

        /// <summary>
        /// defines the groups within a report, starting with the top group;
        /// notice that it uses the pGH1-pGH5 properties
        /// </summary>
        /// <param name="CurrentGroupID">ID of the group header that is added at the next free level</param>
        public void SetGroupHeaders(int CurrentGroupID) {
            // Finds the first level that is still -1 and puts CurrentGroupID there, keeping the
            // levels above it. If all six levels are in use, level 6 is replaced. If level 1 is
            // empty, nothing changes.
            if (pGH1 > CONST_BLANK_INT_VAL) {
                if (pGH2 > CONST_BLANK_INT_VAL) {
                    if (pGH3 > CONST_BLANK_INT_VAL) {
                        if (pGH4 > CONST_BLANK_INT_VAL) {
                            if (pGH5 > CONST_BLANK_INT_VAL) { 
                                groupHeadersSwitch(pGH1, pGH2, pGH3, pGH4, pGH5, CurrentGroupID);
                            }
                            else {
                                groupHeadersSwitch(pGH1, pGH2, pGH3, pGH4, CurrentGroupID, CONST_BLANK_INT_VAL);
                            }
                        }
                        else {
                            groupHeadersSwitch(pGH1, pGH2, pGH3, CurrentGroupID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                        }
                    }
                    else {
                        groupHeadersSwitch(pGH1, pGH2, CurrentGroupID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                    }
                }
                else {
                    groupHeadersSwitch(pGH1, CurrentGroupID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                }
            }
        }

        /// <summary>
        /// this method stores the different groups that are present on a checklist; it uses the class level properties pGH1-pGH5
        /// </summary>
        /// <param name="G1">Top level group</param>
        /// <param name="G2">Group level 2 members</param>
        /// <param name="G3">Group level 3 members</param>
        /// <param name="G4">Group level 4 members</param>
        /// <param name="G5">Group level 5 members</param>
        /// <param name="G6">Group level 6 members</param>
        private void groupHeadersSwitch(int G1, int G2, int G3, int G4, int G5, int G6) {
            pGH1 = G1;
            pGH2 = G2;
            pGH3 = G3;
            pGH4 = G4;
            pGH5 = G5;
            pGH6 = G6;
        }

        /// <summary>
        /// 1. search the DataRow collection to find the master
        /// 2. add a row in the table with the record 
        /// </summary>
        /// <param name="MTSID">Master Doc TSID</param>
        /// <param name="MTSID_ParentID">Parent ID; incase of a top most snippet, this is always set to 1</param>
        /// <param name="ParentID">Defines the group</param>
        /// <param name="Name">String representation of where snippet appears in the report; set to 'Group Header' for group snips</param>
        /// <param name="snipType">Identifies Report Fields that are saved out in the control</param>     
        /// <param name="GH_Data">Activities log consisting of file name and date</param>
        /// <param name="UserCanEdit">Determines if the snippet is hidden from the report</param>
        public void AddCustomGroupHeaderRow(int GH_OrderID, int MTSID, int MTSID_ParentID, int ParentID, string Name, int snipType, string GH_Data, bool UserCanEdit) {
            DataRow drGH = dsDocs1.tblGroupHeaders.NewRow();            
            drGH["GH_OrderID"] = GH_OrderID;
            if (MTSID > CONST_BLANK_INT_VAL) {
                drGH["MTSID"] = MTSID;
            }
            if (MTSID_ParentID > CONST_BLANK_INT_VAL) {
                drGH["MTSID_ParentID"] = MTSID_ParentID;
            }
            if (ParentID > CONST_BLANK_INT_VAL) {
                drGH["ParentID"] = ParentID;
            }
            if (Name != string.Empty) {
                drGH["Name"] = Name;
            }
            if (snipType > CONST_BLANK_INT_VAL) {
                drGH["Type"] = snipType;
            }
            if (GH_Data != string.Empty) {
                drGH["GH_Data"] = GH_Data;
            }

            drGH["UserCanEdit"] = UserCanEdit;
            dsDocs1.tblGroupHeaders.Rows.Add(drGH);            
        }

        /// <summary>
        /// 1. search the DataRow collection to find the master
        /// 2. add a row in the table with the record 
        /// </summary>
        /// <param name="MTSID">Master Doc TSID</param>
        /// <param name="MTSID_ParentID">Parent ID; incase of a top most snippet, this is always set to 1</param>
        /// <param name="ParentID">Defines the group</param>
        /// <param name="Name">String representation of where snippet appears in the report; set to 'Group Header' for group snips</param>
        /// <param name="snipType">Identifies Report Fields that are saved out in the control</param>      
        /// <param name="CH_Data">CH_Data of the snippet</param>
        public void AddCustomColumnHeaderRow(int CH_OrderID, int MTSID, int MTSID_ParentID, int ParentID, string Name, int snipType, string CH_Data) {
            DataRow drCH = dsDocs1.tblColumnHeaders.NewRow();
            drCH["CH_OrderID"] = CH_OrderID;
            if (MTSID > CONST_BLANK_INT_VAL) {
                drCH["MTSID"] = MTSID;
            }
            if (MTSID_ParentID > CONST_BLANK_INT_VAL) {
                drCH["MTSID_ParentID"] = MTSID_ParentID;
            }
            if (ParentID > CONST_BLANK_INT_VAL) {
                drCH["ParentID"] = ParentID;
            }
            if (Name != string.Empty) {
                drCH["Name"] = Name;
            }
            if (snipType > CONST_BLANK_INT_VAL) {
                drCH["Type"] = snipType;
            }
            if (CH_Data != string.Empty) {
                drCH["CH_Data"] = CH_Data;
            }
            
            dsDocs1.tblColumnHeaders.Rows.Add(drCH);            
        }

        /// <summary>
        /// 1. search the DataRow collection to find the master
        /// 2. add a row in the table with the record 
        /// </summary>
        /// <param name="MTSID">Master Doc TSID</param>
        /// <param name="MTSID_ParentID">Parent ID; incase of a top most snippet, this is always set to 1</param>
        /// <param name="GH_L1">Stores the snippet so that the group can be properly constructed</param>
        /// <param name="GH_L2">Stores the snippet so that the group can be properly constructed</param>
        /// <param name="GH_L3">Stores the snippet so that the group can be properly constructed</param>
        /// <param name="GH_L4">Stores the snippet so that the group can be properly constructed</param>
        /// <param name="GH_L5">Stores the snippet so that the group can be properly constructed</param>
        /// <param name="ColHeaderID">Column Header Property; used via its class level property of CURR_COLHEADER</param>
        /// <param name="Name">String representation of where snippet appears in the report; set to 'Group Header' for group snips</param>
        /// <param name="snipType">Identifies Report Fields that are saved out in the control</param>     
        /// <param name="Data">Type of snippet for report generation</param>        
        /// <param name="floatingColHeader">Column Header Property; used via its class level property of CURR_FLOATING_COLHEADER</param>        
        public void AddCustomStandardLinesRow(int SL_OrderID, int MTSID, int MTSID_ParentID, int GH_L1, int GH_L2, int GH_L3, int GH_L4, int GH_L5, int GH_L6, int ColHeaderID, int NewParentID, string Name, int snipType, string Data, int floatingColHeader, bool UserCanEdit) {
            DataRow drSL = dsDocs1.tblStandardLines.NewRow();
            drSL["SL_OrderID"] = SL_OrderID;
            if (MTSID > CONST_BLANK_INT_VAL) {
                drSL["MTSID"] = MTSID;
            }
            if (MTSID_ParentID > CONST_BLANK_INT_VAL) {
                drSL["MTSID_ParentID"] = MTSID_ParentID;
            }
            if (GH_L1 > CONST_BLANK_INT_VAL) {
                drSL["GH_L1"] = GH_L1;
            }
            if (GH_L2 > CONST_BLANK_INT_VAL) {
                drSL["GH_L2"] = GH_L2;
            }
            if (GH_L3 > CONST_BLANK_INT_VAL) {
                drSL["GH_L3"] = GH_L3;
            }
            if (GH_L4 > CONST_BLANK_INT_VAL) {
                drSL["GH_L4"] = GH_L4;
            }
            if (GH_L5 > CONST_BLANK_INT_VAL) {
                drSL["GH_L5"] = GH_L5;
            }
            if (GH_L6 > CONST_BLANK_INT_VAL) {
                drSL["GH_L6"] = GH_L6;
            }
            if (ColHeaderID > CONST_BLANK_INT_VAL) {
                drSL["ColHeaderID"] = ColHeaderID;
            }
            if (NewParentID > CONST_BLANK_INT_VAL) {
                drSL["ParentID"] = NewParentID;
            }
            if (Name != string.Empty) {
                drSL["Name"] = Name;
            }
            if (snipType > CONST_BLANK_INT_VAL) {
                drSL["Type"] = snipType;
            }
            if (Data != string.Empty) {
                drSL["Data"] = Data;
            }

            drSL["UserCanEdit"] = UserCanEdit;
            drSL["floatingColHeader"] = floatingColHeader;
            dsDocs1.tblStandardLines.Rows.Add(drSL);                        
        }
        #endregion
        #region Manage Snippets
        /// <summary>
        /// search the skip list to see wether the snippet is to be skipped
        /// </summary>
        /// <param name="mtID">MasterDocTSID</param>
        /// <returns>true of the current snippet is to be skipped</returns>
        private bool SkipThisSnippet(int mtID) {
            return skippedValues.Contains(mtID);
        }

        /// <summary>
        /// true adds mtID to the skip list without duplicates; false removes it. Removing an id
        /// that is not in the list does nothing.
        /// </summary>
        public void addToAddRemove(int mtID, bool addOrRemove) {
            if (addOrRemove) {
                if (!skippedValues.Contains(mtID))
                    skippedValues.Add(mtID);
            }
            else {
                skippedValues.Remove(mtID);
            }
        }

        /// <summary>
        /// 1. determine all the snippets that neeeded to be added depending on what was checked
        ///  (include skipping stand alone group headers)
        ///  in the list
        /// 2. call addToAddRemove to skip that snippet when print button is hit
        /// </summary>
        /// <param name="mtID">The master doc ID of the snippet that has been unchecked</param>
        /// <param name="addOrRemove">Boolean flag that signals to add or remove snippet from the list</param>
        public void addRemoveList(int mtID, bool addOrRemove) {
            addToAddRemove(mtID, addOrRemove);
            string strFind = "MasterDocTSID = " + mtID.ToString();
            DataRow[] drCurr = DT.Select(strFind);

            // On re-include, every ancestor is un-skipped, starting from the parent and following
            // Position until no row matches; mtID must exist in DT.
            if (!addOrRemove) { // If removing snippet the snippet that was unchecked
                strFind = "MasterDocTSID = " + drCurr[0]["Position"];
                drCurr = DT.Select(strFind);
                while (drCurr.Length > 0) {
                    int tempID = (int)drCurr[0]["MasterDocTSID"];
                    addToAddRemove(tempID, addOrRemove);
                    manageCustomSnipsAndCols(tempID, addOrRemove);
                    strFind = "MasterDocTSID = " + tempID;
                    drCurr = DT.Select(strFind);
                    // Moves one level up. The loop ends when a row's Position (1 for top level)
                    // matches no MasterDocTSID.
                    strFind = "MasterDocTSID = " + drCurr[0]["Position"];
                    drCurr = DT.Select(strFind);
                }
            }
            else { // If adding snippet
                int parentForStandalone = 0;
                // An excluded group (groupID 2) always starts the upward check at its own parent.
                if ((int)drCurr[0]["groupID"] == CONST_GROUP) {
                    parentForStandalone = (int)drCurr[0]["Position"];
                }
                else {
                    bool foundGroup = false;
                    strFind = "Position = " + drCurr[0]["Position"];
                    DataRow[] drCheck = DT.Select(strFind);
                    // check to see if there are group sips in the same position of the snip being unchecked
                    if (drCheck.Length > 0) {
                        // if skip is false and there is a matching group snip
                        // signal that the group is present and
                        // cancel parentForStandalone flag
                        foreach (DataRow dr in drCheck) {
                            int currGroupId = (int)dr["groupID"];
                            if (!SkipThisSnippet((int)dr["MasterDocTSID"])) {
                                if (currGroupId == CONST_GROUP || currGroupId == CONST_SEALED_SNIP || currGroupId == CONST_SNIP) {
                                    foundGroup = true;
                                    break;
                                }
                            }
                        }

                        // manage standalone group but only 
                        // inspect on the next dimension down from the deepest group header
                        // then tell the add function to add the stand 
                        // alone snippet or group and everything within it
                        if (!foundGroup) {
                            addToAddRemove((int)drCurr[0]["Position"], addOrRemove);
                            manageCustomSnipsAndCols((int)drCurr[0]["Position"], true);
                            strFind = "MasterDocTSID = " + drCurr[0]["Position"];
                            DataRow[] drStandAlone = DT.Select(strFind);
                            if (drStandAlone.Length > 0) {
                                parentForStandalone = (int)drStandAlone[0]["Position"];
                            }
                        }
                    }
                }

                // Keeps climbing while a level has no printed member, skipping each empty parent.
                // A value of 0 means there is nothing to check.
                if (parentForStandalone > 0) {
                    bool foundSnippet = false;
                    strFind = "Position = " + parentForStandalone;
                    DataRow[] drPrevious = DT.Select(strFind);
                    // check to see if there are group sips in the same position of the snip being unchecked
                    for (int ctPrevious = 0; ctPrevious < drPrevious.Length; ctPrevious++) {
                        // Each pass reads the position from the first row of the current level
                        // before moving up.
                        int tempPosition = (int)drPrevious[0]["Position"];
                        for (int ctCurrent = 0; ctCurrent < drPrevious.Length; ctCurrent++) {
                            int IDtoFind = (int)drPrevious[ctCurrent]["MasterDocTSID"];
                            int groupIDtoLookFor = (int)drPrevious[ctCurrent]["groupID"];
                            if (!SkipThisSnippet(IDtoFind)) {
                                if (groupIDtoLookFor == CONST_GROUP || groupIDtoLookFor == CONST_SEALED_SNIP || groupIDtoLookFor == CONST_SNIP) {
                                    foundSnippet = true;
                                    break;
                                }
                            }
                        }

                        if (foundSnippet) {
                            break;
                        }
                        else {
                            addToAddRemove(tempPosition, addOrRemove);
                            manageCustomSnipsAndCols(tempPosition, true);
                            strFind = "MasterDocTSID = " + tempPosition;
                            drPrevious = DT.Select(strFind);
                            strFind = "Position = " + drPrevious[0]["Position"];
                            drPrevious = DT.Select(strFind);
                            foundSnippet = false;
                        }
                    }
                }
            }

            // finally, find any snippets that are in the snippet that has just checked; this is used for
            // multi-level snippets, the deepest level of which does not have groups or columns
            strFind = "Position = " + mtID;
            string sortString = "Location ASC";
            foreach (DataRow dr_parent in DT.Select(strFind, sortString)) {
                int parent_mtsid = (int)dr_parent["MasterDocTSID"];
                addToAddRemove(parent_mtsid, addOrRemove);
                strFind = "Position = " + parent_mtsid;
                foreach (DataRow dr_child1 in DT.Select(strFind, sortString)) {
                    int mtsid_child1 = (int)dr_child1["MasterDocTSID"];
                    addToAddRemove(mtsid_child1, addOrRemove);
                    strFind = "Position = " + mtsid_child1;
                    foreach (DataRow dr_child2 in DT.Select(strFind, sortString)) {
                        int mtsid_child2 = (int)dr_child2["MasterDocTSID"];
                        addToAddRemove(mtsid_child2, addOrRemove);
                        strFind = "Position = " + mtsid_child2;
                        foreach (DataRow dr_child3 in DT.Select(strFind, sortString)) {
                            int mtsid_child3 = (int)dr_child3["MasterDocTSID"];
                            addToAddRemove(mtsid_child3, addOrRemove);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// if the user has unchecked a group, all snippets in that group should not be visible
        /// this function call consider both MTSID_ParentID and Position; it also will search for custom snips
        /// and columns headers with the same MTSID_ParentID as the Position passed in; the other case to consider
        /// is standalone group snippets both are important at different times
        /// </summary>
        private void manageCustomSnipsAndCols(int MTSID_parentID, bool addToList)        {
            string strFind = "Position = " + MTSID_parentID.ToString();
            DataRow[] drCustom = DT.Select(strFind);
            for (int ct = 0; ct < drCustom.Length; ct++) {
                int groupID = (int)drCustom[ct]["groupID"];
                // Only column headers and custom line templates (groupID 11 to 2999) follow their
                // parent here; plain snippets and groups are left alone.
                if (groupID == CONST_COL || (groupID > 10 && groupID < CONST_FLOATING_COL)) {
                    addToAddRemove((int)drCustom[ct]["MasterDocTSID"], addToList);
                }
            }
        }

        /// <summary>
        /// find the greatest MSID in the data set
        /// </summary>
        private int findMaxMSID() {
            int maxMSID = 0;
            DataRow[] myDrs_DT = DT.Select();
            for (int i = 0; i < myDrs_DT.Length; i++) {
                if ((int)myDrs_DT[i]["MasterDocTSID"] > maxMSID) {
                    maxMSID = (int)myDrs_DT[i]["MasterDocTSID"];
                }
            }
            // The +10 leaves a gap above the largest existing id. Example: a maximum of 250 gives
            // the new line id 260.
            return maxMSID + 10;
        }

        /// <summary>
        /// used when an empty line is added; this function finds the matching snippet MasterDocTSID; that snippet
        /// is the one with the same position as the one where the user clicks the mouse but the groupID of which 
        /// is between 10 and 1000
        /// </summary>
        /// <param name="position">MasterDocTSID_ParentID of the snippet where the user clicks the mouse</param>
        private int locateCustomSnip(int position) {
            ArrayList uplineIDs = MTSIDs_AboveCurrSnip(position.ToString());
            for (int i = 0; i < uplineIDs.Count; i++) {
                // This upper limit of 1000 is narrower than the 3000 used in
                // manageCustomSnipsAndCols.
                string strFind = "Position = " + uplineIDs[i].ToString() + " AND groupID > 10 AND groupID < 1000";
                string strSort = "Location ASC";
                DataRow[] drCustom = DT.Select(strFind, strSort);
                if (drCustom.Length > 0) {
                    return (int)drCustom[0]["MasterDocTSID"];
                }
            }
            return 0;
        }

        /// <summary>
        /// used to manage text to characters
        /// </summary>
        /// <param name="templateSnip">the TS of the custom snip</param>
        /// <param name="MaxChar">the maximum characters of that TS</param>
        /// <param name="Line1">Line as typed in by the user</param>
        /// <param name="Line2">Line as typed in by the user</param>
        /// <param name="Line3">Line as typed in by the user</param>
        private string parseCustomSnip(string templateSnip, string Line1, string Line2, string Line3, int MaxChar) {
            string finString = string.Empty;
            Line1 = strToChar(Line1, true, MaxChar);
            Line2 = strToChar(Line2, false, MaxChar);
            Line3 = strToChar(Line3, false, MaxChar);
            finString = Line1 + Line2 + Line3;
            // Every "[%addcustom%]" tag in the template is replaced by the three padded lines.
            templateSnip = templateSnip.Replace("[%addcustom%]", finString); // replace the tag with the new line
            return templateSnip;
        }

        /// <summary>
        /// turns each line in the snippet into characters that can be manipulated
        /// </summary>
        /// <param name="isAlone">to remove the \par that is pre-pended to all lines after the first</param>
        private string strToChar(string Line, bool isAlone, int MaxChar) {
            string par = "\\par ";
            // backslashes and braces are escaped, so the line prints as typed
            Line = Line.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
            Font f = new System.Drawing.Font("Times New Roman", 10);
            System.Drawing.Size intSize = TextRenderer.MeasureText(Line, f);
            // Width is measured in Times New Roman 10, so padding lines up only when the template
            // prints in that font.
            System.Drawing.Size targetSize = TextRenderer.MeasureText(string.Empty, f);
            // A blank line measures at most 1 pixel wide, so it is not padded and does not add an
            // empty paragraph.
            if (intSize.Width > 1) {
                while (targetSize.Width < MaxChar) {
                    Line = Line + new string(' ', 1);
                    // the "." keeps the trailing spaces in the measure (Mono's MeasureText drops them)
                    targetSize = TextRenderer.MeasureText(Line + ".", f);
                }
                if (!isAlone) {
                    Line = par + Line;
                }
            }
            f.Dispose();
            return Line;
        }

        /// <summary>
        /// this method gives you all of the the MTSIDs between a given snippet and the topmost ancestor
        /// of that snippet
        /// </summary>
        /// <param name="currMTSID_ParentID">the bottom most ancester snippet among a group of snippets
        /// that is the one we are interested in</param>
        /// <returns>all of the MTSIDs of the ancestors</returns>
        private ArrayList MTSIDs_AboveCurrSnip(string currMTSID_ParentID) {
            bool keepLooking = true;
            ArrayList parentMTSIDs = new ArrayList();
            if (!currMTSID_ParentID.Equals("1")) { // if the current MTSID is greater than 1, we want the rest of the tree        
                while (keepLooking) {
                    DataRow[] drParent = dsDocs1.tblGroupHeaders.Select("MTSID = " + currMTSID_ParentID);
                    if (drParent.Length > 0) {
                        parentMTSIDs.Add((int)drParent[0]["MTSID"]);
                        if ((int)drParent[0]["MTSID_ParentID"] == 1) {
                            keepLooking = false;
                        }
                        else {
                            currMTSID_ParentID = drParent[0]["MTSID_ParentID"].ToString();
                        }
                    }
                    else {
                        throw new Exception("Can't find parent for snippet " + currMTSID_ParentID);
                    }
                }
            }
            return parentMTSIDs;
        }

        /// <summary>
        /// in some cases, group headers get pushed down by one spot; this routine uses the passed in MTSID to 
        /// find the closest parent group 
        /// </summary>
        private int findTopMostGroupSnip(string groupTblMTSID) {
            for (int ct = 0; ct < CONST_LEVELS_DEEP; ct++) {
                DataRow[] dr = dsDocs1.tblGroupHeaders.Select("MTSID = " + groupTblMTSID);
                if (dr.Length > 0) {
                    if ((int)dr[0]["MTSID_ParentID"] == 1) {
                        return (int)dr[0]["MTSID"];
                    }
                    else {
                        groupTblMTSID = dr[0]["MTSID_ParentID"].ToString();
                    }
                }
                else {
                    break;
                }
            }
            return -1;
        }
        #endregion
        #region Report Band Events

        // -- PAGE HEADER EVENTS --
        /// <summary>
        /// this method prints out the column headers at the top of each continued part of the report
        /// </summary>
        private void ph_ContinuedTitleHeader_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            // The RTF prefix sets Arial Unicode MS at 10 pt (fs20 is in half points); the closing
            // brace is added when the text is built.
            string TITLE_RTF_START = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil Arial Unicode MS;}}\\f0\\fs20 ";
            bool myCancel = true;
            string par = "\\par";
            int titleMTSID = 0;
            int commonMTSID = 0;
            object myPrevValue = GetPreviousColumnValue("MTSID_ParentID");
            string prevMTSID_parentID = myPrevValue.ToString();
            // 1 (top level) and -1 are treated as having no parent, and in that case the continued
            // title is hidden.
            if (prevMTSID_parentID == "1" || prevMTSID_parentID == "-1") {
                prevMTSID_parentID = string.Empty;
            }
            object myCurrValue = GetCurrentColumnValue("MTSID_ParentID");
            string currMTSID_ParentID = myCurrValue.ToString();
            if (currMTSID_ParentID == "1" || currMTSID_ParentID == "-1") {
                currMTSID_ParentID = string.Empty;
            }

            bool noFurtherSearches = false;

            // there are some case where the user of the report will have instances where there are empty
            // values in either the previous or current MTSIDs; this is usually where the col headers are
            // the only members in a group (that and legacy docs)
            if (string.IsNullOrEmpty(prevMTSID_parentID) || string.IsNullOrEmpty(currMTSID_ParentID)) {
                e.Cancel = true;
                return;
            }
            else { // basic case - if the current MTSID is equal to the prev one, it must be deeper
                // than the topmost group on the page
                if (prevMTSID_parentID == currMTSID_ParentID) {
                    titleMTSID = int.Parse(currMTSID_ParentID);
                    noFurtherSearches = true;
                }
            }

            // the more complicated case, where one value is not the same as the other
            if (!string.IsNullOrEmpty(prevMTSID_parentID) && !string.IsNullOrEmpty(currMTSID_ParentID) && !noFurtherSearches) {
                ArrayList uplineMTSIDs = MTSIDs_AboveCurrSnip(prevMTSID_parentID);
                ArrayList currUplineMTSIDs = MTSIDs_AboveCurrSnip(currMTSID_ParentID);

                // now we need to find the closest one; because the two lists might not be the same length,
                // we need to iterate backwards through the lists; because the two lists could be ordered
                // differently, we also have to find the matching MTSID and record it; that value is saved
                // into titleMTSID and will be the value used as the header
                uplineMTSIDs.Reverse();
                currUplineMTSIDs.Reverse();

                if (uplineMTSIDs.Count > 0 && currUplineMTSIDs.Count > 0) {
                    for (int ct = 0; ct < currUplineMTSIDs.Count; ct++) {
                        int myMTSID = 0;
                        if (ct >= uplineMTSIDs.Count) {
                            break;
                        }
                        myMTSID = (int)uplineMTSIDs[ct];

                        if ((int)currUplineMTSIDs[ct] != myMTSID) {
                            break;
                        }
                        commonMTSID = (int)currUplineMTSIDs[ct];
                    }
                    if (commonMTSID > 0) {
                        titleMTSID = commonMTSID;
                    }
                }
            }

            // finally, look for the record in the tblGroupHeaders table w/the MTSID we retrieved and print its name 
            // against all snippets that have unrealized continued headers
            // following along with this is the case of the standalone headers which have properties that are stored
            // in tblSL though the headers are stored in tblGH
            if (titleMTSID > 0) {
                DataRow[] drGroupHeader = dsDocs1.tblGroupHeaders.Select("MTSID = " + titleMTSID.ToString());
                if (drGroupHeader.Length > 0) {
                    XRRichText prepString = sender as XRRichText;                       
                    prepString.Rtf = TITLE_RTF_START + drGroupHeader[0]["Name"].ToString() + "\\i  continued...\\i0 " + par + "}";
                    myCancel = false;
                }
            }
            e.Cancel = myCancel;
        }

        /// <summary>
        /// because the columns headers should not be visible unless some snippet is visible, and
        /// they seem to stand alone if at the top of the snippet, we do a careful set of checks
        /// to ensure that the column headers don't live by themselves
        /// </summary>
        private void ph_ColumnHeaders_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rtCHPage = sender as XRRichText;
            bool myCancel = true;            

            object myTypeValue = GetCurrentColumnValue("Type");
            string type = myTypeValue.ToString();
            object myCurrTempUpline = GetCurrentColumnValue("MTSID_ParentID");
            // These casts expect MTSID_ParentID and floatingColHeader to hold values on both rows;
            // a null value would fail here.
            int currMTSID_ParentID = (int)myCurrTempUpline;

            object myPrevTempUpline = GetPreviousColumnValue("MTSID_ParentID");
            int prevUplineMTSID = (int)myPrevTempUpline;

            // first we need to check to ensure that if the col starts the group,
            // then the previous MTSID is the wrong one
            if (int.Parse(type) != CONST_SEALED_SNIP && currMTSID_ParentID > 1) {
                // when the current MTSID_ParentID and the CH_OrderID are the same, we know
                // that the row we need is a column header
                object fcH = GetCurrentColumnValue("floatingColHeader");
                int currFltColHead = (int)fcH;

                object prevFcH = GetPreviousColumnValue("floatingColHeader");
                int prevFltColHead = (int)prevFcH;

                if (currMTSID_ParentID == prevUplineMTSID) {
                    object colHeadID = GetCurrentColumnValue("ColHeaderID");
                    string mtsIDcolHead = colHeadID.ToString();
                    // An explicit ColHeaderID takes priority over the floating header.
                    if (mtsIDcolHead != "") {
                        currFltColHead = int.Parse(mtsIDcolHead);
                    }
                    // finally, we need to check the MTSID_ParentID to see if one of those is the same
                    // we also need to check to see if the col header is on the same level
                    if (currFltColHead > 0) {
                        // Rows.Find with CH_OrderID assumes it is the primary key of
                        // tblColumnHeaders.
                        DataRow colHeadSearchResults = dsDocs1.tblColumnHeaders.Rows.Find(currFltColHead);
                        rtCHPage.Rtf = colHeadSearchResults["CH_Data"].ToString();
                        myCancel = false;
                    }
                }
                else {
                    bool uplinesSimilar = false;
                    ArrayList previousColAnchors = MTSIDs_AboveCurrSnip(prevUplineMTSID.ToString());
                    ArrayList currentColAnchors = MTSIDs_AboveCurrSnip(currMTSID_ParentID.ToString());

                    // setup to compare the two upline ancestors; we know that 
                    // there are no equal cases, but it is important to note
                    // that if the uplines are similar, it is reported here what the
                    // first similar case was
                    if (currentColAnchors.Count > 0 && previousColAnchors.Count > 0) {
                        currentColAnchors.Reverse();
                        previousColAnchors.Reverse();
                        // After reversal, index 0 is the top-level ancestor, so "similar" only
                        // means both rows share the same topmost group.
                        int ancestor1 = (int)currentColAnchors[0];
                        int ancestor2 = (int)previousColAnchors[0];
                        if (ancestor1 == ancestor2) {
                            uplinesSimilar = true;
                        }
                    }

                    // last cases comparing floatingcolheaders
                    if (currMTSID_ParentID > 1) {
                        if (uplinesSimilar && currFltColHead == prevFltColHead) {
                            if (currFltColHead > 0) {
                                DataRow colHeadSearchResults = dsDocs1.tblColumnHeaders.Rows.Find(currFltColHead);
                                rtCHPage.Rtf = colHeadSearchResults["CH_Data"].ToString();
                                myCancel = false;
                            }
                        }
                    }
                }
            }
            e.Cancel = myCancel;
        }

        // -- GROUP EVENTS --
        /// <summary>
        /// this method is responsible for evaluating what is coming back from a select
        /// against the tblSl, which the GH1_BeforePrint has called; it queries the tblGH to
        /// find out if the snippet has any content and suppresses the printing if it does not;
        /// it is always looking for the current value, whic in this case is the selected value
        /// stored up stream in tblSL which is represented by the MTSID_ParentID
        /// </summary>
        private void GH1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            bool doCancel = true;            
            GroupHeaderBand gh1 = sender as GroupHeaderBand;
            try {
                object myValue = GetCurrentColumnValue("GH_L1");
                string GHL1 = myValue.ToString();
                // GH_L1 must be set; if it is null, the query text is incomplete, Select throws,
                // and the catch lets the band print.
                DataRow[] drGH1 = dsDocs1.tblGroupHeaders.Select("GH_OrderID = " + GHL1);
                // this will only return 1 value per MTSID in the tblSL
                string mtID1 = drGH1[0]["MTSID"].ToString();

                // BRANCHED: doCancel will only equal true the conditions are right
                if (mtID1 != string.Empty && mtID1 != "") {
                    // first, to ensure that we print what we are storing as the column headers,
                    // we need to first look for that match in the data set, but only if
                    // we are at the snippets level (the next lowest level); this
                    // prompts the first cancel check - if the GH_L1 is the CH, we do not
                    // want to cancel it
                    object myColValue = GetCurrentColumnValue("ColHeaderID");
                    string colHeaderID = myColValue.ToString();
                    if (colHeaderID == "" || colHeaderID == string.Empty) {
                        // if this is the case, we need to retrieve the parentID
                        object myID2Value = GetCurrentColumnValue("ParentID");
                        int parentID = (int)myID2Value;
                        DataRow[] drGH = dsDocs1.tblGroupHeaders.Select("GH_OrderID = " + parentID.ToString());
                        if (drGH.Length > 0) {
                            string mtIDgh = drGH[0]["MTSID"].ToString();
                            if (mtIDgh != "") {
                                doCancel = false;
                            }
                        }
                    }
                    // if the GH_L1 (which in this case is the column header) content is from a stand alone snippet
                    else {
                        doCancel = false;
                    }
                }
            } catch {
                doCancel = false;
            }
            e.Cancel = doCancel;
        }

        #region GH Snippet Data Events
        // this region is where the grouop headers are pulled from the collection and printed as well as 
        // where the column headers are evaluated to determine if the group and snippet meet the print criteria
        private void rt_GH1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rt_GH1 = sender as XRRichText;            
            object myValue = GetCurrentColumnValue("GH_L1");
            string GH_L1 = myValue.ToString();

            if (GH_L1 != "") {
                int GH_ID_FLD = Int32.Parse(GH_L1);
                if (GH_ID_FLD > CONST_BLANK_INT_VAL) {
                    // ID of the primary key field of the headers that we are choosing from
                    DataRow drNextItem = dsDocs1.tblGroupHeaders.Rows.Find(GH_ID_FLD);
                    rt_GH1.Rtf = drNextItem["GH_Data"].ToString();
                }                
            }
            else {
                e.Cancel = true;
            }
        }
        private void rt_GH2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rt_GH2 = sender as XRRichText;
            object myValue = GetCurrentColumnValue("GH_L2");
            string GH_L2 = myValue.ToString();

            if (GH_L2 != "") {
                int GH_ID_FLD = Int32.Parse(GH_L2);
                if (GH_ID_FLD > CONST_BLANK_INT_VAL) {
                    // ID of the primary key field of the headers that we are choosing from
                    DataRow drNextItem = dsDocs1.tblGroupHeaders.Rows.Find(GH_ID_FLD);
                    rt_GH2.Rtf = drNextItem["GH_Data"].ToString();
                }
            }
            else {
                e.Cancel = true;
            }
        }
        private void rt_GH3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rt_GH3 = sender as XRRichText;
            object myValue = GetCurrentColumnValue("GH_L3");
            string GH_L3 = myValue.ToString();

            if (GH_L3 != "") {
                int GH_ID_FLD = Int32.Parse(GH_L3);
                if (GH_ID_FLD > CONST_BLANK_INT_VAL) {
                    // ID of the primary key field of the headers that we are choosing from
                    DataRow drNextItem = dsDocs1.tblGroupHeaders.Rows.Find(GH_ID_FLD);
                    rt_GH3.Rtf = drNextItem["GH_Data"].ToString();
                }
            }
            else {
                e.Cancel = true;
            }
        }
        private void rt_GH4_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rt_GH4 = sender as XRRichText;
            object myValue = GetCurrentColumnValue("GH_L4");
            string GH_L4 = myValue.ToString();

            if (GH_L4 != "") {
                int GH_ID_FLD = Int32.Parse(GH_L4);
                if (GH_ID_FLD > CONST_BLANK_INT_VAL) {
                    // ID of the primary key field of the headers that we are choosing from
                    DataRow drNextItem = dsDocs1.tblGroupHeaders.Rows.Find(GH_ID_FLD);
                    rt_GH4.Rtf = drNextItem["GH_Data"].ToString();
                }
            }
            else {
                e.Cancel = true;
            }
        }
        private void rt_GH5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rt_GH5 = sender as XRRichText;
            object myValue = GetCurrentColumnValue("GH_L5");
            string GH_L5 = myValue.ToString();

            if (GH_L5 != "") {
                int GH_ID_FLD = Int32.Parse(GH_L5);
                if (GH_ID_FLD > CONST_BLANK_INT_VAL) {
                    // ID of the primary key field of the headers that we are choosing from
                    DataRow drNextItem = dsDocs1.tblGroupHeaders.Rows.Find(GH_ID_FLD);
                    rt_GH5.Rtf = drNextItem["GH_Data"].ToString();
                }
            }
            else {
                e.Cancel = true;
            }
        }
        private void rt_GH6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rt_GH6 = sender as XRRichText;
            object myValue = GetCurrentColumnValue("GH_L6");
            string GH_L6 = myValue.ToString();

            if (GH_L6 != "") {
                int GH_ID_FLD = Int32.Parse(GH_L6);
                if (GH_ID_FLD > CONST_BLANK_INT_VAL) {
                    // ID of the primary key field of the headers that we are choosing from
                    DataRow drNextItem = dsDocs1.tblGroupHeaders.Rows.Find(GH_ID_FLD);
                    rt_GH6.Rtf = drNextItem["GH_Data"].ToString();
                }
            }
            else {
                e.Cancel = true;
            }
        }
        #endregion
        // -- DETAIL EVENTS --
        /// <summary>
        /// the MSTID is bound to the Tag property whenever the detail/standard snippet is printed;
        /// when the user clicks an editable line, the custom snippet of its group is located so that
        /// a new line can be added above the clicked one
        /// </summary>
        private void rtf_Detail_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            
            // Brick.Value carries the MTSID bound to Tag, and DT must contain that row or the next
            // line throws.
            DataRow selectedRow = DT.Rows.Find((int)e.Brick.Value);
            if ((bool)selectedRow["UserCanEdit"]) {
                // Skipped lines and preview mode never offer the add-line action.
                if (!skippedValues.Contains(selectedRow["MasterDocTSID"]) && !Preview) {
                    custMSID = (int)e.Brick.Value;
                    custPos = (int)selectedRow["Position"];
                    custLoc = (int)selectedRow["Location"];


                    currentMSID = locateCustomSnip(custPos);
                    DataRow drCS = DT.Rows.Find(currentMSID);
                    if (drCS != null) {
                        // The template's groupID doubles as the maximum padded width for the new
                        // line.
                        MaxCharCount = (int)drCS["groupID"];
                        evShowAddline(this, null);
                        this.focusedMTID = custMSID;
                        highLightSnip();
                    }
                    else {
                        evHideAddline(this, null);
                    }
                }
            }            
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// a tick box was clicked; its brick carries the PictureBoxGroup that assignCheckbox put in the
        /// box's Tag, whose Tag is the MTSID the box stands for; an included line is excluded with its
        /// children, an excluded one is included again with its parents, and the report is run again;
        /// the host then goes back to the page it showed
        /// </summary>
        private void xrcb_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
            PictureBoxGroup checkBox = e.Brick.Value as PictureBoxGroup;
            if (checkBox == null || Preview) {
                return;
            }
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            bool exclude = !skippedValues.Contains(checkBox.Tag);
            addRemoveList(checkBox.Tag, exclude);
            if (exclude) {
                checkBoxesUnchecked++;
            }
            else if (checkBoxesUnchecked > 0) {
                checkBoxesUnchecked--;
            }
            focusedMTID = checkBox.Tag;
            if (evCheckboxClick != null) {
                evCheckboxClick(this, new ClickCheckboxEventArgs(!exclude));
            }
            eventRunReport(this, null);
            if (evSetPage != null) {
                evSetPage(this, null);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// shows the line the add-line choice is for (focusedMTID): the host brings it into view, marks
        /// it and redraws the preview
        /// </summary>
        private void highLightSnip() {
            if (evFocusPage != null) {
                evFocusPage(this, null);
            }
            if (refreshPrintControl != null) {
                refreshPrintControl(this, null);
            }
        }

        private void rtf_Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRRichText rtStdLine = sender as XRRichText;
            // this code keeps empty lines that appear between similar snippets fromover-spacing
            rtStdLine.Height = 30;
        }

        // this region of the report finds the rtf_Report fields and sets their value tags to the master
        // document TS ID; this allows us to quickly find the master ID of the snippet the user clicked on the print
        // save out collection and TS handling;  some of the snippets look blank because we are not printing content that should
        // be hidden from the end user or the content is there but the only thing printed is the math problem
        #region Set MasterDocTSID Tags
        /// <summary>
        /// this method has the ability to:
        /// 1. evaluate a snippet column type
        /// 2. to associate the MSDT
        /// 3. to find or associate the column header MSDT that it references
        /// </summary>
        private bool assignCheckbox(ref XRPictureBox cb, string columnName, bool isGroupHeader) {
            bool displayCB = false;
            // for some reason, the bool val always returns one value; so if the group properties don't make
            // this box visible, then return false and get out

            // first, we need to set properties that will allow the checkbox itself to display;
            // these properties are:
            // a. userCanEdit
            // b. mtID_GroupMemberHolder != -1
            bool showCheck = (bool)GetCurrentColumnValue("UserCanEdit"); //this is a basic 
            if (showCheck) {
                object checkboxID = GetCurrentColumnValue(columnName);
                string indexedValue = checkboxID.ToString();
                if (indexedValue != "") {
                    int currMSID = Int32.Parse(indexedValue);
                    if (currMSID > CONST_BLANK_INT_VAL) {
                        if (isGroupHeader) {      
                            // The GH_L value is a GH_OrderID, so Rows.Find depends on it being the
                            // key of tblGroupHeaders.
                            DataRow dr = dsDocs1.tblGroupHeaders.Rows.Find(currMSID);
                            if (dr["MTSID"].ToString() != "") {
                                // if the row can be found by searching the tblColumnHeaders column MTSID,
                                // the return false and get out
                                DataRow[] drs = dsDocs1.tblColumnHeaders.Select("MTSID = " + dr["MTSID"].ToString());
                                if (drs.Length > 0) {
                                    return false;
                                }
                                else {
                                    currMSID = (int)dr["MTSID"];
                                }
                            }
                            else {
                                return false;
                            }
                        }
                        // Preview shows a blank box so the printed copy has no checkmark.
                        if (Preview) {
                            cb.Image = BlankImage;
                        }
                        else {
                            cb.Image = CheckedImage;
                        }
                        cb.Height = 25;
                        cb.Width = 20;
                        cb.Left = 0;
                        cb.Top = 0;
                        cb.Tag = new PictureBoxGroup(currMSID, true);
                        displayCB = true;
                        cb.Padding = new PaddingInfo(0, 0, 2, 3);
                    }
                }
            }
            return displayCB;
        }
        #region Snippet for Hide Standalone Group Header
        private void xrpb_GH_1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRPictureBox cb = sender as XRPictureBox;
            if (!assignCheckbox(ref cb, "GH_L1", true)) {
                e.Cancel = true;
            }
        }
        #endregion

        private void xrpb_GH_2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRPictureBox cb = sender as XRPictureBox;
            if (!assignCheckbox(ref cb, "GH_L2", true)) {
                e.Cancel = true;
            }
        }
        private void xrpb_GH_3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRPictureBox cb = sender as XRPictureBox;
            if (!assignCheckbox(ref cb, "GH_L3", true)) {
                e.Cancel = true;
            }
        }
        private void xrpb_GH_4_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRPictureBox cb = sender as XRPictureBox;
            if (!assignCheckbox(ref cb, "GH_L4", true)) {
                e.Cancel = true;
            }
        }
        private void xrpb_GH_5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRPictureBox cb = sender as XRPictureBox;
            if (!assignCheckbox(ref cb, "GH_L5", true)) {
                e.Cancel = true;
            }
        }
        private void xrpb_GH_6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRPictureBox cb = sender as XRPictureBox;
            if (!assignCheckbox(ref cb, "GH_L6", true)) {
                e.Cancel = true;
            }
        }
        private void xrpb_Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            XRPictureBox cb = sender as XRPictureBox;
            if (!assignCheckbox(ref cb, "MTSID", false)) {
                e.Cancel = true;
            }
        }
        #endregion
        #endregion
        #region Add New Lines >> when the user clicks the addempy link in form or clicks on a line of text when in revise mode
        // encompases all logic to add empty lines:
        // ShowAddLine opens frmAddCustomSnip, and frmCS_AddSnipClick is called when the user hits its add button;
        // that function finalizes creation of the snippet, which is placed right above the snippet
        // that the user just clicked on
        #region new custom snip mgmt        
        /// <summary>
        /// is what finalizes the addition of the new line to the datasource; this is used by the revise section
        /// as well as the add empty line section; this is the part that does the actual work and adds the snippet in
        /// </summary>
        private void frmCS_AddSnipClick(object sender, System.EventArgs e) {
            // currentMSID must still name an existing template row; a null foundRecord would fail
            // when reading Data.
            DataRow foundRecord = DT.Rows.Find(currentMSID);

            string Line1 = frmCS.Line1;
            string Line2 = frmCS.Line2;
            string Line3 = frmCS.Line3;
            // The lines are read before Close so the values typed in the dialog are captured.
            frmCS.Close();

            string tempSnip = (string)foundRecord["Data"];
            int maxMTSID = findMaxMSID();

            DataRow nRow = DT.NewRow();
            nRow["MasterDocTSID"] = maxMTSID;
            nRow["Data"] = parseCustomSnip(tempSnip, Line1, Line2, Line3, MaxCharCount);
            nRow["Position"] = custPos;
            nRow["Location"] = custLoc;
            nRow["UserCanEdit"] = true;
            nRow["mDocID"] = foundRecord["mDocID"];
            // The new line is a plain snippet with the clicked line's Position and Location, so
            // PrepareDocDataSet groups it with the clicked line.
            nRow["groupID"] = CONST_SNIP;
            nRow["groupOrder"] = foundRecord["groupOrder"];
            nRow["IsHiddenFromCheckList"] = false;
            // finally, to insert the new row into the DT collection it has to
            // be placed ABOVE the target row {custMSID}; first an index value
            // has to be looked up via the custMSID and then placed in the rows
            DataRow drIndex = DT.Rows.Find(custMSID);
            int indexOfValue = DT.Rows.IndexOf(drIndex);
            // InsertAt places the row before the clicked one in the table; Location decides its
            // printed order.
            DT.Rows.InsertAt(nRow, indexOfValue);
            NewSnip = true;
            focusedMTID = maxMTSID;
            // NewSnip is true only while eventRunReport runs, so handlers can tell a rebuild
            // caused by an added line.
            eventRunReport(this, null);
            NewSnip = false;
        }

        /// <summary>
        /// this function opens the frmAddCustomSnip; call this event after the user has clicked on a line of text
        /// that is in revise mode
        /// </summary>
        public void ShowAddLine() {
            frmCS = new frmAddCustomSnip();
            frmCS.maxCharCt = MaxCharCount;
            frmCS.AddSnipClick += new System.EventHandler(this.frmCS_AddSnipClick);
            // Opened as a modal dialog, so the add handler runs before this call returns.
            frmCS.ShowDialog();
            frmCS.Dispose();
        }
        #endregion
        #endregion
        #region Report Events
        /// <summary>
        /// the GH_PreviewClick is used for labelling what we do when the group headers are found; this means that the layout
        /// has been changed passed in an argument so they can add lines to their documents
        /// </summary>
        private void rt_GH1_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
            IsAddBtnOn = false;
            evSetAddBtn(this, null);            
        }
        /// <summary>
        /// the GH_PreviewClick is used for labelling what we do when the col headers are found; this means that the layout
        /// </summary>
        private void rt_ColHeader_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
            IsAddBtnOn = false;
            evSetAddBtn(this, null);
        }

        private void rt_PageColHeader_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
            IsAddBtnOn = false;
            evSetAddBtn(this, null);
        }
        #endregion
        #region toggle group visibility
        /// <summary>
        /// when this event is fired, we know that the xrpanel frame that surrounds the containers completely 
        /// should be hidden, so we use the viviisblity proerty to do that
        /// </summary>
        private void xrPanel1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            object myValue = GetCurrentColumnValue("GH_L1");
            string gMTSIDL1 = myValue.ToString();
            if (string.IsNullOrEmpty(gMTSIDL1)) {
                e.Cancel = true;
            }
        }
        private void xrPanel3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            object myValue = GetCurrentColumnValue("GH_L2");
            string gMTSIDL2 = myValue.ToString();
            if (string.IsNullOrEmpty(gMTSIDL2)) {
                e.Cancel = true;
            }
        }
        private void xrPanel4_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            object myValue = GetCurrentColumnValue("GH_L3");
            string gMTSIDL3 = myValue.ToString();
            if (string.IsNullOrEmpty(gMTSIDL3)) {
                e.Cancel = true;
            }
        }
        private void xrPanel5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            object myValue = GetCurrentColumnValue("GH_L4");
            string gMTSIDL4 = myValue.ToString();
            if (string.IsNullOrEmpty(gMTSIDL4)) {
                e.Cancel = true;
            }
        }
        private void xrPanel6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            object myValue = GetCurrentColumnValue("GH_L5");
            string gMTSIDL5 = myValue.ToString();
            if (string.IsNullOrEmpty(gMTSIDL5)) {
                e.Cancel = true;
            }
        }
        private void xrPanel7_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            object myValue = GetCurrentColumnValue("GH_L6");
            string gMTSIDL6 = myValue.ToString();
            if (string.IsNullOrEmpty(gMTSIDL6)) {
                e.Cancel = true;
            }
        }
        #endregion
    }
}
