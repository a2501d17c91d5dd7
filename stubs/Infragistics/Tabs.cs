// Stand-in for the Infragistics tab control, which cannot be had here: keyed tabs with their pages,
// drawn as a row of captions over the selected tab's page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle { Default, SingleRowCompressed }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Office2007Ribbon }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; }
    }

    public class UltraTabPageControl : Panel
    {
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        private bool _visible = true;
        private bool _enabled = true;

        internal UltraTabControl Owner { get; set; }

        public string Key { get; set; }
        public string Text { get; set; }
        public string ForceApplyResources { get; set; }
        public UltraTabPageControl TabPage { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Owner?.Invalidate(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Owner?.Invalidate(); }
        }

        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set { if (value) Owner?.Select(this); }
        }
    }

    public class UltraTabsCollection : List<UltraTab>
    {
        private readonly UltraTabControl _owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            _owner = owner;
        }

        public UltraTab this[string key]
        {
            get { return this.FirstOrDefault(tab => tab.Key == key); }
        }

        public new void AddRange(IEnumerable<UltraTab> tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                tab.Owner = _owner;
                Add(tab);
            }
            if (_owner.SelectedTab == null) _owner.Select(this.FirstOrDefault(tab => tab.Visible && tab.Enabled));
        }
    }

    public class UltraTabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 26;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            DoubleBuffered = true;
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; }
        public UltraTab SelectedTab { get; private set; }
        public Appearance Appearance { get; set; }
        public Appearance SelectedTabAppearance { get; set; }
        /// <summary>
        /// TabHeaderAreaAppearance is only stored in this stub and never used when painting,
        /// whereas Infragistics draws the tab header area with it.
        /// </summary>
        public Appearance TabHeaderAreaAppearance { get; set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        /// <summary>
        /// Style and TabLayoutStyle are only stored here and never change how the tabs are drawn,
        /// unlike Infragistics, where they set the look of the tabs and how the tab row is laid
        /// out.
        /// </summary>
        public UltraTabControlStyle Style { get; set; }
        public UltraWinTabs.TabLayoutStyle TabLayoutStyle { get; set; }

        internal void Select(UltraTab tab)
        {
            if (tab == null || tab == SelectedTab) return;
            SelectedTab = tab;
            PerformLayout();
            Invalidate();
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
        }

        private IEnumerable<KeyValuePair<UltraTab, Rectangle>> Headers()
        {
            int left = 0;
            foreach (UltraTab tab in Tabs.Where(t => t.Visible))
            {
                int width = TextRenderer.MeasureText(tab.Text ?? tab.Key, Font).Width + 24;
                yield return new KeyValuePair<UltraTab, Rectangle>(tab, new Rectangle(left, 0, width, HeaderHeight));
                left += width + 2;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight));
            foreach (UltraTab tab in Tabs.Where(t => t.TabPage != null))
            {
                tab.TabPage.Bounds = area;
                tab.TabPage.Visible = tab == SelectedTab;
            }
            // This stub always hides the shared controls page and never gives it bounds, whereas
            // Infragistics shows the controls on that page on every tab.
            if (SharedControlsPage != null) SharedControlsPage.Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var header in Headers())
            {
                bool selected = header.Key == SelectedTab;
                Appearance look = selected ? SelectedTabAppearance : Appearance;
                Color back = look != null && look.BackColor != Color.Empty ? look.BackColor : SystemColors.Control;
                using (Brush brush = new SolidBrush(selected ? back : ControlPaint.Light(back)))
                {
                    e.Graphics.FillRectangle(brush, header.Value);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, header.Value);
                TextRenderer.DrawText(e.Graphics, header.Key.Text ?? header.Key.Key, Font, header.Value,
                    header.Key.Enabled ? ForeColor : SystemColors.GrayText);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var header in Headers())
            {
                if (header.Value.Contains(e.Location) && header.Key.Enabled) Select(header.Key);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }
    }
}
