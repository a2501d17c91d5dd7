/*
 * Tests the report links of a patient's history row end to end. Each test opens one patient whose
 * only compliance download holds three nights, clicks a link in the history grid and drives the
 * dialog that opens from a timed callback. It then checks the report text taken from the display
 * window, the saved PDF or the detail view's info message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Encore.DataContainers;
using EncoreLite.DAL;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.PatientView;
using Obtedex.EncoreBasic.ReportsView;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    /// <summary>The reports of the history rows, through the detail view's links, the date dialogs and the report view.</summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own main window,
        /// closed again by Dispose.
        /// </summary>
        private readonly MainForm _form;
        /// <summary>
        /// Stays null unless a report window opens, which lets the error test prove that no report
        /// was shown.
        /// </summary>
        private string _shownReport;

        public ReportTests()
        {
            EncoreDatabase database = TestData.NewDatabase("Ada Lovelace");
            // Two sessions of 120 and 60 minutes, 3.0 hours in all; TestData.Night starts them at
            // 22:00 and at 02:00 the next morning.
            Night waveNight = TestData.Night("2026-11-02", 120, 60);
            waveNight.WaveForm = new[] { -0.5, 0.25, 1.0 };
            Night oximetryNight = TestData.Night("2026-11-04", 360);
            oximetryNight.Oximetry = new[] { 90.0, 94.0, 98.0, 97.0 };
            var card = new DataCard { Device = new Device { Serial = "T100", Model = "Test Device" } };
            // Use is 6.0, 3.0 and 6.0 hours on the 1st, 2nd and 4th and nothing on the 3rd, which
            // gives the summary's 3 of 4 nights, the 5.0-hour average and 2 nights of 4 hours or
            // more.
            card.Nights.AddRange(new[] { TestData.Night("2026-11-01", 360), waveNight, oximetryNight });
            Guid patient = database.Patients[0].Guid;
            database.Interactions.Add(new Interaction { Guid = Guid.NewGuid(), PatientGuid = patient, InteractionType = InteractionTypes.ComplianceDownload, Date = new DateTime(2026, 11, 5), Card = card });
            database.Save();

            _form = TestData.Start("Lovelace, Ada");
            // The history grid is on this tab and has to be displayed, because ClickCell aims the
            // real pointer at a visible cell's rectangle.
            TestData.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(Detail, "patientTabs").Tabs["History"].Selected = true;
            // Fires once, for the first report window that appears: it stores that window's pages
            // text and then closes the window.
            TestData.WhenShown<ReportDisplayView>(view => { _shownReport = TestData.Text(view, "pages"); view.Close(); });
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private PatientDetailView Detail
        {
            get { return _form.Controls.OfType<PatientDetailView>().Single(); }
        }

        /// <summary>Clicks a link of the download's row; the dialog it opens gets the given action.</summary>
        private void ClickLink<TDialog>(string key, Action<TDialog> act) where TDialog : Form
        {
            UltraGrid history = TestData.Find<UltraGrid>(Detail, "ugHistory");
            // Registered before the click because the click may not return until the dialog
            // closes; the timer still ticks inside a modal loop.
            TestData.WhenShown(act);
            TestData.ClickCell(history, history.Rows.Single(), key);
        }

        private static void Custom(ReportDateSelectorView dialog, string from, string to)
        {
            TestData.Find<RadioButton>(dialog, "rbCustom").Checked = true;
            TestData.Find<DateTimePicker>(dialog, "dtpFrom").Value = DateTime.Parse(from);
            TestData.Find<DateTimePicker>(dialog, "dtpTo").Value = DateTime.Parse(to);
        }

        private static void Press(Form dialog, string button)
        {
            TestData.Find<Button>(dialog, button).PerformClick();
            // Lets the messages queued by the click run, such as the dialog closing or its error
            // label changing, before the caller reads the dialog.
            Application.DoEvents();
        }

        [Fact]
        public void SummaryOfTheFullPeriodShowsTheNightsUsedAndHoursOfUse()
        {
            ClickLink<ReportDateSelectorView>("SummaryReport", dialog => Press(dialog, "btnView"));

            Assert.Contains("Patient: Ada Lovelace", _shownReport);
            Assert.Contains("Device: Test Device, serial T100", _shownReport);
            Assert.Contains("Nights used: 3 of 4", _shownReport);
            Assert.Contains("Average hours of use per night used: 5.0", _shownReport);
            Assert.Contains("Nights of 4 hours or more: 2", _shownReport);
        }

        [Fact]
        public void TrendOfACustomRangeHoldsOnlyTheNightsInIt()
        {
            ClickLink<ReportDateSelectorView>("TrendReport", dialog =>
            {
                Custom(dialog, "2026-11-02", "2026-11-04");
                Press(dialog, "btnView");
            });

            // Keeps only the per-night rows, which begin with the month; in the expected rows each
            // hour of use draws two # marks, so 3.0 hours gives six.
            string[] nights = _shownReport.Split('\n').Where(line => line.StartsWith("11/")).ToArray();
            Assert.Equal(new[] { "11/02/2026   3.0  ######", "11/04/2026   6.0  ############" }, nights);
        }

        [Fact]
        public void ACustomRangeThatIsNotInsideThePeriodShowsItsErrorAndStaysOpen()
        {
            var errors = new System.Collections.Generic.List<string>();
            ClickLink<ReportDateSelectorView>("DetailReport", dialog =>
            {
                // Each range fails one check: the end is before the start, the end is tomorrow, or
                // the start is before the first night on the 1st.
                foreach (string[] range in new[] { new[] { "2026-11-03", "2026-11-02" }, new[] { "2026-11-01", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") }, new[] { "2026-10-31", "2026-11-02" } })
                {
                    Custom(dialog, range[0], range[1]);
                    Press(dialog, "btnView");
                    // A range that was accepted would close the dialog, so it is recorded as
                    // "closed" to show which range slipped through.
                    errors.Add(dialog.Visible ? TestData.Text(dialog, "lblError") : "closed");
                }
                // Cancel closes the dialog without making a report, so _shownReport must stay
                // null.
                Press(dialog, "btnCancel");
            });

            Assert.Equal(new[] { "The end date must not be before the start date.", "The dates must not be in the future.", "The dates must lie within the therapy period." }, errors);
            Assert.Null(_shownReport);
        }

        [Fact]
        public void DetailedReportIsSavedAsAPdfHoldingItsText()
        {
            string path = Path.Combine(Path.GetDirectoryName(EncoreDatabase.FilePath), "report.pdf");
            string offered = null;
            TestData.SaveAs(path, name => offered = name);
            ClickLink<ReportDateSelectorView>("DetailReport", dialog => Press(dialog, "btnSave"));

            Assert.Equal("Detailed Report Ada Lovelace", offered);
            Assert.Equal("The report was saved.", Detail.InfoText);
            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                string text = string.Join(" ", pdf.GetPages().Select(page => page.Text));
                Assert.Contains("Detailed Report", text);
                // The second session of the 2nd starts at 02:00 on the 3rd; ToShortTimeString
                // formats it in the machine's culture, as the report does.
                Assert.Contains("Session at " + new DateTime(2026, 11, 3, 2, 0, 0).ToShortTimeString() + ", 1.0 hours", text);
            }
        }

        [Fact]
        public void AFileNameTooLongToSaveIsReported()
        {
            // A 300-character file name is far beyond the usual path length limit, so the save
            // fails; the offered name is ignored.
            TestData.SaveAs(Path.Combine(Path.GetDirectoryName(EncoreDatabase.FilePath), new string('r', 300) + ".pdf"), name => { });
            ClickLink<ReportDateSelectSingleView>("Oximetry", dialog => Press(dialog, "btnSave"));

            Assert.Equal("The file name is too long; choose a shorter name or folder.", Detail.InfoText);
        }

        [Fact]
        public void PrintingWithoutAPrinterReportsAnError()
        {
            // Holds only where printing fails, as with no printer installed; the failure shows in
            // the detail view's info text.
            ClickLink<ReportDateSelectorView>("SummaryReport", dialog => Press(dialog, "btnPrint"));

            Assert.Equal("The report could not be printed.", Detail.InfoText);
        }

        [Fact]
        public void WaveFormReportOffersTheNightsWithSamplesAndSummarisesTheChosenNight()
        {
            string[] offered = null;
            ClickLink<ReportDateSelectSingleView>("WaveForm", dialog =>
            {
                // Read while the dialog is still open; only the 2nd has wave samples, so it is the
                // only choice.
                offered = TestData.Find<ComboBox>(dialog, "cboDates").Items.Cast<object>().Select(item => item.ToString()).ToArray();
                Press(dialog, "btnView");
            });

            Assert.Equal(new[] { "Mon, Nov 2, 2026" }, offered);
            Assert.Contains("Night: 11/02/2026", _shownReport);
            Assert.Contains("Samples: 3", _shownReport);
            Assert.Contains("Minimum: -0.5", _shownReport);
            Assert.Contains("Mean: 0.25", _shownReport);
            // The samples -0.5, 0.25 and 1.0 sum to 0.75, and 0.75 / 3 = 0.25.
            Assert.Contains("Maximum: 1", _shownReport);
        }

        [Fact]
        public void OximetryReportSummarisesTheChosenNight()
        {
            ClickLink<ReportDateSelectSingleView>("Oximetry", dialog => Press(dialog, "btnView"));

            Assert.Contains("Oximetry Report", _shownReport);
            Assert.Contains("Night: 11/04/2026", _shownReport);
            // (90 + 94 + 98 + 97) / 4 = 379 / 4 = 94.75.
            Assert.Contains("Mean: 94.75", _shownReport);
        }
    }
}
