namespace AK_D2
{
    partial class FrmHakkinda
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
            this.lblProgram = new System.Windows.Forms.Label();
            this.lblSurum = new System.Windows.Forms.Label();
            this.lblFirma = new System.Windows.Forms.Label();
            this.btnTamam = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.lblProgram);
            this.panelEx1.Controls.Add(this.lblSurum);
            this.panelEx1.Controls.Add(this.lblFirma);
            this.panelEx1.Controls.Add(this.btnTamam);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 130);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // lblProgram
            // 
            this.lblProgram.BackColor = System.Drawing.Color.Transparent;
            this.lblProgram.Location = new System.Drawing.Point(12, 15);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(276, 20);
            this.lblProgram.TabIndex = 1;
            this.lblProgram.Text = "AK_D2 Akıllı Kalem Programı";
            // 
            // lblSurum
            // 
            this.lblSurum.BackColor = System.Drawing.Color.Transparent;
            this.lblSurum.Location = new System.Drawing.Point(12, 42);
            this.lblSurum.Name = "lblSurum";
            this.lblSurum.Size = new System.Drawing.Size(276, 16);
            this.lblSurum.TabIndex = 2;
            // 
            // lblFirma
            // 
            this.lblFirma.BackColor = System.Drawing.Color.Transparent;
            this.lblFirma.Location = new System.Drawing.Point(12, 62);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(276, 16);
            this.lblFirma.TabIndex = 3;
            this.lblProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // btnTamam
            // 
            this.btnTamam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTamam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTamam.Image = global::AK_D2.Properties.Resources.tick;
            this.btnTamam.Location = new System.Drawing.Point(213, 95);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(75, 23);
            this.btnTamam.TabIndex = 0;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // FrmHakkinda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHakkinda";
            this.Text = "Hakkında";
            this.Load += new System.EventHandler(this.FrmHakkinda_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmHakkinda_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label lblProgram;
        private System.Windows.Forms.Label lblSurum;
        private System.Windows.Forms.Label lblFirma;
        private DevComponents.DotNetBar.ButtonX btnTamam;
    }
}
