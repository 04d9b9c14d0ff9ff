/*
 * Edits the report checker's name. Load resets OrtakDegerler.tamammi to false and shows the
 * current kntEden. Tamam writes the trimmed name to KontrolEden in every Firma row, then mirrors
 * it into kntEden and sets tamammi to true before closing. Cancel, Escape or a database error
 * leave tamammi false, so code reading it after the form closes can tell whether a save happened.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// The person who checks the reports (Firma.KontrolEden, OrtakDegerler.kntEden).
    /// </summary>
    public partial class FrmKontrolEden : Form
    {
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        OleDbCommand komut = new OleDbCommand();
        public FrmKontrolEden()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmKontrolEden_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            OrtakDegerler.tamammi = false;
            txtKontrolEden.Text = OrtakDegerler.kntEden;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as blank and is rejected before the database is
            // touched.
            if (txtKontrolEden.Text.Trim() == "")
            {
                MessageBox.Show("Boş alanları doldurunuz...", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                komut.Parameters.Clear();
                komut.CommandText = "Update Firma set KontrolEden=?";
                komut.Parameters.AddWithValue("@KontrolEden", txtKontrolEden.Text.Trim());
                komut.Connection = con;
                con.Open();
                komut.ExecuteNonQuery();
                con.Close();
                // The shared value changes only after the update succeeds, so after an exception
                // it still holds the old name.
                OrtakDegerler.kntEden = txtKontrolEden.Text.Trim();
                OrtakDegerler.tamammi = true;
                Close();
            }
            catch (Exception ex)
            {
                // Closing an already closed OleDbConnection does nothing, so this is harmless
                // whether or not Open succeeded.
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.tamammi = false;
            Close();
        }

        private void FrmKontrolEden_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
