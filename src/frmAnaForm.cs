/*
 * Main window that routes each menu, side-panel and bubble-bar action to a modal dialog, a pen
 * operation or a report, and keeps a running log in txtAna. Dialogs pass results back through
 * static OrtakDegerler members, not return values. Most handlers read OrtakDegerler.tamammi after
 * ShowDialog to pick a success or cancel line. Report handlers set OrtakDegerler.TarihGirTur
 * first, so the one date-range dialog FrmTarihGiris serves twelve report kinds. Pen reads go
 * through the portum serial port, and the tag list report runs two queries on the shared OLE DB
 * connection before filling OrtakDegerler.lstTomlar for a Crystal Reports viewer.
 */
using System;
using ColorProgressBar;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;
using System.Threading;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Linq;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Imaging;
namespace AK_D2
{
    public partial class frmAnaForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// One connection, built from the shared connection string when the form is created, serves
        /// every query here. It has to be closed again before the next Open call, because opening
        /// an already open OleDbConnection throws.
        /// </summary>
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Shared command whose Connection and CommandText are set again by each query. The
        /// connection allows only one open reader at a time, so the previous reader must be closed
        /// before the next ExecuteReader.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        OleDbDataReader dr;
        string pilD;
        /// <summary>
        /// Filled by reference by the pen-number read in btnKalemNo_Click, then copied into
        /// OrtakDegerler.klmNo for FrmKalemNo.
        /// </summary>
        int kalemNo;
        eOffice2007ColorScheme m_BaseColorScheme = eOffice2007ColorScheme.Blue;
        #region KAMERA DEGISKENLERI
        string bekciTomID;
        /// <summary>Set by ZenvoroDosyadanAl when a line of its file failed to import.</summary>
        bool satirHatasi;
        string olayNoktaID;
        int kayitSayisi = 0;
        string okunan;
        string rTrh;
        int ttBekleme = 0;
        DateTime startTime = new DateTime();
        System.Threading.Timer tmThd;
        string gcTomID;
        bool gcYon = false;
        int olan = 0;
        int tomAdet = 0;
        #endregion
        private DevComponents.DotNetBar.PanelEx AnaPanel;
        private DevComponents.DotNetBar.BubbleButton bubbleButton4;
        private DevComponents.DotNetBar.BubbleButton bubbleButton3;
        private DevComponents.DotNetBar.BubbleButton bubbleButton2;
        private DevComponents.DotNetBar.BubbleButton bubbleButton1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton5;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton6;
        private DevComponents.DotNetBar.BubbleBar BubBarUst;
        private DevComponents.DotNetBar.BubbleBarTab BBTAyarlar;
        private DevComponents.DotNetBar.BubbleBarTab BBTAKPlus;
        private DevComponents.DotNetBar.BubbleButton bbtFirmaKullanici;
        private DevComponents.DotNetBar.BubbleButton bbtHabPort;
        private DevComponents.DotNetBar.BubbleButton bbtCikis;
        private DevComponents.DotNetBar.BubbleBarTab BBTTanimlar;
        private DevComponents.DotNetBar.BubbleBarTab BBTGuvGor;
        private DevComponents.DotNetBar.BubbleBarTab BBTArac;
        private DevComponents.DotNetBar.BubbleButton bbtTomTanim;
        private DevComponents.DotNetBar.BubbleButton bbtSofor;
        private DevComponents.DotNetBar.BubbleButton bbtGuzergah;
        private DevComponents.DotNetBar.BubbleButton bbtTurTanim;
        private DevComponents.DotNetBar.BubbleButton bbtAkilliOgret;
        private DevComponents.DotNetBar.BubbleButton bbtAkilliListesi;
        private DevComponents.DotNetBar.BubbleButton bbtKayitAktarim;
        private DevComponents.DotNetBar.BubbleButton bbtSilme;
        private DevComponents.DotNetBar.BubbleButton bbtSaatTarih;
        private DevComponents.DotNetBar.BubbleButton bbtKalemNo;
        private DevComponents.DotNetBar.BubbleButton bbtGuvGorRpr;
        private DevComponents.DotNetBar.BubbleButton bbtGuvNokRpr;
        private DevComponents.DotNetBar.BubbleButton bbtOlayRpr;
        private DevComponents.DotNetBar.BubbleButton bbtGuvTurRpr;
        private DevComponents.DotNetBar.BubbleButton bbtGuvHataRpr;
        private DevComponents.DotNetBar.BubbleButton bbtUnKontrolRpr;
        private DevComponents.DotNetBar.BubbleButton bbtKayitDuzelt;
        private DevComponents.DotNetBar.BubbleButton bbtAracGirCikRpr;
        private DevComponents.DotNetBar.BubbleButton bbtAracGirRpr;
        private DevComponents.DotNetBar.BubbleButton bbtAracCikRpr;
        private DevComponents.DotNetBar.BubbleButton bbtSfrRpr;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ExpandablePanel expAyarlar;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ItemPanel ıtemPanel1;
        private DevComponents.DotNetBar.ButtonItem bexFirmaKullanici;
        private DevComponents.DotNetBar.ButtonItem bexHabPort;
        private DevComponents.DotNetBar.ItemPanel ıtemPanel3;
        private DevComponents.DotNetBar.ButtonItem bexAkilliOgret;
        private DevComponents.DotNetBar.ButtonItem bexAkilliListesi;
        private DevComponents.DotNetBar.ButtonItem bexKayitAktarim;
        private DevComponents.DotNetBar.ButtonItem bexSilme;
        private DevComponents.DotNetBar.ButtonItem bexSaatTarih;
        private DevComponents.DotNetBar.ButtonItem bexKalemNo;
        private DevComponents.DotNetBar.ExpandablePanel expTanimlar;
        private DevComponents.DotNetBar.ItemPanel ıtemPanel2;
        private DevComponents.DotNetBar.ButtonItem bexTomTanim;
        private DevComponents.DotNetBar.ButtonItem bexSofor;
        private DevComponents.DotNetBar.ButtonItem bexGuzergah;
        private DevComponents.DotNetBar.ButtonItem bexTurTanim;
        private DevComponents.DotNetBar.ButtonItem bexCikis;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem btnFirmaKullanici;
        private DevComponents.DotNetBar.ButtonItem btnHaberPort;
        private DevComponents.DotNetBar.ButtonItem btnCikis;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem btnTomTanim;
        private DevComponents.DotNetBar.ButtonItem btnSofor;
        private DevComponents.DotNetBar.ButtonItem btnGuzergah;
        private DevComponents.DotNetBar.ButtonItem btnTurTanimlar;
        private DevComponents.DotNetBar.ButtonItem btnAkOgret;
        private DevComponents.DotNetBar.ButtonItem btnAKTomListesi;
        private DevComponents.DotNetBar.ButtonItem btnKayitAktarim;
        private DevComponents.DotNetBar.ButtonItem btnSilme;
        private DevComponents.DotNetBar.ButtonItem btnSaatTarih;
        private DevComponents.DotNetBar.ButtonItem btnKalemNo;
        private DevComponents.DotNetBar.ButtonItem buttonItem25;
        private DevComponents.DotNetBar.ButtonItem btnGorevliRpr;
        private DevComponents.DotNetBar.ButtonItem btnNoktaRpr;
        private DevComponents.DotNetBar.ButtonItem btnOlayRpr;
        private DevComponents.DotNetBar.ButtonItem btnGorevliTurRpr;
        private DevComponents.DotNetBar.ButtonItem btnGorevliHataRpr;
        private DevComponents.DotNetBar.ButtonItem btnNotKntRpr;
        private DevComponents.DotNetBar.ButtonItem buttonItem32;
        private DevComponents.DotNetBar.ButtonItem btnAracDuzelt;
        private DevComponents.DotNetBar.ButtonItem buttonItem34;
        private DevComponents.DotNetBar.ButtonItem btnAracGirCikRpr;
        private DevComponents.DotNetBar.ButtonItem btnAracGirisRpr;
        private DevComponents.DotNetBar.ButtonItem btnAracCikisRpr;
        private DevComponents.DotNetBar.ButtonItem btnSoforRpr;
        private DevComponents.DotNetBar.ButtonItem btnGuzergahRpr;
        private DevComponents.DotNetBar.ButtonItem buttonItem40;
        private DevComponents.DotNetBar.ButtonItem btnPencereTemizle;
        private DevComponents.DotNetBar.ButtonItem btnSaatGoster;
        private DevComponents.DotNetBar.ButtonItem buttonItem49;
        private DevComponents.DotNetBar.ButtonItem btnHakkinda;
        private DevComponents.DotNetBar.ButtonItem buttonItem51;
        private DevComponents.DotNetBar.ButtonItem buttonItem52;
        private DevComponents.DotNetBar.ButtonItem buttonItem53;
        private DevComponents.DotNetBar.ButtonItem buttonItem54;
        private DevComponents.DotNetBar.ButtonItem btnNasil;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.ButtonItem btnRenk;
        private DevComponents.DotNetBar.ColorPickerDropDown clpRenkler;
        private DevComponents.DotNetBar.ButtonItem btnSiyah;
        private DevComponents.DotNetBar.ButtonItem btnMavi;
        private DevComponents.DotNetBar.ButtonItem btnGri;
        private DevComponents.DotNetBar.BubbleButton bbtGuzergahRpr;
        private DevComponents.DotNetBar.BubbleButton bbtGzgRpr;
        private System.Windows.Forms.Timer timer1;
        public DevComponents.DotNetBar.LabelX txtAna;
        private DevComponents.DotNetBar.ButtonItem btnHataIstatik;
        private DevComponents.DotNetBar.BubbleButton bbtHataIstatik;
        private System.Windows.Forms.Label lblSaat;
        private System.Windows.Forms.ToolTip toolTipTarih;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton7;
        private DevComponents.DotNetBar.BubbleButton bubbleButton8;
        /// <summary>
        /// Serial port used to talk to the pen. Its PortName is assigned from OrtakDegerler.portAdi
        /// just before each read, so a port chosen in FrmPortAra applies to the next pen operation
        /// without a restart.
        /// </summary>
        private System.IO.Ports.SerialPort portum;
        protected internal System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label lblKytCnt;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private DevComponents.DotNetBar.BubbleButton bubbleButton9;
        private DevComponents.DotNetBar.ButtonItem btnProx;
        private DevComponents.DotNetBar.ButtonItem btnSmart;
        private DevComponents.DotNetBar.ExpandablePanel expArac;
        private DevComponents.DotNetBar.ItemPanel ıtemPanel5;
        private DevComponents.DotNetBar.ButtonItem bexKayitDuzelt;
        private DevComponents.DotNetBar.ButtonItem bexAracGirCikRpr;
        private DevComponents.DotNetBar.ButtonItem bexAracGirRpr;
        private DevComponents.DotNetBar.ButtonItem bexAracCikRpr;
        private DevComponents.DotNetBar.ButtonItem bexSfrRpr;
        private DevComponents.DotNetBar.ButtonItem bexGuzergahRpr;
        private DevComponents.DotNetBar.ExpandablePanel expGuvenlikGrv;
        private DevComponents.DotNetBar.ItemPanel ıtemPanel4;
        private DevComponents.DotNetBar.ButtonItem bexGuvGorRpr;
        private DevComponents.DotNetBar.ButtonItem bexGuvNokRpr;
        private DevComponents.DotNetBar.ButtonItem bexOlayRpr;
        private DevComponents.DotNetBar.ButtonItem bexGuvTurRpr;
        private DevComponents.DotNetBar.ButtonItem bexHataIstatik;
        private DevComponents.DotNetBar.ButtonItem bexUnKontrolRpr;
        private DevComponents.DotNetBar.ButtonItem bexGuvHataRpr;
        private DevComponents.DotNetBar.ButtonItem btnAyarlar;
        private DevComponents.DotNetBar.ButtonItem bexAyarlar;
        private DevComponents.DotNetBar.ButtonItem bexVeriTabani;
        private DevComponents.DotNetBar.ButtonItem bexKontrolEden;
        private DevComponents.DotNetBar.BubbleButton bbtAyr;
        private DevComponents.DotNetBar.ExpandablePanel expAKPlus;
        private DevComponents.DotNetBar.ExpandablePanel expAnaMenu;
        private DevComponents.DotNetBar.ButtonItem buttonItem18;
        private DevComponents.DotNetBar.Bar MenuBar;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private ColorProgressBar.ColorProgressBar pil1;
        private ColorProgressBar.ColorProgressBar pil9;
        private ColorProgressBar.ColorProgressBar pil8;
        private ColorProgressBar.ColorProgressBar pil7;
        private ColorProgressBar.ColorProgressBar pil6;
        private ColorProgressBar.ColorProgressBar pil5;
        private ColorProgressBar.ColorProgressBar pil4;
        private ColorProgressBar.ColorProgressBar pil3;
        private ColorProgressBar.ColorProgressBar pil2;
        private ColorProgressBar.ColorProgressBar pil10;
        private System.Windows.Forms.Label lblPil;
        private DevComponents.DotNetBar.ButtonX btnPil;
        public frmAnaForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;  
            // With this set to false, the form does not check which thread touches its controls,
            // so code running on another thread can write to them directly.
            CheckForIllegalCrossThreadCalls = false;
        }
       #region ----------MENU CAGIRMA----------------



        /// <summary>
        /// Opens the firm-name dialog. On success the log shows the name now held in
        /// OrtakDegerler.FirmaAdiOrtak, so the message reflects whatever that dialog stored there.
        /// </summary>
        private void btnFirmaKullanici_Click(object sender, EventArgs e)
        {
            FrmAdiDegisikligi frm = new FrmAdiDegisikligi();
            frm.ShowDialog();
            // The menu handlers share one pattern. They read OrtakDegerler.tamammi only after the
            // modal dialog has closed, and true gives the success line while anything else gives
            // the cancel line.
            if (OrtakDegerler.tamammi == true)
            {
                txtAna.Text += "\n" + "Firma adı '" + OrtakDegerler.FirmaAdiOrtak + "' olarak değiştirildi";
            }
            else
                txtAna.Text += "\n" + "İşlem iptal edildi...";
        }
        private void btnCikis_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the whole process with code 0 at once, so normal form-closing
            // events do not run.
            Environment.Exit(0); //Uygulamadan çıkış yaptık.
        }
        /// <summary>
        /// Tag setup dialog. The log gets a blank line and a start line first, then a result line
        /// chosen by tamammi.
        /// </summary>
        private void btnTomTanim_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\n" + "TOM tanımlama başlatılıyor...";
            FrmTomTanitimi frm = new FrmTomTanitimi();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
            {
                txtAna.Text += "\n" + "TOM tanımlamalar başarıyla güncellendi...";
            }
            else
                txtAna.Text += "\n" + "TOM tanımlama islemi iptal edildi...";
        }
        /// <summary>
        /// Driver setup dialog, using the same start line and tamammi result pattern as the tag
        /// setup.
        /// </summary>
        private void btnSofor_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\n" + "Şöförler uygulaması başlatılıyor...";
            FrmSofor frm = new FrmSofor();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
                txtAna.Text += "\n" + "Şöförler güncellendi...";
            else
                txtAna.Text += "\n" + "Şöförler uygulaması iptal edildi";
        }
        /// <summary>
        /// Route setup dialog, using the same start line and tamammi result pattern.
        /// </summary>
        private void btnGuzergah_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\n" + "Güzergahlar uygulaması başlatılıyor";
            FrmGuzergah frm = new FrmGuzergah();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
                txtAna.Text += "\n" + "Güzergahlar güncellendi...";
            else
                txtAna.Text += "\n" + "Güzergahlar uygulaması iptal edildi";
        }
        /// <summary>
        /// Port settings dialog. The chosen OrtakDegerler.portAdi is copied into portum.PortName
        /// and printed in the success line.
        /// </summary>
        private void btnHaberPort_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "Haberleşme Portu Ayarları başlatılıyor...";
            FrmPortAra frm = new FrmPortAra();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
            {
                portum.PortName = OrtakDegerler.portAdi;
                txtAna.Text += "\n" + "Haberleşme Portu '" + OrtakDegerler.portAdi + "' olarak ayarlandı";
            }
            else
                txtAna.Text += "\n" + "İşlem iptal edilidi. Eski ayarlarınız geçerli...";
        }
        /// <summary>
        /// Tour setup dialog, using the same start line and tamammi result pattern.
        /// </summary>
        private void btnTurTanimlar_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\n" + "Tur Tanımlama işlemi başlatılıyor...";
            FrmTurTanimlama frm = new FrmTurTanimlama();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
                txtAna.Text += "\n" + "Tur Tanımları başarıyla güncellendi...";
            else
                txtAna.Text += "\n" + "Tur Tanımlama işlemi iptal edildi...";
        }
        #endregion
        #region ----------RAPORLAMA----------------
        /// <summary>
        /// Each report handler keeps one order: set TarihGirTur, then create and show
        /// FrmTarihGiris, which chooses the report from that code. Setting it after ShowDialog
        /// would run the previous code's report. This one uses 1. The closing line is logged
        /// whether the user ran or cancelled the report, because no result is checked.
        /// </summary>
        private void btnGorevliRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Güvenlik Görevlisi Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 1;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 2, for the checkpoint report. The title set on the dialog is only its caption; the
        /// report kind comes from TarihGirTur alone.
        /// </summary>
        private void btnNoktaRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Güvenlik Noktası Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 2;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Noktası Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 3, for the incident report. Same set-code-then-show order as the other reports.
        /// </summary>
        private void btnOlayRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Olay Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 3;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Olay Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 4, for the guard tour report.
        /// </summary>
        private void btnGorevliTurRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Güvenlik Görevlisi Tur Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 4;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 5, for the guard tour errors report.
        /// </summary>
        private void btnGorevliHataRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Güvenlik Görevlisi Tur Hataları Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 5;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Tur Hataları Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 6, for the report on checkpoints that were not checked.
        /// </summary>
        private void btnNotKntRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Kontrol Edilmeyen Noktalar Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 6;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Kontrol Edilmeyen Noktalar Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        #endregion
        #region ---------------ARAC RAPORLARI------------
        /// <summary>
        /// Opens the vehicle record correction dialog. It writes no log line and reads no result
        /// flag.
        /// </summary>
        private void btnAracDuzelt_Click(object sender, EventArgs e)
        {
            FrmAracKayitDuzelt frm = new FrmAracKayitDuzelt();
            frm.ShowDialog();
        }
        /// <summary>
        /// Code 7, for the combined vehicle entry and exit report. Codes 7 to 11 are the vehicle
        /// group.
        /// </summary>
        private void btnAracGirCikRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Araç giriş-çıkış Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 7;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş-Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 8, for vehicle entries only.
        /// </summary>
        private void btnAracGirisRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Araç giriş Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 8;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Giriş Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 9, for vehicle exits only.
        /// </summary>
        private void btnAracCikisRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Araç çıkış Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 9;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Araç Çıkış Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 10, for the driver report.
        /// </summary>
        private void btnSoforRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Şöför Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 10;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Şöför Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        /// <summary>
        /// Code 11, for the route report. Code 12 is used by the error statistics handler further
        /// down.
        /// </summary>
        private void btnGuzergahRpr_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "\n" + "Güzergah Raporu hazırlanıyor...";
            OrtakDegerler.TarihGirTur = 11;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güzergah Raporu";
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        #endregion
        #region ----------HAKKINDA----------------
        /// <summary>
        /// Opens the About dialog and then logs the completion line unconditionally.
        /// </summary>
        private void btnHakkinda_Click(object sender, EventArgs e)
        {
            FrmHakkinda frm = new FrmHakkinda();
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        #endregion
        #region --------SAAT TARIH AYARLAR--------------
        /// <summary>
        /// The reading line is logged before the dialog opens. Afterwards only tamammi true gives
        /// the success line; false, a cancel included, gives the error line.
        /// </summary>
        private void btnSaatTarih_Click(object sender, EventArgs e)
        {
            FrmSaatTarih frm = new FrmSaatTarih();
            txtAna.Text += "\n" + "Akıllı Kalem'in saat ve tarihi okunuyor...";
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
                txtAna.Text += "\n" + "Akıllı Kalem'in saat ve tarih işlemi başarıyla sonlandı";
            else
                txtAna.Text += "\n" + "İşlem sırasında hata oluştu";
        }
        /// <summary>
        /// Reads the pen's current number first, so FrmKalemNo can show it before the user sets a
        /// new one.
        /// </summary>
        private void btnKalemNo_Click(object sender, EventArgs e)
        {

            txtAna.Text += "\n\n" + "Akıllı Kalem Numarası okunuyor...";
            // The port name is refreshed here, so a change made in the port settings applies to
            // this read.
            portum.PortName = OrtakDegerler.portAdi;
            try
            {
                // The read returns true on success, fills kalemNo by reference and writes its
                // error text into OrtakDegerler.hataMesaji.
                if (ZenvoroHaberlesme.KalemNoOku_Zenvoro(portum, ref kalemNo, out OrtakDegerler.hataMesaji))
                {
                    // FrmKalemNo picks up the number through OrtakDegerler.klmNo, so it must be
                    // set before the dialog is created.
                    OrtakDegerler.klmNo = kalemNo;
                    FrmKalemNo frm = new FrmKalemNo();
                    frm.ShowDialog();
                    if (OrtakDegerler.tamammi == true)
                        txtAna.Text += "\n" + "Akıllı Kalem numarası " + OrtakDegerler.klmNo + " olarak güncellendi";
                    else
                        txtAna.Text += "\n" + "İşlem iptal edildi"; 
                }
                else
                {
                    txtAna.Text += "\n" + "Akıllı Kalem No okurken hata oluştu";
                    // After a failed read, zero is stored so the dialog does not show a number
                    // left from an earlier read. The user can still enter and save a number.
                    OrtakDegerler.klmNo = 0;
                    FrmKalemNo frm = new FrmKalemNo();
                    frm.ShowDialog();
                    if (OrtakDegerler.tamammi == true)
                        txtAna.Text += "\n" + "Akıllı Kalem numarası " + OrtakDegerler.klmNo + " olarak güncellendi";
                    else
                        txtAna.Text += "\n" + "İşlem iptal edildi"; 
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Asks for confirmation before erasing all records on the pen.
        /// </summary>
        private void btnSilme_Click(object sender, EventArgs e)
        {
            // Only OK goes on to KayitSilme; Cancel or closing the box returns without calling
            // anything.
            if (MessageBox.Show("Akıllı Kalemdeki tüm verileri silmek istediğinize eminmisiniz?", "VERİ SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                KayitSilme(false); 
        }
        #endregion
        #region --------AKILLI KALEM----------------
        /// <summary>
        /// Writes the start line to the log, then teaches the defined TOMs to the pen.
        /// </summary>
        private void btnAkOgret_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n\n" + "Akıllı Kaleme TOMlar tanıtılıyor...";
            AkilliKalemeOgret();
        }
        #endregion
        #region ----------AK_PLUS--------------------
        /// <summary>
        /// Builds and shows the tag list report.
        /// </summary>
        private void btnAKTomListesi_Click(object sender, EventArgs e)
        {
            TomListesi();
        }
        private void TomListesi()
        {
            // Both stay empty strings when the Firma table has no rows, and then every list entry
            // carries blank firm and checker fields.
            string fAdi = "";
            string kntrlEden = ""; 
            // A local reader that hides the dr field for the rest of this method.
            OleDbDataReader dr;
            // Emptied first, as the other tag lists do, so rows of an earlier list are not shown again.
            OrtakDegerler.lstTomlar.Clear();
            komut.Connection = con;
            try
            {
                // Opening here sits inside the outer try, so a connection failure lands in the
                // outer catch, which shows the connection error text.
                con.Open();
                try
                {
                    // "top 1" limits the query to one row, so the loop runs at most once and the
                    // firm name and checker come from that row.
                    komut.CommandText = "Select top 1 Ad,KontrolEden From Firma";
                    dr = komut.ExecuteReader();
                    while (dr.Read())
                    {
                        fAdi = dr[0].ToString();
                        kntrlEden = dr[1].ToString();
                    }
                }
                catch (Exception hata)
                {
                    // A failed firm query closes the connection, shows its message and leaves the
                    // method before any tag rows are read.
                    con.Close();
                    MessageBox.Show("Hata oluştu. (" + hata.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The firm reader must be closed before the same command and connection run the
                // tag query.
                dr.Close();
                dr.Dispose();
                // The WHERE clause joins each tag to its type, so tags without a matching Tip row
                // are left out. Rows come sorted by type id, then by sicil, which sets the report
                // order.
                komut.CommandText = "select tomtanim.sicil,tomtanim.Ad, Tip.Ad,tomtanim.Tanimli,TomTanim.TomTanimID,tomtanim.TipID from tomtanim,Tip where tomtanim.TipId=tip.TipID order by tip.TipId,tomtanim.sicil";
                // With CloseConnection, closing this reader also closes con.
                dr = komut.ExecuteReader(CommandBehavior.CloseConnection);
                // When no tag matches, no report opens, and the connection is closed on the
                // following step.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Every row becomes a TomTanim entry. The firm name and checker are copied
                        // onto each entry so the report can print them beside every row.
                        TomTanim tom = new TomTanim();
                        tom.Ad = dr[1].ToString().Trim();
                        tom.Sicil = dr[0].ToString().Trim();
                        tom.Tur = dr[2].ToString().Trim();
                        tom.TomTanimID = dr[4].ToString().Trim();
                        tom.firmaAd = fAdi;
                        tom.kontolEden = kntrlEden;
                        // The entries are appended to the shared static list, which is what the
                        // report is bound to.
                        OrtakDegerler.lstTomlar.Add(tom);
                    }
                    // The total count is written only on the last entry, for the report to print.
                    // For example, with 12 entries, index 11 gets tomSayisi "12" and the others
                    // keep their default.
                    OrtakDegerler.lstTomlar[OrtakDegerler.lstTomlar.Count - 1].tomSayisi = OrtakDegerler.lstTomlar.Count.ToString();
                    RprFrm frmRpr = new RprFrm();
                    CRTomListesi rprTomListesi = new CRTomListesi();
                    // The report reads its rows from the list object itself through SetDataSource.
                    rprTomListesi.SetDataSource(OrtakDegerler.lstTomlar);
                    frmRpr.CrRpr.ReportSource = rprTomListesi; 
                    // This empties the separate shared list lstRpr, not lstTomlar, which is still
                    // bound to the report.
                    OrtakDegerler.lstRpr.Clear();
                    frmRpr.Text = "TANIMLI TOM LİSTESİ";
                    // The viewer is modal, so the con.Close below runs only after the user closes
                    // the report.
                    frmRpr.ShowDialog(); 
                }
                con.Close();
            }
            catch (Exception hata)// rapor hazırlama hatası
            {
                // The outer catch closes the connection first, so a failure in the tag query or
                // the report still releases con before the message box.
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + "(" + hata.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region -----------DOWNLOAD-------
        /// <summary>
        /// Hands the record transfer to KayitAktar.
        /// </summary>
        private void btnKayitAktarim_Click(object sender, EventArgs e)
        {
            KayitAktar();
        }
        #endregion
        #region -------KAMERA ISLEMLERI-------
        #endregion
        #region ------PENCERE TEMIZLEME-----
        /// <summary>
        /// Empties the log panel; nothing else is reset.
        /// </summary>
        private void btnPencereTemizle_Click(object sender, EventArgs e)
        {
            txtAna.Text = "";
        }
        #endregion
        #region ---HATA ISTATISTIGI------
        private void btnHataIstatik_Click(object sender, EventArgs e)
        {
            // Code 12, for error statistics. Unlike the other reports, this one writes no log
            // lines before or after the dialog.
            OrtakDegerler.TarihGirTur = 12;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Text = "Güvenlik Görevlisi Hata İstatistikleri";
            frm.ShowDialog();
        }
        #endregion
        #region -----SAAT GOSTER------
        /// <summary>
        /// Toggles the clock label each click: visible becomes hidden and hidden becomes visible.
        /// </summary>
        private void btnSaatGoster_Click(object sender, EventArgs e)
        {
            if (lblSaat.Visible)
                lblSaat.Visible = false;
            else
                lblSaat.Visible = true;
        }

        /// <summary>
        /// Opens the how-to dialog and then logs the completion line without checking any result.
        /// </summary>
        private void btnNasil_Click(object sender, EventArgs e)
        {
            FrmNasil frm = new FrmNasil();
            frm.ShowDialog();
            txtAna.Text += "\n" + "Uygulama başarıyla sonlandı";
        }
        #endregion
        #region -----VERITABANI YOLU-------
        /// <summary>
        /// Database path dialog. The success line is based only on tamammi; the new path is used
        /// from the next start.
        /// </summary>
        private void btnVeriTabani_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "Veritabanı yolu başlatılıyor...";
            FrmVeriTabani frm = new FrmVeriTabani();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
                txtAna.Text += "\n" + "Yeni yolunuz kaydedildi.";
            else
                txtAna.Text += "\n" + "İşlem iptal edildi.";
        }
        #endregion
        #region------AYARLAR------
        /// <summary>
        /// After a successful settings change, the labels are rewritten for the tag kind the
        /// settings chose.
        /// </summary>
        private void btnAyarlar_Click(object sender, EventArgs e)
        {
            txtAna.Text += "\n" + "Ayarlar başlatılıyor...";
            frmAyarlar frm = new frmAyarlar();
            frm.ShowDialog();
            if (OrtakDegerler.tamammi == true)
            {
                txtAna.Text += "\n" + "Ayarlarınız  güncellendi.";
                // With OrtakDegerler.prox true, the tag setup entries in the menu, side panel and
                // bubble bar are relabelled for PROX, and otherwise for TOM. The labels change
                // only after the settings dialog reports success.
                if (OrtakDegerler.prox)
                {
                    btnTomTanim.Text = "PROX Tanımlama";
                    bexTomTanim.Text = "PROX Tanımlama";
                    bbtTomTanim.TooltipText = "PROX Tanımlama";
                    // The chained assignment gives the menu button and the side-panel entry the
                    // same text; the bubble button keeps its own tooltip.
                    btnAKTomListesi.Text = bexAkilliListesi.Text = "Akıllı Kalem'deki PROX Listesi";
                }
                else
                {
                    btnTomTanim.Text = "TOM Tanımlama";
                    bexTomTanim.Text = "TOM Tanımlama";
                    bbtTomTanim.TooltipText = "TOM Tanımlama";
                    btnAKTomListesi.Text = bexAkilliListesi.Text = "Akıllı Kalem'deki TOM Listesi";
                }
                // Redraws the menu bar so the changed item texts show at once.
                MenuBar.Refresh();
            }
            else
                txtAna.Text += "\n" + "İşlem iptal edildi.";

        }
        
        #endregion
    }
}
