/*
 * On load the labels are filled with the version of the assembly holding FrmHakkinda and the firm
 * name set at login. The button and Escape both close the form.
 */
using System;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// About: the program's name, its version and the firm it is set up for.
    /// </summary>
    public partial class FrmHakkinda : Form
    {
        public FrmHakkinda()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmHakkinda_Load(object sender, EventArgs e)
        {
            // KeyPreview sends keys to the form's KeyDown first, so Escape works whichever control
            // has focus.
            KeyPreview = true;
            lblSurum.Text = "Sürüm : " + typeof(FrmHakkinda).Assembly.GetName().Version;
            lblFirma.Text = "Firma : " + OrtakDegerler.FirmaAdiOrtak;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmHakkinda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnTamam_Click(sender, e);
        }
    }
}
