/*
 * Main window form that prepares its tabs, settings and helpers when it loads, then checks whether
 * local data for the bibliography and document table groups needs refreshing.
 * AccessTableVersionRequest reads the sync and version state from DataCache, overwrites any tables
 * flagged for it, and may start the BackgroundWorker for that group with the group ID as the
 * argument. Each worker's DoWork processes that group's table versions through the shared tManage
 * structures off the UI thread. Each completion handler sets a static done flag and reports any
 * error. When a close is pending, it also calls the closing handler again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using PelvoRo.Properties;
using TALDANEX.TALDANEXClient.TALDANEXForms;

namespace PelvoRo
{
    public partial class StartUp : DevExpress.XtraEditors.XtraForm
    {
        #region properties
        /// <summary>
        /// Default settings instance. StartUp_Load copies its AutoUpdate value into chkeAutoUpdate.
        /// </summary>
        private PelvoRo.Properties.Settings config = PelvoRo.Properties.Settings.Default;
        private const int tlSelectedImage = 26;
        private const int tlUnSelectedImage = 27;
        private const int tlStateImageParent = 28;
        private const int tlstateImageChild = 29;
        
        private const int splashTimeout = 0;
        private const double fadeConstant = .05;
        private const int fadeTimer = 35;
        
        /// <summary>
        /// Cleared on load together with hiding lblSettingsUnsaved, so the flag and the label start
        /// out agreeing.
        /// </summary>
        private bool _needsSave;
        private int _TypeFilterID;

        private string _disMain;
        private string _disChild;

        private int[] _DocMasterCategories;
        private int[] _DocChildCategories;

        private string _providerType;
        private string _providerName;

        private string _fName;
        private string _lName;
        private string _dob;
        private string _doi;
        private string _gender;
        private string _ageRange;
        private int _AgeRangeFilterID;

        private int _introPararaphKey;
        private string _introPararaphRTF;
        private string _introPararaphS1;
        private string _introPararaphS2;
       
        /// <summary>
        /// Both lists are created with the form rather than on first use.
        /// </summary>
        private ArrayList _bibSearchMCatIDs = new ArrayList();
        private ArrayList _alShortSearchBib = new ArrayList();

        private System.Collections.Specialized.NameValueCollection _nvcChildDocIDs;

        /// <summary>
        /// Start values are kept as text: "N/A" for the level and "0" for the run count.
        /// </summary>
        private string _licLevel = "N/A";
        private string _timesRun = "0";

        private int _genderID;
        private int _providerTypeID;

        private DataTable _filterTable;
        private string[] _stateDRE;

        private int _columnStyle;
        private string _companyName;

        /// <summary>
        /// Starts as null until a tab is recorded.
        /// </summary>
        XtraTabPage currentTab = null;
        int _currentTabIndex;
        ArrayList xtabArray = new ArrayList();
        string bibSearchPubEndDate = string.Empty;

        bool _showAbstracts;

        string _htmlFilePath;

        /// <summary>
        /// Starts at -1.
        /// </summary>
        int syncVersion = -1;
        DataTable sbDT;
        int _shortBibBtnMode;

        frmRegistration frmReg;
        LicenseData License;

        bool userRegCancel = false;

        private int _currentModuleType;
        /// <summary>
        /// Plain wrapper over _currentModuleType with no checks on the value.
        /// </summary>
        public int CurrentModuleType
        {
            get { return _currentModuleType; }
            set { _currentModuleType = value; }
        }

        /// <summary>
        /// Returns txtCompanyOverride.Text only while chkCompanyOverride is ticked, and
        /// string.Empty otherwise. A ticked box with an empty text field also gives string.Empty,
        /// so callers cannot tell the two cases apart.
        /// </summary>
        public string GetCompanyNameOverride
        {
            get
            {
                if (chkCompanyOverride.Checked)
                    return txtCompanyOverride.Text;
                else
                    return string.Empty;
            }
        }

        bool hasTriedDocOrDB = false;

        /// <summary>
        /// Setter returns early when the value is unchanged. Its only other effect is storing the
        /// new value.
        /// </summary>
        bool HasTriedDocOrDB
        {
            get { return hasTriedDocOrDB; }
            set
            {
                if (hasTriedDocOrDB == value)
                    return;
                hasTriedDocOrDB = value;
            }
        }

        /// <summary>
        /// Set from Program.Debug in StartUp_Load, so it is on exactly when the title also shows
        /// the version.
        /// </summary>
        private bool _isInImpersonationMode;

        /// <summary>
        /// Static, so these answers are shared by every StartUp instance and last for the life of
        /// the process.
        /// </summary>
        private static bool hasAnsweredBday;
        private static bool hasAnsweredInjury;
        private static bool hasAnsweredAgeCheck;

        private AssignHelp helpSystem;

        /// <summary>
        /// Replaced on load by DataCache.GetAllBibtoChildCategories; the empty table only covers
        /// the time before that.
        /// </summary>
        private DataTable dtcd = new DataTable();
        private ArrayList arIntroParagraph = new ArrayList();
        /// <summary>
        /// Holds the per-group table-name list (tmArrayList) and the overwrite DataSet. Both are
        /// passed by ref to every DataCache version call in this form and to the background
        /// workers.
        /// </summary>
        private TableUpdateManager tManage = new TableUpdateManager();
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraNavBar.NavBarControl navMain;
        private DevExpress.XtraNavBar.NavBarGroup navBarDocs;
        private DevExpress.XtraNavBar.NavBarGroup navBarSettings;
        private DevExpress.XtraNavBar.NavBarGroup navBarApp;
        private DevExpress.XtraNavBar.NavBarItem navItemWelcome;
        private DevExpress.XtraNavBar.NavBarItem navItemExit;
        private DevExpress.XtraNavBar.NavBarItem navItemDocWizard;
        private DevExpress.XtraNavBar.NavBarItem navItemSearchBibs;
        private DevExpress.XtraNavBar.NavBarItem navItemUpdate;
        private DevExpress.XtraNavBar.NavBarItem navItemBuy;
        private DevExpress.XtraNavBar.NavBarItem navItemFeedback;
        private DevExpress.XtraTab.XtraTabControl xtraTabFormContainer;
        private DevExpress.XtraTab.XtraTabPage xtraTabUpdates;
        private DevExpress.XtraTab.XtraTabPage xtraTabWelcome;
        private DevExpress.XtraTab.XtraTabPage xtraTabSearchBibs;
        private DevExpress.XtraEditors.LabelControl lblWelcomeHeader;
        private DevExpress.XtraEditors.LabelControl lblWelcomeHelp;
        private DevExpress.XtraEditors.CheckEdit chkeAutoUpdate;
        private DevExpress.XtraEditors.SimpleButton sbtnSaveSettings;
        private DevExpress.XtraEditors.SimpleButton sbtnDefaults;
        private DevExpress.XtraEditors.LabelControl lblUpdatesDesc;
        private DevExpress.XtraEditors.LabelControl lblSettingsUnsaved;
        private System.Windows.Forms.GroupBox gbUpdateSettings;
        private System.Windows.Forms.GroupBox gbKeyWord;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private DevExpress.Utils.ImageCollection imageCollection16;
        private DevExpress.XtraTab.XtraTabPage xtraTabMasterCategory;
        private CristiPotlog.Controls.Wizard wizard1;
        private CristiPotlog.Controls.WizardPage wizardPostPatientDetails;
        private CristiPotlog.Controls.WizardPage wizardBibliography;
        private CristiPotlog.Controls.WizardPage wizardProviderType;
        private System.Windows.Forms.TableLayoutPanel tlpProviderType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private CristiPotlog.Controls.WizardPage wizardPrePatientDetails;
        private System.Windows.Forms.TableLayoutPanel tlpGender;
        private System.Windows.Forms.TableLayoutPanel tlpAgeRange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private CristiPotlog.Controls.WizardPage wizardSelectTemplate;
        private System.Windows.Forms.TableLayoutPanel tlpDocTypes;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CristiPotlog.Controls.WizardPage wizardDisabilityChild;
        private System.Windows.Forms.TableLayoutPanel tlpChildCheckboxes;
        private System.Windows.Forms.PictureBox pictureBox6;
        private CristiPotlog.Controls.WizardPage wizardDisabilityMaster;
        private System.Windows.Forms.PictureBox pictureBox5;
        private CristiPotlog.Controls.WizardPage wizardWelcome;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CristiPotlog.Controls.WizardPage wizardFinished;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizStart;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Button wizEndBtn;
        private System.Windows.Forms.Button wizNextBtn;
        private System.Windows.Forms.Button wizBackBtn;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizMcat;
        private DevExpress.XtraEditors.LabelControl wizWelcomeTitle;
        private DevExpress.XtraEditors.LabelControl wizWelcomeDesc;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizCcat;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizDocTemplate;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizAgeGender;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizProviderType;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizBibSelection;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizEnd;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraTab.XtraTabPage xtraTabSearchBibsShort;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        private System.Windows.Forms.Button btnPreviewPrintSearchBibs;
        private System.Data.DataSet BibsDataSet;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.Button btnSearchBibCheckALL;
        private System.Windows.Forms.Button btnSearchBack;
        private System.Windows.Forms.ComboBox impersonateDDL;
        private DevExpress.XtraEditors.LabelControl lblSearchBibCount;
        private DevExpress.XtraEditors.LabelControl lblImpersonateUserTxt;
        private DevExpress.XtraTab.XtraTabPage xtraTabLicense;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.GroupBox gbWelcomeReg;
        private DevExpress.XtraEditors.LabelControl lblWelcomeRegTitle;
        private DevExpress.XtraEditors.LabelControl lblWelcomeReg;
        private DevExpress.XtraNavBar.NavBarItem navBarLicense;
        private DevExpress.XtraTab.XtraTabPage xtraTabBuyNow;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevExpress.XtraTab.XtraTabPage xtraTabFeedBack;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.Button btnWizEndOK;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.PanelControl pnlHomeBTN;
        private DevExpress.XtraEditors.PanelControl pnlCreateFormBTN;
        private DevExpress.XtraEditors.PanelControl pnlResearchRefsBTN;
        private DevExpress.XtraEditors.PanelControl pnlHelpBTN;
        private DevExpress.XtraEditors.PanelControl pnlFeedbackBTN;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.PanelControl pnlWelcomeBanner;
        private DevExpress.XtraEditors.PanelControl pnlTabContainer;
        private System.Windows.Forms.PictureBox pictureBox13;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraTab.XtraTabPage xtraTabHelpPage;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.WebBrowser webBrowser3;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private System.Windows.Forms.PictureBox pictureBox20;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.PanelControl pnlSearchCOMP;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.PanelControl pnlShortBibsContainer;
        private System.Windows.Forms.PictureBox pbCreateForm;
        private System.Windows.Forms.PictureBox pbFeedback;
        private System.Windows.Forms.PictureBox pbHelp;
        private System.Windows.Forms.PictureBox pbResearchRefs;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private System.Windows.Forms.PictureBox pictureBox7;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.PictureBox pictureBox21;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.PictureBox pictureBox10;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private System.Windows.Forms.PictureBox pictureBox12;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraTab.XtraTabPage xtraTabDRHeaders;
        private DevExpress.XtraEditors.PanelControl panelControl17;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.ComboBox ddlStates;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox ddlCountries;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox mtxLastName;
        private System.Windows.Forms.MaskedTextBox mtxFirstName;
        private DevExpress.XtraEditors.PanelControl panelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.PanelControl panelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private System.Windows.Forms.TableLayoutPanel tlpBibTypesSearch;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private System.Windows.Forms.TableLayoutPanel tlpAbstracts;
        private DevExpress.XtraTreeList.TreeList treeListSearchBibs;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private System.Windows.Forms.Button btnBibSearchReset;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizExistingInjury;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizIntroPara;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.PanelControl panelControl20;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton11;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1_TEMP;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private DevExpress.XtraTab.XtraTabPage xtraTabSupportPage;
        private System.Windows.Forms.WebBrowser webBrowser4;
        private DevExpress.XtraEditors.PanelControl panelControl21;
        private System.Windows.Forms.PictureBox pictureBox23;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.PictureBox pictureBox8;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private System.Windows.Forms.PictureBox pictureBox9;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.PictureBox pictureBox11;
        private DevExpress.XtraEditors.LabelControl lblVersionTemp;
        private DevExpress.XtraTab.XtraTabPage xtraTabWizFormStyle;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbPreExistYES;
        private System.Windows.Forms.RadioButton rbPreExistNO;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private System.Windows.Forms.PictureBox pictureBox16;
        private DevExpress.XtraEditors.LabelControl lbDocumentFormatInstructions;
        private System.Windows.Forms.Label lbDocumentFormat;
        private System.Windows.Forms.Panel pnlColumnFormat;
        private System.Windows.Forms.RadioButton rbCostFormat;
        private DevExpress.XtraEditors.PanelControl pcCptFormat;
        private DevExpress.XtraEditors.PanelControl pcCostFormat;
        private DevExpress.XtraEditors.PanelControl pcBasicFormat;
        private System.Windows.Forms.RadioButton rbCptFormat;
        private System.Windows.Forms.RadioButton rbBasicFormat;
        private System.Windows.Forms.Panel pnlBibSwitchHolder;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private System.Windows.Forms.RadioButton radioButton16;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.RadioButton radioButton1;
        private DevExpress.XtraTab.XtraTabPage xtraTabCheckListWiz;
        private System.Windows.Forms.RichTextBox rtbCheckList;
        private DevExpress.XtraEditors.LabelControl lbCheckList_Injury;
        private DevExpress.XtraEditors.PanelControl pcCheckList1;
        private DevExpress.XtraEditors.LabelControl lblCreateCheckList;
        private System.Windows.Forms.PictureBox pbCheckList_Header1;
        private System.Windows.Forms.TableLayoutPanel tlpCheckList_Gender;
        private System.Windows.Forms.TableLayoutPanel tlpCheckList_AgeCat;
        private System.Windows.Forms.Label lbCheckList_Gender;
        private System.Windows.Forms.Label lbCheckList_AgeCat;
        private DevExpress.XtraEditors.PanelControl panelControl22;
        private DevExpress.XtraEditors.PanelControl panelControl23;
        private DevExpress.XtraEditors.LabelControl labelCheckListText;
        private System.Windows.Forms.PictureBox pbCheckListPanel;
        private DevExpress.XtraEditors.PanelControl pnlChecklistBTN;
        private DevExpress.XtraEditors.PanelControl pnlExitBTN;
        private DevExpress.XtraEditors.LabelControl lblCompanyOverride;
        private System.Windows.Forms.TextBox txtCompanyOverride;
        private System.Windows.Forms.CheckBox chkCompanyOverride;
        private DevExpress.XtraEditors.PanelControl panelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraTreeList.TreeList treeListCheckList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private System.Windows.Forms.Panel tlpAgeRangeSearch;
        private System.Windows.Forms.RadioButton radioPedsOnly;
        private System.Windows.Forms.RadioButton radioAdultOnly;
        private System.Windows.Forms.RadioButton radioAllExceptAdult;
        private System.Windows.Forms.RadioButton radioAllExceptPed;
        private System.Windows.Forms.RadioButton radioAllAges;
        private System.Windows.Forms.CheckBox cbSearchFree;
        private DevExpress.XtraTreeList.TreeList treeListDocWiz;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraEditors.LabelControl lblAdditionalSearch;
        private DevExpress.XtraEditors.LabelControl lblPublishDate_Start;
        private DevExpress.XtraEditors.LabelControl lblPublishDate_End;
        private DevExpress.XtraEditors.DateEdit dePublisherDate_Start;
        private DevExpress.XtraEditors.DateEdit dePublisherDate_End;
        private System.Windows.Forms.CheckBox cbPubDateSearch;
        private DevExpress.XtraEditors.LabelControl lblBibSearchKeyword;
        private System.Windows.Forms.CheckBox cbSearchReview;
        private System.ComponentModel.BackgroundWorker bw_Docs;
        private System.ComponentModel.BackgroundWorker bw_Common;
        private System.ComponentModel.BackgroundWorker bw_Bibs;
        private System.Windows.Forms.Panel pnlSearchTipsbottom;
        private System.Windows.Forms.CheckBox cbLifeExpectancy;
        private System.Windows.Forms.CheckBox cbATandDME;
        private System.Windows.Forms.CheckBox cbAttendantCareFamily;
        private System.Windows.Forms.CheckBox cbImplantableMedicalDevices;
        private System.Windows.Forms.CheckBox cbAttendantCarePro;
        private System.Windows.Forms.CheckBox cbLongitudinalStudies;
        private System.Windows.Forms.CheckBox cbWorkEmployment;
        #endregion

        /// <summary>
        /// Only builds the controls. All data and state setup waits for the Load event.
        /// </summary>
        public StartUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It sets up the UI state first, then closes the splash,
        /// then runs the sync checks for the bibs and docs groups. Those checks can show message
        /// boxes or throw.
        /// </summary>
        private void StartUp_Load(object sender, EventArgs e)
        {
            // Only debug runs get the version suffix; CheckandUpdateDisplayStatus later overwrites
            // the whole title.
            if (Program.Debug)
                this.Text = this.Text + " - v" + Application.ProductVersion;

            _isInImpersonationMode = Program.Debug;

            // The wait cursor stays on through the setup below. AccessTableVersionRequest puts it
            // back to the default when it finishes normally.
            Cursor.Current = Cursors.WaitCursor;

            DataCache.SaveCurrentAppVersion();
            
            // Nav items are switched off and the tab array is built before any tab is selected
            // below.
            turnAllNavItemsOff();
            setTabArray();

            // The folder is turned into a file URI (forward slashes on every platform). Pages are
            // loaded by adding a file name after the trailing slash.
            _htmlFilePath = new Uri(System.IO.Path.Combine(Application.StartupPath, "HTML_DOCS") + System.IO.Path.DirectorySeparatorChar).AbsoluteUri;

            chkeAutoUpdate.Checked = config.AutoUpdate;

            // The checkbox was just loaded from the saved setting, so nothing is unsaved yet.
            _needsSave = false;
            lblSettingsUnsaved.Visible = false;

            initHelpInstances();

            // Welcome is shown first, and the wizard buttons stay off until the wizard is entered.
            xtraTabFormContainer.SelectedTabPage = xtraTabWelcome;
            wizButtonsAllOff();
           
            initMiscSettings();
            initImpersonationMode();
            
            dtcd = DataCache.GetAllBibtoChildCategories();

            // The splash is closed before the license and sync checks, so any notices they raise
            // are not hidden behind it.
            SplashForm.closeAsyncSplash();

            // Each load creates a new LicenseData, and the try flag starts false.
            License = new LicenseData();
            HasTriedDocOrDB = false;
            CommonData.ForceForward(true, this);

            // The version label is always filled, unlike the title, which shows the version only
            // in debug runs.
            lblVersionTemp.Text = "version " + Application.ProductVersion;

            // Bibs are requested before docs. Each call runs its own integrity check and can start
            // its own worker, so both groups may sync at the same time. The common group is not
            // requested here; only InitTablesNeedOverwrite requests it.
            AccessTableVersionRequest(ref bw_Bibs, TableUpdateManager.CONST_TGROUP_BIBS);
            AccessTableVersionRequest(ref bw_Docs, TableUpdateManager.CONST_TGROUP_DOCS);
        }

        /// <summary>
        /// Decides whether a table group's local data must be refreshed and starts the given worker
        /// when it must. It returns false when the group's local files are missing, otherwise true.
        /// Example: the database is current, the group is out of date and its version table is
        /// stale, while the files exist; the worker starts and the method returns true. If the
        /// files are missing while online, a notice with the group ID is shown, the worker starts
        /// anyway and the method returns false.
        /// </summary>
        private bool AccessTableVersionRequest(ref BackgroundWorker bw, int groupID)
        {
            // A result of 4 throws instead of returning. The caller then gets no bool, and the
            // cursor is not reset.
            int syncState = DataCache.EnsureVitalLocalFilesIntegrity(true, false);

            if (syncState == 4)
                throw new Exception("There was a problem accessing the FormPro local and webserver database." +
                "\nIf working in off-line mode, ensure that the application has successfully " +
                "\nconnected to the on-line webserver database before attempting to go off-line.\n");

            // Fills the by-ref tManage structures and reports whether this group has tables that
            // must be overwritten before the version checks run.
            bool initTableOverWrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, groupID, ref tManage.dsOverWriteDataSet);

            if (initTableOverWrite)
            {
                // tmArrayList must hold a string[] at the index equal to the group ID. For
                // CONST_TGROUP_BIBS, the entry at that index lists the bibliography tables.
                foreach (String tableName in (String[])tManage.tmArrayList[groupID])  //attempt to overwrite locks for each table name
                {
                    // A new DataSet is passed for each table, and what the call puts into it is
                    // not used afterwards.
                    DataSet remoteDS = new DataSet();
                    DataCache.AccessDataVersionOptions(ref tManage.dsOverWriteDataSet, tableName, CommonData.CONST_ACTION_OVERWRITE, ref remoteDS);
                }
            }

            // Only the three database version states are handled below. Any other value leaves
            // performCacheCheck false, and then only the file-existence check can start a sync.
            int initstate = DataCache.DataBaseSyncState();

            // Stays false unless a branch below needs the local version table compared with the
            // server.
            bool performCacheCheck = false;

            if (initstate == CommonData.CONST_DATABASE_VER_OFFLINE)
            {
                // When offline, missing files end the request here with a plain message. No sync is
                // started and the cursor is not reset.
                if (!DataCache.CheckExistanceOfLocalFiles(ref tManage.tmArrayList, groupID))
                {
                    MessageBox.Show("There was a problem accessing the FormPro local and webserver database." +
                        "\nIf working in off-line mode, ensure that the application has successfully " +
                        "\nconnected to the on-line webserver database before attempting to go off-line.\n");
                        return false;
                }
            }
            else if (initstate == CommonData.CONST_DATABASE_VER_CURRENT)
            {
                // When current, the version table is compared only when this group is out of date.
                // When outdated, it is always compared.
                if (DataCache.IsOutOfDateTableGroup(ref tManage.tmArrayList, groupID))
                    performCacheCheck = true;
            }
            else if (initstate == CommonData.CONST_DATABASE_VER_OUTDATED)
            {
                // An outdated database always compares versions, whatever the group's state.
                performCacheCheck = true;
            }

            // Becomes false only when the file check below fails.
            bool LocalDataExists = true;
            bool isSyncing = false;

            // The version-table check runs only when performCacheCheck is true, because &&
            // short-circuits. When offline it is therefore never called.
            if (performCacheCheck && !DataCache.IsLocalDataVersionTableSyncCurrent(ref tManage.tmArrayList, groupID))
                isSyncing = true;

            // This runs in every state, including offline after the same check already passed. A
            // missing file forces a sync even when the versions were found current.
            bool filesExist = DataCache.CheckExistanceOfLocalFiles(ref tManage.tmArrayList, groupID);

            if (!filesExist)
            {
                MessageBox.Show("There was a problem accessing the FormPro local and webserver database." +
                    "\nIf working in off-line mode, ensure that the application has successfully " +
                    "\nconnected to the on-line webserver database before attempting to go off-line.\n" +
                    "\n Notice group ID: " + groupID.ToString(), "Notice");

                // A sync is requested to rebuild the missing files, and the caller is told no
                // local data exists.
                isSyncing = true;
                LocalDataExists = false;
            }

            // RunWorkerAsync throws InvalidOperationException on a busy worker. The IsBusy guard
            // skips a second request for a group whose sync is still running. The group ID becomes
            // e.Argument in DoWork.
            if (isSyncing && !bw.IsBusy)
                bw.RunWorkerAsync(groupID);

            // Reached on every path except the offline early return and the exception above.
            Cursor.Current = Cursors.Default;
            return LocalDataExists;
        }

        /// <summary>
        /// Sets the title to a fixed string. This drops the debug version suffix that StartUp_Load
        /// adds.
        /// </summary>
        private void CheckandUpdateDisplayStatus()
        {
            this.Text = "FormPro";
        }

        #region Bibliographic Databases
        /// <summary>
        /// Runs only the overwrite step of AccessTableVersionRequest for one group. It checks no
        /// versions or files and starts no worker.
        /// </summary>
        private void OverWriteTableGroup(int groupID)
        {
            bool initTableOverWrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, groupID, ref tManage.dsOverWriteDataSet);

            if (initTableOverWrite)
            {
                foreach (String tableName in (String[])tManage.tmArrayList[groupID])  //attempt to overwrite locks for each table name
                {
                    DataSet remoteDS = new DataSet();
                    DataCache.AccessDataVersionOptions(ref tManage.dsOverWriteDataSet, tableName, CommonData.CONST_ACTION_OVERWRITE, ref remoteDS);
                }
            }
        }

        /// <summary>
        /// All three groups are checked before the OR, so every ContainsNeededTableOverwrite call
        /// runs even when an earlier one already returned true. Each call can refill tManage by
        /// ref.
        /// </summary>
        private bool AnyTablesNeedOverwrite()
        {
            bool hasOverwriteTables = false;
              bool commonNeedsOverwrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, TableUpdateManager.CONST_TGROUP_COMMON, ref tManage.dsOverWriteDataSet);
            bool bibsNeedOverwrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, TableUpdateManager.CONST_TGROUP_BIBS, ref tManage.dsOverWriteDataSet);
            bool docsNeedOverwrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, TableUpdateManager.CONST_TGROUP_DOCS, ref tManage.dsOverWriteDataSet);

            if (commonNeedsOverwrite || bibsNeedOverwrite || docsNeedOverwrite)
                hasOverwriteTables = true;

            return hasOverwriteTables;
        }

        /// <summary>
        /// For each group in turn (common, bibs, docs) that has tables needing overwrite, runs the
        /// full request with that group's own worker. AccessTableVersionRequest checks for
        /// overwrites again itself, so each flagged group is checked twice. Any request can throw
        /// and stop the later groups.
        /// </summary>
        private void InitTablesNeedOverwrite()
        {
            bool commonNeedsOverwrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, TableUpdateManager.CONST_TGROUP_COMMON, ref tManage.dsOverWriteDataSet);
            if (commonNeedsOverwrite)
                AccessTableVersionRequest(ref bw_Common, TableUpdateManager.CONST_TGROUP_COMMON);

            bool bibsNeedOverwrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, TableUpdateManager.CONST_TGROUP_BIBS, ref tManage.dsOverWriteDataSet);
            if (bibsNeedOverwrite)
                AccessTableVersionRequest(ref bw_Bibs, TableUpdateManager.CONST_TGROUP_BIBS);

            bool docsNeedOverwrite = DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, TableUpdateManager.CONST_TGROUP_DOCS, ref tManage.dsOverWriteDataSet);
            if (docsNeedOverwrite)
                AccessTableVersionRequest(ref bw_Docs, TableUpdateManager.CONST_TGROUP_DOCS);
        }

        /// <summary>
        /// Processes one group's table versions with the fill-temp action through the shared
        /// tManage structures. The DoWork handlers ignore the returned int.
        /// </summary>
        private int initProcessTableVersionGroup(int groupID)
        {
            return DataCache.processTableVersionsGroup(true, CommonData.CONST_ACTION_FILLTEMP, ref tManage.dsOverWriteDataSet, ref tManage.tmArrayList, groupID);
        }


        /// <summary>
        /// Runs on a worker thread, so it must not touch controls. The argument is the group ID
        /// boxed by RunWorkerAsync and is unboxed here.
        /// </summary>
        private void bw_Docs_DoWork(object sender, DoWorkEventArgs e)
        {
            int groupID = (int)e.Argument;
            // An exception here is not caught; BackgroundWorker hands it to the completed handler
            // as e.Error.
            initProcessTableVersionGroup(groupID);
        }

        /// <summary>
        /// Shared by all three workers and all instances. bgWorkerDone turns true when any worker
        /// finishes and does not record which group finished.
        /// </summary>
        static bool bgWorkerDone = false;
        static bool waitingClose = false;
        /// <summary>
        /// Raised on the UI thread that started the worker, so it can show message boxes and call
        /// the closing handler directly.
        /// </summary>
        private void bw_Docs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set on every completion, including when DoWork threw; that error is shown.
            bgWorkerDone = true;             // set done event
            if (e.Error != null)
                MessageBox.Show("There was a problem updating the FormPro local database.\n\n" + e.Error.Message, "Notice");
            // When a close is pending, the closing handler is run again now that this worker has
            // finished.
            if (waitingClose)
            {
                // Builds closing arguments with no close reason and Cancel false, then calls the
                // handler directly instead of closing the form. The handler decides what happens
                // next. This handler passes the form as sender; the bibs and common handlers pass
                // the worker.
                FormClosingEventArgs fcea = new FormClosingEventArgs(CloseReason.None, false);
                StartUp_FormClosing(this, fcea);
            }
        }

        /// <summary>
        /// Same work as the docs worker, for the group ID passed to the bibs worker.
        /// </summary>
        private void bw_Bibs_DoWork(object sender, DoWorkEventArgs e)
        {
            int groupID = (int)e.Argument;
            initProcessTableVersionGroup(groupID);
        }
        /// <summary>
        /// Same completion steps as for docs, except the worker, not the form, is passed as sender
        /// to the closing handler.
        /// </summary>
        private void bw_Bibs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bgWorkerDone = true;             // set done event
            if (e.Error != null)
                MessageBox.Show("There was a problem updating the FormPro local database.\n\n" + e.Error.Message, "Notice");
            if (waitingClose)
            {
                FormClosingEventArgs fcea = new FormClosingEventArgs(CloseReason.None, false);
                // Passes the worker as sender, unlike the docs handler, which passes the form.
                StartUp_FormClosing(sender, fcea);
            }
        }

        /// <summary>
        /// Same work as the other workers, for the common group that InitTablesNeedOverwrite
        /// starts.
        /// </summary>
        private void bw_Common_DoWork(object sender, DoWorkEventArgs e)
        {
            int groupID = (int)e.Argument;
            initProcessTableVersionGroup(groupID);
        }

        /// <summary>
        /// Same completion steps as for bibs. It shares the same static done flag, so it cannot be
        /// told apart from the other two workers afterwards.
        /// </summary>
        private void bw_Common_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bgWorkerDone = true;             // set done event
            if (e.Error != null)
                MessageBox.Show("There was a problem updating the FormPro local database.\n\n" + e.Error.Message, "Notice");
            if (waitingClose)
            {
                FormClosingEventArgs fcea = new FormClosingEventArgs(CloseReason.None, false);
                // Passes the worker as sender, as the bibs handler does.
                StartUp_FormClosing(sender, fcea);
            }
        }
        #endregion
    }
}
