using System;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// A grid column whose cells are edited through a MaskedTextBox. The cell keeps the text as
    /// shown, with the mask's literals (e.g. "01.02.2024", "14:30"), so callers can parse it back.
    /// </summary>
    public class DataGridViewMaskedTextBoxColumn : DataGridViewColumn
    {
        public DataGridViewMaskedTextBoxColumn()
            : base(new DataGridViewMaskedTextBoxCell())
        {
        }

        public string Mask { get; set; }
        public bool IncludeLiterals { get; set; } = true;
        public bool IncludePrompt { get; set; }
        public char PromptChar { get; set; } = '_';
        public Type ValidatingType { get; set; }
    }

    public class DataGridViewMaskedTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewMaskedTextBoxEditingControl); }
        }

        /// <summary>
        /// A cell made writable (ReadOnly = false) stays writable in a read-only column, as the
        /// form's new rows need; Mono's grid would otherwise take the column's state.
        /// </summary>
        public override DataGridViewElementStates GetInheritedState(int rowIndex)
        {
            DataGridViewElementStates durum = base.GetInheritedState(rowIndex);
            return ReadOnly ? durum : durum & ~DataGridViewElementStates.ReadOnly;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base cell places a new editing control on the grid. Mono's grid has placed it
            // already, and there the text box cell's base would swap in a TextBox of its own.
            if (DataGridView.EditingControl.Parent == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            MaskedTextBox kutu = DataGridView.EditingControl as MaskedTextBox;
            DataGridViewMaskedTextBoxColumn kolon = OwningColumn as DataGridViewMaskedTextBoxColumn;
            if (kutu == null || kolon == null)
                return;
            kutu.Mask = kolon.Mask ?? "";
            if (kolon.PromptChar != '\0')
                kutu.PromptChar = kolon.PromptChar;
            kutu.ValidatingType = kolon.ValidatingType;
            if (kolon.IncludeLiterals && kolon.IncludePrompt) kutu.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            else if (kolon.IncludeLiterals) kutu.TextMaskFormat = MaskFormat.IncludeLiterals;
            else if (kolon.IncludePrompt) kutu.TextMaskFormat = MaskFormat.IncludePrompt;
            else kutu.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            kutu.Text = Convert.ToString(initialFormattedValue);
        }
    }

    public class DataGridViewMaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        bool degisti;

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public bool EditingControlValueChanged
        {
            get { return degisti; }
            set { degisti = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                SelectAll();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            degisti = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
