namespace PelvoRo {
    partial class CheckListReport {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose ( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CheckListReport ) );
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            rtf_Detail = new DevExpress.XtraReports.UI.XRRichText();
            xrpb_Detail = new DevExpress.XtraReports.UI.XRPictureBox();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            rt_PageColHeader = new DevExpress.XtraReports.UI.XRRichText();
            xrlb_PH_ProviderText = new DevExpress.XtraReports.UI.XRLabel();
            rt_PH_ContentHeader = new DevExpress.XtraReports.UI.XRRichText();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrlb_PF_CompanyNameAndDate = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrlb_PF_GallanoTech = new DevExpress.XtraReports.UI.XRLabel();
            dsDocs1 = new dsDocs();
            GH1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            rt_GH1 = new DevExpress.XtraReports.UI.XRRichText();
            xrpb_GH_1 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrPanel3 = new DevExpress.XtraReports.UI.XRPanel();
            xrpb_GH_2 = new DevExpress.XtraReports.UI.XRPictureBox();
            rt_GH2 = new DevExpress.XtraReports.UI.XRRichText();
            xrPanel4 = new DevExpress.XtraReports.UI.XRPanel();
            xrpb_GH_3 = new DevExpress.XtraReports.UI.XRPictureBox();
            rt_GH3 = new DevExpress.XtraReports.UI.XRRichText();
            xrPanel5 = new DevExpress.XtraReports.UI.XRPanel();
            xrpb_GH_4 = new DevExpress.XtraReports.UI.XRPictureBox();
            rt_GH4 = new DevExpress.XtraReports.UI.XRRichText();
            xrPanel6 = new DevExpress.XtraReports.UI.XRPanel();
            xrpb_GH_5 = new DevExpress.XtraReports.UI.XRPictureBox();
            rt_GH5 = new DevExpress.XtraReports.UI.XRRichText();
            xrPanel7 = new DevExpress.XtraReports.UI.XRPanel();
            xrpb_GH_6 = new DevExpress.XtraReports.UI.XRPictureBox();
            rt_GH6 = new DevExpress.XtraReports.UI.XRRichText();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrl_ReportHeader = new DevExpress.XtraReports.UI.XRLabel();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            rtfFooter = new DevExpress.XtraReports.UI.XRRichText();
            xrl_ReportSubInjuryHeader = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(rtf_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_PageColHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_PH_ContentHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsDocs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rtfFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.BackColor = System.Drawing.Color.Tan;
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel2});
            this.Detail.Height = 2;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.PrintOnEmptyDataSource = false;
            this.Detail.StylePriority.UseBackColor = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPanel2
            // 
            this.xrPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rtf_Detail,
            this.xrpb_Detail});
            this.xrPanel2.Location = new System.Drawing.Point(4, 0);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.Size = new System.Drawing.Size(823, 2);
            this.xrPanel2.StylePriority.UseBackColor = false;
            // 
            // rtf_Detail
            // 
            this.rtf_Detail.BackColor = System.Drawing.Color.Transparent;
            this.rtf_Detail.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.rtf_Detail.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.Data", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "{0:#,#}")});
            this.rtf_Detail.Location = new System.Drawing.Point(21, 0);
            this.rtf_Detail.Name = "rtf_Detail";
            this.rtf_Detail.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rtf_Detail.SerializableRtfString = resources.GetString( "rtf_Detail.SerializableRtfString" );
            this.rtf_Detail.Size = new System.Drawing.Size(800, 2);
            this.rtf_Detail.StylePriority.UseBackColor = false;
            this.rtf_Detail.StylePriority.UseBorders = false;
            this.rtf_Detail.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.rtf_Detail_PreviewClick);
            this.rtf_Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rtf_Detail_BeforePrint);
            // 
            // xrpb_Detail
            // 
            this.xrpb_Detail.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.MTSID", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_Detail.Location = new System.Drawing.Point(0, 0);
            this.xrpb_Detail.Name = "xrpb_Detail";
            this.xrpb_Detail.Size = new System.Drawing.Size(2, 2);
            this.xrpb_Detail.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_Detail_BeforePrint);
            // 
            // PageHeader
            // 
            this.PageHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rt_PageColHeader,
            this.xrlb_PH_ProviderText,
            this.rt_PH_ContentHeader});
            this.PageHeader.Height = 58;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportFooter;
            this.PageHeader.StylePriority.UseBorderColor = false;
            this.PageHeader.StylePriority.UseBorders = false;
            this.PageHeader.StylePriority.UsePadding = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // rt_PageColHeader
            // 
            this.rt_PageColHeader.BackColor = System.Drawing.Color.Transparent;
            this.rt_PageColHeader.BorderWidth = 1;
            this.rt_PageColHeader.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.ColHeaderID", "")});
            this.rt_PageColHeader.Location = new System.Drawing.Point(25, 56);
            this.rt_PageColHeader.Name = "rt_PageColHeader";
            this.rt_PageColHeader.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_PageColHeader.SerializableRtfString = resources.GetString( "rt_PageColHeader.SerializableRtfString" );
            this.rt_PageColHeader.Size = new System.Drawing.Size(800, 2);
            this.rt_PageColHeader.StylePriority.UseBackColor = false;
            this.rt_PageColHeader.StylePriority.UseBorderWidth = false;
            this.rt_PageColHeader.StylePriority.UsePadding = false;
            this.rt_PageColHeader.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.rt_PageColHeader_PreviewClick);
            this.rt_PageColHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ph_ColumnHeaders_BeforePrint);
            // 
            // xrlb_PH_ProviderText
            // 
            this.xrlb_PH_ProviderText.BackColor = System.Drawing.Color.Transparent;
            this.xrlb_PH_ProviderText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this.xrlb_PH_ProviderText.ForeColor = System.Drawing.Color.Black;
            this.xrlb_PH_ProviderText.Location = new System.Drawing.Point(240, 50);
            this.xrlb_PH_ProviderText.Name = "xrlb_PH_ProviderText";
            this.xrlb_PH_ProviderText.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrlb_PH_ProviderText.Size = new System.Drawing.Size(585, 2);
            this.xrlb_PH_ProviderText.StylePriority.UseBackColor = false;
            this.xrlb_PH_ProviderText.StylePriority.UseFont = false;
            this.xrlb_PH_ProviderText.StylePriority.UseForeColor = false;
            this.xrlb_PH_ProviderText.StylePriority.UsePadding = false;
            this.xrlb_PH_ProviderText.StylePriority.UseTextAlignment = false;
            this.xrlb_PH_ProviderText.Text = "xrlb_PH_ProviderText";
            this.xrlb_PH_ProviderText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // rt_PH_ContentHeader
            // 
            this.rt_PH_ContentHeader.BackColor = System.Drawing.Color.Transparent;
            this.rt_PH_ContentHeader.BorderWidth = 0;
            this.rt_PH_ContentHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this.rt_PH_ContentHeader.KeepTogether = true;
            this.rt_PH_ContentHeader.Location = new System.Drawing.Point(50, 54);
            this.rt_PH_ContentHeader.Name = "rt_PH_ContentHeader";
            this.rt_PH_ContentHeader.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_PH_ContentHeader.SerializableRtfString = resources.GetString( "rt_PH_ContentHeader.SerializableRtfString" );
            this.rt_PH_ContentHeader.Size = new System.Drawing.Size(775, 2);
            this.rt_PH_ContentHeader.StylePriority.UseBackColor = false;
            this.rt_PH_ContentHeader.StylePriority.UseBorderWidth = false;
            this.rt_PH_ContentHeader.StylePriority.UseFont = false;
            this.rt_PH_ContentHeader.StylePriority.UsePadding = false;
            this.rt_PH_ContentHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ph_ContinuedTitleHeader_BeforePrint);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlb_PF_CompanyNameAndDate,
            this.xrPageInfo1,
            this.xrlb_PF_GallanoTech});
            this.PageFooter.Height = 63;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlb_PF_CompanyNameAndDate
            // 
            this.xrlb_PF_CompanyNameAndDate.BackColor = System.Drawing.Color.White;
            this.xrlb_PF_CompanyNameAndDate.CanGrow = false;
            this.xrlb_PF_CompanyNameAndDate.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this.xrlb_PF_CompanyNameAndDate.ForeColor = System.Drawing.Color.Black;
            this.xrlb_PF_CompanyNameAndDate.Location = new System.Drawing.Point(48, 0);
            this.xrlb_PF_CompanyNameAndDate.Name = "xrlb_PF_CompanyNameAndDate";
            this.xrlb_PF_CompanyNameAndDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlb_PF_CompanyNameAndDate.Size = new System.Drawing.Size(350, 20);
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseBackColor = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseFont = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseForeColor = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UsePadding = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseTextAlignment = false;
            this.xrlb_PF_CompanyNameAndDate.Text = "xrlb_PF_CompanyNameAndDate";
            this.xrlb_PF_CompanyNameAndDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.BackColor = System.Drawing.Color.White;
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this.xrPageInfo1.ForeColor = System.Drawing.Color.Black;
            this.xrPageInfo1.Format = "{0}";
            this.xrPageInfo1.Location = new System.Drawing.Point(398, 0);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.xrPageInfo1.Size = new System.Drawing.Size(23, 20);
            this.xrPageInfo1.StylePriority.UseBackColor = false;
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseForeColor = false;
            this.xrPageInfo1.StylePriority.UsePadding = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlb_PF_GallanoTech
            // 
            this.xrlb_PF_GallanoTech.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this.xrlb_PF_GallanoTech.ForeColor = System.Drawing.Color.Black;
            this.xrlb_PF_GallanoTech.Location = new System.Drawing.Point(583, 0);
            this.xrlb_PF_GallanoTech.Name = "xrlb_PF_GallanoTech";
            this.xrlb_PF_GallanoTech.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlb_PF_GallanoTech.Size = new System.Drawing.Size(242, 23);
            this.xrlb_PF_GallanoTech.StylePriority.UseFont = false;
            this.xrlb_PF_GallanoTech.StylePriority.UseForeColor = false;
            this.xrlb_PF_GallanoTech.StylePriority.UseTextAlignment = false;
            this.xrlb_PF_GallanoTech.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // dsDocs1
            // 
            this.dsDocs1.DataSetName = "dsDocs";
            this.dsDocs1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // GH1
            // 
            this.GH1.BackColor = System.Drawing.Color.PaleGreen;
            this.GH1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.GH1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1,
            this.xrPanel3,
            this.xrPanel4,
            this.xrPanel5,
            this.xrPanel6,
            this.xrPanel7});
            this.GH1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("GH_L1", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L2", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L3", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L4", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L5", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L6", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("ColHeaderID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GH1.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
            this.GH1.Height = 12;
            this.GH1.Name = "GH1";
            this.GH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GH1.StylePriority.UseBackColor = false;
            this.GH1.StylePriority.UseBorders = false;
            this.GH1.StylePriority.UsePadding = false;
            this.GH1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.GH1_BeforePrint);
            // 
            // xrPanel1
            // 
            this.xrPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rt_GH1,
            this.xrpb_GH_1});
            this.xrPanel1.Location = new System.Drawing.Point(4, 0);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrPanel1.Size = new System.Drawing.Size(823, 2);
            this.xrPanel1.StylePriority.UseBackColor = false;
            this.xrPanel1.StylePriority.UsePadding = false;
            this.xrPanel1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel1_BeforePrint);
            // 
            // rt_GH1
            // 
            this.rt_GH1.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.rt_GH1.BorderWidth = 1;
            this.rt_GH1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L1", "")});
            this.rt_GH1.Location = new System.Drawing.Point(21, 0);
            this.rt_GH1.Name = "rt_GH1";
            this.rt_GH1.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH1.SerializableRtfString = resources.GetString( "rt_GH1.SerializableRtfString" );
            this.rt_GH1.Size = new System.Drawing.Size(800, 2);
            this.rt_GH1.StylePriority.UseBackColor = false;
            this.rt_GH1.StylePriority.UseBorders = false;
            this.rt_GH1.StylePriority.UseBorderWidth = false;
            this.rt_GH1.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.rt_GH1_PreviewClick);
            this.rt_GH1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH1_BeforePrint);
            // 
            // xrpb_GH_1
            // 
            this.xrpb_GH_1.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xrpb_GH_1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L1", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_1.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_1.Name = "xrpb_GH_1";
            this.xrpb_GH_1.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_1.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_1_BeforePrint);
            // 
            // xrPanel3
            // 
            this.xrPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_2,
            this.rt_GH2});
            this.xrPanel3.Location = new System.Drawing.Point(4, 2);
            this.xrPanel3.Name = "xrPanel3";
            this.xrPanel3.Size = new System.Drawing.Size(823, 2);
            this.xrPanel3.StylePriority.UseBackColor = false;
            this.xrPanel3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel3_BeforePrint);
            // 
            // xrpb_GH_2
            // 
            this.xrpb_GH_2.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xrpb_GH_2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L2", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_2.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_2.Name = "xrpb_GH_2";
            this.xrpb_GH_2.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_2.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_2_BeforePrint);
            // 
            // rt_GH2
            // 
            this.rt_GH2.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L2", "")});
            this.rt_GH2.Location = new System.Drawing.Point(21, 0);
            this.rt_GH2.Name = "rt_GH2";
            this.rt_GH2.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH2.SerializableRtfString = resources.GetString( "rt_GH2.SerializableRtfString" );
            this.rt_GH2.Size = new System.Drawing.Size(800, 2);
            this.rt_GH2.StylePriority.UseBackColor = false;
            this.rt_GH2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH2_BeforePrint);
            // 
            // xrPanel4
            // 
            this.xrPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_3,
            this.rt_GH3});
            this.xrPanel4.Location = new System.Drawing.Point(4, 4);
            this.xrPanel4.Name = "xrPanel4";
            this.xrPanel4.Size = new System.Drawing.Size(823, 2);
            this.xrPanel4.StylePriority.UseBackColor = false;
            this.xrPanel4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel4_BeforePrint);
            // 
            // xrpb_GH_3
            // 
            this.xrpb_GH_3.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xrpb_GH_3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L3", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_3.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_3.Name = "xrpb_GH_3";
            this.xrpb_GH_3.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_3.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_3_BeforePrint);
            // 
            // rt_GH3
            // 
            this.rt_GH3.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L3", "")});
            this.rt_GH3.Location = new System.Drawing.Point(21, 0);
            this.rt_GH3.Name = "rt_GH3";
            this.rt_GH3.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH3.SerializableRtfString = resources.GetString( "rt_GH3.SerializableRtfString" );
            this.rt_GH3.Size = new System.Drawing.Size(800, 2);
            this.rt_GH3.StylePriority.UseBackColor = false;
            this.rt_GH3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH3_BeforePrint);
            // 
            // xrPanel5
            // 
            this.xrPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_4,
            this.rt_GH4});
            this.xrPanel5.Location = new System.Drawing.Point(4, 6);
            this.xrPanel5.Name = "xrPanel5";
            this.xrPanel5.Size = new System.Drawing.Size(823, 2);
            this.xrPanel5.StylePriority.UseBackColor = false;
            this.xrPanel5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel5_BeforePrint);
            // 
            // xrpb_GH_4
            // 
            this.xrpb_GH_4.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xrpb_GH_4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L4", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_4.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_4.Name = "xrpb_GH_4";
            this.xrpb_GH_4.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_4.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_4_BeforePrint);
            // 
            // rt_GH4
            // 
            this.rt_GH4.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L4", "")});
            this.rt_GH4.Location = new System.Drawing.Point(21, 0);
            this.rt_GH4.Name = "rt_GH4";
            this.rt_GH4.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH4.SerializableRtfString = resources.GetString( "rt_GH4.SerializableRtfString" );
            this.rt_GH4.Size = new System.Drawing.Size(800, 2);
            this.rt_GH4.StylePriority.UseBackColor = false;
            this.rt_GH4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH4_BeforePrint);
            // 
            // xrPanel6
            // 
            this.xrPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_5,
            this.rt_GH5});
            this.xrPanel6.Location = new System.Drawing.Point(4, 8);
            this.xrPanel6.Name = "xrPanel6";
            this.xrPanel6.Size = new System.Drawing.Size(823, 2);
            this.xrPanel6.StylePriority.UseBackColor = false;
            this.xrPanel6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel6_BeforePrint);
            // 
            // xrpb_GH_5
            // 
            this.xrpb_GH_5.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xrpb_GH_5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L5", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_5.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_5.Name = "xrpb_GH_5";
            this.xrpb_GH_5.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_5.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_5_BeforePrint);
            // 
            // rt_GH5
            // 
            this.rt_GH5.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L5", "")});
            this.rt_GH5.Location = new System.Drawing.Point(21, 0);
            this.rt_GH5.Name = "rt_GH5";
            this.rt_GH5.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH5.SerializableRtfString = resources.GetString( "rt_GH5.SerializableRtfString" );
            this.rt_GH5.Size = new System.Drawing.Size(800, 2);
            this.rt_GH5.StylePriority.UseBackColor = false;
            this.rt_GH5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH5_BeforePrint);
            // 
            // xrPanel7
            // 
            this.xrPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel7.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_6,
            this.rt_GH6});
            this.xrPanel7.Location = new System.Drawing.Point(4, 10);
            this.xrPanel7.Name = "xrPanel7";
            this.xrPanel7.Size = new System.Drawing.Size(823, 2);
            this.xrPanel7.StylePriority.UseBackColor = false;
            this.xrPanel7.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel7_BeforePrint);
            // 
            // xrpb_GH_6
            // 
            this.xrpb_GH_6.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xrpb_GH_6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L6", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_6.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_6.Name = "xrpb_GH_6";
            this.xrpb_GH_6.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_6.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_6_BeforePrint);
            // 
            // rt_GH6
            // 
            this.rt_GH6.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L6", "")});
            this.rt_GH6.Location = new System.Drawing.Point(21, 0);
            this.rt_GH6.Name = "rt_GH6";
            this.rt_GH6.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH6.SerializableRtfString = resources.GetString( "rt_GH6.SerializableRtfString" );
            this.rt_GH6.Size = new System.Drawing.Size(800, 2);
            this.rt_GH6.StylePriority.UseBackColor = false;
            this.rt_GH6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH6_BeforePrint);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrl_ReportSubInjuryHeader,
            this.xrl_ReportHeader});
            this.ReportHeader.Height = 98;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrl_ReportHeader
            // 
            this.xrl_ReportHeader.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this.xrl_ReportHeader.Location = new System.Drawing.Point(37, 54);
            this.xrl_ReportHeader.Name = "xrl_ReportHeader";
            this.xrl_ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrl_ReportHeader.Size = new System.Drawing.Size(779, 23);
            this.xrl_ReportHeader.StylePriority.UseFont = false;
            this.xrl_ReportHeader.StylePriority.UseTextAlignment = false;
            this.xrl_ReportHeader.Text = "xrl_ReportHeader";
            this.xrl_ReportHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rtfFooter});
            this.ReportFooter.Height = 15;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.PrintAtBottom = true;
            this.ReportFooter.StylePriority.UseTextAlignment = false;
            this.ReportFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // rtfFooter
            // 
            this.rtfFooter.BackColor = System.Drawing.Color.Transparent;
            this.rtfFooter.BorderWidth = 0;
            this.rtfFooter.KeepTogether = true;
            this.rtfFooter.Location = new System.Drawing.Point(50, 0);
            this.rtfFooter.Name = "rtfFooter";
            this.rtfFooter.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rtfFooter.SerializableRtfString = resources.GetString( "rtfFooter.SerializableRtfString" );
            this.rtfFooter.Size = new System.Drawing.Size(772, 15);
            this.rtfFooter.StylePriority.UseBackColor = false;
            this.rtfFooter.StylePriority.UseBorderWidth = false;
            // 
            // xrl_ReportSubInjuryHeader
            // 
            this.xrl_ReportSubInjuryHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this.xrl_ReportSubInjuryHeader.Location = new System.Drawing.Point(38, 79);
            this.xrl_ReportSubInjuryHeader.Name = "xrl_ReportSubInjuryHeader";
            this.xrl_ReportSubInjuryHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrl_ReportSubInjuryHeader.Size = new System.Drawing.Size(779, 4);
            this.xrl_ReportSubInjuryHeader.StylePriority.UseFont = false;
            this.xrl_ReportSubInjuryHeader.StylePriority.UseTextAlignment = false;
            this.xrl_ReportSubInjuryHeader.Text = "xrl_ReportSubInjuryHeader";
            this.xrl_ReportSubInjuryHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // CheckListReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.GH1,
            this.ReportHeader,
            this.ReportFooter});
            this.DataMember = "tblStandardLines";
            this.DataSource = this.dsDocs1;
            this.GridSize = new System.Drawing.Size(2, 2);
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.Version = "8.2";
            ((System.ComponentModel.ISupportInitialize)(rtf_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_PageColHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_PH_ContentHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsDocs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rt_GH6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rtfFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private dsDocs dsDocs1;
        private DevExpress.XtraReports.UI.XRRichText rt_GH1;
        private DevExpress.XtraReports.UI.XRRichText rt_GH2;
        private DevExpress.XtraReports.UI.XRRichText rt_GH5;
        private DevExpress.XtraReports.UI.XRRichText rt_GH3;
        private DevExpress.XtraReports.UI.XRRichText rt_GH4;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRRichText rtf_Detail;
        private DevExpress.XtraReports.UI.XRRichText rt_GH6;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_Detail;
        private DevExpress.XtraReports.UI.XRPanel xrPanel3;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_2;
        private DevExpress.XtraReports.UI.XRPanel xrPanel7;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_6;
        private DevExpress.XtraReports.UI.XRPanel xrPanel6;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_5;
        private DevExpress.XtraReports.UI.XRPanel xrPanel5;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_4;
        private DevExpress.XtraReports.UI.XRPanel xrPanel4;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_3;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrlb_PF_GallanoTech;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRRichText rtfFooter;
        public DevExpress.XtraReports.UI.GroupHeaderBand GH1;
        private DevExpress.XtraReports.UI.XRLabel xrlb_PF_CompanyNameAndDate;
        private DevExpress.XtraReports.UI.XRRichText rt_PageColHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlb_PH_ProviderText;
        private DevExpress.XtraReports.UI.XRRichText rt_PH_ContentHeader;
        private DevExpress.XtraReports.UI.XRLabel xrl_ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrl_ReportSubInjuryHeader;
    }
}
