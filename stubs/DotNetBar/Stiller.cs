// Stand-in for the DotNetBar style settings the designers set (enums and style objects of
// panels, group panels, editors): plain values; the panels paint with the colours they name.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007 }
    public enum eButtonColor { Flat, OrangeWithBackground, BlueOrb }
    public enum eBorderType { None, SingleLine }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTabStripStyle { SimulatedTheme }
    public enum eTabLayoutType { SingleLineFit }

    // A colour given directly or taken from the current scheme.
    public class StyleColor
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
        internal Color Deger => !Color.IsEmpty ? Color : GlobalManager.Renk(ColorSchemePart);
    }

    // Style of PanelEx and TabControlPanel.
    public class PanelStyle
    {
        /// <summary>
        /// Alignment is only stored, and no panel text is drawn with it.
        /// </summary>
        public StringAlignment Alignment { get; set; }
        public StyleColor BackColor1 { get; } = new StyleColor();
        public StyleColor BackColor2 { get; } = new StyleColor();
        public StyleColor BorderColor { get; } = new StyleColor();
        public StyleColor ForeColor { get; } = new StyleColor();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.Left | eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom;
        public int GradientAngle { get; set; }

        // Paints the gradient background and the border onto r; false if no colour is set.
        internal bool Ciz(Graphics g, Rectangle r)
        {
            Color c1 = BackColor1.Deger, c2 = BackColor2.Deger;
            if (c1.IsEmpty && c2.IsEmpty || r.Width <= 0 || r.Height <= 0) return false;
            if (c1.IsEmpty) c1 = c2;
            if (c2.IsEmpty) c2 = c1;
            using (var b = new LinearGradientBrush(r, c1, c2, GradientAngle)) g.FillRectangle(b, r);
            Color k = BorderColor.Deger;
            if (Border == eBorderType.None || k.IsEmpty) return true;
            using (var p = new Pen(k))
            {
                if ((BorderSide & eBorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                if ((BorderSide & eBorderSide.Right) != 0) g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                if ((BorderSide & eBorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                if ((BorderSide & eBorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            return true;
        }
    }

    // Style of GroupPanel and of the editors' backgrounds.
    public class BoxStyle
    {
        /// <summary>
        /// Most of these are only stored: GroupPanel paints with the back, border and text scheme
        /// parts and BorderTop alone, and the editors never paint their BackgroundStyle, unlike
        /// DotNetBar, which draws the box with each side, width and corner as set.
        /// </summary>
        public string Class { get; set; } = "";
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }
}
