/*
 * Defines the contract that supplies interaction-report data and a factory that hands out its
 * implementation. The implementation reads the viewed patient from PatientList and the interaction
 * from the database's stored interactions.
 */
using System.Linq;
using Zentevik.Obtedex.ActiveReports.DataContainers;

namespace Encore.ReportsManagement.Contract.Interfaces
{
    /// <summary>Gives the data an interaction report shows.</summary>
    public interface IRetrieveInteractionReportData
    {
        Patient GetPatientData(int patientId);
        PerformanceCheckData GetPerformanceCheckInteractionData(int interactionId, int patientId);
    }
}

namespace Encore.ReportsManagement.Contract.Factories
{
    /// <summary>Makes the objects behind the reports' contracts.</summary>
    public static class ReportsManagementFactory
    {
        /// <summary>
        /// Always builds InteractionReportData, so any T that the class does not implement throws
        /// InvalidCastException at the cast.
        /// </summary>
        public static T GetObject<T>()
        {
            return (T)(object)new InteractionReportData();
        }
    }

    /// <summary>Reads a report's data from the stored interactions of the patient being viewed.</summary>
    internal class InteractionReportData : Interfaces.IRetrieveInteractionReportData
    {
        public Patient GetPatientData(int patientId)
        {
            // The name comes from the patient PatientList holds as current: first and last name
            // joined by a space.
            EncoreLite.DataContainers.PatientDemographics demographics = EncoreLite.DAL.PatientList.Factory().CurrentPatient.Demographics;
            return new Patient { Name = demographics.FirstName + " " + demographics.LastName };
        }

        public PerformanceCheckData GetPerformanceCheckInteractionData(int interactionId, int patientId)
        {
            // Matches the interaction by Id; Single throws when no interaction has that Id or when
            // more than one does.
            return new PerformanceCheckData { Interaction = EncoreLite.DAL.EncoreDatabase.Current.Interactions.Single(interaction => interaction.Id == interactionId) };
        }
    }
}
