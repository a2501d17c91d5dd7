/*
 * Writes the newest downloaded card of a patient into a label as plain lines. These are the device
 * model and serial, a blank line, then one "Name: Value" line per prescription setting, or a
 * resource text when the patient has no card. A second label, docked at the bottom, holds the info
 * line that RestoreMessage sets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EncoreLite.DAL;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.PatientView.Properties;

namespace Obtedex.EncoreBasic.PrescriptionView
{
    /// <summary>Shows the patient's current device and prescription settings, as the last card download brought them.</summary>
    public class PrescriptionViewControl : UserControl
    {
        private readonly Label _prescription = new Label { Name = "lblPrescription", Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly Label _message = new Label { Name = "lblPrescriptionInfo", Dock = DockStyle.Bottom, AutoSize = false, Height = 24 };

        public PrescriptionViewControl()
        {
            Controls.Add(_prescription);
            Controls.Add(_message);
            RestoreMessage();
        }

        public void SetPatientID(Guid patientGuid)
        {
            DataCard card = EncoreDatabase.Current.LatestCard(patientGuid);
            _prescription.Text = card == null
                ? Resources.NoPrescription
                : string.Join(Environment.NewLine, new[] { card.Device.Model + ", serial " + card.Device.Serial, string.Empty }
                    .Concat(card.Prescription.Select(setting => setting.Name + ": " + setting.Value)));
        }

        /// <summary>Puts the info line back to its opening text.</summary>
        public void RestoreMessage()
        {
            _message.Text = Resources.PrescriptionInfoText;
            _message.ForeColor = EncoreBasicColor.BlueInfoText;
            _message.BackColor = EncoreBasicColor.TransparentColor;
        }
    }
}
