/*
 * Manages users in an OLE DB database: it adds a user with a name, a password and five permission
 * flags, and lets the signed-in user, whose name is held in OrtakDegerler.KullaniciAdiOrtak,
 * rename themselves or change their password after re-entering the current one. All handlers share
 * one connection and one command. Each action clears the parameters, sets new SQL, opens the
 * connection, executes and closes it again before the next step reopens it. Temizle resets both
 * input groups after a successful change. Escape closes the form, because Load turns on key
 * preview.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AK_D2
{
    public partial class FrmKullaniciIslemleri : Form
    {
        /// <summary>
        /// Shared by every handler. Each path that opens it closes it before returning, so the next
        /// Open does not fail on an already open connection.
        /// </summary>
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Reused for every query. Parameters.Clear must come before each new CommandText, or
        /// leftover values would shift the positional ? markers.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        public FrmKullaniciIslemleri()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnYeniKullaniciEkle_Click(object sender, EventArgs e)
        {
            // Each field is trimmed first, so a field holding only spaces counts as empty and
            // leads to the "fill in the blanks" message.
            if (txtYeniKullaniciAd.Text.Trim() != "" && txtYeniKullaniciSifre1.Text.Trim() != "" && txtYeniKullaniciSifre2.Text.Trim() != "")
            {
                try
                {
                    komut.Parameters.Clear();
                    // ExecuteScalar returns the first column of the first matching row, or null
                    // when no row matches. A non-null result therefore means the name is already
                    // taken.
                    komut.CommandText = "select Ad from Kullanici where Ad=?";
                    komut.Parameters.AddWithValue("@Ad", txtYeniKullaniciAd.Text.Trim());
                    komut.Connection = con;
                    con.Open();
                    if (komut.ExecuteScalar() != null)
                    {
                        con.Close();
                        MessageBox.Show("Seçtiğiniz ad kullanılmaktadır. Başka ad seçiniz", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Both entries are compared after trimming, so "abc " and "abc" match, and the
                    // trimmed value is what gets stored.
                    if (txtYeniKullaniciSifre1.Text.Trim() == txtYeniKullaniciSifre2.Text.Trim())
                    {
                        komut.Parameters.Clear();
                        // OLE DB binds parameters by position, not by name; the @ names are only
                        // labels. The AddWithValue calls must follow the ? order: Ad, Sifre,
                        // AKplus, Ayarlar, Arac, Tanimlar, Raporlar. Renk gets the same fixed
                        // literal for every new user.
                        komut.CommandText = "Insert into Kullanici(Ad,Sifre,Renk,AKplus,Ayarlar,Arac,Tanimlar,Raporlar) Values (?,?,'-16776961',?,?,?,?,?)";
                        komut.Parameters.AddWithValue("@Ad", txtYeniKullaniciAd.Text.Trim());
                        komut.Parameters.AddWithValue("@Sifre", txtYeniKullaniciSifre1.Text.Trim());
                        komut.Parameters.AddWithValue("@AKplus", chkAkPlus.Checked);
                        komut.Parameters.AddWithValue("@Ayarlar", chkAyarlar.Checked);
                        komut.Parameters.AddWithValue("@Arac", chkArac.Checked);
                        komut.Parameters.AddWithValue("@Tanimlar", chkTanimlar.Checked);
                        komut.Parameters.AddWithValue("@Raporlar", chkRapor.Checked);
                        komut.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show(txtYeniKullaniciAd.Text.Trim() + " kullanıcısı eklendi.");
                        // Clears the update group's fields too, not only the new-user fields.
                        Temizle();
                    }
                    else
                    {
                        con.Close();
                        MessageBox.Show("Lütfen aynı şifreyi giriniz.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                catch
                {
                    // Reached on any failure in Open, the duplicate check or the insert. The
                    // connection is closed so that a later click can open it again.
                    con.Close();
                    MessageBox.Show("Hata oluştu", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
                MessageBox.Show("Boş alanları doldurunuz...", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Resets both groups: the new-user name, passwords and five flags, plus the
        /// current-password and new-name/new-password fields.
        /// </summary>
        private void Temizle()
        {
            txtYeniKullaniciAd.Clear();
            txtYeniKullaniciSifre1.Clear();
            txtYeniKullaniciSifre2.Clear();
            chkRapor.Checked = false;
            chkTanimlar.Checked = false;
            chkAyarlar.Checked = false;
            chkArac.Checked = false;
            chkAkPlus.Checked = false;
            txtYeniAd.Clear();
            txtYeniSifre1.Clear();
            txtYeniSifre2.Clear();
            txtSifre.Clear();
        }

        /// <summary>
        /// First checks the typed current password against the signed-in name. With a new name, it
        /// renames and also sets a password when both new-password boxes match and are non-empty.
        /// Without a new name, it changes only the password. For example, new name "x" with
        /// passwords "" and "" renames only, while "" and "p" gives the mismatch message.
        /// </summary>
        private void btnKullaniciGuncelle_Click(object sender, EventArgs e)
        {         
            komut.Parameters.Clear();
            // Only whether ExecuteScalar returns null is used; the KullaniciID it returns is not
            // read.
            komut.CommandText = "select KullaniciID,Ad,Sifre from Kullanici where Ad=? and Sifre=?";
            komut.Parameters.AddWithValue("@Ad", OrtakDegerler.KullaniciAdiOrtak);
            komut.Parameters.AddWithValue("@Sifre", txtSifre.Text.Trim());
            komut.Connection = con;
            object bulunan;
            try
            {
                con.Open();
                bulunan = komut.ExecuteScalar();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show("Hata Oldu.(" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Null means no row has both the signed-in name and the typed password.
            if (bulunan == null)
            {
                con.Close();
                MessageBox.Show("Şifrenizi yanlış girdiniz.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
            }
            else
            {              
                // Closed here because the branches below reopen it: the rename branch at 582 and
                // the password-only branch at 651.
                con.Close();
                if (txtYeniAd.Text.Trim() != "")
                {
                    try
                    {
                        komut.Parameters.Clear();
                        komut.CommandText = "select KullaniciID,Ad,Sifre from Kullanici where Ad=?";
                        komut.Parameters.AddWithValue("@Ad", txtYeniAd.Text.Trim());
                        komut.Connection = con;
                        con.Open();
                        // If the new name equals the current name, this query finds the user's own
                        // row and rejects the change.
                        if (komut.ExecuteScalar() != null)
                        {
                            con.Close();
                            MessageBox.Show(txtYeniAd.Text.Trim() + " adı kullanılmaktadır.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        if (txtYeniSifre1.Text.Trim() == txtYeniSifre2.Text.Trim())
                        {
                            // Both boxes are empty here, since they passed the equality test
                            // above, so only the name changes.
                            if (txtYeniSifre1.Text.Trim() == "")
                            {
                                komut.Parameters.Clear();
                                // The new name fills the SET marker and the current signed-in name
                                // fills the WHERE marker, in that order.
                                komut.CommandText = "Update Kullanici set ad=? where Ad=?";
                                komut.Parameters.AddWithValue("@YeniAd", txtYeniAd.Text.Trim());
                                komut.Parameters.AddWithValue("@Ad", OrtakDegerler.KullaniciAdiOrtak);

                                // The shared name and the group title change only when a row was
                                // updated. Otherwise eskiAd keeps whatever it held before, and the
                                // message at 606 shows that value.
                                if (komut.ExecuteNonQuery() > 0)
                                {
                                    eskiAd = OrtakDegerler.KullaniciAdiOrtak;
                                    OrtakDegerler.KullaniciAdiOrtak = txtYeniAd.Text.Trim();
                                    grpKullaniciIslem.Text = OrtakDegerler.KullaniciAdiOrtak + " Kullanıcısının İşlemleri";                                    
                                }
                                con.Close();
                                MessageBox.Show(eskiAd + " kullanıcısının adı " + txtYeniAd.Text.Trim() + " olarak güncellendi", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                komut.Parameters.Clear();
                                // Parameter order must stay new name, new password, current name,
                                // matching the three ? markers.
                                komut.CommandText = "Update Kullanici set ad=?,sifre=? where Ad=?";
                                komut.Parameters.AddWithValue("@YeniAd", txtYeniAd.Text.Trim());
                                komut.Parameters.AddWithValue("@Sifre", txtYeniSifre1.Text.Trim());
                                komut.Parameters.AddWithValue("@Ad", OrtakDegerler.KullaniciAdiOrtak);

                                if (komut.ExecuteNonQuery() > 0)
                                {
                                    eskiAd = OrtakDegerler.KullaniciAdiOrtak;
                                    OrtakDegerler.KullaniciAdiOrtak = txtYeniAd.Text.Trim();
                                    grpKullaniciIslem.Text = OrtakDegerler.KullaniciAdiOrtak + " Kullanıcısının İşlemleri";
                                }
                                con.Close();

                                MessageBox.Show(eskiAd + " kullanıcısının adı " + txtYeniAd.Text.Trim() + " olarak ve şifreniz güncellendi", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            Temizle();
                        }
                        else
                        {
                            con.Close();
                            MessageBox.Show("Şifre tekrarı doğru değil", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch (Exception ex)
                    {
                        con.Close();
                        MessageBox.Show("Hata Oldu.(" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (txtYeniSifre1.Text.Trim() != "" && txtYeniSifre2.Text.Trim() != "")
                {
                    if (txtYeniSifre1.Text.Trim() == txtYeniSifre2.Text.Trim())
                    {
                        try
                        {
                            komut.Parameters.Clear();
                            komut.CommandText = "Update Kullanici set sifre=? where Ad=?";
                            komut.Parameters.AddWithValue("@Sifre", txtYeniSifre1.Text.Trim());
                            komut.Parameters.AddWithValue("@Ad", OrtakDegerler.KullaniciAdiOrtak);
                            komut.Connection = con;
                            con.Open();
                            // The affected row count is not checked; the success message follows
                            // whenever no exception is thrown.
                            komut.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Şifreniz güncellendi", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Temizle();
                        }
                        catch (Exception ex)
                        {
                            con.Close();
                            MessageBox.Show("Hata Oldu.(" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        con.Close();
                        MessageBox.Show("Şifre tekrarı doğru değil", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                    MessageBox.Show("Boş alanları doldurunuz...", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void btnTemizle_Click(object sender, EventArgs e)
        {
            Temizle();
        }

        private void FrmKullaniciIslemleri_Load(object sender, EventArgs e)
        {
            grpYeniKullanici.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            grpKullaniciIslem.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // Makes the form receive KeyDown before the focused text box does, so Escape works
            // from any field.
            KeyPreview = true;
            grpKullaniciIslem.Text = OrtakDegerler.KullaniciAdiOrtak + " Kullanıcısının İşlemleri";
        }

        private void FrmKullaniciIslemleri_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Reuses the exit button's handler, so Escape closes the form just like the exit
            // button.
            if (e.KeyCode == Keys.Escape)
                btnIptal_Click(sender, e);
        }
    }
}
