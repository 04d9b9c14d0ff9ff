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
    public class DataGridViewX : DataGridView
    {
        // Mono's CommitEdit stores the edited value again when a CellValueChanged handler moves the
        // current cell, raising the event for the same cell without end; .NET stores it once.
        DataGridViewCell degisen;

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            DataGridViewCell hucre = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? this[e.ColumnIndex, e.RowIndex] : null;
            if (hucre != null && hucre == degisen)
                return;
            DataGridViewCell onceki = degisen;
            degisen = hucre;
            try { base.OnCellValueChanged(e); }
            finally { degisen = onceki; }
        }

        // Mono gives the add-row no cell for a column added after it exists (and then fails sizing
        // a DisplayedCells column); .NET gives it one. The add-row is left out while a column is added.
        protected override DataGridViewColumnCollection CreateColumnsInstance()
        {
            return new Kolonlar(this);
        }

        class Kolonlar : DataGridViewColumnCollection
        {
            readonly DataGridView grid;

            public Kolonlar(DataGridView grid) : base(grid) { this.grid = grid; }

            public override int Add(DataGridViewColumn dataGridViewColumn)
            {
                bool ekleme = grid.AllowUserToAddRows;
                grid.AllowUserToAddRows = false;
                try { return base.Add(dataGridViewColumn); }
                finally { grid.AllowUserToAddRows = ekleme; }
            }
        }
    }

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
