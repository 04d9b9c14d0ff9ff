/*
 * Tests login, the permission-driven main window and the saved theme colour by calling the forms'
 * private handlers directly. The login test inserts one user row, tries a wrong and then a right
 * password, and checks the shared OrtakDegerler values and the main window's controls against that
 * row. The colour test runs this same assembly as a child process under mono with the argument
 * "kapat". The child's Main opens the main window, picks silver and exits, and a login in the
 * parent then reads the stored colour back. OrtakDegerler is static shared state, so each test
 * sets conString before any form reads it.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// The start: login, the permissions shown in the main window, the theme colour kept per user.
    /// </summary>
    public class BaslangicTests
    {
        /// <summary>
        /// Fills the login form's user and password boxes and invokes its OK click handler inside
        /// Pencereler.Calistir. The form comes back through frm so callers can read its
        /// DialogResult. The returned object's Acilanlar is what the asserts compare against
        /// message texts.
        /// </summary>
        static Pencereler Giris(string ad, string sifre, out FrmGiris frm)
        {
            FrmGiris giris = new FrmGiris();
            Pencereler.Alan<TextBox>(giris, "txtKullanici").Text = ad;
            Pencereler.Alan<TextBox>(giris, "txtSifre").Text = sifre;
            frm = giris;
            return Pencereler.Calistir(() => Pencereler.Cagir(giris, "btnTamam_Click", null, EventArgs.Empty));
        }

        [Fact]
        public void GirisKullaniciyiDenetlerVeYetkileriUygular()
        {
            OrtakDegerler.conString = TestDb.Yeni();
            OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
            // The colour is written as a literal, and the seven values below fill the remaining ?
            // marks in column order: Ad "bekçi", Sifre "1234", AKplus true, Ayarlar false, Arac
            // true, Tanimlar true, Raporlar false. The main window checks further down depend on
            // this pattern of flags.
            OleDbCommand k = new OleDbCommand("Insert into Kullanici(Ad,Sifre,Renk,AKplus,Ayarlar,Arac,Tanimlar,Raporlar) Values (?,?,'-16777216',?,?,?,?,?)", con);
            foreach (object d in new object[] { "bekçi", "1234", true, false, true, true, false })
                k.Parameters.AddWithValue("?", d);
            con.Open();
            k.ExecuteNonQuery();
            con.Close();

            FrmGiris frm;
            // "12345" differs from the stored "1234", so exactly one error message appears and the
            // dialog result is not OK.
            Assert.Equal(new[] { "Kullanıcı adı veya şifre hatalı." }, Giris("bekçi", "12345", out frm).Acilanlar);
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);

            Assert.Empty(Giris("bekçi", "1234", out frm).Acilanlar);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // A correct login fills the shared values: the user name from the row and the company
            // name from the fresh database's Firma row.
            Assert.Equal("bekçi", OrtakDegerler.KullaniciAdiOrtak);
            Assert.Equal("FİRMA ADI", OrtakDegerler.FirmaAdiOrtak);
            // The Renk column value written above comes back as the colour name ff000000.
            Assert.Equal("ff000000", OrtakDegerler.renk.Name);

            frmAnaForm ana = new frmAnaForm();
            ana.Show();
            Assert.False(Pencereler.Alan<DevComponents.DotNetBar.ButtonItem>(ana, "buttonItem25").Enabled);
            Assert.False(Pencereler.Alan<DevComponents.DotNetBar.ExpandablePanel>(ana, "expGuvenlikGrv").Enabled);
            Assert.False(Pencereler.Alan<DevComponents.DotNetBar.ButtonItem>(ana, "btnFirmaKullanici").Enabled);
            Assert.False(Pencereler.Alan<DevComponents.DotNetBar.BubbleBarTab>(ana, "BBTGuvGor").Available);
            Assert.True(Pencereler.Alan<DevComponents.DotNetBar.BubbleBarTab>(ana, "BBTArac").Available);
            Assert.True(Pencereler.Alan<DevComponents.DotNetBar.ExpandablePanel>(ana, "expTanimlar").Enabled);
            // The stored colour also sets the global renderer's initial scheme, asserted here as
            // Black.
            Assert.Equal(eOffice2007ColorScheme.Black, GlobalManager.Renderer.ColorTable.InitialColorScheme);
            ana.Dispose();
        }

        [Fact]
        public void SecilenRenkKapanistaKullaniciyaYazilir()
        {
            string con = TestDb.Yeni();
            // The assembly path and the connection string are quoted, so paths with spaces stay
            // single arguments for Main below.
            ProcessStartInfo bilgi = new ProcessStartInfo("mono", "\"" + typeof(BaslangicTests).Assembly.Location + "\" kapat \"" + con + "\"") { UseShellExecute = false };
            Process p = Process.Start(bilgi);
            // Fails if the child has not exited within 15 seconds, which is the case when closing
            // the window does not end its message loop.
            Assert.True(p.WaitForExit(15000));

            OrtakDegerler.conString = con;
            FrmGiris frm;
            // The child runs as user ID 1, and the admin login here expects the colour it wrote,
            // ffc0c0c0, so the test relies on admin being that row in a fresh database.
            Giris("admin", "admin", out frm);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("ffc0c0c0", OrtakDegerler.renk.Name);
        }

        /// <summary>
        /// The child process of SecilenRenkKapanistaKullaniciyaYazilir: the running main window of
        /// user 1 picks the silver theme and is left through the bubble bar's Çıkış; its closing
        /// saves the colour and ends the process.
        /// </summary>
        static void Main(string[] a)
        {
            // Returns at once for any other invocation, such as no arguments or a first argument
            // other than "kapat".
            if (a.Length < 2 || a[0] != "kapat")
                return;
            OrtakDegerler.conString = a[1];
            OrtakDegerler.KullaniciIDOrtak = 1;
            OrtakDegerler.portAdi = "COM1";
            frmAnaForm ana = new frmAnaForm();
            // The clicks run from Shown, so the window is on screen and Application.Run's loop is
            // active. Closing the window through Çıkış makes Run return, and the process ends.
            ana.Shown += (s, e) =>
            {
                Pencereler.Cagir(ana, "btnGri_Click", null, EventArgs.Empty);
                Pencereler.Cagir(ana, "bbtCikis_Click", null, new DevComponents.DotNetBar.ClickEventArgs());
            };
            Application.Run(ana);
        }
    }
}
