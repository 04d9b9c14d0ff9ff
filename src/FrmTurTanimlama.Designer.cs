namespace AK_D2
{
    partial class FrmTurTanimlama
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTurTanimlama));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.grdTur = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.grdSaatler = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clSaat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdNoktalar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clNokta = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clSureAz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSureCok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTurAd = new System.Windows.Forms.Label();
            this.lblErken = new System.Windows.Forms.Label();
            this.lblGec = new System.Windows.Forms.Label();
            this.lblSureMin = new System.Windows.Forms.Label();
            this.lblSureMax = new System.Windows.Forms.Label();
            this.txtTurAd = new System.Windows.Forms.TextBox();
            this.txtErken = new System.Windows.Forms.TextBox();
            this.txtGec = new System.Windows.Forms.TextBox();
            this.txtSureMin = new System.Windows.Forms.TextBox();
            this.txtSureMax = new System.Windows.Forms.TextBox();
            this.chkSirali = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEkle = new DevComponents.DotNetBar.ButtonX();
            this.btnKaydet = new DevComponents.DotNetBar.ButtonX();
            this.btnSil = new DevComponents.DotNetBar.ButtonX();
            this.btnCikis = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSaatler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNoktalar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.grdTur);
            this.panelEx1.Controls.Add(this.grdSaatler);
            this.panelEx1.Controls.Add(this.grdNoktalar);
            this.panelEx1.Controls.Add(this.lblTurAd);
            this.panelEx1.Controls.Add(this.lblErken);
            this.panelEx1.Controls.Add(this.lblGec);
            this.panelEx1.Controls.Add(this.lblSureMin);
            this.panelEx1.Controls.Add(this.lblSureMax);
            this.panelEx1.Controls.Add(this.txtTurAd);
            this.panelEx1.Controls.Add(this.txtErken);
            this.panelEx1.Controls.Add(this.txtGec);
            this.panelEx1.Controls.Add(this.txtSureMin);
            this.panelEx1.Controls.Add(this.txtSureMax);
            this.panelEx1.Controls.Add(this.chkSirali);
            this.panelEx1.Controls.Add(this.btnEkle);
            this.panelEx1.Controls.Add(this.btnKaydet);
            this.panelEx1.Controls.Add(this.btnSil);
            this.panelEx1.Controls.Add(this.btnCikis);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(720, 410);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // grdTur
            // 
            this.grdTur.AllowUserToAddRows = false;
            this.grdTur.AllowUserToDeleteRows = false;
            this.grdTur.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTur.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTur.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdTur.Location = new System.Drawing.Point(12, 12);
            this.grdTur.MultiSelect = false;
            this.grdTur.Name = "grdTur";
            this.grdTur.ReadOnly = true;
            this.grdTur.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTur.Size = new System.Drawing.Size(696, 150);
            this.grdTur.TabIndex = 0;
            this.grdTur.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTur_CellClick);
            // 
            // lblTurAd
            // 
            this.lblTurAd.AutoSize = true;
            this.lblTurAd.BackColor = System.Drawing.Color.Transparent;
            this.lblTurAd.Location = new System.Drawing.Point(12, 173);
            this.lblTurAd.Name = "lblTurAd";
            this.lblTurAd.TabIndex = 1;
            this.lblTurAd.Text = "Tur Adı :";
            // 
            // lblErken
            // 
            this.lblErken.AutoSize = true;
            this.lblErken.BackColor = System.Drawing.Color.Transparent;
            this.lblErken.Location = new System.Drawing.Point(12, 199);
            this.lblErken.Name = "lblErken";
            this.lblErken.TabIndex = 2;
            this.lblErken.Text = "Erken Tolerans :";
            // 
            // lblGec
            // 
            this.lblGec.AutoSize = true;
            this.lblGec.BackColor = System.Drawing.Color.Transparent;
            this.lblGec.Location = new System.Drawing.Point(12, 225);
            this.lblGec.Name = "lblGec";
            this.lblGec.TabIndex = 3;
            this.lblGec.Text = "Geç Tolerans :";
            // 
            // lblSureMin
            // 
            this.lblSureMin.AutoSize = true;
            this.lblSureMin.BackColor = System.Drawing.Color.Transparent;
            this.lblSureMin.Location = new System.Drawing.Point(12, 251);
            this.lblSureMin.Name = "lblSureMin";
            this.lblSureMin.TabIndex = 4;
            this.lblSureMin.Text = "En Az Tur Süresi :";
            // 
            // lblSureMax
            // 
            this.lblSureMax.AutoSize = true;
            this.lblSureMax.BackColor = System.Drawing.Color.Transparent;
            this.lblSureMax.Location = new System.Drawing.Point(12, 277);
            this.lblSureMax.Name = "lblSureMax";
            this.lblSureMax.TabIndex = 5;
            this.lblSureMax.Text = "En Çok Tur Süresi :";
            // 
            // txtTurAd
            // 
            this.txtTurAd.Location = new System.Drawing.Point(115, 170);
            this.txtTurAd.Name = "txtTurAd";
            this.txtTurAd.Size = new System.Drawing.Size(170, 20);
            this.txtTurAd.TabIndex = 6;
            // 
            // txtErken
            // 
            this.txtErken.Location = new System.Drawing.Point(115, 196);
            this.txtErken.Name = "txtErken";
            this.txtErken.Size = new System.Drawing.Size(50, 20);
            this.txtErken.TabIndex = 7;
            // 
            // txtGec
            // 
            this.txtGec.Location = new System.Drawing.Point(115, 222);
            this.txtGec.Name = "txtGec";
            this.txtGec.Size = new System.Drawing.Size(50, 20);
            this.txtGec.TabIndex = 8;
            // 
            // txtSureMin
            // 
            this.txtSureMin.Location = new System.Drawing.Point(115, 248);
            this.txtSureMin.Name = "txtSureMin";
            this.txtSureMin.Size = new System.Drawing.Size(50, 20);
            this.txtSureMin.TabIndex = 9;
            // 
            // txtSureMax
            // 
            this.txtSureMax.Location = new System.Drawing.Point(115, 274);
            this.txtSureMax.Name = "txtSureMax";
            this.txtSureMax.Size = new System.Drawing.Size(50, 20);
            this.txtSureMax.TabIndex = 10;
            // 
            // chkSirali
            // 
            this.chkSirali.Location = new System.Drawing.Point(12, 300);
            this.chkSirali.Name = "chkSirali";
            this.chkSirali.Size = new System.Drawing.Size(270, 23);
            this.chkSirali.TabIndex = 11;
            this.chkSirali.Text = "Noktalar sırasıyla gezilmeli";
            // 
            // grdSaatler
            // 
            this.grdSaatler.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdSaatler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSaatler.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSaat});
            this.grdSaatler.Location = new System.Drawing.Point(300, 170);
            this.grdSaatler.Name = "grdSaatler";
            this.grdSaatler.Size = new System.Drawing.Size(120, 190);
            this.grdSaatler.TabIndex = 12;
            // 
            // clSaat
            // 
            this.clSaat.HeaderText = "BAŞLAMA";
            this.clSaat.Name = "clSaat";
            // 
            // grdNoktalar
            // 
            this.grdNoktalar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdNoktalar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdNoktalar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clNokta,
            this.clSureAz,
            this.clSureCok});
            this.grdNoktalar.Location = new System.Drawing.Point(428, 170);
            this.grdNoktalar.Name = "grdNoktalar";
            this.grdNoktalar.Size = new System.Drawing.Size(280, 190);
            this.grdNoktalar.TabIndex = 13;
            // 
            // clNokta
            // 
            this.clNokta.FillWeight = 200F;
            this.clNokta.HeaderText = "NOKTA (SIRAYLA)";
            this.clNokta.Name = "clNokta";
            // 
            // clSureAz
            // 
            this.clSureAz.HeaderText = "EN AZ";
            this.clSureAz.Name = "clSureAz";
            // 
            // clSureCok
            // 
            this.clSureCok.HeaderText = "EN ÇOK";
            this.clSureCok.Name = "clSureCok";
            // 
            // btnEkle
            // 
            this.btnEkle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEkle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEkle.Image = global::AK_D2.Properties.Resources.ekle_icon16x16;
            this.btnEkle.Location = new System.Drawing.Point(300, 375);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(64, 23);
            this.btnEkle.TabIndex = 14;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnKaydet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnKaydet.Image = global::AK_D2.Properties.Resources.tick;
            this.btnKaydet.Location = new System.Drawing.Point(370, 375);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(64, 23);
            this.btnKaydet.TabIndex = 15;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnSil
            // 
            this.btnSil.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSil.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSil.Image = global::AK_D2.Properties.Resources.delete;
            this.btnSil.Location = new System.Drawing.Point(440, 375);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(64, 23);
            this.btnSil.TabIndex = 16;
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnCikis
            // 
            this.btnCikis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCikis.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCikis.Image = global::AK_D2.Properties.Resources.door_out;
            this.btnCikis.Location = new System.Drawing.Point(510, 375);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(64, 23);
            this.btnCikis.TabIndex = 17;
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // FrmTurTanimlama
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 410);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmTurTanimlama";
            this.Text = "Tur Tanımlama";
            this.Load += new System.EventHandler(this.FrmTurTanimlama_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTurTanimlama_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTurTanimlama_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSaatler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNoktalar)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdTur;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdSaatler;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSaat;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdNoktalar;
        private System.Windows.Forms.DataGridViewComboBoxColumn clNokta;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSureAz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSureCok;
        private System.Windows.Forms.Label lblTurAd;
        private System.Windows.Forms.Label lblErken;
        private System.Windows.Forms.Label lblGec;
        private System.Windows.Forms.Label lblSureMin;
        private System.Windows.Forms.Label lblSureMax;
        private System.Windows.Forms.TextBox txtTurAd;
        private System.Windows.Forms.TextBox txtErken;
        private System.Windows.Forms.TextBox txtGec;
        private System.Windows.Forms.TextBox txtSureMin;
        private System.Windows.Forms.TextBox txtSureMax;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSirali;
        private DevComponents.DotNetBar.ButtonX btnEkle;
        private DevComponents.DotNetBar.ButtonX btnKaydet;
        private DevComponents.DotNetBar.ButtonX btnSil;
        private DevComponents.DotNetBar.ButtonX btnCikis;
    }
}
