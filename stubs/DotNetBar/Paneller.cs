// Stand-in for the DotNetBar panels: PanelEx (a panel painted in the scheme colours), GroupPanel
// (a captioned panel), ExpandablePanel (a panel whose title bar folds it), ExpandableSplitter,
// DockSite and DotNetBarManager (plain layout pieces).
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color CanvasColor { get; set; }
        /// <summary>
        /// CanvasColor and ColorSchemeStyle are only stored and change no painting here.
        /// </summary>
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public PanelStyle Style { get; } = new PanelStyle();

        // The controls placed on the panel take its scheme colours.
        public override Color ForeColor
        {
            get { Color c = Style.ForeColor.Deger; return c.IsEmpty ? base.ForeColor : c; }
            set { base.ForeColor = value; }
        }

        public override Color BackColor
        {
            get { Color c = Style.BackColor1.Deger; return c.IsEmpty ? base.BackColor : c; }
            set { base.BackColor = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Style.Ciz(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }
    }

    public class ExpandablePanel : Panel
    {
        readonly Label baslik = new Label { Dock = DockStyle.Top, Height = 24 };
        bool acik = true;
        int acikYukseklik;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            baslik.Font = new Font(Font, FontStyle.Bold);
            baslik.Paint += (s, e) => BaslikCiz(e.Graphics);
            baslik.Click += (s, e) => Expanded = !Expanded;
            Controls.Add(baslik);
        }

        public string TitleText { get { return baslik.Text; } set { baslik.Text = value; } }

        public bool Expanded
        {
            get { return acik; }
            set
            {
                if (acik == value) return;
                acik = value;
                if (!acik) { acikYukseklik = Height; Height = baslik.Height; }
                else if (acikYukseklik > 0) Height = acikYukseklik;
            }
        }

        void BaslikCiz(Graphics g)
        {
            Rectangle r = baslik.ClientRectangle;
            GlobalManager.Gradyan(g, r, eColorSchemePart.BarBackground, eColorSchemePart.BarBackground2);
            TextRenderer.DrawText(g, (acik ? "- " : "+ ") + baslik.Text, baslik.Font, new Rectangle(6, 0, r.Width - 6, r.Height),
                Office2007ColorTable.YaziRengi(GlobalManager.Renk(eColorSchemePart.BarBackground2)), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            baslik.SendToBack();   // the title docks first, above the content
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.Clear(GlobalManager.Renk(eColorSchemePart.PanelBackground));
        }
    }

    /// <summary>
    /// A plain Splitter: clicking it folds no neighbouring control, unlike the DotNetBar splitter,
    /// which collapses its expandable control when clicked.
    /// </summary>
    public class ExpandableSplitter : Splitter { }

    public class DockSite : Panel { }

    /// <summary>
    /// Does nothing here beyond joining the container; in DotNetBar the manager owns and docks the
    /// bars.
    /// </summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) { container.Add(this); }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    // A captioned panel: the caption above, the controls added to it placed in the area below.
    public class GroupPanel : Panel
    {
        readonly Panel icerik;
        readonly Label baslik;

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            icerik = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            baslik = new Label { Dock = DockStyle.Top, Height = 18, BackColor = Color.Transparent, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(icerik);
            Controls.Add(baslik);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public BoxStyle Style { get; } = new BoxStyle();

        public override string Text { get { return baslik?.Text ?? ""; } set { if (baslik != null) baslik.Text = value; } }

        public override Color ForeColor
        {
            get { Color c = GlobalManager.Renk(Style.TextColorSchemePart); return c.IsEmpty ? base.ForeColor : c; }
            set { base.ForeColor = value; }
        }

        protected override ControlCollection CreateControlsInstance() => new IcerigeEkleyen(this);

        class IcerigeEkleyen : ControlCollection
        {
            readonly GroupPanel sahibi;
            public IcerigeEkleyen(GroupPanel sahibi) : base(sahibi) { this.sahibi = sahibi; }
            public override void Add(Control c)
            {
                if (sahibi.baslik == null || c == sahibi.icerik || c == sahibi.baslik) base.Add(c);
                else sahibi.icerik.Controls.Add(c);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            Color c1 = GlobalManager.Renk(Style.BackColorSchemePart), c2 = GlobalManager.Renk(Style.BackColor2SchemePart);
            if (!c1.IsEmpty && r.Width > 0 && r.Height > 0)
                using (var b = new LinearGradientBrush(r, c1, c2.IsEmpty ? c1 : c2, Style.BackColorGradientAngle)) e.Graphics.FillRectangle(b, r);
            Color k = GlobalManager.Renk(Style.BorderColorSchemePart);
            // Only BorderTop decides the frame, which is drawn square on all four sides; the other
            // sides, the widths and the corner settings are ignored, while DotNetBar draws each
            // side by its own setting and rounds corners by CornerType.
            if (!k.IsEmpty && Style.BorderTop == eStyleBorderType.Solid)
                using (var p = new Pen(k)) e.Graphics.DrawRectangle(p, r);
        }
    }
}
