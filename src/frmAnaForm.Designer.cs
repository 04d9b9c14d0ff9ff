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

        #endregion

        private DevComponents.DotNetBar.PanelEx AnaPanel;
        private DevComponents.DotNetBar.ExpandablePanel expAnaMenu;
        private DevComponents.DotNetBar.ItemPanel ıtemPanel6;
        private DevComponents.DotNetBar.ButtonItem buttonItem18;
        private DevComponents.DotNetBar.ButtonItem btnAyarlar;
        private DevComponents.DotNetBar.ButtonItem btnCikis;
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
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem btnFirmaKullanici;
        private DevComponents.DotNetBar.ButtonItem btnHaberPort;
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
        public DevComponents.DotNetBar.LabelX txtAna;
        private DevComponents.DotNetBar.ButtonItem btnHataIstatik;
        private DevComponents.DotNetBar.BubbleButton bbtHataIstatik;
        private System.Windows.Forms.Label lblSaat;
        private System.Windows.Forms.ToolTip toolTipTarih;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton7;
        private DevComponents.DotNetBar.BubbleButton bubbleButton8;
        private System.IO.Ports.SerialPort portum;
        protected internal System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label lblKytCnt;
        private DevComponents.DotNetBar.BubbleBarTab bbtProxPen;
        private DevComponents.DotNetBar.ButtonItem btnProxIslem;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private DevComponents.DotNetBar.BubbleButton bubbleButton9;
        private DevComponents.DotNetBar.BubbleButton bbtProxIslem;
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
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem bexAyarlar;
        private DevComponents.DotNetBar.ButtonItem bexVeriTabani;
        private DevComponents.DotNetBar.ButtonItem bexKontrolEden;
        private DevComponents.DotNetBar.BubbleButton bbtAyr;
        private DevComponents.DotNetBar.ExpandablePanel expAKPlus;
        private DevComponents.DotNetBar.ExpandablePanel expProxPen;
        private DevComponents.DotNetBar.Bar MenuBar;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem btnDosyadanAl;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
    }
}
