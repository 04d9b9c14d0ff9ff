// Stand-in for the ColorProgressBar control (the battery gauge segments of the main form): a bar
// that fills the part Value takes of Minimum..Maximum with BarColor inside a BorderColor frame.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorProgressBar
{
    public class ColorProgressBar : Control
    {
        int deger, enAz, enCok = 100;
        Color dolgu = Color.Lime, cerceve = Color.Black;

        public ColorProgressBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public int Value { get { return deger; } set { deger = Math.Max(enAz, Math.Min(enCok, value)); Invalidate(); } }
        public int Minimum { get { return enAz; } set { enAz = value; Invalidate(); } }
        public int Maximum { get { return enCok; } set { enCok = value; Invalidate(); } }
        public Color BarColor { get { return dolgu; } set { dolgu = value; Invalidate(); } }
        public Color BorderColor { get { return cerceve; } set { cerceve = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = enCok > enAz ? (int)((long)(Width - 2) * (deger - enAz) / (enCok - enAz)) : 0;
            using (var b = new SolidBrush(dolgu)) e.Graphics.FillRectangle(b, 1, 1, w, Height - 2);
            using (var p = new Pen(cerceve)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
