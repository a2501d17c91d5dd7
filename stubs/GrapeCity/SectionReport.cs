// Stand-in for GrapeCity ActiveReports, which cannot be had here: a report's output is kept as
// pages of text lines that Run() builds.
using System.Collections.Generic;

namespace GrapeCity.ActiveReports
{
    /// <summary>A report; subclasses write their lines in OnRun.</summary>
    public class SectionReport
    {
        /// <summary>The pages built by the last Run, each a list of text lines.</summary>
        public List<List<string>> Pages { get; } = new List<List<string>>();

        public void Run()
        {
            Pages.Clear();
            Pages.Add(new List<string>());
            OnRun();
        }

        /// <summary>Writes the report's lines; the base report has none.</summary>
        protected virtual void OnRun()
        {
        }

        /// <summary>Adds a line to the last page.</summary>
        protected void WriteLine(string line)
        {
            Pages[Pages.Count - 1].Add(line);
        }
    }
}
