/*
 * Shows one patient's details in a user control: demographics labels, a tab control holding a
 * prescription control and a messages view, and an interaction history grid whose link and icon
 * cells open report dialogs. The constructor builds the layout, subscribes to the static
 * EventManager events, creates a PatientDetailPresenter that is handed this view, and then puts a
 * PrescriptionViewControl into the prescription panel. SetPatientGUID stores the patient, clears
 * the labels and asks the presenter for details and history. The labels and grid are filled
 * through SetPatientDetailValues and SetPatientHistory. Every outcome message goes through
 * InfoText, InfoForeColor and InfoBackColor, which all write to the single lblInfoMessage banner,
 * so the last writer wins. Clicks in ugHistory_MouseDown choose a report method from the clicked
 * column and the row's InteractionType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Encore.DataContainers;
using EncoreLite.Infrastructure;
using EncoreLite.DataContainers;
using EncorePro.DAL.Interface.DataContainers;
using EncorePro.DAL.Interface;
using Encore.DataContainers.Security;

using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.InfrastructureView;
using Obtedex.EncoreBasic.PatientPresenter;
using Obtedex.EncoreBasic.PatientViewInterface;
using Obtedex.EncoreBasic.PrescriptionView;
using Obtedex.EncoreBasic.ReportsView;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.DataCardUtilitiesView;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using GrapeCity.ActiveReports;
using System.Resources;
using System.Threading;
using Encore.PatientDeviceMessage.Contract;

namespace Obtedex.EncoreBasic.PatientView
{
    /// <summary>
    /// This view encapsulates the patient detail screen
    /// </summary>
    public partial class PatientDetailView : UserControl, IPatientDetailView
    {
        // Private constants...
    #region Constants
        private const string PATIENT_HISTORY_TAB        = "History";
        /// <summary>
        /// These strings are looked up against UltraTab.Key values. Only Prescription, History,
        /// PatientMessages and PatientSettings match keys of tabs created in InitializeComponent. A
        /// Tabs[key] lookup or switch case only works when the spelling and case match exactly.
        /// </summary>
        private const string PATIENT_PRESCRIPTIONS_TAB  = "Prescription";
        private const string PATIENT_MESSAGES_TAB = "PatientMessages";
        private const string PATIENT_OVERVIEW_TAB       = "Overview";
        private const string PATIENT_THERAPYDATA_TAB    = "Therapy Data";
        private const string PATIENT_REMINDERS_NOTES_TAB = "RemindersNotes";
        private const string PATIENT_PROFILE_TAB        = "Profile";
        private const string PATIENT_SETTINGS_TAB = "PatientSettings";
    #endregion Constants

        // Private member variables...
    #region Member Variables
        /// <summary>
        /// The database-assigned guid of the patient associated with this view
        /// </summary>
        private Guid _patientGUID;

        /// <summary>
        /// The presenter that facilitates communication with the presentation layer
        /// </summary>
        private PatientDetailPresenter _presenter;
    #endregion Member Variables

        // Public properties...
    #region Properties
        /// <summary>
        /// Gets the patient GUID
        /// </summary>
        public Guid PatientGUID
        {
            // Read-only. It changes only in SetPatientGUID and stays Guid.Empty until that is
            // first called.
            get { return _patientGUID; }
        }

    #endregion Properties

        // Constructors...
    #region Constructor(s)
        /// <summary>
        /// The PatientDetailView class constructor
        /// </summary>
        public PatientDetailView()
        {
            // Must run first, because every following step uses designer-created controls:
            // patientTabs, panelPrescription and ugHistory.
            InitializeComponent();

            // The handlers are on static events, so they can fire before any patient is set, while
            // _patientGUID is still Guid.Empty.
            SetupEventListeners();

            // Create the specific presenter needed for this view
            _presenter = new PatientDetailPresenter(this);

            // Runs after _presenter exists. Any SelectedTabChanged raised when the prescription
            // tab is selected therefore gets past the null guard in patientTabs_SelectedTabChanged
            // and reaches the presenter as PatientSections.Prescription.
            LoadPatientTabs();
            // Set after InitializeComponent so that the grid instance already exists when the draw
            // filter is attached.
            ugHistory.DrawFilter = new SortIndicatorDrawFilter();
        }
    #endregion

        // Public methods...
    #region Methods
        /// <summary>
        /// This method gets the patient information and info for the specified patient.
        /// </summary>
        /// <param name="patientGUID">GUID of the patient</param>
        public void SetPatientGUID(Guid patientGUID)
        {
            // Passes detailOnly as false, so this overload also reloads the history grid.
            SetPatientGUID(patientGUID, false);
        }

        /// <summary>
        /// This method gets the patient information and info for the specified patient.
        /// </summary>
        /// <param name="patientGUID">GUID of the patient</param>
        public void SetPatientGUID(Guid patientGUID, bool detailOnly)
        {
            // Stored before the presenter calls and before any later handler runs.
            // GetPatientHistory takes no argument, and buttonEdit_Click, buttonDelete_Click and
            // buttonDownloadCard_Click all read this field.
            _patientGUID = patientGUID;

            // Clear patient related fields.
            ClearFields();

            // Load the patient demographics
            _presenter.GetPatientDetail(_patientGUID);

            // Load patient interaction history
            if (!_patientGUID.Equals(Guid.Empty))
            {
                // With Guid.Empty, the details are still requested, but the history reload and the
                // tab selection are both skipped. With detailOnly set to true, only the history
                // reload is skipped and the prescription tab is still selected.
                if (!detailOnly)
                {
                    _presenter.GetPatientHistory();
                }
                // The Tabs string indexer finds the tab whose Key is "Prescription", which is
                // ultraTab1 from the designer.
                patientTabs.Tabs[PATIENT_PRESCRIPTIONS_TAB].Selected = true;
            }
            // Resets the cursor on the first entry of Application.OpenForms. That is the
            // application's first open form, which need not be the form hosting this control.
            Application.OpenForms[0].Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Creates the single PrescriptionViewControl and makes it the first child of
        /// panelPrescription. The designer gives that panel no children, so the control lands at
        /// Controls[0], where ReloadPatientPrescriptions and RestorePatientPrescriptionsInfoText
        /// look for it. Calling this a second time would add another control at index 1, which
        /// those methods never see.
        /// </summary>
        private void LoadPatientTabs()
        {
            //Add Prescription Tab
            patientTabs.Tabs[PATIENT_PRESCRIPTIONS_TAB].Enabled = true;
            // Forces the tab to be enabled and visible whatever the designer resources set.
            patientTabs.Tabs[PATIENT_PRESCRIPTIONS_TAB].Visible = true;
            PrescriptionViewControl prescriptionView = new PrescriptionViewControl();
            prescriptionView.AutoSize = true;
            prescriptionView.Dock = DockStyle.Fill;
            // Docked to fill the panel. Because it is the first control added, it sits at index 0.
            this.panelPrescription.Controls.Add(prescriptionView);

            // Ensure that the prescription tab is selected
            patientTabs.Tabs[PATIENT_PRESCRIPTIONS_TAB].Selected = true;

        }
        /// <summary>
        /// This method clears the information for the selected patient.
        /// </summary>
        private void ClearFields()
        {
            // Clears eight demographic labels. fldPhysicianName, fldLsValue, fldIncludeHistogram
            // and lblTitle are not cleared, so they keep the previous values until
            // SetPatientDetailValues writes them again.
            fldAddress.Text = String.Empty;
            fldCellPhone.Text = String.Empty;
            fldEmail.Text = String.Empty;
            fldFirstName.Text = String.Empty;
            fldLastName.Text = String.Empty;
            fldHomePhone.Text = String.Empty;
            fldPatientId.Text = String.Empty;
            fldWorkPhone.Text = string.Empty;

            // Returns the banner to its neutral state: empty text, a transparent background and
            // blue text. PatientDetailView_Leave uses the same three values.
            InfoText = string.Empty;
            InfoBackColor = EncoreBasicColor.TransparentColor;
            InfoForeColor = EncoreBasicColor.BlueInfoText;
        }

        /// <summary>
        /// Called once from the constructor. A second call would add each handler again, and every
        /// event would then run it twice.
        /// </summary>
        private void SetupEventListeners()
        {
            // Add event subscription to the EventManager...
            EventManager.PatientDataChanged += new EventHandler<DisplayPatientEventArgs>(EventManager_PatientDataChanged);
            // The handler acts only when this control can take focus. This keeps a hidden instance
            // from answering the shared help event.
            EventManager.ShowHelp += new EventHandler<EventArgs>(EventManager_ShowHelp);
            EventManager.DisplayInfoMessage += new EventHandler<InfoMessageEventArgs>(EventManager_DisplayInfoMessage);
            EventManager.PatientCallOutDataChanged += new EventHandler<DisplayPatientEventArgs>(EventManager_PatientCallOutDataChanged);
        }

        /// <summary>
        /// Asks for confirmation before deleting one history entry. Yes hands the guid to the
        /// presenter, which sets no banner text here. Any other answer shows the cancelled message
        /// in error colors.
        /// </summary>
        private void DeleteComplianceDownload(Guid downloadGUID)
        {
            if (MessageDialog.ShowDialog(this.FindForm(), Properties.Resources.ConfirmDownloadDelete, Properties.Resources.ConfirmDownloadDeleteTitle, MessageDialogButtons.YesNo, MessageDialogIcon.Question) == DialogResult.Yes)
            {
                _presenter.DeleteDownload(downloadGUID);
            }
            else
            {
                InfoForeColor = EncoreBasicColor.ErrorForeColor;
                InfoBackColor = EncoreBasicColor.ErrorBackColor;
                InfoText = Properties.Resources.DownloadDeleteCancelled;
            }
        }

        /// <summary>
        /// Builds a generic interaction report for rows that are not therapy-data types. When the
        /// presenter returns null, nothing is shown and no message is set.
        /// </summary>
        private void DisplayInteractionReport(Guid interactionGuid, InteractionTypes interactionType)
        {
            SectionReport simpleIntRep = _presenter.GetInteractionReport(interactionGuid);
            if (simpleIntRep != null)
            {
                simpleIntRep.Run(); // in ActiveReports 9, must run the sectionReport first (previously occurred in SetupReport method
                // An enum's TypeDescriptor converter yields the member name. For
                // InteractionTypes.Settings, for example, the text "Settings" is passed as the {0}
                // argument of the ReportFileName format.
                TypeConverter description = TypeDescriptor.GetConverter(typeof(InteractionTypes));
                string fileName = string.Format(Obtedex.EncoreBasic.PatientView.Properties.Resources.ReportFileName, description.ConvertToString(interactionType));
                ReportDisplayView report = new ReportDisplayView(simpleIntRep, fileName);
                // Modal: execution waits here until the report window closes, then the window is
                // disposed and focus comes back to this view.
                EditViewLayer.ShowDialog(report, this.FindForm().Size, this.FindForm().Location);
                report.Dispose();
                this.Focus();
            }
        }

        /// <summary>
        /// Handles the summary, trend and detail links. The steps are: ask for a date range seeded
        /// with the row's therapy dates, build the report for the full period or the chosen range,
        /// then print, save as PDF or view it depending on the user's choice. Every failure inside
        /// the try becomes a banner message instead of an exception.
        /// </summary>
        private void DisplayComplianceDownloadReport(Guid downloadGUID, TherapyReportType reportType,
            DateTime therapyStartDate, DateTime therapyEndDate)
        {
            ReportDateSelectorView dateSelectorView = new ReportDateSelectorView(therapyStartDate, therapyEndDate);
            // The selector opens with the therapy start and end dates taken from the clicked row.
            DialogResult result = EditViewLayer.ShowDialog(dateSelectorView, this.FindForm().Size, this.FindForm().Location);

            // All choices are copied into locals before the selector is disposed, so the code
            // below never touches the disposed view.
            UserDateSelection dateSelectionType = dateSelectorView.UserDateSelection;
            DateTime fromDate = dateSelectorView.SelectedStartDate;
            DateTime toDate = dateSelectorView.SelectedEndDate;
            UserAction userAction = dateSelectorView.UserAction;
            dateSelectorView.Dispose();

            // Get currently set cursor to restore back once report is created.
            Cursor previousCursor = Cursor.Current; 
            // Repaints the control before report building starts, so the area where the dialog was
            // is drawn again.
            Refresh();
            // Any result except Cancel goes ahead, not only OK.
            if (result != DialogResult.Cancel)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // Stays null when dateSelectionType matches neither case below. The method
                    // then ends with no report and no message.
                    SectionReport report = null; ;

                    switch (dateSelectionType)
                    {
                        case UserDateSelection.FullTherapyPeriod:
                            report = _presenter.GetComplianceDownloadReport(downloadGUID, reportType);
                            break;

                        case UserDateSelection.UserSelection:
                            report = _presenter.GetComplianceDownloadReport(downloadGUID, fromDate, toDate, reportType);
                            break;
                    }

                    if (report != null)
                    {
                        // Built from the report type and the presenter's demographics, not from
                        // the labels. See GetDefaultFileName.
                        string fileName = GetDefaultFileName(reportType);

                        switch (userAction)
                        {
                            case UserAction.PrintReport:
                                // Only Printed, Error and Cancel set the banner. Any other
                                // PrintAction value leaves the previous message in place.
                                PrintAction result1 = _presenter.PrintReport(report);
                                switch (result1)
                                {
                                    case PrintAction.Printed:
                                        InfoText = Properties.Resources.ReportPrinted;
                                        InfoBackColor = EncoreBasicColor.SuccessBackColor;
                                        InfoForeColor = EncoreBasicColor.SuccessForeColor;
                                        break;

                                    case PrintAction.Error:
                                        InfoText = Properties.Resources.PrintError;
                                        InfoBackColor = EncoreBasicColor.ErrorBackColor;
                                        InfoForeColor = EncoreBasicColor.ErrorForeColor;
                                        break;

                                    case PrintAction.Cancel:
                                        InfoText = Properties.Resources.PrintCancel;
                                        InfoBackColor = EncoreBasicColor.ErrorBackColor;
                                        InfoForeColor = EncoreBasicColor.ErrorForeColor;
                                        break;
                                }
                                break;

                            case UserAction.SaveReport:
                                // Save the report...
                                saveFileDialog.FileName = fileName;
                                // Cancelling the save dialog leaves the inner switch without
                                // writing anything and without changing the banner.
                                if (saveFileDialog.ShowDialog(this) == DialogResult.Cancel)
                                {
                                    break;
                                }
                                // If this call or the dialog throws PathTooLongException, the
                                // first catch below turns it into the file-name-too-long message.
                                EncoreLite.Infrastructure.Utilities.SaveReportAsPDF(report, saveFileDialog.FileName);

                                InfoForeColor = EncoreBasicColor.SuccessForeColor;
                                InfoBackColor = EncoreBasicColor.SuccessBackColor;
                                InfoText = Properties.Resources.ReportSaved;

                                break;

                            case UserAction.ViewReport:
                                // View the report
                                ReportDisplayView formReport = new ReportDisplayView(report, fileName);
                                // Viewing sets no banner message. The report form is disposed as
                                // soon as the modal window closes.
                                EditViewLayer.ShowDialog(formReport, this.FindForm().Size, this.FindForm().Location);
                                formReport.Dispose();
                                break;

                        }
                    }
                   
                }
                catch (System.IO.PathTooLongException)
                {
                    // This catch must stay before the general one. It shows the specific
                    // too-long-name text instead of the generic report error.
                    this.SetValueOnError();
                }
                catch (System.Exception ex)
                {
                    // The exception detail is dropped; the user sees only the generic ReportError
                    // resource.
                    InfoText = Properties.Resources.ReportError;
                    InfoForeColor = EncoreBasicColor.ErrorForeColor;
                    InfoBackColor = EncoreBasicColor.ErrorBackColor;
                }
            }
            // Reached after cancel, success and caught errors alike, because every exception from
            // report work is caught above.
            Cursor.Current = previousCursor; // Once report is created, restore back to cursor before report method creation.
            this.Focus();
        }

        /// <summary>
        /// Handles the waveform icon. It lists the dates that have waveform data, lets the user
        /// pick one date and an action, and builds the report for that date. Unlike the compliance
        /// path, the selector is disposed only at the end, because SelectedStartDate and UserAction
        /// are read inside the try.
        /// </summary>
        private void DisplayWaveFormReport(Guid interactionGUID)
        {
            // When the presenter returns an empty list, the selector opens with no dates to pick.
            IList<DateTime> dates = _presenter.GetWaveFormDatesForInteraction(interactionGUID);
            IList<ComboDateDisplay> comboDates = new List<ComboDateDisplay>();

            string format = Obtedex.EncoreBasic.PatientView.Properties.Resources.SelectSingleDateFormat;
            // Each date is wrapped for display with the SelectSingleDateFormat resource, in the
            // order the presenter returned them.
            foreach (DateTime date in dates)
            {
                ComboDateDisplay comboDateDisplay = new ComboDateDisplay(date, format);
                comboDates.Add(comboDateDisplay);
            }

            ReportDateSelectSingleView singleDateSelectView = new ReportDateSelectSingleView(comboDates);
            DialogResult result = EditViewLayer.ShowDialog(singleDateSelectView, this.FindForm().Size, this.FindForm().Location);

            // Get currently set cursor to restore back once report is created.
            Cursor previousCursor = Cursor.Current; 
            Refresh();
            if (result != DialogResult.Cancel)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // The date chosen in the closed but not yet disposed selector decides which
                    // day the report covers.
                    SectionReport waveFormReport = _presenter.GetWaveFormReport(interactionGUID, singleDateSelectView.SelectedStartDate);

                    if (waveFormReport != null)
                    {
                        // Takes the names from the on-screen labels, not from presenter
                        // demographics, and does not pass them through RemoveSpecialCharacters. If
                        // ClearFields ran without a reload, both parts are empty.
                        string fileName = string.Format(Properties.Resources.WaveFormReportFileName, fldFirstName.Text, fldLastName.Text);

                        switch (singleDateSelectView.UserAction)
                        {
                            case UserAction.PrintReport:
                                PrintAction result1 = _presenter.PrintReport(waveFormReport);

                                switch (result1)
                                {
                                    case PrintAction.Printed:
                                        InfoText = Properties.Resources.ReportPrinted;
                                        InfoBackColor = EncoreBasicColor.SuccessBackColor;
                                        InfoForeColor = EncoreBasicColor.SuccessForeColor;
                                        break;

                                    case PrintAction.Error:
                                        InfoText = Properties.Resources.PrintError;
                                        InfoForeColor = EncoreBasicColor.ErrorForeColor;
                                        InfoBackColor = EncoreBasicColor.ErrorBackColor;
                                        break;

                                    case PrintAction.Cancel:
                                        InfoText = Properties.Resources.PrintCancel;
                                        InfoForeColor = EncoreBasicColor.ErrorForeColor;
                                        InfoBackColor = EncoreBasicColor.ErrorBackColor;
                                        break;
                                }
                                break;

                            case UserAction.SaveReport:
                                // Save the report...
                                saveFileDialog.FileName = fileName;
                                if (saveFileDialog.ShowDialog(this) == DialogResult.Cancel)
                                {
                                    break;
                                }

                                EncoreLite.Infrastructure.Utilities.SaveReportAsPDF(waveFormReport, saveFileDialog.FileName);
                                InfoForeColor = EncoreBasicColor.SuccessForeColor;
                                InfoBackColor = EncoreBasicColor.SuccessBackColor;
                                InfoText = Properties.Resources.ReportSaved;

                                break;

                            case UserAction.ViewReport:
                                ReportDisplayView formReport = new ReportDisplayView(waveFormReport, fileName);
                                EditViewLayer.ShowDialog(formReport, this.FindForm().Size, this.FindForm().Location);
                                formReport.Dispose();
                                // Focus goes back to this view only after viewing; print and save
                                // leave focus where it is.
                                this.Focus();
                                break;
                        }
                    }
                }
                catch (System.IO.PathTooLongException)
                {
                    this.SetValueOnError();
                }
                catch (System.Exception ex)
                {
                    InfoText = Properties.Resources.ReportError;
                    InfoBackColor = EncoreBasicColor.ErrorBackColor;
                    InfoForeColor = EncoreBasicColor.ErrorForeColor;
                }
            }
            Cursor.Current = previousCursor; //Once report is created, restore back to cursor before report method creation.
            // Disposed here, after every read of the selector's properties has finished.
            singleDateSelectView.Dispose();
        }

        /// <summary>
        /// Same flow as DisplayWaveFormReport, but it uses the presenter's oximetry dates and
        /// report and the OximetryReportFileName format. The local named waveFormReport holds the
        /// oximetry report.
        /// </summary>
        private void DisplayOximetryReport(Guid interactionGUID)
        {
            IList<DateTime> dates = _presenter.GetOximetryDatesForInteraction(interactionGUID);
            IList<ComboDateDisplay> comboDates = new List<ComboDateDisplay>();

            string format = Obtedex.EncoreBasic.PatientView.Properties.Resources.SelectSingleDateFormat;
            foreach (DateTime date in dates)
            {
                ComboDateDisplay comboDateDisplay = new ComboDateDisplay(date, format);
                comboDates.Add(comboDateDisplay);
            }

            ReportDateSelectSingleView singleDateSelectView = new ReportDateSelectSingleView(comboDates);
            DialogResult result = EditViewLayer.ShowDialog(singleDateSelectView, this.FindForm().Size, this.FindForm().Location);

            // Getting Current cursor for restoring back once report is created.
            Cursor previousCursor = Cursor.Current; 
            Refresh();
            if (result != DialogResult.Cancel)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // The single date chosen in the selector decides which day's oximetry report
                    // is built.
                    SectionReport waveFormReport = _presenter.GetOximetryReport(interactionGUID, singleDateSelectView.SelectedStartDate);

                    if (waveFormReport != null)
                    {
                        // Like the waveform path, the file name comes from the label texts and is
                        // not passed through RemoveSpecialCharacters.
                        string fileName = string.Format(Properties.Resources.OximetryReportFileName, fldFirstName.Text, fldLastName.Text);

                        switch (singleDateSelectView.UserAction)
                        {
                            case UserAction.PrintReport:
                                PrintAction result1 = _presenter.PrintReport(waveFormReport);

                                switch (result1)
                                {
                                    case PrintAction.Printed:
                                        InfoText = Properties.Resources.ReportPrinted;
                                        InfoBackColor = EncoreBasicColor.SuccessBackColor;
                                        InfoForeColor = EncoreBasicColor.SuccessForeColor;
                                        break;

                                    case PrintAction.Error:
                                        InfoText = Properties.Resources.PrintError;
                                        InfoBackColor = EncoreBasicColor.ErrorBackColor;
                                        InfoForeColor = EncoreBasicColor.ErrorForeColor;
                                        break;

                                    case PrintAction.Cancel:
                                        InfoText = Properties.Resources.PrintCancel;
                                        InfoBackColor = EncoreBasicColor.ErrorBackColor;
                                        InfoForeColor = EncoreBasicColor.ErrorForeColor;
                                        break;
                                }
                                break;

                            case UserAction.SaveReport:
                                // Save the report...
                                saveFileDialog.FileName = fileName;
                                if (saveFileDialog.ShowDialog(this) == DialogResult.Cancel)
                                {
                                    break;
                                }

                                EncoreLite.Infrastructure.Utilities.SaveReportAsPDF(waveFormReport, saveFileDialog.FileName);
                                InfoForeColor = EncoreBasicColor.SuccessForeColor;
                                InfoBackColor = EncoreBasicColor.SuccessBackColor;
                                InfoText = Properties.Resources.ReportSaved;
                                break;

                            case UserAction.ViewReport:
                                ReportDisplayView formReport = new ReportDisplayView(waveFormReport, fileName);
                                EditViewLayer.ShowDialog(formReport, this.FindForm().Size, this.FindForm().Location);
                                formReport.Dispose();
                                this.Focus();
                                break;
                        }
                    }
                }
                catch (System.IO.PathTooLongException)
                {
                    this.SetValueOnError();
                }
                catch (System.Exception ex)
                {
                    InfoText = Properties.Resources.ReportError;
                    InfoForeColor = EncoreBasicColor.ErrorForeColor;
                    InfoBackColor = EncoreBasicColor.ErrorBackColor;
                }
            }
            Cursor.Current = previousCursor; // Once report is created then restore back to curser 
            // Disposed only after all of the selector's properties have been read.
            singleDateSelectView.Dispose();
        }



        /// <summary>
        /// Opens the help file whose path is stored under the shared "HelpFile" resource, at the
        /// patient-details topic. patientTabs_HelpRequested opens the same topic for the history
        /// and prescription tabs.
        /// </summary>
        private void ShowHelp()
        {
            Help.ShowHelp(this, Obtedex.EncoreBasic.Infrastructure.SharedResources.EncoreBasicResources.GetStringResource("HelpFile"), "Patient_Details_and_Interaction_History.htm");
        }

        /// <summary>
        /// Maps a report type to its resource text, then appends the presenter's first and last
        /// name. Compliance maps to the DetailedReport text, which matches the grid's DetailReport
        /// column. Any type not listed falls back to UnknownReport.
        /// </summary>
        private string GetDefaultFileName(TherapyReportType reportType)
        {
            string reportTypeText = string.Empty;

            switch (reportType)
            {
                case TherapyReportType.Compliance:
                    reportTypeText = Properties.Resources.DetailedReport;
                    break;

                case TherapyReportType.Summary:
                    reportTypeText = Properties.Resources.SummaryReport;
                    break;

                case TherapyReportType.Trend:
                    reportTypeText = Properties.Resources.TrendReport;
                    break;

                case TherapyReportType.Waveform:
                    reportTypeText = Properties.Resources.WaveFormReport;
                    break;

                case TherapyReportType.Oximetry:
                    reportTypeText = Properties.Resources.OximetryReport;
                    break;

                default:
                    reportTypeText = Properties.Resources.UnknownReport;
                    break;
            }

            // With first name "First" and last name "Last", a Trend report gives "<TrendReport
            // text> First Last" before special characters are stripped.
            string fullFileName = string.Format("{0} {1} {2}", reportTypeText, _presenter.Demographics.FirstName, _presenter.Demographics.LastName);

            return ViewUtilities.RemoveSpecialCharacters(fullFileName);

        }

        /// <summary>
        /// Builds the export file name from the label texts, not from presenter data, so it
        /// reflects what is currently displayed.
        /// </summary>
        private string GetDefaultExportFileName()
        {
            // Labels "A", "B" and "42" give "A_B_42". When the labels are empty, for example after
            // ClearFields, the result is "__" before stripping.
            string fullFileName = this.fldFirstName.Text + "_" + this.fldLastName.Text + "_" + this.fldPatientId.Text;

            return ViewUtilities.RemoveSpecialCharacters(fullFileName);

        }

        /// <summary>
        /// Sets the LS value on the UI
        /// </summary>
        /// <param name="patientLsValue">Patients LS value</param>
        private void SetLsValueDisplay(int patientLsValue)
        {
            // If this is a patient specified LS value...
            if (patientLsValue > 0)
            {
                // A positive value is the patient's own LS value and is shown as is. For example,
                // 12 shows "12".
                this.fldLsValue.Text = Convert.ToString(patientLsValue);
            }
            else
            {
                // Zero or a negative value means no patient-specific value, so the global setting
                // is shown. For example, 0 with a settings LSValue of 15 shows "15".
                this.fldLsValue.Text = Convert.ToString(_presenter.GetSettings().LSValue);
            }
        }

        /// <summary>
        /// Sets the Include Histogram value on the UI
        /// </summary>
        /// <param name="includeHistogram">Include Histogram value</param>
        private void SetIncludeHistogramDisplay(int includeHistogram)
        {
            // If this is a patient specified include histogram display value...
            if (includeHistogram >= 0)
            {
                // Zero or above is a patient-specific choice: 0 shows Off and any positive value
                // shows On.
                this.fldIncludeHistogram.Text = (includeHistogram > 0) ? Properties.Resources.On : Properties.Resources.Off;
            }
            else
            {
                // A negative value falls back to the global setting, using the same rule. For
                // example, -1 with a settings value of 1 shows On.
                this.fldIncludeHistogram.Text = (_presenter.GetSettings().IncludeHistogram > 0) ? Properties.Resources.On : Properties.Resources.Off;
            }
        }
        #endregion Methods

        #region Event Handlers
        /// <summary>
        /// This method is an event handler which notifies views who are interested, that the patient information has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventManager_PatientDataChanged(object sender, DisplayPatientEventArgs e)
        {
            // Update the view with the new history view...
            _presenter.GetPatientHistory();
        }

        /// <summary>
        /// Event listener for displaying information messages.
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Information Message to be displayed</param>
        private void EventManager_DisplayInfoMessage(object sender, InfoMessageEventArgs e)
        {
            // Any DisplayInfoMessage raised anywhere replaces this view's banner, whichever
            // patient or screen it came from.
            InfoText = e.InfoMessage.InfoText;
            InfoBackColor = e.InfoMessage.InfoBackColor;
            InfoForeColor = e.InfoMessage.InfoForeColor;
        }

        /// <summary>
        /// Event listener for displaying help information.
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Displays Help</param>
        private void EventManager_ShowHelp(object sender, EventArgs e)
        {
            // CanFocus is false for a hidden or disabled control, so only a displayed instance
            // opens help.
            if (CanFocus)
            {
                ShowHelp();
            }
        }

        private void EventManager_PatientCallOutDataChanged(object sender, DisplayPatientEventArgs e)
        {
            // Reloads messages for the guid carried in the event, which may differ from
            // _patientGUID.
            ReloadPatientMessages(e.PatientGuid);
        }
        #endregion Event Handlers

        #region View Event Handlers
        /// <summary>
        /// Event listener for displaying help information.
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Displays help</param>
        private void PatientDetailView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 on the view itself always opens the patient-details topic, whichever tab is
            // selected.
            ShowHelp();
        }

        private void PatientDetailView_Leave(object sender, EventArgs e)
        {
            // Clears the banner when focus leaves the view, so old messages do not persist.
            InfoText = string.Empty;
            InfoForeColor = EncoreBasicColor.BlueInfoText;
            InfoBackColor = EncoreBasicColor.TransparentColor;
        }

        private void PatientDetailView_Load(object sender, EventArgs e)
        {
            // Restores the saved sort column and direction from settings.
            // ugHistory_AfterSortChange writes the same settings back whenever the user re-sorts.
            ViewUtilities.LoadGridSortColumnAndOrder(this.ugHistory, _presenter.GetSettings());
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Asks the presenter to go back to the patient list.
            _presenter.PatientListRequest();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Opens the add/edit view modally for the current patient. Execution waits here until
            // it closes.
            PatientAddEditView view = new PatientAddEditView(true, _patientGUID);
            EditViewLayer.ShowDialog(view, this.FindForm().Size, this.FindForm().Location);

            // After a save, the labels are cleared and the details reloaded. The history grid is
            // not reloaded on this path.
            if (!view.Canceled)
            {
                ClearFields();
                _presenter.GetPatientDetail(_patientGUID);
                InfoForeColor = EncoreBasicColor.SuccessForeColor;
                InfoBackColor = EncoreBasicColor.SuccessBackColor;
            }
            else
            {
                InfoForeColor = EncoreBasicColor.ErrorForeColor;
                InfoBackColor = EncoreBasicColor.ErrorBackColor;
            }
            // The edit view's own message is shown in both branches, and it is read before the
            // view is disposed.
            InfoText = view.InfoText;
            view.Dispose();

            // Resets the cursor on the application's first open form, as SetPatientGUID does.
            Application.OpenForms[0].Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Only Yes proceeds. Any other answer shows the patient-delete-cancelled message in
            // error colors.
            if (MessageDialog.ShowDialog(this.FindForm(), Obtedex.EncoreBasic.PatientView.Properties.Resources.ConfirmPatientDelete, Obtedex.EncoreBasic.PatientView.Properties.Resources.ConfirmPatientDeleteTitle, MessageDialogButtons.YesNo, MessageDialogIcon.Question) == DialogResult.Yes)
            {
                // Returns to the list only when the delete succeeds. On false the view stays put,
                // and no message is set here.
                if (_presenter.DeletePatient(_patientGUID))
                {
                    _presenter.PatientListRequest();
                }
            }
            else
            {
                InfoForeColor = EncoreBasicColor.ErrorForeColor;
                InfoBackColor = EncoreBasicColor.ErrorBackColor;
                InfoText = Properties.Resources.PatientDeleteCancelled;
            }
        }

        private void buttonDownloadCard_Click(object sender, System.EventArgs e)
        {
            // The data card utility shows the pages of these tabs that it has: default(DataCardUtilTabs) is Download.
            DataCardUtilTabs[] tabsToHide = { DataCardUtilTabs.Advanced, DataCardUtilTabs.Configuration, DataCardUtilTabs.Resync, default(DataCardUtilTabs) };
            // The utility is modal and disposed as soon as it closes.
            DataCardUtilsView utility = new DataCardUtilsView(_patientGUID, tabsToHide);
            EditViewLayer.ShowDialog(utility, this.FindForm().Size, this.FindForm().Location);
            utility.Dispose();

            // Reload history data...
            _presenter.GetPatientHistory();

            // Both reloads run whatever happened in the utility, including closing it without
            // downloading anything.
            ReloadPatientPrescriptions(PatientGUID);
        }

        /// <summary>
        /// Exports the patient to a file chosen by the user and reports one of three outcomes. Any
        /// exception in the sequence, including from the name helpers, is shown to the user as its
        /// raw message.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Get name for default filename
                string fileName = GetDefaultExportFileName();
                // The presenter reworks the name that has already been stripped of special
                // characters before it is offered in the dialog.
                string exportFileName = _presenter.CreateSafeFileName(fileName);
                
                // Open a save common dialog...
                saveExportFile.FileName = exportFileName;

                // Only OK continues. Any other dialog result shows the export-cancelled message.
                DialogResult result = EditViewLayer.ShowDialog(saveExportFile, this.FindForm().Size, this.FindForm().Location);
                if (result == DialogResult.OK)
                {
                    // Start a wait cursor...
                    Cursor restoreCursor = Cursor.Current;
                    // Shows a wait cursor for the export call, then restores the previous cursor
                    // once the result is shown.
                    Cursor.Current = Cursors.WaitCursor;

                    // Successful shows a success message and SuccessfulWithErrors shows a warning
                    // in error colors. Every other result value falls to the failed branch.
                    ExportResults exportResult = _presenter.ExportPatient(saveExportFile.FileName);

                    if (exportResult == ExportResults.Successful)
                    {
                        this.InfoText = Properties.Resources.PatientExportSuccessful;
                        this.InfoForeColor = EncoreBasicColor.SuccessForeColor;
                        this.InfoBackColor = EncoreBasicColor.SuccessBackColor;
                    }
                    else if (exportResult == ExportResults.SuccessfulWithErrors)
                    {
                        this.InfoText = Properties.Resources.PatientExportWithErrors;
                        this.InfoForeColor = EncoreBasicColor.ErrorForeColor;
                        this.InfoBackColor = EncoreBasicColor.ErrorBackColor;
                    }
                    else
                    {
                        this.InfoText = Properties.Resources.PatientExportFailed;
                        this.InfoForeColor = EncoreBasicColor.ErrorForeColor;
                        this.InfoBackColor = EncoreBasicColor.ErrorBackColor;
                    }

                    // Restore the cursor...
                    Cursor.Current = restoreCursor;
                }
                else
                {
                    InfoText = Properties.Resources.ExportCancelled;
                    InfoBackColor = EncoreBasicColor.ErrorBackColor;
                    InfoForeColor = EncoreBasicColor.ErrorForeColor;
                }
            }
            catch (Exception ex)
            {
                // The exception's own message text goes straight into the banner.
                InfoText = ex.Message;
                InfoBackColor = EncoreBasicColor.ErrorBackColor;
                InfoForeColor = EncoreBasicColor.ErrorForeColor;
            }
        }

        /// <summary>
        /// Runs when the grid lays out its bound data. It overwrites the designer captions with
        /// resource text, blanks the captions of the icon and link columns, hides InteractionType,
        /// and narrows the two icon columns. Nothing happens when there are no bands.
        /// </summary>
        private void ugHistory_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Change the name of the columns...
            if (e.Layout.Bands.Count > 0)
            {
                e.Layout.Bands[0].Columns["DownloadDate"].Header.Caption = Properties.Resources.HistoryGrid_DownloadDate;
                e.Layout.Bands[0].Columns["TypeDescription"].Header.Caption = Properties.Resources.HistoryGrid_TypeDescription;
                e.Layout.Bands[0].Columns["SummaryReport"].Header.Caption = Properties.Resources.HistoryGrid_Report;
                // Blank captions: the icon and link columns show no header text.
                e.Layout.Bands[0].Columns["Oximetry"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["WaveForm"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["TrendReport"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["DetailReport"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["Delete"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["InteractionType"].Header.Caption = string.Empty;
                // The interaction type is still read in the click and row handlers, but it is not
                // shown.
                e.Layout.Bands[0].Columns["InteractionType"].Hidden = true;

                // Overrides the designer width of 56 for Oximetry with 25, the same width as the
                // WaveForm column.
                e.Layout.Bands[0].Columns["Oximetry"].Width = 25;
                e.Layout.Bands[0].Columns["Oximetry"].CellAppearance.TextHAlign = HAlign.Center;

                e.Layout.Bands[0].Columns["WaveForm"].Width = 25;
                e.Layout.Bands[0].Columns["WaveForm"].CellAppearance.TextHAlign = HAlign.Center;
            }
        }

        private void ugHistory_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
        {
            // Saves the new sort into settings first, so PatientDetailView_Load can restore it
            // later, then repaints the sorted column.
            ViewUtilities.SaveGridSortColumnAndOrder(ugHistory, _presenter.GetSettings());
            ViewUtilities.SortedColumnPainter(sender, e);
        }

        /// <summary>
        /// Turns a click on a history cell into a report, a delete or nothing, depending on the
        /// column and the row's interaction type.
        /// </summary>
        private void ugHistory_MouseDown(object sender, MouseEventArgs e)
        {
            // Reads the live cursor position from Control.MousePosition and converts it to grid
            // coordinates, instead of using the event's own coordinates.
            Point pt = this.ugHistory.PointToClient(Control.MousePosition);
            // Returns null when no grid element is under the point.
            UIElement element = ugHistory.DisplayLayout.UIElement.ElementFromPoint(pt);

            if (element == null)
            {
                return;
            }

            // Walks up from the element that was hit to its enclosing cell. Headers, scrollbars
            // and empty area give null and are ignored.
            CellUIElement cellElement = (CellUIElement)element.GetAncestor(typeof(CellUIElement));

            if (cellElement == null)
            {
                return;
            }

            UltraGridCell cell = (UltraGridCell)cellElement.GetContext(typeof(UltraGridCell));

            // Determine if the hit was on a data row cell...
            if( cell != null )
            {
                // A cell qualifies if it is a data cell with Activation AllowEdit and non-empty
                // text, or if it shows an image. Empty link cells are therefore ignored, while
                // icon cells with no text qualify through the image test. For example, an Oximetry
                // cell qualifies once InitializeRow has given it OximetryIcon.
                if (((cell.IsDataCell) && (cell.Value != null) && (cell.Activation == Activation.AllowEdit) && (cell.Value.ToString() != string.Empty)) || (cell.Appearance.Image != null))
                {
                    // Get interaction guid from row
                    Guid interactionGuid = Guid.Empty;
                    // A direct cast: a value that is not a boxed Guid throws InvalidCastException
                    // here.
                    interactionGuid = (System.Guid)cell.Row.Cells["InteractionGUID"].Value;

                    InteractionTypes interactionType = InteractionTypes.NONE;
                    interactionType = (InteractionTypes)cell.Row.Cells["InteractionType"].Value;

                    // Rows with an empty guid are ignored for every column.
                    if (interactionGuid == Guid.Empty)
                    {
                        return;
                    }

                    switch (cell.Column.Key)
                    {
                        // The same ten-type test appears in every branch and in
                        // ugHistory_InitializeRow, so a new type must be added in all of those
                        // places. Matching rows get the compliance Summary report over the row's
                        // therapy dates. Any other type gets the generic interaction report.
                        case "SummaryReport":
                            // if this is clinician initiated therapy session...
                            if (((interactionType == InteractionTypes.ManualTherapy) ||
                                (interactionType == InteractionTypes.TrialOpening) ||
                                (interactionType == InteractionTypes.Prescription) ||
                                (interactionType == InteractionTypes.RXChange) ||
                                (interactionType == InteractionTypes.DataTransfer) ||
                                (interactionType == InteractionTypes.SWProductUpgrade) ||
                                (interactionType == InteractionTypes.Settings) ||
                                (interactionType == InteractionTypes.ComplianceDownload) ||
                                (interactionType == InteractionTypes.ModemDownload)) ||
                                (interactionType == InteractionTypes.HPHData))
                            {
                                // These casts need DateTime values in both therapy date cells of
                                // the row.
                                DateTime therapyStartDate = (DateTime)cell.Row.Cells["TherapyStartDate"].Value;
                                DateTime therapyEndDate = (DateTime)cell.Row.Cells["TherapyEndDate"].Value;
                                DisplayComplianceDownloadReport(interactionGuid, TherapyReportType.Summary, therapyStartDate, therapyEndDate);
                            }
                            else
                            {
                                DisplayInteractionReport(interactionGuid, interactionType);
                            }
                            break;

                        // Rows of any other type do nothing when the trend link is clicked.
                        case "TrendReport":
                            // if this is clinician initiated therapy session...
                            if (((interactionType == InteractionTypes.ManualTherapy) ||
                                (interactionType == InteractionTypes.TrialOpening) ||
                                (interactionType == InteractionTypes.Prescription) ||
                                (interactionType == InteractionTypes.RXChange) ||
                                (interactionType == InteractionTypes.DataTransfer) ||
                                (interactionType == InteractionTypes.SWProductUpgrade) ||
                                (interactionType == InteractionTypes.Settings) ||
                                (interactionType == InteractionTypes.ComplianceDownload) ||
                                (interactionType == InteractionTypes.ModemDownload)) ||
                                (interactionType == InteractionTypes.HPHData))
                            {
                                DateTime therapyStartDate = (DateTime)cell.Row.Cells["TherapyStartDate"].Value;
                                DateTime therapyEndDate = (DateTime)cell.Row.Cells["TherapyEndDate"].Value;
                                DisplayComplianceDownloadReport(interactionGuid, TherapyReportType.Trend, therapyStartDate, therapyEndDate);
                            }
                            break;

                        // Unlike the other branches, this one has no interaction-type test. Every
                        // qualifying row opens the Compliance report, which GetDefaultFileName
                        // names with the DetailedReport text.
                        case "DetailReport":
                            {
                                DateTime therapyStartDate = (DateTime)cell.Row.Cells["TherapyStartDate"].Value;
                                DateTime therapyEndDate = (DateTime)cell.Row.Cells["TherapyEndDate"].Value;
                                DisplayComplianceDownloadReport(interactionGuid, TherapyReportType.Compliance, therapyStartDate, therapyEndDate);
                            }
                            break;

                        // Only the ten therapy-data types can be deleted from here. Other types
                        // ignore the click.
                        case "Delete":
                            // if this is clinician initiated therapy session...
                            if (((interactionType == InteractionTypes.ManualTherapy) ||
                                (interactionType == InteractionTypes.TrialOpening) ||
                                (interactionType == InteractionTypes.Prescription) ||
                                (interactionType == InteractionTypes.RXChange) ||
                                (interactionType == InteractionTypes.DataTransfer) ||
                                (interactionType == InteractionTypes.SWProductUpgrade) ||
                                (interactionType == InteractionTypes.Settings) ||
                                (interactionType == InteractionTypes.ComplianceDownload) ||
                                (interactionType == InteractionTypes.ModemDownload)) ||
                                (interactionType == InteractionTypes.HPHData))
                            {
                                DeleteComplianceDownload(interactionGuid);
                            }
                            break;
                        case "WaveForm":
                            // Only these types reach the waveform report. InitializeRow also shows
                            // the waveform icon only for them.
                            if (((interactionType == InteractionTypes.ManualTherapy) ||
                                (interactionType == InteractionTypes.TrialOpening) ||
                                (interactionType == InteractionTypes.Prescription) ||
                                (interactionType == InteractionTypes.RXChange) ||
                                (interactionType == InteractionTypes.DataTransfer) ||
                                (interactionType == InteractionTypes.SWProductUpgrade) ||
                                (interactionType == InteractionTypes.Settings) ||
                                (interactionType == InteractionTypes.ComplianceDownload) ||
                                (interactionType == InteractionTypes.ModemDownload)) ||
                                (interactionType == InteractionTypes.HPHData))
                            {
                                DisplayWaveFormReport(interactionGuid);
                            }
                            break;
                        case "Oximetry":
                            // Oximetry reports follow the same type test as the waveform branch
                            // above.
                            if (((interactionType == InteractionTypes.ManualTherapy) ||
                                (interactionType == InteractionTypes.TrialOpening) ||
                                (interactionType == InteractionTypes.Prescription) ||
                                (interactionType == InteractionTypes.RXChange) ||
                                (interactionType == InteractionTypes.DataTransfer) ||
                                (interactionType == InteractionTypes.SWProductUpgrade) ||
                                (interactionType == InteractionTypes.Settings) ||
                                (interactionType == InteractionTypes.ComplianceDownload) ||
                                (interactionType == InteractionTypes.ModemDownload)) ||
                                (interactionType == InteractionTypes.HPHData))
                            {
                                DisplayOximetryReport(interactionGuid);
                            }
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Runs for each row as the grid binds. For rows of the ten therapy-data types, it sets an
        /// icon and tooltip on the Oximetry and WaveForm cells when the matching flag is true.
        /// Those images are what make the icon cells clickable in ugHistory_MouseDown.
        /// </summary>
        private void ugHistory_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Skips non-data rows such as group-by rows, which have no InteractionType value to
            // read.
            if (e.Row.IsDataRow)
            {
                InteractionTypes interactionType = InteractionTypes.NONE;

                // A direct cast: the cell must hold an InteractionTypes value.
                interactionType = (InteractionTypes)e.Row.Cells["InteractionType"].Value;

                if (((interactionType == InteractionTypes.ManualTherapy) ||
                    (interactionType == InteractionTypes.TrialOpening) ||
                    (interactionType == InteractionTypes.Prescription) ||
                    (interactionType == InteractionTypes.RXChange) ||
                    (interactionType == InteractionTypes.DataTransfer) ||
                    (interactionType == InteractionTypes.SWProductUpgrade) ||
                    (interactionType == InteractionTypes.Settings) ||
                    (interactionType == InteractionTypes.ComplianceDownload) ||
                    (interactionType == InteractionTypes.ModemDownload)) ||
                    (interactionType == InteractionTypes.HPHData))
                {
                    // Both flag cells must hold booleans. A false flag leaves the cell without an
                    // image or tooltip.
                    if ((bool)e.Row.Cells["HasOximetryData"].Value)
                    {
                        e.Row.Cells["Oximetry"].Appearance.Image =Properties.Resources.OximetryIcon;
                        e.Row.Cells["Oximetry"].ToolTipText = Properties.Resources.OximetryReportAvailable;
                    }

                    if ((bool)e.Row.Cells["HasWaveFormData"].Value)
                    {
                        e.Row.Cells["WaveForm"].Appearance.Image = Properties.Resources.WaveIcon;
                        e.Row.Cells["WaveForm"].ToolTipText = Obtedex.EncoreBasic.PatientView.Properties.Resources.WaveFormReportAvailable;
                    }
                }
            }
        }
        #endregion

        #region Tab Navigation

        /// <summary>
        /// Tells the presenter which section is now shown. The null guard covers tab events raised
        /// before the constructor has assigned _presenter, such as those during
        /// InitializeComponent. Keys matching no case are ignored.
        /// </summary>
        private void patientTabs_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (_presenter == null)
                return;

            switch (e.Tab.Key)
            {
                case PATIENT_HISTORY_TAB:
                    _presenter.PatientSectionChanged(PatientSections.History);
                    break;
                case PATIENT_OVERVIEW_TAB:
                    _presenter.PatientSectionChanged(PatientSections.Overview);
                    break;
                case PATIENT_PRESCRIPTIONS_TAB:
                    _presenter.PatientSectionChanged(PatientSections.Prescription);
                    break;
                case PATIENT_THERAPYDATA_TAB:
                    _presenter.PatientSectionChanged(PatientSections.TherapyData);
                    break;
                case PATIENT_REMINDERS_NOTES_TAB:
                    _presenter.PatientSectionChanged(PatientSections.NotesReminders);
                    break;
                case PATIENT_PROFILE_TAB:
                    _presenter.PatientSectionChanged(PatientSections.Profile);
                    break;
                case PATIENT_SETTINGS_TAB:
                    _presenter.PatientSectionChanged(PatientSections.Settings);
                    break;
                case PATIENT_MESSAGES_TAB:
                    _presenter.PatientSectionChanged(PatientSections.PatientMessages);
                    break;
            }

        }

        /// <summary>
        /// Tab-specific help: History and Prescription open the patient-details topic. Any other
        /// selected tab opens nothing from this handler.
        /// </summary>
        private void patientTabs_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            switch (patientTabs.SelectedTab.Key)
            {
                case PATIENT_HISTORY_TAB:
                    Help.ShowHelp(this, Obtedex.EncoreBasic.Infrastructure.SharedResources.EncoreBasicResources.GetStringResource("HelpFile"), "Patient_Details_and_Interaction_History.htm");
                    break;
                case PATIENT_PRESCRIPTIONS_TAB:
                    Help.ShowHelp(this, Obtedex.EncoreBasic.Infrastructure.SharedResources.EncoreBasicResources.GetStringResource("HelpFile"), "Patient_Details_and_Interaction_History.htm");
                    break;
            }
        }
        #endregion

        #region IPatientDetailView Implementation

        /// <summary>
        /// Rebinding raises InitializeLayout and InitializeRow on the grid. Those handlers apply
        /// the captions and icons to the new rows.
        /// </summary>
        public void SetPatientHistory(IList<HistoryGridItem> history)
        {
            // Set the data source for the grid...
            this.ugHistory.DataSource = history;
            this.ugHistory.DataBind();
        }

        /// <summary>
        /// Copies the demographics into the labels. The physician name comes from a presenter
        /// lookup by guid, and the LS value and histogram go through the fallback helpers. The
        /// title is shown as "Last, First".
        /// </summary>
        public void SetPatientDetailValues(PatientData patientData)
        {
            PatientDemographics demographics = patientData.Demographics;

            // The address is formatted into a single string. fldAddress spans two table rows in
            // the designer layout.
            this.fldAddress.Text = EncoreLite.Infrastructure.Utilities.FormatAddress(demographics.Address);
            this.fldCellPhone.Text = demographics.CellPhone; ;
            this.fldEmail.Text = demographics.Email;
            this.fldFirstName.Text = demographics.FirstName;
            this.fldLastName.Text = demographics.LastName;
            this.fldHomePhone.Text = demographics.HomePhone;
            this.fldPatientId.Text = demographics.Id;
            this.fldWorkPhone.Text = demographics.WorkPhone;
            this.fldPhysicianName.Text = _presenter.GetPhysicianName(patientData.Demographics.PhysicianGuid);
            this.SetLsValueDisplay(demographics.LSValue);
            this.SetIncludeHistogramDisplay(demographics.IncludeHistogram);


            // Update the tab title with the patient's name...
            this.lblTitle.Text = patientData.Demographics.LastName + ", " + patientData.Demographics.FirstName;
        }

        /// <summary>
        /// Any get or set throws NotSupportedException, so callers must not use this member on this
        /// view.
        /// </summary>
        public IList<GenericListItem> CountryList
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Setting this always throws NotSupportedException.
        /// </summary>
        public IList<KeyValuePair<string, Guid>> PhysicianList
        {
            set { throw new NotSupportedException(); }
        }

        #endregion

        #region IBaseView Implementation

        /// <summary>
        /// Wraps the static Cursor.Current, not this control's Cursor property, so it affects the
        /// application-wide cursor.
        /// </summary>
        public Cursor CurrentCursor
        {
            get { return Cursor.Current; }
            set { Cursor.Current = value; }
        }

        /// <summary>
        /// No-op: this view has no overview section to reload.
        /// </summary>
        public void ReloadPatientOverview(Guid patientGuid)
        {
        }   

        public void ReloadPatientPrescriptions(Guid patientGuid)
        {
            // Relies on LoadPatientTabs having put the control at index 0. An empty panel would
            // throw here, and a control of another type gives null, so nothing is reloaded.
            PrescriptionViewControl prescriptionView = panelPrescription.Controls[0] as PrescriptionViewControl;

            if (prescriptionView != null)
            {
                prescriptionView.SetPatientID(patientGuid);
            }

        }

        /// <summary>
        /// This and the empty members below do nothing, so IBaseView calls for history, profile,
        /// settings, overview and messages leave the view unchanged.
        /// </summary>
        public void ReloadPatientHistory(Guid patientGuid)
        {
        }

        public void ReloadPatientProfile(Guid patientGuid)
        {
        }

        public void ReloadPatientSettings(Guid patientGuid)
        {
        }

        public void RestorePatientPrescriptionsInfoText()
        {
            // Same index-0 lookup as ReloadPatientPrescriptions. The prescription control restores
            // its own message.
            PrescriptionViewControl prescriptionView = panelPrescription.Controls[0] as PrescriptionViewControl;

            if (prescriptionView != null)
            {
                prescriptionView.RestoreMessage();
            }
        }

        public void RestorePatientHistoryInfoText()
        {
        }

        public void RestorePatientProfileInfoText()
        {
        }

        public void RestorePatientSettingsInfoText()
        {
        }

        public void RestoreOverviewInfo()
        {
        }

        public void RestorePatientMessages()
        {

        }

        #endregion

        #region INotifiyUser Implementation

        /// <summary>
        /// This and the two color properties write straight to lblInfoMessage. Every status message
        /// in this view and from DisplayInfoMessage shares this one banner.
        /// </summary>
        public string InfoText
        {
            get { return this.lblInfoMessage.Text; }
            set { this.lblInfoMessage.Text = value; }
        }

        public Color InfoForeColor
        {
            get { return this.lblInfoMessage.ForeColor; }
            set { this.lblInfoMessage.ForeColor = value; }
        }

        public Color InfoBackColor
        {
            get { return this.lblInfoMessage.BackColor; }
            set { this.lblInfoMessage.BackColor = value; }
        }
        #endregion

        #region PerformanceCheck

        private void ubPerfChk_Click(object sender, EventArgs e)
        {
            // Gives null when the thread principal is not an EncorePrincipal. That null is passed
            // on to the check view unchanged.
            EncorePrincipal user = Thread.CurrentPrincipal as EncorePrincipal;

            PerformanceCheckView performanceCheck = new PerformanceCheckView(user, 0, this.PatientGUID);
            // Modal: its results are read only after it closes, and the view is disposed last.
            EditViewLayer.ShowDialog(performanceCheck, this.FindForm().Size, this.FindForm().Location);

            if (performanceCheck.DataModifiedandSaved)
            {
                // Hands this patient to EventManager. If that raises PatientDataChanged, this
                // view's own handler also reloads the history grid.
                EventManager.RaisePatientDataChanged(this, new DisplayPatientEventArgs(this.PatientGUID));

                // The report is shown only when the check saved changes. It uses the interaction
                // ID the check view reports.
                performanceCheck.DisplayInteractionReport(performanceCheck.InteractionID, InteractionTypes.ResyncReport, 1);
            }
            performanceCheck.Dispose();
        }

        #endregion

        #region Messaging

        public void ReloadPatientMessages(Guid patientGuid)
        {
            // The designer puts patientMessagesView1 into this panel as its only child, so index 0
            // is that view.
            PatientMessagesView messages = this.panelPatientMessages.Controls[0] as PatientMessagesView;

            if (messages != null)
            {
                messages.SetPatientGuid(patientGuid);
            }
        }

        #endregion
        /// <summary>
        /// Shared by the three report methods when a PathTooLongException is caught. It shows the
        /// shared "FileNameTooLong" text in error colors.
        /// </summary>
        private void SetValueOnError()
        {
            this.InfoText = Obtedex.EncoreBasic.Infrastructure.SharedResources.EncoreBasicResources.GetStringResource("FileNameTooLong");
            this.InfoForeColor = Obtedex.EncoreBasic.Infrastructure.Utilities.EncoreBasicColor.ErrorForeColor;
            this.InfoBackColor = Obtedex.EncoreBasic.Infrastructure.Utilities.EncoreBasicColor.ErrorBackColor;
        }
    }
}
