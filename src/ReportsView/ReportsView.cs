/*
 * Holds the report dialogs and the window that shows a finished report. The base dialog supplies
 * the Cancel, Save, Print and View buttons. A click asks the subclass through AcceptChoice whether
 * its choice is valid, and only then records the action in UserAction and closes the dialog with
 * OK. The date-range and single-night dialogs each validate and expose the chosen dates, and
 * ComboDateDisplay lets the night list show dates in a given format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Viewer.Win;
using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.PatientView.Properties;

namespace Obtedex.EncoreBasic.ReportsView
{
    /// <summary>Shows the pages of a report that has run.</summary>
    public class ReportDisplayView : Form
    {
        public ReportDisplayView(SectionReport report, string fileName)
        {
            Text = fileName;
            Size = new Size(700, 600);
            var viewer = new Viewer { Name = "reportViewer", Dock = DockStyle.Fill };
            viewer.LoadDocument(report);
            Controls.Add(viewer);
        }
    }

    /// <summary>
    /// A report dialog's buttons: View, Print and Save close it with that action once the choice is
    /// valid, Cancel closes it without one.
    /// </summary>
    public abstract class ReportActionView : Form
    {
        /// <summary>
        /// Subclasses put their own inputs, ending with Error, into Choice; Error carries the
        /// message of a rejected choice.
        /// </summary>
        protected readonly FlowLayoutPanel Choice = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
        protected readonly Label Error = new Label { Name = "lblError", AutoSize = true, ForeColor = Color.DarkRed };

        protected ReportActionView()
        {
            ClientSize = new Size(380, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Right-to-left flow with Cancel added first places the buttons View, Print, Save,
            // Cancel from left to right.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Name = "btnCancel", Text = Resources.ReportCancel, DialogResult = DialogResult.Cancel };
            // Escape and the Cancel button close a dialog shown with ShowDialog with
            // DialogResult.Cancel and leave UserAction at its default value.
            CancelButton = cancel;
            buttons.Controls.Add(cancel);
            AddAction(buttons, "btnSave", Resources.ReportSave, UserAction.SaveReport);
            AddAction(buttons, "btnPrint", Resources.ReportPrint, UserAction.PrintReport);
            AddAction(buttons, "btnView", Resources.ReportView, UserAction.ViewReport);
            Controls.Add(Choice);
            Controls.Add(buttons);
        }

        public UserAction UserAction { get; private set; }

        /// <summary>Takes the user's choice; false (with the error shown) keeps the dialog open.</summary>
        protected abstract bool AcceptChoice();

        private void AddAction(Control buttons, string name, string text, UserAction action)
        {
            var button = new Button { Name = name, Text = text };
            button.Click += (s, e) =>
            {
                // When AcceptChoice refuses, DialogResult stays unset, so the modal dialog stays
                // open for another try.
                if (AcceptChoice())
                {
                    UserAction = action;
                    DialogResult = DialogResult.OK;
                }
            };
            buttons.Controls.Add(button);
        }
    }

    /// <summary>Lets the user pick the therapy dates of a report, the full period or a range inside it, and what to do with it.</summary>
    public class ReportDateSelectorView : ReportActionView
    {
        private readonly DateTime _therapyStartDate;
        private readonly DateTime _therapyEndDate;
        private readonly RadioButton _custom = new RadioButton { Name = "rbCustom", Text = Resources.ReportCustomSelection, AutoSize = true };
        private readonly DateTimePicker _from = new DateTimePicker { Name = "dtpFrom", Format = DateTimePickerFormat.Short, Enabled = false };
        private readonly DateTimePicker _to = new DateTimePicker { Name = "dtpTo", Format = DateTimePickerFormat.Short, Enabled = false };

        public ReportDateSelectorView(DateTime therapyStartDate, DateTime therapyEndDate)
        {
            Text = Resources.ReportDateSelectorTitle;
            // Only the date parts are kept, so the range checks in AcceptChoice compare whole
            // days.
            _therapyStartDate = therapyStartDate.Date;
            _therapyEndDate = therapyEndDate.Date;
            // Both the pickers and the selected dates start at the full period, which is what the
            // full-period choice returns.
            SelectedStartDate = _from.Value = _therapyStartDate;
            SelectedEndDate = _to.Value = _therapyEndDate;
            var full = new RadioButton { Name = "rbFull", Text = string.Format(Resources.ReportFullPeriod, _therapyStartDate, _therapyEndDate), AutoSize = true, Checked = true };
            // The pickers can be edited only while the custom choice is checked.
            _custom.CheckedChanged += (s, e) => _from.Enabled = _to.Enabled = _custom.Checked;
            Choice.Controls.AddRange(new Control[] { full, _custom, _from, _to, Error });
        }

        public UserDateSelection UserDateSelection { get; private set; }
        public DateTime SelectedStartDate { get; private set; }
        public DateTime SelectedEndDate { get; private set; }

        /// <summary>A custom range must not end before it starts, lie in the future or outside the therapy period.</summary>
        protected override bool AcceptChoice()
        {
            DateTime from = _from.Value.Date;
            DateTime to = _to.Value.Date;
            if (_custom.Checked)
            {
                // The first failing check wins. Take a therapy period of 1 to 31 January, with
                // today 10 February: a range of 25 January to 2 February neither ends before it
                // starts nor lies in the future, so it gets DateOutOfRange.
                Error.Text = to < from ? Resources.ReportCustomDateError
                    : to > DateTime.Today ? Resources.DateInFuture
                    : from < _therapyStartDate || to > _therapyEndDate ? Resources.DateOutOfRange
                    : string.Empty;
                if (Error.Text.Length > 0)
                {
                    return false;
                }
                // The selected dates change only for a valid custom range; a rejected range leaves
                // them at the full period.
                SelectedStartDate = from;
                SelectedEndDate = to;
            }
            UserDateSelection = _custom.Checked ? UserDateSelection.UserSelection : UserDateSelection.FullTherapyPeriod;
            return true;
        }
    }

    /// <summary>Lets the user pick one night of a report and what to do with it.</summary>
    public class ReportDateSelectSingleView : ReportActionView
    {
        private readonly ComboBox _dates = new ComboBox { Name = "cboDates", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };

        public ReportDateSelectSingleView(IList<ComboDateDisplay> dates)
        {
            Text = Resources.ReportDateSelectSingleTitle;
            // ToArray<object> turns the typed list into the object array that Items.AddRange
            // takes.
            _dates.Items.AddRange(dates.ToArray<object>());
            // With no dates nothing is selected, so every action is refused without an error text
            // and only Cancel closes the dialog.
            if (dates.Count > 0)
            {
                _dates.SelectedIndex = 0;
            }
            Choice.Controls.AddRange(new Control[] { new Label { Text = Resources.ReportCustomSelectionSingle, AutoSize = true }, _dates, Error });
        }

        public DateTime SelectedStartDate { get; private set; }

        protected override bool AcceptChoice()
        {
            var date = _dates.SelectedItem as ComboDateDisplay;
            if (date != null)
            {
                SelectedStartDate = date.Date;
            }
            return date != null;
        }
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

        /// <summary>
        /// The combo box shows each item by its ToString, so the format chosen by the caller sets
        /// how the dates read.
        /// </summary>
        public override string ToString()
        {
            return Date.ToString(_format);
        }
    }
}
