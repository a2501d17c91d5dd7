using GrapeCity.ActiveReports;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>The patient as a report shows it.</summary>
    public class Patient
    {
        public string CurrentMaskDescription { get; set; }
    }

    /// <summary>The data of a performance check interaction.</summary>
    public class PerformanceCheckData
    {
    }
}

namespace Zentevik.Obtedex.ActiveReports.Interaction.PerformanceCheck
{
    using Zentevik.Obtedex.ActiveReports.DataContainers;

    /// <summary>The report of a performance check.</summary>
    public class PerformanceCheckReport : SectionReport
    {
        public PerformanceCheckReport(string productName, PerformanceCheckData data, Patient patientData)
        {
        }
    }
}
