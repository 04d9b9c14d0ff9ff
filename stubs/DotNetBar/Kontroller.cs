// Stand-in for the DotNetBar basic controls: ButtonX (a button with image and tooltip), LabelX,
// DataGridViewX, CheckBoxX and ComboBoxEx - the plain WinForms controls with the extra settings
// the designers give them.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        static readonly ToolTip ipucu = new ToolTip();
        string tooltip = "";

        public ButtonX()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public eButtonColor ColorTable { get; set; }
        public Size ImageFixedSize { get; set; }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value ?? ""; ipucu.SetToolTip(this, tooltip); }
        }
    }

    public class LabelX : Label { }
}

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView { }

    public class CheckBoxX : CheckBox { }

    public class ComboBoxEx : ComboBox
    {
        // The designers set DrawMode.OwnerDrawFixed: the items are drawn here as plain text.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
