/*
 * Edits two shared settings, the pen type and deletion after transfer, loading them from
 * OrtakDegerler, saving them to the Firma table on Tamam, and copying them back to OrtakDegerler
 * only after that update succeeds; OrtakDegerler.tamammi tells the caller whether a save happened.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Settings: PROX or TOM pen (Firma.ProxPen, OrtakDegerler.prox) and whether the records are
    /// deleted from the pen after a transfer (Firma.SilisinMiKayit, OrtakDegerler.silisinmi).
    /// </summary>
    public partial class frmAyarlar : Form
    {
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        OleDbCommand komut = new OleDbCommand();
        public frmAyarlar()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void frmAyarlar_Load(object sender, EventArgs e)
        {
            // Lets the form receive Escape before the focused control does, so frmAyarlar_KeyDown
            // can cancel.
            KeyPreview = true;
            // Starts as false, so closing the window any way other than a successful save reports
            // no save.
            OrtakDegerler.tamammi = false;
            rdProx.Checked = OrtakDegerler.prox;
            rdTom.Checked = !OrtakDegerler.prox;
            chkSilisinMi.Checked = OrtakDegerler.silisinmi;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            try
            {
                komut.Parameters.Clear();
                // With no WHERE clause, every Firma row is updated. OleDb binds each ? by
                // position, so the parameters must be added in this order.
                komut.CommandText = "Update Firma set ProxPen=?,SilisinMiKayit=?";
                komut.Parameters.AddWithValue("@ProxPen", rdProx.Checked);
                komut.Parameters.AddWithValue("@SilisinMiKayit", chkSilisinMi.Checked);
                komut.Connection = con;
                con.Open();
                komut.ExecuteNonQuery();
                con.Close();
                OrtakDegerler.prox = rdProx.Checked;
                OrtakDegerler.silisinmi = chkSilisinMi.Checked;
                OrtakDegerler.tamammi = true;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open and OrtakDegerler keeps its previous values.
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.tamammi = false;
            Close();
        }

        private void frmAyarlar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
