// Stand-in for GrapeCity ActiveReports, which cannot be had here: a report's output is kept as
// pages of text lines that Run() builds; a viewer control shows them, printing goes through
// System.Drawing.Printing and PDF export through PdfPig.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace GrapeCity.ActiveReports
{
    /// <summary>A report; subclasses write their lines in OnRun.</summary>
    public class SectionReport
    {
        /// <summary>The lines a page holds.</summary>
        public const int LinesPerPage = 60;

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

        /// <summary>Adds a line to the last page, starting a new page when it is full.</summary>
        protected void WriteLine(string line)
        {
            if (Pages[Pages.Count - 1].Count == LinesPerPage)
            {
                Pages.Add(new List<string>());
            }
            Pages[Pages.Count - 1].Add(line);
        }

        /// <summary>Prints the pages on the default printer, after the print dialog if asked; false when the user cancels it.</summary>
        public bool Print(bool showPrintDialog)
        {
            using (var document = new PrintDocument())
            {
                if (!document.PrinterSettings.IsValid)
                {
                    throw new InvalidPrinterException(document.PrinterSettings);
                }
                using (var dialog = new PrintDialog { Document = document })
                {
                    if (showPrintDialog && dialog.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }
                int page = 0;
                using (var font = new Font(FontFamily.GenericMonospace, 9f))
                {
                    document.PrintPage += (s, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        foreach (string line in Pages[page])
                        {
                            e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.GetHeight(e.Graphics);
                        }
                        e.HasMorePages = ++page < Pages.Count;
                    };
                    document.Print();
                }
                return true;
            }
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Pdf
{
    /// <summary>Writes a report's pages to a PDF file in a standard font.</summary>
    public class PdfExport
    {
        public void Export(SectionReport report, string filePath)
        {
            var builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Courier);
            foreach (List<string> lines in report.Pages)
            {
                PdfPageBuilder page = builder.AddPage(PageSize.A4);
                for (int i = 0; i < lines.Count; i++)
                {
                    page.AddText(lines[i], 9, new PdfPoint(40, 800 - 12 * i), font);
                }
            }
            File.WriteAllBytes(filePath, builder.Build());
        }
    }
}

namespace GrapeCity.ActiveReports.Viewer.Win
{
    /// <summary>Shows the pages of a report that has run, one after another.</summary>
    public class Viewer : UserControl
    {
        private readonly Label _pages = new Label { Name = "pages", AutoSize = true, Padding = new Padding(8), Font = new Font(FontFamily.GenericMonospace, 9f) };

        public Viewer()
        {
            AutoScroll = true;
            BackColor = Color.White;
            Controls.Add(_pages);
        }

        public void LoadDocument(SectionReport report)
        {
            _pages.Text = string.Join("\n", report.Pages.SelectMany(page => page.Concat(new[] { string.Empty, new string('-', 80), string.Empty })));
        }
    }
}
