using System;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Search dialog of the vehicle record correction form: the text to look for and Ara / İptal.
    /// </summary>
    public partial class FrmArama : Form
    {
        public FrmArama()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnAra_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
