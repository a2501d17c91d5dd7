/*
 * Checks that the main window, started on a fresh data file with two patients, shows its patient
 * grid listing them as "surname, first name" in order.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.PatientView;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsThePatientList()
        {
            TestData.NewDatabase("Ada Lovelace", "Alan Turing");
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                UltraGrid grid = TestData.Find<UltraGrid>(form, "ultragridPatientList");
                Assert.True(grid.Visible);
                Assert.Equal(new[] { "Lovelace, Ada", "Turing, Alan" }, TestData.Column(grid, "Name"));
            }
        }
    }
}
