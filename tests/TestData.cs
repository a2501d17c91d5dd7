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

        public static string[] Column(UltraGrid grid, string key)
        {
            return grid.Rows.Select(row => row.Cells[key].Text).ToArray();
        }
    }
}
