namespace PelvoRo
{
    partial class StartUp
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUp));
            this.imageCollection16 = new DevExpress.Utils.ImageCollection(this.components);
            this.navMain = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarDocs = new DevExpress.XtraNavBar.NavBarGroup();
            this.navItemWelcome = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemDocWizard = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemSearchBibs = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarSettings = new DevExpress.XtraNavBar.NavBarGroup();
            this.navItemUpdate = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarLicense = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemRegister = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarApp = new DevExpress.XtraNavBar.NavBarGroup();
            this.navItemBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemFeedback = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemExit = new DevExpress.XtraNavBar.NavBarItem();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.pnlHomeBTN = new DevExpress.XtraEditors.PanelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.pnlCreateFormBTN = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pnlResearchRefsBTN = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.pnlHelpBTN = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlFeedbackBTN = new DevExpress.XtraEditors.PanelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.pnlChecklistBTN = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pnlExitBTN = new DevExpress.XtraEditors.PanelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.wizBackBtn = new System.Windows.Forms.Button();
            this.wizNextBtn = new System.Windows.Forms.Button();
            this.wizEndBtn = new System.Windows.Forms.Button();
            this.pnlTabContainer = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabFormContainer = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabWelcome = new DevExpress.XtraTab.XtraTabPage();
            this.lblWelcomeHeader = new DevExpress.XtraEditors.LabelControl();
            this.lblWelcomeHelp = new DevExpress.XtraEditors.LabelControl();
            this.gbWelcomeReg = new System.Windows.Forms.GroupBox();
            this.lblWelcomeRegTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblWelcomeReg = new DevExpress.XtraEditors.LabelControl();
            this.lblImpersonateUserTxt = new DevExpress.XtraEditors.LabelControl();
            this.impersonateDDL = new System.Windows.Forms.ComboBox();
            this.lblCompanyOverride = new DevExpress.XtraEditors.LabelControl();
            this.chkCompanyOverride = new System.Windows.Forms.CheckBox();
            this.txtCompanyOverride = new System.Windows.Forms.TextBox();
            this.lblVersionTemp = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabWizStart = new DevExpress.XtraTab.XtraTabPage();
            this.wizWelcomeTitle = new DevExpress.XtraEditors.LabelControl();
            this.wizWelcomeDesc = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabWizAgeGender = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new System.Windows.Forms.Label();
            this.mtxFirstName = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mtxLastName = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.tlpGender = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tlpAgeRange = new System.Windows.Forms.TableLayoutPanel();
            this.xtraTabWizMcat = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.treeListDocWiz = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabWizIntroPara = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl20 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.xtraTabWizExistingInjury = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbPreExistYES = new System.Windows.Forms.RadioButton();
            this.rbPreExistNO = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.xtraTabWizFormStyle = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lbDocumentFormat = new System.Windows.Forms.Label();
            this.lbDocumentFormatInstructions = new DevExpress.XtraEditors.LabelControl();
            this.pnlColumnFormat = new System.Windows.Forms.Panel();
            this.rbBasicFormat = new System.Windows.Forms.RadioButton();
            this.rbCptFormat = new System.Windows.Forms.RadioButton();
            this.rbCostFormat = new System.Windows.Forms.RadioButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.pnlBibSwitchHolder = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.xtraTabWizEnd = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnWizEndOK = new System.Windows.Forms.Button();
            this.xtraTabSearchBibs = new DevExpress.XtraTab.XtraTabPage();
            this.gbKeyWord = new System.Windows.Forms.GroupBox();
            this.lblBibSearchKeyword = new DevExpress.XtraEditors.LabelControl();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.treeListSearchBibs = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.tlpBibTypesSearch = new System.Windows.Forms.TableLayoutPanel();
            this.tlpAbstracts = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.tlpAgeRangeSearch = new System.Windows.Forms.Panel();
            this.radioAllAges = new System.Windows.Forms.RadioButton();
            this.radioAllExceptPed = new System.Windows.Forms.RadioButton();
            this.radioAllExceptAdult = new System.Windows.Forms.RadioButton();
            this.radioPedsOnly = new System.Windows.Forms.RadioButton();
            this.radioAdultOnly = new System.Windows.Forms.RadioButton();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.cbAttendantCarePro = new System.Windows.Forms.CheckBox();
            this.cbAttendantCareFamily = new System.Windows.Forms.CheckBox();
            this.cbLongitudinalStudies = new System.Windows.Forms.CheckBox();
            this.cbWorkEmployment = new System.Windows.Forms.CheckBox();
            this.cbATandDME = new System.Windows.Forms.CheckBox();
            this.cbImplantableMedicalDevices = new System.Windows.Forms.CheckBox();
            this.lblAdditionalSearch = new DevExpress.XtraEditors.LabelControl();
            this.cbSearchFree = new System.Windows.Forms.CheckBox();
            this.cbSearchReview = new System.Windows.Forms.CheckBox();
            this.cbLifeExpectancy = new System.Windows.Forms.CheckBox();
            this.cbPubDateSearch = new System.Windows.Forms.CheckBox();
            this.lblPublishDate_Start = new DevExpress.XtraEditors.LabelControl();
            this.dePublisherDate_Start = new DevExpress.XtraEditors.DateEdit();
            this.lblPublishDate_End = new DevExpress.XtraEditors.LabelControl();
            this.dePublisherDate_End = new DevExpress.XtraEditors.DateEdit();
            this.btnBibSearchReset = new System.Windows.Forms.Button();
            this.pnlSearchTipsbottom = new System.Windows.Forms.Panel();
            this.xtraTabSearchBibsShort = new DevExpress.XtraTab.XtraTabPage();
            this.lblSearchBibCount = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btnSearchBibCheckALL = new System.Windows.Forms.Button();
            this.btnSearchBack = new System.Windows.Forms.Button();
            this.btnPreviewPrintSearchBibs = new System.Windows.Forms.Button();
            this.xtraTabCheckListWiz = new DevExpress.XtraTab.XtraTabPage();
            this.pcCheckList1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.treeListCheckList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lbCheckList_Gender = new System.Windows.Forms.Label();
            this.tlpCheckList_Gender = new System.Windows.Forms.TableLayoutPanel();
            this.lbCheckList_AgeCat = new System.Windows.Forms.Label();
            this.tlpCheckList_AgeCat = new System.Windows.Forms.TableLayoutPanel();
            this.lbCheckList_Injury = new DevExpress.XtraEditors.LabelControl();
            this.rtbCheckList = new System.Windows.Forms.RichTextBox();
            this.lblCreateCheckList = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabUpdates = new DevExpress.XtraTab.XtraTabPage();
            this.gbUpdateSettings = new System.Windows.Forms.GroupBox();
            this.lblUpdatesDesc = new DevExpress.XtraEditors.LabelControl();
            this.chkeAutoUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.sbtnSaveSettings = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.lblSettingsUnsaved = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabLicense = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabBuyNow = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.xtraTabFeedBack = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.xtraTabHelpPage = new DevExpress.XtraTab.XtraTabPage();
            this.webBrowser3 = new System.Windows.Forms.WebBrowser();
            this.xtraTabSupportPage = new DevExpress.XtraTab.XtraTabPage();
            this.webBrowser4 = new System.Windows.Forms.WebBrowser();
            this.bw_Docs = new System.ComponentModel.BackgroundWorker();
            this.bw_Common = new System.ComponentModel.BackgroundWorker();
            this.bw_Bibs = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection16)).BeginInit();
            this.panelControl10.SuspendLayout();
            this.pnlHomeBTN.SuspendLayout();
            this.pnlCreateFormBTN.SuspendLayout();
            this.pnlResearchRefsBTN.SuspendLayout();
            this.pnlHelpBTN.SuspendLayout();
            this.pnlFeedbackBTN.SuspendLayout();
            this.pnlChecklistBTN.SuspendLayout();
            this.pnlExitBTN.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.pnlTabContainer.SuspendLayout();
            this.xtraTabFormContainer.SuspendLayout();
            this.xtraTabWelcome.SuspendLayout();
            this.gbWelcomeReg.SuspendLayout();
            this.xtraTabWizStart.SuspendLayout();
            this.xtraTabWizAgeGender.SuspendLayout();
            this.panelControl7.SuspendLayout();
            this.xtraTabWizMcat.SuspendLayout();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDocWiz)).BeginInit();
            this.xtraTabWizIntroPara.SuspendLayout();
            this.panelControl20.SuspendLayout();
            this.xtraTabWizExistingInjury.SuspendLayout();
            this.panelControl5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xtraTabWizFormStyle.SuspendLayout();
            this.panelControl12.SuspendLayout();
            this.pnlColumnFormat.SuspendLayout();
            this.pnlBibSwitchHolder.SuspendLayout();
            this.xtraTabWizEnd.SuspendLayout();
            this.xtraTabSearchBibs.SuspendLayout();
            this.gbKeyWord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSearchBibs)).BeginInit();
            this.tlpAgeRangeSearch.SuspendLayout();
            this.xtraTabSearchBibsShort.SuspendLayout();
            this.xtraTabCheckListWiz.SuspendLayout();
            this.pcCheckList1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListCheckList)).BeginInit();
            this.xtraTabUpdates.SuspendLayout();
            this.gbUpdateSettings.SuspendLayout();
            this.xtraTabLicense.SuspendLayout();
            this.xtraTabBuyNow.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.xtraTabFeedBack.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.xtraTabHelpPage.SuspendLayout();
            this.xtraTabSupportPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageCollection16
            // 
            this.imageCollection16.ImageStream = ((System.Drawing.Image)(resources.GetObject("imageCollection16.ImageStream")));
            // 
            // navMain
            // 
            this.navMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.navMain.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarDocs,
            this.navBarSettings,
            this.navBarApp});
            this.navMain.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navItemWelcome,
            this.navItemDocWizard,
            this.navItemSearchBibs,
            this.navItemUpdate,
            this.navBarLicense,
            this.navItemRegister,
            this.navItemBuy,
            this.navItemFeedback,
            this.navItemExit});
            this.navMain.Location = new System.Drawing.Point(0, 0);
            this.navMain.Name = "navMain";
            this.navMain.Size = new System.Drawing.Size(160, 700);
            this.navMain.TabIndex = 0;
            // 
            // navBarDocs
            // 
            this.navBarDocs.Caption = "Documents";
            this.navBarDocs.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemWelcome),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemDocWizard),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemSearchBibs)});
            this.navBarDocs.Name = "navBarDocs";
            // 
            // navItemWelcome
            // 
            this.navItemWelcome.Caption = "Welcome";
            this.navItemWelcome.Name = "navItemWelcome";
            this.navItemWelcome.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemWelcome_OnLinkClicked);
            // 
            // navItemDocWizard
            // 
            this.navItemDocWizard.Caption = "Create Form";
            this.navItemDocWizard.Name = "navItemDocWizard";
            this.navItemDocWizard.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemDocWizard_OnLinkClicked);
            // 
            // navItemSearchBibs
            // 
            this.navItemSearchBibs.Caption = "Search References";
            this.navItemSearchBibs.Name = "navItemSearchBibs";
            this.navItemSearchBibs.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemSearchBibs_OnLinkClicked);
            // 
            // navBarSettings
            // 
            this.navBarSettings.Caption = "Settings";
            this.navBarSettings.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemUpdate),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarLicense),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemRegister)});
            this.navBarSettings.Name = "navBarSettings";
            // 
            // navItemUpdate
            // 
            this.navItemUpdate.Caption = "Settings";
            this.navItemUpdate.Name = "navItemUpdate";
            this.navItemUpdate.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemUpdate_OnLinkClicked);
            // 
            // navBarLicense
            // 
            this.navBarLicense.Caption = "Licence";
            this.navBarLicense.Name = "navBarLicense";
            this.navBarLicense.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarLicense_LinkClicked);
            // 
            // navItemRegister
            // 
            this.navItemRegister.Caption = "Register";
            this.navItemRegister.Name = "navItemRegister";
            this.navItemRegister.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemRegister_OnLinkClicked);
            // 
            // navBarApp
            // 
            this.navBarApp.Caption = "FormPro";
            this.navBarApp.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemBuy),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemFeedback),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemExit)});
            this.navBarApp.Name = "navBarApp";
            // 
            // navItemBuy
            // 
            this.navItemBuy.Caption = "Buy Now";
            this.navItemBuy.Name = "navItemBuy";
            this.navItemBuy.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemBuy_OnLinkClicked);
            // 
            // navItemFeedback
            // 
            this.navItemFeedback.Caption = "Feedback";
            this.navItemFeedback.Name = "navItemFeedback";
            this.navItemFeedback.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemFeedback_OnLinkClicked);
            // 
            // navItemExit
            // 
            this.navItemExit.Caption = "Exit";
            this.navItemExit.Name = "navItemExit";
            this.navItemExit.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navItemExit_OnLinkClicked);
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.pnlHomeBTN);
            this.panelControl10.Controls.Add(this.pnlCreateFormBTN);
            this.panelControl10.Controls.Add(this.pnlResearchRefsBTN);
            this.panelControl10.Controls.Add(this.pnlHelpBTN);
            this.panelControl10.Controls.Add(this.pnlFeedbackBTN);
            this.panelControl10.Controls.Add(this.pnlChecklistBTN);
            this.panelControl10.Controls.Add(this.pnlExitBTN);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl10.Location = new System.Drawing.Point(160, 0);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(110, 700);
            this.panelControl10.TabIndex = 1;
            // 
            // pnlHomeBTN
            // 
            this.pnlHomeBTN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHomeBTN.Controls.Add(this.labelControl18);
            this.pnlHomeBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlHomeBTN.Location = new System.Drawing.Point(5, 8);
            this.pnlHomeBTN.Name = "pnlHomeBTN";
            this.pnlHomeBTN.Size = new System.Drawing.Size(100, 56);
            this.pnlHomeBTN.TabIndex = 0;
            this.pnlHomeBTN.Click += new System.EventHandler(this.pnlHomeBTN_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl18.Location = new System.Drawing.Point(0, 0);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(98, 54);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = "Home";
            this.labelControl18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl18.Click += new System.EventHandler(this.pnlHomeBTN_Click);
            // 
            // pnlCreateFormBTN
            // 
            this.pnlCreateFormBTN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCreateFormBTN.Controls.Add(this.labelControl7);
            this.pnlCreateFormBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlCreateFormBTN.Location = new System.Drawing.Point(5, 72);
            this.pnlCreateFormBTN.Name = "pnlCreateFormBTN";
            this.pnlCreateFormBTN.Size = new System.Drawing.Size(100, 56);
            this.pnlCreateFormBTN.TabIndex = 1;
            this.pnlCreateFormBTN.Click += new System.EventHandler(this.pnlCreateFormBTN_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(0, 0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(98, 54);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Create Form";
            this.labelControl7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl7.Click += new System.EventHandler(this.pnlCreateFormBTN_Click);
            // 
            // pnlResearchRefsBTN
            // 
            this.pnlResearchRefsBTN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlResearchRefsBTN.Controls.Add(this.labelControl8);
            this.pnlResearchRefsBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlResearchRefsBTN.Location = new System.Drawing.Point(5, 136);
            this.pnlResearchRefsBTN.Name = "pnlResearchRefsBTN";
            this.pnlResearchRefsBTN.Size = new System.Drawing.Size(100, 56);
            this.pnlResearchRefsBTN.TabIndex = 2;
            this.pnlResearchRefsBTN.Click += new System.EventHandler(this.pnlResearchRefsBTN_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(0, 0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(98, 54);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Research References";
            this.labelControl8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl8.Click += new System.EventHandler(this.pnlResearchRefsBTN_Click);
            // 
            // pnlHelpBTN
            // 
            this.pnlHelpBTN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHelpBTN.Controls.Add(this.labelControl1);
            this.pnlHelpBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlHelpBTN.Location = new System.Drawing.Point(5, 200);
            this.pnlHelpBTN.Name = "pnlHelpBTN";
            this.pnlHelpBTN.Size = new System.Drawing.Size(100, 56);
            this.pnlHelpBTN.TabIndex = 3;
            this.pnlHelpBTN.Click += new System.EventHandler(this.pnlHelpBTN_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(98, 54);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Help";
            this.labelControl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl1.Click += new System.EventHandler(this.pnlHelpBTN_Click);
            // 
            // pnlFeedbackBTN
            // 
            this.pnlFeedbackBTN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFeedbackBTN.Controls.Add(this.labelControl26);
            this.pnlFeedbackBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFeedbackBTN.Location = new System.Drawing.Point(5, 264);
            this.pnlFeedbackBTN.Name = "pnlFeedbackBTN";
            this.pnlFeedbackBTN.Size = new System.Drawing.Size(100, 56);
            this.pnlFeedbackBTN.TabIndex = 4;
            this.pnlFeedbackBTN.Click += new System.EventHandler(this.pnlFeedbackBTN_Click);
            // 
            // labelControl26
            // 
            this.labelControl26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl26.Location = new System.Drawing.Point(0, 0);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(98, 54);
            this.labelControl26.TabIndex = 0;
            this.labelControl26.Text = "Feedback";
            this.labelControl26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl26.Click += new System.EventHandler(this.pnlFeedbackBTN_Click);
            // 
            // pnlChecklistBTN
            // 
            this.pnlChecklistBTN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChecklistBTN.Controls.Add(this.labelControl2);
            this.pnlChecklistBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlChecklistBTN.Location = new System.Drawing.Point(5, 328);
            this.pnlChecklistBTN.Name = "pnlChecklistBTN";
            this.pnlChecklistBTN.Size = new System.Drawing.Size(100, 56);
            this.pnlChecklistBTN.TabIndex = 5;
            this.pnlChecklistBTN.Click += new System.EventHandler(this.pnlChecklistBTN_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(98, 54);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Checklist";
            this.labelControl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl2.Click += new System.EventHandler(this.pnlChecklistBTN_Click);
            // 
            // pnlExitBTN
            // 
            this.pnlExitBTN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExitBTN.Controls.Add(this.labelControl22);
            this.pnlExitBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlExitBTN.Location = new System.Drawing.Point(5, 392);
            this.pnlExitBTN.Name = "pnlExitBTN";
            this.pnlExitBTN.Size = new System.Drawing.Size(100, 56);
            this.pnlExitBTN.TabIndex = 6;
            this.pnlExitBTN.Click += new System.EventHandler(this.pnlExitBTN_Click);
            // 
            // labelControl22
            // 
            this.labelControl22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl22.Location = new System.Drawing.Point(0, 0);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(98, 54);
            this.labelControl22.TabIndex = 0;
            this.labelControl22.Text = "Exit";
            this.labelControl22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl22.Click += new System.EventHandler(this.pnlExitBTN_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.wizBackBtn);
            this.panelControl1.Controls.Add(this.wizNextBtn);
            this.panelControl1.Controls.Add(this.wizEndBtn);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(270, 656);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(730, 44);
            this.panelControl1.TabIndex = 2;
            // 
            // wizBackBtn
            // 
            this.wizBackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizBackBtn.Location = new System.Drawing.Point(444, 9);
            this.wizBackBtn.Name = "wizBackBtn";
            this.wizBackBtn.Size = new System.Drawing.Size(85, 26);
            this.wizBackBtn.TabIndex = 0;
            this.wizBackBtn.Text = "< Back";
            this.wizBackBtn.Click += new System.EventHandler(this.wizBackBtn_Click);
            // 
            // wizNextBtn
            // 
            this.wizNextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizNextBtn.Location = new System.Drawing.Point(535, 9);
            this.wizNextBtn.Name = "wizNextBtn";
            this.wizNextBtn.Size = new System.Drawing.Size(85, 26);
            this.wizNextBtn.TabIndex = 1;
            this.wizNextBtn.Text = "Next >";
            this.wizNextBtn.Click += new System.EventHandler(this.wizNextBtn_Click);
            // 
            // wizEndBtn
            // 
            this.wizEndBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizEndBtn.Location = new System.Drawing.Point(634, 9);
            this.wizEndBtn.Name = "wizEndBtn";
            this.wizEndBtn.Size = new System.Drawing.Size(85, 26);
            this.wizEndBtn.TabIndex = 2;
            this.wizEndBtn.Text = "Cancel";
            this.wizEndBtn.Click += new System.EventHandler(this.wizEndBtn_Click);
            // 
            // pnlTabContainer
            // 
            this.pnlTabContainer.Controls.Add(this.xtraTabFormContainer);
            this.pnlTabContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabContainer.Location = new System.Drawing.Point(270, 0);
            this.pnlTabContainer.Name = "pnlTabContainer";
            this.pnlTabContainer.Size = new System.Drawing.Size(730, 656);
            this.pnlTabContainer.TabIndex = 3;
            // 
            // xtraTabFormContainer
            // 
            this.xtraTabFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabFormContainer.Location = new System.Drawing.Point(0, 0);
            this.xtraTabFormContainer.Name = "xtraTabFormContainer";
            this.xtraTabFormContainer.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabFormContainer.Size = new System.Drawing.Size(730, 656);
            this.xtraTabFormContainer.TabIndex = 0;
            this.xtraTabFormContainer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabWelcome,
            this.xtraTabWizStart,
            this.xtraTabWizAgeGender,
            this.xtraTabWizMcat,
            this.xtraTabWizIntroPara,
            this.xtraTabWizExistingInjury,
            this.xtraTabWizFormStyle,
            this.xtraTabWizEnd,
            this.xtraTabSearchBibs,
            this.xtraTabSearchBibsShort,
            this.xtraTabCheckListWiz,
            this.xtraTabUpdates,
            this.xtraTabLicense,
            this.xtraTabBuyNow,
            this.xtraTabFeedBack,
            this.xtraTabHelpPage,
            this.xtraTabSupportPage});
            this.xtraTabFormContainer.SelectedTabPage = this.xtraTabWelcome;
            // 
            // xtraTabWelcome
            // 
            this.xtraTabWelcome.Controls.Add(this.lblWelcomeHeader);
            this.xtraTabWelcome.Controls.Add(this.lblWelcomeHelp);
            this.xtraTabWelcome.Controls.Add(this.gbWelcomeReg);
            this.xtraTabWelcome.Controls.Add(this.lblImpersonateUserTxt);
            this.xtraTabWelcome.Controls.Add(this.impersonateDDL);
            this.xtraTabWelcome.Controls.Add(this.lblCompanyOverride);
            this.xtraTabWelcome.Controls.Add(this.chkCompanyOverride);
            this.xtraTabWelcome.Controls.Add(this.txtCompanyOverride);
            this.xtraTabWelcome.Controls.Add(this.lblVersionTemp);
            this.xtraTabWelcome.Name = "xtraTabWelcome";
            this.xtraTabWelcome.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWelcome.Text = "Welcome";
            // 
            // lblWelcomeHeader
            // 
            this.lblWelcomeHeader.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeHeader.Location = new System.Drawing.Point(20, 20);
            this.lblWelcomeHeader.Name = "lblWelcomeHeader";
            this.lblWelcomeHeader.Size = new System.Drawing.Size(670, 32);
            this.lblWelcomeHeader.TabIndex = 0;
            this.lblWelcomeHeader.Text = "Welcome to FormPro";
            // 
            // lblWelcomeHelp
            // 
            this.lblWelcomeHelp.Location = new System.Drawing.Point(20, 62);
            this.lblWelcomeHelp.Name = "lblWelcomeHelp";
            this.lblWelcomeHelp.Size = new System.Drawing.Size(670, 48);
            this.lblWelcomeHelp.TabIndex = 1;
            this.lblWelcomeHelp.Text = "Choose Create Form to build a form for your client step by step, Search References to find and print references, or Checklist to build a checklist. The help button at the top right of each screen explains it.";
            // 
            // gbWelcomeReg
            // 
            this.gbWelcomeReg.Controls.Add(this.lblWelcomeRegTitle);
            this.gbWelcomeReg.Controls.Add(this.lblWelcomeReg);
            this.gbWelcomeReg.Location = new System.Drawing.Point(20, 120);
            this.gbWelcomeReg.Name = "gbWelcomeReg";
            this.gbWelcomeReg.Size = new System.Drawing.Size(670, 140);
            this.gbWelcomeReg.TabIndex = 2;
            this.gbWelcomeReg.TabStop = false;
            this.gbWelcomeReg.Text = "Licensed To:";
            // 
            // lblWelcomeRegTitle
            // 
            this.lblWelcomeRegTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeRegTitle.Location = new System.Drawing.Point(15, 24);
            this.lblWelcomeRegTitle.Name = "lblWelcomeRegTitle";
            this.lblWelcomeRegTitle.Size = new System.Drawing.Size(640, 22);
            this.lblWelcomeRegTitle.TabIndex = 0;
            // 
            // lblWelcomeReg
            // 
            this.lblWelcomeReg.Location = new System.Drawing.Point(15, 52);
            this.lblWelcomeReg.Name = "lblWelcomeReg";
            this.lblWelcomeReg.Size = new System.Drawing.Size(640, 76);
            this.lblWelcomeReg.TabIndex = 1;
            // 
            // lblImpersonateUserTxt
            // 
            this.lblImpersonateUserTxt.Location = new System.Drawing.Point(20, 283);
            this.lblImpersonateUserTxt.Name = "lblImpersonateUserTxt";
            this.lblImpersonateUserTxt.Size = new System.Drawing.Size(150, 20);
            this.lblImpersonateUserTxt.TabIndex = 3;
            this.lblImpersonateUserTxt.Text = "Impersonate user:";
            // 
            // impersonateDDL
            // 
            this.impersonateDDL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.impersonateDDL.Location = new System.Drawing.Point(180, 280);
            this.impersonateDDL.Name = "impersonateDDL";
            this.impersonateDDL.Size = new System.Drawing.Size(250, 21);
            this.impersonateDDL.TabIndex = 4;
            // 
            // lblCompanyOverride
            // 
            this.lblCompanyOverride.Location = new System.Drawing.Point(20, 313);
            this.lblCompanyOverride.Name = "lblCompanyOverride";
            this.lblCompanyOverride.Size = new System.Drawing.Size(150, 20);
            this.lblCompanyOverride.TabIndex = 5;
            this.lblCompanyOverride.Text = "Company name override:";
            // 
            // chkCompanyOverride
            // 
            this.chkCompanyOverride.Location = new System.Drawing.Point(180, 310);
            this.chkCompanyOverride.Name = "chkCompanyOverride";
            this.chkCompanyOverride.Size = new System.Drawing.Size(20, 22);
            this.chkCompanyOverride.TabIndex = 6;
            // 
            // txtCompanyOverride
            // 
            this.txtCompanyOverride.Location = new System.Drawing.Point(205, 310);
            this.txtCompanyOverride.Name = "txtCompanyOverride";
            this.txtCompanyOverride.Size = new System.Drawing.Size(225, 20);
            this.txtCompanyOverride.TabIndex = 7;
            // 
            // lblVersionTemp
            // 
            this.lblVersionTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersionTemp.Location = new System.Drawing.Point(20, 612);
            this.lblVersionTemp.Name = "lblVersionTemp";
            this.lblVersionTemp.Size = new System.Drawing.Size(300, 20);
            this.lblVersionTemp.TabIndex = 8;
            // 
            // xtraTabWizStart
            // 
            this.xtraTabWizStart.Controls.Add(this.wizWelcomeTitle);
            this.xtraTabWizStart.Controls.Add(this.wizWelcomeDesc);
            this.xtraTabWizStart.Name = "xtraTabWizStart";
            this.xtraTabWizStart.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWizStart.Text = "Create Form";
            // 
            // wizWelcomeTitle
            // 
            this.wizWelcomeTitle.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizWelcomeTitle.Location = new System.Drawing.Point(20, 20);
            this.wizWelcomeTitle.Name = "wizWelcomeTitle";
            this.wizWelcomeTitle.Size = new System.Drawing.Size(670, 32);
            this.wizWelcomeTitle.TabIndex = 0;
            this.wizWelcomeTitle.Text = "Create Form";
            // 
            // wizWelcomeDesc
            // 
            this.wizWelcomeDesc.Location = new System.Drawing.Point(20, 62);
            this.wizWelcomeDesc.Name = "wizWelcomeDesc";
            this.wizWelcomeDesc.Size = new System.Drawing.Size(670, 60);
            this.wizWelcomeDesc.TabIndex = 1;
            this.wizWelcomeDesc.Text = "This wizard builds a form for your client in five steps: the client\'s details, the injury categories, the legal standard, any pre-existing injury and the form style. Click Next to begin.";
            // 
            // xtraTabWizAgeGender
            // 
            this.xtraTabWizAgeGender.Controls.Add(this.panelControl7);
            this.xtraTabWizAgeGender.Controls.Add(this.label5);
            this.xtraTabWizAgeGender.Controls.Add(this.mtxFirstName);
            this.xtraTabWizAgeGender.Controls.Add(this.label6);
            this.xtraTabWizAgeGender.Controls.Add(this.mtxLastName);
            this.xtraTabWizAgeGender.Controls.Add(this.label7);
            this.xtraTabWizAgeGender.Controls.Add(this.dateTimePicker1);
            this.xtraTabWizAgeGender.Controls.Add(this.label8);
            this.xtraTabWizAgeGender.Controls.Add(this.dateTimePicker2);
            this.xtraTabWizAgeGender.Controls.Add(this.label3);
            this.xtraTabWizAgeGender.Controls.Add(this.tlpGender);
            this.xtraTabWizAgeGender.Controls.Add(this.label4);
            this.xtraTabWizAgeGender.Controls.Add(this.tlpAgeRange);
            this.xtraTabWizAgeGender.Name = "xtraTabWizAgeGender";
            this.xtraTabWizAgeGender.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWizAgeGender.Text = "Client";
            // 
            // panelControl7
            // 
            this.panelControl7.BackColor = System.Drawing.Color.White;
            this.panelControl7.Controls.Add(this.labelControl19);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(722, 50);
            this.panelControl7.TabIndex = 0;
            // 
            // labelControl19
            // 
            this.labelControl19.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl19.Location = new System.Drawing.Point(12, 14);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(500, 24);
            this.labelControl19.TabIndex = 0;
            this.labelControl19.Text = "Step 1: The client";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = "First name:";
            // 
            // mtxFirstName
            // 
            this.mtxFirstName.Location = new System.Drawing.Point(130, 70);
            this.mtxFirstName.Name = "mtxFirstName";
            this.mtxFirstName.Size = new System.Drawing.Size(220, 20);
            this.mtxFirstName.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 3;
            this.label6.Text = "Last name:";
            // 
            // mtxLastName
            // 
            this.mtxLastName.Location = new System.Drawing.Point(130, 100);
            this.mtxLastName.Name = "mtxLastName";
            this.mtxLastName.Size = new System.Drawing.Size(220, 20);
            this.mtxLastName.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 133);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.TabIndex = 5;
            this.label7.Text = "Date of birth:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(130, 130);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(220, 20);
            this.dateTimePicker1.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(20, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 7;
            this.label8.Text = "Date of injury:";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(130, 160);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(220, 20);
            this.dateTimePicker2.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Gender:";
            // 
            // tlpGender
            // 
            this.tlpGender.ColumnCount = 1;
            this.tlpGender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGender.Location = new System.Drawing.Point(130, 198);
            this.tlpGender.Name = "tlpGender";
            this.tlpGender.Size = new System.Drawing.Size(300, 84);
            this.tlpGender.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Age range:";
            // 
            // tlpAgeRange
            // 
            this.tlpAgeRange.ColumnCount = 1;
            this.tlpAgeRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAgeRange.Location = new System.Drawing.Point(130, 298);
            this.tlpAgeRange.Name = "tlpAgeRange";
            this.tlpAgeRange.Size = new System.Drawing.Size(300, 84);
            this.tlpAgeRange.TabIndex = 12;
            // 
            // xtraTabWizMcat
            // 
            this.xtraTabWizMcat.Controls.Add(this.panelControl2);
            this.xtraTabWizMcat.Controls.Add(this.labelControl14);
            this.xtraTabWizMcat.Controls.Add(this.treeListDocWiz);
            this.xtraTabWizMcat.Name = "xtraTabWizMcat";
            this.xtraTabWizMcat.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWizMcat.Text = "Injury";
            // 
            // panelControl2
            // 
            this.panelControl2.BackColor = System.Drawing.Color.White;
            this.panelControl2.Controls.Add(this.labelControl13);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(722, 50);
            this.panelControl2.TabIndex = 0;
            // 
            // labelControl13
            // 
            this.labelControl13.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl13.Location = new System.Drawing.Point(12, 14);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(500, 24);
            this.labelControl13.TabIndex = 0;
            this.labelControl13.Text = "Step 2: The client\'s injury";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(20, 62);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(680, 20);
            this.labelControl14.TabIndex = 1;
            this.labelControl14.Text = "Click each injury category that applies to the client.";
            // 
            // treeListDocWiz
            // 
            this.treeListDocWiz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListDocWiz.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn9,
            this.treeListColumn10,
            this.treeListColumn11,
            this.treeListColumn12});
            this.treeListDocWiz.Location = new System.Drawing.Point(20, 86);
            this.treeListDocWiz.Name = "treeListDocWiz";
            this.treeListDocWiz.SelectImageList = this.imageCollection16;
            this.treeListDocWiz.Size = new System.Drawing.Size(680, 540);
            this.treeListDocWiz.TabIndex = 2;
            this.treeListDocWiz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListDocWiz_MouseClick);
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.Caption = "Category";
            this.treeListColumn9.FieldName = "Name";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.VisibleIndex = 0;
            // 
            // treeListColumn10
            // 
            this.treeListColumn10.Caption = "ID";
            this.treeListColumn10.FieldName = "Col_Id";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.Visible = false;
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.Caption = "Master ID";
            this.treeListColumn11.FieldName = "fldMID";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.Visible = false;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.Caption = "Child ID";
            this.treeListColumn12.FieldName = "fldCID";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.Visible = false;
            // 
            // xtraTabWizIntroPara
            // 
            this.xtraTabWizIntroPara.Controls.Add(this.panelControl20);
            this.xtraTabWizIntroPara.Controls.Add(this.label11);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton2);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton3);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton4);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton5);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton6);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton7);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton8);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton9);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton10);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton11);
            this.xtraTabWizIntroPara.Controls.Add(this.radioButton12);
            this.xtraTabWizIntroPara.Name = "xtraTabWizIntroPara";
            this.xtraTabWizIntroPara.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWizIntroPara.Text = "Legal standard";
            // 
            // panelControl20
            // 
            this.panelControl20.BackColor = System.Drawing.Color.White;
            this.panelControl20.Controls.Add(this.labelControl33);
            this.panelControl20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl20.Location = new System.Drawing.Point(0, 0);
            this.panelControl20.Name = "panelControl20";
            this.panelControl20.Size = new System.Drawing.Size(722, 50);
            this.panelControl20.TabIndex = 0;
            // 
            // labelControl33
            // 
            this.labelControl33.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl33.Location = new System.Drawing.Point(12, 14);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(500, 24);
            this.labelControl33.TabIndex = 0;
            this.labelControl33.Text = "Step 3: Legal standard";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(680, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "Choose the standard of proof the form\'s answers are given in:";
            // 
            // radioButton2
            // 
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(30, 88);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(660, 22);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Likely / Unlikely: more likely than not";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(30, 114);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(660, 22);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "Probable / Possible: more probable than not";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(30, 140);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(660, 22);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.Text = "Probable / Possible: reasonable medical probability";
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(30, 166);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(660, 22);
            this.radioButton5.TabIndex = 5;
            this.radioButton5.Text = "Probable / Possible: reasonable probability";
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(30, 192);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(660, 22);
            this.radioButton6.TabIndex = 6;
            this.radioButton6.Text = "Probable / Possible: reasonably probable";
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(30, 218);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(660, 22);
            this.radioButton7.TabIndex = 7;
            this.radioButton7.Text = "Probable / Possible: reasonable degree of medical probability";
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(30, 244);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(660, 22);
            this.radioButton8.TabIndex = 8;
            this.radioButton8.Text = "Certain / Uncertain: reasonable certainty";
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(30, 270);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(660, 22);
            this.radioButton9.TabIndex = 9;
            this.radioButton9.Text = "Certain / Uncertain: reasonably certain";
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(30, 296);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(660, 22);
            this.radioButton10.TabIndex = 10;
            this.radioButton10.Text = "Certain / Uncertain: reasonable medical certainty";
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(30, 322);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(660, 22);
            this.radioButton11.TabIndex = 11;
            this.radioButton11.Text = "Certain / Uncertain: reasonable degree of medical certainty";
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(30, 348);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(660, 22);
            this.radioButton12.TabIndex = 12;
            this.radioButton12.Text = "Certain / Uncertain: reasonable degree of certainty";
            // 
            // xtraTabWizExistingInjury
            // 
            this.xtraTabWizExistingInjury.Controls.Add(this.panelControl5);
            this.xtraTabWizExistingInjury.Controls.Add(this.label12);
            this.xtraTabWizExistingInjury.Controls.Add(this.panel2);
            this.xtraTabWizExistingInjury.Controls.Add(this.label13);
            this.xtraTabWizExistingInjury.Name = "xtraTabWizExistingInjury";
            this.xtraTabWizExistingInjury.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWizExistingInjury.Text = "Pre-existing injury";
            // 
            // panelControl5
            // 
            this.panelControl5.BackColor = System.Drawing.Color.White;
            this.panelControl5.Controls.Add(this.labelControl29);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(722, 50);
            this.panelControl5.TabIndex = 0;
            // 
            // labelControl29
            // 
            this.labelControl29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl29.Location = new System.Drawing.Point(12, 14);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(500, 24);
            this.labelControl29.TabIndex = 0;
            this.labelControl29.Text = "Step 4: Pre-existing injury";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(20, 62);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(680, 20);
            this.label12.TabIndex = 1;
            this.label12.Text = "Does the client have a pre-existing injury or underlying condition?";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbPreExistYES);
            this.panel2.Controls.Add(this.rbPreExistNO);
            this.panel2.Location = new System.Drawing.Point(20, 86);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 56);
            this.panel2.TabIndex = 2;
            // 
            // rbPreExistYES
            // 
            this.rbPreExistYES.Location = new System.Drawing.Point(10, 3);
            this.rbPreExistYES.Name = "rbPreExistYES";
            this.rbPreExistYES.Size = new System.Drawing.Size(200, 22);
            this.rbPreExistYES.TabIndex = 0;
            this.rbPreExistYES.Text = "Yes";
            // 
            // rbPreExistNO
            // 
            this.rbPreExistNO.Checked = true;
            this.rbPreExistNO.Location = new System.Drawing.Point(10, 29);
            this.rbPreExistNO.Name = "rbPreExistNO";
            this.rbPreExistNO.Size = new System.Drawing.Size(200, 22);
            this.rbPreExistNO.TabIndex = 1;
            this.rbPreExistNO.TabStop = true;
            this.rbPreExistNO.Text = "No";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(20, 152);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(680, 36);
            this.label13.TabIndex = 3;
            this.label13.Text = "With Yes, the form asks that the answers also take into account injury-related aggravations of the pre-existing injury or condition.";
            // 
            // xtraTabWizFormStyle
            // 
            this.xtraTabWizFormStyle.Controls.Add(this.panelControl12);
            this.xtraTabWizFormStyle.Controls.Add(this.lbDocumentFormat);
            this.xtraTabWizFormStyle.Controls.Add(this.lbDocumentFormatInstructions);
            this.xtraTabWizFormStyle.Controls.Add(this.pnlColumnFormat);
            this.xtraTabWizFormStyle.Controls.Add(this.labelControl12);
            this.xtraTabWizFormStyle.Controls.Add(this.pnlBibSwitchHolder);
            this.xtraTabWizFormStyle.Name = "xtraTabWizFormStyle";
            this.xtraTabWizFormStyle.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWizFormStyle.Text = "Form style";
            // 
            // panelControl12
            // 
            this.panelControl12.BackColor = System.Drawing.Color.White;
            this.panelControl12.Controls.Add(this.labelControl17);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl12.Location = new System.Drawing.Point(0, 0);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Size = new System.Drawing.Size(722, 50);
            this.panelControl12.TabIndex = 0;
            // 
            // labelControl17
            // 
            this.labelControl17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl17.Location = new System.Drawing.Point(12, 14);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(500, 24);
            this.labelControl17.TabIndex = 0;
            this.labelControl17.Text = "Step 5: Form style";
            // 
            // lbDocumentFormat
            // 
            this.lbDocumentFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDocumentFormat.Location = new System.Drawing.Point(20, 62);
            this.lbDocumentFormat.Name = "lbDocumentFormat";
            this.lbDocumentFormat.Size = new System.Drawing.Size(300, 20);
            this.lbDocumentFormat.TabIndex = 1;
            this.lbDocumentFormat.Text = "Columns";
            // 
            // lbDocumentFormatInstructions
            // 
            this.lbDocumentFormatInstructions.Location = new System.Drawing.Point(20, 84);
            this.lbDocumentFormatInstructions.Name = "lbDocumentFormatInstructions";
            this.lbDocumentFormatInstructions.Size = new System.Drawing.Size(680, 20);
            this.lbDocumentFormatInstructions.TabIndex = 2;
            this.lbDocumentFormatInstructions.Text = "Choose the columns each line of the form shows.";
            // 
            // pnlColumnFormat
            // 
            this.pnlColumnFormat.Controls.Add(this.rbBasicFormat);
            this.pnlColumnFormat.Controls.Add(this.rbCptFormat);
            this.pnlColumnFormat.Controls.Add(this.rbCostFormat);
            this.pnlColumnFormat.Location = new System.Drawing.Point(20, 106);
            this.pnlColumnFormat.Name = "pnlColumnFormat";
            this.pnlColumnFormat.Size = new System.Drawing.Size(680, 82);
            this.pnlColumnFormat.TabIndex = 3;
            // 
            // rbBasicFormat
            // 
            this.rbBasicFormat.Checked = true;
            this.rbBasicFormat.Location = new System.Drawing.Point(10, 3);
            this.rbBasicFormat.Name = "rbBasicFormat";
            this.rbBasicFormat.Size = new System.Drawing.Size(600, 22);
            this.rbBasicFormat.TabIndex = 0;
            this.rbBasicFormat.TabStop = true;
            this.rbBasicFormat.Text = "Basic: frequency and purpose";
            // 
            // rbCptFormat
            // 
            this.rbCptFormat.Location = new System.Drawing.Point(10, 29);
            this.rbCptFormat.Name = "rbCptFormat";
            this.rbCptFormat.Size = new System.Drawing.Size(600, 22);
            this.rbCptFormat.TabIndex = 1;
            this.rbCptFormat.Text = "With CPT® codes and cost";
            // 
            // rbCostFormat
            // 
            this.rbCostFormat.Location = new System.Drawing.Point(10, 55);
            this.rbCostFormat.Name = "rbCostFormat";
            this.rbCostFormat.Size = new System.Drawing.Size(600, 22);
            this.rbCostFormat.TabIndex = 2;
            this.rbCostFormat.Text = "With cost";
            // 
            // labelControl12
            // 
            this.labelControl12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Location = new System.Drawing.Point(20, 202);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(300, 20);
            this.labelControl12.TabIndex = 4;
            this.labelControl12.Text = "Bibliography";
            // 
            // pnlBibSwitchHolder
            // 
            this.pnlBibSwitchHolder.Controls.Add(this.radioButton1);
            this.pnlBibSwitchHolder.Controls.Add(this.radioButton16);
            this.pnlBibSwitchHolder.Controls.Add(this.radioButton14);
            this.pnlBibSwitchHolder.Location = new System.Drawing.Point(20, 224);
            this.pnlBibSwitchHolder.Name = "pnlBibSwitchHolder";
            this.pnlBibSwitchHolder.Size = new System.Drawing.Size(680, 82);
            this.pnlBibSwitchHolder.TabIndex = 5;
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(600, 22);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "Add the bibliography with a two-line hanging indent";
            // 
            // radioButton16
            // 
            this.radioButton16.Location = new System.Drawing.Point(10, 29);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(600, 22);
            this.radioButton16.TabIndex = 1;
            this.radioButton16.Text = "Add the bibliography";
            // 
            // radioButton14
            // 
            this.radioButton14.Checked = true;
            this.radioButton14.Location = new System.Drawing.Point(10, 55);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(600, 22);
            this.radioButton14.TabIndex = 2;
            this.radioButton14.TabStop = true;
            this.radioButton14.Text = "No bibliography";
            // 
            // xtraTabWizEnd
            // 
            this.xtraTabWizEnd.Controls.Add(this.labelControl4);
            this.xtraTabWizEnd.Controls.Add(this.labelControl5);
            this.xtraTabWizEnd.Controls.Add(this.btnWizEndOK);
            this.xtraTabWizEnd.Name = "xtraTabWizEnd";
            this.xtraTabWizEnd.Size = new System.Drawing.Size(722, 642);
            this.xtraTabWizEnd.Text = "Finish";
            // 
            // labelControl4
            // 
            this.labelControl4.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Location = new System.Drawing.Point(20, 20);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(670, 32);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Ready to create the form";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 62);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(670, 36);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Click Create Form to build the form from your choices, or Back to change them.";
            // 
            // btnWizEndOK
            // 
            this.btnWizEndOK.Location = new System.Drawing.Point(20, 108);
            this.btnWizEndOK.Name = "btnWizEndOK";
            this.btnWizEndOK.Size = new System.Drawing.Size(120, 30);
            this.btnWizEndOK.TabIndex = 2;
            this.btnWizEndOK.Text = "Create Form";
            this.btnWizEndOK.Click += new System.EventHandler(this.btnWizEndOK_Click);
            // 
            // xtraTabSearchBibs
            // 
            this.xtraTabSearchBibs.Controls.Add(this.gbKeyWord);
            this.xtraTabSearchBibs.Controls.Add(this.labelControl16);
            this.xtraTabSearchBibs.Controls.Add(this.treeListSearchBibs);
            this.xtraTabSearchBibs.Controls.Add(this.labelControl21);
            this.xtraTabSearchBibs.Controls.Add(this.tlpBibTypesSearch);
            this.xtraTabSearchBibs.Controls.Add(this.tlpAbstracts);
            this.xtraTabSearchBibs.Controls.Add(this.labelControl23);
            this.xtraTabSearchBibs.Controls.Add(this.tlpAgeRangeSearch);
            this.xtraTabSearchBibs.Controls.Add(this.labelControl25);
            this.xtraTabSearchBibs.Controls.Add(this.cbAttendantCarePro);
            this.xtraTabSearchBibs.Controls.Add(this.cbAttendantCareFamily);
            this.xtraTabSearchBibs.Controls.Add(this.cbLongitudinalStudies);
            this.xtraTabSearchBibs.Controls.Add(this.cbWorkEmployment);
            this.xtraTabSearchBibs.Controls.Add(this.cbATandDME);
            this.xtraTabSearchBibs.Controls.Add(this.cbImplantableMedicalDevices);
            this.xtraTabSearchBibs.Controls.Add(this.lblAdditionalSearch);
            this.xtraTabSearchBibs.Controls.Add(this.cbSearchFree);
            this.xtraTabSearchBibs.Controls.Add(this.cbSearchReview);
            this.xtraTabSearchBibs.Controls.Add(this.cbLifeExpectancy);
            this.xtraTabSearchBibs.Controls.Add(this.cbPubDateSearch);
            this.xtraTabSearchBibs.Controls.Add(this.lblPublishDate_Start);
            this.xtraTabSearchBibs.Controls.Add(this.dePublisherDate_Start);
            this.xtraTabSearchBibs.Controls.Add(this.lblPublishDate_End);
            this.xtraTabSearchBibs.Controls.Add(this.dePublisherDate_End);
            this.xtraTabSearchBibs.Controls.Add(this.btnBibSearchReset);
            this.xtraTabSearchBibs.Controls.Add(this.pnlSearchTipsbottom);
            this.xtraTabSearchBibs.Name = "xtraTabSearchBibs";
            this.xtraTabSearchBibs.Size = new System.Drawing.Size(722, 642);
            this.xtraTabSearchBibs.Text = "Search References";
            // 
            // gbKeyWord
            // 
            this.gbKeyWord.Controls.Add(this.lblBibSearchKeyword);
            this.gbKeyWord.Controls.Add(this.txtSearch);
            this.gbKeyWord.Controls.Add(this.btnSearch);
            this.gbKeyWord.Location = new System.Drawing.Point(10, 4);
            this.gbKeyWord.Name = "gbKeyWord";
            this.gbKeyWord.Size = new System.Drawing.Size(700, 66);
            this.gbKeyWord.TabIndex = 0;
            this.gbKeyWord.TabStop = false;
            this.gbKeyWord.Text = "Search References";
            // 
            // lblBibSearchKeyword
            // 
            this.lblBibSearchKeyword.Location = new System.Drawing.Point(12, 29);
            this.lblBibSearchKeyword.Name = "lblBibSearchKeyword";
            this.lblBibSearchKeyword.Size = new System.Drawing.Size(70, 20);
            this.lblBibSearchKeyword.TabIndex = 0;
            this.lblBibSearchKeyword.Text = "Keywords:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(85, 26);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(420, 20);
            this.txtSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(515, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 26);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labelControl16
            // 
            this.labelControl16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl16.Location = new System.Drawing.Point(10, 78);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(320, 18);
            this.labelControl16.TabIndex = 1;
            this.labelControl16.Text = "Injury categories";
            // 
            // treeListSearchBibs
            // 
            this.treeListSearchBibs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeListSearchBibs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4});
            this.treeListSearchBibs.Location = new System.Drawing.Point(10, 98);
            this.treeListSearchBibs.Name = "treeListSearchBibs";
            this.treeListSearchBibs.SelectImageList = this.imageCollection16;
            this.treeListSearchBibs.Size = new System.Drawing.Size(320, 490);
            this.treeListSearchBibs.TabIndex = 2;
            this.treeListSearchBibs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListSearchBibs_MouseClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Category";
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "ID";
            this.treeListColumn2.FieldName = "Col_Id";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = false;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Master ID";
            this.treeListColumn3.FieldName = "fldMID";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = false;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Child ID";
            this.treeListColumn4.FieldName = "fldCID";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = false;
            // 
            // labelControl21
            // 
            this.labelControl21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl21.Location = new System.Drawing.Point(345, 78);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(365, 18);
            this.labelControl21.TabIndex = 3;
            this.labelControl21.Text = "Reference types";
            // 
            // tlpBibTypesSearch
            // 
            this.tlpBibTypesSearch.AutoScroll = true;
            this.tlpBibTypesSearch.ColumnCount = 2;
            this.tlpBibTypesSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBibTypesSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBibTypesSearch.Location = new System.Drawing.Point(345, 98);
            this.tlpBibTypesSearch.Name = "tlpBibTypesSearch";
            this.tlpBibTypesSearch.Size = new System.Drawing.Size(365, 56);
            this.tlpBibTypesSearch.TabIndex = 4;
            // 
            // tlpAbstracts
            // 
            this.tlpAbstracts.ColumnCount = 1;
            this.tlpAbstracts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAbstracts.Location = new System.Drawing.Point(345, 158);
            this.tlpAbstracts.Name = "tlpAbstracts";
            this.tlpAbstracts.Size = new System.Drawing.Size(365, 28);
            this.tlpAbstracts.TabIndex = 5;
            // 
            // labelControl23
            // 
            this.labelControl23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl23.Location = new System.Drawing.Point(345, 192);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(365, 18);
            this.labelControl23.TabIndex = 6;
            this.labelControl23.Text = "Age range";
            // 
            // tlpAgeRangeSearch
            // 
            this.tlpAgeRangeSearch.Controls.Add(this.radioAllAges);
            this.tlpAgeRangeSearch.Controls.Add(this.radioAllExceptPed);
            this.tlpAgeRangeSearch.Controls.Add(this.radioAllExceptAdult);
            this.tlpAgeRangeSearch.Controls.Add(this.radioPedsOnly);
            this.tlpAgeRangeSearch.Controls.Add(this.radioAdultOnly);
            this.tlpAgeRangeSearch.Location = new System.Drawing.Point(345, 212);
            this.tlpAgeRangeSearch.Name = "tlpAgeRangeSearch";
            this.tlpAgeRangeSearch.Size = new System.Drawing.Size(365, 68);
            this.tlpAgeRangeSearch.TabIndex = 7;
            // 
            // radioAllAges
            // 
            this.radioAllAges.Checked = true;
            this.radioAllAges.Location = new System.Drawing.Point(5, 0);
            this.radioAllAges.Name = "radioAllAges";
            this.radioAllAges.Size = new System.Drawing.Size(175, 22);
            this.radioAllAges.TabIndex = 0;
            this.radioAllAges.TabStop = true;
            this.radioAllAges.Tag = "0";
            this.radioAllAges.Text = "All ages";
            // 
            // radioAllExceptPed
            // 
            this.radioAllExceptPed.Location = new System.Drawing.Point(185, 0);
            this.radioAllExceptPed.Name = "radioAllExceptPed";
            this.radioAllExceptPed.Size = new System.Drawing.Size(175, 22);
            this.radioAllExceptPed.TabIndex = 1;
            this.radioAllExceptPed.Tag = "1";
            this.radioAllExceptPed.Text = "All except pediatric";
            // 
            // radioAllExceptAdult
            // 
            this.radioAllExceptAdult.Location = new System.Drawing.Point(5, 22);
            this.radioAllExceptAdult.Name = "radioAllExceptAdult";
            this.radioAllExceptAdult.Size = new System.Drawing.Size(175, 22);
            this.radioAllExceptAdult.TabIndex = 2;
            this.radioAllExceptAdult.Tag = "2";
            this.radioAllExceptAdult.Text = "All except adult";
            // 
            // radioPedsOnly
            // 
            this.radioPedsOnly.Location = new System.Drawing.Point(185, 22);
            this.radioPedsOnly.Name = "radioPedsOnly";
            this.radioPedsOnly.Size = new System.Drawing.Size(175, 22);
            this.radioPedsOnly.TabIndex = 3;
            this.radioPedsOnly.Tag = "3";
            this.radioPedsOnly.Text = "Pediatric only";
            // 
            // radioAdultOnly
            // 
            this.radioAdultOnly.Location = new System.Drawing.Point(5, 44);
            this.radioAdultOnly.Name = "radioAdultOnly";
            this.radioAdultOnly.Size = new System.Drawing.Size(175, 22);
            this.radioAdultOnly.TabIndex = 4;
            this.radioAdultOnly.Tag = "4";
            this.radioAdultOnly.Text = "Adult only";
            // 
            // labelControl25
            // 
            this.labelControl25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl25.Location = new System.Drawing.Point(345, 286);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(365, 18);
            this.labelControl25.TabIndex = 8;
            this.labelControl25.Text = "Topics";
            // 
            // cbAttendantCarePro
            // 
            this.cbAttendantCarePro.Location = new System.Drawing.Point(350, 306);
            this.cbAttendantCarePro.Name = "cbAttendantCarePro";
            this.cbAttendantCarePro.Size = new System.Drawing.Size(180, 22);
            this.cbAttendantCarePro.TabIndex = 9;
            this.cbAttendantCarePro.Text = "Attendant care: professional";
            // 
            // cbAttendantCareFamily
            // 
            this.cbAttendantCareFamily.Location = new System.Drawing.Point(530, 306);
            this.cbAttendantCareFamily.Name = "cbAttendantCareFamily";
            this.cbAttendantCareFamily.Size = new System.Drawing.Size(180, 22);
            this.cbAttendantCareFamily.TabIndex = 10;
            this.cbAttendantCareFamily.Text = "Attendant care: family";
            // 
            // cbLongitudinalStudies
            // 
            this.cbLongitudinalStudies.Location = new System.Drawing.Point(350, 328);
            this.cbLongitudinalStudies.Name = "cbLongitudinalStudies";
            this.cbLongitudinalStudies.Size = new System.Drawing.Size(180, 22);
            this.cbLongitudinalStudies.TabIndex = 11;
            this.cbLongitudinalStudies.Text = "Longitudinal studies";
            // 
            // cbWorkEmployment
            // 
            this.cbWorkEmployment.Location = new System.Drawing.Point(530, 328);
            this.cbWorkEmployment.Name = "cbWorkEmployment";
            this.cbWorkEmployment.Size = new System.Drawing.Size(180, 22);
            this.cbWorkEmployment.TabIndex = 12;
            this.cbWorkEmployment.Text = "Work and employment";
            // 
            // cbATandDME
            // 
            this.cbATandDME.Location = new System.Drawing.Point(350, 350);
            this.cbATandDME.Name = "cbATandDME";
            this.cbATandDME.Size = new System.Drawing.Size(180, 22);
            this.cbATandDME.TabIndex = 13;
            this.cbATandDME.Text = "AT and DME";
            // 
            // cbImplantableMedicalDevices
            // 
            this.cbImplantableMedicalDevices.Location = new System.Drawing.Point(530, 350);
            this.cbImplantableMedicalDevices.Name = "cbImplantableMedicalDevices";
            this.cbImplantableMedicalDevices.Size = new System.Drawing.Size(180, 22);
            this.cbImplantableMedicalDevices.TabIndex = 14;
            this.cbImplantableMedicalDevices.Text = "Implantable medical devices";
            // 
            // lblAdditionalSearch
            // 
            this.lblAdditionalSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdditionalSearch.Location = new System.Drawing.Point(345, 380);
            this.lblAdditionalSearch.Name = "lblAdditionalSearch";
            this.lblAdditionalSearch.Size = new System.Drawing.Size(365, 18);
            this.lblAdditionalSearch.TabIndex = 15;
            this.lblAdditionalSearch.Text = "More filters";
            // 
            // cbSearchFree
            // 
            this.cbSearchFree.Location = new System.Drawing.Point(350, 400);
            this.cbSearchFree.Name = "cbSearchFree";
            this.cbSearchFree.Size = new System.Drawing.Size(180, 22);
            this.cbSearchFree.TabIndex = 16;
            this.cbSearchFree.Text = "Free references only";
            // 
            // cbSearchReview
            // 
            this.cbSearchReview.Location = new System.Drawing.Point(530, 400);
            this.cbSearchReview.Name = "cbSearchReview";
            this.cbSearchReview.Size = new System.Drawing.Size(180, 22);
            this.cbSearchReview.TabIndex = 17;
            this.cbSearchReview.Text = "Reviews only";
            // 
            // cbLifeExpectancy
            // 
            this.cbLifeExpectancy.Location = new System.Drawing.Point(350, 422);
            this.cbLifeExpectancy.Name = "cbLifeExpectancy";
            this.cbLifeExpectancy.Size = new System.Drawing.Size(180, 22);
            this.cbLifeExpectancy.TabIndex = 18;
            this.cbLifeExpectancy.Text = "Life expectancy";
            // 
            // cbPubDateSearch
            // 
            this.cbPubDateSearch.Location = new System.Drawing.Point(350, 452);
            this.cbPubDateSearch.Name = "cbPubDateSearch";
            this.cbPubDateSearch.Size = new System.Drawing.Size(360, 22);
            this.cbPubDateSearch.TabIndex = 19;
            this.cbPubDateSearch.Text = "Published between";
            this.cbPubDateSearch.CheckedChanged += new System.EventHandler(this.cbPubDateSearch_CheckedChanged);
            // 
            // lblPublishDate_Start
            // 
            this.lblPublishDate_Start.Location = new System.Drawing.Point(368, 479);
            this.lblPublishDate_Start.Name = "lblPublishDate_Start";
            this.lblPublishDate_Start.Size = new System.Drawing.Size(40, 20);
            this.lblPublishDate_Start.TabIndex = 20;
            this.lblPublishDate_Start.Text = "From:";
            // 
            // dePublisherDate_Start
            // 
            this.dePublisherDate_Start.Enabled = false;
            this.dePublisherDate_Start.Location = new System.Drawing.Point(410, 476);
            this.dePublisherDate_Start.Name = "dePublisherDate_Start";
            this.dePublisherDate_Start.Size = new System.Drawing.Size(110, 20);
            this.dePublisherDate_Start.TabIndex = 21;
            // 
            // lblPublishDate_End
            // 
            this.lblPublishDate_End.Location = new System.Drawing.Point(540, 479);
            this.lblPublishDate_End.Name = "lblPublishDate_End";
            this.lblPublishDate_End.Size = new System.Drawing.Size(30, 20);
            this.lblPublishDate_End.TabIndex = 22;
            this.lblPublishDate_End.Text = "To:";
            // 
            // dePublisherDate_End
            // 
            this.dePublisherDate_End.Enabled = false;
            this.dePublisherDate_End.Location = new System.Drawing.Point(572, 476);
            this.dePublisherDate_End.Name = "dePublisherDate_End";
            this.dePublisherDate_End.Size = new System.Drawing.Size(110, 20);
            this.dePublisherDate_End.TabIndex = 23;
            // 
            // btnBibSearchReset
            // 
            this.btnBibSearchReset.Location = new System.Drawing.Point(350, 512);
            this.btnBibSearchReset.Name = "btnBibSearchReset";
            this.btnBibSearchReset.Size = new System.Drawing.Size(90, 26);
            this.btnBibSearchReset.TabIndex = 24;
            this.btnBibSearchReset.Text = "Reset";
            this.btnBibSearchReset.Click += new System.EventHandler(this.btnBibSearchReset_Click);
            // 
            // pnlSearchTipsbottom
            // 
            this.pnlSearchTipsbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSearchTipsbottom.Location = new System.Drawing.Point(0, 596);
            this.pnlSearchTipsbottom.Name = "pnlSearchTipsbottom";
            this.pnlSearchTipsbottom.Size = new System.Drawing.Size(722, 46);
            this.pnlSearchTipsbottom.TabIndex = 25;
            // 
            // xtraTabSearchBibsShort
            // 
            this.xtraTabSearchBibsShort.Controls.Add(this.lblSearchBibCount);
            this.xtraTabSearchBibsShort.Controls.Add(this.checkedListBoxControl1);
            this.xtraTabSearchBibsShort.Controls.Add(this.btnSearchBibCheckALL);
            this.xtraTabSearchBibsShort.Controls.Add(this.btnSearchBack);
            this.xtraTabSearchBibsShort.Controls.Add(this.btnPreviewPrintSearchBibs);
            this.xtraTabSearchBibsShort.Name = "xtraTabSearchBibsShort";
            this.xtraTabSearchBibsShort.Size = new System.Drawing.Size(722, 642);
            this.xtraTabSearchBibsShort.Text = "Search Results";
            // 
            // lblSearchBibCount
            // 
            this.lblSearchBibCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBibCount.Location = new System.Drawing.Point(10, 12);
            this.lblSearchBibCount.Name = "lblSearchBibCount";
            this.lblSearchBibCount.Size = new System.Drawing.Size(500, 22);
            this.lblSearchBibCount.TabIndex = 0;
            this.lblSearchBibCount.Text = "Titles found: 0";
            // 
            // checkedListBoxControl1
            // 
            this.checkedListBoxControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxControl1.Location = new System.Drawing.Point(10, 40);
            this.checkedListBoxControl1.Name = "checkedListBoxControl1";
            this.checkedListBoxControl1.Size = new System.Drawing.Size(700, 550);
            this.checkedListBoxControl1.TabIndex = 1;
            // 
            // btnSearchBibCheckALL
            // 
            this.btnSearchBibCheckALL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearchBibCheckALL.Location = new System.Drawing.Point(10, 602);
            this.btnSearchBibCheckALL.Name = "btnSearchBibCheckALL";
            this.btnSearchBibCheckALL.Size = new System.Drawing.Size(100, 28);
            this.btnSearchBibCheckALL.TabIndex = 2;
            this.btnSearchBibCheckALL.Text = "Select All";
            this.btnSearchBibCheckALL.Click += new System.EventHandler(this.btnSearchBibCheckALL_Click);
            // 
            // btnSearchBack
            // 
            this.btnSearchBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearchBack.Location = new System.Drawing.Point(120, 602);
            this.btnSearchBack.Name = "btnSearchBack";
            this.btnSearchBack.Size = new System.Drawing.Size(100, 28);
            this.btnSearchBack.TabIndex = 3;
            this.btnSearchBack.Text = "Back";
            this.btnSearchBack.Click += new System.EventHandler(this.btnSearchBack_Click);
            // 
            // btnPreviewPrintSearchBibs
            // 
            this.btnPreviewPrintSearchBibs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreviewPrintSearchBibs.Location = new System.Drawing.Point(570, 602);
            this.btnPreviewPrintSearchBibs.Name = "btnPreviewPrintSearchBibs";
            this.btnPreviewPrintSearchBibs.Size = new System.Drawing.Size(140, 28);
            this.btnPreviewPrintSearchBibs.TabIndex = 4;
            this.btnPreviewPrintSearchBibs.Text = "Preview and Print";
            this.btnPreviewPrintSearchBibs.Click += new System.EventHandler(this.btnPreviewPrintSearchBibs_Click);
            // 
            // xtraTabCheckListWiz
            // 
            this.xtraTabCheckListWiz.Controls.Add(this.pcCheckList1);
            this.xtraTabCheckListWiz.Controls.Add(this.labelControl34);
            this.xtraTabCheckListWiz.Controls.Add(this.treeListCheckList);
            this.xtraTabCheckListWiz.Controls.Add(this.lbCheckList_Gender);
            this.xtraTabCheckListWiz.Controls.Add(this.tlpCheckList_Gender);
            this.xtraTabCheckListWiz.Controls.Add(this.lbCheckList_AgeCat);
            this.xtraTabCheckListWiz.Controls.Add(this.tlpCheckList_AgeCat);
            this.xtraTabCheckListWiz.Controls.Add(this.lbCheckList_Injury);
            this.xtraTabCheckListWiz.Controls.Add(this.rtbCheckList);
            this.xtraTabCheckListWiz.Controls.Add(this.lblCreateCheckList);
            this.xtraTabCheckListWiz.Name = "xtraTabCheckListWiz";
            this.xtraTabCheckListWiz.Size = new System.Drawing.Size(722, 642);
            this.xtraTabCheckListWiz.Text = "Checklist";
            // 
            // pcCheckList1
            // 
            this.pcCheckList1.BackColor = System.Drawing.Color.White;
            this.pcCheckList1.Controls.Add(this.labelControl20);
            this.pcCheckList1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcCheckList1.Location = new System.Drawing.Point(0, 0);
            this.pcCheckList1.Name = "pcCheckList1";
            this.pcCheckList1.Size = new System.Drawing.Size(722, 50);
            this.pcCheckList1.TabIndex = 0;
            // 
            // labelControl20
            // 
            this.labelControl20.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl20.Location = new System.Drawing.Point(12, 14);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(500, 24);
            this.labelControl20.TabIndex = 0;
            this.labelControl20.Text = "Checklist";
            // 
            // labelControl34
            // 
            this.labelControl34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl34.Location = new System.Drawing.Point(10, 60);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(330, 18);
            this.labelControl34.TabIndex = 1;
            this.labelControl34.Text = "Injury categories";
            // 
            // treeListCheckList
            // 
            this.treeListCheckList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeListCheckList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8});
            this.treeListCheckList.Location = new System.Drawing.Point(10, 80);
            this.treeListCheckList.Name = "treeListCheckList";
            this.treeListCheckList.SelectImageList = this.imageCollection16;
            this.treeListCheckList.Size = new System.Drawing.Size(330, 550);
            this.treeListCheckList.TabIndex = 2;
            this.treeListCheckList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListCheckList_MouseClick);
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "Category";
            this.treeListColumn5.FieldName = "Name";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.VisibleIndex = 0;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "ID";
            this.treeListColumn6.FieldName = "Col_Id";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = false;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "Master ID";
            this.treeListColumn7.FieldName = "fldMID";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.Visible = false;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "Child ID";
            this.treeListColumn8.FieldName = "fldCID";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = false;
            // 
            // lbCheckList_Gender
            // 
            this.lbCheckList_Gender.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCheckList_Gender.Location = new System.Drawing.Point(355, 60);
            this.lbCheckList_Gender.Name = "lbCheckList_Gender";
            this.lbCheckList_Gender.Size = new System.Drawing.Size(355, 18);
            this.lbCheckList_Gender.TabIndex = 3;
            this.lbCheckList_Gender.Text = "Gender";
            // 
            // tlpCheckList_Gender
            // 
            this.tlpCheckList_Gender.ColumnCount = 1;
            this.tlpCheckList_Gender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCheckList_Gender.Location = new System.Drawing.Point(355, 80);
            this.tlpCheckList_Gender.Name = "tlpCheckList_Gender";
            this.tlpCheckList_Gender.Size = new System.Drawing.Size(355, 84);
            this.tlpCheckList_Gender.TabIndex = 4;
            // 
            // lbCheckList_AgeCat
            // 
            this.lbCheckList_AgeCat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCheckList_AgeCat.Location = new System.Drawing.Point(355, 172);
            this.lbCheckList_AgeCat.Name = "lbCheckList_AgeCat";
            this.lbCheckList_AgeCat.Size = new System.Drawing.Size(355, 18);
            this.lbCheckList_AgeCat.TabIndex = 5;
            this.lbCheckList_AgeCat.Text = "Age category";
            // 
            // tlpCheckList_AgeCat
            // 
            this.tlpCheckList_AgeCat.ColumnCount = 1;
            this.tlpCheckList_AgeCat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCheckList_AgeCat.Location = new System.Drawing.Point(355, 192);
            this.tlpCheckList_AgeCat.Name = "tlpCheckList_AgeCat";
            this.tlpCheckList_AgeCat.Size = new System.Drawing.Size(355, 84);
            this.tlpCheckList_AgeCat.TabIndex = 6;
            // 
            // lbCheckList_Injury
            // 
            this.lbCheckList_Injury.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCheckList_Injury.Location = new System.Drawing.Point(355, 284);
            this.lbCheckList_Injury.Name = "lbCheckList_Injury";
            this.lbCheckList_Injury.Size = new System.Drawing.Size(355, 18);
            this.lbCheckList_Injury.TabIndex = 7;
            this.lbCheckList_Injury.Text = "The client\'s injury";
            // 
            // rtbCheckList
            // 
            this.rtbCheckList.Location = new System.Drawing.Point(355, 304);
            this.rtbCheckList.Name = "rtbCheckList";
            this.rtbCheckList.Size = new System.Drawing.Size(355, 200);
            this.rtbCheckList.TabIndex = 8;
            this.rtbCheckList.Text = "";
            // 
            // lblCreateCheckList
            // 
            this.lblCreateCheckList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCreateCheckList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCreateCheckList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateCheckList.Location = new System.Drawing.Point(355, 516);
            this.lblCreateCheckList.Name = "lblCreateCheckList";
            this.lblCreateCheckList.Size = new System.Drawing.Size(150, 30);
            this.lblCreateCheckList.TabIndex = 9;
            this.lblCreateCheckList.Text = "Create Checklist";
            this.lblCreateCheckList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCreateCheckList.Click += new System.EventHandler(this.lblCreateCheckList_Click);
            // 
            // xtraTabUpdates
            // 
            this.xtraTabUpdates.Controls.Add(this.gbUpdateSettings);
            this.xtraTabUpdates.Name = "xtraTabUpdates";
            this.xtraTabUpdates.Size = new System.Drawing.Size(722, 642);
            this.xtraTabUpdates.Text = "Settings";
            // 
            // gbUpdateSettings
            // 
            this.gbUpdateSettings.Controls.Add(this.lblUpdatesDesc);
            this.gbUpdateSettings.Controls.Add(this.chkeAutoUpdate);
            this.gbUpdateSettings.Controls.Add(this.sbtnSaveSettings);
            this.gbUpdateSettings.Controls.Add(this.sbtnDefaults);
            this.gbUpdateSettings.Controls.Add(this.lblSettingsUnsaved);
            this.gbUpdateSettings.Location = new System.Drawing.Point(20, 20);
            this.gbUpdateSettings.Name = "gbUpdateSettings";
            this.gbUpdateSettings.Size = new System.Drawing.Size(670, 150);
            this.gbUpdateSettings.TabIndex = 0;
            this.gbUpdateSettings.TabStop = false;
            this.gbUpdateSettings.Text = "Updates";
            // 
            // lblUpdatesDesc
            // 
            this.lblUpdatesDesc.Location = new System.Drawing.Point(15, 24);
            this.lblUpdatesDesc.Name = "lblUpdatesDesc";
            this.lblUpdatesDesc.Size = new System.Drawing.Size(640, 20);
            this.lblUpdatesDesc.TabIndex = 0;
            this.lblUpdatesDesc.Text = "Choose whether FormPro updates itself automatically.";
            // 
            // chkeAutoUpdate
            // 
            this.chkeAutoUpdate.Location = new System.Drawing.Point(15, 50);
            this.chkeAutoUpdate.Name = "chkeAutoUpdate";
            this.chkeAutoUpdate.Size = new System.Drawing.Size(400, 22);
            this.chkeAutoUpdate.TabIndex = 1;
            this.chkeAutoUpdate.Text = "Update automatically";
            this.chkeAutoUpdate.CheckStateChanged += new System.EventHandler(this.chkeAutoUpdate_OnCheckStateChanged);
            // 
            // sbtnSaveSettings
            // 
            this.sbtnSaveSettings.Location = new System.Drawing.Point(15, 88);
            this.sbtnSaveSettings.Name = "sbtnSaveSettings";
            this.sbtnSaveSettings.Size = new System.Drawing.Size(90, 28);
            this.sbtnSaveSettings.TabIndex = 2;
            this.sbtnSaveSettings.Text = "Save";
            this.sbtnSaveSettings.Click += new System.EventHandler(this.sbtnSaveSettings_OnClick);
            // 
            // sbtnDefaults
            // 
            this.sbtnDefaults.Location = new System.Drawing.Point(115, 88);
            this.sbtnDefaults.Name = "sbtnDefaults";
            this.sbtnDefaults.Size = new System.Drawing.Size(90, 28);
            this.sbtnDefaults.TabIndex = 3;
            this.sbtnDefaults.Text = "Defaults";
            this.sbtnDefaults.Click += new System.EventHandler(this.sbtnDefaults_OnClick);
            // 
            // lblSettingsUnsaved
            // 
            this.lblSettingsUnsaved.ForeColor = System.Drawing.Color.Red;
            this.lblSettingsUnsaved.Location = new System.Drawing.Point(220, 94);
            this.lblSettingsUnsaved.Name = "lblSettingsUnsaved";
            this.lblSettingsUnsaved.Size = new System.Drawing.Size(300, 20);
            this.lblSettingsUnsaved.TabIndex = 4;
            this.lblSettingsUnsaved.Text = "Your changes are not saved yet.";
            // 
            // xtraTabLicense
            // 
            this.xtraTabLicense.Controls.Add(this.labelControl15);
            this.xtraTabLicense.Name = "xtraTabLicense";
            this.xtraTabLicense.Size = new System.Drawing.Size(722, 642);
            this.xtraTabLicense.Text = "Licence";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(20, 20);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(670, 120);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "FormPro is licensed to one user. A registration code activates it for one year from the day it is registered. Without a code, FormPro runs as a trial, which ends after five printed documents or 30 days, whichever comes first.\r\n\r\nChoose Register to enter a registration code, or Buy Now to buy one.";
            // 
            // xtraTabBuyNow
            // 
            this.xtraTabBuyNow.Controls.Add(this.groupControl1);
            this.xtraTabBuyNow.Name = "xtraTabBuyNow";
            this.xtraTabBuyNow.Size = new System.Drawing.Size(722, 642);
            this.xtraTabBuyNow.Text = "Buy Now";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.webBrowser1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(722, 642);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Buy FormPro";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 16);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(716, 623);
            this.webBrowser1.TabIndex = 0;
            // 
            // xtraTabFeedBack
            // 
            this.xtraTabFeedBack.Controls.Add(this.groupControl2);
            this.xtraTabFeedBack.Name = "xtraTabFeedBack";
            this.xtraTabFeedBack.Size = new System.Drawing.Size(722, 642);
            this.xtraTabFeedBack.Text = "Feedback";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.webBrowser2);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(722, 642);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Feedback";
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser2.Location = new System.Drawing.Point(3, 16);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(716, 623);
            this.webBrowser2.TabIndex = 0;
            // 
            // xtraTabHelpPage
            // 
            this.xtraTabHelpPage.Controls.Add(this.webBrowser3);
            this.xtraTabHelpPage.Name = "xtraTabHelpPage";
            this.xtraTabHelpPage.Size = new System.Drawing.Size(722, 642);
            this.xtraTabHelpPage.Text = "Help";
            // 
            // webBrowser3
            // 
            this.webBrowser3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser3.Location = new System.Drawing.Point(0, 0);
            this.webBrowser3.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser3.Name = "webBrowser3";
            this.webBrowser3.Size = new System.Drawing.Size(722, 642);
            this.webBrowser3.TabIndex = 0;
            // 
            // xtraTabSupportPage
            // 
            this.xtraTabSupportPage.Controls.Add(this.webBrowser4);
            this.xtraTabSupportPage.Name = "xtraTabSupportPage";
            this.xtraTabSupportPage.Size = new System.Drawing.Size(722, 642);
            this.xtraTabSupportPage.Text = "Support";
            // 
            // webBrowser4
            // 
            this.webBrowser4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser4.Location = new System.Drawing.Point(0, 0);
            this.webBrowser4.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser4.Name = "webBrowser4";
            this.webBrowser4.Size = new System.Drawing.Size(722, 642);
            this.webBrowser4.TabIndex = 0;
            // 
            // bw_Docs
            // 
            this.bw_Docs.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_Docs_DoWork);
            this.bw_Docs.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Docs_RunWorkerCompleted);
            // 
            // bw_Common
            // 
            this.bw_Common.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_Common_DoWork);
            this.bw_Common.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Common_RunWorkerCompleted);
            // 
            // bw_Bibs
            // 
            this.bw_Bibs.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_Bibs_DoWork);
            this.bw_Bibs.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Bibs_RunWorkerCompleted);
            // 
            // StartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlTabContainer);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl10);
            this.Controls.Add(this.navMain);
            this.Name = "StartUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormPro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartUp_FormClosing);
            this.Load += new System.EventHandler(this.StartUp_Load);
            this.Shown += new System.EventHandler(this.VerifyLicenseState);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection16)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.pnlHomeBTN.ResumeLayout(false);
            this.pnlCreateFormBTN.ResumeLayout(false);
            this.pnlResearchRefsBTN.ResumeLayout(false);
            this.pnlHelpBTN.ResumeLayout(false);
            this.pnlFeedbackBTN.ResumeLayout(false);
            this.pnlChecklistBTN.ResumeLayout(false);
            this.pnlExitBTN.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.pnlTabContainer.ResumeLayout(false);
            this.xtraTabFormContainer.ResumeLayout(false);
            this.xtraTabWelcome.ResumeLayout(false);
            this.xtraTabWelcome.PerformLayout();
            this.gbWelcomeReg.ResumeLayout(false);
            this.xtraTabWizStart.ResumeLayout(false);
            this.xtraTabWizAgeGender.ResumeLayout(false);
            this.xtraTabWizAgeGender.PerformLayout();
            this.panelControl7.ResumeLayout(false);
            this.xtraTabWizMcat.ResumeLayout(false);
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListDocWiz)).EndInit();
            this.xtraTabWizIntroPara.ResumeLayout(false);
            this.panelControl20.ResumeLayout(false);
            this.xtraTabWizExistingInjury.ResumeLayout(false);
            this.panelControl5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.xtraTabWizFormStyle.ResumeLayout(false);
            this.panelControl12.ResumeLayout(false);
            this.pnlColumnFormat.ResumeLayout(false);
            this.pnlBibSwitchHolder.ResumeLayout(false);
            this.xtraTabWizEnd.ResumeLayout(false);
            this.xtraTabSearchBibs.ResumeLayout(false);
            this.gbKeyWord.ResumeLayout(false);
            this.gbKeyWord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSearchBibs)).EndInit();
            this.tlpAgeRangeSearch.ResumeLayout(false);
            this.xtraTabSearchBibsShort.ResumeLayout(false);
            this.xtraTabCheckListWiz.ResumeLayout(false);
            this.pcCheckList1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListCheckList)).EndInit();
            this.xtraTabUpdates.ResumeLayout(false);
            this.gbUpdateSettings.ResumeLayout(false);
            this.xtraTabLicense.ResumeLayout(false);
            this.xtraTabBuyNow.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.xtraTabFeedBack.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.xtraTabHelpPage.ResumeLayout(false);
            this.xtraTabSupportPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraNavBar.NavBarItem navItemRegister;
    }
}
