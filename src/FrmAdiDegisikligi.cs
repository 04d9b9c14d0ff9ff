/*
 * Shows the shared firm name for editing and writes it to the Firma table, then keeps the
 * in-memory copy in OrtakDegerler in step with it. OrtakDegerler.tamammi is the form's result: it
 * is reset on load and set true only after a successful save, while Cancel or Escape leave it
 * false. The user-management dialog is opened modally from here and shares no state with this
 * form.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Firma/Kullanıcı: changes the firm name (Firma.Ad, OrtakDegerler.FirmaAdiOrtak); the user
    /// operations are in FrmKullaniciIslemleri, opened from here.
    /// </summary>
    public partial class FrmAdiDegisikligi : Form
    {
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        OleDbCommand komut = new OleDbCommand();
        public FrmAdiDegisikligi()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmAdiDegisikligi_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, Escape pressed inside the text box still reaches the form's
            // KeyDown handler.
            KeyPreview = true;
            OrtakDegerler.tamammi = false;
            txtFirmaAdi.Text = OrtakDegerler.FirmaAdiOrtak;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (txtFirmaAdi.Text.Trim() == "")
            {
                MessageBox.Show("Boş alanları doldurunuz...", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                komut.Parameters.Clear();
                // With no WHERE clause the name goes to every Firma row; OleDb binds ? by
                // position, so the "@Ad" name is never matched.
                komut.CommandText = "Update Firma set Ad=?";
                komut.Parameters.AddWithValue("@Ad", txtFirmaAdi.Text.Trim());
                komut.Connection = con;
                con.Open();
                komut.ExecuteNonQuery();
                con.Close();
                // The shared copy changes only after ExecuteNonQuery returns, so a failed write
                // leaves the old name in memory.
                OrtakDegerler.FirmaAdiOrtak = txtFirmaAdi.Text.Trim();
                OrtakDegerler.tamammi = true;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open after an error, so the user can correct the name and retry.
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnKullaniciIslemleri_Click(object sender, EventArgs e)
        {
            FrmKullaniciIslemleri frm = new FrmKullaniciIslemleri();
            frm.ShowDialog();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.tamammi = false;
            Close();
        }

        private void FrmAdiDegisikligi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
