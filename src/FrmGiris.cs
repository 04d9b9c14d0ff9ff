/*
 * Signs a user in when Tamam is clicked. It runs one parameterised query against Kullanici and
 * copies the matching row into OrtakDegerler. It then reads Firma for the firm name and the report
 * checker, and ends the dialog with OK. A failed match or any exception leaves the dialog open.
 * The connection and command are fields reused on every click, so the parameters are cleared
 * before each query.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Login: checks the user's name and password in Kullanici and fills the user, colour,
    /// permission and firm values in OrtakDegerler that the main window reads.
    /// </summary>
    public partial class FrmGiris : Form
    {
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        OleDbCommand komut = new OleDbCommand();
        OleDbDataReader dr;

        public FrmGiris()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            komut.Connection = con;
            try
            {
                con.Open();
                komut.Parameters.Clear();
                // OleDb binds '?' placeholders by position, not by name, so the name parameter
                // must be added before the password parameter.
                komut.CommandText = "Select KullaniciID,Ad,Renk,AKplus,Ayarlar,Arac,Tanimlar,Raporlar from Kullanici where Ad=? and Sifre=?";
                komut.Parameters.AddWithValue("@Ad", txtKullanici.Text.Trim());
                komut.Parameters.AddWithValue("@Sifre", txtSifre.Text.Trim());
                dr = komut.ExecuteReader();
                // This early return skips the Close calls further down, so the reader and
                // connection are closed here first.
                if (!dr.Read())
                {
                    dr.Close();
                    con.Close();
                    MessageBox.Show("Kullanıcı adı veya şifre hatalı.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtSifre.Clear();
                    txtSifre.Focus();
                    return;
                }
                OrtakDegerler.KullaniciIDOrtak = Convert.ToInt32(dr[0]);
                OrtakDegerler.KullaniciAdiOrtak = dr[1].ToString();
                // DBNull.ToString() gives an empty string, so an empty or null Renk keeps the
                // previous colour. Otherwise the value is a packed ARGB integer, e.g. -16777216
                // (0xFF000000) gives opaque black.
                if (dr[2].ToString() != "")
                    OrtakDegerler.renk = Color.FromArgb(Convert.ToInt32(dr[2]));
                OrtakDegerler.akplus = Convert.ToBoolean(dr[3]);
                OrtakDegerler.ayarlar = Convert.ToBoolean(dr[4]);
                OrtakDegerler.araclar = Convert.ToBoolean(dr[5]);
                OrtakDegerler.tanimlar = Convert.ToBoolean(dr[6]);
                OrtakDegerler.raporlar = Convert.ToBoolean(dr[7]);
                // The reader must be closed before the same command runs ExecuteReader again on
                // this connection.
                dr.Close();
                komut.Parameters.Clear();
                komut.CommandText = "Select Ad,KontrolEden from Firma";
                dr = komut.ExecuteReader();
                // Every Firma row is read, so the last row wins. With no rows, both firm values
                // keep what they held before.
                while (dr.Read())
                {
                    OrtakDegerler.FirmaAdiOrtak = dr[0].ToString();
                    OrtakDegerler.kntEden = dr[1].ToString();
                }
                dr.Close();
                con.Close();
                // On a form shown with ShowDialog, setting DialogResult closes it and returns OK
                // to the caller.
                DialogResult = DialogResult.OK;
            }
            catch (Exception hata)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + hata.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
