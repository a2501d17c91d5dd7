using System;
using System.Windows.Forms;

namespace Obtedex.EncoreBasic.PrescriptionView
{
    /// <summary>Shows the patient's current device and prescription settings.</summary>
    public class PrescriptionViewControl : UserControl
    {
        private readonly Label _message = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24 };

        public PrescriptionViewControl()
        {
            Controls.Add(_message);
        }

        public void SetPatientID(Guid patientGuid)
        {
        }

        public void RestoreMessage()
        {
        }
    }
}
