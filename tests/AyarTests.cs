/*
 * These tests run the main window's settings, port, database, help and user entries on a new
 * database, with OrtakDegerler reset in the constructor to user admin, a fixed firm name and both
 * switches off. Menu calls a frmAnaForm handler through Pencereler.Calistir and gives the callback
 * each form that opens. The callback fills fields and presses the form's own buttons or Esc, and
 * Menu then returns the main window's txtAna text, whose ending is the message for the entry.
 * Deger reads results straight through Mono.Data.Sqlite, so the stored values are checked apart
 * from the OleDb classes the program uses. The user-management form is shown on its own and driven
 * directly.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Mono.Data.Sqlite;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// The settings and help entries of the main window, each run through the main
    /// window's handler and its dialog's own handlers, on a fresh database; the port search
    /// finds the pen stand-in.
    /// </summary>
    public class AyarTests : IClassFixture<KalemSimulatoru>
    {
        /// <summary>
        /// xUnit creates one KalemSimulatoru per test class and passes it to every test's
        /// constructor, so settings written to it carry over between tests.
        /// </summary>
        readonly KalemSimulatoru kalem;

        public AyarTests(KalemSimulatoru kalem)
        {
            this.kalem = kalem;
            OrtakDegerler.conString = TestDb.Yeni();
            OrtakDegerler.KullaniciAdiOrtak = "admin";
            OrtakDegerler.FirmaAdiOrtak = "FİRMA ADI";
            OrtakDegerler.kntEden = "";
            OrtakDegerler.prox = false;
            OrtakDegerler.silisinmi = false;
        }

        private static string Yol(string baglanti)
        {
            // The 12 added is the length of "Data Source=". For example, with "...;Data
            // Source=/tmp/a.db;..." the path "/tmp/a.db" is returned. A ';' must follow the path,
            // otherwise the length goes negative and Substring throws.
            int i = baglanti.IndexOf("Data Source=") + 12;
            return baglanti.Substring(i, baglanti.IndexOf(';', i) - i);
        }

        private static object Deger(string sql, string baglanti = null)
        {
            // The connection string defaults to the one currently in OrtakDegerler.
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Yol(baglanti ?? OrtakDegerler.conString)))
            {
                c.Open();
                using (SqliteCommand k = c.CreateCommand())
                {
                    k.CommandText = sql;
                    return k.ExecuteScalar();
                }
            }
        }

        /// <summary>Runs a main-window entry; 'dialog' works the dialog it opens.</summary>
        private static string Menu(frmAnaForm ana, string giris, Action<Form> dialog)
        {
            // Handlers whose name starts with bbt receive a DevComponents ClickEventArgs. The
            // others receive EventArgs.Empty.
            EventArgs e = giris.StartsWith("bbt") ? new ClickEventArgs() : EventArgs.Empty;
            // The callback is run for each form that opens and works it through the form's own
            // handlers. DialogResult.Cancel is what it returns to Pencereler.
            Pencereler.Calistir(() => Pencereler.Cagir(ana, giris, null, e), f => { dialog(f); return DialogResult.Cancel; });
            return Pencereler.Alan<LabelX>(ana, "txtAna").Text;
        }

        private static void Tikla(Form f, string dugme)
        {
            Pencereler.Cagir(f, dugme, null, EventArgs.Empty);
        }

        private static void Esc(Form f)
        {
            // The handler is found by the form's Name followed by _KeyDown, so this needs the
            // form's Name to match that handler.
            Pencereler.Cagir(f, f.Name + "_KeyDown", f, new KeyEventArgs(Keys.Escape));
        }

        [Fact]
        public void FirmaAdi_KaydedilirBosReddedilirEscDegistirmez()
        {
            frmAnaForm ana = new frmAnaForm();
            string gorulen = "", bos = "", kullanici = "", hakkinda = "";
            string log = Menu(ana, "btnFirmaKullanici_Click", f =>
            {
                gorulen = Pencereler.Alan<TextBox>(f, "txtFirmaAdi").Text;
                Pencereler.Alan<TextBox>(f, "txtFirmaAdi").Text = "  ";
                // A name of only spaces is refused. The name entered next is stored trimmed.
                bos = Mesaj(f, "btnTamam_Click");
                kullanici = Mesaj(f, "btnKullaniciIslemleri_Click");
                Pencereler.Alan<TextBox>(f, "txtFirmaAdi").Text = " Deneme A.Ş. ";
                Tikla(f, "btnTamam_Click");
            });
            Assert.Equal("FİRMA ADI", gorulen);
            Assert.Equal("Boş alanları doldurunuz...", bos);
            Assert.Equal("Kullanici Işlemleri", kullanici);
            Assert.EndsWith("Firma adı 'Deneme A.Ş.' olarak değiştirildi", log);
            Assert.Equal("Deneme A.Ş.", Deger("select Ad from Firma"));
            // The about box shows it; a change left with Esc is not stored.
            Menu(ana, "btnHakkinda_Click", f => hakkinda = Pencereler.Alan<Label>(f, "lblFirma").Text);
            Assert.Equal("Firma : Deneme A.Ş.", hakkinda);
            log = Menu(ana, "bbtFirmaKullanici_Click", f =>
            {
                Pencereler.Alan<TextBox>(f, "txtFirmaAdi").Text = "Başka";
                // Esc discards the "Başka" typed into the dialog. Both the database and
                // OrtakDegerler keep the saved name.
                Esc(f);
            });
            Assert.EndsWith("İşlem iptal edildi...", log);
            Assert.Equal("Deneme A.Ş.", OrtakDegerler.FirmaAdiOrtak);
            Assert.Equal("Deneme A.Ş.", Deger("select Ad from Firma"));
        }

        [Fact]
        public void KontrolEden_KaydedilirBosReddedilirIptalDegistirmez()
        {
            frmAnaForm ana = new frmAnaForm();
            string bos = "", gorulen = "";
            string log = Menu(ana, "btnKontrolEden_Click", f =>
            {
                bos = Mesaj(f, "btnTamam_Click");
                Pencereler.Alan<TextBox>(f, "txtKontrolEden").Text = "Ayşe Yılmaz";
                Tikla(f, "btnTamam_Click");
            });
            Assert.Equal("Boş alanları doldurunuz...", bos);
            Assert.EndsWith("Raporları kontrol eden 'Ayşe Yılmaz' olarak ayarlandı.", log);
            Assert.Equal("Ayşe Yılmaz", Deger("select KontrolEden from Firma"));
            log = Menu(ana, "bbtKontrolEden_Click", f =>
            {
                gorulen = Pencereler.Alan<TextBox>(f, "txtKontrolEden").Text;
                Pencereler.Alan<TextBox>(f, "txtKontrolEden").Text = "Başka";
                // Cancel leaves the saved value in place.
                Tikla(f, "btnIptal_Click");
            });
            Assert.Equal("Ayşe Yılmaz", gorulen);
            Assert.EndsWith("İşlem iptal edilidi. Eski ayarlarınız geçerli...", log);
            Assert.Equal("Ayşe Yılmaz", Deger("select KontrolEden from Firma"));
        }

        [Fact]
        public void Ayarlar_ProxVeSilmeKaydedilirMenulerPROXOlur()
        {
            frmAnaForm ana = new frmAnaForm();
            bool tom = false, prox = false;
            string log = Menu(ana, "btnAyarlar_Click", f =>
            {
                // A new database starts with rdTom checked.
                tom = Pencereler.Alan<RadioButton>(f, "rdTom").Checked;
                Pencereler.Alan<RadioButton>(f, "rdProx").Checked = true;
                Pencereler.Alan<DevComponents.DotNetBar.Controls.CheckBoxX>(f, "chkSilisinMi").Checked = true;
                Tikla(f, "btnTamam_Click");
            });
            Assert.True(tom);
            Assert.EndsWith("Ayarlarınız  güncellendi.", log);
            Assert.True(OrtakDegerler.prox && OrtakDegerler.silisinmi);
            Assert.Equal(1L, Convert.ToInt64(Deger("select ProxPen from Firma")));
            Assert.Equal(1L, Convert.ToInt64(Deger("select SilisinMiKayit from Firma")));
            // Once PROX is saved, the main menu item's text changes.
            Assert.Equal("PROX Tanımlama", Pencereler.Alan<ButtonItem>(ana, "btnTomTanim").Text);
            log = Menu(ana, "bbtAyr_Click", f =>
            {
                prox = Pencereler.Alan<RadioButton>(f, "rdProx").Checked;
                Pencereler.Alan<RadioButton>(f, "rdTom").Checked = true;
                // Switching back to TOM and leaving with Esc keeps prox on, both in memory and in
                // the database.
                Esc(f);
            });
            Assert.True(prox);
            Assert.EndsWith("İşlem iptal edildi.", log);
            Assert.True(OrtakDegerler.prox);
            Assert.Equal(1L, Convert.ToInt64(Deger("select ProxPen from Firma")));
        }

        [Fact]
        public void Port_KalemAranirBulunanKaydedilirKalemIslemiOnuKullanir()
        {
            // The KalemSimulatoru fixture is given 7 and 45. These show below as the pen number
            // found and the 45% battery.
            kalem.Yaz(7, 45, 0);
            OrtakDegerler.portAdi = "/dev/ttyS0";
            frmAnaForm ana = new frmAnaForm();
            string gorulen = "", yok = "", bulundu = "";
            string log = Menu(ana, "btnHaberPort_Click", f =>
            {
                ComboBox port = Pencereler.Alan<ComboBox>(f, "cmbPort");
                gorulen = port.Text;
                // A path that does not exist gives the not-found status before the real port is
                // tried.
                port.Text = "/tmp/ak_d2_yok";
                Tikla(f, "btnAra_Click");
                yok = Pencereler.Alan<Label>(f, "lblDurum").Text;
                port.Text = kalem.Port;
                Tikla(f, "btnAra_Click");
                bulundu = Pencereler.Alan<Label>(f, "lblDurum").Text;
                Tikla(f, "btnTamam_Click");
            });
            Assert.Equal("/dev/ttyS0", gorulen);
            Assert.Equal("Akıllı Kalem bulunamadı.", yok);
            Assert.Equal("7 numaralı Akıllı Kalem '" + kalem.Port + "' portunda bulundu.", bulundu);
            Assert.EndsWith("Haberleşme Portu '" + kalem.Port + "' olarak ayarlandı", log);
            Assert.Equal(kalem.Port, Deger("select Portu from Firma"));
            // The main window's next pen operation talks on the chosen port, also one that does
            // not set the port name itself.
            Assert.EndsWith("İşlem iptal edildi", Menu(ana, "bbtKalemNo_Click", Esc));
            Pencereler.Cagir(ana, "btnPil_Click", null, EventArgs.Empty);
            Assert.EndsWith("Pil Durumu: %45", Pencereler.Alan<LabelX>(ana, "txtAna").Text);
            log = Menu(ana, "bbtHabPort_Click", f =>
            {
                Pencereler.Alan<ComboBox>(f, "cmbPort").Text = "/dev/ttyS1";
                // Changing the port and leaving with Esc keeps the saved port in OrtakDegerler.
                Esc(f);
            });
            Assert.EndsWith("İşlem iptal edilidi. Eski ayarlarınız geçerli...", log);
            Assert.Equal(kalem.Port, OrtakDegerler.portAdi);
        }

        [Fact]
        public void VeriTabani_BaskaDosyaSecilirSonrakiBaslangictaKullanilir()
        {
            // The program's own config (with its dllmap lines) as the one this test domain reads.
            string ayar = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string eski = File.ReadAllText(ayar);
            // The program's config, including its dllmap lines, replaces the test domain's config
            // for this test.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AK_D2.exe.config"), ayar, true);
            try
            {
                string ilk = OrtakDegerler.conString;
                string ikinci = Yol(TestDb.Yeni());
                frmAnaForm ana = new frmAnaForm();
                string yok = "", gorulen = "", sonraki = "";
                string log = Menu(ana, "btnVeriTabani_Click", f =>
                {
                    // A path with ".yok" appended does not exist, so it is refused with a message.
                    Pencereler.Alan<TextBox>(f, "txtYol").Text = ikinci + ".yok";
                    yok = Mesaj(f, "btnTamam_Click");
                    Pencereler.Alan<TextBox>(f, "txtYol").Text = ikinci;
                    Tikla(f, "btnTamam_Click");
                });
                Assert.Equal("Veritabanı dosyası bulunamadı.", yok);
                Assert.EndsWith("Yeni yolunuz kaydedildi.", log);
                // Saving the new path keeps the other content of the config, such as the dllmap
                // line for USBapi.dll.
                Assert.Contains("<dllmap dll=\"USBapi.dll\"", File.ReadAllText(ayar));
                // The next start reads the new path; this session, the main window included, keeps its database.
                ExeConfigurationFileMap dosya = new ExeConfigurationFileMap { ExeConfigFilename = ayar };
                // The file is reopened through ConfigurationManager to read the VeriTabaniYolu
                // value as stored.
                Assert.Equal(ikinci, ConfigurationManager.OpenMappedExeConfiguration(dosya, ConfigurationUserLevel.None).AppSettings.Settings["VeriTabaniYolu"].Value);
                // This session's connection string is unchanged.
                Assert.Equal(ilk, OrtakDegerler.conString);
                log = Menu(ana, "bbtVeriTabani_Click", f =>
                {
                    gorulen = Pencereler.Alan<TextBox>(f, "txtYol").Text;
                    Pencereler.Alan<TextBox>(f, "txtYol").Text = Yol(ilk);
                    Esc(f);
                });
                // Reopening the dialog shows the saved second path. Leaving with Esc after typing
                // the first one does not store it.
                Assert.Equal(ikinci, gorulen);
                Assert.EndsWith("İşlem iptal edildi.", log);
                Menu(ana, "bbtVeriTabani_Click", f => sonraki = Pencereler.Alan<TextBox>(f, "txtYol").Text);
                Assert.Equal(ikinci, sonraki);
            }
            finally
            {
                File.WriteAllText(ayar, eski);
            }
        }

        [Fact]
        public void Yardim_HakkindaVeNasilAcilir()
        {
            frmAnaForm ana = new frmAnaForm();
            string surum = "", nasil = "";
            Menu(ana, "btnHakkinda_Click", f => surum = Pencereler.Alan<Label>(f, "lblSurum").Text);
            // The version label follows the main assembly's version.
            Assert.Equal("Sürüm : " + typeof(frmAnaForm).Assembly.GetName().Version, surum);
            string log = Menu(ana, "btnNasil_Click", f =>
            {
                nasil = Pencereler.Alan<Label>(f, "lblNasil").Text;
                Esc(f);
            });
            Assert.StartsWith("1. Ayarlar", nasil);
            // This dialog, left with Esc, leaves "Uygulama başarıyla sonlandı" as the log's
            // ending.
            Assert.EndsWith("Uygulama başarıyla sonlandı", log);
        }

        private static FrmKullaniciIslemleri Kullanici()
        {
            // The form is shown without Pencereler.Calistir, and the tests call its handlers
            // directly.
            FrmKullaniciIslemleri f = new FrmKullaniciIslemleri();
            f.Show();
            return f;
        }

        private static string Mesaj(Form f, string dugme)
        {
            // The entries that Pencereler.Calistir records in Acilanlar for one click are joined
            // with '|'.
            return string.Join("|", Pencereler.Calistir(() => Tikla(f, dugme)).Acilanlar);
        }

        [Fact]
        public void Kullanici_EklenirAlinmisAdVeFarkliSifreReddedilir()
        {
            FrmKullaniciIslemleri f = Kullanici();
            Pencereler.Alan<TextBox>(f, "txtYeniKullaniciAd").Text = "ADMIN";
            Pencereler.Alan<TextBox>(f, "txtYeniKullaniciSifre1").Text = "1";
            Pencereler.Alan<TextBox>(f, "txtYeniKullaniciSifre2").Text = "1";
            // A new database holds a single user, admin with password admin. "ADMIN" is refused as
            // already taken, so the name check ignores case.
            Assert.Equal("Seçtiğiniz ad kullanılmaktadır. Başka ad seçiniz", Mesaj(f, "btnYeniKullaniciEkle_Click"));
            Pencereler.Alan<TextBox>(f, "txtYeniKullaniciAd").Text = "ali";
            Pencereler.Alan<TextBox>(f, "txtYeniKullaniciSifre2").Text = "2";
            Assert.Equal("Lütfen aynı şifreyi giriniz.", Mesaj(f, "btnYeniKullaniciEkle_Click"));
            // After both refusals the user count is still 1.
            Assert.Equal(1L, Convert.ToInt64(Deger("select count(*) from Kullanici")));
            Pencereler.Alan<TextBox>(f, "txtYeniKullaniciSifre2").Text = "1";
            Pencereler.Alan<DevComponents.DotNetBar.Controls.CheckBoxX>(f, "chkRapor").Checked = true;
            Assert.Equal("ali kullanıcısı eklendi.", Mesaj(f, "btnYeniKullaniciEkle_Click"));
            // With chkRapor checked, the new row reads Sifre 1, Raporlar 1, and Ayarlar and AKplus
            // 0.
            Assert.Equal("1|1|0|0", Deger("select Sifre||'|'||Raporlar||'|'||Ayarlar||'|'||AKplus from Kullanici where Ad='ali'"));
            f.Close();
        }

        [Fact]
        public void Kullanici_AdVeSifreDegisirYanlisSifreVeTekrarReddedilir()
        {
            FrmKullaniciIslemleri f = Kullanici();
            Pencereler.Alan<TextBox>(f, "txtYeniAd").Text = "yonetici";
            Pencereler.Alan<TextBox>(f, "txtSifre").Text = "yanlis";
            Assert.Equal("Şifrenizi yanlış girdiniz.", Mesaj(f, "btnKullaniciGuncelle_Click"));
            Pencereler.Alan<TextBox>(f, "txtSifre").Text = "admin";
            Pencereler.Alan<TextBox>(f, "txtYeniSifre1").Text = "gizli";
            Pencereler.Alan<TextBox>(f, "txtYeniSifre2").Text = "gizl";
            Assert.Equal("Şifre tekrarı doğru değil", Mesaj(f, "btnKullaniciGuncelle_Click"));
            // A wrong current password and a mismatched repeat both leave the admin row unchanged.
            Assert.Equal("admin|admin", Deger("select Ad||'|'||Sifre from Kullanici"));
            Pencereler.Alan<TextBox>(f, "txtYeniSifre2").Text = "gizli";
            Assert.Equal("admin kullanıcısının adı yonetici olarak ve şifreniz güncellendi", Mesaj(f, "btnKullaniciGuncelle_Click"));
            // A successful update also renames the logged-in user in OrtakDegerler.
            Assert.Equal("yonetici", OrtakDegerler.KullaniciAdiOrtak);
            Assert.Equal("yonetici|gizli", Deger("select Ad||'|'||Sifre from Kullanici"));
            f.Close();
        }
    }
}
