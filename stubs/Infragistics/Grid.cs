// Stand-in for the Infragistics grid (Infragistics.Win.UltraWinGrid), which cannot be had here.
// Only the members the program calls. It binds a list or a DataTable, merges the designer's columns
// with the bound properties by key, shows the rows in a DataGridView, sorts on header clicks, edits
// cells with the column's editor control and answers hit tests with its cells. A layout that asks for
// a filter row gets one under the headers; a bound list that changes is repainted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The grid keeps a DataGridView in virtual mode, so the view holds no values and asks for each
    /// cell's text through CellAt, which looks in the _shown list after skipping the filter row.
    /// DataBind rebuilds band 0 in a fixed order: it rebuilds the view columns, raises
    /// InitializeLayout, creates one row per list item, raises InitializeRow for each row, then
    /// calls SortAndShow. A column whose SortIndicator becomes Ascending or Descending joins its
    /// band's SortedColumns, which re-sorts Rows at once; clearing the indicator removes it.
    /// ShowRows copies into _shown the rows that pass the filter. Editing puts the column's editor
    /// control over the cell, and ExitEditMode writes the editor's value back and raises
    /// AfterCellUpdate only if the value changed.
    /// </summary>
    public enum Activation { AllowEdit, NoEdit, Disabled }
    public enum AllowAddNew { Default, No }
    public enum AllowColMoving { Default, NotAllowed }
    public enum AllowColSwapping { Default, NotAllowed }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum CellClickAction { Default, CellSelect }
    public enum ColumnAutoSizeMode { Default, AllRowsInBand }
    public enum ColumnStyle { Default, URL, DropDownList, Date }
    public enum FilterClearButtonLocation { Default, Row }
    public enum FilterOperandStyle { Default, Edit }
    public enum FilterOperatorDefaultValue { Default, StartsWith }
    public enum FilterOperatorLocation { Default, WithOperand }
    public enum FilterUIType { Default, FilterRow }
    public enum HeaderClickAction { Default, SortMulti }
    public enum RowConnectorStyle { Default, None }
    public enum RowFilterAction { Default, HideFilteredOutRows }
    public enum ScrollBounds { Default, ScrollToFill, ScrollToLastItem }
    public enum ScrollStyle { Default, Immediate }
    public enum SelectType { Default, None }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum SpecialRowSeparator { Default, FilterRow, Headers }
    public enum SupportDataErrorInfo { None, RowsAndCells }
    public enum TabNavigation { Default, NextControl }

    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
    }

    /// <summary>The painted part that shows one cell; its context is the UltraGridCell.</summary>
    public class CellUIElement : UIElement
    {
        public CellUIElement(UIElement parent, Rectangle rect, UltraGridCell cell) : base(parent, rect, cell) { }
    }

    /// <summary>The painted part that shows a column header; its context is the UltraGridColumn.</summary>
    public class HeaderUIElement : UIElement
    {
        public HeaderUIElement(UIElement parent, Rectangle rect, UltraGridColumn column) : base(parent, rect, column) { }
    }

    public class UltraGridOverride
    {
        private Appearance _dataErrorCellAppearance;
        private Appearance _dataErrorRowAppearance;

        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleFilterCell { get; set; }
        public UIElementBorderStyle BorderStyleFilterRow { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public int CellPadding { get; set; }
        public Appearance DataErrorCellAppearance
        {
            get { return _dataErrorCellAppearance ?? (_dataErrorCellAppearance = new Appearance()); }
            set { _dataErrorCellAppearance = value; }
        }
        public Appearance DataErrorRowAppearance
        {
            get { return _dataErrorRowAppearance ?? (_dataErrorRowAppearance = new Appearance()); }
            set { _dataErrorRowAppearance = value; }
        }
        public int DefaultRowHeight { get; set; }
        public Appearance FilterCellAppearance { get; set; }
        public Appearance FilterCellAppearanceActive { get; set; }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public Appearance FilterRowAppearance { get; set; }
        public Appearance FilterRowAppearanceActive { get; set; }
        public int FilterRowSpacingAfter { get; set; }
        public int FilterRowSpacingBefore { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public Appearance RowAppearance { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public Appearance RowSelectorHeaderAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SpecialRowSeparator SpecialRowSeparator { get; set; }
        public Appearance SpecialRowSeparatorAppearance { get; set; }
        public int SpecialRowSeparatorHeight { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class BandsCollection : List<UltraGridBand>
    {
    }

    public class BandsSerializer
    {
        private readonly UltraGridLayout _layout;

        internal BandsSerializer(UltraGridLayout layout) { _layout = layout; }

        public void Add(UltraGridBand band)
        {
            _layout.AddBand(band);
        }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid _grid;

        internal UltraGridLayout(UltraGrid grid)
        {
            _grid = grid;
            BandsSerializer = new BandsSerializer(this);
        }

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public BandsCollection Bands { get; } = new BandsCollection();
        public BandsSerializer BandsSerializer { get; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int MaxBandDepth { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public ScrollBarLook ScrollBarLook { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }

        /// <summary>The grid's element tree as painted now: a header element per shown column and a cell element per shown cell.</summary>
        public UIElement UIElement
        {
            get { return _grid.BuildElements(); }
        }

        internal void AddBand(UltraGridBand band)
        {
            band.Grid = _grid;
            Bands.Add(band);
        }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
            SortedColumns = new SortedColumnsCollection(this);
        }

        internal UltraGrid Grid { get; set; }
        public string Key { get; }
        public int ColHeaderLines { get; set; }
        public ColumnsCollection Columns { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public SortedColumnsCollection SortedColumns { get; }
        public bool UseRowLayout { get; set; }
    }

    public class ColumnsCollection : List<UltraGridColumn>
    {
        private readonly UltraGridBand _band;

        internal ColumnsCollection(UltraGridBand band) { _band = band; }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = Find(key);
                if (column == null) throw new ArgumentException("Key not found: " + key, "key");
                return column;
            }
        }

        internal UltraGridColumn Find(string key)
        {
            return this.FirstOrDefault(c => c.Key == key);
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns) Add(column);
        }

        internal new void Add(UltraGridColumn column)
        {
            column.Band = _band;
            base.Add(column);
            if (column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending) _band.SortedColumns.Include(column);
        }
    }

    /// <summary>The columns the rows are sorted by, first key first.</summary>
    public class SortedColumnsCollection : List<UltraGridColumn>
    {
        private readonly UltraGridBand _band;

        internal SortedColumnsCollection(UltraGridBand band) { _band = band; }

        public void Add(string key, bool descending)
        {
            _band.Columns[key].SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
        }

        public new void Clear()
        {
            foreach (UltraGridColumn column in this.ToList()) column.SortIndicator = SortIndicator.None;
        }

        internal void Include(UltraGridColumn column)
        {
            if (!Contains(column)) base.Add(column);
            _band.Grid?.SortAndShow();
        }

        internal void Exclude(UltraGridColumn column)
        {
            Remove(column);
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn _column;
        private string _caption;

        internal ColumnHeader(UltraGridColumn column) { _column = column; }

        public Appearance Appearance { get; set; }
        public int VisiblePosition { get; set; }

        public string Caption
        {
            get { return _caption ?? _column.Key; }
            set { _caption = value; _column.Update(); }
        }
    }

    public class UltraGridColumn
    {
        private bool _hidden;
        private int _width = 100;
        private int _minWidth;
        private Activation _cellActivation;
        private SortIndicator _sortIndicator;
        private Appearance _cellAppearance;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader(this);
        }

        public UltraGridColumn(string key, int position) : this(key)
        {
        }

        public UltraGridColumn(string key, int position, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
        {
            _sortIndicator = sortIndicator;
            _hidden = hidden;
        }

        internal UltraGridBand Band { get; set; }
        internal PropertyDescriptor Property { get; set; }
        internal DataGridViewColumn ViewColumn { get; set; }

        public string Key { get; }
        public ColumnHeader Header { get; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public Type DataType { get; set; }
        public Control EditorControl { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public string MaskInput { get; set; }
        public char PadChar { get; set; }
        public char PromptChar { get; set; }
        public ColumnStyle Style { get; set; }

        public Appearance CellAppearance
        {
            get { return _cellAppearance ?? (_cellAppearance = new Appearance()); }
            set { _cellAppearance = value; }
        }

        public bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; Update(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Update(); }
        }

        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; Update(); }
        }

        public Activation CellActivation
        {
            get { return _cellActivation; }
            set { _cellActivation = value; Update(); }
        }

        public SortIndicator SortIndicator
        {
            get { return _sortIndicator; }
            set
            {
                _sortIndicator = value;
                if (Band == null) return;
                if (value == SortIndicator.Ascending || value == SortIndicator.Descending) Band.SortedColumns.Include(this);
                else Band.SortedColumns.Exclude(this);
            }
        }

        internal void Update()
        {
            if (ViewColumn == null) return;
            ViewColumn.HeaderText = Header.Caption;
            ViewColumn.Visible = !_hidden;
            ViewColumn.MinimumWidth = Math.Max(2, _minWidth);
            ViewColumn.Width = Math.Max(ViewColumn.MinimumWidth, _width);
            ViewColumn.FillWeight = Math.Max(1, ViewColumn.Width);
            ViewColumn.DataGridView.Invalidate();
        }
    }

    public class RowsCollection : List<UltraGridRow>
    {
    }

    public class UltraGridRow
    {
        internal UltraGridRow(UltraGridBand band, object listObject)
        {
            Band = band;
            ListObject = listObject;
            Cells = new CellsCollection(this);
        }

        internal UltraGridBand Band { get; }
        public object ListObject { get; }
        public CellsCollection Cells { get; }

        /// <summary>
        /// This is always true in this stub, so code that skips rows that are not data rows never
        /// skips one here; in the Infragistics grid it is false for group-by rows and special rows
        /// such as the filter row and the template add-row.
        /// </summary>
        public bool IsDataRow
        {
            get { return true; }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow _row;
        private readonly Dictionary<string, UltraGridCell> _cells = new Dictionary<string, UltraGridCell>();

        internal CellsCollection(UltraGridRow row) { _row = row; }

        public UltraGridCell this[string key]
        {
            get
            {
                UltraGridCell cell;
                if (!_cells.TryGetValue(key, out cell))
                {
                    cell = new UltraGridCell(_row, _row.Band.Columns[key]);
                    _cells.Add(key, cell);
                }
                return cell;
            }
        }
    }

    public class UltraGridCell
    {
        private object _value;
        private Appearance _appearance;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public Activation Activation { get; set; }
        public string ToolTipText { get; set; }

        public Appearance Appearance
        {
            get { return _appearance ?? (_appearance = new Appearance()); }
        }

        /// <summary>True when the column is bound to a property of the row's object.</summary>
        public bool IsDataCell
        {
            get { return Column.Property != null; }
        }

        public Control EditorControlResolved
        {
            get { return Column.EditorControl; }
        }

        private UltraGrid Grid
        {
            get { return Row.Band.Grid; }
        }

        public object Value
        {
            get { return IsDataCell ? Column.Property.GetValue(Row.ListObject) : _value; }
            set
            {
                if (IsDataCell) Column.Property.SetValue(Row.ListObject, value ?? DBNull.Value);
                else _value = value;
                Grid?.ValueWritten(this);
            }
        }

        /// <summary>The shown text; while the cell is edited, the text being typed.</summary>
        public string Text
        {
            get
            {
                if (Grid != null && Grid.EditedCell == this) return Grid.EditorText;
                object value = Value;
                if (value == null || value is DBNull) return string.Empty;
                // A value picked from a drop-down editor shows as that item's text.
                var combo = Column.EditorControl as Infragistics.Win.UltraWinEditors.UltraComboEditor;
                ValueListItem item = combo == null ? null : combo.Items.FirstOrDefault(i => Convert.ToString(i.DataValue) == Convert.ToString(value));
                if (item != null) return item.DisplayText;
                return value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero ? ((DateTime)value).ToShortDateString() : Convert.ToString(value);
            }
        }

        public int SelStart
        {
            get { return Grid != null ? Grid.EditorSelStart : 0; }
            set { if (Grid != null && Grid.EditedCell == this) Grid.EditorSelStart = value; }
        }
    }

    /// <summary>The grid control.</summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView _view;
        private readonly UltraWinEditors.UltraTextEditor _defaultEditor = new UltraWinEditors.UltraTextEditor();
        private UltraGridCell _activeCell;
        private Control _editor;
        private bool _loadingEditor;
        private readonly List<UltraGridRow> _shown = new List<UltraGridRow>();
        private readonly Dictionary<string, string> _filters = new Dictionary<string, string>();
        private readonly TextBox _filterBox = new TextBox { BorderStyle = BorderStyle.None, Visible = false };
        private string _filterKey;
        private IBindingList _boundList;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            _view = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                EnableHeadersVisualStyles = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
            };
            _view.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Controls.Add(_view);
            _view.CellValueNeeded += (s, e) => e.Value = e.RowIndex < FilterRows ? FilterText(ColumnAt(e.ColumnIndex).Key) : CellAt(e.RowIndex, e.ColumnIndex).Text;
            _view.CellToolTipTextNeeded += (s, e) => { if (e.RowIndex >= FilterRows && e.ColumnIndex >= 0) e.ToolTipText = CellAt(e.RowIndex, e.ColumnIndex).ToolTipText; };
            _view.CellFormatting += View_CellFormatting;
            _view.CellPainting += View_CellPainting;
            _view.CellMouseEnter += (s, e) => _view.Cursor = e.RowIndex < 0 || e.ColumnIndex < 0 ? Cursors.Default : e.RowIndex < FilterRows ? Cursors.IBeam : ColumnAt(e.ColumnIndex).CellAppearance.Cursor ?? Cursors.Default;
            _view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            _view.CellMouseClick += View_CellMouseClick;
            _view.MouseDown += (s, e) => OnMouseDown(e);
            _view.Scroll += (s, e) => ExitEditMode();
            _defaultEditor.TextBox.KeyDown += Editor_KeyDown;
            _view.MouseClick += (s, e) => { DataGridView.HitTestInfo hit = _view.HitTest(e.X, e.Y); if (hit.Type == DataGridViewHitTestType.RowHeader && hit.RowIndex < FilterRows) ClearFilters(); };
            _view.Controls.Add(_filterBox);
            _filterBox.TextChanged += (s, e) => { _filters[_filterKey] = _filterBox.Text; ShowRows(); };
            _filterBox.Leave += (s, e) => _filterBox.Visible = false;
        }

        public event EventHandler AfterCellActivate;
        public event CellEventHandler AfterCellUpdate;
        public event BandEventHandler AfterSortChange;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event CellEventHandler CellChange;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;

        public UltraGridLayout DisplayLayout { get; }
        /// <summary>
        /// Setting DataSource here only stores it, and no rows appear until DataBind is called; the
        /// Infragistics grid binds as soon as DataSource is set.
        /// </summary>
        public object DataSource { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public RowsCollection Rows { get; } = new RowsCollection();
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public UltraGridCell ActiveCell
        {
            get { return _activeCell; }
            set
            {
                if (value == _activeCell) return;
                if (EditedCell != null && EditedCell != value) ExitEditMode();
                _activeCell = value;
                if (value == null) _view.ClearSelection();
                else AfterCellActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        internal UltraGridCell EditedCell { get; private set; }

        internal string EditorText
        {
            get { return ((IEmbeddableEditor)_editor).EditText; }
        }

        internal int EditorSelStart
        {
            get { TextBox box = EditorTextBox(); return box == null ? 0 : box.SelectionStart; }
            set { TextBox box = EditorTextBox(); if (box != null) box.SelectionStart = value; }
        }

        private TextBox EditorTextBox()
        {
            return _editor == null ? null : _editor.Controls.OfType<TextBox>().FirstOrDefault();
        }

        private UltraGridBand Band
        {
            get { return DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null; }
        }

        /// <summary>Builds band 0 from the data source and the designer's columns, then its rows.</summary>
        public void DataBind()
        {
            ExitEditMode();
            _activeCell = null;
            if (Band == null) DisplayLayout.AddBand(new UltraGridBand("Band 0", -1));
            UltraGridBand band = Band;
            IList list = DataSource == null ? new object[0] : ListBindingHelper.GetList(DataSource) as IList;
            if (_boundList != null) _boundList.ListChanged -= BoundList_ListChanged;
            _boundList = list as IBindingList;
            if (_boundList != null) _boundList.ListChanged += BoundList_ListChanged;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(DataSource);
            foreach (UltraGridColumn column in band.Columns) column.Property = null;
            foreach (PropertyDescriptor property in properties)
            {
                UltraGridColumn column = band.Columns.Find(property.Name);
                if (column == null)
                {
                    column = new UltraGridColumn(property.Name);
                    column.Header.VisiblePosition = band.Columns.Count;
                    band.Columns.Add(column);
                }
                column.Property = property;
            }
            BuildViewColumns(band);
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            Rows.Clear();
            foreach (object item in list) Rows.Add(new UltraGridRow(band, item));
            foreach (UltraGridRow row in Rows) InitializeRow?.Invoke(this, new InitializeRowEventArgs(row));
            SortAndShow();
        }

        private void BuildViewColumns(UltraGridBand band)
        {
            _view.RowCount = 0;
            _view.Columns.Clear();
            ApplyLook(band);
            foreach (UltraGridColumn column in band.Columns.OrderBy(c => c.Header.VisiblePosition).ToList())
            {
                var viewColumn = new DataGridViewTextBoxColumn { Name = column.Key, Tag = column, SortMode = DataGridViewColumnSortMode.Programmatic };
                if (column.CellMultiLine == DefaultableBoolean.True) viewColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                _view.Columns.Add(viewColumn);
                column.ViewColumn = viewColumn;
                column.Update();
            }
        }

        private void ApplyLook(UltraGridBand band)
        {
            UltraGridOverride look = DisplayLayout.Override;
            int rowHeight = band.Override.DefaultRowHeight > 0 ? band.Override.DefaultRowHeight : look.DefaultRowHeight;
            if (rowHeight > 0) _view.RowTemplate.Height = rowHeight;
            _view.RowHeadersVisible = FilterRows > 0;
            _view.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (look.HeaderAppearance != null)
            {
                if (look.HeaderAppearance.BackColor != Color.Empty) _view.ColumnHeadersDefaultCellStyle.BackColor = look.HeaderAppearance.BackColor;
                if (look.HeaderAppearance.ForeColor != Color.Empty) _view.ColumnHeadersDefaultCellStyle.ForeColor = look.HeaderAppearance.ForeColor;
            }
            if (look.RowAppearance != null && look.RowAppearance.BackColor != Color.Empty) _view.DefaultCellStyle.BackColor = look.RowAppearance.BackColor;
            if (DisplayLayout.Appearance != null && DisplayLayout.Appearance.BackColor != Color.Empty) _view.BackgroundColor = DisplayLayout.Appearance.BackColor;
        }

        /// <summary>Orders the rows by the sorted columns and shows them.</summary>
        internal void SortAndShow()
        {
            UltraGridBand band = Band;
            if (band == null || band.Grid != this) return;
            if (band.SortedColumns.Count > 0 && Rows.Count > 1)
            {
                IOrderedEnumerable<UltraGridRow> ordered = null;
                foreach (UltraGridColumn column in band.SortedColumns)
                {
                    UltraGridColumn key = column;
                    Func<UltraGridRow, object> value = row => SortValue(row.Cells[key.Key].Value);
                    bool descending = column.SortIndicator == SortIndicator.Descending;
                    ordered = ordered == null
                        ? (descending ? Rows.OrderByDescending(value, SortComparer.Instance) : Rows.OrderBy(value, SortComparer.Instance))
                        : (descending ? ordered.ThenByDescending(value, SortComparer.Instance) : ordered.ThenBy(value, SortComparer.Instance));
                }
                List<UltraGridRow> sorted = ordered.ToList();
                Rows.Clear();
                Rows.AddRange(sorted);
            }
            ShowRows();
        }

        /// <summary>1 when the layout asks for a filter row, which the view shows as its first row.</summary>
        private int FilterRows
        {
            get { return DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True && DisplayLayout.Override.FilterUIType == FilterUIType.FilterRow ? 1 : 0; }
        }

        /// <summary>Shows the rows whose cells start with the text of every filter cell, ignoring case; the others stay in Rows.</summary>
        private void ShowRows()
        {
            _shown.Clear();
            // Every filter cell matches with starts-with, ignoring case, whatever
            // FilterOperatorDefaultValue the layout or a column holds; the Infragistics grid
            // applies the operator that is chosen.
            _shown.AddRange(Rows.Where(row => _filters.All(filter => row.Cells[filter.Key].Text.StartsWith(filter.Value, StringComparison.CurrentCultureIgnoreCase))));
            if (_view.ColumnCount == 0) return;
            _view.RowCount = FilterRows + _shown.Count;
            _view.Invalidate();
        }

        private string FilterText(string key)
        {
            string text;
            return _filters.TryGetValue(key, out text) ? text : string.Empty;
        }

        /// <summary>Puts a text box over the filter cell; what is typed there filters the rows at once.</summary>
        private void EditFilter(int columnIndex)
        {
            ExitEditMode();
            _filterKey = ColumnAt(columnIndex).Key;
            _filterBox.Text = FilterText(_filterKey);
            _filterBox.Bounds = _view.GetCellDisplayRectangle(columnIndex, 0, true);
            _filterBox.BackColor = DisplayLayout.Override.FilterRowAppearance?.BackColor ?? Color.Empty;
            _filterBox.Visible = true;
            _filterBox.Focus();
        }

        /// <summary>The filter row's clear button: empties every filter cell and shows all rows.</summary>
        private void ClearFilters()
        {
            _filterBox.Visible = false;
            _filters.Clear();
            ShowRows();
        }

        /// <summary>
        /// This only repaints, so items added to or removed from the bound list don't change Rows
        /// until DataBind runs again; the Infragistics grid adds and removes rows as the list
        /// reports these changes.
        /// </summary>
        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            _view.Invalidate();
        }

        private static object SortValue(object value)
        {
            return value is DBNull ? null : value;
        }

        private class SortComparer : IComparer<object>
        {
            internal static readonly SortComparer Instance = new SortComparer();

            public int Compare(object x, object y)
            {
                if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
                if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
                return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        private UltraGridColumn ColumnAt(int columnIndex)
        {
            return (UltraGridColumn)_view.Columns[columnIndex].Tag;
        }

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            return _shown[rowIndex - FilterRows].Cells[ColumnAt(columnIndex).Key];
        }

        private bool IsEditable(UltraGridCell cell)
        {
            DefaultableBoolean allowUpdate = cell.Row.Band.Override.AllowUpdate != DefaultableBoolean.Default ? cell.Row.Band.Override.AllowUpdate : DisplayLayout.Override.AllowUpdate;
            return allowUpdate != DefaultableBoolean.False && cell.Column.CellActivation == Activation.AllowEdit && cell.Activation == Activation.AllowEdit;
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color filterBack = DisplayLayout.Override.FilterRowAppearance?.BackColor ?? Color.Empty;
            if (e.RowIndex >= 0 && e.RowIndex < FilterRows && filterBack != Color.Empty)
            {
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = filterBack;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
            if (e.RowIndex < FilterRows || e.RowIndex >= FilterRows + _shown.Count) return;
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            Appearance look = cell.Column.CellAppearance;
            if (look.ForeColor != Color.Empty) e.CellStyle.ForeColor = look.ForeColor;
            if (look.BackColor != Color.Empty) e.CellStyle.BackColor = look.BackColor;
            if (look.TextHAlign == HAlign.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (cell.Column.Style == ColumnStyle.URL)
            {
                e.CellStyle.ForeColor = Color.Blue;
                e.CellStyle.Font = new Font(_view.Font, FontStyle.Underline);
            }
            if (cell.Column.CellActivation == Activation.Disabled || cell.Activation == Activation.Disabled) e.CellStyle.ForeColor = SystemColors.GrayText;
            var errors = cell.Row.ListObject as IDataErrorInfo;
            if (DisplayLayout.Override.SupportDataErrorInfo == SupportDataErrorInfo.RowsAndCells && errors != null && !string.IsNullOrEmpty(errors.Error))
            {
                e.CellStyle.BackColor = DisplayLayout.Override.DataErrorRowAppearance.BackColor;
            }
        }

        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                if (e.RowIndex < 0 || FilterRows == 0) return;
                e.PaintBackground(e.CellBounds, false);
                if (e.RowIndex < FilterRows)
                {
                    Rectangle button = Rectangle.Inflate(e.CellBounds, -2, -2);
                    ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                    TextRenderer.DrawText(e.Graphics, "X", _view.Font, button, SystemColors.ControlText);
                }
                e.Handled = true;
                return;
            }
            if (e.RowIndex < 0)
            {
                // Only column headers reach the DrawFilter in this stub, and only in its
                // AfterDrawElement phase; the Infragistics grid passes every element it paints and
                // every phase the filter asks for.
                if (DrawFilter == null) return;
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                var drawParams = new UIElementDrawParams { Element = new HeaderUIElement(null, e.CellBounds, ColumnAt(e.ColumnIndex)), Graphics = e.Graphics };
                if ((DrawFilter.GetPhasesToFilter(ref drawParams) & DrawPhase.AfterDrawElement) != 0) DrawFilter.DrawElement(DrawPhase.AfterDrawElement, ref drawParams);
                e.Handled = true;
                return;
            }
            if (e.RowIndex < FilterRows || e.RowIndex >= FilterRows + _shown.Count) return;
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            Image image = cell.Appearance.Image as Image;
            var errors = cell.Row.ListObject as IDataErrorInfo;
            bool cellError = DisplayLayout.Override.SupportDataErrorInfo == SupportDataErrorInfo.RowsAndCells && errors != null && !string.IsNullOrEmpty(errors[cell.Column.Key]);
            if (image == null && !cellError) return;
            e.Paint(e.CellBounds, image == null ? DataGridViewPaintParts.All : DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            if (image != null)
            {
                e.Graphics.DrawImage(image, e.CellBounds.X + (e.CellBounds.Width - image.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - image.Height) / 2, image.Width, image.Height);
            }
            if (cellError)
            {
                using (Pen pen = new Pen(DisplayLayout.Override.DataErrorCellAppearance.BorderColor, 2))
                {
                    e.Graphics.DrawRectangle(pen, e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 3, e.CellBounds.Height - 3);
                }
            }
            e.Handled = true;
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UltraGridColumn column = ColumnAt(e.ColumnIndex);
            UltraGridBand band = column.Band;
            if (DisplayLayout.Override.HeaderClickAction != HeaderClickAction.SortMulti || column.SortIndicator == SortIndicator.Disabled) return;
            ExitEditMode();
            SortIndicator next = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            if ((ModifierKeys & Keys.Control) == 0)
            {
                foreach (UltraGridColumn other in band.SortedColumns.ToList()) if (other != column) other.SortIndicator = SortIndicator.None;
            }
            column.SortIndicator = next;
            AfterSortChange?.Invoke(this, new BandEventArgs(band));
        }

        private void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (e.RowIndex < FilterRows)
            {
                EditFilter(e.ColumnIndex);
                return;
            }
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            ActiveCell = cell;
            if (_activeCell == cell && IsEditable(cell)) EnterEditMode(cell, e.RowIndex, e.ColumnIndex);
        }

        private void EnterEditMode(UltraGridCell cell, int rowIndex, int columnIndex)
        {
            if (EditedCell == cell) return;
            ExitEditMode();
            Control editor = cell.Column.EditorControl ?? _defaultEditor;
            if (!(editor is IEmbeddableEditor)) return;
            _loadingEditor = true;
            ((IEmbeddableEditor)editor).EditValue = cell.Value;
            _loadingEditor = false;
            EditedCell = cell;
            _editor = editor;
            ((IEmbeddableEditor)editor).EditValueChanged += Editor_EditValueChanged;
            editor.Leave += Editor_Leave;
            editor.Bounds = _view.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            _view.Controls.Add(editor);
            editor.Visible = true;
            editor.Focus();
            (EditorTextBox() ?? editor.Controls.Cast<Control>().FirstOrDefault())?.Focus();
        }

        /// <summary>Leaves edit mode, writing the editor's value into the cell.</summary>
        internal void ExitEditMode()
        {
            UltraGridCell cell = EditedCell;
            if (cell == null) return;
            var args = new BeforeExitEditModeEventArgs();
            BeforeExitEditMode?.Invoke(this, args);
            if (args.Cancel) return;
            object value = ((IEmbeddableEditor)_editor).EditValue;
            // A date picked for a text column is stored as the column shows it, the short date.
            if (value is DateTime && cell.Column.Property?.PropertyType == typeof(string)) value = ((DateTime)value).ToShortDateString();
            ((IEmbeddableEditor)_editor).EditValueChanged -= Editor_EditValueChanged;
            _editor.Leave -= Editor_Leave;
            _editor.Visible = false;
            _view.Controls.Remove(_editor);
            EditedCell = null;
            _editor = null;
            if (!Equals(value, cell.Value))
            {
                cell.Value = value;
                AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
            }
            _view.Invalidate();
        }

        private void Editor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_loadingEditor && EditedCell != null) CellChange?.Invoke(this, new CellEventArgs(EditedCell));
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            ExitEditMode();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !_defaultEditor.Multiline) ExitEditMode();
        }

        /// <summary>A value written by code shows at once, also in the editor of the cell being edited.</summary>
        internal void ValueWritten(UltraGridCell cell)
        {
            if (cell == EditedCell)
            {
                _loadingEditor = true;
                ((IEmbeddableEditor)_editor).EditValue = cell.Value;
                _loadingEditor = false;
            }
            _view.Invalidate();
        }

        internal UIElement BuildElements()
        {
            var root = new UIElement(null, new Rectangle(Point.Empty, Size), this);
            for (int c = 0; c < _view.Columns.Count; c++)
            {
                if (!_view.Columns[c].Visible) continue;
                Rectangle header = _view.GetCellDisplayRectangle(c, -1, true);
                if (!header.IsEmpty) new HeaderUIElement(root, header, ColumnAt(c));
                for (int r = Math.Max(FilterRows, _view.FirstDisplayedScrollingRowIndex); r < FilterRows + _shown.Count; r++)
                {
                    Rectangle rect = _view.GetCellDisplayRectangle(c, r, true);
                    if (rect.IsEmpty) break;
                    new CellUIElement(root, rect, CellAt(r, c));
                }
            }
            return root;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (UltraGridBand band in DisplayLayout.Bands) band.Grid = this;
        }
    }
}
