namespace AK_D2
{
    partial class FrmSaatTarih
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
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblKalemSaat = new DevComponents.DotNetBar.LabelX();
            this.btnTamam = new DevComponents.DotNetBar.ButtonX();
            this.btnIptal = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.lblKalemSaat);
            this.panelEx1.Controls.Add(this.btnTamam);
            this.panelEx1.Controls.Add(this.btnIptal);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 88);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 14);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(190, 20);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Akıllı Kalem'in saat ve tarihi :";
            // 
            // lblKalemSaat
            // 
            this.lblKalemSaat.Location = new System.Drawing.Point(12, 40);
            this.lblKalemSaat.Name = "lblKalemSaat";
            this.lblKalemSaat.Size = new System.Drawing.Size(190, 20);
            this.lblKalemSaat.TabIndex = 1;
            // 
            // btnTamam
            // 
            this.btnTamam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTamam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTamam.Image = global::AK_D2.Properties.Resources.tick;
            this.btnTamam.Location = new System.Drawing.Point(211, 12);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(75, 23);
            this.btnTamam.TabIndex = 2;
            this.btnTamam.Text = "Ayarla";
            this.btnTamam.Tooltip = "Akıllı Kalem'in saat ve tarihini bilgisayarın saat ve tarihine ayarla";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIptal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIptal.Image = global::AK_D2.Properties.Resources.cross;
            this.btnIptal.Location = new System.Drawing.Point(211, 41);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(75, 23);
            this.btnIptal.TabIndex = 3;
            this.btnIptal.Text = "İptal";
            this.btnIptal.Tooltip = "İşlem İptal Et";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // FrmSaatTarih
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 88);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSaatTarih";
            this.Text = "Saat ve Tarih Ayarla";
            this.Load += new System.EventHandler(this.FrmSaatTarih_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSaatTarih_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX lblKalemSaat;
        private DevComponents.DotNetBar.ButtonX btnTamam;
        private DevComponents.DotNetBar.ButtonX btnIptal;
    }
}
