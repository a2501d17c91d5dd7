/*
 * Collects five codes in masked text boxes, checks each one as it is completed, and saves them for
 * a patient through PerformanceCheckPresenter. Every text change strips commas, periods and
 * semicolons from a completed box, asks the presenter whether it is valid, and records the result
 * as the "Valid" or "Invalid" string on one of two ErrorProviders. Those two providers are the
 * per-box state that both the red error label and the Save button are derived from. A successful
 * save stores the interaction id, closes the form, and raises EventManager events.
 * DisplayInteractionReport builds and shows the report for a saved interaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obtedex.EncoreBasic.PatientViewInterface;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure;
using Encore.DataContainers.Security;
using Obtedex.EncoreBasic.ReportsView;
using Obtedex.EncoreBasic.PatientPresenter;
using System.Resources;

namespace Obtedex.EncoreBasic.PatientView
{
    public partial class PerformanceCheckView : Form, IPerformanceCheckView
    {
        #region Private Member Variables

        /// <summary>
        /// Passed to the presenter together with the GUID on save.
        /// </summary>
        private readonly int _patientId;
        private readonly EncorePrincipal _principal;
        /// <summary>
        /// Replaced on save only through the event argument, which is built from the GUID that the
        /// save result returns, not from this field.
        /// </summary>
        private Guid _patientGuid;
        
        /// <summary>
        /// Stays 0 until a save succeeds. It is parsed from the result's string id.
        /// </summary>
        private int _interactionId;
        /// <summary>
        /// Set true only on the success path of buttonSave_Click, after the form has been closed.
        /// </summary>
        private bool _dataModifiedandSaved;
        /// <summary>
        /// Used only to load the "ReportFileName" format string for DisplayInteractionReport.
        /// </summary>
        private ResourceManager _resMan = new ResourceManager("Obtedex.EncoreBasic.PatientView.Properties.Resources", typeof(PerformanceCheckView).Assembly);
        private PerformanceCheckPresenter presenter = new PerformanceCheckPresenter();
        
        #region Text codes

        /// <summary>
        /// Keyed by the text box control Name. It holds the stripped code of each box that last
        /// validated successfully, and the entry is removed when that box fails validation.
        /// </summary>
        private Dictionary<string, string> _textCodesDictionary = new Dictionary<string, string>();

        #endregion


        #endregion

        #region Constructors        

        public PerformanceCheckView(EncorePrincipal currentPrincipal, int patientId, Guid patientGuid)
        {
            InitializeComponent();
            _principal = currentPrincipal;
            _patientId = patientId;
            _patientGuid = patientGuid;

            // Save starts disabled because no box has "Valid" set on errorProviderCorrect yet.
            // EnableSaveButton is the only thing that turns it back on.
            buttonSave.Enabled = false;

            // All five boxes share one handler, which relies on the sender being a MaskedTextBox.
            textBoxCodeA.TextChanged += textBox_TextEntered;
            textBoxCodeB.TextChanged += textBox_TextEntered;
            textBoxCodeC.TextChanged += textBox_TextEntered;
            textBoxCodeD.TextChanged += textBox_TextEntered;
            textBoxCodeE.TextChanged += textBox_TextEntered;
        }
         #endregion

        #region Public Methods

        public int InteractionID
        {
            get { return _interactionId; }
        }

        public bool DataModifiedandSaved
        {
            get { return _dataModifiedandSaved; }
        }
 
        #endregion
        #region Event Handlers


        /// <summary>
        ///  This method called when Save buttom is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void buttonSave_Click(object sender, EventArgs e)
        {
            labelErrorMessage.Visible = false;
            PerformanceCheckCodes perfCodes = MapPageCodeToPerfCheckCode();
            // The codes are sent in their stripped form, the same form the per-box validation
            // used.
            PerformanceCheckResult result = presenter.Save(perfCodes, _patientGuid, _patientId, _principal);

            if (result.Successful)
            {
                // int.Parse throws if the returned id is not numeric.
                _interactionId = int.Parse(result.InteractionId);
                // Close runs before the event is raised and before _dataModifiedandSaved is set,
                // so a caller waiting on the form may resume before those two steps happen.
                Close();
                EventManager.RaisePatientCallOutDataChanged(this, new DisplayPatientEventArgs(new Guid(result.PatientGuid)));
                _dataModifiedandSaved = true;

                InfoMessageData messageDate = new InfoMessageData();
                messageDate.InfoText = Properties.Resources.PerformanceCheckSaved;
                messageDate.InfoBackColor = EncoreBasicColor.SuccessBackColor;
                messageDate.InfoForeColor = EncoreBasicColor.SuccessForeColor;
                InfoMessageEventArgs newEvent = new InfoMessageEventArgs(messageDate);
                EventManager.RaiseDisplayInfoMessage(this, newEvent);
            }
            else
            {
                // On failure, Save is disabled until a later text change makes all five boxes
                // "Valid" again. Each message is followed by a newline, so two messages give
                // "m1\r\nm2\r\n" on Windows.
                if (result.ErrorMessages.Count > 0)
                {
                    labelErrorMessage.Visible = true;
                    buttonSave.Enabled = false;
                    string errMsg = string.Empty;
                    foreach (var error in result.ErrorMessages)
                    {
                        errMsg += error + Environment.NewLine;
                    }
                    labelErrorMessage.Text = errMsg;
                }
                else
                    labelErrorMessage.Visible = false;

                // Positions 0 to 4 stand for boxes A to E.
                if (result.ErroneousCodes.Count > 0)
                    DisplayValidAndErroneous(result.ErroneousCodes);
            }
        }

        /// <summary>
        /// Only adds "Invalid" marks. A box missing from the list keeps whatever state it already
        /// had. For example, errors {1, 4} marks B and E and leaves A, C and D untouched.
        /// </summary>
        private void DisplayValidAndErroneous(List<int> errors)
        {
            if (errors.Contains(0))
                SetError(textBoxCodeA);

            if (errors.Contains(1))
                SetError(textBoxCodeB);

            if (errors.Contains(2))
                SetError(textBoxCodeC);

            if (errors.Contains(3))
                SetError(textBoxCodeD);

            if (errors.Contains(4))
                SetError(textBoxCodeE);
        }

        /// <summary>
        ///  This method called when Cancel buttom is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>   
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            InfoMessageData messageDate = new InfoMessageData();
            messageDate.InfoText = Properties.Resources.PerformanceCheckCancelled;
            messageDate.InfoBackColor = EncoreBasicColor.ErrorBackColor;
            messageDate.InfoForeColor = EncoreBasicColor.ErrorForeColor;
            InfoMessageEventArgs newEvent = new InfoMessageEventArgs(messageDate);
            EventManager.RaiseDisplayInfoMessage(this, newEvent);            
            Close();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the error label if at least one box holds "Invalid". It does not set the label's
        /// text, so the label keeps whatever text it had before.
        /// </summary>
        private void DisplayError()
        {
            string error = "Invalid";
            if (errorProviderIncorrect.GetError(textBoxCodeA) == error || errorProviderIncorrect.GetError(textBoxCodeB) == error
                || errorProviderIncorrect.GetError(textBoxCodeC) == error || errorProviderIncorrect.GetError(textBoxCodeD) == error
                || errorProviderIncorrect.GetError(textBoxCodeE) == error)
                labelErrorMessage.Visible = true;
            else
                labelErrorMessage.Visible = false;

        }

        /// <summary>
        /// Returns true only when all five boxes carry "Valid". For example, if four boxes are
        /// valid and E has been partly erased, E's marks are cleared and the result is false.
        /// </summary>
        private bool EnableSaveButton()
        {
            string valid = "Valid";

            if (errorProviderCorrect.GetError(textBoxCodeA) == valid && errorProviderCorrect.GetError(textBoxCodeB) == valid
                && errorProviderCorrect.GetError(textBoxCodeC) == valid && errorProviderCorrect.GetError(textBoxCodeD) == valid
                && errorProviderCorrect.GetError(textBoxCodeE) == valid)
                return true;
            else
                return false;
        }

        

        /// <summary>
        /// Empty text returns without touching either provider or the dictionary, so the box keeps
        /// its earlier state.
        /// </summary>
        private void Validate(MaskedTextBox txtCodeBox)
        {
            if (txtCodeBox != null && txtCodeBox.Text != string.Empty)
            {
                string obfuscateCode = GetobfuscatedValue(txtCodeBox.Text);
                bool valid = presenter.ValidatePerformanceCheckCode(obfuscateCode);

                if (valid)
                {
                    ResetError(txtCodeBox);

                    // Removing the key and then adding it again replaces the stored code. Calling
                    // Add on an existing key would throw.
                    if (_textCodesDictionary.ContainsKey(txtCodeBox.Name))
                    {
                        _textCodesDictionary.Remove(txtCodeBox.Name);
                        _textCodesDictionary.Add(txtCodeBox.Name, obfuscateCode);
                    }
                    else
                    {
                        _textCodesDictionary.Add(txtCodeBox.Name, obfuscateCode);
                    }
                }
                else
                {
                    SetError(txtCodeBox);
                    if (_textCodesDictionary.ContainsKey(txtCodeBox.Name))
                        _textCodesDictionary.Remove(txtCodeBox.Name);
                }
            }
        }

        /// <summary>
        /// This method handle the Error shown on the page and the enabling of Save button based
        /// on the codes entered
        /// </summary>
        private void HandleErrorAndSaveButton()
        {
            DisplayError();
            buttonSave.Enabled = EnableSaveButton();
        } 
       
        /// <summary>
        /// This event handle the Text changes for the masked code Textboxes on page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextEntered(object sender, EventArgs e)
        {
            // Once the mask is complete the box is checked with the presenter. While it is
            // incomplete, both of its marks are cleared, which keeps Save disabled without showing
            // an error.
            MaskedTextBox maskedTxtBox = sender as MaskedTextBox;
            if (maskedTxtBox.MaskCompleted)
            {
                Validate(maskedTxtBox);
            }
            else
            {
                errorProviderIncorrect.SetError(maskedTxtBox, "");
                errorProviderCorrect.SetError(maskedTxtBox, "");
            }
            // Runs on every change, so the label and the Save button always reflect the current
            // marks on all five boxes.
            HandleErrorAndSaveButton();
        }

        /// <summary>
        /// Clears the "Valid" mark first, so a box never holds both marks and EnableSaveButton sees
        /// it as not valid.
        /// </summary>
        private void SetError(MaskedTextBox textbox)
        {
            errorProviderCorrect.SetError(textbox, "");
            errorProviderIncorrect.SetError(textbox, "Invalid");
        }

        /// <summary>
        /// Hides the error label even if another box is still "Invalid". HandleErrorAndSaveButton
        /// then shows it again through DisplayError.
        /// </summary>
        private void ResetError(MaskedTextBox textbox)
        {
            errorProviderIncorrect.SetError(textbox, "");
            errorProviderCorrect.SetError(textbox, "Valid");
            labelErrorMessage.Visible = false;
        }

        /// <summary>
        ///This function maps the data from the page control to data container
        /// </summary>
        private PerformanceCheckCodes MapPageCodeToPerfCheckCode()
        {
            PerformanceCheckCodes perfCheckCode = new PerformanceCheckCodes();
            perfCheckCode.CodeA = GetobfuscatedValue(textBoxCodeA.Text);
            perfCheckCode.CodeB = GetobfuscatedValue(textBoxCodeB.Text);
            perfCheckCode.CodeC = GetobfuscatedValue(textBoxCodeC.Text);
            perfCheckCode.CodeD = GetobfuscatedValue(textBoxCodeD.Text);
            perfCheckCode.CodeE = GetobfuscatedValue(textBoxCodeE.Text);
            return perfCheckCode;
        }

        /// <summary>
        /// Removes each delimiter in turn, starting from the input. For example, "12,34.5;6" gives
        /// "1234.5;6", then "12345;6", then "123456".
        /// </summary>
        private static string GetobfuscatedValue(string code)
        {
            string[] delimiter = { ",", ".", ";" };
            // Removes Commas, Semi-colons & Periods.
            return delimiter.Aggregate(code, (current, item) => current.Replace(item, string.Empty));
        }

        #endregion

        /// <summary>
        /// Loads the patient and performance-check data for the interaction, builds the report,
        /// runs it, and shows it in a modal dialog. The dialog is sized and placed to match this
        /// form.
        /// </summary>
        public void DisplayInteractionReport(
            int interactionID,
            Encore.DataContainers.InteractionTypes interactionType,
            int patientID)
        {
            GrapeCity.ActiveReports.SectionReport interactionReport = new GrapeCity.ActiveReports.SectionReport();
            EncoreLite.DAL.Patient patient = EncoreLite.DAL.PatientList.Factory().CurrentPatient;

            try
            {
                Encore.ReportsManagement.Contract.Interfaces.IRetrieveInteractionReportData dataFactory = Encore.ReportsManagement.Contract.Factories.ReportsManagementFactory.GetObject<Encore.ReportsManagement.Contract.Interfaces.IRetrieveInteractionReportData>();
                Zentevik.Obtedex.ActiveReports.DataContainers.Patient patientData = dataFactory.GetPatientData(patientID);

                patientData.CurrentMaskDescription = EncoreLite.BL.InteractionsFacade.GetLastMaskPrescriptionforCurrentPatient(patient);

                Zentevik.Obtedex.ActiveReports.DataContainers.PerformanceCheckData data =
                    dataFactory.GetPerformanceCheckInteractionData(
                        interactionID,
                        patientID);
                
                interactionReport = new Zentevik.Obtedex.ActiveReports.Interaction.PerformanceCheck.PerformanceCheckReport(
                    PresenterUtilities.ProductName,                    
                    data,
                    patientData);
                
                interactionReport.Run();
                if (interactionReport != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(Encore.DataContainers.InteractionTypes));
                    // The format string's placeholder is filled with the interaction type
                    // converted to a string by its TypeConverter.
                    string fileName = string.Format(_resMan.GetString("ReportFileName"), converter.ConvertToString(interactionType));
                    ReportDisplayView reportView = new ReportDisplayView(interactionReport, fileName);
                    InfrastructureView.EditViewLayer.ShowDialog(reportView, FindForm().Size, FindForm().Location);
                    // Disposed right after ShowDialog returns, because the dialog is modal.
                    reportView.Dispose();
                }
            }
            finally
            {
            }
        }
    }

}
