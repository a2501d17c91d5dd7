/*
 * Shows patients in a filterable grid and passes user actions to a presenter it creates for
 * itself. The constructor subscribes to the static EventManager events for list requests, patient
 * deletion and help, and forwards them to the presenter or to the help viewer. ShowPatients binds
 * whatever list it is given to the grid. Activating a Name cell tells the presenter which patient
 * was picked, by GUID, and the add button opens an edit dialog whose outcome is written to the
 * info label. The grid's sort column and order are read from the presenter's settings on Load and
 * saved back after every sort change.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Encore.Logger;

using Obtedex.EncoreBasic.PatientViewInterface;
using Obtedex.EncoreBasic.PatientPresenter;
using Obtedex.EncoreBasic.InfrastructureViewInterface;
using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.Infrastructure.SharedResources;

using Obtedex.EncoreBasic.InfrastructureView;

namespace Obtedex.EncoreBasic.PatientView
{
    /// <summary>
    /// Encapsulates the Patient List view for the Encore application.
    /// </summary>
    public partial class PatientListView : UserControl, IPatientListView
    {
        #region Fields
        /// <summary>
        /// Created only outside design mode, so each handler that uses it assumes the control is
        /// running in the application.
        /// </summary>
        PatientListPresenter _presenter;
        #endregion

        #region Constructors

        public PatientListView()
        {
            InitializeComponent();

            if (!DesignMode)
                
                _presenter = new PatientListPresenter(this);
            
            // Set after InitializeComponent, because the grid does not exist until that call has
            // run.
            ultragridPatientList.DrawFilter = new SortIndicatorDrawFilter();
            SetupEventListeners();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Shows the list of patients by binding patientList with ultragridPatientList
        /// </summary>
        /// <param name="patientList"></param>
        public void ShowPatients(IList<EncoreLite.DataContainers.ListData> patientList)
        {
            // Replaces any earlier data source; DataBind then rebuilds the rows against the
            // designer's Patient band columns.
            ultragridPatientList.DataSource = patientList;
            ultragridPatientList.DataBind();
        }

        #endregion

        #region Private Event Handlers For Event Manager

        private void EventManager_PatientListRequested(object sender, EventArgs e)
        {
            _presenter.PatientListRequested();
        }

        private void EventManager_PatientDeleted(object sender, EventArgs e)
        {
            _presenter.PatientDeleted();
        }

        #endregion

        #region Setting Up Event Listeners

        /// <summary>
        /// Setting up the event listeners
        /// </summary>
        private void SetupEventListeners()
        {
            EventManager.PatientListRequested += new EventHandler<EventArgs>(EventManager_PatientListRequested);
            EventManager.PatientDeleted += new EventHandler<EventArgs>(EventManager_PatientDeleted);
            EventManager.ShowHelp += new EventHandler<EventArgs>(EventManager_ShowHelp);
        }

        private void ShowHelp()
        {
            Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Patient_List.htm");
        }

        public string InfoText
        {
            get { return lblInfoText.Text; }
            set { lblInfoText.Text = value; }
        }

        public System.Drawing.Color InfoForeColor
        {
            get { return lblInfoText.ForeColor; }
            set { lblInfoText.ForeColor = value; }
        }

        public System.Drawing.Color InfoBackColor
        {
            get { return lblInfoText.BackColor; }
            set { lblInfoText.BackColor = value; }
        }

        private void EventManager_ShowHelp(object sender, EventArgs e)
        {
            // ShowHelp is a static event raised for every subscribed view, so only a view that can
            // currently take focus opens its help page.
            if (this.CanFocus)
            {
                ShowHelp();
            }
        }
        #endregion

       
        /// <summary>
        /// Only a data row's Name cell selects a patient; filter-row cells and other columns are
        /// ignored.
        /// </summary>
        private void ultragridPatientList_AfterCellActivate(object sender, EventArgs e)
        {
            if (ultragridPatientList.ActiveCell != null)
            { 
                if (ultragridPatientList.ActiveCell.Row.IsDataRow)
                {
                  
                    UltraGridCell cell = ultragridPatientList.ActiveCell;
                    string key = string.Empty;
                    key = cell.Column.Key;
                    if (!string.IsNullOrEmpty(key))
                    {
                        if (key == "Name")
                        {

                            // The row's ListObject is the ListData item from the list bound in
                            // ShowPatients.
                            Guid patientId = (cell.Row.ListObject as EncoreLite.DataContainers.ListData).GUID;
                            _presenter.PatientSelected(patientId);
                            // Clearing the active cell lets a second click on the same Name cell
                            // activate it again and raise this event once more.
                            ultragridPatientList.ActiveCell = null;

                        }
                    }
                }
            }

        }

        private void ultrabuttonAddNew_Click(object sender, EventArgs e)
        {
            PatientAddEditView patientAdd = new PatientAddEditView();
            // The dialog is sized and placed to match the form that hosts this control.
            EditViewLayer.ShowDialog(patientAdd, this.FindForm().Size, this.FindForm().Location);

            // On success, the new patient is selected and the dialog's message is shown in success
            // colours; on cancel, its message is shown in error colours.
            if (!patientAdd.Canceled)
            {
                _presenter.PatientSelected(patientAdd.PatientGUID);
                InfoText = patientAdd.InfoText.ToString();
                InfoForeColor = EncoreBasicColor.SuccessForeColor;
                InfoBackColor = EncoreBasicColor.SuccessBackColor;
            }
            else
            {
                InfoText = patientAdd.InfoText.ToString();
                InfoForeColor = EncoreBasicColor.ErrorForeColor;
                InfoBackColor = EncoreBasicColor.ErrorBackColor;
            }

            // The dialog is disposed only after its Canceled, PatientGUID and InfoText values have
            // been read.
            patientAdd.Dispose();
        }

        private void ultragridPatientList_AfterSortChange(object sender, BandEventArgs e)
        {
            // Saves the new sort into the presenter's settings before the sorted column is
            // repainted, so Load can restore it next time.
            ViewUtilities.SaveGridSortColumnAndOrder(this.ultragridPatientList, _presenter.GetSettings());
            ViewUtilities.SortedColumnPainter(sender, e);
        }

        private void PatientListView_Leave(object sender, EventArgs e)
        {
            // Leaving the control puts the info label back to its initial text and colours,
            // clearing any success or error message.
            InfoText = Properties.Resources.PatientViewInitialText;
            InfoBackColor = EncoreBasicColor.TransparentColor;
            InfoForeColor = EncoreBasicColor.BlueInfoText;
        }

        private void PatientListView_Load(object sender, EventArgs e)
        {
            ViewUtilities.LoadGridSortColumnAndOrder(this.ultragridPatientList, _presenter.GetSettings());
        }

        private void PatientListView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }
    }
}
