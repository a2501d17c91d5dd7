using System;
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
        public static T GetObject<T>()
        {
            throw new NotSupportedException(typeof(T).Name);
        }
    }
}
