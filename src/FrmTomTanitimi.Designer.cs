namespace AK_D2
{
    partial class FrmTomTanitimi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTomTanitimi));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.prgProx = new System.Windows.Forms.ProgressBar();
            this.lblAciklama = new System.Windows.Forms.Label();
            this.btnKayitSil = new DevComponents.DotNetBar.ButtonX();
            this.btnDuzelt = new DevComponents.DotNetBar.ButtonX();
            this.btnOnay = new DevComponents.DotNetBar.ButtonX();
            this.btnIptal = new DevComponents.DotNetBar.ButtonX();
            this.btnYeniKayit = new DevComponents.DotNetBar.ButtonX();
            this.btnTomTanit = new DevComponents.DotNetBar.ButtonX();
            this.btnTomIptal = new DevComponents.DotNetBar.ButtonX();
            this.btnTomKontrol = new DevComponents.DotNetBar.ButtonX();
            this.btnRaporla = new DevComponents.DotNetBar.ButtonX();
            this.btnCikis = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.chkId = new System.Windows.Forms.CheckBox();
            this.txtAd = new System.Windows.Forms.TextBox();
            this.txtSicil = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grdTomTanitim = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.tabTomTanitim = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabGuvGorev = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabOlayKodu = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabAraclar = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabGuvNoktasi = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabOlayKod = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.grdOlayKod = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.bndTomTanim = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tanıt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTomTanitim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTomTanitim)).BeginInit();
            this.tabTomTanitim.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOlayKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndTomTanim)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.prgProx);
            this.panelEx1.Controls.Add(this.lblAciklama);
            this.panelEx1.Controls.Add(this.btnKayitSil);
            this.panelEx1.Controls.Add(this.btnDuzelt);
            this.panelEx1.Controls.Add(this.btnOnay);
            this.panelEx1.Controls.Add(this.btnIptal);
            this.panelEx1.Controls.Add(this.btnYeniKayit);
            this.panelEx1.Controls.Add(this.btnTomTanit);
            this.panelEx1.Controls.Add(this.btnTomIptal);
            this.panelEx1.Controls.Add(this.btnTomKontrol);
            this.panelEx1.Controls.Add(this.btnRaporla);
            this.panelEx1.Controls.Add(this.btnCikis);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.chkId);
            this.panelEx1.Controls.Add(this.txtAd);
            this.panelEx1.Controls.Add(this.txtSicil);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.grdTomTanitim);
            this.panelEx1.Controls.Add(this.tabTomTanitim);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(467, 464);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // prgProx
            // 
            this.prgProx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prgProx.Location = new System.Drawing.Point(0, 449);
            this.prgProx.Name = "prgProx";
            this.prgProx.Size = new System.Drawing.Size(467, 15);
            this.prgProx.TabIndex = 17;
            // 
            // lblAciklama
            // 
            this.lblAciklama.AutoSize = true;
            this.lblAciklama.Location = new System.Drawing.Point(15, 397);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.Size = new System.Drawing.Size(0, 13);
            this.lblAciklama.TabIndex = 15;
            // 
            // btnKayitSil
            // 
            this.btnKayitSil.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnKayitSil.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnKayitSil.Image = global::AK_D2.Properties.Resources.remove_icon;
            this.btnKayitSil.Location = new System.Drawing.Point(151, 100);
            this.btnKayitSil.Margin = new System.Windows.Forms.Padding(0);
            this.btnKayitSil.Name = "btnKayitSil";
            this.btnKayitSil.Size = new System.Drawing.Size(56, 23);
            this.btnKayitSil.TabIndex = 4;
            this.btnKayitSil.Tooltip = "Kayıt Silme";
            this.btnKayitSil.Click += new System.EventHandler(this.btnKayitSil_Click);
            // 
            // btnDuzelt
            // 
            this.btnDuzelt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDuzelt.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnDuzelt.Image = global::AK_D2.Properties.Resources.edit_icon;
            this.btnDuzelt.Location = new System.Drawing.Point(207, 100);
            this.btnDuzelt.Margin = new System.Windows.Forms.Padding(0);
            this.btnDuzelt.Name = "btnDuzelt";
            this.btnDuzelt.Size = new System.Drawing.Size(56, 23);
            this.btnDuzelt.TabIndex = 5;
            this.btnDuzelt.Tooltip = "Düzenle";
            this.btnDuzelt.Click += new System.EventHandler(this.btnDuzelt_Click);
            // 
            // btnOnay
            // 
            this.btnOnay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOnay.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOnay.Image = global::AK_D2.Properties.Resources.icon_16x16_confirm;
            this.btnOnay.Location = new System.Drawing.Point(263, 100);
            this.btnOnay.Margin = new System.Windows.Forms.Padding(0);
            this.btnOnay.Name = "btnOnay";
            this.btnOnay.Size = new System.Drawing.Size(56, 23);
            this.btnOnay.TabIndex = 6;
            this.btnOnay.Tooltip = "Onayla";
            this.btnOnay.Click += new System.EventHandler(this.btnOnay_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIptal.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnIptal.Image = global::AK_D2.Properties.Resources.cross;
            this.btnIptal.Location = new System.Drawing.Point(319, 100);
            this.btnIptal.Margin = new System.Windows.Forms.Padding(0);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(56, 23);
            this.btnIptal.TabIndex = 7;
            this.btnIptal.Tooltip = "İptal";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // btnYeniKayit
            // 
            this.btnYeniKayit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYeniKayit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnYeniKayit.Image = global::AK_D2.Properties.Resources.ekle_icon16x16;
            this.btnYeniKayit.Location = new System.Drawing.Point(95, 100);
            this.btnYeniKayit.Margin = new System.Windows.Forms.Padding(0);
            this.btnYeniKayit.Name = "btnYeniKayit";
            this.btnYeniKayit.Size = new System.Drawing.Size(56, 23);
            this.btnYeniKayit.TabIndex = 3;
            this.btnYeniKayit.Tooltip = "Yeni Kayıt";
            this.btnYeniKayit.Click += new System.EventHandler(this.btnYeniKayit_Click);
            // 
            // btnTomTanit
            // 
            this.btnTomTanit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTomTanit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnTomTanit.Image = global::AK_D2.Properties.Resources.lightbulb;
            this.btnTomTanit.Location = new System.Drawing.Point(9, 413);
            this.btnTomTanit.Margin = new System.Windows.Forms.Padding(0);
            this.btnTomTanit.Name = "btnTomTanit";
            this.btnTomTanit.Size = new System.Drawing.Size(80, 33);
            this.btnTomTanit.TabIndex = 10;
            this.btnTomTanit.Text = "TOM &Tanıt";
            this.btnTomTanit.Tooltip = "Secili Kayıda TOM Tanıtır";
            this.btnTomTanit.Click += new System.EventHandler(this.btnTomTanit_Click);
            // 
            // btnTomIptal
            // 
            this.btnTomIptal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTomIptal.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnTomIptal.Image = global::AK_D2.Properties.Resources._1285228090_bulb;
            this.btnTomIptal.Location = new System.Drawing.Point(89, 413);
            this.btnTomIptal.Margin = new System.Windows.Forms.Padding(0);
            this.btnTomIptal.Name = "btnTomIptal";
            this.btnTomIptal.Size = new System.Drawing.Size(80, 33);
            this.btnTomIptal.TabIndex = 11;
            this.btnTomIptal.Text = "TOM &Sil";
            this.btnTomIptal.Tooltip = "Secili Kayıda Ait TOM\'u İptal Eder";
            this.btnTomIptal.Click += new System.EventHandler(this.btnTomIptal_Click);
            // 
            // btnTomKontrol
            // 
            this.btnTomKontrol.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTomKontrol.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnTomKontrol.Image = global::AK_D2.Properties.Resources.magnifier;
            this.btnTomKontrol.Location = new System.Drawing.Point(169, 413);
            this.btnTomKontrol.Margin = new System.Windows.Forms.Padding(0);
            this.btnTomKontrol.Name = "btnTomKontrol";
            this.btnTomKontrol.Size = new System.Drawing.Size(88, 33);
            this.btnTomKontrol.TabIndex = 12;
            this.btnTomKontrol.Text = "TOM &Kontrol";
            this.btnTomKontrol.Tooltip = "Elinizdeki TOM\'un Kime Ait Olduğunu Bulur";
            this.btnTomKontrol.Click += new System.EventHandler(this.btnTomKontrol_Click);
            // 
            // btnRaporla
            // 
            this.btnRaporla.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRaporla.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnRaporla.Image = global::AK_D2.Properties.Resources.printer;
            this.btnRaporla.Location = new System.Drawing.Point(257, 413);
            this.btnRaporla.Margin = new System.Windows.Forms.Padding(0);
            this.btnRaporla.Name = "btnRaporla";
            this.btnRaporla.Size = new System.Drawing.Size(80, 33);
            this.btnRaporla.TabIndex = 13;
            this.btnRaporla.Text = "&Yazdır";
            this.btnRaporla.Tooltip = "Aktif Listeyi Yazıcıya Gonderir";
            this.btnRaporla.Click += new System.EventHandler(this.btnRaporla_Click);
            // 
            // btnCikis
            // 
            this.btnCikis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCikis.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCikis.Image = ((System.Drawing.Image)(resources.GetObject("btnCikis.Image")));
            this.btnCikis.Location = new System.Drawing.Point(366, 413);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(86, 33);
            this.btnCikis.TabIndex = 14;
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.Tooltip = "Çıkış";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Sınıflar :";
            // 
            // chkId
            // 
            this.chkId.AutoSize = true;
            this.chkId.Enabled = false;
            this.chkId.Location = new System.Drawing.Point(191, 68);
            this.chkId.Name = "chkId";
            this.chkId.Size = new System.Drawing.Size(37, 17);
            this.chkId.TabIndex = 10;
            this.chkId.Text = "ID";
            this.chkId.UseVisualStyleBackColor = true;
            // 
            // txtAd
            // 
            this.txtAd.Location = new System.Drawing.Point(68, 65);
            this.txtAd.Name = "txtAd";
            this.txtAd.Size = new System.Drawing.Size(100, 20);
            this.txtAd.TabIndex = 2;
            this.txtAd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAd_KeyDown);
            // 
            // txtSicil
            // 
            this.txtSicil.Location = new System.Drawing.Point(68, 34);
            this.txtSicil.Name = "txtSicil";
            this.txtSicil.Size = new System.Drawing.Size(100, 20);
            this.txtSicil.TabIndex = 1;
            this.txtSicil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSicil_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Sicil :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Ad :";
            // 
            // grdTomTanitim
            // 
            this.grdTomTanitim.AllowUserToAddRows = false;
            this.grdTomTanitim.AllowUserToDeleteRows = false;
            this.grdTomTanitim.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTomTanitim.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTomTanitim.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tanıt});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTomTanitim.DefaultCellStyle = dataGridViewCellStyle14;
            this.grdTomTanitim.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grdTomTanitim.Location = new System.Drawing.Point(9, 182);
            this.grdTomTanitim.MultiSelect = false;
            this.grdTomTanitim.Name = "grdTomTanitim";
            this.grdTomTanitim.RowHeadersVisible = false;
            this.grdTomTanitim.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTomTanitim.Size = new System.Drawing.Size(443, 211);
            this.grdTomTanitim.TabIndex = 9;
            this.grdTomTanitim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdTomTanitim_KeyDown);
            this.grdTomTanitim.Click += new System.EventHandler(this.grdTomTanitim_Click);
            // 
            // tabTomTanitim
            // 
            this.tabTomTanitim.BackColor = System.Drawing.Color.Transparent;
            this.tabTomTanitim.CanReorderTabs = true;
            this.tabTomTanitim.Controls.Add(this.tabControlPanel1);
            this.tabTomTanitim.Controls.Add(this.tabControlPanel5);
            this.tabTomTanitim.Controls.Add(this.tabControlPanel4);
            this.tabTomTanitim.Controls.Add(this.tabControlPanel2);
            this.tabTomTanitim.Location = new System.Drawing.Point(9, 160);
            this.tabTomTanitim.Name = "tabTomTanitim";
            this.tabTomTanitim.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabTomTanitim.SelectedTabIndex = 0;
            this.tabTomTanitim.Size = new System.Drawing.Size(443, 23);
            this.tabTomTanitim.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabTomTanitim.TabIndex = 8;
            this.tabTomTanitim.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.SingleLineFit;
            this.tabTomTanitim.Tabs.Add(this.tabGuvGorev);
            this.tabTomTanitim.Tabs.Add(this.tabGuvNoktasi);
            this.tabTomTanitim.Tabs.Add(this.tabAraclar);
            this.tabTomTanitim.Tabs.Add(this.tabOlayKodu);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(443, 1);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabGuvGorev;
            // 
            // tabGuvGorev
            // 
            this.tabGuvGorev.AttachedControl = this.tabControlPanel1;
            this.tabGuvGorev.Name = "tabGuvGorev";
            this.tabGuvGorev.Text = "Güvenlik Görevlisi";
            this.tabGuvGorev.Tooltip = "Güvenlik Görevlisi TOM Tanımları";
            this.tabGuvGorev.Click += new System.EventHandler(this.tabGuvGorev_Click);
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(443, 1);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabOlayKodu;
            // 
            // tabOlayKodu
            // 
            this.tabOlayKodu.AttachedControl = this.tabControlPanel5;
            this.tabOlayKodu.Name = "tabOlayKodu";
            this.tabOlayKodu.Text = "Olay Kodu";
            this.tabOlayKodu.Tooltip = "Olay TOM Tanımları";
            this.tabOlayKodu.Click += new System.EventHandler(this.tabOlayKodu_Click);
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(443, 1);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabAraclar;
            // 
            // tabAraclar
            // 
            this.tabAraclar.AttachedControl = this.tabControlPanel4;
            this.tabAraclar.Name = "tabAraclar";
            this.tabAraclar.Text = "Araçlar";
            this.tabAraclar.Tooltip = "Araç TOM Tanımları";
            this.tabAraclar.Click += new System.EventHandler(this.tabAraclar_Click);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(443, 1);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabGuvNoktasi;
            // 
            // tabGuvNoktasi
            // 
            this.tabGuvNoktasi.AttachedControl = this.tabControlPanel2;
            this.tabGuvNoktasi.Name = "tabGuvNoktasi";
            this.tabGuvNoktasi.Text = "Güvenlik Noktası";
            this.tabGuvNoktasi.Tooltip = "Güvenlik Noktası TOM Tanımları";
            this.tabGuvNoktasi.Click += new System.EventHandler(this.tabGuvNoktasi_Click);
            // 
            // tabOlayKod
            // 
            this.tabOlayKod.AttachedControl = this.tabControlPanel3;
            this.tabOlayKod.Name = "tabOlayKod";
            this.tabOlayKod.Text = "Olay Kod";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.grdOlayKod);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(463, 213);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabOlayKod;
            // 
            // grdOlayKod
            // 
            this.grdOlayKod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdOlayKod.DefaultCellStyle = dataGridViewCellStyle15;
            this.grdOlayKod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOlayKod.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grdOlayKod.Location = new System.Drawing.Point(1, 1);
            this.grdOlayKod.Name = "grdOlayKod";
            this.grdOlayKod.Size = new System.Drawing.Size(461, 211);
            this.grdOlayKod.TabIndex = 2;
            // 
            // bndTomTanim
            // 
            this.bndTomTanim.CurrentChanged += new System.EventHandler(this.bndTomTanim_CurrentChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Sicil";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 88;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Ad";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 88;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Tür";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 88;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Tanımlı";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 88;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "Sicil";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "ID";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Tür";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Ad";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // Tanıt
            // 
            this.Tanıt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Tanıt.FillWeight = 40F;
            this.Tanıt.HeaderText = "Tanıt";
            this.Tanıt.Name = "Tanıt";
            this.Tanıt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Tanıt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Tanıt.Width = 40;
            // 
            // FrmTomTanitimi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 464);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmTomTanitimi";
            this.Text = "TOM Tanıtımı";
            this.Load += new System.EventHandler(this.FrmTomTanitimi_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTomTanitimi_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTomTanitimi_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTomTanitim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTomTanitim)).EndInit();
            this.tabTomTanitim.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOlayKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndTomTanim)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.TabControl tabTomTanitim;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabGuvGorev;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabGuvNoktasi;
        private DevComponents.DotNetBar.TabItem tabOlayKod;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabAraclar;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdTomTanitim;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabOlayKodu;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdOlayKod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkId;
        private System.Windows.Forms.TextBox txtAd;
        private System.Windows.Forms.TextBox txtSicil;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX btnTomTanit;
        private DevComponents.DotNetBar.ButtonX btnTomIptal;
        private DevComponents.DotNetBar.ButtonX btnTomKontrol;
        private DevComponents.DotNetBar.ButtonX btnRaporla;
        private DevComponents.DotNetBar.ButtonX btnCikis;
        private System.Windows.Forms.BindingSource bndTomTanim;
        private DevComponents.DotNetBar.ButtonX btnKayitSil;
        private DevComponents.DotNetBar.ButtonX btnDuzelt;
        private DevComponents.DotNetBar.ButtonX btnOnay;
        private DevComponents.DotNetBar.ButtonX btnIptal;
        private DevComponents.DotNetBar.ButtonX btnYeniKayit;
        private System.Windows.Forms.Label lblAciklama;
        private System.Windows.Forms.ProgressBar prgProx;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Tanıt;
    }
}
