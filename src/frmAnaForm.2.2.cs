using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;


namespace AK_D2
{
    public partial class frmAnaForm : Form
    {
        /// <summary>
        /// Designer-managed container of components; released when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The connection is built from OrtakDegerler.conString once, when the form is created. A
        /// database path changed later in FrmVeriTabani does not reach this object.
        /// </summary>
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString); //Bağlantı nesnesi
        /// <summary>
        /// A single command object created with the form.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        public frmAnaForm()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;

            // Turns off the cross-thread check on this form's controls, so code on another thread
            // can append to txtAna without marshalling back through Invoke.
            CheckForIllegalCrossThreadCalls = false;
        }

        private void btnFirmaKullanici_Click(object sender, EventArgs e)
        {
            FrmAdiDegisikligi frm = new FrmAdiDegisikligi();
            frm.ShowDialog();
            // Each dialog reports its outcome only through the shared OrtakDegerler.tamammi flag.
            // The flag must be read right after ShowDialog returns, before another dialog can
            // overwrite it.
            if (OrtakDegerler.tamammi)
            {
                this.txtAna.Text += "\nFirma adı '" + OrtakDegerler.FirmaAdiOrtak + "' olarak değiştirildi";
            }
            else this.txtAna.Text += "\nİşlem iptal edildi...";
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process at once with code 0. The menu handler uses
            // Application.Exit instead, which lets forms close normally.
            Environment.Exit(0);
        }

        private void btnTomTanim_Click(object sender, EventArgs e)
        {
            // Each action handler first appends a start line to txtAna, then reports the dialog's
            // result. The log grows for the whole session until btnPencereTemizle_Click clears it.
            txtAna.Text += "\n\nTOM tanımlama başlatılıyor...";
            FrmTomTanitimi frm = new FrmTomTanitimi();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                txtAna.Text += "\nTOM tanımlamalar başarıyla güncellendi...";
            }
            else txtAna.Text += "\nTOM tanımlama islemi iptal edildi...";
        }

        private void btnSofor_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nŞöförler uygulaması başlatılıyor...";
            FrmSofor frm = new FrmSofor();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nŞöförler güncellendi...";
            else txtAna.Text += "\nŞöförler uygulaması iptal edildi";
        }

        private void btnGuzergah_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nGüzergahlar uygulaması başlatılıyor";
            FrmGuzergah frm = new FrmGuzergah();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nGüzergahlar güncellendi...";
            else txtAna.Text += "\nGüzergahlar uygulaması iptal edildi";
        }

        private void btnHaberPort_Click(object sender, EventArgs e)
        {
            this.txtAna.Text += "\nHaberleşme Portu Ayarları başlatılıyor...";
            FrmPortAra frm = new FrmPortAra();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                // OrtakDegerler.portAdi is shown only on success. On cancel the old port name
                // stays in force.
                this.txtAna.Text += "\nHaberleşme Portu '" + OrtakDegerler.portAdi + "' olarak ayarlandı";
            }
            else this.txtAna.Text += "\nİşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }

        private void btnTurTanimlar_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nTur Tanımlama işlemi başlatılıyor...";
            FrmTurTanimlama frm = new FrmTurTanimlama();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nTur Tanımları başarıyla güncellendi...";
            else txtAna.Text += "\nTur Tanımlama işlemi iptal edildi...";
        }

        private void btnGorevliRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Raporu hazırlanıyor...";
            // OrtakDegerler.TarihGirTur chooses which report FrmTarihGiris builds. It must be set
            // before the form is created, since the form can only read it from this shared value.
            // The codes used in this file are 1 guard, 2 checkpoint, 3 event, 4 guard tour, 5 tour
            // errors, 6 unchecked points, 7 vehicle in-out, 8 vehicle in, 9 vehicle out, 10
            // driver, 11 route, 12 error statistics.
            OrtakDegerler.TarihGirTur = 1;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Raporu";
            frm.ShowDialog();
            // This line is added once the date form closes, whether a report was printed or the
            // form was cancelled.
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnNoktaRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Noktası Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 2;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Noktası Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnOlayRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nOlay Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 3;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Olay Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnGorevliTurRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Tur Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 4;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnGorevliHataRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Tur Hataları Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 5;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Hataları Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnNotKntRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nKontrol Edilmeyen Noktalar Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 6;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Kontrol Edilmeyen Noktalar Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        /// <summary>
        /// Opens the vehicle record editor with no log line and no check of tamammi.
        /// </summary>
        private void btnAracDuzelt_Click(object sender, EventArgs e)
        {
            FrmAracKayitDuzelt frm = new FrmAracKayitDuzelt();
            frm.ShowDialog();
        }

        private void btnAracGirCikRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nAraç giriş-çıkış Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 7;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş-Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnAracGirisRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nAraç giriş Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 8;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnAracCikisRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nAraç çıkış Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 9;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnSoforRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nŞöför Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 10;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Şöför Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnGuzergahRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\nGüzergah Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 11;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güzergah Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnHakkinda_Click(object sender, EventArgs e)
        {
            FrmHakkinda frm = new FrmHakkinda();
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnSaatTarih_Click(object sender, EventArgs e)
        {
            FrmSaatTarih frm = new FrmSaatTarih();
            // The start line is written before ShowDialog, so it appears before the dialog's own
            // work begins. tamammi false is reported as an error, not as a cancel.
            txtAna.Text += "\nAkıllı Kalem'in saat ve tarihi okunuyor...";
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nAkıllı Kalem'in saat ve tarih işlemi başarıyla sonlandı";
            else txtAna.Text += "\nİşlem sırasında hata oluştu";
        }

        private void btnKalemNo_Click(object sender, EventArgs e)
        {
            this.txtAna.Text += "\n\nAkıllı Kalem Numarası okunuyor...";

            // The port name is read again from OrtakDegerler on every click, so a port chosen in
            // FrmPortAra applies from the next read onward.
            portum.PortName = OrtakDegerler.portAdi;
            try
            {
                // If Open throws, Close runs and the handler goes on to KalemAra with the port
                // closed. A failed open shows up as the "hata oluştu" line, not as an exception.
                portum.Open();
            }
            catch (Exception)
            {
                portum.Close();
            }
            // The empty catch swallows every failure from KalemAra and from FrmKalemNo, so txtAna
            // gets no line for those cases.
            try
            {
                // KalemAra gets the port even when Open failed above. Its result decides the
                // branch, and on success the pen number is written straight into
                // OrtakDegerler.klmNo through the ref parameter.
                if (KalemHaberlesme.KalemAra(portum, ref OrtakDegerler.klmNo, out OrtakDegerler.hataMesaji))
                {
                    // The port is closed before FrmKalemNo opens, so the dialog can open the same
                    // serial port for itself.
                    portum.Close();
                    FrmKalemNo frm = new FrmKalemNo();
                    frm.ShowDialog();
                    if (OrtakDegerler.tamammi)
                    {
                        this.txtAna.Text += "\nAkıllı Kalem numarası " + OrtakDegerler.klmNo + " olarak güncellendi";

                    }
                    else this.txtAna.Text += "\nİşlem iptal edildi";
                }
                else this.txtAna.Text += "\nAkıllı Kalem No okurken hata oluştu";
            }
            catch
            {
            }
        }

        private void btnSilme_Click(object sender, EventArgs e)
        {
            // The pen is erased only when the user answers OK. The false argument is passed on
            // unchanged to KayitSilme.
            if (MessageBox.Show("Akıllı Kalemdeki tüm verileri silmek istediğinize eminmisiniz?", "VERİ SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) KayitSilme(false);
        }

        private void btnAkOgret_Click(object sender, EventArgs e)
        {
            this.txtAna.Text += "\n\nAkıllı Kaleme TOMlar tanıtılıyor...";
            // The pen reading, teaching and erasing work happens in AkilliKalemeOgret, TomListesi,
            // KayitAktar and KayitSilme. The ribbon and menu handlers share these methods.
            AkilliKalemeOgret();
        }

        private void btnAKTomListesi_Click(object sender, EventArgs e)
        {
            TomListesi();
        }

        private void btnKayitAktarim_Click(object sender, EventArgs e)
        {
            KayitAktar();
        }

        private void btnPencereTemizle_Click(object sender, EventArgs e)
        {
            // Clears only the on-screen log. Nothing is saved anywhere else.
            this.txtAna.Text = "";
        }

        private void btnHataIstatik_Click(object sender, EventArgs e)
        {
            // Code 12 builds the error statistics report. This button writes nothing to txtAna,
            // while its menu twin adds a closing line.
            OrtakDegerler.TarihGirTur = 12;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Hata İstatistikleri";
            frm.ShowDialog();
        }

        private void btnSaatGoster_Click(object sender, EventArgs e)
        {
            // Toggles the clock label. Each click flips Visible between true and false.
            if (this.lblSaat.Visible == true)
                lblSaat.Visible = false;
            else lblSaat.Visible = true;
        }

        private void btnNasil_Click(object sender, EventArgs e)
        {
            FrmNasil frm = new FrmNasil();
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void btnVeriTabani_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\nVeritabanı yolu başlatılıyor...";
            FrmVeriTabani frm = new FrmVeriTabani();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nYeni yolunuz kaydedildi.";
            else txtAna.Text += "\nİşlem iptal edildi.";
        }

        private void btnAyarlar_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\nAyarlar başlatılıyor...";
            frmAyarlar frm = new frmAyarlar();
            frm.ShowDialog();
            // Runs after frmAyarlar closes, whatever its result. The choice between ProxYap and
            // SmartYap depends only on OrtakDegerler.prox, not on tamammi.
            if (OrtakDegerler.prox)
            {
                ProxYap();
            }
            else
            {
                SmartYap();
            }
            if (OrtakDegerler.tamammi) txtAna.Text += "\nAyarlarınız  güncellendi.";
            else txtAna.Text += "\nİşlem iptal edildi.";
        }

        private void btnKontrolEden_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\nRaporları kontrol eden kişi ayarları başlatılıyor...";
            FrmKontrolEden frm = new FrmKontrolEden();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                this.txtAna.Text += "\nRaporları kontrol eden '" + OrtakDegerler.kntEden + "' olarak ayarlandı.";
            }
            else this.txtAna.Text += "\nİşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }

        /// <summary>
        /// Menu version of the settings action. It only reports the result and does not call
        /// ProxYap or SmartYap, so a change to OrtakDegerler.prox made here is not applied until
        /// btnAyarlar_Click runs.
        /// </summary>
        private void bbtAyr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\nAyarlar başlatılıyor...";
            frmAyarlar frm = new frmAyarlar();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nAyarlarınız  güncellendi.";
            else txtAna.Text += "\nİşlem iptal edildi.";
        }

        private void bbtHabPort_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            this.txtAna.Text += "\nHaberleşme Portu Ayarları başlatılıyor...";
            FrmPortAra frm = new FrmPortAra();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                this.txtAna.Text += "\nHaberleşme Portu '" + OrtakDegerler.portAdi + "' olarak ayarlandı";
            }
            else this.txtAna.Text += "\nİşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }

        private void bbtCikis_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Application.Exit closes the forms through the normal message loop, unlike the ribbon
            // button, which ends the process with Environment.Exit.
            Application.Exit();
        }

        private void bbtTomTanim_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nTOM tanımlama başlatılıyor...";
            FrmTomTanitimi frm = new FrmTomTanitimi();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                txtAna.Text += "\nTOM tanımlamalar başarıyla güncellendi...";
            }
            else txtAna.Text += "\nTOM tanımlama islemi iptal edildi...";
        }

        private void bbtTurTanim_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nTur Tanımlama işlemi başlatılıyor...";
            FrmTurTanimlama frm = new FrmTurTanimlama();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                txtAna.Text += "\nTur Tanımları başarıyla güncellendi...";
            }
            else txtAna.Text += "\nTur Tanımlama işlemi iptal edildi...";
        }

        private void bbtGuvGorRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 1;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtGuvNokRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Noktası Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 2;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Noktası Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtOlayRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nOlay Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 3;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Olay Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtGuvTurRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Tur Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 4;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtGuvHataRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüvenlik Görevlisi Tur Hataları Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 5;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Hataları Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtUnKontrolRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nKontrol Edilmeyen Noktalar Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 6;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Kontrol Edilmeyen Noktalar Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtHataIstatik_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            OrtakDegerler.TarihGirTur = 12;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Hata İstatistikleri";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtKayitDuzelt_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            FrmAracKayitDuzelt frm = new FrmAracKayitDuzelt();
            frm.ShowDialog();
        }

        private void bbtAracGirCikRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nAraç giriş-çıkış Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 7;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş-Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtAracGirRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nAraç giriş Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 8;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtAracCikRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nAraç çıkış Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 9;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtSfrRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nŞöför Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 10;
            // Unlike btnSoforRpr_Click, the date form's title is not set here, so the form keeps
            // its default caption.
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtGuzergahRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            OrtakDegerler.TarihGirTur = 11;
            // There is no start line in txtAna and no title here. TarihGirTur 11 is the same code
            // as bbtGzgRpr_Click and btnGuzergahRpr_Click.
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.ShowDialog();
            txtAna.Text += "\nUygulama başarıyla sonlandı";
        }

        private void bbtFirmaKullanici_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            FrmAdiDegisikligi frm = new FrmAdiDegisikligi();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                this.txtAna.Text += "\nFirma adı '" + OrtakDegerler.FirmaAdiOrtak + "' olarak değiştirildi";
            }
            else this.txtAna.Text += "\nİşlem iptal edildi...";
        }

        private void bbtSofor_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nŞöförler uygulaması başlatılıyor...";
            FrmSofor frm = new FrmSofor();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nŞöförler güncellendi...";
            else txtAna.Text += "\nŞöförler uygulaması iptal edildi";
        }

        private void bbtGzgRpr_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüzergah Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 11;
            // Same report code 11 as bbtGuzergahRpr_Click, but this handler writes only the start
            // line and no closing line.
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.ShowDialog();
        }

        private void bbtSaatTarih_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            FrmSaatTarih frm = new FrmSaatTarih();
            txtAna.Text += "\nAkıllı Kalem'in saat ve tarihi okunuyor...";
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nAkıllı Kalem'in saat ve tarih işlemi başarıyla sonlandı";
            else txtAna.Text += "\nİşlem sırasında hata oluştu";
        }

        private void bbtKalemNo_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            this.txtAna.Text += "\n\nAkıllı Kalem Numarası okunuyor...";

            // Unlike btnKalemNo_Click, this menu handler does not set PortName from
            // OrtakDegerler.portAdi. It uses whatever name portum already holds, and the KalemAra
            // call below has no try block around it.
            try
            {
                portum.Open();
            }
            catch (Exception)
            {
                portum.Close();
            }
            // Any exception from KalemAra here is not caught in this handler.
            if (KalemHaberlesme.KalemAra(portum, ref OrtakDegerler.klmNo, out OrtakDegerler.hataMesaji))
            {
                portum.Close();
                FrmKalemNo frm = new FrmKalemNo();
                frm.ShowDialog();
                if (OrtakDegerler.tamammi)
                {
                    this.txtAna.Text += "\nAkıllı Kalem numarası " + OrtakDegerler.klmNo + " olarak güncellendi";

                }
                else this.txtAna.Text += "\nİşlem iptal edildi";
            }
            else this.txtAna.Text += "\nAkıllı Kalem No okurken hata oluştu";
        }

        private void bbtKayitAktarim_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            KayitAktar();
        }

        private void bbtGuzergah_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\n\nGüzergahlar uygulaması başlatılıyor";
            FrmGuzergah frm = new FrmGuzergah();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nGüzergahlar güncellendi...";
            else txtAna.Text += "\nGüzergahlar uygulaması iptal edildi";
        }

        private void bbtAkilliOgret_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            this.txtAna.Text += "\n\nAkıllı Kaleme TOMlar tanıtılıyor...";
            AkilliKalemeOgret();
        }

        private void bbtAkilliListesi_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            TomListesi();
        }

        private void bbtSilme_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (MessageBox.Show("Akıllı Kalemdeki tüm verileri silmek istediğinize eminmisiniz?", "VERİ SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) KayitSilme(false);
        }

        private void bbtVeriTabani_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\nVeritabanı yolu başlatılıyor...";
            FrmVeriTabani frm = new FrmVeriTabani();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi) txtAna.Text += "\nYeni yolunuz kaydedildi.";
            else txtAna.Text += "\nİşlem iptal edildi.";
        }

        private void bbtKontrolEden_Click(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            txtAna.Text += "\nRaporları kontrol eden kişi ayarları başlatılıyor...";
            FrmKontrolEden frm = new FrmKontrolEden();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi)
            {
                this.txtAna.Text += "\nRaporları kontrol eden '" + OrtakDegerler.kntEden + "' olarak ayarlandı.";
            }
            else this.txtAna.Text += "\nİşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }

        private void btnSiyah_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
            // The stored colour follows the named preset, so a later read of argbRenk matches the
            // Black scheme.
            OrtakDegerler.argbRenk = System.Drawing.Color.Black.ToArgb();
        }

        private void btnMavi_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue);
            OrtakDegerler.argbRenk = System.Drawing.Color.Blue.ToArgb();
        }

        private void btnGri_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver);
            OrtakDegerler.argbRenk = System.Drawing.Color.Silver.ToArgb();
        }

        private void clpRenkler_ColorPreview(object sender, DevComponents.DotNetBar.ColorPreviewEventArgs e)
        {
            // A preview recolours the ribbon live but leaves OrtakDegerler.argbRenk as it is. Only
            // a confirmed selection below stores the colour.
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(m_BaseColorScheme, e.Color);
        }

        private void clpRenkler_ExpandChange(object sender, EventArgs e)
        {
            if (this.clpRenkler.Expanded)
            {
                // The colour scheme in effect when the picker opens is stored in
                // m_BaseColorScheme. Preview and selection then tint that scheme, not one that has
                // already been tinted.
                m_BaseColorScheme = (((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.InitialColorScheme);
            }
        }

        private void clpRenkler_SelectedColorChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(m_BaseColorScheme, clpRenkler.SelectedColor);
            // Stores the chosen colour as an ARGB int so it can be kept in the shared settings.
            // For example, Color.Black.ToArgb() gives -16777216, which is 0xFF000000 read as a
            // signed int.
            OrtakDegerler.argbRenk = clpRenkler.SelectedColor.ToArgb();
        }
    }
}
