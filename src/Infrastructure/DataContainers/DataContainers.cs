using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Encore.DataContainers;

namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    /// <summary>One row of the patient history grid; the grid reads each property by its name.</summary>
    public class HistoryGridItem
    {
        public Guid InteractionGUID { get; set; }
        public DateTime DownloadDate { get; set; }
        public string Type { get; set; }
        public string TypeDescription { get; set; }
        public string Description { get; set; }
        public string SummaryReport { get; set; }
        public string TrendReport { get; set; }
        public string DetailReport { get; set; }
        public string Delete { get; set; }
        public bool InteractionPending { get; set; }
        public bool HasWaveFormData { get; set; }
        public string WaveForm { get; set; }
        public DateTime TherapyStartDate { get; set; }
        public DateTime TherapyEndDate { get; set; }
        public bool HasOximetryData { get; set; }
        public string Oximetry { get; set; }
        public InteractionTypes InteractionType { get; set; }
    }

    /// <summary>A message for a view's info line, with its colours.</summary>
    public class InfoMessageData
    {
        public string InfoText { get; set; }
        public Color InfoBackColor { get; set; }
        public Color InfoForeColor { get; set; }
    }

    /// <summary>The five codes a device shows for a performance check.</summary>
    public class PerformanceCheckCodes
    {
        public string CodeA { get; set; }
        public string CodeB { get; set; }
        public string CodeC { get; set; }
        public string CodeD { get; set; }
        public string CodeE { get; set; }
    }

    /// <summary>The outcome of saving a performance check.</summary>
    public class PerformanceCheckResult
    {
        public bool Successful { get; set; }
        public string InteractionId { get; set; }
        public string PatientGuid { get; set; }
        public List<string> ErrorMessages { get; } = new List<string>();
        public List<int> ErroneousCodes { get; } = new List<int>();
    }

    /// <summary>The sort kept for one grid.</summary>
    public class GridSort
    {
        public string Grid { get; set; }
        public string Column { get; set; }
        public bool Descending { get; set; }
    }

    /// <summary>The company's settings and the grid sorts the views keep.</summary>
    public class EncoreBasicSettings
    {
        /// <summary>The LS value the reports use unless a patient has an own one.</summary>
        public int LSValue { get; set; }

        /// <summary>1 when the reports include the histogram, 0 when not.</summary>
        public int IncludeHistogram { get; set; }

        /// <summary>Whether custom patient messages may be shown and sent.</summary>
        public bool CustomMessagesEnabled { get; set; }

        public List<GridSort> GridSorts { get; set; } = new List<GridSort>();

        public GridSort GetGridSort(string grid)
        {
            return GridSorts.FirstOrDefault(sort => sort.Grid == grid);
        }

        public void SetGridSort(string grid, string column, bool descending)
        {
            GridSorts.RemoveAll(sort => sort.Grid == grid);
            GridSorts.Add(new GridSort { Grid = grid, Column = column, Descending = descending });
            EncoreLite.DAL.EncoreDatabase.Current.Save();
        }
    }
}
