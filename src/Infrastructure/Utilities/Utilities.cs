/*
 * Holds the shared pieces of the user interface layer: fixed colours, a program-wide static event
 * hub, helpers that presenters and views call, and a grid draw filter. Views and presenters can
 * signal each other through EventManager, whose Raise methods pass the sender and arguments
 * straight to the handlers attached at that moment. The grid helpers work as a set. The sort is
 * written to the settings under the grid's name and read back the same way. The draw filter paints
 * the arrows, and SortedColumnPainter, whose signature fits a band event handler, repaints the
 * grid so the arrows follow a new sort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EncoreLite.DataContainers;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>The colours of the program's info lines and fields.</summary>
    public static class EncoreBasicColor
    {
        public static readonly Color SuccessForeColor = Color.FromArgb(0, 97, 0);
        public static readonly Color SuccessBackColor = Color.FromArgb(220, 240, 215);
        public static readonly Color ErrorForeColor = Color.FromArgb(156, 0, 6);
        public static readonly Color ErrorBackColor = Color.FromArgb(255, 220, 220);
        public static readonly Color TransparentColor = Color.Transparent;
        public static readonly Color BlueInfoText = Color.FromArgb(0, 81, 151);
        public static readonly Color InfoText = Color.FromArgb(99, 99, 99);
        public static readonly Color Solstice = Color.White;
    }

    /// <summary>Carries the patient a view is asked to show.</summary>
    public class DisplayPatientEventArgs : EventArgs
    {
        public DisplayPatientEventArgs(Guid patientGuid)
        {
            PatientGuid = patientGuid;
        }

        /// <summary>
        /// Set once in the constructor and read-only to handlers afterwards.
        /// </summary>
        public Guid PatientGuid { get; private set; }
    }

    /// <summary>The program's events, which views, presenters and the main window raise and hear.</summary>
    public static class EventManager
    {
        /// <summary>
        /// A static event keeps a reference to every attached handler until it is detached, so a
        /// subscriber stays reachable while it is attached.
        /// </summary>
        public static event EventHandler<EventArgs> PatientListRequested;
        public static event EventHandler<EventArgs> PatientDeleted;
        public static event EventHandler<EventArgs> ShowHelp;
        public static event EventHandler<DisplayPatientEventArgs> DisplayPatient;
        public static event EventHandler<DisplayPatientEventArgs> PatientDataChanged;
        public static event EventHandler<InfoMessageEventArgs> DisplayInfoMessage;
        public static event EventHandler<DisplayPatientEventArgs> PatientCallOutDataChanged;

        public static void RaisePatientListRequested(object sender, EventArgs e)
        {
            // The null-conditional call reads the handler list once. Raising with no subscribers
            // therefore does nothing instead of throwing, and the same pattern holds for every
            // Raise method below.
            PatientListRequested?.Invoke(sender, e);
        }

        public static void RaisePatientDeleted(object sender, EventArgs e)
        {
            PatientDeleted?.Invoke(sender, e);
        }

        public static void RaiseShowHelp(object sender, EventArgs e)
        {
            ShowHelp?.Invoke(sender, e);
        }

        public static void RaiseDisplayPatient(object sender, DisplayPatientEventArgs e)
        {
            DisplayPatient?.Invoke(sender, e);
        }

        public static void RaisePatientDataChanged(object sender, DisplayPatientEventArgs e)
        {
            PatientDataChanged?.Invoke(sender, e);
        }

        public static void RaisePatientCallOutDataChanged(object sender, DisplayPatientEventArgs e)
        {
            PatientCallOutDataChanged?.Invoke(sender, e);
        }

        public static void RaiseDisplayInfoMessage(object sender, InfoMessageEventArgs e)
        {
            DisplayInfoMessage?.Invoke(sender, e);
        }
    }

    /// <summary>Helpers the presenters share.</summary>
    public static class PresenterUtilities
    {
        public static string ProductName
        {
            // Comes from the product attribute of the running program's assembly, so every
            // presenter gets the same name.
            get { return Application.ProductName; }
        }

        /// <summary>One item per enum value: DataID and DataKey hold the value, DataValue its name.</summary>
        public static IList<GenericListItem> PopulateListFromEnum(Type enumType)
        {
            // Example with ExportResults: Successful gives DataID 0, DataKey 0 and DataValue
            // "Successful". The unboxing cast to int only works for enums whose underlying type is
            // int.
            return Enum.GetValues(enumType).Cast<object>()
                .Select(value => new GenericListItem { DataID = (int)value, DataKey = (int)value, DataValue = Enum.GetName(enumType, value) })
                .ToList();
        }
    }

    /// <summary>Helpers the views share.</summary>
    public static class ViewUtilities
    {
        /// <summary>Keeps the grid's first sorted column and its direction in the settings.</summary>
        public static void SaveGridSortColumnAndOrder(UltraGrid grid, EncoreBasicSettings settings)
        {
            // Only the first sorted column of the top band is kept; a grid sorted on several
            // columns loses the rest. An unsorted grid saves nothing and leaves the earlier
            // setting in place.
            UltraGridColumn column = grid.DisplayLayout.Bands[0].SortedColumns.FirstOrDefault();
            if (column != null)
            {
                // The flag is true only for Descending; any other indicator is stored as
                // ascending.
                settings.SetGridSort(grid.Name, column.Key, column.SortIndicator == SortIndicator.Descending);
            }
        }

        /// <summary>Sorts the grid as the settings keep it.</summary>
        public static void LoadGridSortColumnAndOrder(UltraGrid grid, EncoreBasicSettings settings)
        {
            GridSort sort = settings.GetGridSort(grid.Name);
            UltraGridBand band = grid.DisplayLayout.Bands.FirstOrDefault();
            // A stored column that no longer exists in the band is ignored, so a renamed or
            // removed column cannot make the Add below fail.
            if (sort != null && band != null && band.Columns.Any(column => column.Key == sort.Column))
            {
                // Clearing first makes the stored sort replace the current one instead of being
                // added as a further sort column.
                band.SortedColumns.Clear();
                band.SortedColumns.Add(sort.Column, sort.Descending);
            }
        }

        /// <summary>Repaints the grid's headers so that the draw filter shows the new sort.</summary>
        public static void SortedColumnPainter(object sender, BandEventArgs e)
        {
            (sender as Control)?.Refresh();
        }

        /// <summary>An empty address is valid, since the e-mail is optional.</summary>
        public static bool IsValidEmail(string email)
        {
            return string.IsNullOrEmpty(email) || Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>Keeps letters, digits, spaces, '_' and '-', so the text can name a file.</summary>
        public static string RemoveSpecialCharacters(string text)
        {
            // \w also matches underscores and non-Latin letters and digits. Example: "Smith, J."
            // becomes "Smith J". A null text throws.
            return Regex.Replace(text, @"[^\w \-]", string.Empty);
        }

        /// <summary>Makes each column at least as wide as its caption.</summary>
        public static void SetMinGridColumnSizes(UltraGrid grid, List<string> columnsToIgnore)
        {
            // Columns are skipped by key, and the ignore list must not be null.
            foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns.Where(c => !columnsToIgnore.Contains(c.Key)))
            {
                // Math.Max never lowers a larger minimum already set. Example: a caption measuring
                // 60 pixels gives at least 76.
                column.MinWidth = Math.Max(column.MinWidth, TextRenderer.MeasureText(column.Header.Caption, grid.Font).Width + 16);
            }
        }
    }

    /// <summary>Paints an arrow on the header of each sorted column, pointing the sort's way.</summary>
    public class SortIndicatorDrawFilter : IUIElementDrawFilter
    {
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Asking only for headers and only after their normal painting means the arrow is
            // drawn on top of the finished header.
            return drawParams.Element is HeaderUIElement ? DrawPhase.AfterDrawElement : DrawPhase.None;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            UltraGridColumn column = drawParams.Element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            // Headers that are not column headers, and unsorted columns, are left exactly as
            // drawn.
            if (column == null || (column.SortIndicator != SortIndicator.Ascending && column.SortIndicator != SortIndicator.Descending))
            {
                return false;
            }

            Rectangle rect = drawParams.Element.Rect;
            // Example: a header at (0,0) of 100 by 20 gives x 88 and y 10, so an ascending arrow
            // has points (84,12), (92,12) and (88,7), apex up.
            int x = rect.Right - 12;
            int y = rect.Top + rect.Height / 2;
            Point[] arrow = column.SortIndicator == SortIndicator.Ascending
                ? new[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 3) }
                : new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) };
            drawParams.Graphics.FillPolygon(Brushes.DimGray, arrow);
            return true;
        }
    }
}
