using System;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;

namespace Obtedex.EncoreBasic.Infrastructure
{
    /// <summary>How printing a report ended.</summary>
    public enum PrintAction
    {
        Printed,
        Error,
        Cancel
    }

    /// <summary>What the user chose to do with a report.</summary>
    public enum UserAction
    {
        ViewReport,
        PrintReport,
        SaveReport
    }

    /// <summary>Which therapy dates a report covers.</summary>
    public enum UserDateSelection
    {
        FullTherapyPeriod,
        UserSelection
    }

    /// <summary>The reports built from a download.</summary>
    public enum TherapyReportType
    {
        Compliance,
        Summary,
        Trend,
        Waveform,
        Oximetry
    }

    /// <summary>How exporting a patient ended.</summary>
    public enum ExportResults
    {
        Successful,
        SuccessfulWithErrors,
        Failed
    }

    /// <summary>The sections (tabs) of the patient detail view.</summary>
    public enum PatientSections
    {
        History,
        Overview,
        Prescription,
        TherapyData,
        NotesReminders,
        Profile,
        Settings,
        PatientMessages
    }

    /// <summary>Carries a message for the info line of the view that shows it.</summary>
    public class InfoMessageEventArgs : EventArgs
    {
        public InfoMessageEventArgs(InfoMessageData infoMessage)
        {
            InfoMessage = infoMessage;
        }

        public InfoMessageData InfoMessage { get; private set; }
    }
}
