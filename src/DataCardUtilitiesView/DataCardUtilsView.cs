using System;
using System.Windows.Forms;

namespace Obtedex.EncoreBasic.DataCardUtilitiesView
{
    /// <summary>The pages of the data card dialog.</summary>
    public enum DataCardUtilTabs
    {
        Download,
        Advanced,
        Configuration,
        Resync,
        PatientMessage,
        Prescription
    }

    /// <summary>Reads the patient's data card and writes to it.</summary>
    public class DataCardUtilsView : Form
    {
        public DataCardUtilsView(Guid patientGuid, DataCardUtilTabs[] tabs)
        {
        }
    }
}
