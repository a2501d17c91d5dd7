using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using EncoreLite.DAL;
using EncoreLite.DataContainers;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.PatientView;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Points the program at a fresh data file and finds controls in its windows.</summary>
    public static class TestData
    {
        private static readonly System.Collections.Generic.List<Timer> _pending = new System.Collections.Generic.List<Timer>();

        /// <summary>Starts a test: a fresh data file, and nothing left waiting by earlier tests: no dialog actions, no handlers on the shared events.</summary>
        public static EncoreDatabase NewDatabase(params string[] patientNames)
        {
            _pending.ForEach(timer => timer.Dispose());
            _pending.Clear();
            foreach (FieldInfo handlers in typeof(EventManager).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            {
                handlers.SetValue(null, null);
            }
            EncoreDatabase.FilePath = Path.Combine(Path.GetTempPath(), "encore-test-" + Guid.NewGuid(), "EncoreBasic.xml");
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

        /// <summary>Writes a card with these nights into the card folder, which is beside the data file.</summary>
        public static DataCard WriteCard(params Night[] nights)
        {
            var card = new DataCard { Device = new Device { Serial = "T100", Model = "Test Device", ShowsPatientMessages = true }, Nights = nights.ToList() };
            card.Prescription.Add(new Setting { Name = "Pressure", Value = "9 cmH2O" });
            Directory.CreateDirectory(DataCard.Folder);
            using (Stream stream = File.Create(Path.Combine(DataCard.Folder, DataCard.FileName)))
            {
                new XmlSerializer(typeof(DataCard)).Serialize(stream, card);
            }
            return card;
        }

        public static Night Night(string date, params int[] sessionMinutes)
        {
            DateTime day = DateTime.Parse(date);
            return new Night { Date = day, Sessions = sessionMinutes.Select((minutes, i) => new Session { Start = day.AddHours(22 + 4 * i), Minutes = minutes }).ToList() };
        }

        /// <summary>Clicks the cell the way a user does: the pointer is put on it and the grid gets the mouse press.</summary>
        public static void ClickCell(UltraGrid grid, UltraGridRow row, string key)
        {
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            Rectangle rect = view.GetCellDisplayRectangle(view.Columns[key].Index, grid.Rows.IndexOf(row), true);
            Cursor.Position = view.PointToScreen(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Application.DoEvents();
        }

        /// <summary>Starts the main window at the screen's corner, where the pointer reaches every cell, and opens the patient.</summary>
        public static MainForm Start(string patientName)
        {
            var form = new MainForm { StartPosition = FormStartPosition.Manual, Location = Point.Empty };
            form.Show();
            Application.DoEvents();
            Open(form, patientName);
            return form;
        }

        /// <summary>Clicks the patient's name in the list.</summary>
        public static void Open(MainForm form, string patientName)
        {
            UltraGrid patients = Find<UltraGrid>(form, "ultragridPatientList");
            patients.ActiveCell = patients.Rows.Single(row => row.Cells["Name"].Text == patientName).Cells["Name"];
            Application.DoEvents();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action on the first shown form of the type once the form is open (also inside a modal loop).</summary>
        public static void WhenShown<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            _pending.Add(timer);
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

        /// <summary>Answers the next save dialog with this path, and hands back the file name it offered.</summary>
        public static void SaveAs(string path, Action<string> offered)
        {
            WhenShown<Form>(dialog =>
            {
                ComboBox name = All(dialog).OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown);
                offered(name.Text);
                name.Text = path;
                All(dialog).OfType<Button>().Single(button => button.Text.Replace("&", "") == "Save").PerformClick();
            }, f => f.GetType().Name == "DialogForm");
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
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
