/*
 * Runs the patient detail view end to end: each test gets a fresh database with two patients,
 * opens the first of them on its History tab and then drives the screen through the TestData
 * helpers. A download is simulated by writing a card with WriteCard and then pressing a button on
 * the data card dialog, which DownloadCard arranges through a WhenShown callback before it clicks
 * the download button. Results are read from both the History grid and EncoreDatabase.Current, so
 * what the screen shows is checked against what was stored. The export and file name tests call
 * PatientDetailPresenter directly against the open view.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Encore.DataContainers;
using EncoreLite.DAL;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.DataCardUtilitiesView;
using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.PatientPresenter;
using Obtedex.EncoreBasic.PatientView;
using Xunit;

namespace Tests
{
    /// <summary>Card download, the history and deleting a download, through the detail view and the data card dialog.</summary>
    public class DownloadTests : IDisposable
    {
        private readonly MainForm _form;

        public DownloadTests()
        {
            // The patients are given here as first and last name, while Start and Open name a
            // patient as last name, comma, first name.
            TestData.NewDatabase("Ada Lovelace", "Alan Turing");
            _form = TestData.Start("Lovelace, Ada");
            // Every test starts on the History tab; a test that needs another tab switches with
            // SelectTab, which sets Selected on the tab with that key in the patientTabs control.
            SelectTab("History");
        }

        private void SelectTab(string key)
        {
            TestData.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(Detail, "patientTabs").Tabs[key].Selected = true;
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private PatientDetailView Detail
        {
            get { return _form.Controls.OfType<PatientDetailView>().Single(); }
        }

        private UltraGrid History
        {
            get { return TestData.Find<UltraGrid>(Detail, "ugHistory"); }
        }

        /// <summary>Opens the data card dialog and presses one of its buttons.</summary>
        private void DownloadCard(string button, Action<DataCardUtilsView> check = null)
        {
            // The handler is registered before the click that shows the dialog, so it is in place
            // when the dialog appears; the optional check reads the dialog before the button is
            // pressed.
            TestData.WhenShown<DataCardUtilsView>(dialog =>
            {
                check?.Invoke(dialog);
                TestData.Find<Button>(dialog, button).PerformClick();
            });
            TestData.Click(Detail, "buttonDownloadCard");
        }

        [Fact]
        public void DownloadStoresTheCardAndTheHistoryShowsIt()
        {
            // The nights are written out of date order, and the 3 November night given 200 and 150
            // comes back as a single 350-minute night, as the sorted minutes 300, 350, 420 show.
            TestData.WriteCard(TestData.Night("2026-11-02", 300), TestData.Night("2026-11-03", 200, 150), TestData.Night("2026-11-01", 420));
            DownloadCard("btnDownload");

            Interaction download = EncoreDatabase.Current.Interactions.Single();
            Assert.Equal(InteractionTypes.ComplianceDownload, download.InteractionType);
            Assert.Equal(Detail.PatientGUID, download.PatientGuid);
            Assert.Equal("T100", download.Card.Device.Serial);
            Assert.Equal(new[] { 300, 350, 420 }, download.Card.Nights.Select(night => night.Minutes).OrderBy(m => m));
            UltraGridRow row = History.Rows.Single();
            Assert.Equal(download.Guid, row.Cells["InteractionGUID"].Value);
            // Start and end dates are the earliest and latest nights, 1 and 3 November, not the
            // first and last nights written to the card.
            Assert.Equal(new DateTime(2026, 11, 1), row.Cells["TherapyStartDate"].Value);
            Assert.Equal(new DateTime(2026, 11, 3), row.Cells["TherapyEndDate"].Value);
        }

        [Fact]
        public void NewestDownloadIsListedFirstAndIconsShowOnlyForTheSamplesItHolds()
        {
            Night waveNight = TestData.Night("2026-11-02", 300);
            waveNight.WaveForm = new[] { 0.1, -0.2 };
            TestData.WriteCard(waveNight);
            DownloadCard("btnDownload");
            Night oximetryNight = TestData.Night("2026-11-09", 300);
            oximetryNight.Oximetry = new[] { 95.0, 97.0 };
            // The start date of this second card is 9 November, its earliest night, even though
            // the card also holds a 10 November night.
            TestData.WriteCard(oximetryNight, TestData.Night("2026-11-10", 60));
            DownloadCard("btnDownload");

            // Rows are ordered by start date, newest first, so the later download (9 November) is
            // row 0 and the first download (2 November) is row 1.
            Assert.Equal(new[] { new DateTime(2026, 11, 9), new DateTime(2026, 11, 2) }, History.Rows.Select(row => (DateTime)row.Cells["TherapyStartDate"].Value));
            // An icon column gets an image only for a download whose card held that sample: the
            // oximetry download is row 0 and the waveform download is row 1.
            Assert.Equal(new[] { true, false }, History.Rows.Select(row => row.Cells["Oximetry"].Appearance.Image != null));
            Assert.Equal(new[] { false, true }, History.Rows.Select(row => row.Cells["WaveForm"].Appearance.Image != null));
        }

        [Fact]
        public void WithoutACardTheDialogSaysSoAndClosingIsACancel()
        {
            string preview = null;
            bool canDownload = true;
            // No card is written here, so the dialog opens with nothing to read and leaves through
            // btnExit.
            DownloadCard("btnExit", dialog =>
            {
                preview = TestData.Text(dialog, "txtPreview");
                canDownload = TestData.Find<Button>(dialog, "btnDownload").Enabled;
            });

            Assert.Equal("No readable data card was found in " + DataCard.Folder + ".", preview);
            Assert.False(canDownload);
            // Leaving the dialog through btnExit is reported as a cancel and stores no
            // interaction.
            Assert.Equal("The data card download was cancelled.", Detail.InfoText);
            Assert.Empty(EncoreDatabase.Current.Interactions);
        }

        [Fact]
        public void PrescriptionTabShowsTheDeviceAndSettingsOfTheOpenPatientsDownload()
        {
            SelectTab("Prescription");
            // Before any download the label starts with the no-prescription text.
            Assert.StartsWith("No prescription", TestData.Text(Detail, "lblPrescription"));
            TestData.WriteCard(TestData.Night("2026-11-02", 300));
            DownloadCard("btnDownload");
            Assert.Equal("Test Device, serial T100" + Environment.NewLine + Environment.NewLine + "Pressure: 9 cmH2O", TestData.Text(Detail, "lblPrescription"));

            // Going back and opening the other patient shows that the label follows the open
            // patient rather than the last download made.
            TestData.Click(Detail, "buttonBack");
            TestData.Open(_form, "Turing, Alan");
            Assert.StartsWith("No prescription", TestData.Text(Detail, "lblPrescription"));
        }

        [Fact]
        public void DeleteAsksAndRemovesOnlyThatDownload()
        {
            TestData.WriteCard(TestData.Night("2026-11-02", 300));
            DownloadCard("btnDownload");
            // Downloading the same card twice stores two separate interactions and gives two
            // history rows.
            DownloadCard("btnDownload");
            Guid other = Guid.NewGuid();
            // An interaction of another patient is added straight to the database; it never
            // appears in this history and must survive the deletion, which makes three stored
            // interactions.
            EncoreDatabase.Current.Interactions.Add(new Interaction { Guid = Guid.NewGuid(), PatientGuid = other, InteractionType = InteractionTypes.ComplianceDownload, Card = new DataCard() });
            // Row 1 is the older download, the one expected to remain after row 0 is deleted.
            Guid kept = (Guid)History.Rows[1].Cells["InteractionGUID"].Value;

            // Answer sets the reply to the confirmation that the delete cell raises, so it comes
            // before the click; "No" leaves all three interactions in place.
            TestData.Answer("No");
            TestData.ClickCell(History, History.Rows[0], "Delete");
            Assert.Equal("Deleting the download was cancelled.", Detail.InfoText);
            Assert.Equal(3, EncoreDatabase.Current.Interactions.Count);

            TestData.Answer("Yes");
            TestData.ClickCell(History, History.Rows[0], "Delete");
            Assert.Equal(new[] { kept }, History.Rows.Select(row => (Guid)row.Cells["InteractionGUID"].Value));
            // The other patient's random Guid is mapped to Guid.Empty so that the expected
            // sequence is fixed: the kept download, then the other patient's interaction, in
            // stored order.
            Assert.Equal(new[] { kept, Guid.Empty }, EncoreDatabase.Current.Interactions.Select(i => i.PatientGuid == other ? Guid.Empty : i.Guid));
            EncoreDatabase.FilePath = EncoreDatabase.FilePath;
            Assert.Equal(2, EncoreDatabase.Current.Interactions.Count);
        }

        [Fact]
        public void ExportWritesThePatientAndEachInteractionWithItsData()
        {
            TestData.WriteCard(TestData.Night("2026-11-02", 300), TestData.Night("2026-11-03", 200));
            DownloadCard("btnDownload");
            // The export goes next to the database file; SaveAs supplies this path to the save
            // dialog and passes the file name that the dialog offers to the callback.
            string path = Path.Combine(Path.GetDirectoryName(EncoreDatabase.FilePath), "export.exp");
            string offered = null;
            TestData.SaveAs(path, name => offered = name);
            TestData.Click(Detail, "buttonExport");

            Assert.Equal("Ada_Lovelace_Ada1", offered);
            Assert.Equal("The patient was exported.", Detail.InfoText);
            var export = new XmlDocument();
            export.Load(path);
            Assert.Equal("Lovelace", export.SelectSingleNode("/PatientExport/Patient/Demographics/LastName").InnerText);
            // Both nights of the single download are written under the card of its interaction.
            Assert.Equal(2, export.SelectNodes("/PatientExport/Interaction/Card/Nights/Night").Count);
        }

        [Fact]
        public void ExportLeavesOutAnInteractionItCannotWriteAndFailsOnAFileItCannotWrite()
        {
            var presenter = new PatientDetailPresenter(Detail);
            presenter.GetPatientDetail(Detail.PatientGUID);
            // These interactions are added straight to the database after the presenter has loaded
            // the patient, and the export still includes them.
            EncoreDatabase.Current.Interactions.Add(new Interaction { PatientGuid = Detail.PatientGUID, Description = "kept" });
            // The U+0001 control character is not allowed in XML 1.0 text, so this interaction
            // cannot be written; the export leaves it out and returns SuccessfulWithErrors instead
            // of failing.
            EncoreDatabase.Current.Interactions.Add(new Interaction { PatientGuid = Detail.PatientGUID, Description = "bad \u0001 character" });
            string path = Path.Combine(Path.GetDirectoryName(EncoreDatabase.FilePath), "export.exp");

            Assert.Equal(ExportResults.SuccessfulWithErrors, presenter.ExportPatient(path));
            var export = new XmlDocument();
            export.Load(path);
            Assert.Equal(new[] { "kept" }, export.SelectNodes("/PatientExport/Interaction/Description").Cast<XmlNode>().Select(node => node.InnerText));
            // The first export created export.exp as a file, so no path beneath it can be created
            // and the export returns Failed.
            Assert.Equal(ExportResults.Failed, presenter.ExportPatient(Path.Combine(path, "missing", "export.exp")));
        }

        [Fact]
        public void SafeFileNamesDropWhatAFileNameCannotHold()
        {
            var presenter = new PatientDetailPresenter(Detail);

            // The slash is dropped, the underscore kept and the trailing dots and spaces removed,
            // so "a/b_c. ." becomes "ab_c".
            Assert.Equal("ab_c", presenter.CreateSafeFileName("a/b_c. ."));
            // A reserved Windows device name such as CON gets a leading underscore.
            Assert.Equal("_CON", presenter.CreateSafeFileName("CON"));
            // A name longer than 100 characters is cut to 100.
            Assert.Equal(100, presenter.CreateSafeFileName(new string('x', 150)).Length);
        }
    }
}
