/*
 * Runs the performance check from the detail view's button through its dialog, the report it shows
 * and the history tab, and also calls the presenter directly. The constructor seeds one patient
 * with a compliance download whose prescription carries a mask setting, saves it and starts the
 * form; Dispose closes the form. Dialog tests register callbacks for the check dialog and any
 * report view before the single click on the button, type the codes into boxes A to E and press
 * Save or Cancel. The last test passes Save three sets of codes that each break one rule and
 * checks the index, the message and that no interaction was added.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Encore.DataContainers;
using Encore.DataContainers.Security;
using EncoreLite.DAL;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.PatientPresenter;
using Obtedex.EncoreBasic.PatientView;
using Obtedex.EncoreBasic.ReportsView;
using Xunit;

namespace Tests
{
    /// <summary>The performance check, through the detail view's button, its dialog and the presenter.</summary>
    public class PerformanceCheckTests : IDisposable
    {
        /// <summary>Five valid codes: place, eight-digit value, check digit (README).</summary>
        private static readonly string[] Codes = { "1000123456", "2000067892", "3000001059", "4000003209", "5000000005" };

        private readonly MainForm _form;
        private readonly Guid _patient;

        public PerformanceCheckTests()
        {
            EncoreDatabase database = TestData.NewDatabase("Ada Lovelace");
            _patient = database.Patients[0].Guid;
            var card = new DataCard();
            // This prescription setting is expected to appear in the saved check's report as
            // "Mask: Full face, small".
            card.Prescription.Add(new Setting { Name = "Mask", Value = "Full face, small" });
            database.Interactions.Add(new Interaction { Guid = Guid.NewGuid(), PatientGuid = _patient, InteractionType = InteractionTypes.ComplianceDownload, Card = card });
            database.Save();
            _form = TestData.Start("Lovelace, Ada");
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private PatientDetailView Detail
        {
            get { return _form.Controls.OfType<PatientDetailView>().Single(); }
        }

        private static void Enter(PerformanceCheckView dialog, params string[] codes)
        {
            for (int i = 0; i < codes.Length; i++)
            {
                // The letter is taken by position from "ABCDE", so more than five codes would
                // throw.
                TestData.Type(dialog, "textBoxCode" + "ABCDE"[i], codes[i]);
            }
        }

        [Fact]
        public void SavedCheckIsStoredAndItsReportShownHereAndFromTheHistory()
        {
            string report = null;
            TestData.WhenShown<PerformanceCheckView>(dialog =>
            {
                Enter(dialog, Codes);
                TestData.Click(dialog, "buttonSave");
            });
            // Both handlers are in place before the single click: the report view opens after the
            // save, and its pages text is captured before it is closed.
            TestData.WhenShown<ReportDisplayView>(view => { report = TestData.Text(view, "pages"); view.Close(); });
            TestData.Click(Detail, "ubPerfChk");

            Assert.Equal("The performance check was saved.", Detail.InfoText);
            Assert.Contains("Mask: Full face, small", report);
            Assert.Contains("Blower hours: 12345", report);
            Assert.Contains("Flow (0.1 L/min): 320", report);

            // The tab control is searched for recursively within the detail view to switch to
            // History.
            Detail.Controls.Find("patientTabs", true).OfType<Infragistics.Win.UltraWinTabControl.UltraTabControl>().Single().Tabs["History"].Selected = true;
            UltraGrid history = TestData.Find<UltraGrid>(Detail, "ugHistory");
            string fromHistory = null;
            TestData.WhenShown<ReportDisplayView>(view => { fromHistory = TestData.Text(view, "pages"); view.Close(); });
            // The saved check is stored as a ResyncReport interaction, and clicking its
            // SummaryReport cell must show the same report text.
            TestData.ClickCell(history, history.Rows.Single(row => (InteractionTypes)row.Cells["InteractionType"].Value == InteractionTypes.ResyncReport), "SummaryReport");
            Assert.Equal(report, fromHistory);
        }

        [Fact]
        public void AMistypedCodeIsMarkedInvalidAndSaveStaysOffUntilCancel()
        {
            bool canSave = true;
            string mark = null;
            TestData.WhenShown<PerformanceCheckView>(dialog =>
            {
                // The second code differs from the valid Codes[1] only in its last digit.
                Enter(dialog, Codes[0], "2000067893", Codes[2], Codes[3], Codes[4]);
                canSave = TestData.Find<Control>(dialog, "buttonSave").Enabled;
                // The dialog's error provider is a private field, so it is read by reflection to
                // get the mark on box B.
                var incorrect = (ErrorProvider)typeof(PerformanceCheckView).GetField("errorProviderIncorrect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                mark = incorrect.GetError(TestData.Find<Control>(dialog, "textBoxCodeB"));
                TestData.Click(dialog, "buttonCancel");
            });
            TestData.Click(Detail, "ubPerfChk");

            Assert.False(canSave);
            Assert.Equal("Invalid", mark);
            Assert.Equal("The performance check was cancelled.", Detail.InfoText);
            // Only the interaction seeded by the constructor remains.
            Assert.Single(EncoreDatabase.Current.Interactions);
        }

        [Fact]
        public void SaveNamesEachKindOfErrorAndTheCodesThatHaveIt()
        {
            var presenter = new PerformanceCheckPresenter();
            var principal = new EncorePrincipal(new EncoreIdentity("tester", 1, 1));

            PerformanceCheckResult wrongDigit = presenter.Save(new PerformanceCheckCodes { CodeA = Codes[0], CodeB = "2000067893", CodeC = Codes[2], CodeD = Codes[3], CodeE = Codes[4] }, _patient, 0, principal);
            PerformanceCheckResult swapped = presenter.Save(new PerformanceCheckCodes { CodeA = Codes[0], CodeB = Codes[1], CodeC = Codes[3], CodeD = Codes[2], CodeE = Codes[4] }, _patient, 0, principal);
            PerformanceCheckResult missing = presenter.Save(new PerformanceCheckCodes { CodeA = Codes[0], CodeB = Codes[1], CodeC = Codes[2], CodeD = Codes[3], CodeE = "" }, _patient, 0, principal);

            // ErroneousCodes are zero-based: a bad B is 1, swapped C and D are 2 and 3, and an
            // empty E is 4.
            Assert.Equal(new[] { 1 }, wrongDigit.ErroneousCodes);
            Assert.Equal(new[] { "A code has a wrong check digit; check the marked codes." }, wrongDigit.ErrorMessages);
            Assert.Equal(new[] { 2, 3 }, swapped.ErroneousCodes);
            Assert.Equal(new[] { "The codes are not in the order the device showed them; check the marked codes." }, swapped.ErrorMessages);
            Assert.Equal(new[] { 4 }, missing.ErroneousCodes);
            Assert.Equal(new[] { "All five codes are needed." }, missing.ErrorMessages);
            // None of the three succeeds, and nothing is added beyond the seeded interaction.
            Assert.False(wrongDigit.Successful || swapped.Successful || missing.Successful);
            Assert.Single(EncoreDatabase.Current.Interactions);
        }
    }
}
