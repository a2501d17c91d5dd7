/*
 * Starts a Windows Forms application whose single window signs the local user in. It then switches
 * between the patient list and the patient detail view in answer to shared EventManager events.
 * The form's Load raises PatientListRequested, which shows the list; DisplayPatient shows the
 * detail view, sets its patient and reloads its prescriptions. Only one of the two views is
 * visible at a time.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Encore.DataContainers.Security;
using Obtedex.EncoreBasic.Infrastructure.Utilities;

namespace Obtedex.EncoreBasic.PatientView
{
    /// <summary>Starts the program.</summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>Signs the local user in; there are no passwords (sign-in stand-in).</summary>
        public static void SignIn()
        {
            Thread.CurrentPrincipal = new EncorePrincipal(new EncoreIdentity(Environment.UserName, 1, 1));
        }
    }

    /// <summary>The main window: the patient list, or the patient opened from it.</summary>
    public class MainForm : Form
    {
        private readonly PatientListView _patientList;
        private readonly PatientDetailView _patientDetail;

        public MainForm()
        {
            // Sign-in runs first so the thread principal holds the Windows user name before any
            // view below is created.
            Program.SignIn();
            Text = Application.ProductName;
            Size = new Size(1100, 760);
            var menu = new MenuStrip();
            menu.Items.Add("&Help", null, (s, e) => EventManager.RaiseShowHelp(this, EventArgs.Empty));
            _patientList = new PatientListView { Dock = DockStyle.Fill };
            _patientDetail = new PatientDetailView { Dock = DockStyle.Fill, Visible = false };
            Controls.Add(_patientDetail);
            Controls.Add(_patientList);
            // Docking lays out the control added last first, so the menu claims the top edge and
            // the Fill views take the remaining area.
            Controls.Add(menu);
            MainMenuStrip = menu;
            EventManager.PatientListRequested += (s, e) => Show(_patientList);
            EventManager.DisplayPatient += (s, e) =>
            {
                Show(_patientDetail);
                _patientDetail.SetPatientGUID(e.PatientGuid);
                // Selecting the prescription tab when it is selected already raises no event.
                _patientDetail.ReloadPatientPrescriptions(e.PatientGuid);
            };
            Load += (s, e) => EventManager.RaisePatientListRequested(this, EventArgs.Empty);
        }

        private void Show(Control view)
        {
            // Passing a control other than the two views hides both.
            _patientList.Visible = view == _patientList;
            _patientDetail.Visible = view == _patientDetail;
        }
    }
}
