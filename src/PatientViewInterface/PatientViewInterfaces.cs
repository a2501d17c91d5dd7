/*
 * Declares what the patient screens offer their presenters. The list view only takes the rows to
 * show. The detail view exposes the open patient's Guid, the country and physician lists and the
 * cursor, plus a Reload method per tab that takes the patient Guid and a Restore method per tab
 * for its info text. The messages view supplies the signed-in identity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Encore.DataContainers.Security;
using EncoreLite.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.InfrastructureViewInterface;

namespace Obtedex.EncoreBasic.PatientViewInterface
{
    public interface IPatientListView : IBaseView
    {
        void ShowPatients(IList<ListData> patientList);
    }

    public interface IPatientDetailView : IBaseView
    {
        Guid PatientGUID { get; }
        IList<GenericListItem> CountryList { get; set; }
        /// <summary>
        /// Set-only: a presenter can hand over the name and Guid pairs but cannot read them back.
        /// </summary>
        IList<KeyValuePair<string, Guid>> PhysicianList { set; }
        Cursor CurrentCursor { get; set; }
        void SetPatientDetailValues(PatientData patientData);
        void SetPatientHistory(IList<HistoryGridItem> history);
        void ReloadPatientOverview(Guid patientGuid);
        void ReloadPatientPrescriptions(Guid patientGuid);
        void ReloadPatientHistory(Guid patientGuid);
        void ReloadPatientProfile(Guid patientGuid);
        void ReloadPatientSettings(Guid patientGuid);
        void ReloadPatientMessages(Guid patientGuid);
        void RestorePatientPrescriptionsInfoText();
        void RestorePatientHistoryInfoText();
        void RestorePatientProfileInfoText();
        void RestorePatientSettingsInfoText();
        void RestoreOverviewInfo();
        void RestorePatientMessages();
    }

    public interface IPatientMessagesView
    {
        EncoreIdentity CurrentEncoreIdentity { get; }
    }

    public interface IPerformanceCheckView
    {
    }
}
