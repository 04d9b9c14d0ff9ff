// Stand-in for the DotNetBar bubble bar: a row of tabs (BubbleBarTab), each holding a row of
// large buttons (BubbleButton) shown while the tab is selected; a button raises Click with
// ClickEventArgs.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ClickEventArgs : EventArgs { }

    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public class BubbleButton : ToolStripButton
    {
        public BubbleButton()
        {
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        // The tooltip is also the caption under the image.
        public string TooltipText { get { return ToolTipText; } set { ToolTipText = Text = value; } }

        public new event ClickEventHandler Click;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Click?.Invoke(this, new ClickEventArgs());
        }
    }

    public class BubbleBarTab : ToolStripButton
    {
        internal readonly ToolStrip Dugmeler = new SemaSeridi { Dock = DockStyle.Fill, Visible = false, ImageScalingSize = new Size(32, 32) };

        public ToolStripItemCollection Buttons => Dugmeler.Items;

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            (Owner?.Parent as BubbleBar)?.SecimiDuzelt();
        }
    }

    public class BubbleBar : Control
    {
        readonly ToolStrip sekmeler = new SemaSeridi { Dock = DockStyle.Top };
        BubbleBarTab secili;

        public BubbleBar()
        {
            sekmeler.ItemAdded += (s, e) =>
            {
                if (e.Item is BubbleBarTab t)
                {
                    Controls.Add(t.Dugmeler);
                    t.Dugmeler.BringToFront();
                    SecimiDuzelt();
                }
            };
            sekmeler.ItemClicked += (s, e) => { if (e.ClickedItem is BubbleBarTab t) Sec(t); };
            Controls.Add(sekmeler);
        }

        public ToolStripItemCollection Tabs => sekmeler.Items;

        void Sec(BubbleBarTab tab)
        {
            secili = tab;
            foreach (BubbleBarTab t in sekmeler.Items.OfType<BubbleBarTab>())
            {
                t.Checked = t == tab;
                t.Dugmeler.Visible = t == tab;
            }
        }

        // Keeps a visible tab selected when tabs are added or hidden.
        internal void SecimiDuzelt()
        {
            if (secili == null || !secili.Available || !sekmeler.Items.Contains(secili))
                Sec(sekmeler.Items.OfType<BubbleBarTab>().FirstOrDefault(t => t.Available));
        }
    }
}
