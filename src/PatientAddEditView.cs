/*
 * Windows Forms dialog that adds a new patient or edits an existing one, covering demographics and
 * two per-patient report settings: an LS value and whether to include a histogram. It builds a
 * PatientDetailPresenter over itself and uses it for the country and physician lists, the stored
 * patient data, the company-wide settings, the address check and the save. Each report setting is
 * either a patient override or a sentinel meaning "use the company value" (0 for LS, -1 for
 * histogram), and the two EntityHierarchyLevel fields record which source each setting currently
 * shows. Every edit of those controls runs CheckReportSettings, which turns a value equal to the
 * company value back into the sentinel before SetReportSettingsDisplay redraws the icons, the
 * reset button and the controls. Canceled, DialogResult and PatientGUID report the outcome once
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Encore.DataContainers;
using Encore.DataContainers.Entity;
using Encore.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.SharedResources;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.InfrastructureViewInterface;
using Obtedex.EncoreBasic.PatientPresenter;
using Obtedex.EncoreBasic.PatientView.Properties;
using Obtedex.EncoreBasic.PatientViewInterface;
using EncoreLite.DataContainers;

namespace Obtedex.EncoreBasic.PatientView
{
    public class PatientAddEditView : Form, IPatientDetailView, IBaseView
    {
        #region Member variables

        /// <summary>
        /// Created in the parameterless constructor with this form as its view; every load, lookup,
        /// check and save goes through it.
        /// </summary>
        private PatientDetailPresenter _presenter;
        /// <summary>
        /// Empty for a new patient until a save fills it: SavePatientDemographics receives it by
        /// ref. The help handler also uses it to choose between the add and edit help topics.
        /// </summary>
        protected Guid _patientGUID;
        /// <summary>
        /// Set by the two-argument constructor. It decides at Load whether an existing patient is
        /// fetched, and at save time whether the patient is updated or inserted.
        /// </summary>
        protected bool _editMode;
        /// <summary>
        /// Set only by the Cancel button handler and never cleared.
        /// </summary>
        private bool _canceled;
        /// <summary>
        /// Records whether the LS box shows a patient override (Patient) or the company default
        /// (Company). PopulateDemographicsObject saves the typed value only at Patient level and
        /// saves 0 otherwise.
        /// </summary>
        private EntityHierarchyLevel _lsValueEntityHierarchyLevel;
        /// <summary>
        /// Same as the LS level, but for the histogram radio buttons; at Company level the saved
        /// value is -1.
        /// </summary>
        private EntityHierarchyLevel _includeHistogramEntityHierarchyLevel;

        #endregion

        #region Constructor
        public PatientAddEditView()
        {
            InitializeComponent();
            _presenter = new PatientDetailPresenter(this);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and presenter exist before the
        /// mode and GUID are stored; both values are read later, from Load onward.
        /// </summary>
        public PatientAddEditView(bool editMode, Guid patientGUID) : this()
        {
            _editMode = editMode;
            _patientGUID = patientGUID;
        }
        #endregion

        #region IPatientDetailView Members

        /// <summary>
        /// Copies a PatientData record into the controls, then derives the report-setting display
        /// from the patient's LS and histogram values, where 0 and -1 mean no override.
        /// </summary>
        public void SetPatientDetailValues(PatientData patientData)
        {            
            // Resets the cursor on the first form in Application.OpenForms, not on this dialog.
            Application.OpenForms[0].Cursor = Cursors.Default;

            PatientDemographics demographicData = patientData.Demographics;
            AddressData addressData = demographicData.Address;

            txtAddress1.Text = addressData.Street1;
            txtAddress2.Text = addressData.Street2;
            txtCity.Text = addressData.City;
            txtState.Text = addressData.State;
            txtZipCode.Text = addressData.PostalCode;

            // The stored country is text. EnumTypeTo turns it into a Country value, falling back
            // to the application's default country, and the combo is keyed by that enum's integer.
            Country country = Utility.EnumTypeTo<Country>(addressData.Country, EncoreLite.Infrastructure.Utilities.DefaultCountry);
            cboCountry.Value = (int)country;

            txtCellPhone.Text = demographicData.CellPhone;
            txtEmail.Text = demographicData.Email;
            txtFirstName.Text = demographicData.FirstName;
            txtLastName.Text = demographicData.LastName;
            txtHomePhone.Text = demographicData.HomePhone;
            txtPatientID.Text = demographicData.Id;
            txtWorkPhone.Text = demographicData.WorkPhone;

            Guid physicianGuid = demographicData.PhysicianGuid;

            // The combo's value member is the physician GUID (see PhysicianList), so assigning the
            // GUID selects the matching entry.
            cboPhysician.Value = demographicData.PhysicianGuid;

            int patientLsValue = demographicData.LSValue;
            int patientIncludeHistogram = demographicData.IncludeHistogram;
            SetReportSettingsDisplay(patientLsValue, patientIncludeHistogram);
        }
        /// <summary>
        /// The getter returns whatever list the country combo is bound to; the setter rebinds the
        /// combo through BindCountryList.
        /// </summary>
        public IList<GenericListItem> CountryList
        {
            get { return (IList<GenericListItem>) this.cboCountry.DataSource; }
            set { BindCountryList(value); }
        }

        /// <summary>
        /// Binds physician pairs so the Key is displayed and the Guid Value is the combo value,
        /// which PopulateDemographicsObject reads back from the selected item.
        /// </summary>
        public IList<KeyValuePair<string, Guid>> PhysicianList
        {
            set
            {
                cboPhysician.DataSource = value;
                cboPhysician.DataMember = "";
                cboPhysician.DisplayMember = "Key";
                cboPhysician.ValueMember = "Value";
                cboPhysician.DataBind();
            } 
        }

        /// <summary>
        /// This dialog shows no history, overview, prescriptions, profile, settings or messages, so
        /// these IPatientDetailView members have empty bodies.
        /// </summary>
        public void SetPatientHistory(System.Collections.Generic.IList<HistoryGridItem> history)
        {
        }

        /// <summary>
        /// Maps onto the global Cursor.Current rather than this form's own Cursor property.
        /// </summary>
        public Cursor CurrentCursor
        {
            get
            {
                return Cursor.Current;
            }
            set
            {
                Cursor.Current = value;
            }
        }

        public void ReloadPatientOverview(Guid patientGuid)
        {
        }

        public void ReloadPatientPrescriptions(Guid patientGuid)
        {
        }

        public void ReloadPatientHistory(Guid patientGuid)
        {
        }

        public void ReloadPatientProfile(Guid patientGuid)
        {
        }

        public void ReloadPatientSettings(Guid patientGuid)
        {
        }

        public void ReloadPatientMessages(Guid patientGuid)
        {
        }

        public void RestorePatientPrescriptionsInfoText()
        {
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
            // return the info bar to defaults
            InfoForeColor = EncoreBasicColor.InfoText;
            InfoBackColor = EncoreBasicColor.TransparentColor;
            InfoText = string.Empty;
        }

        public void RestorePatientMessages()
        {
        }        

        #endregion

        #region IBaseView Members

        /// <summary>
        /// InfoText, InfoForeColor and InfoBackColor all read and write the single info label that
        /// carries every status and error message on this form.
        /// </summary>
        public string InfoText
        {
            get
            {
                return this.lblInfoMessage.Text;
            }
            set
            {
                this.lblInfoMessage.Text = value;
            }
        }

        public Color InfoForeColor
        {
            get
            {
                return this.lblInfoMessage.ForeColor;
            }
            set
            {
                this.lblInfoMessage.ForeColor = value;
            }
        }

        public Color InfoBackColor
        {
            get
            {
                return this.lblInfoMessage.BackColor;
            }
            set
            {
                this.lblInfoMessage.BackColor = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// True only after the Cancel button handler has run.
        /// </summary>
        public bool Canceled
        {
            get { return _canceled; }
        }

        public Guid PatientGUID
        {
            get { return _patientGUID; }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Lists are populated first, then ClearFields blanks every demographic field and selects
        /// the default country, and finally the mode decides what fills the fields.
        /// </summary>
        private void PatientAddEditView_Load(object sender, EventArgs e)
        {
            // In the Visual Studio designer, no presenter calls are made.
            if (DesignMode)
            {
                return;
            }

            PopulateDropDownLists();
            ClearFields();

            lblPatientHeader.Text = String.Empty;

            if(_editMode)
            {
                // Fetches the patient by GUID. The report settings are then taken from the
                // presenter's Demographics, which SetReportSettingsDisplay uses to pick patient or
                // company level for each setting.
                _presenter.GetPatientDetail(_patientGUID);
                lblPatientHeader.Text = Resources.EditPatient;
                // The window title is the entry assembly's name followed by the localized mode
                // text.
                Text = String.Format("{0} - {1}", Assembly.GetEntryAssembly().GetName().Name, Resources.EditPatient);
                var demoGraphicData = _presenter.Demographics;
                this.SetReportSettingsDisplay(demoGraphicData.LSValue, demoGraphicData.IncludeHistogram);
            }
            else
            {
                // A new patient gets a suggested ID built from the local time, which the user may
                // overwrite.
                txtPatientID.Text = GeneratePatientID();
                // 0 and -1 are the no-override values, so a new patient starts at company level
                // for both settings and the reset button stays hidden.
                this.SetReportSettingsDisplay(0, -1);
                txtFirstName.Focus();
                lblPatientHeader.Text = Resources.AddPatient;
                Text = String.Format("{0} - {1}", Assembly.GetEntryAssembly().GetName().Name, Resources.AddPatient);
            }

        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Enter (the accept button) does not leave the LS value box, so its entry is taken
            // here as leaving the box would.
            this.CheckReportSettings();
            // The same 50–99 check that CheckReportSettings just ran. Here its result gates the
            // save, and on failure focus and selection are left in the LS box.
            if (this.ValidateIntegerRangeFromString(50, 99, txtLsValue, Resources.Validation_LsValue))
            {
                SavePatientDetail();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _canceled = true;

            // The message differs by mode; both messages are shown in error colours.
            if (_editMode)
            {
                InfoText = Resources.EditPatients_Cancel;
            }
            else
            {
                InfoText = Resources.AddPatient_Cancel;
            }

            InfoBackColor = EncoreBasicColor.ErrorBackColor;
            InfoForeColor = EncoreBasicColor.ErrorForeColor;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Replaces symbol and punctuation keys with the null character so they are not entered.
        /// This blocks '-' and '.', but letters still get through and are rejected later by the
        /// 50–99 range check.
        /// </summary>
        private void txtLsValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // see if it is a symbol character
            if (char.IsSymbol(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                //if it is, wipe it out
                e.KeyChar = (char)0;
            }
       }

        #endregion

        /// <summary>
        /// Drops both patient overrides: the levels go to Company, the display is redrawn from the
        /// company settings via the sentinels 0 and -1, and CheckReportSettings then revalidates
        /// and recomputes from the redrawn controls.
        /// </summary>
        private void buttonReportSettingsReset_Click(object sender, EventArgs e)
        {
            this._lsValueEntityHierarchyLevel = EntityHierarchyLevel.Company;
            this._includeHistogramEntityHierarchyLevel = EntityHierarchyLevel.Company;
            this.SetReportSettingsDisplay(0, -1);
            this.CheckReportSettings();
        }

        #region Private methods

        /// <summary>
        /// Runs the required-field check and then the presenter's address check, builds the
        /// demographics from the controls, and inserts or updates through the presenter. Only a
        /// successful save closes the form with OK.
        /// </summary>
        private void SavePatientDetail()
        {
            // Clears any earlier message so a failing check below shows only its own.
            InfoText = string.Empty;

            if (RequiredFieldsAreValid())
            {
                PatientDemographics demographicData = PopulateDemographicsObject();

                if (_presenter.IsAddressValid(demographicData.Address))
                {
                    bool saved;
                    if (_editMode)
                    {
                        saved = _presenter.UpdatePatientDemographics(demographicData, _patientGUID);
                    }
                    else
                    {
                        // Passed by ref, so the presenter can write the new patient's GUID into
                        // _patientGUID, which PatientGUID then exposes.
                        saved = _presenter.SavePatientDemographics(demographicData, ref _patientGUID);
                    }

                    if (saved)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // Only the text changes here; the colours stay as they were last set.
                        InfoText = Resources.ErrorSavingPatient;
                    }
                }
                else
                {
                    InfoText = Resources.PatientAddressContainsInvalidCharacter;
                    InfoForeColor = EncoreBasicColor.ErrorForeColor;
                    InfoBackColor = EncoreBasicColor.ErrorBackColor;
                }
            }
        }

        /// <summary>
        /// Builds a fresh PatientDemographics from the controls. The report settings are written as
        /// overrides only at Patient level, and as the company sentinels otherwise.
        /// </summary>
        private PatientDemographics PopulateDemographicsObject()
        {
            PatientDemographics demographicData = new PatientDemographics();
            AddressData addressData = demographicData.Address;

            addressData.Street1 = txtAddress1.Text;
            addressData.Street2 = txtAddress2.Text;
            addressData.City = txtCity.Text;
            addressData.State = txtState.Text;
            addressData.PostalCode = txtZipCode.Text;
            // With no selection the country is stored as empty text. Otherwise the selected value
            // is cast to Country and stored by enum name, the form that SetPatientDetailValues
            // converts back.
            addressData.Country = cboCountry.SelectedItem == null ? string.Empty : ((Country)cboCountry.Value).ToString();

            demographicData.CellPhone = txtCellPhone.Text;
            demographicData.Email = txtEmail.Text;
            demographicData.FirstName = txtFirstName.Text;
            demographicData.LastName = txtLastName.Text;
            demographicData.HomePhone = txtHomePhone.Text;
            demographicData.Id = txtPatientID.Text;
            demographicData.WorkPhone = txtWorkPhone.Text;
            // When no physician is selected, PhysicianGuid keeps the new object's default.
            if (cboPhysician.SelectedItem != null)
            {
                demographicData.PhysicianGuid = (Guid) cboPhysician.SelectedItem.DataValue;
            }

            int patientLsValue = 0;
            if (this._lsValueEntityHierarchyLevel == EntityHierarchyLevel.Patient)
            {
                // A non-numeric entry parses to 0, which is saved as no override.
                int.TryParse(this.txtLsValue.Text,out patientLsValue);
            }
            demographicData.LSValue = patientLsValue;

            int patientIncludeHistogram = -1;
            if (this._includeHistogramEntityHierarchyLevel == EntityHierarchyLevel.Patient)
            {
                // 1 for On and 0 for Off; -1 remains when the company value applies.
                patientIncludeHistogram = this.radioButtonIncludeHistogramOn.Checked ? 1 : 0;
            }
            demographicData.IncludeHistogram = patientIncludeHistogram;

            return demographicData;
        }

        /// <summary>
        /// Checks in a fixed order (ID, first name, last name, email) and stops at the first
        /// failure, showing its message in error colours and focusing that box. Blank or
        /// whitespace-only text counts as missing.
        /// </summary>
        private bool RequiredFieldsAreValid()
        {
            if (string.IsNullOrEmpty(txtPatientID.Text.Trim()))
            {
                this.DisplayErrorMessage(Resources.PatientIdRequired);
                txtPatientID.Focus();

                return false;
            }

            if (string.IsNullOrEmpty(txtFirstName.Text.Trim()))
            {
                this.DisplayErrorMessage(Resources.FirstNameRequired);
                txtFirstName.Focus();

                return false;
            }

            if (string.IsNullOrEmpty(txtLastName.Text.Trim()))
            {
                this.DisplayErrorMessage(Resources.LastNameRequired);
                txtLastName.Focus();

                return false;
            }

            // The email is passed exactly as typed, without trimming.
            if (!ViewUtilities.IsValidEmail(txtEmail.Text))
            {
                this.DisplayErrorMessage(Resources.InvalidEmailAddress);
                txtEmail.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Twelve digits: two each for the year, month, day, hour, minute and second of the local
        /// clock.
        /// </summary>
        private string GeneratePatientID()
        {
            string strTime = DateTime.Now.ToString("yyMMddHHmmss");
            return strTime;
        }

        /// <summary>
        /// The presenter is asked to fill the country and physician drop-downs for this view.
        /// </summary>
        private void PopulateDropDownLists()
        {
            _presenter.PopulateCountryList();
            _presenter.PopulatePhysicianList();
        }

        /// <summary>
        /// Binds GenericListItem entries, showing DataValue and using DataKey as the combo value.
        /// SetPatientDetailValues and ClearFields set that value as a Country cast to int.
        /// </summary>
        private void BindCountryList(IList<GenericListItem> listCountries)
        {
            this.cboCountry.DataSource = listCountries;
            this.cboCountry.DataMember = "";
            this.cboCountry.DisplayMember = "DataValue";
            this.cboCountry.ValueMember = "DataKey";
            this.cboCountry.DataBind();
        }

        /// <summary>
        /// Blanks every demographic box, selects the default country and resets the info bar to
        /// blue text on a transparent background. It leaves the physician, LS value and histogram
        /// controls as they are.
        /// </summary>
        private void ClearFields()
        {
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            txtCity.Text = string.Empty;
            txtState.Text = string.Empty;
            txtZipCode.Text = string.Empty;
            cboCountry.Value = (int) EncoreLite.Infrastructure.Utilities.DefaultCountry;
            txtCellPhone.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtFirstName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtHomePhone.Text = string.Empty;
            txtPatientID.Text = string.Empty;
            txtWorkPhone.Text = string.Empty;

            InfoText = string.Empty;
            InfoForeColor = EncoreBasicColor.BlueInfoText;
            InfoBackColor = EncoreBasicColor.TransparentColor;
        }

        /// <summary>
        /// Validation fails if the value in the text box is not an int type, or
        /// the value is outside the specified limits. In failure mode, a helpful
        /// messages is displayed, and focus returns to the input control.
        /// </summary>
        /// <param name="lowerLimit">Lower limit of the value allowed</param>
        /// <param name="upperLimit">Upper limit of the value allowed</param>
        /// <param name="sender">Sender (TextBox)</param>
        /// <param name="errorMessage">Error message to display on fail</param>
        /// <returns>True if the value can be parsed as int and is between the indicated limits</returns>
        private bool ValidateIntegerRangeFromString(int lowerLimit, int upperLimit, object sender, string errorMessage)
        {
            bool isValid = false;
            int temp;
            // sender is treated as a TextBox throughout. Example with limits 50 and 99: "75"
            // passes; "49" and "120" parse but fail the range; "abc" and "" fail the parse. Both
            // kinds of failure show errorMessage.
            if (int.TryParse((sender as TextBox).Text, out temp))
            {
                if (temp >= lowerLimit && temp <= upperLimit)
                {
                    // restore back to default
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(PatientAddEditView));
                    // Reapplying the designer resources restores the label's designer-time
                    // properties, including its text, so a passing check also replaces whatever
                    // message was showing.
                    resources.ApplyResources(this.lblInfoMessage, "lblInfoMessage");
                    (sender as TextBox).BackColor = EncoreBasicColor.Solstice;
                    lblInfoMessage.ForeColor = EncoreBasicColor.InfoText;
                    lblInfoMessage.BackColor = EncoreBasicColor.TransparentColor;
                    isValid = true;
                }
                else
                {
                    // The Focus and SelectAll calls that follow put the caret back in the box with
                    // the bad entry selected for retyping.
                    lblInfoMessage.Text = errorMessage;
                    (sender as TextBox).BackColor = EncoreBasicColor.ErrorBackColor;
                    lblInfoMessage.ForeColor = EncoreBasicColor.ErrorForeColor;
                    lblInfoMessage.BackColor = EncoreBasicColor.ErrorBackColor;
                    (sender as TextBox).Focus();
                    (sender as TextBox).SelectAll();
                }
            }
            else
            {
                lblInfoMessage.Text = errorMessage;
                (sender as TextBox).BackColor = EncoreBasicColor.ErrorBackColor;
                lblInfoMessage.ForeColor = EncoreBasicColor.ErrorForeColor;
                lblInfoMessage.BackColor = EncoreBasicColor.ErrorBackColor;
                (sender as TextBox).Focus();
                (sender as TextBox).SelectAll();
            }
            return isValid;
        }
        #endregion



        /// <summary>
        /// Leaving the LS box re-derives both report settings from what is now in the controls.
        /// </summary>
        private void txtLsValue_Leave(object sender, EventArgs e)
        {
            this.CheckReportSettings();
        }

        /// <summary>
        /// Both radio buttons run the same check. A single click raises CheckedChanged on both, as
        /// one becomes checked and the other unchecked.
        /// </summary>
        private void radioButtonIncludeHistogramOff_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckReportSettings();
        }

        private void radioButtonIncludeHistogramOn_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckReportSettings();
        }

        /// <summary>
        /// Treats a positive LS or a non-negative histogram argument as an override, records
        /// Patient or Company level for each setting, and redraws the reset button, company icons,
        /// layout and control values. Example with company LS 70 and histogram 0: arguments (85,
        /// -1) put LS at Patient level showing 85, put the histogram at Company level showing Off,
        /// and make the reset button visible.
        /// </summary>
        private void SetReportSettingsDisplay(int patientLsValue, int patientIncludeHistogram)
        {
            int lsValue = 0;
            int includeHistogram = -1;
            // Supplies the company values for whichever setting has no override.
            var settings = this._presenter.GetSettings();


            if (patientLsValue > 0)
            {
                this._lsValueEntityHierarchyLevel = EntityHierarchyLevel.Patient;
                lsValue = patientLsValue;
            }
            else
            {
                this._lsValueEntityHierarchyLevel = EntityHierarchyLevel.Company;
                lsValue = settings.LSValue;
            }

            if (patientIncludeHistogram >= 0)
            {
                this._includeHistogramEntityHierarchyLevel = EntityHierarchyLevel.Patient;
                includeHistogram = patientIncludeHistogram;
            }
            else
            {
                this._includeHistogramEntityHierarchyLevel = EntityHierarchyLevel.Company;
                includeHistogram = settings.IncludeHistogram;
            }

            if (this._lsValueEntityHierarchyLevel == EntityHierarchyLevel.Patient || this._includeHistogramEntityHierarchyLevel == EntityHierarchyLevel.Patient)
            {
                // Pinned 5 pixels in from the form's right edge whenever either setting is
                // overridden.
                this.buttonReportSettingsReset.Left = this.Width - this.buttonReportSettingsReset.Width - 5;
                this.buttonReportSettingsReset.TabStop = true;
                this.buttonReportSettingsReset.Visible = true;
            }
            else
            {
                this.buttonReportSettingsReset.TabStop = false;
                this.buttonReportSettingsReset.Visible = false;
            }

            if (this._lsValueEntityHierarchyLevel == EntityHierarchyLevel.Patient)
            {
                this.pictureBoxLsValue.Visible = false;
            }
            else
            {
                // The company icon marks a setting that is using the company value.
                this.pictureBoxLsValue.Image = EncoreBasicResources.GetImageResource("company");
                this.pictureBoxLsValue.Visible = true;
            }

            if (this._includeHistogramEntityHierarchyLevel == EntityHierarchyLevel.Patient)
            {
                this.pictureBoxIncludeHistogram.Visible = false;
            }
            else
            {
                this.pictureBoxIncludeHistogram.Image = EncoreBasicResources.GetImageResource("company");
                this.pictureBoxIncludeHistogram.Visible = true;
            }

            // The panel is sized to fit exactly the two radio buttons, and the histogram icon sits
            // 10 pixels past its right edge.
            this.panelIncludeHistogram.Width = this.radioButtonIncludeHistogramOff.Width + this.radioButtonIncludeHistogramOn.Width;
            this.pictureBoxIncludeHistogram.Left = this.panelIncludeHistogram.Left + this.panelIncludeHistogram.Width + 10;

            // Writing the controls can raise CheckedChanged, which re-enters CheckReportSettings
            // and so this method. The nested pass writes the same values, so the events stop once
            // Checked no longer changes.
            this.txtLsValue.Text = lsValue.ToString();
            this.radioButtonIncludeHistogramOn.Checked = (includeHistogram > 0) ? true : false;
            // Keeps one of the pair checked. When both start unchecked and the value is not
            // positive, Off is chosen.
            if (!this.radioButtonIncludeHistogramOff.Checked && !this.radioButtonIncludeHistogramOn.Checked)
            {
                this.radioButtonIncludeHistogramOff.Checked = true;
            }
        }

        /// <summary>
        /// Reads the controls back, treats any value equal to the company setting as no override,
        /// then redraws. Example with company LS 70: typing 70 gives 0, so the level returns to
        /// Company; typing 85 stays at Patient level; typing 30 also stays at Patient level, but
        /// the range check shows the error.
        /// </summary>
        private void CheckReportSettings()
        {
            int patientLsValue = 0;
            int patientIncludeHistogram = -1;
            // An unparsable entry leaves 0, so it counts as no override and the redraw replaces
            // the text with the company value.
            int.TryParse(this.txtLsValue.Text, out patientLsValue);
            // Called for its on-screen effect: error colours and focus on failure, or a restored
            // label on success.
            this.ValidateIntegerRangeFromString(50, 99, this.txtLsValue, Resources.Validation_LsValue);
            var settings = this._presenter.GetSettings();

            patientLsValue = patientLsValue == settings.LSValue ? 0 : patientLsValue;
            patientIncludeHistogram = this.radioButtonIncludeHistogramOn.Checked ? 1 : 0;
            // Example: with company histogram 1, a checked On gives 1, which equals the company
            // value, so -1 is passed and the setting returns to Company level.
            patientIncludeHistogram = patientIncludeHistogram == settings.IncludeHistogram ? -1 : patientIncludeHistogram;

            this.SetReportSettingsDisplay(patientLsValue, patientIncludeHistogram);
        }
        #region Private Methods
        /// <summary>
        /// Shows a message in the form's error colours; the required-field checks use it.
        /// </summary>
        private void DisplayErrorMessage(string message)
        {
            this.InfoForeColor = EncoreBasicColor.ErrorForeColor;
            this.InfoBackColor = EncoreBasicColor.ErrorBackColor;
            this.InfoText = message;
        }
        /// <summary>
        /// An empty GUID, as in add mode before any save, opens the add-patient topic; any other
        /// GUID opens the editing topic.
        /// </summary>
        private void PatientAddEditView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            
            if (_patientGUID != Guid.Empty)
            {
                Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Patient_Details_and_Interaction_History.htm#Editing_Patient_Data1");
            }
            else
            {
                Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Patient_List.htm#Adding_a_Patient");
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components, which Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPatientHeader;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtCellPhone;
        private System.Windows.Forms.TextBox txtWorkPhone;
        private System.Windows.Forms.TextBox txtHomePhone;
        private System.Windows.Forms.TextBox txtZipCode;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtPatientID;
        protected System.Windows.Forms.Label lblCountry;
        protected System.Windows.Forms.Label lblZipCode;
        protected System.Windows.Forms.Label lblState;
        protected System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblInfoMessage;
        private Infragistics.Win.Misc.UltraButton buttonSave;
        protected System.Windows.Forms.Label lblFirstName;
        protected System.Windows.Forms.Label lblLastName;
        protected System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Label lblHomePhone;
        private System.Windows.Forms.Label lblWorkPhone;
        private System.Windows.Forms.Label lblCellPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblPatientID;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboCountry;
        private System.Windows.Forms.Label lblPhysician;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboPhysician;
        private System.Windows.Forms.Label lblLsValue;
        private System.Windows.Forms.TextBox txtLsValue;
        private System.Windows.Forms.PictureBox pictureBoxLsValue;
        private Infragistics.Win.Misc.UltraButton buttonReportSettingsReset;
        private System.Windows.Forms.Label labelDailyEvents;
        private System.Windows.Forms.Label labelSummaryOfEvents;
        private System.Windows.Forms.Label labelParetoGraph;
        private System.Windows.Forms.RadioButton radioButtonIncludeHistogramOff;
        private System.Windows.Forms.FlowLayoutPanel panelIncludeHistogram;
        private System.Windows.Forms.RadioButton radioButtonIncludeHistogramOn;
        private System.Windows.Forms.Label labelIncludeHistogram;
        private System.Windows.Forms.PictureBox pictureBoxIncludeHistogram;
        private System.Windows.Forms.Panel panelCompanyInformationHeader;
        private System.Windows.Forms.Label labelPatientDemographicsHeader;
        private System.Windows.Forms.Panel panelReportSettingsHeader;
        private System.Windows.Forms.Label labelReportSettingsHeader;
        private System.Windows.Forms.Panel panelButtonSeparator;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup: creates the controls, applies localized layout and text from
        /// the form's resources, styles the buttons and combos, and wires the event handlers. It
        /// sets Save as the accept button and Cancel as the cancel button, so Enter runs
        /// buttonSave_Click and Escape runs buttonCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientAddEditView));
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lblPatientHeader = new System.Windows.Forms.Label();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtCellPhone = new System.Windows.Forms.TextBox();
            this.txtWorkPhone = new System.Windows.Forms.TextBox();
            this.txtHomePhone = new System.Windows.Forms.TextBox();
            this.txtZipCode = new System.Windows.Forms.TextBox();
            this.txtState = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtPatientID = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblInfoMessage = new System.Windows.Forms.Label();
            this.buttonSave = new Infragistics.Win.Misc.UltraButton();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.lblWorkPhone = new System.Windows.Forms.Label();
            this.lblCellPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblPatientID = new System.Windows.Forms.Label();
            this.cboCountry = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblPhysician = new System.Windows.Forms.Label();
            this.cboPhysician = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLsValue = new System.Windows.Forms.Label();
            this.txtLsValue = new System.Windows.Forms.TextBox();
            this.pictureBoxLsValue = new System.Windows.Forms.PictureBox();
            this.buttonReportSettingsReset = new Infragistics.Win.Misc.UltraButton();
            this.labelDailyEvents = new System.Windows.Forms.Label();
            this.labelSummaryOfEvents = new System.Windows.Forms.Label();
            this.labelParetoGraph = new System.Windows.Forms.Label();
            this.radioButtonIncludeHistogramOff = new System.Windows.Forms.RadioButton();
            this.panelIncludeHistogram = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonIncludeHistogramOn = new System.Windows.Forms.RadioButton();
            this.labelIncludeHistogram = new System.Windows.Forms.Label();
            this.pictureBoxIncludeHistogram = new System.Windows.Forms.PictureBox();
            this.panelCompanyInformationHeader = new System.Windows.Forms.Panel();
            this.labelPatientDemographicsHeader = new System.Windows.Forms.Label();
            this.panelReportSettingsHeader = new System.Windows.Forms.Panel();
            this.labelReportSettingsHeader = new System.Windows.Forms.Label();
            this.panelButtonSeparator = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhysician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLsValue)).BeginInit();
            this.panelIncludeHistogram.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIncludeHistogram)).BeginInit();
            this.panelCompanyInformationHeader.SuspendLayout();
            this.panelReportSettingsHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPatientHeader
            // 
            this.lblPatientHeader.BackColor = System.Drawing.Color.FromArgb(71, 126, 173);
            resources.ApplyResources(this.lblPatientHeader, "lblPatientHeader");
            this.lblPatientHeader.ForeColor = System.Drawing.Color.White;
            this.lblPatientHeader.Name = "lblPatientHeader";
            // 
            // buttonCancel
            // 
            appearance153.BackColor = System.Drawing.Color.FromArgb(152, 152, 152);
            appearance153.BorderColor = System.Drawing.Color.FromArgb(103, 86, 65);
            resources.ApplyResources(appearance153.FontData, "appearance153.FontData");
            appearance153.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance153, "appearance153");
            appearance153.ForceApplyResources = "FontData|";
            this.buttonCancel.Appearance = appearance153;
            this.buttonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            // 
            // txtCellPhone
            // 
            resources.ApplyResources(this.txtCellPhone, "txtCellPhone");
            this.txtCellPhone.Name = "txtCellPhone";
            // 
            // txtWorkPhone
            // 
            resources.ApplyResources(this.txtWorkPhone, "txtWorkPhone");
            this.txtWorkPhone.Name = "txtWorkPhone";
            // 
            // txtHomePhone
            // 
            resources.ApplyResources(this.txtHomePhone, "txtHomePhone");
            this.txtHomePhone.Name = "txtHomePhone";
            // 
            // txtZipCode
            // 
            resources.ApplyResources(this.txtZipCode, "txtZipCode");
            this.txtZipCode.Name = "txtZipCode";
            // 
            // txtState
            // 
            resources.ApplyResources(this.txtState, "txtState");
            this.txtState.Name = "txtState";
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.Name = "txtAddress2";
            // 
            // txtAddress1
            // 
            resources.ApplyResources(this.txtAddress1, "txtAddress1");
            this.txtAddress1.Name = "txtAddress1";
            // 
            // txtLastName
            // 
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.Name = "txtLastName";
            // 
            // txtFirstName
            // 
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.Name = "txtFirstName";
            // 
            // txtPatientID
            // 
            resources.ApplyResources(this.txtPatientID, "txtPatientID");
            this.txtPatientID.Name = "txtPatientID";
            // 
            // lblCountry
            // 
            resources.ApplyResources(this.lblCountry, "lblCountry");
            this.lblCountry.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblCountry.Name = "lblCountry";
            // 
            // lblZipCode
            // 
            this.lblZipCode.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            resources.ApplyResources(this.lblZipCode, "lblZipCode");
            this.lblZipCode.Name = "lblZipCode";
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblState.Name = "lblState";
            // 
            // lblCity
            // 
            resources.ApplyResources(this.lblCity, "lblCity");
            this.lblCity.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblCity.Name = "lblCity";
            // 
            // lblInfoMessage
            // 
            resources.ApplyResources(this.lblInfoMessage, "lblInfoMessage");
            this.lblInfoMessage.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblInfoMessage.Name = "lblInfoMessage";
            // 
            // buttonSave
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(223, 140, 25);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(103, 86, 65);
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.buttonSave.Appearance = appearance2;
            this.buttonSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // lblFirstName
            // 
            resources.ApplyResources(this.lblFirstName, "lblFirstName");
            this.lblFirstName.ForeColor = System.Drawing.Color.Red;
            this.lblFirstName.Name = "lblFirstName";
            // 
            // lblLastName
            // 
            resources.ApplyResources(this.lblLastName, "lblLastName");
            this.lblLastName.ForeColor = System.Drawing.Color.Red;
            this.lblLastName.Name = "lblLastName";
            // 
            // lblAddress1
            // 
            resources.ApplyResources(this.lblAddress1, "lblAddress1");
            this.lblAddress1.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblAddress1.Name = "lblAddress1";
            // 
            // lblHomePhone
            // 
            resources.ApplyResources(this.lblHomePhone, "lblHomePhone");
            this.lblHomePhone.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblHomePhone.Name = "lblHomePhone";
            // 
            // lblWorkPhone
            // 
            resources.ApplyResources(this.lblWorkPhone, "lblWorkPhone");
            this.lblWorkPhone.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblWorkPhone.Name = "lblWorkPhone";
            // 
            // lblCellPhone
            // 
            resources.ApplyResources(this.lblCellPhone, "lblCellPhone");
            this.lblCellPhone.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblCellPhone.Name = "lblCellPhone";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblEmail.Name = "lblEmail";
            // 
            // lblPatientID
            // 
            resources.ApplyResources(this.lblPatientID, "lblPatientID");
            this.lblPatientID.ForeColor = System.Drawing.Color.Red;
            this.lblPatientID.Name = "lblPatientID";
            // 
            // cboCountry
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(194, 209, 211);
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor2 = System.Drawing.Color.FromArgb(94, 94, 94);
            appearance3.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.cboCountry.ButtonAppearance = appearance3;
            this.cboCountry.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cboCountry, "cboCountry");
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cboCountry.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cboCountry.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPhysician
            // 
            resources.ApplyResources(this.lblPhysician, "lblPhysician");
            this.lblPhysician.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblPhysician.Name = "lblPhysician";
            // 
            // cboPhysician
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(194, 209, 211);
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor2 = System.Drawing.Color.FromArgb(94, 94, 94);
            appearance4.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.cboPhysician.ButtonAppearance = appearance4;
            this.cboPhysician.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cboPhysician, "cboPhysician");
            this.cboPhysician.Name = "cboPhysician";
            this.cboPhysician.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cboPhysician.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cboPhysician.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblLsValue
            // 
            resources.ApplyResources(this.lblLsValue, "lblLsValue");
            this.lblLsValue.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lblLsValue.Name = "lblLsValue";
            // 
            // txtLsValue
            // 
            resources.ApplyResources(this.txtLsValue, "txtLsValue");
            this.txtLsValue.Name = "txtLsValue";
            this.txtLsValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLsValue_KeyPress);
            this.txtLsValue.Leave += new System.EventHandler(this.txtLsValue_Leave);
            // 
            // pictureBoxLsValue
            // 
            resources.ApplyResources(this.pictureBoxLsValue, "pictureBoxLsValue");
            this.pictureBoxLsValue.Name = "pictureBoxLsValue";
            this.pictureBoxLsValue.TabStop = false;
            // 
            // buttonReportSettingsReset
            // 
            resources.ApplyResources(this.buttonReportSettingsReset, "buttonReportSettingsReset");
            appearance1.BackColor = System.Drawing.Color.FromArgb(152, 152, 152);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(101, 95, 88);
            appearance1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.buttonReportSettingsReset.Appearance = appearance1;
            this.buttonReportSettingsReset.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonReportSettingsReset.Name = "buttonReportSettingsReset";
            this.buttonReportSettingsReset.Padding = new System.Drawing.Size(10, 0);
            this.buttonReportSettingsReset.StyleLibraryName = "EP2StyleLibA";
            this.buttonReportSettingsReset.StyleSetName = "EP2_UltraButton_Cancel";
            this.buttonReportSettingsReset.TabStop = false;
            this.buttonReportSettingsReset.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonReportSettingsReset.Click += new System.EventHandler(this.buttonReportSettingsReset_Click);
            // 
            // labelDailyEvents
            // 
            resources.ApplyResources(this.labelDailyEvents, "labelDailyEvents");
            this.labelDailyEvents.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.labelDailyEvents.Name = "labelDailyEvents";
            // 
            // labelSummaryOfEvents
            // 
            resources.ApplyResources(this.labelSummaryOfEvents, "labelSummaryOfEvents");
            this.labelSummaryOfEvents.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.labelSummaryOfEvents.Name = "labelSummaryOfEvents";
            // 
            // labelParetoGraph
            // 
            resources.ApplyResources(this.labelParetoGraph, "labelParetoGraph");
            this.labelParetoGraph.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.labelParetoGraph.Name = "labelParetoGraph";
            // 
            // radioButtonIncludeHistogramOff
            // 
            resources.ApplyResources(this.radioButtonIncludeHistogramOff, "radioButtonIncludeHistogramOff");
            this.radioButtonIncludeHistogramOff.Name = "radioButtonIncludeHistogramOff";
            this.radioButtonIncludeHistogramOff.TabStop = true;
            this.radioButtonIncludeHistogramOff.UseVisualStyleBackColor = true;
            this.radioButtonIncludeHistogramOff.CheckedChanged += new System.EventHandler(this.radioButtonIncludeHistogramOff_CheckedChanged);
            // 
            // panelIncludeHistogram
            // 
            resources.ApplyResources(this.panelIncludeHistogram, "panelIncludeHistogram");
            this.panelIncludeHistogram.Controls.Add(this.radioButtonIncludeHistogramOff);
            this.panelIncludeHistogram.Controls.Add(this.radioButtonIncludeHistogramOn);
            this.panelIncludeHistogram.Name = "panelIncludeHistogram";
            this.panelIncludeHistogram.TabStop = true;
            // 
            // radioButtonIncludeHistogramOn
            // 
            resources.ApplyResources(this.radioButtonIncludeHistogramOn, "radioButtonIncludeHistogramOn");
            this.radioButtonIncludeHistogramOn.Name = "radioButtonIncludeHistogramOn";
            this.radioButtonIncludeHistogramOn.TabStop = true;
            this.radioButtonIncludeHistogramOn.UseVisualStyleBackColor = true;
            this.radioButtonIncludeHistogramOn.CheckedChanged += new System.EventHandler(this.radioButtonIncludeHistogramOn_CheckedChanged);
            // 
            // labelIncludeHistogram
            // 
            resources.ApplyResources(this.labelIncludeHistogram, "labelIncludeHistogram");
            this.labelIncludeHistogram.ForeColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.labelIncludeHistogram.Name = "labelIncludeHistogram";
            // 
            // pictureBoxIncludeHistogram
            // 
            resources.ApplyResources(this.pictureBoxIncludeHistogram, "pictureBoxIncludeHistogram");
            this.pictureBoxIncludeHistogram.Name = "pictureBoxIncludeHistogram";
            this.pictureBoxIncludeHistogram.TabStop = false;
            // 
            // panelCompanyInformationHeader
            // 
            this.panelCompanyInformationHeader.BackColor = System.Drawing.Color.FromArgb(202, 219, 235);
            this.panelCompanyInformationHeader.Controls.Add(this.labelPatientDemographicsHeader);
            resources.ApplyResources(this.panelCompanyInformationHeader, "panelCompanyInformationHeader");
            this.panelCompanyInformationHeader.Name = "panelCompanyInformationHeader";
            // 
            // labelPatientDemographicsHeader
            // 
            resources.ApplyResources(this.labelPatientDemographicsHeader, "labelPatientDemographicsHeader");
            this.labelPatientDemographicsHeader.ForeColor = System.Drawing.Color.FromArgb(0, 81, 151);
            this.labelPatientDemographicsHeader.Name = "labelPatientDemographicsHeader";
            // 
            // panelReportSettingsHeader
            // 
            this.panelReportSettingsHeader.BackColor = System.Drawing.Color.FromArgb(202, 219, 235);
            this.panelReportSettingsHeader.Controls.Add(this.labelReportSettingsHeader);
            resources.ApplyResources(this.panelReportSettingsHeader, "panelReportSettingsHeader");
            this.panelReportSettingsHeader.Name = "panelReportSettingsHeader";
            // 
            // labelReportSettingsHeader
            // 
            resources.ApplyResources(this.labelReportSettingsHeader, "labelReportSettingsHeader");
            this.labelReportSettingsHeader.ForeColor = System.Drawing.Color.FromArgb(0, 81, 151);
            this.labelReportSettingsHeader.Name = "labelReportSettingsHeader";
            // 
            // panelButtonSeparator
            // 
            this.panelButtonSeparator.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.panelButtonSeparator, "panelButtonSeparator");
            this.panelButtonSeparator.Name = "panelButtonSeparator";
            // 
            // PatientAddEditView
            // 
            this.AcceptButton = this.buttonSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelButtonSeparator);
            this.Controls.Add(this.panelReportSettingsHeader);
            this.Controls.Add(this.panelCompanyInformationHeader);
            this.Controls.Add(this.pictureBoxIncludeHistogram);
            this.Controls.Add(this.labelDailyEvents);
            this.Controls.Add(this.labelSummaryOfEvents);
            this.Controls.Add(this.labelParetoGraph);
            this.Controls.Add(this.panelIncludeHistogram);
            this.Controls.Add(this.labelIncludeHistogram);
            this.Controls.Add(this.buttonReportSettingsReset);
            this.Controls.Add(this.pictureBoxLsValue);
            this.Controls.Add(this.txtLsValue);
            this.Controls.Add(this.lblLsValue);
            this.Controls.Add(this.cboPhysician);
            this.Controls.Add(this.lblPhysician);
            this.Controls.Add(this.lblZipCode);
            this.Controls.Add(this.cboCountry);
            this.Controls.Add(this.lblInfoMessage);
            this.Controls.Add(this.lblPatientHeader);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtCellPhone);
            this.Controls.Add(this.txtWorkPhone);
            this.Controls.Add(this.txtHomePhone);
            this.Controls.Add(this.txtZipCode);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtPatientID);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.lblAddress1);
            this.Controls.Add(this.lblHomePhone);
            this.Controls.Add(this.lblWorkPhone);
            this.Controls.Add(this.lblCellPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblPatientID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PatientAddEditView";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PatientAddEditView_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PatientAddEditView_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhysician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLsValue)).EndInit();
            this.panelIncludeHistogram.ResumeLayout(false);
            this.panelIncludeHistogram.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIncludeHistogram)).EndInit();
            this.panelCompanyInformationHeader.ResumeLayout(false);
            this.panelReportSettingsHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
