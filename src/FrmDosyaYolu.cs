/*
 * Lets the user pick a transfer file, by default from the Log folder beside the executable, and
 * hands its path to the visible main window. That window imports the records, then runs its
 * AracYonDuzenle, and this form appends the returned record count to the main window's txtAna log.
 * The form closes afterwards whether the import succeeded or not.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Import from a backup file: a transfer backup (Log\A_*.txt) chosen here is imported into
    /// KalemVerileri by the open main window's ZenvoroDosyadanAl, and the count goes to its log.
    /// </summary>
    public partial class FrmDosyaYolu : Form
    {
        public FrmDosyaYolu()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmDosyaYolu_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
        }

        private void btnGozat_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath + "\\Log";
            dlg.Filter = "Aktarım Dosyaları (A_*.txt)|A_*.txt|Tüm Dosyalar (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
                txtDosyaYolu.Text = dlg.FileName;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (txtDosyaYolu.Text.Trim() == "")
            {
                MessageBox.Show("Boş alanları doldurunuz...", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // First throws when no visible main window is open, and because that happens before
            // the try block, no message box is shown for it.
            frmAnaForm ana = Application.OpenForms.OfType<frmAnaForm>().First(f => f.Visible);
            Cursor = Cursors.WaitCursor;
            try
            {
                // If the import or AracYonDuzenle throws, no log line is added, so txtAna lists
                // only imports that finished.
                int sayi = ana.ZenvoroDosyadanAl(txtDosyaYolu.Text.Trim());
                ana.AracYonDuzenle();
                ana.txtAna.Text += "\n'" + txtDosyaYolu.Text.Trim() + "' dosyasından " + sayi + " kayıt aktarıldı.";
            }
            catch (Exception exp)
            {
                MessageBox.Show("Kayıtlar veritabanına aktarılırken hata oluştu (" + exp.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after both success and failure, so the wait cursor never stays on the closed
            // form.
            Cursor = Cursors.Default;
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmDosyaYolu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
