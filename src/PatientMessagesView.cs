/*
 * Shows a patient's device messages in two editable grids: one for predefined (canned) messages
 * and one for at most two free-text custom messages. Initialize creates the presenter and, if
 * messaging is supported, loads data through SetGridToEditMode, which calls PopulateFormData to
 * fetch a PatientMessageSet, turn it into DataTables and configure the grid columns. Edit, Cancel
 * and Save all leave through SetGridToEditMode, which reloads from the presenter each time, so
 * unsaved edits are dropped on Cancel. Save runs every grid row through ValidateGridRow, keeps the
 * rows whose state is On, and saves them only if the presenter accepts the whole set. Cell event
 * handlers copy combo choices into hidden ID columns, lock or unlock dependent cells, and cap
 * custom text at 90 UTF-8 bytes. Initialize must run before any other member, because presenter,
 * patientMessage and currentPatientGuid are set there and read everywhere else.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Encore.BL.Facades;
using Encore.DataContainers.Security;
using Encore.Logger;
using Encore.PatientDeviceMessage.Contract;
using Encore.Utilities;
using EncoreLite.DataContainers;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.DataCardUtilitiesView;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.InfrastructureView;
using Obtedex.EncoreBasic.PatientPresenter;
using Obtedex.EncoreBasic.PatientViewInterface;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Message = Encore.PatientDeviceMessage.Contract.Message;

namespace Obtedex.EncoreBasic.PatientView
{
    /// <summary>
    /// Passive view for PatientMessagesPresenter. The presenter does the loading, validating and
    /// saving; this control does the grid binding and the cell-level edit rules.
    /// </summary>
    public class PatientMessagesView : UserControl, IPatientMessagesView
    {
        /// <summary>
        /// Value written into RecurrenceCount when a row's interval is changed from Once to a
        /// repeating interval in either grid's CellChange handler.
        /// </summary>
        private const int MIN_RECURRENCE_COUNT = 2;
        /// <summary>
        /// Input mask token shared by the EffectiveDate columns and the date editor built in
        /// GetUltraCalendarControl, so the cell and its editor use the same format.
        /// </summary>
        private const string DATE_MASK = "{date}";
        /// <summary>
        /// Number of custom-message rows the custom grid shows. CreateEmptyRowsForCustomMessages
        /// pads the loaded list up to this count.
        /// </summary>
        private const int maxCustomMessages = 2;
        /// <summary>
        /// Upper limit on a custom message's UTF-8 byte length (not its character count), enforced
        /// while typing in ugCustomMessages_CellChange.
        /// </summary>
        private const int maxBytesforCustomMessageAllowed = 90;
        /// <summary>
        /// Used only for validation error strings in ValidateGridRow. Captions and message texts
        /// come from the separate component resource manager below.
        /// </summary>
        private readonly ResourceManager resourceManager = new ResourceManager("Obtedex.EncoreBasic.PatientView.Properties.Resources", typeof(PatientMessagesView).Assembly);
        private InfoMessageView infoMessage;
        /// <summary>
        /// Last custom text whose UTF-8 length was within the limit. It is kept as the prefix when
        /// trimming over-long input, and one value is shared by both custom rows.
        /// </summary>
        private string lastEnteredTextWithin90Bytes = String.Empty;
        /// <summary>
        /// Set loaded by the latest PopulateFormData call. CheckIfRowHasChanged compares edited
        /// rows against it, and SetGridToEditMode and RestoreMessage read its MessageInteraction.
        /// </summary>
        private PatientMessageSet patientMessage;
        /// <summary>
        /// Assigned only when the patient supports messaging, so it keeps the previous patient's
        /// value after an unsupported patient is set.
        /// </summary>
        private Guid currentPatientGuid;
        /// <summary>
        /// Recreated on every Initialize call, so each patient switch gets a fresh presenter.
        /// </summary>
        private PatientMessagesPresenter presenter;
        /// <summary>
        /// Supplies column captions, enum display texts, canned message texts ("DCM_MSGID_" keys)
        /// and delivery status text.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resource = new ComponentResourceManager(typeof(PatientMessagesView));


        /// <summary>
        /// Loads no data. Initialize or SetPatientGuid must be called before the buttons or grids
        /// are used.
        /// </summary>
        public PatientMessagesView()
        {
            InitializeComponent();
            AddInitializeRequiredControls();
            IsGridInEditMode = false;
            // Lets the content panel grow with its content and scroll when the control is smaller
            // than the two grids.
            pnlGrid.AutoScroll = true;
            pnlGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlGrid.AutoSize = true;
        }

        /// <summary>
        /// Each patient switch runs the full Initialize path: a new presenter, a support check and
        /// a reload.
        /// </summary>
        public void SetPatientGuid(Guid patientGuid)
        {
            Initialize(patientGuid);
        }

        /// <summary>
        /// The support check decides between the notice-only layout and the full messaging layout.
        /// </summary>
        public void Initialize(Guid patientGuid)
        {
            presenter = new PatientMessagesPresenter(this);

            if (presenter.CheckIfPatientMessagesSupported(patientGuid))
            {
                // Show all the Patient Messaging UI Elements and hide the message.
                HideAllUIElementsandShowMessage(false);
                // Must be set before SetGridToEditMode, because PopulateFormData fetches messages
                // by this guid.
                currentPatientGuid = patientGuid;
                // Loads the data in view mode. DisableUIElements then hides both warning labels
                // that the load path may have left visible.
                SetGridToEditMode(false);
                DisableUIElements();
            }
            else
            {
                // Hide the all the Patient Messaging UI Elements and show the message.
                HideAllUIElementsandShowMessage(true);
            }
        }

        /// <summary>
        /// A value of true means the patient is unsupported: every messaging control is hidden and
        /// only lblNoNirvana is shown. A value of false does the reverse.
        /// </summary>
        private void HideAllUIElementsandShowMessage(bool isVisible)
        {
            labelPatientMessages.Visible = !isVisible;
            infoMessage.Visible = !isVisible;
            chkTurnoffGridMsgs.Visible = !isVisible;
            lblPredefinedMessages.Visible = !isVisible;
            ugPatientMessages.Visible = !isVisible;
            pnlButtons.Visible = !isVisible;
            chkClearFactoryMessages.Visible = !isVisible;
            txtClearFactoryWarning.Visible = !isVisible;
            lblNoNirvana.Visible = isVisible;

            // The custom-message section is also gated by the presenter. When it is not allowed,
            // it stays hidden whatever isVisible is.
            if (presenter.CustomMessagesCanBeDisplayed())
            {
                lblCustomMessage.Visible = !isVisible;
                ugCustomMessages.Visible = !isVisible;
                lblMessageTextBoxWarning.Visible = !isVisible;
            }
            else
            {
                lblCustomMessage.Visible = false;
                ugCustomMessages.Visible = false;
                lblMessageTextBoxWarning.Visible = false;
            }
        }

        /// <summary>
        /// A manual method to add controls that are required for this view that are not added by Visual Studio
        /// </summary>
        private void AddInitializeRequiredControls()
        {
            // infoMessage is built in code rather than in InitializeComponent. It is added to
            // pnlGrid and laid out from this view's resources under the "infoMessage" key.
            infoMessage = new InfoMessageView();
            pnlGrid.Controls.Add(infoMessage);
            // 
            // infoMessage
            // 
            resource.ApplyResources(infoMessage, "infoMessage");
            infoMessage.BackColor = Color.Transparent;
            infoMessage.Name = "infoMessage";
        }

        private void RestoreMessage()
        {
            // The resource key is the DeliveryStatus enum name, and its localized text fills the
            // format placeholder in "PatientMessageDeliveryStatus". This reads
            // patientMessage.MessageInteraction, so it depends on PopulateFormData having run
            // first.
            infoMessage.Message = String.Format(resource.GetString("PatientMessageDeliveryStatus"), resource.GetString(patientMessage.MessageInteraction.DeliveryStatus.ToString()));
            // Every refresh resets the notice and the clear-factory warning to the success
            // colours.
            infoMessage.InfoForeColor = EncoreBasicColor.SuccessForeColor;
            infoMessage.InfoBackColor = EncoreBasicColor.SuccessBackColor;
            txtClearFactoryWarning.ForeColor = EncoreBasicColor.SuccessForeColor;
            txtClearFactoryWarning.BackColor = EncoreBasicColor.SuccessBackColor;
        }

        private void LaunchSendRxWindow()
        {
            try
            {
                // The dialog opens with the patient-message tab first, then the prescription tab.
                DataCardUtilTabs[] tabs = new DataCardUtilTabs[2];
                tabs[0] = DataCardUtilTabs.PatientMessage;
                tabs[1] = DataCardUtilTabs.Prescription;

                DataCardUtilsView dataCardUtilsView = new DataCardUtilsView(currentPatientGuid, tabs);
                // The modal dialog is given the hosting form's size and location. It is disposed
                // once ShowDialog returns.
                EditViewLayer.ShowDialog(dataCardUtilsView, this.FindForm().Size, this.FindForm().Location);
                dataCardUtilsView.Dispose();
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so btnSend_Click still refreshes the data
                // and leaves edit mode afterwards.
                Type declaringType = MethodBase.GetCurrentMethod().DeclaringType;
                Log.LogError("Error delivering Prescription.", ex, declaringType);
            }
        }

        private void DisableUIElements()
        {
            // Used after the initial load: the check boxes stay inactive until Edit is pressed,
            // and both warnings start hidden.
            chkClearFactoryMessages.Enabled = false;
            chkTurnoffGridMsgs.Enabled = false;
            txtClearFactoryWarning.Visible = false;
            lblMessageTextBoxWarning.Visible = false;
        }

        private void SetGridToEditMode(bool isGridEditMode)
        {
            // Set before PopulateFormData because the column setup and the InitializeRow handlers
            // read this flag while the grids bind.
            IsGridInEditMode = isGridEditMode;
            // Reloads from the presenter every time, which is how Cancel discards edits and how
            // Save shows the stored result.
            PopulateFormData();
            btnCancel.Visible = isGridEditMode;
            btnSave.Visible = isGridEditMode;
            // Edit and Send are offered only outside edit mode, and Save and Cancel only inside
            // it.
            btnEdit.Visible = !isGridEditMode;
            btnSend.Visible = !isGridEditMode;
            chkClearFactoryMessages.Enabled = isGridEditMode;
            chkTurnoffGridMsgs.Enabled = isGridEditMode;
            // Expected end date is shown only in view mode. In edit mode it is hidden because the
            // editable values it depends on may change.
            ugPatientMessages.DisplayLayout.Bands[0].Columns["ExpectedEndDate"].Hidden = isGridEditMode;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["ExpectedEndDate"].Hidden = isGridEditMode;

            if (patientMessage.MessageInteraction != null)
            {
                // Send is enabled only when the stored interaction's delivery status is Active,
                // which btnSave_Click sets on every successful save.
                btnSend.Enabled = patientMessage.MessageInteraction.DeliveryStatus == MessageStatus.Active;
                // The stored clear-factory flag is shown only in view mode. Entering edit mode
                // unchecks it, so the user must opt in again before saving.
                chkClearFactoryMessages.Checked = !isGridEditMode && patientMessage.MessageInteraction.ClearFactoryMessages;
            }
            chkTurnoffGridMsgs.Checked = false;
            // This sets the column-level default. In edit mode, ugCustomMessages_InitializeRow
            // then locks individual cells of rows whose state is Off.
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageText"].CellActivation = isGridEditMode ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit
                                                                                                  : Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].CellActivation = isGridEditMode ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit
                                                                                                  : Infragistics.Win.UltraWinGrid.Activation.Disabled;

            // Only the effective date is opened on the canned grid here. Its message text is
            // disabled permanently in AdjustCannedMessageGridHeadersAndHideColumns.
            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].CellActivation = isGridEditMode ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit
                                                                                                  : Infragistics.Win.UltraWinGrid.Activation.Disabled;
            RestoreMessage();
        }

        private void PopulateFormData()
        {
            // The same message list feeds both tables. GetDataTableFromList also appends blank
            // custom messages to it, so patientMessage.Messages includes that padding afterwards.
            patientMessage = presenter.GetPatientMessageSet(currentPatientGuid);
            // The canned table is built first, and that call already pads the custom messages, so
            // the custom table below contains the padded rows too.
            ugPatientMessages.DataSource = GetDataTableFromList(patientMessage.Messages, MessageType.CannedMessage);
            ugPatientMessages.DataBind();

            ugCustomMessages.DataSource = GetDataTableFromList(patientMessage.Messages, MessageType.CustomMessage);
            ugCustomMessages.DataBind();

            // Columns exist only after DataBind, so captions, editors and hidden columns can only
            // be set here.
            AdjustGridHeadersAndHideColumns();
        }

        private void AdjustGridHeadersAndHideColumns()
        {
            try
            {
                AdjustCannedMessageGridHeadersAndHideColumns();
                AdjustCustomMessageGridHeadersAndHideColumns();
            }
            catch (Exception ex)
            {
                // A configuration failure, such as a missing column key, is shown to the user
                // instead of aborting the load.
                MessageBox.Show(ex.Message);
            }
        }

        private void AdjustCannedMessageGridHeadersAndHideColumns()
        {
            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageText"].Header.Caption = resource.GetString("dgResults_MessageTextHeader");
            // Canned message text is fixed resource text, so it is not editable in any mode.
            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageText"].CellActivation = Activation.Disabled;
            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageText"].MinWidth = 590;

            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageState"].Header.Caption = resource.GetString("dgResults_MessageStateHeader");
            // Each column gets its own new combo editor. The items carry enum integers as data
            // values, which the AfterCellUpdate handlers copy into the hidden ID columns.
            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageState"].EditorControl = GetMessageStateUltraComboBoxEditor();
            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageState"].Style = ColumnStyle.DropDownList;

            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].Header.Caption = resource.GetString("dgResults_FirstDisplayDateHeader");
            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].EditorControl = GetUltraCalendarControl();
            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].Style = ColumnStyle.Date;
            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].MaskInput = DATE_MASK;
            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].PadChar = ' ';
            ugPatientMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].PromptChar = '_';

            ugPatientMessages.DisplayLayout.Bands[0].Columns["Interval"].Header.Caption = resource.GetString("dgResults_DisplayFrequencyHeader");
            ugPatientMessages.DisplayLayout.Bands[0].Columns["Interval"].EditorControl = GetMessageFrequencyUltraComboBoxEditor();
            ugPatientMessages.DisplayLayout.Bands[0].Columns["Interval"].Style = ColumnStyle.DropDownList;

            ugPatientMessages.DisplayLayout.Bands[0].Columns["RecurrenceCount"].Header.Caption = resource.GetString("dgResults_NumberofTimesHeader");
            // The count column uses a numeric editor limited to three digits.
            ugPatientMessages.DisplayLayout.Bands[0].Columns["RecurrenceCount"].EditorControl = GetTextBox();

            ugPatientMessages.DisplayLayout.Bands[0].Columns["ExpectedEndDate"].Header.Caption = resource.GetString("dgResults_ExpectedEndDateHeader");
            
            // These helper columns are hidden but still read by ValidateGridRow and the cell
            // handlers, so they must stay in the table.
            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageID"].Hidden = true;
            ugPatientMessages.DisplayLayout.Bands[0].Columns["MessageStateID"].Hidden = true;
            ugPatientMessages.DisplayLayout.Bands[0].Columns["IntervalID"].Hidden = true;
            ugPatientMessages.DisplayLayout.Bands[0].Columns["PreemptMessage"].Hidden = true;

            // The grid accepts edits only in edit mode, on top of the per-column activation set in
            // SetGridToEditMode.
            ugPatientMessages.DisplayLayout.Override.AllowUpdate = IsGridInEditMode ? DefaultableBoolean.True : DefaultableBoolean.False;
            ugPatientMessages.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            // Makes the RowError and SetColumnError values set in ValidateGridRow visible: a red
            // cell border and the error background on the row.
            ugPatientMessages.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugPatientMessages.DisplayLayout.Override.DataErrorCellAppearance.BorderColor = Color.Red;
            ugPatientMessages.DisplayLayout.Override.DataErrorRowAppearance.BackColor = EncoreBasicColor.ErrorBackColor;

            List<string> listOfColumnsToIgnore = new List<string> { "MessageID", "MessageStateID", "IntervalID", "PreemptMessage" };
            // Minimum widths are computed for the visible columns only.
            ViewUtilities.SetMinGridColumnSizes(ugPatientMessages, listOfColumnsToIgnore);

            // sort the band
            ugPatientMessages.DisplayLayout.Bands[0].SortedColumns.Clear();
            // The second argument false means ascending, so canned messages are listed in
            // MessageID order.
            ugPatientMessages.DisplayLayout.Bands[0].SortedColumns.Add("MessageID", false);

        }

        

        private void AdjustCustomMessageGridHeadersAndHideColumns() 
        {
            // Taller rows give room for the multi-line text editor set below.
            ugCustomMessages.DisplayLayout.Bands[0].Override.DefaultRowHeight = 40;
            
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageText"].Header.Caption = resource.GetString("dgResults_MessageTextHeader");
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageText"].EditorControl = GetCustomMessageTextBoxEditor();
            // Hardcoding a minimum width since this Column has to be big enough to display a 
            // large enough string.
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageText"].MinWidth = 590;
            // Lets a custom message wrap inside its cell. The editor from
            // GetCustomMessageTextBoxEditor provides multi-line editing.
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageText"].CellMultiLine = DefaultableBoolean.True;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageState"].Header.Caption = resource.GetString("dgResults_MessageStateHeader");
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageState"].EditorControl = GetMessageStateUltraComboBoxEditor();
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageState"].Style = ColumnStyle.DropDownList;

            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].Header.Caption = resource.GetString("dgResults_FirstDisplayDateHeader");
            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].EditorControl = GetUltraCalendarControl();
            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].Style = ColumnStyle.Date;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].MaskInput = DATE_MASK;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].PadChar = ' ';
            ugCustomMessages.DisplayLayout.Bands[0].Columns["EffectiveDate"].PromptChar = '_';

            ugCustomMessages.DisplayLayout.Bands[0].Columns["Interval"].Header.Caption = resource.GetString("dgResults_DisplayFrequencyHeader");
            ugCustomMessages.DisplayLayout.Bands[0].Columns["Interval"].EditorControl = GetMessageFrequencyUltraComboBoxEditor();
            ugCustomMessages.DisplayLayout.Bands[0].Columns["Interval"].Style = ColumnStyle.DropDownList;

            ugCustomMessages.DisplayLayout.Bands[0].Columns["RecurrenceCount"].Header.Caption = resource.GetString("dgResults_NumberofTimesHeader");
            ugCustomMessages.DisplayLayout.Bands[0].Columns["RecurrenceCount"].EditorControl = GetTextBox();

            ugCustomMessages.DisplayLayout.Bands[0].Columns["ExpectedEndDate"].Header.Caption = resource.GetString("dgResults_ExpectedEndDateHeader");

            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageID"].Hidden = true;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["MessageStateID"].Hidden = true;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["IntervalID"].Hidden = true;
            ugCustomMessages.DisplayLayout.Bands[0].Columns["PreemptMessage"].Hidden = true;

            // Same rules as the canned grid. Unlike that grid, this one keeps its bound order and
            // does not sort.
            ugCustomMessages.DisplayLayout.Override.AllowUpdate = IsGridInEditMode ? DefaultableBoolean.True : DefaultableBoolean.False;
            ugCustomMessages.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            ugCustomMessages.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugCustomMessages.DisplayLayout.Override.DataErrorCellAppearance.BorderColor = Color.Red;
            ugCustomMessages.DisplayLayout.Override.DataErrorRowAppearance.BackColor = EncoreBasicColor.ErrorBackColor;

            List<string> listOfColumnsToIgnore = new List<string> { "MessageID", "MessageStateID", "IntervalID", "PreemptMessage" };
            ViewUtilities.SetMinGridColumnSizes(ugCustomMessages, listOfColumnsToIgnore);
        }

        // Since we need to edit the MessageText in line. Replacing the normal TextBox Cell Control With 
        // a multiline TextBox Cell Control
        private UltraTextEditor GetCustomMessageTextBoxEditor()
        {
            // This editor is assigned to the custom MessageText column, where the text is typed in
            // place.
            UltraTextEditor textBox = new UltraTextEditor();
            textBox.Multiline = true;
            textBox.WordWrap = true;
            // Setting the border style since it looks broken otherwise
            textBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;           
            // A new instance is returned on each call, so the column owns its own editor.
            return textBox;
        }
        private UltraDateTimeEditor GetUltraCalendarControl()
        {
            // Uses the same DATE_MASK and mask display mode as the EffectiveDate columns, so the
            // editor and the cell show the same format.
            UltraDateTimeEditor ultraDateTimeEditor = new UltraDateTimeEditor();
            ultraDateTimeEditor.DisplayStyle = EmbeddableElementDisplayStyle.Default;            
            ultraDateTimeEditor.MaskInput = DATE_MASK;
            ultraDateTimeEditor.ReadOnly = true;
            ultraDateTimeEditor.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            return ultraDateTimeEditor;
        }
        private UltraNumericEditor GetTextBox()
        {
            // Mask "nnn" accepts up to three digits. Raw mode keeps the value free of mask
            // literals in both data and display.
            return new UltraNumericEditor { MaskInput = "nnn", MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw, MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw };
        }

        private UltraComboEditor GetMessageFrequencyUltraComboBoxEditor()
        {
            UltraComboEditor messageFrequencyComboBox = new UltraComboEditor();
            // One item per MessageIntervalDays value: the data value is the enum integer and the
            // text is the resource string named after the enum value.
            IList<GenericListItem> specListItems = PresenterUtilities.PopulateListFromEnum(typeof(MessageIntervalDays));
            foreach (GenericListItem genericListItem in specListItems)
            {
                messageFrequencyComboBox.Items.Add(new ValueListItem(genericListItem.DataID, resource.GetString(genericListItem.DataValue)));
            }
            // Unlike the state combo, this one sets its drop-down style explicitly. The grid
            // column is still styled as a drop-down list.
            messageFrequencyComboBox.DropDownStyle = DropDownStyle.DropDown;
            return messageFrequencyComboBox;

        }

        private UltraComboEditor GetMessageStateUltraComboBoxEditor()
        {
            UltraComboEditor messageStateComboBox = new UltraComboEditor();
            // Built the same way as the frequency combo, from the MessageState enum.
            IList<GenericListItem> specListItems = PresenterUtilities.PopulateListFromEnum(typeof(MessageState));
            foreach (GenericListItem genericListItem in specListItems)
            {
                messageStateComboBox.Items.Add(new ValueListItem(genericListItem.DataID, resource.GetString(genericListItem.DataValue)));
            }
            return messageStateComboBox;
        }

        /// <summary>
        /// Builds the grid's bound table for one message type. Each enum is stored twice: as
        /// localized text for display and as an integer ID that the save path reads.
        /// </summary>
        private object GetDataTableFromList(List<Message> messages, MessageType messageType)
        {
            DataTable messageDataTable = new DataTable();

            //Define all columns present in the list.
            DataColumn dataColumMessageID = new DataColumn("MessageID", typeof(int));
            DataColumn dataColumn1MessageText = new DataColumn("MessageText", typeof(string));
            DataColumn dataColumn2MessageState = new DataColumn("MessageState", typeof(string));
            DataColumn dataColumn3MessageStateID = new DataColumn("MessageStateID", typeof(int));
            DataColumn dataColumn4EffectiveDate = new DataColumn("EffectiveDate", typeof(string));
            DataColumn dataColumn5Interval = new DataColumn("Interval", typeof(string));
            DataColumn dataColumn5IntervalID = new DataColumn("IntervalID", typeof(int));
            DataColumn dataColumn6RecurrenceCount = new DataColumn("RecurrenceCount", typeof(int));
            DataColumn dataColumn7ExpectedEndDate = new DataColumn("ExpectedEndDate", typeof(string));
            DataColumn dataColumn8PreemptMessage = new DataColumn("PreemptMessage", typeof(bool));

            // Add all the columns to the table
            messageDataTable.Columns.Add(dataColumMessageID);
            messageDataTable.Columns.Add(dataColumn1MessageText);
            messageDataTable.Columns.Add(dataColumn2MessageState);
            messageDataTable.Columns.Add(dataColumn3MessageStateID);
            messageDataTable.Columns.Add(dataColumn4EffectiveDate);
            messageDataTable.Columns.Add(dataColumn5Interval);
            messageDataTable.Columns.Add(dataColumn5IntervalID);
            messageDataTable.Columns.Add(dataColumn6RecurrenceCount);
            messageDataTable.Columns.Add(dataColumn7ExpectedEndDate);
            messageDataTable.Columns.Add(dataColumn8PreemptMessage);

            // If less than maxCustomMessages Custom Messages are defined, add blank rows.
            CreateEmptyRowsForCustomMessages(messages);

            // To the above defined columns, add data from the our object
            foreach (Message msg in messages)
            {
                if (msg.MessageType == messageType)
                {
                    DataRow row = messageDataTable.NewRow();

                    // An unset date (DateTime.MinValue) becomes an empty string, both for display
                    // and for the canned text format below.
                    string effectiveDate = msg.EffectiveDate != DateTime.MinValue ? msg.EffectiveDate.ToShortDateString() : string.Empty;
                    // A missing ID becomes 0. The padding rows carry 0 as well, which
                    // ValidateGridRow maps back to null for custom messages.
                    row["MessageID"] = msg.MessageID ?? 0;

                    // if the message is a canned message get the text from resource file, else read the message from the message text 
                    if (messageType == MessageType.CannedMessage)
                    {
                        // Text is the resource "DCM_MSGID_<id>". A preemptive message with a date
                        // gets that date formatted into the text, for example message 7 becomes
                        // DCM_MSGID_7 filled with its short date. A preemptive message without a
                        // date gets the "Datestring" resource text instead. Any other message uses
                        // the resource text unchanged.
                        row["MessageText"] = (msg.PreemptiveMessage && msg.EffectiveDate != DateTime.MinValue) ? string.Format(resource.GetString("DCM_MSGID_" + msg.MessageID), effectiveDate) : (msg.PreemptiveMessage && msg.EffectiveDate == DateTime.MinValue) ? string.Format(resource.GetString("DCM_MSGID_" + msg.MessageID), resource.GetString("Datestring")) : resource.GetString("DCM_MSGID_" + msg.MessageID);
                    }
                    else
                    {
                        // Custom messages show their own stored text rather than a resource text.
                        row["MessageText"] = msg.MessageText;
                    }
                    row["MessageState"] = resource.GetString(msg.MessageState.ToString());
                    row["MessageStateID"] = (int)msg.MessageState;
                    row["EffectiveDate"] = effectiveDate;
                    row["Interval"] = resource.GetString(msg.RecurrenceInterval.ToString());
                    row["IntervalID"] = (int)msg.RecurrenceInterval;
                    // A Once interval always shows a count of 1, whatever count is stored.
                    row["RecurrenceCount"] = msg.RecurrenceInterval == MessageIntervalDays.Once ? 1 : msg.RecurrenceCount;
                    row["ExpectedEndDate"] = msg.ExpectedEndDate == DateTime.MinValue ? string.Empty : msg.ExpectedEndDate.ToShortDateString();
                    row["PreemptMessage"] = msg.PreemptiveMessage;

                    // Now add the row to the data table
                    messageDataTable.Rows.Add(row);
                }
            }
            return messageDataTable;
        }

        /// <summary>
        /// Since we always display two rows for Custom Messages, this method creates temporary blank
        /// rows to the display code.
        /// </summary>
        /// <param name="messages"></param>
        private void CreateEmptyRowsForCustomMessages(List<Message> messages)
        {
            // Pads the list to maxCustomMessages custom entries, for example adding two blanks
            // when none are stored and one when a single one is stored. Nothing is added at two or
            // more.
            List<Message> customMessages = messages.Where(message => message.MessageType == MessageType.CustomMessage).ToList();
            int currentNumberOfCustomMessages = customMessages.Count;

            if (currentNumberOfCustomMessages < maxCustomMessages)
            {
                for (int i = currentNumberOfCustomMessages; i < maxCustomMessages; i++)
                {
                    Message newMessage = new Message();
                    newMessage.MessageText = string.Empty;
                    // Padding rows start Off, so in edit mode ugCustomMessages_InitializeRow locks
                    // them until the user switches the state On.
                    newMessage.MessageState = MessageState.Off;
                    newMessage.MessageType = MessageType.CustomMessage;
                    newMessage.MessageID = 0;
                    newMessage.PreemptiveMessage = false;
                    newMessage.RecurrenceCount = 1;
                    newMessage.RecurrenceInterval = MessageIntervalDays.Once;
                    messages.Add(newMessage);
                }
            }
        }

        private PatientMessageSet BuildMessageListFromUI()
        {
            // Canned messages come before custom ones. Only rows whose state is On are included,
            // and building the set also writes validation errors onto every grid row.
            PatientMessageSet patientMessageSet = new PatientMessageSet();

            List<Message> messages = new List<Message>();
            messages.AddRange(GetChangedValidMessages(MessageType.CannedMessage));
            messages.AddRange(GetChangedValidMessages(MessageType.CustomMessage));

            // The interaction records the clear-factory choice and stamps the current user,
            // company and UTC time.
            patientMessageSet.MessageInteraction = new MessageInteraction
                {
                    ClearFactoryMessages = chkClearFactoryMessages.Checked,
                    CreatedByPersonID = CurrentEncoreIdentity.UserId,
                    InteractionCompanyID = CurrentEncoreIdentity.CompanyId,
                    InteractionTime = DateTime.UtcNow,
                    PatientID = Convert.ToInt32(1)
                };
            patientMessageSet.Messages = messages;

            return patientMessageSet;
        }

        /// <summary>
        /// Converts a row from the grid into a message object and validates
        /// it.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        private Message ValidateGridRow(UltraGridRow row, MessageType messageType)
        {
            // Values are read from the hidden ID columns, not the localized display columns. When
            // the turn-off box is checked, every row's state is forced to the enum value 0.
            Message message = new Message
                {
                    MessageID = Convert.ToInt32(row.Cells["MessageID"].Value),
                    MessageState = (MessageState)(chkTurnoffGridMsgs.Checked ? 0 : Utility.GetSafeInt(row.Cells["MessageStateID"].Value)),
                    EffectiveDate = Utility.GetSafeDateTime(row.Cells["EffectiveDate"].Value),
                    RecurrenceInterval = (MessageIntervalDays)Utility.GetSafeInt(row.Cells["IntervalID"].Value),
                    RecurrenceCount = (Utility.GetSafeInt(row.Cells["IntervalID"].Value) == 0) ? 1 : Utility.GetSafeInt(row.Cells["RecurrenceCount"].Value),
                    MessageType = messageType
                };

            // A custom row with ID 0, either a padding row or a blank one, is treated as having no
            // stored ID.
            if(messageType == MessageType.CustomMessage)
            {
                if(message.MessageID == 0)
                {
                    message.MessageID = null;
                }
            }

            // The text is read before the change check so the comparison sees the edited text.
            message.MessageText = Utility.GetSafeString(row.Cells["MessageText"].Value);

            // We only validate the row if it has been changed.
            bool hasRowChanged = CheckIfRowHasChanged(message, messageType);

            // Only changed rows go to the presenter for validation. A changed custom row then
            // loses its ID, so it is saved without one.
            if (hasRowChanged)
            {
                message.ValidationResults = presenter.ValidateMessage(message);
                if (messageType == MessageType.CustomMessage)
                {
                    message.MessageID = default(int?);
                }
            }
            else
            {
                // Unchanged messages are valid anyway
                message.ValidationResults = new List<MessageValidationResult> { MessageValidationResult.Ok };
            }

            // Set Error for UI 
            DataRowView dataRowView = row.ListObject as DataRowView;
            // Errors from an earlier save attempt are cleared first, so only this attempt's
            // problems remain on the row.
            dataRowView.Row.ClearErrors();

            // Every result other than Ok counts as an error.
            List<MessageValidationResult> validationErrors = message.ValidationResults.Where(o => !o.Equals(MessageValidationResult.Ok)).ToList();

            if (validationErrors.Count > 0)
            {
                // Any error marks the row. Only count, date and blank-text errors also mark a
                // specific cell, so other results show on the row alone.
                dataRowView.Row.RowError = resourceManager.GetString("RowError");
                foreach (var validationError in validationErrors)
                {
                    switch (validationError)
                    {
                        case MessageValidationResult.InvalidCount:
                            dataRowView.Row.SetColumnError("RecurrenceCount", resourceManager.GetString("InvalidCountError"));
                            break;

                        case MessageValidationResult.InvalidDate:
                            dataRowView.Row.SetColumnError("EffectiveDate", resourceManager.GetString("InvalidDateError"));
                            break;

                        case MessageValidationResult.InvalidMessageTextBlank:
                            dataRowView.Row.SetColumnError("MessageText", resourceManager.GetString("InvalidMessageTextBlank"));
                            break;
                    }
                }
            }

            // The preemptive flag is copied from the hidden column and plays no part in the change
            // check above.
            message.PreemptiveMessage = Utility.GetSafeBoolean(row.Cells["PreemptMessage"].Value);

            return message;
        }


        /// <summary>
        /// Checks if the grid row has changed.
        /// The row is usually unchanged if set to OFF and the message id matches 
        /// the one in the column.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        /// 
        private bool CheckIfRowHasChanged(Message msg, MessageType messageType)
        {
            // Rows that are Off, or a null message, count as unchanged, so they skip validation
            // and are dropped later by the On filter.
            if ((msg == null) || (msg.MessageState == MessageState.Off))
            {
                return false;
            }

            bool isRowChanged = true;

            // Compares only against stored messages of the same type, including the padding rows,
            // which are Off and so never match.
            List<Message> patientMessages = patientMessage.Messages.Where(message => message.MessageType == messageType).ToList();

            foreach (Message resultMessage in patientMessages)
            {
                // A row is unchanged if it matches any stored message that is not Off. For
                // example, a row switched from Off to On finds no matching On message and is
                // therefore validated.
                if (Message.CompareEncodableBits(msg, resultMessage) && resultMessage.MessageState != MessageState.Off)
                {
                    isRowChanged = false;
                    break;
                }
            }
            return isRowChanged;
        }

        /// <summary>
        /// Converts the grid to message objects for messages that are not empty 
        /// and are ON. 
        /// The interval is handled in the on after select row event.
        /// The canned messages will always have a message since we only turn it ON and OFF 
        /// not delete it. 
        /// We create the Empty rows for custom messages when the Patient Data Changed Event is fired 
        /// during Patient Switching.
        /// Doing this when the grid is in the load is hard because we use
        /// processPatient at load instead of DataBind too frequently.
        /// 
        /// </summary>
        /// <param name="messageType"></param>
        /// <returns></returns>
        private List<Message> GetChangedValidMessages(MessageType messageType)
        {
            // Picks the grid for the requested type, converts and validates every row, then keeps
            // only the On messages.
            List<Message> resultMessages = new List<Message>();

            UltraGrid currentGrid = new UltraGrid();
            switch (messageType)
            {
                case MessageType.CannedMessage:
                    currentGrid = ugPatientMessages;
                    break;
                case MessageType.CustomMessage:
                    currentGrid = ugCustomMessages;
                    break;
            }

            // Every row is validated here, including ones that are filtered out next, so their
            // error markings are refreshed as well.
            resultMessages = currentGrid.Rows.Cast<UltraGridRow>().Select(row => this.ValidateGridRow(row, messageType)).ToList();

            //Messages that are On, are meant to be processed again.
            resultMessages = resultMessages.Where(message => message.MessageState == MessageState.On).ToList();

            return resultMessages;
        }

        public EncoreIdentity CurrentEncoreIdentity
        {
            get
            {
                // Read on every access, so the interaction is stamped with whoever is signed in
                // when Save is pressed.
                return SecurityFacade.CurrentIdentity;
            }
        }

        /// <summary>
        /// Read by the column setup, both InitializeRow handlers and
        /// ugCustomMessages_BeforeExitEditMode.
        /// </summary>
        public bool IsGridInEditMode { get; set; }

        private void ugPatientMessages_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // In edit mode, rows whose state is Off have their date, interval and count locked.
            // Preemptive rows lock interval and count and get a warning tooltip in any mode.
            if (e.Row.IsDataRow)
            {
                if (this.IsGridInEditMode)
                {
                    int message = Utility.GetSafeInt((e.Row.Cells["MessageStateID"].Value));

                    if (message == (int)MessageState.Off)
                    {
                        e.Row.Cells["EffectiveDate"].Activation = Activation.NoEdit;
                        e.Row.Cells["Interval"].Activation = Activation.NoEdit;
                        e.Row.Cells["RecurrenceCount"].Activation = Activation.NoEdit;
                    }
                }
                if (Utility.GetSafeBoolean(e.Row.Cells["PreemptMessage"].Value))
                {
                    e.Row.Cells["MessageText"].ToolTipText = resource.GetString("PreemptiveWarning");

                    e.Row.Cells["Interval"].Activation = Activation.NoEdit;
                    e.Row.Cells["RecurrenceCount"].Activation = Activation.NoEdit;
                }
            }
        }

        private void ugPatientMessages_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The combo stores its integer data value in the edited cell. It is copied into the
            // hidden ID column, which is what ValidateGridRow reads.
            switch (e.Cell.Column.Key)
            {
                case "MessageState":
                    e.Cell.Row.Cells["MessageStateID"].Value = Utility.GetSafeInt(e.Cell.Value);
                    break;
                    
                case "Interval":
                    MessageIntervalDays selectedInterval = (MessageIntervalDays)Utility.GetSafeInt(e.Cell.Value);
                    e.Cell.Row.Cells["IntervalID"].Value = (int)selectedInterval;
                    // Choosing Once resets the count to 1. Any other interval keeps the current
                    // count.
                    e.Cell.Row.Cells["RecurrenceCount"].Value =
                        (selectedInterval == MessageIntervalDays.Once)
                                     ? 1
                                     : e.Cell.Row.Cells["RecurrenceCount"].Value;
                    break;
            }
        }

        /// <summary>
        /// CellChange fires while the cell is still being edited, so the new choice is read from
        /// the combo's selected item rather than from the cell value.
        /// </summary>
        private void ugPatientMessages_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "MessageState":
                    // Switching to On unlocks the date, the interval (unless the row is
                    // preemptive) and the count (unless IntervalID is Once). Switching to Off does
                    // not re-lock cells here.
                    if (Utility.GetSafeInt(((ValueListItem)((UltraComboEditor)e.Cell.EditorControlResolved).Items.ValueList.SelectedItem).DataValue) == (int)MessageState.On)
                    {
                        e.Cell.Row.Cells["EffectiveDate"].Activation = Activation.AllowEdit;
                        if (!Utility.GetSafeBoolean(e.Cell.Row.Cells["PreemptMessage"].Value)) 
                            e.Cell.Row.Cells["Interval"].Activation = Activation.AllowEdit;

                        if (Utility.GetSafeInt(e.Cell.Row.Cells["IntervalID"].Value) != (int)MessageIntervalDays.Once)
                        {
                            e.Cell.Row.Cells["RecurrenceCount"].Activation = Activation.AllowEdit;
                        }
                    }
                    break;

                case "Interval":
                    // Choosing Once locks the count. Any other choice unlocks it and sets it to
                    // MIN_RECURRENCE_COUNT, which is 2.
                    if (Utility.GetSafeInt(((ValueListItem)((UltraComboEditor)e.Cell.EditorControlResolved).Items.ValueList.SelectedItem).DataValue) == (int)MessageIntervalDays.Once)
                    {
                        e.Cell.Row.Cells["RecurrenceCount"].Activation = Activation.NoEdit;
                    }
                    else
                    {
                        e.Cell.Row.Cells["RecurrenceCount"].Activation = Activation.AllowEdit;
                        e.Cell.Row.Cells["RecurrenceCount"].Value = MIN_RECURRENCE_COUNT;
                    }
                    break;

                case "EffectiveDate":
                    // For a preemptive message the visible text is rebuilt from the
                    // "DCM_MSGID_<id>" resource with the newly picked date, as
                    // GetDataTableFromList does at load.
                    if (Utility.GetSafeBoolean(e.Cell.Row.Cells["PreemptMessage"].Value))
                    {
                        e.Cell.Row.Cells["MessageText"].Value = String.Format(resource.GetString("DCM_MSGID_" + e.Cell.Row.Cells["MessageID"].Value.ToString()), Utility.GetSafeDateTime(((UltraDateTimeEditor)e.Cell.EditorControlResolved).Value).ToShortDateString());
                    }
                    break;
            }
        }

        private void ugCustomMessages_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "MessageText":
                    // Byte length is measured on the cell's current editor text. Example: if the
                    // last fitting text is 89 bytes and "a" is typed, the result is 90 bytes,
                    // which is stored and shows the warning. A further "b" makes 91 bytes, so the
                    // text is trimmed back to the 90-byte version.
                    string enteredText = Utility.GetSafeString(e.Cell.Row.Cells["MessageText"].Text);

                    UTF8Encoding encoding = new UTF8Encoding();
                    int byteCount = encoding.GetByteCount(enteredText);

                    if (byteCount <= maxBytesforCustomMessageAllowed)
                    {

                        lastEnteredTextWithin90Bytes = enteredText;

                        // The warning is shown when the text is exactly at the limit and hidden
                        // when it is below it.
                        if (byteCount == maxBytesforCustomMessageAllowed)
                        {
                            lblMessageTextBoxWarning.Visible = true;
                        }
                        else
                        {
                            lblMessageTextBoxWarning.Visible = false;
                        }
                    }

                    StringBuilder stringBuilder = new StringBuilder(lastEnteredTextWithin90Bytes);

                    if (byteCount > maxBytesforCustomMessageAllowed)
                    {
                        lblMessageTextBoxWarning.Visible = true;
                        string wholeString = e.Cell.Row.Cells["MessageText"].Text;
                        // A text that does not go on from the last fitting one (a paste over it,
                        // or another row) is trimmed from its start instead.
                        if (!wholeString.StartsWith(lastEnteredTextWithin90Bytes, StringComparison.Ordinal))
                        {
                            stringBuilder.Clear();
                        }
                        // The characters after the kept prefix are appended one at a time, and
                        // each is kept only if the total stays within 90 bytes. A later, smaller
                        // character can still fit after a larger one was skipped: with 89 bytes
                        // kept, pasting "éa" drops the 2-byte "é" and keeps "a".
                        string cutoffString = wholeString.Substring(stringBuilder.Length);
                        char[] cutOffStringCharacters = cutoffString.ToCharArray();
                        foreach (char character in cutOffStringCharacters)
                        {
                            if (encoding.GetByteCount(stringBuilder.ToString() + character) <= maxBytesforCustomMessageAllowed)
                            {
                                stringBuilder.Append(character);
                            }
                        }

                        // Writes the trimmed text back, then puts the caret at its end and keeps
                        // the cell active so typing can continue.
                        e.Cell.Row.Cells["MessageText"].Value = stringBuilder.ToString();
                        e.Cell.Row.Cells["MessageText"].SelStart = e.Cell.Row.Cells["MessageText"].Text.Length;
                        ugCustomMessages.ActiveCell = e.Cell.Row.Cells["MessageText"];
                        ugCustomMessages.ActiveCell.SelStart = e.Cell.Row.Cells["MessageText"].Text.Length;
                    }
                    break;

                case "MessageState":
                    // Switching a custom row On unlocks its text, date and interval, and also its
                    // count unless IntervalID is Once.
                    if (Utility.GetSafeInt(((ValueListItem)((UltraComboEditor)e.Cell.EditorControlResolved).Items.ValueList.SelectedItem).DataValue) == (int)MessageState.On)
                    {
                        e.Cell.Row.Cells["MessageText"].Activation = Activation.AllowEdit;
                        e.Cell.Row.Cells["EffectiveDate"].Activation = Activation.AllowEdit;
                        e.Cell.Row.Cells["Interval"].Activation = Activation.AllowEdit;
                        if (Utility.GetSafeInt(e.Cell.Row.Cells["IntervalID"].Value) != (int)MessageIntervalDays.Once)
                        {
                            e.Cell.Row.Cells["RecurrenceCount"].Activation = Activation.AllowEdit;
                        }
                    }
                    break;

                case "Interval":
                    // Same rule as the canned grid: Once locks the count, and any other interval
                    // unlocks it at MIN_RECURRENCE_COUNT.
                    if (Utility.GetSafeInt(((ValueListItem)((UltraComboEditor)e.Cell.EditorControlResolved).Items.ValueList.SelectedItem).DataValue) == (int)MessageIntervalDays.Once)
                    {
                        e.Cell.Row.Cells["RecurrenceCount"].Activation = Activation.NoEdit;
                    }
                    else
                    {
                        e.Cell.Row.Cells["RecurrenceCount"].Activation = Activation.AllowEdit;
                        e.Cell.Row.Cells["RecurrenceCount"].Value = MIN_RECURRENCE_COUNT;

                    }
                    break;
            }
        }

        private void ugCustomMessages_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // In edit mode, rows whose state is Off, including the padding rows, have every
            // editable cell locked until the state is switched On.
            if (e.Row.IsDataRow)
            {
                if (this.IsGridInEditMode)
                {
                    int message = Utility.GetSafeInt((e.Row.Cells["MessageStateID"].Value));

                    if (message == (int)MessageState.Off)
                    {
                        e.Row.Cells["MessageText"].Activation = Activation.NoEdit;
                        e.Row.Cells["EffectiveDate"].Activation = Activation.NoEdit;
                        e.Row.Cells["Interval"].Activation = Activation.NoEdit; 
                        e.Row.Cells["RecurrenceCount"].Activation = Activation.NoEdit;
                    }
                }
            }
        }

        private void ugCustomMessages_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Keeps the hidden MessageStateID and IntervalID columns in step with the combos, as
            // on the canned grid.
            switch (e.Cell.Column.Key)
            {
                case "MessageState":
                    e.Cell.Row.Cells["MessageStateID"].Value = Utility.GetSafeInt(e.Cell.Value);
                    break;
                case "Interval":
                    MessageIntervalDays selectedInterval = (MessageIntervalDays)Utility.GetSafeInt(e.Cell.Value);
                    e.Cell.Row.Cells["IntervalID"].Value = (int)selectedInterval;
                    e.Cell.Row.Cells["RecurrenceCount"].Value =
                        (selectedInterval == MessageIntervalDays.Once) 
                                     ? 1 
                                     : e.Cell.Row.Cells["RecurrenceCount"].Value;
                    break;
            }
        }

        private void ugCustomMessages_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // Leaving the custom text cell in edit mode hides the byte-limit warning. CellChange
            // shows it again if the text is still at or over the limit.
            if (this.IsGridInEditMode)
            {
                UltraGrid grid = sender as UltraGrid;
                if (grid != null && grid.ActiveCell != null)
                {
                    string columnName = grid.ActiveCell.Column.Key;
                    if (columnName == "MessageText")
                    {
                        if (lblMessageTextBoxWarning.Visible)
                        {
                            lblMessageTextBoxWarning.Visible = false;
                        }
                    }
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Reloads the stored messages and opens them for editing.
            SetGridToEditMode(true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any cell still being edited, so the last typed value is in the bound row
                // before it is read.
                ugPatientMessages.Update();
                ugCustomMessages.Update();

                PatientMessageSet updatedPatientMessage = BuildMessageListFromUI();
                // Row-level errors are already set by BuildMessageListFromUI. If the set is
                // invalid, the view stays in edit mode with those errors visible.
                bool isValid = presenter.ValidateMessages(updatedPatientMessage.Messages);
            
                if (isValid)
                {
                    // If we save, it needs to be send again
                    updatedPatientMessage.MessageInteraction.DeliveryStatus = MessageStatus.Active;
                    // Every successful save marks the interaction Active, which enables Send after
                    // the reload.
                    updatedPatientMessage.MessageInteraction.DeliveryStateTime = DateTime.UtcNow;
                    presenter.SavePatientMessages(updatedPatientMessage, currentPatientGuid);
                    // Repopulate the grid so that the row counts are correct after the stored procedure run.
                    EventManager.RaisePatientDataChanged(this, new DisplayPatientEventArgs(currentPatientGuid));
                    // Leaving edit mode reloads from the presenter, so the grids show the stored
                    // result rather than the edited rows.
                    SetGridToEditMode(false);
                }
            }
            catch (Exception ex)
            {
                // The grid stays in edit mode with the user's values.
                Log.LogError(ex.Message, ex, GetType());
                // The failure is logged and shown, and the view stays in edit mode with the user's
                // values.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Edits are discarded by reloading the stored data in view mode.
            SetGridToEditMode(false);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            LaunchSendRxWindow();
            // Repopulate the grid so that the row counts are correct after the stored procedure run.
            EventManager.RaisePatientDataChanged(this, new DisplayPatientEventArgs(currentPatientGuid));
            // Runs however the dialog ended, including after an error that LaunchSendRxWindow
            // logged.
            SetGridToEditMode(false);
        }

        private void chkTurnoffGirdMsgs_CheckedChanged(object sender, EventArgs e)
        {
            // Disables both grids while checked. ValidateGridRow also reads this box and overrides
            // every row's state.
            ugPatientMessages.Enabled = !chkTurnoffGridMsgs.Checked;
            ugCustomMessages.Enabled = !chkTurnoffGridMsgs.Checked;
        }

        private void chklClearFactoryMessages_CheckedChanged(object sender, EventArgs e)
        {
            // The warning is visible only while the clear-factory box is checked.
            txtClearFactoryWarning.Visible = chkClearFactoryMessages.Checked;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created binding sources. The grids and labels are
            // disposed through the base control's child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientMessagesView));
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.customMessagesItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelPatientMessages = new System.Windows.Forms.Label();
            this.txtClearFactoryWarning = new System.Windows.Forms.TextBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnSave = new Infragistics.Win.Misc.UltraButton();
            this.btnEdit = new Infragistics.Win.Misc.UltraButton();
            this.btnSend = new Infragistics.Win.Misc.UltraButton();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.lblMessageTextBoxWarning = new System.Windows.Forms.Label();
            this.chkClearFactoryMessages = new System.Windows.Forms.CheckBox();
            this.ugCustomMessages = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblCustomMessage = new System.Windows.Forms.Label();
            this.lblPredefinedMessages = new System.Windows.Forms.Label();
            this.ugPatientMessages = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.chkTurnoffGridMsgs = new System.Windows.Forms.CheckBox();
            this.lblNoNirvana = new System.Windows.Forms.Label();
            this.panelSpacer = new System.Windows.Forms.Panel();
            this.patientMessagesItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.customMessagesItemBindingSource)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCustomMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPatientMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientMessagesItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPatientMessages
            // 
            resources.ApplyResources(this.labelPatientMessages, "labelPatientMessages");
            this.labelPatientMessages.BackColor = System.Drawing.Color.FromArgb(202, 220, 235);
            this.labelPatientMessages.ForeColor = System.Drawing.Color.FromArgb(0, 82, 149);
            this.labelPatientMessages.Name = "labelPatientMessages";
            // 
            // txtClearFactoryWarning
            // 
            resources.ApplyResources(this.txtClearFactoryWarning, "txtClearFactoryWarning");
            this.txtClearFactoryWarning.BackColor = System.Drawing.Color.White;
            this.txtClearFactoryWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtClearFactoryWarning.Name = "txtClearFactoryWarning";
            this.txtClearFactoryWarning.ReadOnly = true;
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnSend);
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnCancel
            // 
            appearance33.BackColor = System.Drawing.Color.FromArgb(223, 140, 25);
            appearance33.BorderColor = System.Drawing.Color.FromArgb(103, 86, 65);
            appearance33.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Appearance = appearance33;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleLibraryName = "EP2StyleLibA";
            this.btnCancel.StyleSetName = "EP2_UltraButton_Action";
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            appearance34.BackColor = System.Drawing.Color.FromArgb(223, 140, 25);
            appearance34.BorderColor = System.Drawing.Color.FromArgb(103, 86, 65);
            appearance34.ForeColor = System.Drawing.Color.White;
            this.btnSave.Appearance = appearance34;
            this.btnSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.StyleLibraryName = "EP2StyleLibA";
            this.btnSave.StyleSetName = "EP2_UltraButton_Action";
            this.btnSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            appearance35.BackColor = System.Drawing.Color.FromArgb(223, 140, 25);
            appearance35.BorderColor = System.Drawing.Color.FromArgb(103, 86, 65);
            appearance35.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Appearance = appearance35;
            this.btnEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.StyleLibraryName = "EP2StyleLibA";
            this.btnEdit.StyleSetName = "EP2_UltraButton_Action";
            this.btnEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSend
            // 
            appearance36.BackColor = System.Drawing.Color.FromArgb(223, 140, 25);
            appearance36.BorderColor = System.Drawing.Color.FromArgb(103, 86, 65);
            appearance36.ForeColor = System.Drawing.Color.White;
            this.btnSend.Appearance = appearance36;
            this.btnSend.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.StyleLibraryName = "EP2StyleLibA";
            this.btnSend.StyleSetName = "EP2_UltraButton_Action";
            this.btnSend.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // pnlGrid
            // 
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.BackColor = System.Drawing.Color.White;
            this.pnlGrid.Controls.Add(this.labelPatientMessages);
            this.pnlGrid.Controls.Add(this.txtClearFactoryWarning);
            this.pnlGrid.Controls.Add(this.pnlButtons);
            this.pnlGrid.Controls.Add(this.lblMessageTextBoxWarning);
            this.pnlGrid.Controls.Add(this.chkClearFactoryMessages);
            this.pnlGrid.Controls.Add(this.ugCustomMessages);
            this.pnlGrid.Controls.Add(this.lblCustomMessage);
            this.pnlGrid.Controls.Add(this.lblPredefinedMessages);
            this.pnlGrid.Controls.Add(this.ugPatientMessages);
            this.pnlGrid.Controls.Add(this.chkTurnoffGridMsgs);
            this.pnlGrid.Controls.Add(this.lblNoNirvana);
            this.pnlGrid.Controls.Add(this.panelSpacer);
            this.pnlGrid.Name = "pnlGrid";
            // 
            // lblMessageTextBoxWarning
            // 
            resources.ApplyResources(this.lblMessageTextBoxWarning, "lblMessageTextBoxWarning");
            this.lblMessageTextBoxWarning.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblMessageTextBoxWarning.Name = "lblMessageTextBoxWarning";
            // 
            // chkClearFactoryMessages
            // 
            resources.ApplyResources(this.chkClearFactoryMessages, "chkClearFactoryMessages");
            this.chkClearFactoryMessages.Name = "chkClearFactoryMessages";
            this.chkClearFactoryMessages.UseVisualStyleBackColor = true;
            this.chkClearFactoryMessages.CheckedChanged += new System.EventHandler(this.chklClearFactoryMessages_CheckedChanged);
            // 
            // ugCustomMessages
            // 
            resources.ApplyResources(this.ugCustomMessages, "ugCustomMessages");
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugCustomMessages.DisplayLayout.Appearance = appearance20;
            this.ugCustomMessages.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugCustomMessages.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugCustomMessages.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCustomMessages.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCustomMessages.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
            this.ugCustomMessages.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugCustomMessages.DisplayLayout.GroupByBox.Hidden = true;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCustomMessages.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            this.ugCustomMessages.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCustomMessages.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugCustomMessages.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugCustomMessages.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugCustomMessages.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCustomMessages.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.ugCustomMessages.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCustomMessages.DisplayLayout.Override.CellAppearance = appearance25;
            this.ugCustomMessages.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCustomMessages.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            appearance27.BackColor = System.Drawing.Color.FromArgb(244, 245, 247);
            appearance27.BorderColor = System.Drawing.Color.Transparent;
            appearance27.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "";
            this.ugCustomMessages.DisplayLayout.Override.HeaderAppearance = appearance27;
            this.ugCustomMessages.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.BorderColor2 = System.Drawing.Color.Transparent;
            this.ugCustomMessages.DisplayLayout.Override.RowAppearance = appearance28;
            appearance29.BackColor = System.Drawing.Color.FromArgb(234, 238, 237);
            this.ugCustomMessages.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance29;
            this.ugCustomMessages.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor2 = System.Drawing.Color.Transparent;
            this.ugCustomMessages.DisplayLayout.Override.SelectedRowAppearance = appearance30;
            this.ugCustomMessages.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugCustomMessages.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugCustomMessages.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugCustomMessages.DisplayLayout.Override.SpecialRowSeparator = Infragistics.Win.UltraWinGrid.SpecialRowSeparator.FilterRow;
            appearance31.BorderColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.ugCustomMessages.DisplayLayout.Override.SpecialRowSeparatorAppearance = appearance31;
            this.ugCustomMessages.DisplayLayout.Override.SpecialRowSeparatorHeight = 1;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCustomMessages.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.ugCustomMessages.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugCustomMessages.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugCustomMessages.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCustomMessages.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCustomMessages.Name = "ugCustomMessages";
            this.ugCustomMessages.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ugCustomMessages.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ugCustomMessages.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCustomMessages_AfterCellUpdate);
            this.ugCustomMessages.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugCustomMessages_InitializeRow);
            this.ugCustomMessages.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCustomMessages_CellChange);
            this.ugCustomMessages.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ugCustomMessages_BeforeExitEditMode);
            // 
            // lblCustomMessage
            // 
            resources.ApplyResources(this.lblCustomMessage, "lblCustomMessage");
            this.lblCustomMessage.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCustomMessage.Name = "lblCustomMessage";
            // 
            // lblPredefinedMessages
            // 
            resources.ApplyResources(this.lblPredefinedMessages, "lblPredefinedMessages");
            this.lblPredefinedMessages.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPredefinedMessages.Name = "lblPredefinedMessages";
            // 
            // ugPatientMessages
            // 
            resources.ApplyResources(this.ugPatientMessages, "ugPatientMessages");
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPatientMessages.DisplayLayout.Appearance = appearance6;
            this.ugPatientMessages.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugPatientMessages.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugPatientMessages.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPatientMessages.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPatientMessages.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.ugPatientMessages.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugPatientMessages.DisplayLayout.GroupByBox.Hidden = true;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPatientMessages.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.ugPatientMessages.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPatientMessages.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugPatientMessages.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugPatientMessages.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugPatientMessages.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPatientMessages.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.ugPatientMessages.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPatientMessages.DisplayLayout.Override.CellAppearance = appearance11;
            this.ugPatientMessages.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPatientMessages.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.BackColor = System.Drawing.Color.FromArgb(244, 245, 247);
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "";
            this.ugPatientMessages.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ugPatientMessages.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.BorderColor2 = System.Drawing.Color.Transparent;
            this.ugPatientMessages.DisplayLayout.Override.RowAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.FromArgb(234, 238, 237);
            this.ugPatientMessages.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance15;
            this.ugPatientMessages.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor2 = System.Drawing.Color.Transparent;
            this.ugPatientMessages.DisplayLayout.Override.SelectedRowAppearance = appearance16;
            this.ugPatientMessages.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugPatientMessages.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugPatientMessages.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugPatientMessages.DisplayLayout.Override.SpecialRowSeparator = Infragistics.Win.UltraWinGrid.SpecialRowSeparator.FilterRow;
            appearance17.BorderColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.ugPatientMessages.DisplayLayout.Override.SpecialRowSeparatorAppearance = appearance17;
            this.ugPatientMessages.DisplayLayout.Override.SpecialRowSeparatorHeight = 1;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPatientMessages.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.ugPatientMessages.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugPatientMessages.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            appearance1.BackColor = System.Drawing.Color.FromArgb(230, 238, 240);
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            scrollBarLook1.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.FromArgb(168, 193, 213);
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(230, 238, 240);
            appearance2.ForeColor = System.Drawing.Color.FromArgb(230, 238, 240);
            scrollBarLook1.ButtonAppearance = appearance2;
            this.ugPatientMessages.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.ugPatientMessages.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPatientMessages.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPatientMessages.Name = "ugPatientMessages";
            this.ugPatientMessages.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ugPatientMessages.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ugPatientMessages.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugPatientMessages_AfterCellUpdate);
            this.ugPatientMessages.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPatientMessages_InitializeRow);
            this.ugPatientMessages.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugPatientMessages_CellChange);
            // 
            // chkTurnoffGridMsgs
            // 
            resources.ApplyResources(this.chkTurnoffGridMsgs, "chkTurnoffGridMsgs");
            this.chkTurnoffGridMsgs.Name = "chkTurnoffGridMsgs";
            this.chkTurnoffGridMsgs.UseVisualStyleBackColor = true;
            this.chkTurnoffGridMsgs.CheckedChanged += new System.EventHandler(this.chkTurnoffGirdMsgs_CheckedChanged);
            // 
            // lblNoNirvana
            // 
            resources.ApplyResources(this.lblNoNirvana, "lblNoNirvana");
            this.lblNoNirvana.Name = "lblNoNirvana";
            // 
            // panelSpacer
            // 
            resources.ApplyResources(this.panelSpacer, "panelSpacer");
            this.panelSpacer.Name = "panelSpacer";
            // 
            // PatientMessagesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Name = "PatientMessagesView";
            ((System.ComponentModel.ISupportInitialize)(this.customMessagesItemBindingSource)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCustomMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPatientMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientMessagesItemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent, disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource customMessagesItemBindingSource;
        private System.Windows.Forms.Label labelPatientMessages;
        private System.Windows.Forms.TextBox txtClearFactoryWarning;
        private System.Windows.Forms.Panel pnlButtons;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnSave;
        private Infragistics.Win.Misc.UltraButton btnEdit;
        private Infragistics.Win.Misc.UltraButton btnSend;
        private System.Windows.Forms.Panel pnlGrid;
        /// <summary>
        /// Byte-limit warning for custom text, shown by ugCustomMessages_CellChange and hidden on
        /// leaving the cell, on reload and on patient switch.
        /// </summary>
        private System.Windows.Forms.Label lblMessageTextBoxWarning;
        /// <summary>
        /// Its checked state is sent with the next save as ClearFactoryMessages. It is editable
        /// only in edit mode.
        /// </summary>
        private System.Windows.Forms.CheckBox chkClearFactoryMessages;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCustomMessages;
        private System.Windows.Forms.Label lblCustomMessage;
        private System.Windows.Forms.Label lblPredefinedMessages;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPatientMessages;
        /// <summary>
        /// Checking this disables both grids and forces every saved row's state to the enum value
        /// 0.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTurnoffGridMsgs;
        /// <summary>
        /// The only messaging control shown when the presenter reports that the patient does not
        /// support messages.
        /// </summary>
        private System.Windows.Forms.Label lblNoNirvana;
        private System.Windows.Forms.Panel panelSpacer;
        private System.Windows.Forms.BindingSource patientMessagesItemBindingSource;
    }
}
