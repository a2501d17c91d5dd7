using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using Obtedex.EncoreBasic.Infrastructure;

namespace Obtedex.EncoreBasic.ReportsView
{
    /// <summary>Shows the pages of a report that has run.</summary>
    public class ReportDisplayView : Form
    {
        public ReportDisplayView(SectionReport report, string fileName)
        {
            Text = fileName;
            Size = new System.Drawing.Size(700, 600);
            var pages = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f) };
            var text = new List<string>();
            foreach (List<string> page in report.Pages)
            {
                text.AddRange(page);
                text.Add(string.Empty);
            }
            pages.Lines = text.ToArray();
            Controls.Add(pages);
        }
    }

    /// <summary>Lets the user pick the therapy dates of a report and what to do with it.</summary>
    public class ReportDateSelectorView : Form
    {
        public ReportDateSelectorView(DateTime therapyStartDate, DateTime therapyEndDate)
        {
            SelectedStartDate = therapyStartDate;
            SelectedEndDate = therapyEndDate;
        }

        public UserDateSelection UserDateSelection { get; private set; }
        public DateTime SelectedStartDate { get; private set; }
        public DateTime SelectedEndDate { get; private set; }
        public UserAction UserAction { get; private set; }
    }

    /// <summary>Lets the user pick one night of a report and what to do with it.</summary>
    public class ReportDateSelectSingleView : Form
    {
        public ReportDateSelectSingleView(IList<ComboDateDisplay> dates)
        {
        }

        public DateTime SelectedStartDate { get; private set; }
        public UserAction UserAction { get; private set; }
    }

    /// <summary>A date shown in a list in the given format.</summary>
    public class ComboDateDisplay
    {
        private readonly string _format;

        public ComboDateDisplay(DateTime date, string format)
        {
            Date = date;
            _format = format;
        }

        public DateTime Date { get; private set; }

        public override string ToString()
        {
            return Date.ToString(_format);
        }
    }
}
