namespace Obtedex.EncoreBasic.PatientView
{
    partial class PatientDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientDetailView));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HistoryGridItem", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InteractionGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadDate");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeDescription", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SummaryReport");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TrendReport");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DetailReport");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Delete");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InteractionPending");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HasWaveFormData");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WaveForm", 0);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TherapyStartDate", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TherapyEndDate", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HasOximetryData", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Oximetry", 4);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this.pagePrescription = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelPrescription = new System.Windows.Forms.Panel();
            this.pageHistory = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelHistory = new System.Windows.Forms.Panel();
            this.panelHistoryGrid = new System.Windows.Forms.Panel();
            this.ugHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelHistorySectionHeader = new System.Windows.Forms.Panel();
            this.lblInteractionHistory = new System.Windows.Forms.Label();
            this.pagePatientMessages = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelPatientMessages = new System.Windows.Forms.Panel();
            this.pagePatientSettings = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelPatientSettings = new System.Windows.Forms.Panel();
            this.labelPatientSettingsInfo = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelButtonSeparator = new System.Windows.Forms.Panel();
            this.buttonEditPatientSettings = new Infragistics.Win.Misc.UltraButton();
            this.tlpPatientSettings = new System.Windows.Forms.TableLayoutPanel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.tlpReportSettings = new System.Windows.Forms.TableLayoutPanel();
            this.panelReportSettingsTitles = new System.Windows.Forms.Panel();
            this.labelDailyEventsTitle = new System.Windows.Forms.Label();
            this.labelSummaryOfEventsTitle = new System.Windows.Forms.Label();
            this.labelParetoGraphTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelLsValueTitle = new System.Windows.Forms.Label();
            this.panelLargeLeakValues = new System.Windows.Forms.Panel();
            this.labelIncludeHistogram = new System.Windows.Forms.Label();
            this.labelLsValue = new System.Windows.Forms.Label();
            this.labelReportSettingsHeader = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.labelSpacer = new System.Windows.Forms.Label();
            this.pageUnknown = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.btnExpand = new Infragistics.Win.Misc.UltraButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.buttonBack = new Infragistics.Win.Misc.UltraButton();
            this.lblInfoMessage = new System.Windows.Forms.Label();
            this.saveExportFile = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.patientTabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.pageSharedControls = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tlpDemographics = new System.Windows.Forms.TableLayoutPanel();
            this.fldIncludeHistogram = new System.Windows.Forms.Label();
            this.fldLsValue = new System.Windows.Forms.Label();
            this.lblLsValue = new System.Windows.Forms.Label();
            this.fldPhysicianName = new System.Windows.Forms.Label();
            this.lblPhysicianName = new System.Windows.Forms.Label();
            this.lblPatientId = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.lblWorkPhone = new System.Windows.Forms.Label();
            this.fldEmail = new System.Windows.Forms.Label();
            this.fldAddress = new System.Windows.Forms.Label();
            this.fldCellPhone = new System.Windows.Forms.Label();
            this.lblCellPhone = new System.Windows.Forms.Label();
            this.fldWorkPhone = new System.Windows.Forms.Label();
            this.fldPatientId = new System.Windows.Forms.Label();
            this.fldHomePhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.fldFirstName = new System.Windows.Forms.Label();
            this.fldLastName = new System.Windows.Forms.Label();
            this.labelIncludeHistogramTitle = new System.Windows.Forms.Label();
            this.labelParetoGraph = new System.Windows.Forms.Label();
            this.labelSummaryOfEvents = new System.Windows.Forms.Label();
            this.labelDailyEvents = new System.Windows.Forms.Label();
            this.buttonEdit = new Infragistics.Win.Misc.UltraButton();
            this.buttonSeparator = new System.Windows.Forms.Label();
            this.buttonExport = new Infragistics.Win.Misc.UltraButton();
            this.buttonDelete = new Infragistics.Win.Misc.UltraButton();
            this.buttonDownloadCard = new Infragistics.Win.Misc.UltraButton();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.ubPerfChk = new Infragistics.Win.Misc.UltraButton();
            this.historyGridItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.patientMessagesView1 = new PatientMessagesView();
            this.pagePrescription.SuspendLayout();
            this.pageHistory.SuspendLayout();
            this.panelHistory.SuspendLayout();
            this.panelHistoryGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugHistory)).BeginInit();
            this.panelHistorySectionHeader.SuspendLayout();
            this.pagePatientMessages.SuspendLayout();
            this.panelPatientMessages.SuspendLayout();
            this.pagePatientSettings.SuspendLayout();
            this.panelPatientSettings.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.tlpPatientSettings.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.tlpReportSettings.SuspendLayout();
            this.panelReportSettingsTitles.SuspendLayout();
            this.panelLargeLeakValues.SuspendLayout();
            this.tlpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.patientTabs)).BeginInit();
            this.patientTabs.SuspendLayout();
            this.tlpDemographics.SuspendLayout();
            this.flpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historyGridItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pagePrescription
            // 
            this.pagePrescription.Controls.Add(this.panelPrescription);
            resources.ApplyResources(this.pagePrescription, "pagePrescription");
            this.pagePrescription.Name = "pagePrescription";
            // 
            // panelPrescription
            // 
            this.panelPrescription.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelPrescription, "panelPrescription");
            this.panelPrescription.Name = "panelPrescription";
            // 
            // pageHistory
            // 
            this.pageHistory.Controls.Add(this.panelHistory);
            resources.ApplyResources(this.pageHistory, "pageHistory");
            this.pageHistory.Name = "pageHistory";
            // 
            // panelHistory
            // 
            resources.ApplyResources(this.panelHistory, "panelHistory");
            this.panelHistory.BackColor = System.Drawing.Color.White;
            this.panelHistory.Controls.Add(this.panelHistoryGrid);
            this.panelHistory.Controls.Add(this.panelHistorySectionHeader);
            this.panelHistory.Name = "panelHistory";
            // 
            // panelHistoryGrid
            // 
            this.panelHistoryGrid.BackColor = System.Drawing.Color.White;
            this.panelHistoryGrid.Controls.Add(this.ugHistory);
            resources.ApplyResources(this.panelHistoryGrid, "panelHistoryGrid");
            this.panelHistoryGrid.Name = "panelHistoryGrid";
            // 
            // ugHistory
            // 
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Appearance = appearance8;
            this.ugHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeaderLines = 2;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 9;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 200;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            ultraGridColumn2.Header.Appearance = appearance9;
            ultraGridColumn2.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.MinWidth = 75;
            ultraGridColumn2.Width = 76;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 43;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            ultraGridColumn4.Header.Appearance = appearance10;
            ultraGridColumn4.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.MinWidth = 300;
            ultraGridColumn4.Width = 329;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.VisiblePosition = 7;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 79;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance11.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance11.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            ultraGridColumn6.CellAppearance = appearance11;
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(appearance12, "appearance12");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "FontData|";
            ultraGridColumn6.Header.Appearance = appearance12;
            ultraGridColumn6.Header.Caption = resources.GetString("resource.Caption2");
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MinWidth = 75;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
            ultraGridColumn6.Width = 82;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance13.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance13.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(appearance13, "appearance13");
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            appearance13.ForceApplyResources = "FontData|";
            ultraGridColumn7.CellAppearance = appearance13;
            resources.ApplyResources(appearance14, "appearance14");
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            appearance14.ForceApplyResources = "FontData|";
            ultraGridColumn7.Header.Appearance = appearance14;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MinWidth = 75;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
            ultraGridColumn7.Width = 82;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance27.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance27.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(appearance27, "appearance27");
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            appearance27.ForceApplyResources = "FontData|";
            ultraGridColumn8.CellAppearance = appearance27;
            resources.ApplyResources(appearance28, "appearance28");
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            appearance28.ForceApplyResources = "FontData|";
            ultraGridColumn8.Header.Appearance = appearance28;
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.MinWidth = 75;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
            ultraGridColumn8.Width = 82;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance31.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance31.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(appearance31, "appearance31");
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            appearance31.ForceApplyResources = "FontData|";
            ultraGridColumn9.CellAppearance = appearance31;
            ultraGridColumn9.Header.VisiblePosition = 11;
            ultraGridColumn9.MinWidth = 75;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
            ultraGridColumn9.Width = 82;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(appearance32, "appearance32");
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            appearance32.ForceApplyResources = "FontData|";
            ultraGridColumn10.Header.Appearance = appearance32;
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 91;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.Header.VisiblePosition = 12;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 74;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance33.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance33.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            ultraGridColumn12.CellAppearance = appearance33;
            appearance34.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance34.FontData, "appearance34.FontData");
            resources.ApplyResources(appearance34, "appearance34");
            appearance34.ForceApplyResources = "FontData|";
            ultraGridColumn12.Header.Appearance = appearance34;
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.MinWidth = 24;
            ultraGridColumn12.Width = 25;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.DataType = typeof(System.DateTime);
            ultraGridColumn13.Header.VisiblePosition = 14;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 40;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.DataType = typeof(System.DateTime);
            ultraGridColumn14.Header.VisiblePosition = 15;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 41;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.Header.VisiblePosition = 13;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 40;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance35.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance35.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance35, "appearance35");
            resources.ApplyResources(appearance35.FontData, "appearance35.FontData");
            appearance35.ForceApplyResources = "FontData|";
            ultraGridColumn16.CellAppearance = appearance35;
            ultraGridColumn16.Header.VisiblePosition = 3;
            ultraGridColumn16.MinWidth = 24;
            ultraGridColumn16.Width = 56;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.UseRowLayout = true;
            this.ugHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ugHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugHistory.DisplayLayout.GroupByBox.Hidden = true;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this.ugHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.ugHistory.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugHistory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugHistory.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.Word;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.CellAppearance = appearance17;
            this.ugHistory.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance19, "appearance19");
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            appearance19.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ugHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.DarkGray;
            appearance20.BorderColor2 = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.RowAppearance = appearance20;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(238)))), ((int)(((byte)(237)))));
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance21;
            this.ugHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            resources.ApplyResources(appearance22, "appearance22");
            appearance22.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.SelectedRowAppearance = appearance22;
            this.ugHistory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugHistory.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugHistory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugHistory.DisplayLayout.Override.SpecialRowSeparator = Infragistics.Win.UltraWinGrid.SpecialRowSeparator.Headers;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.SpecialRowSeparatorAppearance = appearance23;
            this.ugHistory.DisplayLayout.Override.SpecialRowSeparatorHeight = 1;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.ForceApplyResources = "FontData|";
            this.ugHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ugHistory.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.ugHistory.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(240)))));
            appearance25.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            resources.ApplyResources(appearance25, "appearance25");
            appearance25.ForceApplyResources = "FontData|";
            scrollBarLook1.Appearance = appearance25;
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(193)))), ((int)(((byte)(213)))));
            appearance26.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance26.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(240)))));
            appearance26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(240)))));
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.ForceApplyResources = "FontData|";
            scrollBarLook1.ButtonAppearance = appearance26;
            this.ugHistory.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.ugHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugHistory, "ugHistory");
            this.ugHistory.Name = "ugHistory";
            this.ugHistory.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ugHistory.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ugHistory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugHistory_InitializeLayout);
            this.ugHistory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugHistory_InitializeRow);
            this.ugHistory.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ugHistory_AfterSortChange);
            this.ugHistory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugHistory_MouseDown);
            // 
            // panelHistorySectionHeader
            // 
            this.panelHistorySectionHeader.BackColor = System.Drawing.Color.White;
            this.panelHistorySectionHeader.Controls.Add(this.lblInteractionHistory);
            resources.ApplyResources(this.panelHistorySectionHeader, "panelHistorySectionHeader");
            this.panelHistorySectionHeader.Name = "panelHistorySectionHeader";
            // 
            // lblInteractionHistory
            // 
            this.lblInteractionHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblInteractionHistory, "lblInteractionHistory");
            this.lblInteractionHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            this.lblInteractionHistory.Name = "lblInteractionHistory";
            // 
            // pagePatientMessages
            // 
            this.pagePatientMessages.Controls.Add(this.panelPatientMessages);
            resources.ApplyResources(this.pagePatientMessages, "pagePatientMessages");
            this.pagePatientMessages.Name = "pagePatientMessages";
            // 
            // panelPatientMessages
            // 
            this.panelPatientMessages.Controls.Add(this.patientMessagesView1);
            resources.ApplyResources(this.panelPatientMessages, "panelPatientMessages");
            this.panelPatientMessages.Name = "panelPatientMessages";
            // 
            // pagePatientSettings
            // 
            this.pagePatientSettings.Controls.Add(this.panelPatientSettings);
            resources.ApplyResources(this.pagePatientSettings, "pagePatientSettings");
            this.pagePatientSettings.Name = "pagePatientSettings";
            // 
            // panelPatientSettings
            // 
            this.panelPatientSettings.Controls.Add(this.labelPatientSettingsInfo);
            this.panelPatientSettings.Controls.Add(this.panelBottom);
            this.panelPatientSettings.Controls.Add(this.tlpPatientSettings);
            this.panelPatientSettings.Controls.Add(this.labelSpacer);
            resources.ApplyResources(this.panelPatientSettings, "panelPatientSettings");
            this.panelPatientSettings.Name = "panelPatientSettings";
            // 
            // labelPatientSettingsInfo
            // 
            this.labelPatientSettingsInfo.AutoEllipsis = true;
            resources.ApplyResources(this.labelPatientSettingsInfo, "labelPatientSettingsInfo");
            this.labelPatientSettingsInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelPatientSettingsInfo.Name = "labelPatientSettingsInfo";
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.panelButtonSeparator);
            this.panelBottom.Controls.Add(this.buttonEditPatientSettings);
            this.panelBottom.Name = "panelBottom";
            // 
            // panelButtonSeparator
            // 
            this.panelButtonSeparator.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.panelButtonSeparator, "panelButtonSeparator");
            this.panelButtonSeparator.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelButtonSeparator.Name = "panelButtonSeparator";
            // 
            // buttonEditPatientSettings
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.buttonEditPatientSettings.Appearance = appearance1;
            this.buttonEditPatientSettings.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonEditPatientSettings, "buttonEditPatientSettings");
            this.buttonEditPatientSettings.Name = "buttonEditPatientSettings";
            this.buttonEditPatientSettings.StyleLibraryName = "EP2StyleLibA";
            this.buttonEditPatientSettings.StyleSetName = "EP2_UltraButton_Action";
            this.buttonEditPatientSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tlpPatientSettings
            // 
            resources.ApplyResources(this.tlpPatientSettings, "tlpPatientSettings");
            this.tlpPatientSettings.Controls.Add(this.panelLeft, 0, 0);
            this.tlpPatientSettings.Controls.Add(this.panelRight, 1, 0);
            this.tlpPatientSettings.Name = "tlpPatientSettings";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Controls.Add(this.tlpReportSettings);
            this.panelLeft.Controls.Add(this.labelReportSettingsHeader);
            this.panelLeft.Name = "panelLeft";
            // 
            // tlpReportSettings
            // 
            resources.ApplyResources(this.tlpReportSettings, "tlpReportSettings");
            this.tlpReportSettings.Controls.Add(this.panelReportSettingsTitles, 0, 0);
            this.tlpReportSettings.Controls.Add(this.panelLargeLeakValues, 1, 0);
            this.tlpReportSettings.Name = "tlpReportSettings";
            // 
            // panelReportSettingsTitles
            // 
            resources.ApplyResources(this.panelReportSettingsTitles, "panelReportSettingsTitles");
            this.panelReportSettingsTitles.Controls.Add(this.labelDailyEventsTitle);
            this.panelReportSettingsTitles.Controls.Add(this.labelSummaryOfEventsTitle);
            this.panelReportSettingsTitles.Controls.Add(this.labelParetoGraphTitle);
            this.panelReportSettingsTitles.Controls.Add(this.label1);
            this.panelReportSettingsTitles.Controls.Add(this.labelLsValueTitle);
            this.panelReportSettingsTitles.Name = "panelReportSettingsTitles";
            // 
            // labelDailyEventsTitle
            // 
            this.labelDailyEventsTitle.AutoEllipsis = true;
            resources.ApplyResources(this.labelDailyEventsTitle, "labelDailyEventsTitle");
            this.labelDailyEventsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelDailyEventsTitle.Name = "labelDailyEventsTitle";
            // 
            // labelSummaryOfEventsTitle
            // 
            this.labelSummaryOfEventsTitle.AutoEllipsis = true;
            resources.ApplyResources(this.labelSummaryOfEventsTitle, "labelSummaryOfEventsTitle");
            this.labelSummaryOfEventsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelSummaryOfEventsTitle.Name = "labelSummaryOfEventsTitle";
            // 
            // labelParetoGraphTitle
            // 
            this.labelParetoGraphTitle.AutoEllipsis = true;
            resources.ApplyResources(this.labelParetoGraphTitle, "labelParetoGraphTitle");
            this.labelParetoGraphTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelParetoGraphTitle.Name = "labelParetoGraphTitle";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.label1.Name = "label1";
            // 
            // labelLsValueTitle
            // 
            this.labelLsValueTitle.AutoEllipsis = true;
            resources.ApplyResources(this.labelLsValueTitle, "labelLsValueTitle");
            this.labelLsValueTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelLsValueTitle.Name = "labelLsValueTitle";
            // 
            // panelLargeLeakValues
            // 
            resources.ApplyResources(this.panelLargeLeakValues, "panelLargeLeakValues");
            this.panelLargeLeakValues.Controls.Add(this.labelIncludeHistogram);
            this.panelLargeLeakValues.Controls.Add(this.labelLsValue);
            this.panelLargeLeakValues.Name = "panelLargeLeakValues";
            // 
            // labelIncludeHistogram
            // 
            this.labelIncludeHistogram.AutoEllipsis = true;
            resources.ApplyResources(this.labelIncludeHistogram, "labelIncludeHistogram");
            this.labelIncludeHistogram.Name = "labelIncludeHistogram";
            // 
            // labelLsValue
            // 
            this.labelLsValue.AutoEllipsis = true;
            resources.ApplyResources(this.labelLsValue, "labelLsValue");
            this.labelLsValue.Name = "labelLsValue";
            // 
            // labelReportSettingsHeader
            // 
            this.labelReportSettingsHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.labelReportSettingsHeader, "labelReportSettingsHeader");
            this.labelReportSettingsHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            this.labelReportSettingsHeader.Name = "labelReportSettingsHeader";
            // 
            // panelRight
            // 
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            // 
            // labelSpacer
            // 
            this.labelSpacer.AutoEllipsis = true;
            resources.ApplyResources(this.labelSpacer, "labelSpacer");
            this.labelSpacer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelSpacer.Name = "labelSpacer";
            // 
            // pageUnknown
            // 
            resources.ApplyResources(this.pageUnknown, "pageUnknown");
            this.pageUnknown.Name = "pageUnknown";
            // 
            // tlpTop
            // 
            resources.ApplyResources(this.tlpTop, "tlpTop");
            this.tlpTop.Controls.Add(this.btnExpand, 0, 0);
            this.tlpTop.Controls.Add(this.lblTitle, 0, 0);
            this.tlpTop.Controls.Add(this.buttonBack, 2, 0);
            this.tlpTop.Name = "tlpTop";
            // 
            // btnExpand
            // 
            appearance36.BorderColor = System.Drawing.Color.Transparent;
            appearance36.BorderColor2 = System.Drawing.Color.Transparent;
            appearance36.Image = resources.GetObject("appearance36.Image");
            resources.ApplyResources(appearance36.FontData, "appearance36.FontData");
            resources.ApplyResources(appearance36, "appearance36");
            appearance36.ForceApplyResources = "FontData|";
            this.btnExpand.Appearance = appearance36;
            this.btnExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.btnExpand, "btnExpand");
            this.btnExpand.Name = "btnExpand";
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.btnExpand.PressedAppearance = appearance2;
            this.btnExpand.ShowFocusRect = false;
            this.btnExpand.ShowOutline = false;
            this.btnExpand.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnExpand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            this.lblTitle.Name = "lblTitle";
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            appearance108.BackColor = System.Drawing.Color.Transparent;
            appearance108.BorderColor = System.Drawing.Color.Transparent;
            appearance108.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(155)))));
            resources.ApplyResources(appearance108.FontData, "appearance108.FontData");
            resources.ApplyResources(appearance108, "appearance108");
            appearance108.ForceApplyResources = "FontData|";
            this.buttonBack.Appearance = appearance108;
            this.buttonBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBack.ImageSize = new System.Drawing.Size(13, 13);
            this.buttonBack.Name = "buttonBack";
            appearance109.BackColor = System.Drawing.Color.Transparent;
            appearance109.BorderColor = System.Drawing.Color.Transparent;
            appearance109.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            resources.ApplyResources(appearance109.FontData, "appearance109.FontData");
            resources.ApplyResources(appearance109, "appearance109");
            appearance109.ForceApplyResources = "FontData|";
            this.buttonBack.PressedAppearance = appearance109;
            this.buttonBack.ShowFocusRect = false;
            this.buttonBack.ShowOutline = false;
            this.buttonBack.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // lblInfoMessage
            // 
            resources.ApplyResources(this.lblInfoMessage, "lblInfoMessage");
            this.lblInfoMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblInfoMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            this.lblInfoMessage.Name = "lblInfoMessage";
            // 
            // saveExportFile
            // 
            this.saveExportFile.DefaultExt = "exp";
            resources.ApplyResources(this.saveExportFile, "saveExportFile");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "PDF";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // patientTabs
            // 
            resources.ApplyResources(this.patientTabs, "patientTabs");
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(227)))), ((int)(((byte)(229)))));
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.patientTabs.Appearance = appearance5;
            this.patientTabs.Controls.Add(this.pageSharedControls);
            this.patientTabs.Controls.Add(this.pagePrescription);
            this.patientTabs.Controls.Add(this.pagePatientSettings);
            this.patientTabs.Controls.Add(this.pageHistory);
            this.patientTabs.Controls.Add(this.pagePatientMessages);
            this.patientTabs.Name = "patientTabs";
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.patientTabs.SelectedTabAppearance = appearance6;
            this.patientTabs.SharedControlsPage = this.pageSharedControls;
            this.patientTabs.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.patientTabs.TabHeaderAreaAppearance = appearance7;
            this.patientTabs.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowCompressed;
            ultraTab1.Key = "Prescription";
            ultraTab1.TabPage = this.pagePrescription;
            resources.ApplyResources(ultraTab1, "ultraTabPrescription");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "History";
            ultraTab2.TabPage = this.pageHistory;
            resources.ApplyResources(ultraTab2, "ultraTabHistory");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "PatientMessages";
            ultraTab3.TabPage = this.pagePatientMessages;
            resources.ApplyResources(ultraTab3, "ultraTabPatientMessages");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "PatientSettings";
            ultraTab4.TabPage = this.pagePatientSettings;
            resources.ApplyResources(ultraTab4, "ultraTabPatientSettings");
            ultraTab4.Visible = false;
            ultraTab4.ForceApplyResources = "";
            this.patientTabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.patientTabs.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.patientTabs_SelectedTabChanged);
            this.patientTabs.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.patientTabs_HelpRequested);
            // 
            // pageSharedControls
            // 
            resources.ApplyResources(this.pageSharedControls, "pageSharedControls");
            this.pageSharedControls.Name = "pageSharedControls";
            // 
            // tlpDemographics
            // 
            resources.ApplyResources(this.tlpDemographics, "tlpDemographics");
            this.tlpDemographics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.tlpDemographics.Controls.Add(this.fldIncludeHistogram, 5, 1);
            this.tlpDemographics.Controls.Add(this.fldLsValue, 5, 0);
            this.tlpDemographics.Controls.Add(this.lblLsValue, 4, 0);
            this.tlpDemographics.Controls.Add(this.fldPhysicianName, 3, 4);
            this.tlpDemographics.Controls.Add(this.lblPhysicianName, 2, 4);
            this.tlpDemographics.Controls.Add(this.lblPatientId, 0, 0);
            this.tlpDemographics.Controls.Add(this.lblFirstName, 0, 1);
            this.tlpDemographics.Controls.Add(this.lblLastName, 0, 2);
            this.tlpDemographics.Controls.Add(this.lblAddress, 0, 3);
            this.tlpDemographics.Controls.Add(this.lblHomePhone, 2, 0);
            this.tlpDemographics.Controls.Add(this.lblWorkPhone, 2, 1);
            this.tlpDemographics.Controls.Add(this.fldEmail, 3, 3);
            this.tlpDemographics.Controls.Add(this.fldAddress, 1, 3);
            this.tlpDemographics.Controls.Add(this.fldCellPhone, 3, 2);
            this.tlpDemographics.Controls.Add(this.lblCellPhone, 2, 2);
            this.tlpDemographics.Controls.Add(this.fldWorkPhone, 3, 1);
            this.tlpDemographics.Controls.Add(this.fldPatientId, 1, 0);
            this.tlpDemographics.Controls.Add(this.fldHomePhone, 3, 0);
            this.tlpDemographics.Controls.Add(this.lblEmail, 2, 3);
            this.tlpDemographics.Controls.Add(this.fldFirstName, 1, 1);
            this.tlpDemographics.Controls.Add(this.fldLastName, 1, 2);
            this.tlpDemographics.Controls.Add(this.labelIncludeHistogramTitle, 4, 1);
            this.tlpDemographics.Controls.Add(this.labelParetoGraph, 4, 2);
            this.tlpDemographics.Controls.Add(this.labelSummaryOfEvents, 4, 3);
            this.tlpDemographics.Controls.Add(this.labelDailyEvents, 4, 4);
            this.tlpDemographics.Name = "tlpDemographics";
            // 
            // fldIncludeHistogram
            // 
            this.fldIncludeHistogram.AutoEllipsis = true;
            resources.ApplyResources(this.fldIncludeHistogram, "fldIncludeHistogram");
            this.fldIncludeHistogram.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldIncludeHistogram.Name = "fldIncludeHistogram";
            // 
            // fldLsValue
            // 
            this.fldLsValue.AutoEllipsis = true;
            resources.ApplyResources(this.fldLsValue, "fldLsValue");
            this.fldLsValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLsValue.Name = "fldLsValue";
            // 
            // lblLsValue
            // 
            resources.ApplyResources(this.lblLsValue, "lblLsValue");
            this.lblLsValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblLsValue.Name = "lblLsValue";
            // 
            // fldPhysicianName
            // 
            this.fldPhysicianName.AutoEllipsis = true;
            resources.ApplyResources(this.fldPhysicianName, "fldPhysicianName");
            this.fldPhysicianName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhysicianName.Name = "fldPhysicianName";
            // 
            // lblPhysicianName
            // 
            resources.ApplyResources(this.lblPhysicianName, "lblPhysicianName");
            this.lblPhysicianName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblPhysicianName.Name = "lblPhysicianName";
            // 
            // lblPatientId
            // 
            resources.ApplyResources(this.lblPatientId, "lblPatientId");
            this.lblPatientId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblPatientId.Name = "lblPatientId";
            // 
            // lblFirstName
            // 
            resources.ApplyResources(this.lblFirstName, "lblFirstName");
            this.lblFirstName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblFirstName.Name = "lblFirstName";
            // 
            // lblLastName
            // 
            resources.ApplyResources(this.lblLastName, "lblLastName");
            this.lblLastName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblLastName.Name = "lblLastName";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblAddress.Name = "lblAddress";
            // 
            // lblHomePhone
            // 
            resources.ApplyResources(this.lblHomePhone, "lblHomePhone");
            this.lblHomePhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblHomePhone.Name = "lblHomePhone";
            // 
            // lblWorkPhone
            // 
            resources.ApplyResources(this.lblWorkPhone, "lblWorkPhone");
            this.lblWorkPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblWorkPhone.Name = "lblWorkPhone";
            // 
            // fldEmail
            // 
            this.fldEmail.AutoEllipsis = true;
            resources.ApplyResources(this.fldEmail, "fldEmail");
            this.fldEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldEmail.Name = "fldEmail";
            // 
            // fldAddress
            // 
            this.fldAddress.AutoEllipsis = true;
            resources.ApplyResources(this.fldAddress, "fldAddress");
            this.fldAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress.Name = "fldAddress";
            this.tlpDemographics.SetRowSpan(this.fldAddress, 2);
            // 
            // fldCellPhone
            // 
            this.fldCellPhone.AutoEllipsis = true;
            resources.ApplyResources(this.fldCellPhone, "fldCellPhone");
            this.fldCellPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCellPhone.Name = "fldCellPhone";
            // 
            // lblCellPhone
            // 
            resources.ApplyResources(this.lblCellPhone, "lblCellPhone");
            this.lblCellPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblCellPhone.Name = "lblCellPhone";
            // 
            // fldWorkPhone
            // 
            this.fldWorkPhone.AutoEllipsis = true;
            resources.ApplyResources(this.fldWorkPhone, "fldWorkPhone");
            this.fldWorkPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldWorkPhone.Name = "fldWorkPhone";
            // 
            // fldPatientId
            // 
            this.fldPatientId.AutoEllipsis = true;
            resources.ApplyResources(this.fldPatientId, "fldPatientId");
            this.fldPatientId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPatientId.Name = "fldPatientId";
            // 
            // fldHomePhone
            // 
            this.fldHomePhone.AutoEllipsis = true;
            resources.ApplyResources(this.fldHomePhone, "fldHomePhone");
            this.fldHomePhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldHomePhone.Name = "fldHomePhone";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblEmail.Name = "lblEmail";
            // 
            // fldFirstName
            // 
            this.fldFirstName.AutoEllipsis = true;
            resources.ApplyResources(this.fldFirstName, "fldFirstName");
            this.fldFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFirstName.Name = "fldFirstName";
            // 
            // fldLastName
            // 
            this.fldLastName.AutoEllipsis = true;
            resources.ApplyResources(this.fldLastName, "fldLastName");
            this.fldLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLastName.Name = "fldLastName";
            // 
            // labelIncludeHistogramTitle
            // 
            resources.ApplyResources(this.labelIncludeHistogramTitle, "labelIncludeHistogramTitle");
            this.labelIncludeHistogramTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelIncludeHistogramTitle.Name = "labelIncludeHistogramTitle";
            // 
            // labelParetoGraph
            // 
            resources.ApplyResources(this.labelParetoGraph, "labelParetoGraph");
            this.labelParetoGraph.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelParetoGraph.Name = "labelParetoGraph";
            // 
            // labelSummaryOfEvents
            // 
            resources.ApplyResources(this.labelSummaryOfEvents, "labelSummaryOfEvents");
            this.labelSummaryOfEvents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelSummaryOfEvents.Name = "labelSummaryOfEvents";
            // 
            // labelDailyEvents
            // 
            resources.ApplyResources(this.labelDailyEvents, "labelDailyEvents");
            this.labelDailyEvents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.labelDailyEvents.Name = "labelDailyEvents";
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            appearance123.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance123.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance123.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance123.FontData, "appearance123.FontData");
            resources.ApplyResources(appearance123, "appearance123");
            appearance123.ForceApplyResources = "FontData|";
            this.buttonEdit.Appearance = appearance123;
            this.buttonEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Padding = new System.Drawing.Size(7, 0);
            this.buttonEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonSeparator
            // 
            this.buttonSeparator.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonSeparator, "buttonSeparator");
            this.buttonSeparator.Name = "buttonSeparator";
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            appearance126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance126.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance126.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance126.FontData, "appearance126.FontData");
            resources.ApplyResources(appearance126, "appearance126");
            appearance126.ForceApplyResources = "FontData|";
            this.buttonExport.Appearance = appearance126;
            this.buttonExport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance29.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            this.buttonDelete.Appearance = appearance29;
            this.buttonDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonDownloadCard
            // 
            resources.ApplyResources(this.buttonDownloadCard, "buttonDownloadCard");
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance37.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance37.FontData, "appearance37.FontData");
            resources.ApplyResources(appearance37, "appearance37");
            appearance37.ForceApplyResources = "FontData|";
            this.buttonDownloadCard.Appearance = appearance37;
            this.buttonDownloadCard.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonDownloadCard.Name = "buttonDownloadCard";
            this.buttonDownloadCard.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonDownloadCard.Click += new System.EventHandler(this.buttonDownloadCard_Click);
            // 
            // flpButtons
            // 
            resources.ApplyResources(this.flpButtons, "flpButtons");
            this.flpButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.flpButtons.Controls.Add(this.buttonEdit);
            this.flpButtons.Controls.Add(this.buttonDelete);
            this.flpButtons.Controls.Add(this.buttonSeparator);
            this.flpButtons.Controls.Add(this.buttonExport);
            this.flpButtons.Controls.Add(this.ubPerfChk);
            this.flpButtons.Controls.Add(this.buttonDownloadCard);
            this.flpButtons.Name = "flpButtons";
            // 
            // ubPerfChk
            // 
            resources.ApplyResources(this.ubPerfChk, "ubPerfChk");
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance30.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance30.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            this.ubPerfChk.Appearance = appearance30;
            this.ubPerfChk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ubPerfChk.Name = "ubPerfChk";
            this.ubPerfChk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubPerfChk.Click += new System.EventHandler(this.ubPerfChk_Click);
            // 
            // historyGridItemBindingSource
            // 
            this.historyGridItemBindingSource.DataSource = typeof(Obtedex.EncoreBasic.Infrastructure.DataContainers.HistoryGridItem);
            // 
            // patientMessagesView1
            // 
            resources.ApplyResources(this.patientMessagesView1, "patientMessagesView1");
            this.patientMessagesView1.IsGridInEditMode = false;
            this.patientMessagesView1.Name = "patientMessagesView1";
            // 
            // PatientDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpButtons);
            this.Controls.Add(this.tlpDemographics);
            this.Controls.Add(this.patientTabs);
            this.Controls.Add(this.lblInfoMessage);
            this.Controls.Add(this.tlpTop);
            this.DoubleBuffered = true;
            this.Name = "PatientDetailView";
            this.Load += new System.EventHandler(this.PatientDetailView_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PatientDetailView_HelpRequested);
            this.Leave += new System.EventHandler(this.PatientDetailView_Leave);
            this.pagePrescription.ResumeLayout(false);
            this.pageHistory.ResumeLayout(false);
            this.pageHistory.PerformLayout();
            this.panelHistory.ResumeLayout(false);
            this.panelHistoryGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugHistory)).EndInit();
            this.panelHistorySectionHeader.ResumeLayout(false);
            this.pagePatientMessages.ResumeLayout(false);
            this.panelPatientMessages.ResumeLayout(false);
            this.pagePatientSettings.ResumeLayout(false);
            this.panelPatientSettings.ResumeLayout(false);
            this.panelPatientSettings.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.tlpPatientSettings.ResumeLayout(false);
            this.tlpPatientSettings.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.tlpReportSettings.ResumeLayout(false);
            this.tlpReportSettings.PerformLayout();
            this.panelReportSettingsTitles.ResumeLayout(false);
            this.panelLargeLeakValues.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.tlpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.patientTabs)).EndInit();
            this.patientTabs.ResumeLayout(false);
            this.tlpDemographics.ResumeLayout(false);
            this.tlpDemographics.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historyGridItemBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblInfoMessage;
        private System.Windows.Forms.BindingSource historyGridItemBindingSource;
        private System.Windows.Forms.SaveFileDialog saveExportFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl patientTabs;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage pageSharedControls;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pagePrescription;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageUnknown;
        private System.Windows.Forms.Panel panelPrescription;
        private System.Windows.Forms.TableLayoutPanel tlpDemographics;
        private System.Windows.Forms.Label fldIncludeHistogram;
        private System.Windows.Forms.Label fldLsValue;
        private System.Windows.Forms.Label lblLsValue;
        private System.Windows.Forms.Label fldPhysicianName;
        private System.Windows.Forms.Label lblPhysicianName;
        private System.Windows.Forms.Label lblPatientId;
        protected System.Windows.Forms.Label lblFirstName;
        protected System.Windows.Forms.Label lblLastName;
        protected System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblHomePhone;
        private System.Windows.Forms.Label lblWorkPhone;
        private System.Windows.Forms.Label fldEmail;
        protected System.Windows.Forms.Label fldAddress;
        private System.Windows.Forms.Label fldCellPhone;
        private System.Windows.Forms.Label lblCellPhone;
        private System.Windows.Forms.Label fldWorkPhone;
        private System.Windows.Forms.Label fldPatientId;
        private System.Windows.Forms.Label fldHomePhone;
        private System.Windows.Forms.Label lblEmail;
        protected System.Windows.Forms.Label fldFirstName;
        protected System.Windows.Forms.Label fldLastName;
        private System.Windows.Forms.Label labelIncludeHistogramTitle;
        private System.Windows.Forms.Label labelParetoGraph;
        private System.Windows.Forms.Label labelSummaryOfEvents;
        private System.Windows.Forms.Label labelDailyEvents;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pagePatientSettings;
        private Infragistics.Win.Misc.UltraButton buttonBack;
        private Infragistics.Win.Misc.UltraButton btnExpand;
        private Infragistics.Win.Misc.UltraButton buttonEdit;
        private System.Windows.Forms.Label buttonSeparator;
        private Infragistics.Win.Misc.UltraButton buttonExport;
        private Infragistics.Win.Misc.UltraButton buttonDelete;
        private Infragistics.Win.Misc.UltraButton buttonDownloadCard;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageHistory;
        private System.Windows.Forms.Panel panelHistory;
        private System.Windows.Forms.Panel panelHistoryGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugHistory;
        private System.Windows.Forms.Panel panelHistorySectionHeader;
        private System.Windows.Forms.Label lblInteractionHistory;
        private System.Windows.Forms.Panel panelPatientSettings;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Label labelPatientSettingsInfo;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelButtonSeparator;
        private Infragistics.Win.Misc.UltraButton buttonEditPatientSettings;
        private System.Windows.Forms.TableLayoutPanel tlpPatientSettings;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.TableLayoutPanel tlpReportSettings;
        private System.Windows.Forms.Panel panelReportSettingsTitles;
        private System.Windows.Forms.Label labelDailyEventsTitle;
        private System.Windows.Forms.Label labelSummaryOfEventsTitle;
        private System.Windows.Forms.Label labelParetoGraphTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLsValueTitle;
        private System.Windows.Forms.Panel panelLargeLeakValues;
        private System.Windows.Forms.Label labelIncludeHistogram;
        private System.Windows.Forms.Label labelLsValue;
        private System.Windows.Forms.Label labelReportSettingsHeader;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Label labelSpacer;
        private Infragistics.Win.Misc.UltraButton ubPerfChk;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pagePatientMessages;
        private System.Windows.Forms.Panel panelPatientMessages;
        private PatientMessagesView patientMessagesView1;
    }
}
