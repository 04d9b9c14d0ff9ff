// Stand-in for the DotNetBar items and item hosts: ButtonItem (a clickable menu entry with
// sub-items), CheckBoxItem, ColorPickerDropDown (an entry that opens a colour choice), Bar (a menu
// bar showing its items with their drop-down sub-items) and ItemPanel (a panel listing its items).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : ToolStripMenuItem
    {
        public ToolStripItemCollection SubItems => DropDownItems;
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
        public void Refresh() => Invalidate();
    }

    public class CheckBoxItem : ToolStripMenuItem
    {
        public CheckBoxItem() { CheckOnClick = true; }
    }

    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    // Clicking opens the colour dialog: ExpandChange is raised on opening (Expanded true) and on
    // closing, then SelectedColorChanged if a colour was chosen.
    public class ColorPickerDropDown : ButtonItem
    {
        public Color SelectedColor { get; set; } = Color.Empty;
        public bool Expanded { get; private set; }
#pragma warning disable 67 // no hover preview: the colour dialog reports only the final choice
        public event ColorPreviewEventHandler ColorPreview;
#pragma warning restore 67
        public event EventHandler ExpandChange;
        public event EventHandler SelectedColorChanged;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Expanded = true;
            ExpandChange?.Invoke(this, EventArgs.Empty);
            bool secildi;
            using (var dlg = new ColorDialog { Color = SelectedColor, FullOpen = true })
            {
                secildi = dlg.ShowDialog() == DialogResult.OK;
                if (secildi) SelectedColor = dlg.Color;
            }
            Expanded = false;
            ExpandChange?.Invoke(this, EventArgs.Empty);
            if (secildi) SelectedColorChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Bar : MenuStrip
    {
        public Bar() { RenkleriUygula(); }

        // The item text colour follows the scheme (called again when the scheme changes).
        internal void RenkleriUygula() => ForeColor = Office2007ColorTable.YaziRengi(GlobalManager.Renk(eColorSchemePart.BarBackground2));

        protected override void OnPaintBackground(PaintEventArgs e) =>
            GlobalManager.Gradyan(e.Graphics, ClientRectangle, eColorSchemePart.BarBackground, eColorSchemePart.BarBackground2);
    }

    public class ItemPanel : SemaSeridi
    {
        public ItemPanel()
        {
            Dock = DockStyle.Fill;
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            e.Item.TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    // A tool strip painted in the scheme's panel colours.
    public class SemaSeridi : ToolStrip
    {
        public SemaSeridi() { GripStyle = ToolStripGripStyle.Hidden; }

        protected override void OnPaintBackground(PaintEventArgs e) =>
            GlobalManager.Gradyan(e.Graphics, ClientRectangle, eColorSchemePart.PanelBackground, eColorSchemePart.PanelBackground2);
    }
}
