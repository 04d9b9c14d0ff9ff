/*
 * Handles the main window's menu clicks by opening modal dialogs and appending progress lines to
 * txtAna. After each dialog closes, it reads the shared OrtakDegerler values to report whether the
 * step completed. Report buttons store a report number in OrtakDegerler.TarihGirTur before showing
 * FrmTarihGiris, so that one date-entry form serves every report. On load it draws the battery
 * gauge, applies user permissions, saves and reads the port and option flags in the Firma table,
 * restores the theme and configures portum. On closing it writes the chosen theme colour to the
 * Kullanici table, closes the port and ends the process.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.IO.Ports;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace AK_D2
{
    /// <summary>
    /// Akılı kalem uygulaması ana ekran programı
    /// </summary>
    public partial class frmAnaForm : Form
    {
		#region Genel ekran düzenleme eventleri

        #region Ribon Menü Bubble Tab click eventleri
		//(ayarlar click)
        private void btnKontrolEden_Click(object sender, EventArgs e)
        {
            // Same steps as bbtKontrolEden_Click further down, attached to a different control, so
            // a change to one should be mirrored in the other.
            txtAna.Text += "\nRaporları kontrol eden kişi ayarları başlatılıyor...";
            FrmKontrolEden frm = new FrmKontrolEden();
            frm.ShowDialog();
            // ShowDialog blocks until the dialog closes, so this reads whatever value
            // OrtakDegerler.tamammi holds at that moment and picks the success or cancel line from
            // it.
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nRaporları kontrol eden '" + OrtakDegerler.kntEden + "' olarak ayarlandı.";
            else
                txtAna.Text += "\nİşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }

        private void bbtAyr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\nAyarlar başlatılıyor...";
            frmAyarlar frm = new frmAyarlar();
            frm.ShowDialog();
            // Uses the same pattern as the other settings handlers: the modal dialog runs first,
            // then the shared tamammi flag chooses the message.
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nAyarlarınız  güncellendi.";
            else
                txtAna.Text += "\nİşlem iptal edildi.";
        }

        private void bbtHabPort_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\nHaberleşme Portu Ayarları başlatılıyor...";
            FrmPortAra frm = new FrmPortAra();
            frm.ShowDialog();
            // The chosen port is copied onto portum at once, so every later pen operation uses it.
            if (OrtakDegerler.tamammi)
            {
                portum.PortName = OrtakDegerler.portAdi;
                txtAna.Text += "\nHaberleşme Portu '" + OrtakDegerler.portAdi + "' olarak ayarlandı";
            }
            else
                txtAna.Text += "\nİşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }

        private void bbtCikis_Click(object sender, ClickEventArgs e)
        {
            // Close raises FormClosing, so frmAnaForm_FormClosing saves the theme colour, closes
            // the port and calls Environment.Exit (called inside Application.Exit, Mono stalls).
            Close();
        }

        //#### Tanımlar ###
        private void bbtTomTanim_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nTOM tanımlama başlatılıyor...";
            FrmTomTanitimi frm = new FrmTomTanitimi();
            frm.ShowDialog();
            // On success the log line only confirms the update; the definitions themselves are
            // handled inside FrmTomTanitimi.
            if (OrtakDegerler.tamammi)
            {
                txtAna.Text += "\nTOM tanımlamalar başarıyla güncellendi...";
            }
            else
                txtAna.Text += "\nTOM tanımlama islemi iptal edildi...";
        }

        private void bbtTurTanim_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nTur Tanımlama işlemi başlatılıyor...";
            FrmTurTanimlama frm = new FrmTurTanimlama();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                txtAna.Text += "\nTur Tanımları başarıyla güncellendi...";
            }
            else
                txtAna.Text += "\nTur Tanımlama işlemi iptal edildi...";
        }
        #endregion

        #region D2 Rapor Listesi
		//### Raporlar ###
		//Güvenlik görevlileri rapor
		private void bbtGuvGorRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Raporu hazırlanıyor...";
            // TarihGirTur must be set before the FrmTarihGiris instance is shown, because it is
            // the only thing here telling that form which report to build; 1 is used for the guard
            // report.
            OrtakDegerler.TarihGirTur = 1;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        //Gözlem noktaları raporu
        private void bbtGuvNokRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Noktası Raporu hazırlanıyor...";
            // Number 2 selects the checkpoint report; each report handler differs only in this
            // number, the log text and the window title.
            OrtakDegerler.TarihGirTur = 2;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Noktası Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtOlayRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nOlay Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 3;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Olay Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        //Tur raporlar
        private void bbtGuvTurRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Tur Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 4;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        //Hatalı Tur Raporu
        private void bbtGuvHataRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Tur Hataları Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 5;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Hataları Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        //Kontrol edilmeyen noktalar raporu
        private void bbtUnKontrolRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nKontrol Edilmeyen Noktalar Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 6;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Kontrol Edilmeyen Noktalar Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }
        
		//Gözlem noktalarına zamanında gitmeyen kişilerin raporu
        private void bbtHataIstatik_Click(object sender, ClickEventArgs e)
        {
            // Number 12 selects the error statistics report; unlike its neighbours, this handler
            // writes no opening line to txtAna before the dialog.
            OrtakDegerler.TarihGirTur = 12;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Hata İstatistikleri";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";

        }

        private void bbtKayitDuzelt_Click(object sender, ClickEventArgs e)
        {
            // The result of FrmAracKayitDuzelt is not checked and nothing is logged, whatever
            // happens inside the dialog.
            FrmAracKayitDuzelt frm = new FrmAracKayitDuzelt();
            frm.ShowDialog();
        }
        #endregion

        #region AKPlus Rapor listesi
		//Araç giriş çıkış raporu
        private void bbtAracGirCikRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nAraç giriş-çıkış Raporu hazırlanıyor...";
            // Vehicle reports use numbers 7, 8 and 9 for entry-and-exit, entry only and exit only.
            OrtakDegerler.TarihGirTur = 7;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş-Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtAracGirRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nAraç giriş Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 8;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtAracCikRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nAraç çıkış Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 9;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtSfrRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nŞöför Raporu hazırlanıyor...";
            // Number 10 selects the driver report; no frm.Text is assigned, so the date form keeps
            // its own default title.
            OrtakDegerler.TarihGirTur = 10;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtGuzergahRpr_Click(object sender, ClickEventArgs e)
        {
            // Number 11 is also used by bbtGzgRpr_Click, so both buttons open the same route
            // report.
            OrtakDegerler.TarihGirTur = 11;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }
        #endregion

        #region Araçlar
		//### Araçlar ###
		//Firma Adı Değiştirme
		private void bbtFirmaKullanici_Click(object sender, ClickEventArgs e)
        {
            FrmAdiDegisikligi frm = new FrmAdiDegisikligi();
            frm.ShowDialog();
            // The message echoes OrtakDegerler.FirmaAdiOrtak as it stands after the dialog closes.
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nFirma adı '" + OrtakDegerler.FirmaAdiOrtak + "' olarak değiştirildi";
            else
                txtAna.Text += "\nİşlem iptal edildi...";
        }

        //Şöför girişi
        private void bbtSofor_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nŞöförler uygulaması başlatılıyor...";
            FrmSofor frm = new FrmSofor();
            frm.ShowDialog();
            // The driver dialog reports its outcome through the same shared tamammi flag as the
            // other dialogs.
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nŞöförler güncellendi...";
            else
                txtAna.Text += "\nŞöförler uygulaması iptal edildi";
        }

        private void bbtGzgRpr_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüzergah Raporu hazırlanıyor...";
            // Same report number as bbtGuzergahRpr_Click, but no completion line is appended after
            // the dialog closes.
            OrtakDegerler.TarihGirTur = 11;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.ShowDialog();
        }
        #endregion

        #region Saat ve Tarih giriş işlemi
		//### Akıllı Kalem+ ###
		//Akıllı Kalemdeki saat ve tarihi değiştiren kod
        private void bbtSaatTarih_Click(object sender, ClickEventArgs e)
        {
            // The form is created before the log line, but nothing reaches the pen until
            // ShowDialog runs.
            FrmSaatTarih frm = new FrmSaatTarih();
            txtAna.Text += "\nAkıllı Kalem'in saat ve tarihi okunuyor...";
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nAkıllı Kalem'in saat ve tarih işlemi başarıyla sonlandı";
            else
                txtAna.Text += "\nİşlem sırasında hata oluştu";
        }
        #endregion

		#region Kalem numarası giriş işlemi
        private void bbtKalemNo_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nAkıllı Kalem Numarası okunuyor...";
            // The pen number is read over portum into the kalemNo field, and any error text goes
            // into OrtakDegerler.hataMesaji; FrmKalemNo is opened only when this read returns
            // true.
            if (ZenvoroHaberlesme.KalemNoOku_Zenvoro(portum, ref kalemNo, out OrtakDegerler.hataMesaji))
            {
                FrmKalemNo frm = new FrmKalemNo();
                frm.ShowDialog();
                if (OrtakDegerler.tamammi)
                    txtAna.Text += "\nAkıllı Kalem numarası " + OrtakDegerler.klmNo + " olarak güncellendi";
                else
                    txtAna.Text += "\nİşlem iptal edildi";
            }
            else
                txtAna.Text += "\nAkıllı Kalem No okurken hata oluştu";
        }
		#endregion

		#region Kayıt aktarma giriş işlemi
		//Kayıt aktarma girişi
        private void bbtKayitAktarim_Click(object sender, ClickEventArgs e)
        {
            KayitAktar();
        }
		#endregion

		#region Güzergah giriş işlemi
		//Güzergah girişi
        private void bbtGuzergah_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüzergahlar uygulaması başlatılıyor";
            FrmGuzergah frm = new FrmGuzergah();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nGüzergahlar güncellendi...";
            else
                txtAna.Text += "\nGüzergahlar uygulaması iptal edildi";
        }
		#endregion

		#region Akıllı Kaleme TOM öğretme
		//Akıllı Kaleme TOM öğretme
        private void bbtAkilliOgret_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\n\nAkıllı Kaleme TOMlar tanıtılıyor...";
            AkilliKalemeOgret();
        }
		#endregion

		#region Akıllı Kalemdeki TOM listesi
		//Akıllı Kalemdeki TOM listesi
        private void bbtAkilliListesi_Click(object sender, ClickEventArgs e)
        {
            TomListesi();
        }
		#endregion

		#region Akıllı Kalemdeki Veriyi silme
		//Akıllı Kalemdeki Veriyi siler
        private void bbtSilme_Click(object sender, ClickEventArgs e)
        {
            // KayitSilme(false) runs only when the user answers OK; Cancel or closing the box
            // leaves the pen data untouched.
            if (MessageBox.Show("Akıllı Kalemdeki tüm verileri silmek istediğinize eminmisiniz?", "VERİ SİL",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                KayitSilme(false);
        }
		#endregion

		#region Ribbon Menü Genel
		//Yeni yol tanımlama
        private void bbtVeriTabani_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\nVeritabanı yolu başlatılıyor...";
            FrmVeriTabani frm = new FrmVeriTabani();
            frm.ShowDialog();
            // The new database path is confirmed only through tamammi; it is used from the next
            // start, by every part of the program.
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nYeni yolunuz kaydedildi.";
            else
                txtAna.Text += "\nİşlem iptal edildi.";
        }

        //Kontrol eden kişi
        private void bbtKontrolEden_Click(object sender, ClickEventArgs e)
        {
            txtAna.Text += "\nRaporları kontrol eden kişi ayarları başlatılıyor...";
            FrmKontrolEden frm = new FrmKontrolEden();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
                txtAna.Text += "\nRaporları kontrol eden '" + OrtakDegerler.kntEden + "' olarak ayarlandı.";
            else
                txtAna.Text += "\nİşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }
		#endregion

        #region Tema
		//Color scheme - siyah
        private void btnSiyah_Click(object sender, EventArgs e)
        {
            // Each preset button both switches the ribbon colour table and records the colour's
            // ARGB value, which frmAnaForm_FormClosing later saves for the user.
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(eOffice2007ColorScheme.Black);
            OrtakDegerler.argbRenk = Color.Black.ToArgb();
        }

		//Color scheme - mavi
        private void btnMavi_Click(object sender, EventArgs e)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(eOffice2007ColorScheme.Blue);
            OrtakDegerler.argbRenk = Color.Blue.ToArgb();
        }

		// color schmemes /Grey - gray
        private void btnGri_Click(object sender, EventArgs e)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(eOffice2007ColorScheme.Silver);
            OrtakDegerler.argbRenk = Color.Silver.ToArgb();
        }

		//color scheme renk
        private void clpRenkler_ColorPreview(object sender, ColorPreviewEventArgs e)
        {
            // A preview blends the hovered colour onto m_BaseColorScheme but does not touch
            // argbRenk, so hovering alone is never saved.
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(m_BaseColorScheme, e.Color);
        }

        private void clpRenkler_ExpandChange(object sender, EventArgs e)
        {
            if (clpRenkler.Expanded)
            {
                // The base scheme is captured when the picker opens, so previews and the final
                // choice blend onto the scheme that was active before browsing began.
                m_BaseColorScheme = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.InitialColorScheme;
            }
        }

        private void clpRenkler_SelectedColorChanged(object sender, EventArgs e)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(m_BaseColorScheme, clpRenkler.SelectedColor);
            // Only a confirmed selection updates argbRenk and so reaches the Kullanici table on
            // closing.
            OrtakDegerler.argbRenk = clpRenkler.SelectedColor.ToArgb();
        }
        #endregion

		#endregion

		#region Form çıkış kodu
		//Form çıkış kodu
        private void frmAnaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A value of 0 skips the save, so the user's stored colour stays unchanged unless
                // argbRenk holds a non-zero value.
                if (OrtakDegerler.argbRenk != 0)
                {
                    // The colour is stored as the text of the signed ARGB integer.
                    komut.CommandText = "update Kullanici set Renk='" + OrtakDegerler.argbRenk.ToString() + "' where KullaniciID=" + OrtakDegerler.KullaniciIDOrtak;
                    komut.Connection = con;
                    con.Open();
                    komut.ExecuteNonQuery();
                    con.Close();
                }

            }
            catch
            {
                // On any failure the connection is closed and the shared connection error text is
                // shown, but closing continues.
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The port is closed and the process ended whether or not the colour save succeeded.
            portum.Close();
            Environment.Exit(0);
        }
		#endregion

		#region Genel kullanım kodları

        private void frmAnaForm_Load(object sender, EventArgs e)
        {
			//Pil durumu kontrol
            if (OrtakDegerler.klmPil > 0)
            {
                // Segments light up to the ceiling of klmPil divided by 10, capped at ten. For
                // example, 35 falls in the 30–40 band and sets pil1 to pil4; 95 sets all ten. A
                // value of 0 or below shows no label and no segments.
                lblPil.Text = "Pil Durumu: %" + OrtakDegerler.klmPil;
                if (OrtakDegerler.klmPil <= 10)
                    pil1.Value = 1;
                else if (OrtakDegerler.klmPil > 10 && OrtakDegerler.klmPil <= 20)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 20 && OrtakDegerler.klmPil <= 30)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 30 && OrtakDegerler.klmPil <= 40)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 40 && OrtakDegerler.klmPil <= 50)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 50 && OrtakDegerler.klmPil <= 60)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 60 && OrtakDegerler.klmPil <= 70)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 70 && OrtakDegerler.klmPil <= 80)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                    pil8.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 80 && OrtakDegerler.klmPil <= 90)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                    pil8.Value = 1;
                    pil9.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 90)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                    pil8.Value = 1;
                    pil9.Value = 1;
                    pil10.Value = 1;
                }

            }

			//Sabit ekran ayarlarının set edilmesi
            YuklemeEnable(false, true);
            // YuklemeEnable(false, true) here and YuklemeEnable(true, false) at the end bracket
            // the whole load sequence.
            timer1.Start();
            // Permissions are applied before the database work, so the menus match the user's
            // groups even if the load later exits on an error.
            Yetkiler();

            komut.Connection = con;
            con.Open();
            // A port name already present in OrtakDegerler is written to every Firma row first, so
            // the SELECT below reads it back rather than an older stored name.
            if (!String.IsNullOrEmpty(OrtakDegerler.portAdi))
            {
                komut.CommandText = "Update Firma set Portu=?";
                komut.Parameters.Clear();
                komut.Parameters.AddWithValue("@Portu", OrtakDegerler.portAdi);
                komut.ExecuteNonQuery();
                komut.Parameters.Clear();
            }
            // The SELECT runs on the same open connection, with parameters cleared so the earlier
            // @Portu value is not carried into it.
            komut.CommandText = "Select Portu,SilisinMiKayit,ProxPen from Firma";
            try
            {
                dr = komut.ExecuteReader();
                // Every row overwrites the shared values, so if Firma holds several rows, the last
                // row read wins.
                while (dr.Read())
                {
                    OrtakDegerler.portAdi = dr[0].ToString();
                    // Convert.ToBoolean throws on a DBNull column, which sends control to the
                    // catch block below.
                    OrtakDegerler.silisinmi = Convert.ToBoolean(dr[1]);
                    OrtakDegerler.prox = Convert.ToBoolean(dr[2]);
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failure reading Firma ends the process, because the port name and option flags
                // are needed for everything after this point.
                Environment.Exit(0);
            }

            // The three literal names select the preset schemes that match the black, blue and
            // silver buttons; any other colour is blended onto m_BaseColorScheme, as in the colour
            // picker.
            switch (OrtakDegerler.renk.Name)
            {
                case "ff000000": RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(eOffice2007ColorScheme.Black); break;
                case "ff0000ff": RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(eOffice2007ColorScheme.Blue); break;
                case "ffc0c0c0": RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(eOffice2007ColorScheme.Silver); break;
                default: RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(m_BaseColorScheme, OrtakDegerler.renk); break;
            }
            //Port ayarlama işlemi
            portum.PortName = OrtakDegerler.portAdi;
            // The port is set to 9600 baud, no parity, 8 data bits and one stop bit; it is only
            // configured here and is not opened in this method.
            portum.BaudRate = 9600;
            portum.Parity = Parity.None;
            portum.DataBits = 8;
            portum.StopBits = StopBits.One;

            // These labels depend on OrtakDegerler.prox, so they must come after the Firma query
            // that sets it.
            btnTomTanim.Text = (OrtakDegerler.prox ? "PROX" : "TOM") + " Tanımlama";
            bexTomTanim.Text = (OrtakDegerler.prox ? "PROX" : "TOM") + " Tanımlama";
            bbtTomTanim.TooltipText = (OrtakDegerler.prox ? "PROX" : "TOM") + " Tanımlama";

            bexAkilliListesi.Text = btnAKTomListesi.Text = "Akıllı Kalem'deki " + (OrtakDegerler.prox ? "PROX" : "TOM") + " Listesi";

            // The default report range is yesterday through today, taken from the local date at
            // load time.
            OrtakDegerler.basTrh = DateTime.Today.AddDays(-1);
            OrtakDegerler.bitisTrh = DateTime.Today;
            toolTipTarih.SetToolTip(lblSaat, DateTime.Now.ToLongDateString());

            // The transfer progress bar and record counter start hidden.
            progressBar1.Visible = false;
            lblKytCnt.Visible = false;
            YuklemeEnable(true, false);
        }
		#endregion

		#region Kullanıcı gruplarına göre yetki atanması
        /// <summary>
        /// Maps the five OrtakDegerler permission flags onto the ribbon buttons, explorer panels
        /// and bubble tabs. Settings controls are disabled, while whole tab groups are hidden when
        /// their flag is false.
        /// </summary>
        private void Yetkiler()
        {
            //Disable menu buttons according to user group
            btnFirmaKullanici.Enabled = OrtakDegerler.ayarlar;
            btnHaberPort.Enabled = OrtakDegerler.ayarlar;

            // Each of these numbered ribbon items follows one permission flag: definitions, pen
            // features, reports and tools, in that order.
            buttonItem13.Enabled = OrtakDegerler.tanimlar;

            buttonItem18.Enabled = OrtakDegerler.akplus;

            buttonItem25.Enabled = OrtakDegerler.raporlar;

            buttonItem32.Enabled = OrtakDegerler.araclar;

            bexFirmaKullanici.Enabled = OrtakDegerler.ayarlar;
            bexHabPort.Enabled = OrtakDegerler.ayarlar;
            bexVeriTabani.Enabled = OrtakDegerler.ayarlar;
            bexKontrolEden.Enabled = OrtakDegerler.ayarlar;

            expTanimlar.Enabled = OrtakDegerler.tanimlar;
            expAKPlus.Enabled = OrtakDegerler.akplus;
            expArac.Enabled = OrtakDegerler.araclar;
            expGuvenlikGrv.Enabled = OrtakDegerler.raporlar;

            bbtFirmaKullanici.Enabled = OrtakDegerler.ayarlar;
            bbtHabPort.Enabled = OrtakDegerler.ayarlar;

            // Bubble bar tabs are hidden rather than disabled, so a user without a permission does
            // not see that group at all.
            BBTTanimlar.Visible = OrtakDegerler.tanimlar;
            BBTAKPlus.Visible = OrtakDegerler.akplus;
            BBTArac.Visible = OrtakDegerler.araclar;
            BBTGuvGor.Visible = OrtakDegerler.raporlar;



        }
		#endregion

		#region Threat ayarlamaları
        /// <summary>
        /// Runs kytAkt on the UI thread: it touches the window's controls, and the pen read's
        /// Application.DoEvents keeps the window painted meanwhile. The menus stay disabled until
        /// it ends, so a second transfer cannot start during one.
        /// </summary>
        private void KayitAktar()
        {
            kytAkt();
        }
		#endregion
    }
}
