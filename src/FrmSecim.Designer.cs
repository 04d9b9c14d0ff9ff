namespace AK_D2
{
    partial class FrmSecim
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
            this.lstSecim = new System.Windows.Forms.CheckedListBox();
            this.btnTamam = new DevComponents.DotNetBar.ButtonX();
            this.btnIptal = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.lstSecim);
            this.panelEx1.Controls.Add(this.btnTamam);
            this.panelEx1.Controls.Add(this.btnIptal);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(274, 301);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // lstSecim
            // 
            this.lstSecim.CheckOnClick = true;
            this.lstSecim.DisplayMember = "adi";
            this.lstSecim.Location = new System.Drawing.Point(12, 12);
            this.lstSecim.Name = "lstSecim";
            this.lstSecim.Size = new System.Drawing.Size(250, 244);
            this.lstSecim.TabIndex = 0;
            // 
            // btnTamam
            // 
            this.btnTamam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTamam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTamam.Image = global::AK_D2.Properties.Resources.tick;
            this.btnTamam.Location = new System.Drawing.Point(56, 266);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(75, 23);
            this.btnTamam.TabIndex = 1;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIptal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIptal.Image = global::AK_D2.Properties.Resources.door_out;
            this.btnIptal.Location = new System.Drawing.Point(143, 266);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(75, 23);
            this.btnIptal.TabIndex = 2;
            this.btnIptal.Text = "Çıkış";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // FrmSecim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 301);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSecim";
            this.Text = "Seçim";
            this.Load += new System.EventHandler(this.FrmSecim_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSecim_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.CheckedListBox lstSecim;
        private DevComponents.DotNetBar.ButtonX btnTamam;
        private DevComponents.DotNetBar.ButtonX btnIptal;
    }
}
