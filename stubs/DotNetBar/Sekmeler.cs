// Stand-in for the DotNetBar tab strip: TabControl draws a header per TabItem; clicking a header
// selects it, shows its attached TabControlPanel and raises the TabItem's Click.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public class TabItem : Component
    {
        Control ekli;

        public TabItem() { }
        public TabItem(IContainer container) { container.Add(this); }

        internal TabControl Sahibi;
        public string Name { get; set; }
        public string Text { get; set; } = "";
        /// <summary>
        /// Only stored: no tooltip appears over the header, unlike DotNetBar.
        /// </summary>
        public string Tooltip { get; set; }
        public bool IsSelected => Sahibi != null && Sahibi.SelectedTab == this;
        public Control AttachedControl { get { return ekli; } set { ekli = value; Sahibi?.PanelleriGoster(); } }
        public event EventHandler Click;

        internal void TiklandiBildir() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    public class TabControl : Panel, ISupportInitialize
    {
        const int baslikYuksekligi = 22;
        int secim;

        public TabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(0, baslikYuksekligi, 0, 0);
            Tabs = new Sekmeler(this);
        }

        public Collection<TabItem> Tabs { get; }
        /// <summary>
        /// CanReorderTabs, Style and TabLayoutType are only stored: dragging never reorders
        /// headers, which always share the width equally, unlike DotNetBar, where CanReorderTabs
        /// lets the user drag tabs into a new order.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public int SelectedTabIndex
        {
            get { return secim; }
            set { secim = value; PanelleriGoster(); Invalidate(); }
        }

        public TabItem SelectedTab => secim >= 0 && secim < Tabs.Count ? Tabs[secim] : null;

        public void BeginInit() { }
        public void EndInit() => PanelleriGoster();

        internal void PanelleriGoster()
        {
            foreach (TabItem t in Tabs)
                if (t.AttachedControl != null) t.AttachedControl.Visible = t == SelectedTab;
        }

        Rectangle BaslikAlani(int i)
        {
            int w = Tabs.Count == 0 ? 0 : Width / Tabs.Count;
            return new Rectangle(i * w, 0, w, baslikYuksekligi);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < Tabs.Count; i++)
                if (BaslikAlani(i).Contains(e.Location))
                {
                    SelectedTabIndex = i;
                    Tabs[i].TiklandiBildir();
                }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Tabs.Count; i++)
            {
                Rectangle r = BaslikAlani(i);
                bool sec = i == secim;
                Color zemin = GlobalManager.Renk(sec ? eColorSchemePart.PanelBackground : eColorSchemePart.PanelBackground2);
                using (var b = new SolidBrush(zemin)) e.Graphics.FillRectangle(b, r);
                using (var p = new Pen(GlobalManager.Renk(eColorSchemePart.PanelBorder))) e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, Tabs[i].Text, sec && SelectedTabFont != null ? SelectedTabFont : Font, r,
                    Enabled ? Office2007ColorTable.YaziRengi(zemin) : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        class Sekmeler : Collection<TabItem>
        {
            readonly TabControl sahibi;
            public Sekmeler(TabControl sahibi) { this.sahibi = sahibi; }
            protected override void InsertItem(int index, TabItem item)
            {
                base.InsertItem(index, item);
                item.Sahibi = sahibi;
                sahibi.PanelleriGoster();
                sahibi.Invalidate();
            }
        }
    }
}
