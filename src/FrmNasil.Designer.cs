namespace AK_D2
{
    partial class FrmNasil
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
            this.lblNasil = new System.Windows.Forms.Label();
            this.btnTamam = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.lblNasil);
            this.panelEx1.Controls.Add(this.btnTamam);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(470, 175);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // lblNasil
            // 
            this.lblNasil.BackColor = System.Drawing.Color.Transparent;
            this.lblNasil.Location = new System.Drawing.Point(12, 12);
            this.lblNasil.Name = "lblNasil";
            this.lblNasil.Size = new System.Drawing.Size(446, 120);
            this.lblNasil.TabIndex = 1;
            this.lblNasil.Text = "1. Ayarlar: Akıllı Kalem'in takılı olduğu haberleşme portunu seçin; firma adını,\r\n   raporları kontrol edeni ve kalem türünü (TOM/PROX) girin.\r\n2. Tanımlar: güvenlik görevlilerini, noktaları, olayları ve araçları tanımlayın,\r\n   her birinin TOM/PROX'unu okutarak tanıtın; turları tanımlayın.\r\n3. Akıllı Kalem: tanımlı TOM'ları kaleme öğretin, saatini ve numarasını ayarlayın.\r\n4. Görevliler turlarında kalemi noktalardaki TOM/PROX'lara dokundurur.\r\n5. Akıllı Kalem: kayıt aktarımı ile kalemdeki kayıtları bilgisayara alın.\r\n6. Raporlar: raporu seçin, tarih aralığını girin ve raporu alın.";
            // 
            // btnTamam
            // 
            this.btnTamam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTamam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTamam.Image = global::AK_D2.Properties.Resources.tick;
            this.btnTamam.Location = new System.Drawing.Point(383, 140);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(75, 23);
            this.btnTamam.TabIndex = 0;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // FrmNasil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 175);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNasil";
            this.Text = "Nasıl Kullanılır";
            this.Load += new System.EventHandler(this.FrmNasil_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNasil_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label lblNasil;
        private DevComponents.DotNetBar.ButtonX btnTamam;
    }
}
