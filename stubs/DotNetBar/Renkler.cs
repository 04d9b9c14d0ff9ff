// Stand-in for the DotNetBar colour schemes (Office 2007 Blue/Black/Silver, optionally tinted with
// a chosen colour): the current table lives in GlobalManager.Renderer, the stand-in controls
// paint with it, and changing it repaints every open form.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Black, Silver }

    public class Office2007ColorTable
    {
        readonly Color[] renkler;
        public eOffice2007ColorScheme InitialColorScheme { get; }

        // Order of the colours: eColorSchemePart PanelBackground .. BarDockedBorder.
        public Office2007ColorTable(eOffice2007ColorScheme sema, Color ton)
        {
            InitialColorScheme = sema;
            int[] t = sema == eOffice2007ColorScheme.Black
                ? new[] { 0xD2D2D2, 0x969696, 0x000000, 0x4C4C4C, 0x5F5F5F, 0x282828, 0x1E1E1E }
                : sema == eOffice2007ColorScheme.Silver
                ? new[] { 0xF3F4F6, 0xD0D4DD, 0x4C535C, 0xA4ABB3, 0xF3F3F7, 0xCED2DC, 0xA4ABB3 }
                : new[] { 0xDDECFE, 0xBAD3F5, 0x15428B, 0x6593CF, 0xE3EFFF, 0xAFD2FF, 0x6593CF };
            renkler = new Color[t.Length + 1];
            for (int i = 0; i < t.Length; i++)
            {
                Color c = Color.FromArgb(255, Color.FromArgb(t[i]));
                // A chosen colour tints the scheme: backgrounds and borders move 40% towards it.
                if (!ton.IsEmpty && i != 2)
                    c = Color.FromArgb((c.R * 6 + ton.R * 4) / 10, (c.G * 6 + ton.G * 4) / 10, (c.B * 6 + ton.B * 4) / 10);
                renkler[i + 1] = c;
            }
        }

        public Color this[eColorSchemePart parca] => renkler[(int)parca];

        // Text colour readable on the given background.
        internal static Color YaziRengi(Color zemin) => zemin.GetBrightness() < 0.45f ? Color.White : Color.Black;
    }

    public class Office2007Renderer
    {
        public Office2007ColorTable ColorTable { get; set; }
    }

    public static class GlobalManager
    {
        public static Office2007Renderer Renderer { get; set; } =
            new Office2007Renderer { ColorTable = new Office2007ColorTable(eOffice2007ColorScheme.Blue, Color.Empty) };

        internal static Color Renk(eColorSchemePart parca) => Renderer.ColorTable[parca];

        // Fills r with the scheme's gradient from part a (top) to part b (bottom).
        internal static void Gradyan(Graphics g, Rectangle r, eColorSchemePart a, eColorSchemePart b)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var f = new LinearGradientBrush(r, Renk(a), Renk(b), 90f)) g.FillRectangle(f, r);
        }
    }
}

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelText, PanelBorder, BarBackground, BarBackground2, BarDockedBorder }

    public static class RibbonPredefinedColorSchemes
    {
        public static void ChangeOffice2007ColorTable(eOffice2007ColorScheme sema) => ChangeOffice2007ColorTable(sema, Color.Empty);

        public static void ChangeOffice2007ColorTable(eOffice2007ColorScheme sema, Color ton)
        {
            GlobalManager.Renderer = new Office2007Renderer { ColorTable = new Office2007ColorTable(sema, ton) };
            foreach (Form f in Application.OpenForms) Boya(f);
        }

        static void Boya(Control c)
        {
            (c as Bar)?.RenkleriUygula();
            c.Invalidate();
            foreach (Control alt in c.Controls) Boya(alt);
        }
    }
}
