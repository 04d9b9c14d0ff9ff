namespace AK_D2
{
    partial class frmAnaForm
    {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilecekse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Tasarımcısı üretimi kodu

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuBar = new DevComponents.DotNetBar.Bar();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.btnFirmaKullanici = new DevComponents.DotNetBar.ButtonItem();
            this.btnHaberPort = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem51 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem52 = new DevComponents.DotNetBar.ButtonItem();
            this.btnAyarlar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCikis = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.btnTomTanim = new DevComponents.DotNetBar.ButtonItem();
            this.btnSofor = new DevComponents.DotNetBar.ButtonItem();
            this.btnGuzergah = new DevComponents.DotNetBar.ButtonItem();
            this.btnTurTanimlar = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem18 = new DevComponents.DotNetBar.ButtonItem();
            this.btnAkOgret = new DevComponents.DotNetBar.ButtonItem();
            this.btnAKTomListesi = new DevComponents.DotNetBar.ButtonItem();
            this.btnKayitAktarim = new DevComponents.DotNetBar.ButtonItem();
            this.btnSilme = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaatTarih = new DevComponents.DotNetBar.ButtonItem();
            this.btnKalemNo = new DevComponents.DotNetBar.ButtonItem();
            this.btnDosyadanAl = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem25 = new DevComponents.DotNetBar.ButtonItem();
            this.btnGorevliRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnNoktaRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnOlayRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnGorevliTurRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnGorevliHataRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnNotKntRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnHataIstatik = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem32 = new DevComponents.DotNetBar.ButtonItem();
            this.btnAracDuzelt = new DevComponents.DotNetBar.ButtonItem();
            this.btnAracGirCikRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnAracGirisRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnAracCikisRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnSoforRpr = new DevComponents.DotNetBar.ButtonItem();
            this.btnGuzergahRpr = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem40 = new DevComponents.DotNetBar.ButtonItem();
            this.btnPencereTemizle = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaatGoster = new DevComponents.DotNetBar.ButtonItem();
            this.btnRenk = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem49 = new DevComponents.DotNetBar.ButtonItem();
            this.btnHakkinda = new DevComponents.DotNetBar.ButtonItem();
            this.btnNasil = new DevComponents.DotNetBar.ButtonItem();
            this.btnSiyah = new DevComponents.DotNetBar.ButtonItem();
            this.btnMavi = new DevComponents.DotNetBar.ButtonItem();
            this.btnGri = new DevComponents.DotNetBar.ButtonItem();
            this.clpRenkler = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.BubBarUst = new DevComponents.DotNetBar.BubbleBar();
            this.BBTAyarlar = new DevComponents.DotNetBar.BubbleBarTab();
            this.bbtFirmaKullanici = new DevComponents.DotNetBar.BubbleButton();
            this.bbtHabPort = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton7 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton8 = new DevComponents.DotNetBar.BubbleButton();
            this.bbtAyr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtCikis = new DevComponents.DotNetBar.BubbleButton();
            this.BBTTanimlar = new DevComponents.DotNetBar.BubbleBarTab();
            this.bbtTomTanim = new DevComponents.DotNetBar.BubbleButton();
            this.bbtSofor = new DevComponents.DotNetBar.BubbleButton();
            this.bbtGuzergah = new DevComponents.DotNetBar.BubbleButton();
            this.bbtTurTanim = new DevComponents.DotNetBar.BubbleButton();
            this.BBTAKPlus = new DevComponents.DotNetBar.BubbleBarTab();
            this.bbtAkilliOgret = new DevComponents.DotNetBar.BubbleButton();
            this.bbtAkilliListesi = new DevComponents.DotNetBar.BubbleButton();
            this.bbtKayitAktarim = new DevComponents.DotNetBar.BubbleButton();
            this.bbtSilme = new DevComponents.DotNetBar.BubbleButton();
            this.bbtSaatTarih = new DevComponents.DotNetBar.BubbleButton();
            this.bbtKalemNo = new DevComponents.DotNetBar.BubbleButton();
            this.BBTGuvGor = new DevComponents.DotNetBar.BubbleBarTab();
            this.bbtGuvGorRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtGuvNokRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtOlayRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtGuvTurRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtGuvHataRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtUnKontrolRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtHataIstatik = new DevComponents.DotNetBar.BubbleButton();
            this.BBTArac = new DevComponents.DotNetBar.BubbleBarTab();
            this.bbtKayitDuzelt = new DevComponents.DotNetBar.BubbleButton();
            this.bbtAracGirCikRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtAracGirRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtAracCikRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtSfrRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtGuzergahRpr = new DevComponents.DotNetBar.BubbleButton();
            this.bbtGzgRpr = new DevComponents.DotNetBar.BubbleButton();
            this.expAnaMenu = new DevComponents.DotNetBar.ExpandablePanel();
            this.expAyarlar = new DevComponents.DotNetBar.ExpandablePanel();
            this.ıtemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.bexFirmaKullanici = new DevComponents.DotNetBar.ButtonItem();
            this.bexHabPort = new DevComponents.DotNetBar.ButtonItem();
            this.bexVeriTabani = new DevComponents.DotNetBar.ButtonItem();
            this.bexKontrolEden = new DevComponents.DotNetBar.ButtonItem();
            this.bexAyarlar = new DevComponents.DotNetBar.ButtonItem();
            this.bexCikis = new DevComponents.DotNetBar.ButtonItem();
            this.expTanimlar = new DevComponents.DotNetBar.ExpandablePanel();
            this.ıtemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.bexTomTanim = new DevComponents.DotNetBar.ButtonItem();
            this.bexSofor = new DevComponents.DotNetBar.ButtonItem();
            this.bexGuzergah = new DevComponents.DotNetBar.ButtonItem();
            this.bexTurTanim = new DevComponents.DotNetBar.ButtonItem();
            this.expAKPlus = new DevComponents.DotNetBar.ExpandablePanel();
            this.ıtemPanel3 = new DevComponents.DotNetBar.ItemPanel();
            this.bexAkilliOgret = new DevComponents.DotNetBar.ButtonItem();
            this.bexAkilliListesi = new DevComponents.DotNetBar.ButtonItem();
            this.bexKayitAktarim = new DevComponents.DotNetBar.ButtonItem();
            this.bexSilme = new DevComponents.DotNetBar.ButtonItem();
            this.bexSaatTarih = new DevComponents.DotNetBar.ButtonItem();
            this.bexKalemNo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.expGuvenlikGrv = new DevComponents.DotNetBar.ExpandablePanel();
            this.ıtemPanel4 = new DevComponents.DotNetBar.ItemPanel();
            this.bexGuvGorRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexGuvNokRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexOlayRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexGuvTurRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexGuvHataRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexUnKontrolRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexHataIstatik = new DevComponents.DotNetBar.ButtonItem();
            this.expArac = new DevComponents.DotNetBar.ExpandablePanel();
            this.ıtemPanel5 = new DevComponents.DotNetBar.ItemPanel();
            this.bexKayitDuzelt = new DevComponents.DotNetBar.ButtonItem();
            this.bexAracGirCikRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexAracGirRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexAracCikRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexSfrRpr = new DevComponents.DotNetBar.ButtonItem();
            this.bexGuzergahRpr = new DevComponents.DotNetBar.ButtonItem();
            this.AnaPanel = new DevComponents.DotNetBar.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtAna = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lblSaat = new System.Windows.Forms.Label();
            this.lblPil = new System.Windows.Forms.Label();
            this.pil1 = new ColorProgressBar.ColorProgressBar();
            this.pil2 = new ColorProgressBar.ColorProgressBar();
            this.pil3 = new ColorProgressBar.ColorProgressBar();
            this.pil4 = new ColorProgressBar.ColorProgressBar();
            this.pil5 = new ColorProgressBar.ColorProgressBar();
            this.pil6 = new ColorProgressBar.ColorProgressBar();
            this.pil7 = new ColorProgressBar.ColorProgressBar();
            this.pil8 = new ColorProgressBar.ColorProgressBar();
            this.pil9 = new ColorProgressBar.ColorProgressBar();
            this.pil10 = new ColorProgressBar.ColorProgressBar();
            this.btnPil = new DevComponents.DotNetBar.ButtonX();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblKytCnt = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTipTarih = new System.Windows.Forms.ToolTip(this.components);
            this.portum = new System.IO.Ports.SerialPort(this.components);
            this.SuspendLayout();
            // 
            // MenuBar
            // 
            this.MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonItem5,
            this.buttonItem13,
            this.buttonItem18,
            this.buttonItem25,
            this.buttonItem32,
            this.buttonItem40,
            this.buttonItem49});
            this.MenuBar.Name = "MenuBar";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "Ayarlar";
            this.buttonItem5.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFirmaKullanici,
            this.btnHaberPort,
            this.buttonItem51,
            this.buttonItem52,
            this.btnAyarlar,
            this.btnCikis});
            // 
            // btnFirmaKullanici
            // 
            this.btnFirmaKullanici.Name = "btnFirmaKullanici";
            this.btnFirmaKullanici.Text = "Firma/Kullanıcı";
            this.btnFirmaKullanici.Click += new System.EventHandler(this.btnFirmaKullanici_Click);
            // 
            // btnHaberPort
            // 
            this.btnHaberPort.Name = "btnHaberPort";
            this.btnHaberPort.Text = "Haberleşme Portu";
            this.btnHaberPort.Click += new System.EventHandler(this.btnHaberPort_Click);
            // 
            // buttonItem51
            // 
            this.buttonItem51.Name = "buttonItem51";
            this.buttonItem51.Text = "Veritabanı Yolu";
            this.buttonItem51.Click += new System.EventHandler(this.btnVeriTabani_Click);
            // 
            // buttonItem52
            // 
            this.buttonItem52.Name = "buttonItem52";
            this.buttonItem52.Text = "Raporları Kontrol Eden";
            this.buttonItem52.Click += new System.EventHandler(this.btnKontrolEden_Click);
            // 
            // btnAyarlar
            // 
            this.btnAyarlar.Name = "btnAyarlar";
            this.btnAyarlar.Text = "Ayarlar";
            this.btnAyarlar.Click += new System.EventHandler(this.btnAyarlar_Click);
            // 
            // btnCikis
            // 
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // buttonItem13
            // 
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Text = "Tanımlar";
            this.buttonItem13.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTomTanim,
            this.btnSofor,
            this.btnGuzergah,
            this.btnTurTanimlar});
            // 
            // btnTomTanim
            // 
            this.btnTomTanim.Name = "btnTomTanim";
            this.btnTomTanim.Text = "TOM Tanımlama";
            this.btnTomTanim.Click += new System.EventHandler(this.btnTomTanim_Click);
            // 
            // btnSofor
            // 
            this.btnSofor.Name = "btnSofor";
            this.btnSofor.Text = "Şöförler";
            this.btnSofor.Click += new System.EventHandler(this.btnSofor_Click);
            // 
            // btnGuzergah
            // 
            this.btnGuzergah.Name = "btnGuzergah";
            this.btnGuzergah.Text = "Güzergahlar";
            this.btnGuzergah.Click += new System.EventHandler(this.btnGuzergah_Click);
            // 
            // btnTurTanimlar
            // 
            this.btnTurTanimlar.Name = "btnTurTanimlar";
            this.btnTurTanimlar.Text = "Tur Tanımları";
            this.btnTurTanimlar.Click += new System.EventHandler(this.btnTurTanimlar_Click);
            // 
            // buttonItem18
            // 
            this.buttonItem18.Name = "buttonItem18";
            this.buttonItem18.Text = "Akıllı Kalem";
            this.buttonItem18.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAkOgret,
            this.btnAKTomListesi,
            this.btnKayitAktarim,
            this.btnSilme,
            this.btnSaatTarih,
            this.btnKalemNo,
            this.btnDosyadanAl});
            // 
            // btnAkOgret
            // 
            this.btnAkOgret.Name = "btnAkOgret";
            this.btnAkOgret.Text = "Akıllı Kaleme TOM Tanıt";
            this.btnAkOgret.Click += new System.EventHandler(this.btnAkOgret_Click);
            // 
            // btnAKTomListesi
            // 
            this.btnAKTomListesi.Name = "btnAKTomListesi";
            this.btnAKTomListesi.Text = "Akıllı Kalem'deki TOM Listesi";
            this.btnAKTomListesi.Click += new System.EventHandler(this.btnAKTomListesi_Click);
            // 
            // btnKayitAktarim
            // 
            this.btnKayitAktarim.Name = "btnKayitAktarim";
            this.btnKayitAktarim.Text = "Kayıt Aktarımı";
            this.btnKayitAktarim.Click += new System.EventHandler(this.btnKayitAktarim_Click);
            // 
            // btnSilme
            // 
            this.btnSilme.Name = "btnSilme";
            this.btnSilme.Text = "Kayıtları Sil";
            this.btnSilme.Click += new System.EventHandler(this.btnSilme_Click);
            // 
            // btnSaatTarih
            // 
            this.btnSaatTarih.Name = "btnSaatTarih";
            this.btnSaatTarih.Text = "Saat ve Tarih";
            this.btnSaatTarih.Click += new System.EventHandler(this.btnSaatTarih_Click);
            // 
            // btnKalemNo
            // 
            this.btnKalemNo.Name = "btnKalemNo";
            this.btnKalemNo.Text = "Kalem Numarası";
            this.btnKalemNo.Click += new System.EventHandler(this.btnKalemNo_Click);
            // 
            // btnDosyadanAl
            // 
            this.btnDosyadanAl.Name = "btnDosyadanAl";
            this.btnDosyadanAl.Text = "Dosyadan Al";
            this.btnDosyadanAl.Click += new System.EventHandler(this.btnDosyadanAl_Click);
            // 
            // buttonItem25
            // 
            this.buttonItem25.Name = "buttonItem25";
            this.buttonItem25.Text = "Raporlar";
            this.buttonItem25.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnGorevliRpr,
            this.btnNoktaRpr,
            this.btnOlayRpr,
            this.btnGorevliTurRpr,
            this.btnGorevliHataRpr,
            this.btnNotKntRpr,
            this.btnHataIstatik});
            // 
            // btnGorevliRpr
            // 
            this.btnGorevliRpr.Name = "btnGorevliRpr";
            this.btnGorevliRpr.Text = "Güvenlik Görevlisi Raporu";
            this.btnGorevliRpr.Click += new System.EventHandler(this.btnGorevliRpr_Click);
            // 
            // btnNoktaRpr
            // 
            this.btnNoktaRpr.Name = "btnNoktaRpr";
            this.btnNoktaRpr.Text = "Güvenlik Noktası Raporu";
            this.btnNoktaRpr.Click += new System.EventHandler(this.btnNoktaRpr_Click);
            // 
            // btnOlayRpr
            // 
            this.btnOlayRpr.Name = "btnOlayRpr";
            this.btnOlayRpr.Text = "Olay Raporu";
            this.btnOlayRpr.Click += new System.EventHandler(this.btnOlayRpr_Click);
            // 
            // btnGorevliTurRpr
            // 
            this.btnGorevliTurRpr.Name = "btnGorevliTurRpr";
            this.btnGorevliTurRpr.Text = "Görevli Tur Raporu";
            this.btnGorevliTurRpr.Click += new System.EventHandler(this.btnGorevliTurRpr_Click);
            // 
            // btnGorevliHataRpr
            // 
            this.btnGorevliHataRpr.Name = "btnGorevliHataRpr";
            this.btnGorevliHataRpr.Text = "Tur Hataları Raporu";
            this.btnGorevliHataRpr.Click += new System.EventHandler(this.btnGorevliHataRpr_Click);
            // 
            // btnNotKntRpr
            // 
            this.btnNotKntRpr.Name = "btnNotKntRpr";
            this.btnNotKntRpr.Text = "Kontrol Edilmeyen Noktalar";
            this.btnNotKntRpr.Click += new System.EventHandler(this.btnNotKntRpr_Click);
            // 
            // btnHataIstatik
            // 
            this.btnHataIstatik.Name = "btnHataIstatik";
            this.btnHataIstatik.Text = "Hata İstatistikleri";
            this.btnHataIstatik.Click += new System.EventHandler(this.btnHataIstatik_Click);
            // 
            // buttonItem32
            // 
            this.buttonItem32.Name = "buttonItem32";
            this.buttonItem32.Text = "Araçlar";
            this.buttonItem32.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAracDuzelt,
            this.btnAracGirCikRpr,
            this.btnAracGirisRpr,
            this.btnAracCikisRpr,
            this.btnSoforRpr,
            this.btnGuzergahRpr});
            // 
            // btnAracDuzelt
            // 
            this.btnAracDuzelt.Name = "btnAracDuzelt";
            this.btnAracDuzelt.Text = "Araç Kayıt Düzeltme";
            this.btnAracDuzelt.Click += new System.EventHandler(this.btnAracDuzelt_Click);
            // 
            // btnAracGirCikRpr
            // 
            this.btnAracGirCikRpr.Name = "btnAracGirCikRpr";
            this.btnAracGirCikRpr.Text = "Araç Giriş-Çıkış Raporu";
            this.btnAracGirCikRpr.Click += new System.EventHandler(this.btnAracGirCikRpr_Click);
            // 
            // btnAracGirisRpr
            // 
            this.btnAracGirisRpr.Name = "btnAracGirisRpr";
            this.btnAracGirisRpr.Text = "Araç Giriş Raporu";
            this.btnAracGirisRpr.Click += new System.EventHandler(this.btnAracGirisRpr_Click);
            // 
            // btnAracCikisRpr
            // 
            this.btnAracCikisRpr.Name = "btnAracCikisRpr";
            this.btnAracCikisRpr.Text = "Araç Çıkış Raporu";
            this.btnAracCikisRpr.Click += new System.EventHandler(this.btnAracCikisRpr_Click);
            // 
            // btnSoforRpr
            // 
            this.btnSoforRpr.Name = "btnSoforRpr";
            this.btnSoforRpr.Text = "Şöför Raporu";
            this.btnSoforRpr.Click += new System.EventHandler(this.btnSoforRpr_Click);
            // 
            // btnGuzergahRpr
            // 
            this.btnGuzergahRpr.Name = "btnGuzergahRpr";
            this.btnGuzergahRpr.Text = "Güzergah Raporu";
            this.btnGuzergahRpr.Click += new System.EventHandler(this.btnGuzergahRpr_Click);
            // 
            // buttonItem40
            // 
            this.buttonItem40.Name = "buttonItem40";
            this.buttonItem40.Text = "Pencere";
            this.buttonItem40.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPencereTemizle,
            this.btnSaatGoster,
            this.btnRenk});
            // 
            // btnPencereTemizle
            // 
            this.btnPencereTemizle.Name = "btnPencereTemizle";
            this.btnPencereTemizle.Text = "Pencereyi Temizle";
            this.btnPencereTemizle.Click += new System.EventHandler(this.btnPencereTemizle_Click);
            // 
            // btnSaatGoster
            // 
            this.btnSaatGoster.Name = "btnSaatGoster";
            this.btnSaatGoster.Text = "Saati Göster/Gizle";
            this.btnSaatGoster.Click += new System.EventHandler(this.btnSaatGoster_Click);
            // 
            // btnRenk
            // 
            this.btnRenk.Name = "btnRenk";
            this.btnRenk.Text = "Renk";
            this.btnRenk.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSiyah,
            this.btnMavi,
            this.btnGri,
            this.clpRenkler});
            // 
            // btnSiyah
            // 
            this.btnSiyah.Name = "btnSiyah";
            this.btnSiyah.Text = "Siyah";
            this.btnSiyah.Click += new System.EventHandler(this.btnSiyah_Click);
            // 
            // btnMavi
            // 
            this.btnMavi.Name = "btnMavi";
            this.btnMavi.Text = "Mavi";
            this.btnMavi.Click += new System.EventHandler(this.btnMavi_Click);
            // 
            // btnGri
            // 
            this.btnGri.Name = "btnGri";
            this.btnGri.Text = "Gümüş";
            this.btnGri.Click += new System.EventHandler(this.btnGri_Click);
            // 
            // clpRenkler
            // 
            this.clpRenkler.Name = "clpRenkler";
            this.clpRenkler.Text = "Renk Seç...";
            this.clpRenkler.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.clpRenkler_ColorPreview);
            this.clpRenkler.ExpandChange += new System.EventHandler(this.clpRenkler_ExpandChange);
            this.clpRenkler.SelectedColorChanged += new System.EventHandler(this.clpRenkler_SelectedColorChanged);
            // 
            // buttonItem49
            // 
            this.buttonItem49.Name = "buttonItem49";
            this.buttonItem49.Text = "Yardım";
            this.buttonItem49.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHakkinda,
            this.btnNasil});
            // 
            // btnHakkinda
            // 
            this.btnHakkinda.Name = "btnHakkinda";
            this.btnHakkinda.Text = "Hakkında";
            this.btnHakkinda.Click += new System.EventHandler(this.btnHakkinda_Click);
            // 
            // btnNasil
            // 
            this.btnNasil.Name = "btnNasil";
            this.btnNasil.Text = "Nasıl Kullanılır";
            this.btnNasil.Click += new System.EventHandler(this.btnNasil_Click);
            // 
            // BubBarUst
            // 
            this.BubBarUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.BubBarUst.Name = "BubBarUst";
            this.BubBarUst.Size = new System.Drawing.Size(1000, 90);
            this.BubBarUst.Tabs.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BBTAyarlar,
            this.BBTTanimlar,
            this.BBTAKPlus,
            this.BBTGuvGor,
            this.BBTArac});
            // 
            // BBTAyarlar
            // 
            this.BBTAyarlar.Name = "BBTAyarlar";
            this.BBTAyarlar.Text = "Ayarlar";
            this.BBTAyarlar.Buttons.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bbtFirmaKullanici,
            this.bbtHabPort,
            this.bubbleButton7,
            this.bubbleButton8,
            this.bbtAyr,
            this.bbtCikis});
            // 
            // bbtFirmaKullanici
            // 
            this.bbtFirmaKullanici.Name = "bbtFirmaKullanici";
            this.bbtFirmaKullanici.TooltipText = "Firma/Kullanıcı";
            this.bbtFirmaKullanici.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtFirmaKullanici_Click);
            // 
            // bbtHabPort
            // 
            this.bbtHabPort.Name = "bbtHabPort";
            this.bbtHabPort.TooltipText = "Haberleşme Portu";
            this.bbtHabPort.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtHabPort_Click);
            // 
            // bubbleButton7
            // 
            this.bubbleButton7.Name = "bubbleButton7";
            this.bubbleButton7.TooltipText = "Veritabanı Yolu";
            this.bubbleButton7.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtVeriTabani_Click);
            // 
            // bubbleButton8
            // 
            this.bubbleButton8.Name = "bubbleButton8";
            this.bubbleButton8.TooltipText = "Raporları Kontrol Eden";
            this.bubbleButton8.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtKontrolEden_Click);
            // 
            // bbtAyr
            // 
            this.bbtAyr.Name = "bbtAyr";
            this.bbtAyr.TooltipText = "Ayarlar";
            this.bbtAyr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtAyr_Click);
            // 
            // bbtCikis
            // 
            this.bbtCikis.Name = "bbtCikis";
            this.bbtCikis.TooltipText = "Çıkış";
            this.bbtCikis.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtCikis_Click);
            // 
            // BBTTanimlar
            // 
            this.BBTTanimlar.Name = "BBTTanimlar";
            this.BBTTanimlar.Text = "Tanımlar";
            this.BBTTanimlar.Buttons.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bbtTomTanim,
            this.bbtSofor,
            this.bbtGuzergah,
            this.bbtTurTanim});
            // 
            // bbtTomTanim
            // 
            this.bbtTomTanim.Name = "bbtTomTanim";
            this.bbtTomTanim.TooltipText = "TOM Tanımlama";
            this.bbtTomTanim.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtTomTanim_Click);
            // 
            // bbtSofor
            // 
            this.bbtSofor.Name = "bbtSofor";
            this.bbtSofor.TooltipText = "Şöförler";
            this.bbtSofor.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtSofor_Click);
            // 
            // bbtGuzergah
            // 
            this.bbtGuzergah.Name = "bbtGuzergah";
            this.bbtGuzergah.TooltipText = "Güzergahlar";
            this.bbtGuzergah.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtGuzergah_Click);
            // 
            // bbtTurTanim
            // 
            this.bbtTurTanim.Name = "bbtTurTanim";
            this.bbtTurTanim.TooltipText = "Tur Tanımları";
            this.bbtTurTanim.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtTurTanim_Click);
            // 
            // BBTAKPlus
            // 
            this.BBTAKPlus.Name = "BBTAKPlus";
            this.BBTAKPlus.Text = "Akıllı Kalem";
            this.BBTAKPlus.Buttons.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bbtAkilliOgret,
            this.bbtAkilliListesi,
            this.bbtKayitAktarim,
            this.bbtSilme,
            this.bbtSaatTarih,
            this.bbtKalemNo});
            // 
            // bbtAkilliOgret
            // 
            this.bbtAkilliOgret.Name = "bbtAkilliOgret";
            this.bbtAkilliOgret.TooltipText = "Akıllı Kaleme TOM Tanıt";
            this.bbtAkilliOgret.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtAkilliOgret_Click);
            // 
            // bbtAkilliListesi
            // 
            this.bbtAkilliListesi.Name = "bbtAkilliListesi";
            this.bbtAkilliListesi.TooltipText = "Akıllı Kalem'deki TOM Listesi";
            this.bbtAkilliListesi.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtAkilliListesi_Click);
            // 
            // bbtKayitAktarim
            // 
            this.bbtKayitAktarim.Name = "bbtKayitAktarim";
            this.bbtKayitAktarim.TooltipText = "Kayıt Aktarımı";
            this.bbtKayitAktarim.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtKayitAktarim_Click);
            // 
            // bbtSilme
            // 
            this.bbtSilme.Name = "bbtSilme";
            this.bbtSilme.TooltipText = "Kayıtları Sil";
            this.bbtSilme.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtSilme_Click);
            // 
            // bbtSaatTarih
            // 
            this.bbtSaatTarih.Name = "bbtSaatTarih";
            this.bbtSaatTarih.TooltipText = "Saat ve Tarih";
            this.bbtSaatTarih.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtSaatTarih_Click);
            // 
            // bbtKalemNo
            // 
            this.bbtKalemNo.Name = "bbtKalemNo";
            this.bbtKalemNo.TooltipText = "Kalem Numarası";
            this.bbtKalemNo.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtKalemNo_Click);
            // 
            // BBTGuvGor
            // 
            this.BBTGuvGor.Name = "BBTGuvGor";
            this.BBTGuvGor.Text = "Güvenlik Raporları";
            this.BBTGuvGor.Buttons.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bbtGuvGorRpr,
            this.bbtGuvNokRpr,
            this.bbtOlayRpr,
            this.bbtGuvTurRpr,
            this.bbtGuvHataRpr,
            this.bbtUnKontrolRpr,
            this.bbtHataIstatik});
            // 
            // bbtGuvGorRpr
            // 
            this.bbtGuvGorRpr.Name = "bbtGuvGorRpr";
            this.bbtGuvGorRpr.TooltipText = "Güvenlik Görevlisi Raporu";
            this.bbtGuvGorRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtGuvGorRpr_Click);
            // 
            // bbtGuvNokRpr
            // 
            this.bbtGuvNokRpr.Name = "bbtGuvNokRpr";
            this.bbtGuvNokRpr.TooltipText = "Güvenlik Noktası Raporu";
            this.bbtGuvNokRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtGuvNokRpr_Click);
            // 
            // bbtOlayRpr
            // 
            this.bbtOlayRpr.Name = "bbtOlayRpr";
            this.bbtOlayRpr.TooltipText = "Olay Raporu";
            this.bbtOlayRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtOlayRpr_Click);
            // 
            // bbtGuvTurRpr
            // 
            this.bbtGuvTurRpr.Name = "bbtGuvTurRpr";
            this.bbtGuvTurRpr.TooltipText = "Görevli Tur Raporu";
            this.bbtGuvTurRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtGuvTurRpr_Click);
            // 
            // bbtGuvHataRpr
            // 
            this.bbtGuvHataRpr.Name = "bbtGuvHataRpr";
            this.bbtGuvHataRpr.TooltipText = "Tur Hataları Raporu";
            this.bbtGuvHataRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtGuvHataRpr_Click);
            // 
            // bbtUnKontrolRpr
            // 
            this.bbtUnKontrolRpr.Name = "bbtUnKontrolRpr";
            this.bbtUnKontrolRpr.TooltipText = "Kontrol Edilmeyen Noktalar";
            this.bbtUnKontrolRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtUnKontrolRpr_Click);
            // 
            // bbtHataIstatik
            // 
            this.bbtHataIstatik.Name = "bbtHataIstatik";
            this.bbtHataIstatik.TooltipText = "Hata İstatistikleri";
            this.bbtHataIstatik.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtHataIstatik_Click);
            // 
            // BBTArac
            // 
            this.BBTArac.Name = "BBTArac";
            this.BBTArac.Text = "Araçlar";
            this.BBTArac.Buttons.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bbtKayitDuzelt,
            this.bbtAracGirCikRpr,
            this.bbtAracGirRpr,
            this.bbtAracCikRpr,
            this.bbtSfrRpr,
            this.bbtGuzergahRpr,
            this.bbtGzgRpr});
            // 
            // bbtKayitDuzelt
            // 
            this.bbtKayitDuzelt.Name = "bbtKayitDuzelt";
            this.bbtKayitDuzelt.TooltipText = "Araç Kayıt Düzeltme";
            this.bbtKayitDuzelt.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtKayitDuzelt_Click);
            // 
            // bbtAracGirCikRpr
            // 
            this.bbtAracGirCikRpr.Name = "bbtAracGirCikRpr";
            this.bbtAracGirCikRpr.TooltipText = "Araç Giriş-Çıkış Raporu";
            this.bbtAracGirCikRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtAracGirCikRpr_Click);
            // 
            // bbtAracGirRpr
            // 
            this.bbtAracGirRpr.Name = "bbtAracGirRpr";
            this.bbtAracGirRpr.TooltipText = "Araç Giriş Raporu";
            this.bbtAracGirRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtAracGirRpr_Click);
            // 
            // bbtAracCikRpr
            // 
            this.bbtAracCikRpr.Name = "bbtAracCikRpr";
            this.bbtAracCikRpr.TooltipText = "Araç Çıkış Raporu";
            this.bbtAracCikRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtAracCikRpr_Click);
            // 
            // bbtSfrRpr
            // 
            this.bbtSfrRpr.Name = "bbtSfrRpr";
            this.bbtSfrRpr.TooltipText = "Şöför Raporu";
            this.bbtSfrRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtSfrRpr_Click);
            // 
            // bbtGuzergahRpr
            // 
            this.bbtGuzergahRpr.Name = "bbtGuzergahRpr";
            this.bbtGuzergahRpr.TooltipText = "Güzergah Raporu";
            this.bbtGuzergahRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtGuzergahRpr_Click);
            // 
            // bbtGzgRpr
            // 
            this.bbtGzgRpr.Name = "bbtGzgRpr";
            this.bbtGzgRpr.TooltipText = "Güzergah Raporu (2)";
            this.bbtGzgRpr.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bbtGzgRpr_Click);
            // 
            // expAnaMenu
            // 
            this.expAnaMenu.AutoScroll = true;
            this.expAnaMenu.Controls.Add(this.expArac);
            this.expAnaMenu.Controls.Add(this.expGuvenlikGrv);
            this.expAnaMenu.Controls.Add(this.expAKPlus);
            this.expAnaMenu.Controls.Add(this.expTanimlar);
            this.expAnaMenu.Controls.Add(this.expAyarlar);
            this.expAnaMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.expAnaMenu.Name = "expAnaMenu";
            this.expAnaMenu.Size = new System.Drawing.Size(220, 560);
            this.expAnaMenu.TitleText = "Ana Menü";
            // 
            // expAyarlar
            // 
            this.expAyarlar.Controls.Add(this.ıtemPanel1);
            this.expAyarlar.Dock = System.Windows.Forms.DockStyle.Top;
            this.expAyarlar.Name = "expAyarlar";
            this.expAyarlar.Size = new System.Drawing.Size(220, 170);
            this.expAyarlar.TitleText = "Ayarlar";
            // 
            // ıtemPanel1
            // 
            this.ıtemPanel1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bexFirmaKullanici,
            this.bexHabPort,
            this.bexVeriTabani,
            this.bexKontrolEden,
            this.bexAyarlar,
            this.bexCikis});
            this.ıtemPanel1.Name = "ıtemPanel1";
            // 
            // bexFirmaKullanici
            // 
            this.bexFirmaKullanici.Name = "bexFirmaKullanici";
            this.bexFirmaKullanici.Text = "Firma/Kullanıcı";
            this.bexFirmaKullanici.Click += new System.EventHandler(this.btnFirmaKullanici_Click);
            // 
            // bexHabPort
            // 
            this.bexHabPort.Name = "bexHabPort";
            this.bexHabPort.Text = "Haberleşme Portu";
            this.bexHabPort.Click += new System.EventHandler(this.btnHaberPort_Click);
            // 
            // bexVeriTabani
            // 
            this.bexVeriTabani.Name = "bexVeriTabani";
            this.bexVeriTabani.Text = "Veritabanı Yolu";
            this.bexVeriTabani.Click += new System.EventHandler(this.btnVeriTabani_Click);
            // 
            // bexKontrolEden
            // 
            this.bexKontrolEden.Name = "bexKontrolEden";
            this.bexKontrolEden.Text = "Raporları Kontrol Eden";
            this.bexKontrolEden.Click += new System.EventHandler(this.btnKontrolEden_Click);
            // 
            // bexAyarlar
            // 
            this.bexAyarlar.Name = "bexAyarlar";
            this.bexAyarlar.Text = "Ayarlar";
            this.bexAyarlar.Click += new System.EventHandler(this.btnAyarlar_Click);
            // 
            // bexCikis
            // 
            this.bexCikis.Name = "bexCikis";
            this.bexCikis.Text = "Çıkış";
            this.bexCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // expTanimlar
            // 
            this.expTanimlar.Controls.Add(this.ıtemPanel2);
            this.expTanimlar.Dock = System.Windows.Forms.DockStyle.Top;
            this.expTanimlar.Name = "expTanimlar";
            this.expTanimlar.Size = new System.Drawing.Size(220, 122);
            this.expTanimlar.TitleText = "Tanımlar";
            // 
            // ıtemPanel2
            // 
            this.ıtemPanel2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bexTomTanim,
            this.bexSofor,
            this.bexGuzergah,
            this.bexTurTanim});
            this.ıtemPanel2.Name = "ıtemPanel2";
            // 
            // bexTomTanim
            // 
            this.bexTomTanim.Name = "bexTomTanim";
            this.bexTomTanim.Text = "TOM Tanımlama";
            this.bexTomTanim.Click += new System.EventHandler(this.btnTomTanim_Click);
            // 
            // bexSofor
            // 
            this.bexSofor.Name = "bexSofor";
            this.bexSofor.Text = "Şöförler";
            this.bexSofor.Click += new System.EventHandler(this.btnSofor_Click);
            // 
            // bexGuzergah
            // 
            this.bexGuzergah.Name = "bexGuzergah";
            this.bexGuzergah.Text = "Güzergahlar";
            this.bexGuzergah.Click += new System.EventHandler(this.btnGuzergah_Click);
            // 
            // bexTurTanim
            // 
            this.bexTurTanim.Name = "bexTurTanim";
            this.bexTurTanim.Text = "Tur Tanımları";
            this.bexTurTanim.Click += new System.EventHandler(this.btnTurTanimlar_Click);
            // 
            // expAKPlus
            // 
            this.expAKPlus.Controls.Add(this.ıtemPanel3);
            this.expAKPlus.Dock = System.Windows.Forms.DockStyle.Top;
            this.expAKPlus.Name = "expAKPlus";
            this.expAKPlus.Size = new System.Drawing.Size(220, 194);
            this.expAKPlus.TitleText = "Akıllı Kalem";
            // 
            // ıtemPanel3
            // 
            this.ıtemPanel3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bexAkilliOgret,
            this.bexAkilliListesi,
            this.bexKayitAktarim,
            this.bexSilme,
            this.bexSaatTarih,
            this.bexKalemNo,
            this.buttonItem7});
            this.ıtemPanel3.Name = "ıtemPanel3";
            // 
            // bexAkilliOgret
            // 
            this.bexAkilliOgret.Name = "bexAkilliOgret";
            this.bexAkilliOgret.Text = "Akıllı Kaleme TOM Tanıt";
            this.bexAkilliOgret.Click += new System.EventHandler(this.btnAkOgret_Click);
            // 
            // bexAkilliListesi
            // 
            this.bexAkilliListesi.Name = "bexAkilliListesi";
            this.bexAkilliListesi.Text = "Akıllı Kalem'deki TOM Listesi";
            this.bexAkilliListesi.Click += new System.EventHandler(this.btnAKTomListesi_Click);
            // 
            // bexKayitAktarim
            // 
            this.bexKayitAktarim.Name = "bexKayitAktarim";
            this.bexKayitAktarim.Text = "Kayıt Aktarımı";
            this.bexKayitAktarim.Click += new System.EventHandler(this.btnKayitAktarim_Click);
            // 
            // bexSilme
            // 
            this.bexSilme.Name = "bexSilme";
            this.bexSilme.Text = "Kayıtları Sil";
            this.bexSilme.Click += new System.EventHandler(this.btnSilme_Click);
            // 
            // bexSaatTarih
            // 
            this.bexSaatTarih.Name = "bexSaatTarih";
            this.bexSaatTarih.Text = "Saat ve Tarih";
            this.bexSaatTarih.Click += new System.EventHandler(this.btnSaatTarih_Click);
            // 
            // bexKalemNo
            // 
            this.bexKalemNo.Name = "bexKalemNo";
            this.bexKalemNo.Text = "Kalem Numarası";
            this.bexKalemNo.Click += new System.EventHandler(this.btnKalemNo_Click);
            // 
            // buttonItem7
            // 
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "Dosyadan Al";
            this.buttonItem7.Click += new System.EventHandler(this.buttonItem7_Click);
            // 
            // expGuvenlikGrv
            // 
            this.expGuvenlikGrv.Controls.Add(this.ıtemPanel4);
            this.expGuvenlikGrv.Dock = System.Windows.Forms.DockStyle.Top;
            this.expGuvenlikGrv.Name = "expGuvenlikGrv";
            this.expGuvenlikGrv.Size = new System.Drawing.Size(220, 194);
            this.expGuvenlikGrv.TitleText = "Güvenlik Raporları";
            // 
            // ıtemPanel4
            // 
            this.ıtemPanel4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bexGuvGorRpr,
            this.bexGuvNokRpr,
            this.bexOlayRpr,
            this.bexGuvTurRpr,
            this.bexGuvHataRpr,
            this.bexUnKontrolRpr,
            this.bexHataIstatik});
            this.ıtemPanel4.Name = "ıtemPanel4";
            // 
            // bexGuvGorRpr
            // 
            this.bexGuvGorRpr.Name = "bexGuvGorRpr";
            this.bexGuvGorRpr.Text = "Güvenlik Görevlisi Raporu";
            this.bexGuvGorRpr.Click += new System.EventHandler(this.btnGorevliRpr_Click);
            // 
            // bexGuvNokRpr
            // 
            this.bexGuvNokRpr.Name = "bexGuvNokRpr";
            this.bexGuvNokRpr.Text = "Güvenlik Noktası Raporu";
            this.bexGuvNokRpr.Click += new System.EventHandler(this.btnNoktaRpr_Click);
            // 
            // bexOlayRpr
            // 
            this.bexOlayRpr.Name = "bexOlayRpr";
            this.bexOlayRpr.Text = "Olay Raporu";
            this.bexOlayRpr.Click += new System.EventHandler(this.btnOlayRpr_Click);
            // 
            // bexGuvTurRpr
            // 
            this.bexGuvTurRpr.Name = "bexGuvTurRpr";
            this.bexGuvTurRpr.Text = "Görevli Tur Raporu";
            this.bexGuvTurRpr.Click += new System.EventHandler(this.btnGorevliTurRpr_Click);
            // 
            // bexGuvHataRpr
            // 
            this.bexGuvHataRpr.Name = "bexGuvHataRpr";
            this.bexGuvHataRpr.Text = "Tur Hataları Raporu";
            this.bexGuvHataRpr.Click += new System.EventHandler(this.btnGorevliHataRpr_Click);
            // 
            // bexUnKontrolRpr
            // 
            this.bexUnKontrolRpr.Name = "bexUnKontrolRpr";
            this.bexUnKontrolRpr.Text = "Kontrol Edilmeyen Noktalar";
            this.bexUnKontrolRpr.Click += new System.EventHandler(this.btnNotKntRpr_Click);
            // 
            // bexHataIstatik
            // 
            this.bexHataIstatik.Name = "bexHataIstatik";
            this.bexHataIstatik.Text = "Hata İstatistikleri";
            this.bexHataIstatik.Click += new System.EventHandler(this.btnHataIstatik_Click);
            // 
            // expArac
            // 
            this.expArac.Controls.Add(this.ıtemPanel5);
            this.expArac.Dock = System.Windows.Forms.DockStyle.Top;
            this.expArac.Name = "expArac";
            this.expArac.Size = new System.Drawing.Size(220, 170);
            this.expArac.TitleText = "Araçlar";
            // 
            // ıtemPanel5
            // 
            this.ıtemPanel5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bexKayitDuzelt,
            this.bexAracGirCikRpr,
            this.bexAracGirRpr,
            this.bexAracCikRpr,
            this.bexSfrRpr,
            this.bexGuzergahRpr});
            this.ıtemPanel5.Name = "ıtemPanel5";
            // 
            // bexKayitDuzelt
            // 
            this.bexKayitDuzelt.Name = "bexKayitDuzelt";
            this.bexKayitDuzelt.Text = "Araç Kayıt Düzeltme";
            this.bexKayitDuzelt.Click += new System.EventHandler(this.btnAracDuzelt_Click);
            // 
            // bexAracGirCikRpr
            // 
            this.bexAracGirCikRpr.Name = "bexAracGirCikRpr";
            this.bexAracGirCikRpr.Text = "Araç Giriş-Çıkış Raporu";
            this.bexAracGirCikRpr.Click += new System.EventHandler(this.btnAracGirCikRpr_Click);
            // 
            // bexAracGirRpr
            // 
            this.bexAracGirRpr.Name = "bexAracGirRpr";
            this.bexAracGirRpr.Text = "Araç Giriş Raporu";
            this.bexAracGirRpr.Click += new System.EventHandler(this.btnAracGirisRpr_Click);
            // 
            // bexAracCikRpr
            // 
            this.bexAracCikRpr.Name = "bexAracCikRpr";
            this.bexAracCikRpr.Text = "Araç Çıkış Raporu";
            this.bexAracCikRpr.Click += new System.EventHandler(this.btnAracCikisRpr_Click);
            // 
            // bexSfrRpr
            // 
            this.bexSfrRpr.Name = "bexSfrRpr";
            this.bexSfrRpr.Text = "Şöför Raporu";
            this.bexSfrRpr.Click += new System.EventHandler(this.btnSoforRpr_Click);
            // 
            // bexGuzergahRpr
            // 
            this.bexGuzergahRpr.Name = "bexGuzergahRpr";
            this.bexGuzergahRpr.Text = "Güzergah Raporu";
            this.bexGuzergahRpr.Click += new System.EventHandler(this.btnGuzergahRpr_Click);
            // 
            // AnaPanel
            // 
            this.AnaPanel.Controls.Add(this.panel1);
            this.AnaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnaPanel.Name = "AnaPanel";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.txtAna);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // txtAna
            // 
            this.txtAna.AutoSize = true;
            this.txtAna.Location = new System.Drawing.Point(8, 8);
            this.txtAna.Name = "txtAna";
            this.txtAna.Text = "";
            this.txtAna.DoubleClick += new System.EventHandler(this.txtAna_DoubleClick);
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.lblSaat);
            this.panelEx1.Controls.Add(this.lblKytCnt);
            this.panelEx1.Controls.Add(this.progressBar1);
            this.panelEx1.Controls.Add(this.btnPil);
            this.panelEx1.Controls.Add(this.lblPil);
            this.panelEx1.Controls.Add(this.pil1);
            this.panelEx1.Controls.Add(this.pil2);
            this.panelEx1.Controls.Add(this.pil3);
            this.panelEx1.Controls.Add(this.pil4);
            this.panelEx1.Controls.Add(this.pil5);
            this.panelEx1.Controls.Add(this.pil6);
            this.panelEx1.Controls.Add(this.pil7);
            this.panelEx1.Controls.Add(this.pil8);
            this.panelEx1.Controls.Add(this.pil9);
            this.panelEx1.Controls.Add(this.pil10);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1000, 40);
            // 
            // pil1
            // 
            this.pil1.Location = new System.Drawing.Point(8, 8);
            this.pil1.Maximum = 1;
            this.pil1.Name = "pil1";
            this.pil1.Size = new System.Drawing.Size(10, 24);
            // 
            // pil2
            // 
            this.pil2.Location = new System.Drawing.Point(20, 8);
            this.pil2.Maximum = 1;
            this.pil2.Name = "pil2";
            this.pil2.Size = new System.Drawing.Size(10, 24);
            // 
            // pil3
            // 
            this.pil3.Location = new System.Drawing.Point(32, 8);
            this.pil3.Maximum = 1;
            this.pil3.Name = "pil3";
            this.pil3.Size = new System.Drawing.Size(10, 24);
            // 
            // pil4
            // 
            this.pil4.Location = new System.Drawing.Point(44, 8);
            this.pil4.Maximum = 1;
            this.pil4.Name = "pil4";
            this.pil4.Size = new System.Drawing.Size(10, 24);
            // 
            // pil5
            // 
            this.pil5.Location = new System.Drawing.Point(56, 8);
            this.pil5.Maximum = 1;
            this.pil5.Name = "pil5";
            this.pil5.Size = new System.Drawing.Size(10, 24);
            // 
            // pil6
            // 
            this.pil6.Location = new System.Drawing.Point(68, 8);
            this.pil6.Maximum = 1;
            this.pil6.Name = "pil6";
            this.pil6.Size = new System.Drawing.Size(10, 24);
            // 
            // pil7
            // 
            this.pil7.Location = new System.Drawing.Point(80, 8);
            this.pil7.Maximum = 1;
            this.pil7.Name = "pil7";
            this.pil7.Size = new System.Drawing.Size(10, 24);
            // 
            // pil8
            // 
            this.pil8.Location = new System.Drawing.Point(92, 8);
            this.pil8.Maximum = 1;
            this.pil8.Name = "pil8";
            this.pil8.Size = new System.Drawing.Size(10, 24);
            // 
            // pil9
            // 
            this.pil9.Location = new System.Drawing.Point(104, 8);
            this.pil9.Maximum = 1;
            this.pil9.Name = "pil9";
            this.pil9.Size = new System.Drawing.Size(10, 24);
            // 
            // pil10
            // 
            this.pil10.Location = new System.Drawing.Point(116, 8);
            this.pil10.Maximum = 1;
            this.pil10.Name = "pil10";
            this.pil10.Size = new System.Drawing.Size(10, 24);
            // 
            // lblPil
            // 
            this.lblPil.Location = new System.Drawing.Point(130, 12);
            this.lblPil.Name = "lblPil";
            this.lblPil.Size = new System.Drawing.Size(120, 20);
            this.lblPil.Text = "Pil Durumu:";
            // 
            // btnPil
            // 
            this.btnPil.Location = new System.Drawing.Point(255, 8);
            this.btnPil.Name = "btnPil";
            this.btnPil.Size = new System.Drawing.Size(60, 24);
            this.btnPil.Text = "Pil";
            this.btnPil.Click += new System.EventHandler(this.btnPil_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(330, 10);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 20);
            // 
            // lblKytCnt
            // 
            this.lblKytCnt.Location = new System.Drawing.Point(640, 12);
            this.lblKytCnt.Name = "lblKytCnt";
            this.lblKytCnt.Size = new System.Drawing.Size(80, 20);
            // 
            // lblSaat
            // 
            this.lblSaat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSaat.Location = new System.Drawing.Point(880, 2);
            this.lblSaat.Name = "lblSaat";
            this.lblSaat.Size = new System.Drawing.Size(110, 36);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmAnaForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.AnaPanel);
            this.Controls.Add(this.expAnaMenu);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.BubBarUst);
            this.Controls.Add(this.MenuBar);
            this.MainMenuStrip = this.MenuBar;
            this.Name = "frmAnaForm";
            this.Text = "Akıllı Kalem";
            this.Load += new System.EventHandler(this.frmAnaForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnaForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel ıtemPanel6;
        private DevComponents.DotNetBar.BubbleBarTab bbtProxPen;
        private DevComponents.DotNetBar.ButtonItem btnProxIslem;
        private DevComponents.DotNetBar.BubbleButton bbtProxIslem;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ExpandablePanel expProxPen;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem btnDosyadanAl;
    }
}
