using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EncoreLite.DAL;
using EncoreLite.DataContainers;
using Infragistics.Win.UltraWinGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Points the program at a fresh data file and finds controls in its windows.</summary>
    public static class TestData
    {
        public static EncoreDatabase NewDatabase(params string[] patientNames)
        {
            EncoreDatabase.FilePath = Path.Combine(Path.GetTempPath(), "encore-test-" + Guid.NewGuid() + ".xml");
            EncoreDatabase database = EncoreDatabase.Current;
            foreach (string name in patientNames)
            {
                string[] parts = name.Split(' ');
                database.Patients.Add(new Patient { Guid = Guid.NewGuid(), Demographics = new PatientDemographics { FirstName = parts[0], LastName = parts[1], Id = parts[0] + "1" } });
            }
            database.Save();
            EncoreDatabase.FilePath = EncoreDatabase.FilePath;
            return EncoreDatabase.Current;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action on the first shown form of the type once the form is open (also inside a modal loop).</summary>
        public static void WhenShown<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            int seen = 0;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && (which == null || which(f)));
                if (form == null || seen++ < 2) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the button of that text.</summary>
        public static void Answer(string button)
        {
            WhenShown<Form>(box => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick(), f => f.GetType().Name.Contains("MessageBox"));
        }

        public static void Click(Control parent, string name)
        {
            Find<Infragistics.Win.Misc.UltraButton>(parent, name).PerformClick();
            Application.DoEvents();
        }

        public static void Type(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        public static string Text(Control parent, string name)
        {
            return Find<Control>(parent, name).Text;
        }

        public static string[] Column(UltraGrid grid, string key)
        {
            return grid.Rows.Select(row => row.Cells[key].Text).ToArray();
        }
    }
}
