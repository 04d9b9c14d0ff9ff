namespace AK_D2
{
    partial class FrmKullaniciIslemleri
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKullaniciIslemleri));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnTemizle = new DevComponents.DotNetBar.ButtonX();
            this.btnIptal = new DevComponents.DotNetBar.ButtonX();
            this.grpKullaniciIslem = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnKullaniciGuncelle = new DevComponents.DotNetBar.ButtonX();
            this.label6 = new System.Windows.Forms.Label();
            this.txtYeniSifre1 = new System.Windows.Forms.TextBox();
            this.txtYeniSifre2 = new System.Windows.Forms.TextBox();
            this.txtYeniAd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpYeniKullanici = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkTanimlar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkRapor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkArac = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAyarlar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAkPlus = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.btnYeniKullaniciEkle = new DevComponents.DotNetBar.ButtonX();
            this.txtYeniKullaniciAd = new System.Windows.Forms.TextBox();
            this.txtYeniKullaniciSifre1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtYeniKullaniciSifre2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSifre = new System.Windows.Forms.TextBox();
            this.panelEx1.SuspendLayout();
            this.grpKullaniciIslem.SuspendLayout();
            this.grpYeniKullanici.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.btnTemizle);
            this.panelEx1.Controls.Add(this.btnIptal);
            this.panelEx1.Controls.Add(this.grpKullaniciIslem);
            this.panelEx1.Controls.Add(this.grpYeniKullanici);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(315, 403);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // btnTemizle
            // 
            this.btnTemizle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTemizle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTemizle.Image = global::AK_D2.Properties.Resources.ikon_firca;
            this.btnTemizle.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnTemizle.Location = new System.Drawing.Point(43, 371);
            this.btnTemizle.Name = "btnTemizle";
            this.btnTemizle.Size = new System.Drawing.Size(75, 23);
            this.btnTemizle.TabIndex = 10;
            this.btnTemizle.Text = "Temizle";
            this.btnTemizle.Click += new System.EventHandler(this.btnTemizle_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIptal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIptal.Image = global::AK_D2.Properties.Resources.door_out;
            this.btnIptal.Location = new System.Drawing.Point(188, 371);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(75, 23);
            this.btnIptal.TabIndex = 11;
            this.btnIptal.Text = "Çıkış";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // grpKullaniciIslem
            // 
            this.grpKullaniciIslem.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpKullaniciIslem.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpKullaniciIslem.Controls.Add(this.label7);
            this.grpKullaniciIslem.Controls.Add(this.txtSifre);
            this.grpKullaniciIslem.Controls.Add(this.label2);
            this.grpKullaniciIslem.Controls.Add(this.btnKullaniciGuncelle);
            this.grpKullaniciIslem.Controls.Add(this.label6);
            this.grpKullaniciIslem.Controls.Add(this.txtYeniSifre1);
            this.grpKullaniciIslem.Controls.Add(this.txtYeniSifre2);
            this.grpKullaniciIslem.Controls.Add(this.txtYeniAd);
            this.grpKullaniciIslem.Controls.Add(this.label1);
            this.grpKullaniciIslem.Location = new System.Drawing.Point(12, 235);
            this.grpKullaniciIslem.Name = "grpKullaniciIslem";
            this.grpKullaniciIslem.Size = new System.Drawing.Size(290, 130);
            // 
            // 
            // 
            this.grpKullaniciIslem.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpKullaniciIslem.Style.BackColorGradientAngle = 90;
            this.grpKullaniciIslem.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpKullaniciIslem.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpKullaniciIslem.Style.BorderBottomWidth = 1;
            this.grpKullaniciIslem.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpKullaniciIslem.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpKullaniciIslem.Style.BorderLeftWidth = 1;
            this.grpKullaniciIslem.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpKullaniciIslem.Style.BorderRightWidth = 1;
            this.grpKullaniciIslem.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpKullaniciIslem.Style.BorderTopWidth = 1;
            this.grpKullaniciIslem.Style.CornerDiameter = 4;
            this.grpKullaniciIslem.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpKullaniciIslem.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpKullaniciIslem.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpKullaniciIslem.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpKullaniciIslem.TabIndex = 16;
            this.grpKullaniciIslem.Text = "Kullanıcı İşlemleri";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(143, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Yeni Şifreniz Tekrar :";
            // 
            // btnKullaniciGuncelle
            // 
            this.btnKullaniciGuncelle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnKullaniciGuncelle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnKullaniciGuncelle.Image = global::AK_D2.Properties.Resources.tick;
            this.btnKullaniciGuncelle.Location = new System.Drawing.Point(83, 81);
            this.btnKullaniciGuncelle.Name = "btnKullaniciGuncelle";
            this.btnKullaniciGuncelle.Size = new System.Drawing.Size(113, 23);
            this.btnKullaniciGuncelle.TabIndex = 9;
            this.btnKullaniciGuncelle.Text = "Kullanıcı Güncelle";
            this.btnKullaniciGuncelle.Click += new System.EventHandler(this.btnKullaniciGuncelle_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Yeni Adınız :";
            // 
            // txtYeniSifre1
            // 
            this.txtYeniSifre1.Location = new System.Drawing.Point(5, 55);
            this.txtYeniSifre1.Name = "txtYeniSifre1";
            this.txtYeniSifre1.PasswordChar = '*';
            this.txtYeniSifre1.Size = new System.Drawing.Size(125, 20);
            this.txtYeniSifre1.TabIndex = 7;
            // 
            // txtYeniSifre2
            // 
            this.txtYeniSifre2.Location = new System.Drawing.Point(146, 55);
            this.txtYeniSifre2.Name = "txtYeniSifre2";
            this.txtYeniSifre2.PasswordChar = '*';
            this.txtYeniSifre2.Size = new System.Drawing.Size(125, 20);
            this.txtYeniSifre2.TabIndex = 8;
            // 
            // txtYeniAd
            // 
            this.txtYeniAd.Location = new System.Drawing.Point(5, 16);
            this.txtYeniAd.Name = "txtYeniAd";
            this.txtYeniAd.Size = new System.Drawing.Size(125, 20);
            this.txtYeniAd.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Yeni Şifreniz :";
            // 
            // grpYeniKullanici
            // 
            this.grpYeniKullanici.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpYeniKullanici.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpYeniKullanici.Controls.Add(this.groupPanel1);
            this.grpYeniKullanici.Controls.Add(this.label3);
            this.grpYeniKullanici.Controls.Add(this.btnYeniKullaniciEkle);
            this.grpYeniKullanici.Controls.Add(this.txtYeniKullaniciAd);
            this.grpYeniKullanici.Controls.Add(this.txtYeniKullaniciSifre1);
            this.grpYeniKullanici.Controls.Add(this.label5);
            this.grpYeniKullanici.Controls.Add(this.label4);
            this.grpYeniKullanici.Controls.Add(this.txtYeniKullaniciSifre2);
            this.grpYeniKullanici.Location = new System.Drawing.Point(12, 12);
            this.grpYeniKullanici.Name = "grpYeniKullanici";
            this.grpYeniKullanici.Size = new System.Drawing.Size(290, 217);
            // 
            // 
            // 
            this.grpYeniKullanici.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpYeniKullanici.Style.BackColorGradientAngle = 90;
            this.grpYeniKullanici.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpYeniKullanici.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYeniKullanici.Style.BorderBottomWidth = 1;
            this.grpYeniKullanici.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpYeniKullanici.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYeniKullanici.Style.BorderLeftWidth = 1;
            this.grpYeniKullanici.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYeniKullanici.Style.BorderRightWidth = 1;
            this.grpYeniKullanici.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYeniKullanici.Style.BorderTopWidth = 1;
            this.grpYeniKullanici.Style.CornerDiameter = 4;
            this.grpYeniKullanici.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpYeniKullanici.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpYeniKullanici.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpYeniKullanici.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpYeniKullanici.TabIndex = 15;
            this.grpYeniKullanici.Text = "Yeni Kullanıcı";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.chkTanimlar);
            this.groupPanel1.Controls.Add(this.chkRapor);
            this.groupPanel1.Controls.Add(this.chkArac);
            this.groupPanel1.Controls.Add(this.chkAyarlar);
            this.groupPanel1.Controls.Add(this.chkAkPlus);
            this.groupPanel1.Location = new System.Drawing.Point(4, 81);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(272, 75);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 17;
            this.groupPanel1.Text = "Yetkiler";
            // 
            // chkTanimlar
            // 
            this.chkTanimlar.Location = new System.Drawing.Point(7, 3);
            this.chkTanimlar.Name = "chkTanimlar";
            this.chkTanimlar.Size = new System.Drawing.Size(72, 23);
            this.chkTanimlar.TabIndex = 7;
            this.chkTanimlar.Text = "Tanımlar";
            // 
            // chkRapor
            // 
            this.chkRapor.Location = new System.Drawing.Point(197, 3);
            this.chkRapor.Name = "chkRapor";
            this.chkRapor.Size = new System.Drawing.Size(67, 23);
            this.chkRapor.TabIndex = 6;
            this.chkRapor.Text = "Raporlar";
            // 
            // chkArac
            // 
            this.chkArac.Location = new System.Drawing.Point(90, 3);
            this.chkArac.Name = "chkArac";
            this.chkArac.Size = new System.Drawing.Size(101, 23);
            this.chkArac.TabIndex = 5;
            this.chkArac.Text = "Araç İşlemleri";
            // 
            // chkAyarlar
            // 
            this.chkAyarlar.Location = new System.Drawing.Point(7, 28);
            this.chkAyarlar.Name = "chkAyarlar";
            this.chkAyarlar.Size = new System.Drawing.Size(62, 23);
            this.chkAyarlar.TabIndex = 4;
            this.chkAyarlar.Text = "Ayarlar";
            // 
            // chkAkPlus
            // 
            this.chkAkPlus.Location = new System.Drawing.Point(90, 28);
            this.chkAkPlus.Name = "chkAkPlus";
            this.chkAkPlus.Size = new System.Drawing.Size(67, 23);
            this.chkAkPlus.TabIndex = 3;
            this.chkAkPlus.Text = "AK Plus";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Yeni Kullanıcı Adı :";
            // 
            // btnYeniKullaniciEkle
            // 
            this.btnYeniKullaniciEkle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYeniKullaniciEkle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnYeniKullaniciEkle.Image = global::AK_D2.Properties.Resources.tick;
            this.btnYeniKullaniciEkle.Location = new System.Drawing.Point(83, 162);
            this.btnYeniKullaniciEkle.Name = "btnYeniKullaniciEkle";
            this.btnYeniKullaniciEkle.Size = new System.Drawing.Size(113, 23);
            this.btnYeniKullaniciEkle.TabIndex = 4;
            this.btnYeniKullaniciEkle.Text = "Kullanıcı Ekle";
            this.btnYeniKullaniciEkle.Click += new System.EventHandler(this.btnYeniKullaniciEkle_Click);
            // 
            // txtYeniKullaniciAd
            // 
            this.txtYeniKullaniciAd.Location = new System.Drawing.Point(4, 16);
            this.txtYeniKullaniciAd.Name = "txtYeniKullaniciAd";
            this.txtYeniKullaniciAd.Size = new System.Drawing.Size(150, 20);
            this.txtYeniKullaniciAd.TabIndex = 1;
            // 
            // txtYeniKullaniciSifre1
            // 
            this.txtYeniKullaniciSifre1.Location = new System.Drawing.Point(4, 55);
            this.txtYeniKullaniciSifre1.Name = "txtYeniKullaniciSifre1";
            this.txtYeniKullaniciSifre1.PasswordChar = '*';
            this.txtYeniKullaniciSifre1.Size = new System.Drawing.Size(125, 20);
            this.txtYeniKullaniciSifre1.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(142, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Yeni Kullanıcı Şifre Tekrar :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Yeni Kullanıcı Şifre :";
            // 
            // txtYeniKullaniciSifre2
            // 
            this.txtYeniKullaniciSifre2.Location = new System.Drawing.Point(145, 55);
            this.txtYeniKullaniciSifre2.Name = "txtYeniKullaniciSifre2";
            this.txtYeniKullaniciSifre2.PasswordChar = '*';
            this.txtYeniKullaniciSifre2.Size = new System.Drawing.Size(125, 20);
            this.txtYeniKullaniciSifre2.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(143, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Şifreniz :";
            // 
            // txtSifre
            // 
            this.txtSifre.Location = new System.Drawing.Point(146, 16);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.PasswordChar = '*';
            this.txtSifre.Size = new System.Drawing.Size(125, 20);
            this.txtSifre.TabIndex = 16;
            // 
            // FrmKullaniciIslemleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 403);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmKullaniciIslemleri";
            this.Text = "Kullanici Işlemleri";
            this.Load += new System.EventHandler(this.FrmKullaniciIslemleri_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmKullaniciIslemleri_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.grpKullaniciIslem.ResumeLayout(false);
            this.grpKullaniciIslem.PerformLayout();
            this.grpYeniKullanici.ResumeLayout(false);
            this.grpYeniKullanici.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtYeniSifre2;
        private System.Windows.Forms.TextBox txtYeniSifre1;
        private System.Windows.Forms.TextBox txtYeniKullaniciSifre1;
        private System.Windows.Forms.TextBox txtYeniKullaniciAd;
        private System.Windows.Forms.TextBox txtYeniKullaniciSifre2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtYeniAd;
        private DevComponents.DotNetBar.Controls.GroupPanel grpYeniKullanici;
        private DevComponents.DotNetBar.Controls.GroupPanel grpKullaniciIslem;
        private DevComponents.DotNetBar.ButtonX btnKullaniciGuncelle;
        private DevComponents.DotNetBar.ButtonX btnTemizle;
        private DevComponents.DotNetBar.ButtonX btnYeniKullaniciEkle;
        private DevComponents.DotNetBar.ButtonX btnIptal;
        private System.Windows.Forms.Label label2;
        private string eskiAd;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAkPlus;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTanimlar;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkRapor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkArac;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAyarlar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSifre;
    }
}
