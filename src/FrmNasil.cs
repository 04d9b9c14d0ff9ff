using System;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// How to use the program: the main steps in a few lines.
    /// </summary>
    public partial class FrmNasil : Form
    {
        public FrmNasil()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmNasil_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmNasil_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnTamam_Click(sender, e);
        }
    }
}
