/*
 * Turns each patient of the current database into a ListData row and hands the whole list to the
 * view. The list is rebuilt from the database on every request and again after a deletion. Picking
 * a patient opens nothing here: the presenter only raises the shared DisplayPatient event with the
 * patient's Guid, and whoever listens does the opening.
 */
using System;
using System.Linq;
using EncoreLite.DAL;
using EncoreLite.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.PatientViewInterface;

namespace Obtedex.EncoreBasic.PatientPresenter
{
    /// <summary>Fills the patient list and opens the patient the user picks.</summary>
    public class PatientListPresenter
    {
        private readonly IPatientListView _view;

        public PatientListPresenter(IPatientListView view)
        {
            _view = view;
        }

        public void PatientListRequested()
        {
            // Name puts the last name first, so LastName "B" and FirstName "A" give "B, A". ToList
            // hands the view a finished list rather than a lazy query.
            _view.ShowPatients(EncoreDatabase.Current.Patients.Select(patient => new ListData
            {
                GUID = patient.Guid,
                Name = patient.Demographics.LastName + ", " + patient.Demographics.FirstName,
                FirstName = patient.Demographics.FirstName,
                LastName = patient.Demographics.LastName,
                PatientID = patient.Demographics.Id,
                Address1 = patient.Demographics.Address.Street1,
                HomePhone = patient.Demographics.HomePhone,
                CellPhone = patient.Demographics.CellPhone,
                EMail = patient.Demographics.Email
            }).ToList());
        }

        public void PatientDeleted()
        {
            PatientListRequested();
        }

        public void PatientSelected(Guid patientGuid)
        {
            EventManager.RaiseDisplayPatient(this, new DisplayPatientEventArgs(patientGuid));
        }

        public EncoreBasicSettings GetSettings()
        {
            return EncoreDatabase.Current.Settings;
        }
    }
}
