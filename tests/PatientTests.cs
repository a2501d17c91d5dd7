/*
 * Drives the patient jobs through a real MainForm over a fresh database of two patients: the list
 * grid, the add and edit dialog, the detail view, info messages, help, filtering and sorting.
 * Controls are found and clicked by name through TestData. Any dialog is answered by a callback
 * registered before the click that opens it, and confirmation boxes get their reply set beforehand
 * with TestData.Answer. Some tests reach the DataGridView inside the UltraGrid and invoke its
 * protected mouse handlers by reflection. Two tests open a second MainForm: one over a
 * three-patient database and one to see that the sort survives a restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EncoreLite.DAL;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.PatientView;
using Xunit;

namespace Tests
{
    /// <summary>The patient jobs, through the main window as the program joins its views.</summary>
    public class PatientTests : IDisposable
    {
        private readonly MainForm _form;

        public PatientTests()
        {
            // The returned database is not kept; tests read the stored data back through
            // EncoreDatabase.Current.
            TestData.NewDatabase("Ada Lovelace", "Alan Turing");
            _form = new MainForm();
            _form.Show();
            // DoEvents lets the form's load handlers fill the list before a test reads it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private UltraGrid PatientGrid
        {
            get { return TestData.Find<UltraGrid>(_form, "ultragridPatientList"); }
        }

        private PatientDetailView Detail
        {
            // Single throws unless the form has exactly one detail view among its direct children.
            get { return _form.Controls.OfType<PatientDetailView>().Single(); }
        }

        /// <summary>Opens Add New, fills the dialog, and leaves it with the button pressed last.</summary>
        private PatientAddEditView AddPatient(Action<PatientAddEditView> fill)
        {
            PatientAddEditView shown = null;
            // The callback runs during the Add New click, so shown is set by the time the click
            // returns, and it stays null if the dialog never opens. The fill action must press
            // Save or Cancel to close the dialog.
            TestData.WhenShown<PatientAddEditView>(dialog => { shown = dialog; fill(dialog); });
            TestData.Click(_form, "ultrabuttonAddNew");
            return shown;
        }

        [Fact]
        public void ClickingANameOpensThePatient()
        {
            TestData.Open(_form, "Turing, Alan");
            Assert.True(Detail.Visible);
            Assert.Equal("Turing, Alan", TestData.Text(Detail, "lblTitle"));
            // The seeded patient shows 75 and On, which the report settings test shows to be the
            // company values that a stored 0 and -1 stand for.
            Assert.Equal("75", TestData.Text(Detail, "fldLsValue"));
            Assert.Equal("On", TestData.Text(Detail, "fldIncludeHistogram"));
        }

        [Fact]
        public void AddedPatientIsStoredAndOpened()
        {
            AddPatient(dialog =>
            {
                TestData.Type(dialog, "txtFirstName", "Grace");
                TestData.Type(dialog, "txtLastName", "Hopper");
                TestData.Type(dialog, "txtCity", "Arlington");
                // The physician is picked by its Guid from the second entry of the stored
                // physician list, and the detail view must then show that physician's name.
                TestData.Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(dialog, "cboPhysician").Value = EncoreDatabase.Current.Physicians[1].Guid;
                TestData.Click(dialog, "buttonSave");
            });
            Patient stored = EncoreDatabase.Current.Patients.Single(p => p.Demographics.LastName == "Hopper");
            // No country was entered, so the stored default is the one asserted here.
            Assert.Equal("UnitedStates", stored.Demographics.Address.Country);
            Assert.Equal(0, stored.Demographics.LSValue);
            Assert.Equal(-1, stored.Demographics.IncludeHistogram);
            // After the save, the detail view is open on the new patient.
            Assert.Equal(stored.Guid, Detail.PatientGUID);
            Assert.Equal("Dr. Paul Moreau", TestData.Text(Detail, "fldPhysicianName"));
            Assert.Contains("Arlington", TestData.Text(Detail, "fldAddress"));
        }

        [Fact]
        public void SaveChecksTheFieldsInOrderAndShowsTheFirstFailure()
        {
            var messages = new System.Collections.Generic.List<string>();
            PatientAddEditView dialog = AddPatient(d =>
            {
                Action save = () =>
                {
                    // Focus moves to the city box and events are pumped before each Save, so the
                    // field typed last has lost focus when Save runs.
                    TestData.Find<Control>(d, "txtCity").Focus();
                    Application.DoEvents();
                    TestData.Click(d, "buttonSave");
                    messages.Add(TestData.Text(d, "lblInfoMessage"));
                };
                // All the faults are entered at once: blank ID, bad e-mail, an address with angle
                // brackets and an LS value of 120. Each later step fixes one of them, so the
                // recorded messages show the order of the checks: LS value, ID, first name, last
                // name, e-mail, address.
                TestData.Type(d, "txtPatientID", "");
                TestData.Type(d, "txtEmail", "not-an-address");
                TestData.Type(d, "txtAddress1", "1 <Main> St");
                TestData.Type(d, "txtLsValue", "120");
                save();
                TestData.Type(d, "txtLsValue", "80");
                save();
                TestData.Type(d, "txtPatientID", "P1");
                save();
                TestData.Type(d, "txtFirstName", "Grace");
                save();
                TestData.Type(d, "txtLastName", "Hopper");
                save();
                TestData.Type(d, "txtEmail", "");
                save();
                // Cancelling after the failed saves leaves the patient count at 2 and puts the
                // cancel message in the error colour on the form's info label.
                TestData.Click(d, "buttonCancel");
            });
            Assert.Equal(new[] { "The LS value must be a whole number from 50 to 99.", "Patient ID is required.", "First name is required.", "Last name is required.", "The e-mail address is not valid.", "The address holds a character that is not allowed." }, messages);
            Assert.Equal(2, EncoreDatabase.Current.Patients.Count);
            Assert.Equal("Adding the patient was cancelled.", TestData.Text(_form, "lblInfoText"));
            Assert.Equal(EncoreBasicColor.ErrorForeColor, TestData.Find<Label>(_form, "lblInfoText").ForeColor);
        }

        [Fact]
        public void ReportSettingsAreStoredAsPatientValuesOnlyWhereTheyDifferFromTheCompany()
        {
            AddPatient(d =>
            {
                TestData.Type(d, "txtFirstName", "Grace");
                TestData.Type(d, "txtLastName", "Hopper");
                // Histogram Off and an LS value of 80 both differ from the company values, and the
                // reset button shows once a setting differs.
                TestData.Find<RadioButton>(d, "radioButtonIncludeHistogramOff").Checked = true;
                TestData.Type(d, "txtLsValue", "80");
                Assert.True(TestData.Find<Control>(d, "buttonReportSettingsReset").Visible);
                TestData.Click(d, "buttonSave");
            });
            Assert.Equal("Off", TestData.Text(Detail, "fldIncludeHistogram"));
            // Back returns to the list, where Add New is clicked again for the second patient.
            TestData.Click(Detail, "buttonBack");
            AddPatient(d =>
            {
                TestData.Type(d, "txtFirstName", "Edsger");
                TestData.Type(d, "txtLastName", "Dijkstra");
                // These are the company values of 75 and On, so they should be stored as 0 and -1,
                // the same as for a patient who never set them.
                TestData.Type(d, "txtLsValue", "75");
                TestData.Find<RadioButton>(d, "radioButtonIncludeHistogramOn").Checked = true;
                TestData.Click(d, "buttonSave");
            });
            var hopper = EncoreDatabase.Current.Patients.Single(p => p.Demographics.LastName == "Hopper").Demographics;
            var dijkstra = EncoreDatabase.Current.Patients.Single(p => p.Demographics.LastName == "Dijkstra").Demographics;
            // For the first added patient only the differing values are stored: LS 80, and 0 for
            // histogram Off instead of the -1 that stands for the company setting.
            Assert.Equal(new[] { 80, 0 }, new[] { hopper.LSValue, hopper.IncludeHistogram });
            Assert.Equal(new[] { 0, -1 }, new[] { dijkstra.LSValue, dijkstra.IncludeHistogram });
        }

        [Fact]
        public void EditUpdatesTheStoredPatient()
        {
            TestData.Open(_form, "Lovelace, Ada");
            // The handler is registered before Edit is clicked, because the dialog opens during
            // that click.
            TestData.WhenShown<PatientAddEditView>(d =>
            {
                Assert.Equal("Ada", TestData.Text(d, "txtFirstName"));
                TestData.Type(d, "txtFirstName", "Augusta");
                TestData.Click(d, "buttonSave");
            });
            TestData.Click(Detail, "buttonEdit");
            Assert.Equal("Augusta", EncoreDatabase.Current.Patients.Single(p => p.Demographics.LastName == "Lovelace").Demographics.FirstName);
            Assert.Equal("Lovelace, Augusta", TestData.Text(Detail, "lblTitle"));
            // A successful edit turns the detail view's info area to the success background.
            Assert.Equal(EncoreBasicColor.SuccessBackColor, Detail.InfoBackColor);

            // The second edit is cancelled straight away, and only the cancel message is checked.
            TestData.WhenShown<PatientAddEditView>(d => TestData.Click(d, "buttonCancel"));
            TestData.Click(Detail, "buttonEdit");
            Assert.Equal("Editing the patient was cancelled.", Detail.InfoText);
        }

        [Fact]
        public void DeleteAsksFirstAndReturnsToTheListWithoutThePatient()
        {
            TestData.Open(_form, "Turing, Alan");
            // The reply to the confirmation box is set before the click that asks it.
            TestData.Answer("No");
            TestData.Click(Detail, "buttonDelete");
            Assert.Equal("Deleting the patient was cancelled.", Detail.InfoText);

            TestData.Answer("Yes");
            TestData.Click(Detail, "buttonDelete");
            Assert.True(PatientGrid.Visible);
            Assert.Equal(new[] { "Lovelace, Ada" }, TestData.Column(PatientGrid, "Name"));
            Assert.Single(EncoreDatabase.Current.Patients);
        }

        [Fact]
        public void BackReturnsToTheList()
        {
            TestData.Open(_form, "Turing, Alan");
            TestData.Click(Detail, "buttonBack");
            Assert.True(PatientGrid.Visible);
            Assert.False(Detail.Visible);
        }

        [Fact]
        public void InfoMessagesShowOnTheDetailView()
        {
            TestData.Open(_form, "Turing, Alan");
            // The message is raised through EventManager rather than from a view, and the detail
            // view picks it up.
            EventManager.RaiseDisplayInfoMessage(this, new InfoMessageEventArgs(new InfoMessageData { InfoText = "Hello", InfoForeColor = EncoreBasicColor.SuccessForeColor, InfoBackColor = EncoreBasicColor.SuccessBackColor }));
            Assert.Equal("Hello", Detail.InfoText);
            Assert.Equal(EncoreBasicColor.SuccessForeColor, Detail.InfoForeColor);
        }

        [Fact]
        public void HelpOpensTheTopicOfTheShownView()
        {
            // A shell script that appends its arguments to a temporary log is set as the help
            // viewer through MONO_HELP_VIEWER, so each help request can be read back from the log.
            string log = Path.GetTempFileName();
            string viewer = log + ".sh";
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> " + log + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            // The first request comes while the list is shown and the second after a patient is
            // opened, so each should name its own topic.
            EventManager.RaiseShowHelp(this, EventArgs.Empty);
            TestData.Open(_form, "Turing, Alan");
            EventManager.RaiseShowHelp(this, EventArgs.Empty);
            // The viewer runs as a separate process, so the log is polled up to 50 times at 100
            // ms, about five seconds, until it has two lines.
            for (int i = 0; i < 50 && File.ReadAllLines(log).Length < 2; i++) Thread.Sleep(100);
            // The two viewer processes may finish in either order, so lines containing List are
            // sorted first before comparing.
            Assert.Equal(new[] { "EncoreBasic.chm::/Patient_List.htm", "EncoreBasic.chm::/Patient_Details_and_Interaction_History.htm" }, File.ReadAllLines(log).OrderByDescending(line => line.Contains("List")));
        }

        [Fact]
        public void FilterRowShowsThePatientsWhoseNameStartsWithTheTypedTextUntilCleared()
        {
            // This test makes its own three-patient database and form, apart from the
            // constructor's.
            TestData.NewDatabase("Ada Lovelace", "Alan Turing", "Barbara Liskov");
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                UltraGrid grid = TestData.Find<UltraGrid>(form, "ultragridPatientList");
                DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                int name = view.Columns["Name"].Index;
                // Row 0 of the view is the filter row, so the shown names are read from rows 1 up
                // to RowCount - 1.
                Func<string[]> shown = () => Enumerable.Range(1, view.RowCount - 1).Select(row => (string)view.Rows[row].Cells[name].Value).ToArray();
                MethodInfo click = typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Action<int> clickName = row => click.Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(name, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });

                // Clicking the filter row's name cell opens a text box; "tUR" matches the start of
                // one name despite the case.
                clickName(0);
                view.Controls.OfType<TextBox>().Single().Text = "tUR";
                Assert.Equal(new[] { "Turing, Alan" }, shown());
                // The filter hides rows only in the view; the UltraGrid still holds all three
                // rows.
                Assert.Equal(3, grid.Rows.Count);

                // Row 1 is now the only shown data row, and clicking its name opens that patient.
                clickName(1);
                Assert.Equal("Turing, Alan", TestData.Text(form, "lblTitle"));

                TestData.Click(form, "buttonBack");
                // A plain mouse click on the view at x 2, two pixels below the top of the filter
                // row's name cell, is what clears the filter here, after which all three names
                // show again.
                int filterRowY = view.GetCellDisplayRectangle(name, 0, true).Y + 2;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, filterRowY, 0) });
                Assert.Equal(3, shown().Length);
            }
        }

        [Fact]
        public void HeaderClickSortsAndTheSortIsKeptAcrossARestart()
        {
            DataGridView view = PatientGrid.Controls.OfType<DataGridView>().Single();
            int nameColumn = view.Columns["Name"].Index;
            MethodInfo click = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Two clicks on the Name header sort ascending and then descending, so the names read
            // in reverse order.
            click.Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(nameColumn, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            click.Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(nameColumn, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            Assert.Equal(new[] { "Turing, Alan", "Lovelace, Ada" }, TestData.Column(PatientGrid, "Name"));

            EncoreDatabase.FilePath = EncoreDatabase.FilePath;
            using (var restarted = new MainForm())
            {
                restarted.Show();
                Application.DoEvents();
                UltraGrid grid = TestData.Find<UltraGrid>(restarted, "ultragridPatientList");
                Assert.Equal(new[] { "Turing, Alan", "Lovelace, Ada" }, TestData.Column(grid, "Name"));
                // The restarted form shows the descending order and the Descending indicator on
                // the Name column.
                Assert.Equal(SortIndicator.Descending, grid.DisplayLayout.Bands[0].Columns["Name"].SortIndicator);
            }
        }
    }
}
