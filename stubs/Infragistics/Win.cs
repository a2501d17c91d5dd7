// Stand-in for the Infragistics WinForms controls (Infragistics.Win), which cannot be had here.
// Only the members the program calls, written on top of System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum Alpha { Default, Opaque, Transparent }
    public enum AutoCompleteMode { Default, None, Append }
    public enum DefaultableBoolean { Default, True, False }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum EmbeddableElementDisplayStyle { Default }
    public enum GradientAlignment { Default, Element }
    public enum GradientStyle { Default, None, Horizontal, Vertical, Elliptical, ForwardDiagonal }
    public enum HAlign { Default, Left, Center, Right }
    public enum TextTrimming { Default, Word, EllipsisCharacter }
    public enum UIElementBorderStyle { Default, None, Solid, Raised, Dotted }
    public enum UIElementButtonStyle { Default, Flat, ButtonSoft, FlatBorderless }
    public enum ValueListSortStyle { None, Ascending }

    /// <summary>The look of a control, a cell or a header; colours, image and cursor are applied.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Cursor Cursor { get; set; }
        public FontData FontData { get; } = new FontData();
        public string ForceApplyResources { get; set; }
        public Color ForeColor { get; set; }
        public object Image { get; set; }
        public HAlign ImageHAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }

        /// <summary>
        /// Only back colour, fore colour, cursor and font reach the control here; gradients,
        /// borders, alpha, image and alignment are stored but never drawn, unlike Infragistics,
        /// which paints all of them.
        /// </summary>
        internal void ApplyTo(Control control)
        {
            if (BackColor != Color.Empty) control.BackColor = BackColor;
            if (ForeColor != Color.Empty) control.ForeColor = ForeColor;
            if (Cursor != null) control.Cursor = Cursor;
            Font font = FontData.ToFont(control.Font);
            if (font != null) control.Font = font;
        }
    }

    /// <summary>Font settings that the resources may set.</summary>
    public class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public DefaultableBoolean Bold { get; set; }

        internal Font ToFont(Font baseFont)
        {
            if (Name == null && SizeInPoints <= 0 && Bold == DefaultableBoolean.Default) return null;
            // Once any font setting is given, Bold other than True yields a regular font and drops
            // a bold or italic base style, whereas in Infragistics a Default setting keeps the
            // inherited font's style.
            return new Font(Name ?? baseFont.FontFamily.Name, SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints,
                Bold == DefaultableBoolean.True ? FontStyle.Bold : FontStyle.Regular);
        }
    }

    /// <summary>A painted part of a control, with its parent and the object it shows.</summary>
    public class UIElement
    {
        private readonly List<UIElement> _children = new List<UIElement>();

        public UIElement(UIElement parent, Rectangle rect, object context)
        {
            Parent = parent;
            Rect = rect;
            Context = context;
            if (parent != null) parent._children.Add(this);
        }

        public UIElement Parent { get; }
        public Rectangle Rect { get; }
        public object Context { get; }

        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            foreach (UIElement child in _children)
            {
                UIElement hit = child.ElementFromPoint(point);
                if (hit != null) return hit;
            }
            return this;
        }

        public UIElement GetAncestor(Type type)
        {
            for (UIElement element = this; element != null; element = element.Parent)
            {
                if (type.IsInstanceOfType(element)) return element;
            }
            return null;
        }

        public object GetContext(Type type)
        {
            for (UIElement element = this; element != null; element = element.Parent)
            {
                if (type.IsInstanceOfType(element.Context)) return element.Context;
            }
            return null;
        }
    }

    [Flags]
    public enum DrawPhase { None = 0, BeforeDrawElement = 1, AfterDrawElement = 2 }

    /// <summary>What a draw filter gets: the element being painted and the graphics to paint on.</summary>
    public struct UIElementDrawParams
    {
        public UIElement Element;
        public Graphics Graphics;
    }

    /// <summary>Lets the program paint over parts of a control.</summary>
    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; }
        public string DisplayText { get; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueList
    {
        private readonly ComboBox _combo;

        internal ValueList(ComboBox combo)
        {
            _combo = combo;
        }

        public ValueListItem SelectedItem
        {
            get { return _combo.SelectedItem as ValueListItem; }
        }
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        private readonly ComboBox _combo;

        internal ValueListItemsCollection(ComboBox combo)
        {
            _combo = combo;
            ValueList = new ValueList(combo);
        }

        public ValueList ValueList { get; }

        public new void Add(ValueListItem item)
        {
            base.Add(item);
            _combo.Items.Add(item);
        }

        internal void Reset(IEnumerable<ValueListItem> items)
        {
            Clear();
            _combo.Items.Clear();
            foreach (ValueListItem item in items) Add(item);
        }
    }
}
