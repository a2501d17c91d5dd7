// Stand-in for the Infragistics WinForms buttons and editors, which cannot be had here.
// Each editor wraps the matching System.Windows.Forms control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win
{
    /// <summary>An editor the grid can put over a cell: its value and when it changes.</summary>
    internal interface IEmbeddableEditor
    {
        object EditValue { get; set; }
        string EditText { get; }
        event EventHandler EditValueChanged;
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollBarLook
    {
        public Appearance Appearance { get; set; }
        public Appearance ButtonAppearance { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>A push button with an Infragistics appearance.</summary>
    public class UltraButton : Button
    {
        private Appearance _appearance;

        public UltraButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        public Appearance Appearance
        {
            get { return _appearance; }
            set
            {
                _appearance = value;
                if (value == null) return;
                value.ApplyTo(this);
                Image = value.Image as Image;
                if (value.BorderColor.A == 255) FlatAppearance.BorderColor = value.BorderColor;
            }
        }

        /// <summary>
        /// ButtonStyle, ShowFocusRect, ShowOutline, UseFlatMode, UseOsThemes and the style library
        /// and set names are only stored in this stub and change nothing on screen. In
        /// Infragistics, they set how the button is drawn.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Size ImageSize { get; set; }
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }
        public Appearance PressedAppearance { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A drop-down list of ValueListItems, filled by hand or bound to a list.</summary>
    public class UltraComboEditor : Control, ISupportInitialize, IEmbeddableEditor
    {
        private readonly ComboBox _combo = new ComboBox { Dock = DockStyle.Fill };
        private DropDownStyle _dropDownStyle;

        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection(_combo);
            Controls.Add(_combo);
            Height = _combo.PreferredHeight;
            DropDownStyle = DropDownStyle.DropDownList;
            _combo.SelectedIndexChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;

        public Appearance ButtonAppearance { get; set; }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public ValueListItemsCollection Items { get; }

        public DropDownStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set
            {
                _dropDownStyle = value;
                _combo.DropDownStyle = value == DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }

        public ValueListItem SelectedItem
        {
            get { return _combo.SelectedItem as ValueListItem; }
        }

        /// <summary>The DataValue of the selected item; setting it selects the item holding that value.</summary>
        public object Value
        {
            get { return SelectedItem == null ? null : SelectedItem.DataValue; }
            set { _combo.SelectedItem = Items.FirstOrDefault(item => Equals(item.DataValue, value)); }
        }

        /// <summary>Fills the items from DataSource, showing DisplayMember and holding ValueMember.</summary>
        public void DataBind()
        {
            var list = DataSource as IEnumerable;
            if (list == null) return;
            var items = list.Cast<object>().Select(o => new ValueListItem(Member(o, ValueMember), Convert.ToString(Member(o, DisplayMember))));
            if (SortStyle == ValueListSortStyle.Ascending) items = items.OrderBy(item => item.DisplayText, StringComparer.CurrentCulture);
            Items.Reset(items.ToList());
        }

        private static object Member(object item, string name)
        {
            if (string.IsNullOrEmpty(name)) return item;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[name];
            return property == null ? item : property.GetValue(item);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        object IEmbeddableEditor.EditValue
        {
            get { return Value; }
            set { Value = value; }
        }

        string IEmbeddableEditor.EditText
        {
            get { return _combo.Text; }
        }
    }

    /// <summary>A text box.</summary>
    public class UltraTextEditor : Control, IEmbeddableEditor
    {
        private readonly TextBox _box = new TextBox { Dock = DockStyle.Fill };

        public UltraTextEditor()
        {
            Controls.Add(_box);
            _box.TextChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;

        public bool Multiline
        {
            get { return _box.Multiline; }
            set { _box.Multiline = value; }
        }

        public bool WordWrap
        {
            get { return _box.WordWrap; }
            set { _box.WordWrap = value; }
        }

        /// <summary>
        /// BorderStyle is stored but never applied to the text box here, unlike Infragistics, where
        /// it sets the editor's border.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }

        internal TextBox TextBox
        {
            get { return _box; }
        }

        object IEmbeddableEditor.EditValue
        {
            get { return _box.Text; }
            set { _box.Text = Convert.ToString(value); }
        }

        string IEmbeddableEditor.EditText
        {
            get { return _box.Text; }
        }
    }

    /// <summary>A box for a whole number of at most as many digits as the mask has places.</summary>
    public class UltraNumericEditor : Control, IEmbeddableEditor
    {
        private readonly TextBox _box = new TextBox { Dock = DockStyle.Fill };

        public UltraNumericEditor()
        {
            Controls.Add(_box);
            _box.KeyPress += (s, e) => e.Handled = !char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar) || _box.Text.Length - _box.SelectionLength >= (MaskInput ?? "nnnnnnnnn").Length);
            _box.TextChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// Only the length of MaskInput is used here, as a cap on the digits typed, and the two
        /// MaskMode settings do nothing. In Infragistics, the mask's characters set what may be
        /// typed, and the modes set what the text and value include.
        /// </summary>
        public string MaskInput { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }

        object IEmbeddableEditor.EditValue
        {
            get
            {
                int value;
                return int.TryParse(_box.Text, out value) ? (object)value : DBNull.Value;
            }
            set { _box.Text = Convert.ToString(value); }
        }

        string IEmbeddableEditor.EditText
        {
            get { return _box.Text; }
        }
    }

    /// <summary>A date picked from a calendar.</summary>
    public class UltraDateTimeEditor : Control, IEmbeddableEditor
    {
        private readonly DateTimePicker _picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };

        public UltraDateTimeEditor()
        {
            Controls.Add(_picker);
            _picker.ValueChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public string MaskInput { get; set; }
        /// <summary>
        /// ReadOnly is stored but the picker stays editable in this stub, unlike Infragistics,
        /// where a read-only editor keeps its value.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Value can only be read in this stub; the Infragistics editor also lets it be set.
        /// </summary>
        public object Value
        {
            get { return _picker.Value.Date; }
        }

        object IEmbeddableEditor.EditValue
        {
            get { return Value; }
            set
            {
                DateTime date;
                _picker.Value = value is DateTime ? (DateTime)value : DateTime.TryParse(Convert.ToString(value), out date) ? date : DateTime.Today;
            }
        }

        string IEmbeddableEditor.EditText
        {
            get { return _picker.Value.ToShortDateString(); }
        }
    }
}
