namespace Obtedex.EncoreBasic.PatientView
{
    partial class PatientListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private System.Windows.Forms.Label lblInfoText;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultragridPatientList;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientListView));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Patient", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gdcFirstName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gdcLastName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientID");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Address1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Address1", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn HomePhone = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HomePhone");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn CellPhone = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CellPhone");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn EMail = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMail");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn pGUIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GUID");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.lblInfoText = new System.Windows.Forms.Label();
            this.ultragridPatientList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.flpTopMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.ultrabuttonAddNew = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultragridPatientList)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.flpTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfoText
            // 
            resources.ApplyResources(this.lblInfoText, "lblInfoText");
            this.lblInfoText.AutoEllipsis = true;
            this.lblInfoText.BackColor = System.Drawing.Color.Transparent;
            this.lblInfoText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            this.lblInfoText.Name = "lblInfoText";
            // 
            // ultragridPatientList
            // 
            resources.ApplyResources(this.ultragridPatientList, "ultragridPatientList");
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Appearance = appearance1;
            this.ultragridPatientList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeaderLines = 2;
            gdcFirstName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            gdcFirstName.Header.VisiblePosition = 0;
            gdcFirstName.Hidden = true;
            gdcFirstName.Width = 48;
            gdcLastName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            gdcLastName.Header.VisiblePosition = 4;
            gdcLastName.Hidden = true;
            gdcLastName.Width = 58;
            NameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            NameColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance2.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(155)))));
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            NameColumn.CellAppearance = appearance2;
            NameColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            NameColumn.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWith;
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            NameColumn.Header.Appearance = appearance3;
            NameColumn.Header.Caption = resources.GetString("resource.Caption");
            NameColumn.Header.VisiblePosition = 1;
            NameColumn.MinWidth = 100;
            NameColumn.Width = 102;
            ID.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            ID.Header.Appearance = appearance4;
            ID.Header.Caption = resources.GetString("resource.Caption1");
            ID.Header.VisiblePosition = 2;
            ID.MinWidth = 50;
            ID.Width = 106;
            Address1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            Address1.Header.Appearance = appearance5;
            Address1.Header.Caption = resources.GetString("resource.Caption2");
            Address1.Header.VisiblePosition = 3;
            Address1.Width = 185;
            HomePhone.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            HomePhone.Header.Appearance = appearance6;
            HomePhone.Header.Caption = resources.GetString("resource.Caption3");
            HomePhone.Header.VisiblePosition = 5;
            HomePhone.MinWidth = 50;
            HomePhone.Width = 118;
            CellPhone.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            CellPhone.Header.Appearance = appearance7;
            CellPhone.Header.Caption = resources.GetString("resource.Caption4");
            CellPhone.Header.VisiblePosition = 6;
            CellPhone.MinWidth = 50;
            CellPhone.Width = 109;
            EMail.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            EMail.Header.Appearance = appearance8;
            EMail.Header.Caption = resources.GetString("resource.Caption5");
            EMail.Header.VisiblePosition = 8;
            EMail.MinWidth = 50;
            EMail.Width = 120;
            pGUIDColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            pGUIDColumn.Header.VisiblePosition = 7;
            pGUIDColumn.Hidden = true;
            pGUIDColumn.Width = 95;
            ultraGridBand1.Columns.AddRange(new object[] {
            gdcFirstName,
            gdcLastName,
            NameColumn,
            ID,
            Address1,
            HomePhone,
            CellPhone,
            EMail,
            pGUIDColumn});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            ultraGridBand1.Override.FilterCellAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            ultraGridBand1.Override.FilterRowAppearance = appearance10;
            this.ultragridPatientList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultragridPatientList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultragridPatientList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.ultragridPatientList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this.ultragridPatientList.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ultragridPatientList.DisplayLayout.MaxBandDepth = 1;
            this.ultragridPatientList.DisplayLayout.MaxColScrollRegions = 1;
            this.ultragridPatientList.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultragridPatientList.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;

            this.ultragridPatientList.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultragridPatientList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultragridPatientList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ultragridPatientList.DisplayLayout.Override.BorderStyleFilterCell = Infragistics.Win.UIElementBorderStyle.Raised;
            this.ultragridPatientList.DisplayLayout.Override.BorderStyleFilterRow = Infragistics.Win.UIElementBorderStyle.Raised;
            this.ultragridPatientList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.Word;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.CellAppearance = appearance18;
            this.ultragridPatientList.DisplayLayout.Override.CellPadding = 0;
            appearance20.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.FilterCellAppearance = appearance20;
            appearance21.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.FilterCellAppearanceActive = appearance21;
            this.ultragridPatientList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.ultragridPatientList.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.ultragridPatientList.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWith;
            this.ultragridPatientList.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            appearance22.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            resources.ApplyResources(appearance22, "appearance22");
            appearance22.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.FilterRowAppearance = appearance22;
            appearance23.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.FilterRowAppearanceActive = appearance23;
            this.ultragridPatientList.DisplayLayout.Override.FilterRowSpacingAfter = 1;
            this.ultragridPatientList.DisplayLayout.Override.FilterRowSpacingBefore = 1;
            this.ultragridPatientList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance25, "appearance25");
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            appearance25.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.ultragridPatientList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.BorderColor2 = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            resources.ApplyResources(appearance28, "appearance28");
            appearance28.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.RowAppearance = appearance28;
            this.ultragridPatientList.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(238)))), ((int)(((byte)(237)))));
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance29;
            this.ultragridPatientList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor2 = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.SelectedRowAppearance = appearance30;
            this.ultragridPatientList.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultragridPatientList.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultragridPatientList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultragridPatientList.DisplayLayout.Override.SpecialRowSeparator = Infragistics.Win.UltraWinGrid.SpecialRowSeparator.FilterRow;
            appearance31.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance31, "appearance31");
            appearance31.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.SpecialRowSeparatorAppearance = appearance31;
            this.ultragridPatientList.DisplayLayout.Override.SpecialRowSeparatorHeight = 1;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            resources.ApplyResources(appearance32, "appearance32");
            appearance32.ForceApplyResources = "FontData|";
            this.ultragridPatientList.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.ultragridPatientList.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultragridPatientList.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(240)))));
            appearance33.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            scrollBarLook2.Appearance = appearance33;
            appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(193)))), ((int)(((byte)(213)))));
            appearance35.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(240)))));
            appearance35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(240)))));
            resources.ApplyResources(appearance35.FontData, "appearance35.FontData");
            resources.ApplyResources(appearance35, "appearance35");
            appearance35.ForceApplyResources = "FontData|";
            scrollBarLook2.ButtonAppearance = appearance35;
            this.ultragridPatientList.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.ultragridPatientList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultragridPatientList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultragridPatientList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultragridPatientList.Name = "ultragridPatientList";
            this.ultragridPatientList.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultragridPatientList.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultragridPatientList.AfterCellActivate += new System.EventHandler(this.ultragridPatientList_AfterCellActivate);
            this.ultragridPatientList.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultragridPatientList_AfterSortChange);
            // 
            // panelHeader
            // 
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Controls.Add(this.flpTopMenu);
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            this.labelHeader.Name = "labelHeader";
            // 
            // flpTopMenu
            // 
            resources.ApplyResources(this.flpTopMenu, "flpTopMenu");
            this.flpTopMenu.BackColor = System.Drawing.Color.Transparent;
            this.flpTopMenu.Controls.Add(this.ultrabuttonAddNew);
            this.flpTopMenu.Name = "flpTopMenu";
            // 
            // ultrabuttonAddNew
            // 
            resources.ApplyResources(this.ultrabuttonAddNew, "ultrabuttonAddNew");
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderColor = System.Drawing.Color.Transparent;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            this.ultrabuttonAddNew.Appearance = appearance14;
            this.ultrabuttonAddNew.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultrabuttonAddNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultrabuttonAddNew.ImageSize = new System.Drawing.Size(13, 13);
            this.ultrabuttonAddNew.Name = "ultrabuttonAddNew";
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.ultrabuttonAddNew.PressedAppearance = appearance15;
            this.ultrabuttonAddNew.ShowFocusRect = false;
            this.ultrabuttonAddNew.ShowOutline = false;
            this.ultrabuttonAddNew.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultrabuttonAddNew.Click += new System.EventHandler(this.ultrabuttonAddNew_Click);
            // 
            // PatientListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.ultragridPatientList);
            this.Controls.Add(this.lblInfoText);
            this.DoubleBuffered = true;
            this.Name = "PatientListView";
            this.Load += new System.EventHandler(this.PatientListView_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PatientListView_HelpRequested);
            this.Leave += new System.EventHandler(this.PatientListView_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.ultragridPatientList)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.flpTopMenu.ResumeLayout(false);
            this.flpTopMenu.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.FlowLayoutPanel flpTopMenu;
        private Infragistics.Win.Misc.UltraButton ultrabuttonAddNew;
        private System.Windows.Forms.Label labelHeader;
    }
}
