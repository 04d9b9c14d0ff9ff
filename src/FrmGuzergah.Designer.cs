namespace AK_D2
{
    partial class FrmGuzergah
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGuzergah));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnGuncelle = new DevComponents.DotNetBar.ButtonX();
            this.btnKaydet = new DevComponents.DotNetBar.ButtonX();
            this.btnEkle = new DevComponents.DotNetBar.ButtonX();
            this.btnSil = new DevComponents.DotNetBar.ButtonX();
            this.btnCikis = new DevComponents.DotNetBar.ButtonX();
            this.grdGuzergah = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGuzergah)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.btnGuncelle);
            this.panelEx1.Controls.Add(this.btnKaydet);
            this.panelEx1.Controls.Add(this.btnEkle);
            this.panelEx1.Controls.Add(this.btnSil);
            this.panelEx1.Controls.Add(this.btnCikis);
            this.panelEx1.Controls.Add(this.grdGuzergah);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(299, 230);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            // 
            // btnGuncelle
            // 
            this.btnGuncelle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGuncelle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGuncelle.Image = global::AK_D2.Properties.Resources.edit_icon;
            this.btnGuncelle.Location = new System.Drawing.Point(186, 167);
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Size = new System.Drawing.Size(64, 23);
            this.btnGuncelle.TabIndex = 31;
            this.btnGuncelle.Text = "Değiştir";
            this.btnGuncelle.Click += new System.EventHandler(this.btnGuncelle_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnKaydet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnKaydet.Image = global::AK_D2.Properties.Resources.tick;
            this.btnKaydet.Location = new System.Drawing.Point(69, 196);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(64, 23);
            this.btnKaydet.TabIndex = 30;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnEkle
            // 
            this.btnEkle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEkle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEkle.Image = global::AK_D2.Properties.Resources.ekle_icon16x16;
            this.btnEkle.Location = new System.Drawing.Point(46, 167);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(64, 23);
            this.btnEkle.TabIndex = 29;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnSil
            // 
            this.btnSil.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSil.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSil.Image = global::AK_D2.Properties.Resources.delete;
            this.btnSil.Location = new System.Drawing.Point(116, 167);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(64, 23);
            this.btnSil.TabIndex = 28;
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnCikis
            // 
            this.btnCikis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCikis.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCikis.Image = global::AK_D2.Properties.Resources.door_out;
            this.btnCikis.Location = new System.Drawing.Point(154, 196);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(64, 23);
            this.btnCikis.TabIndex = 27;
            this.btnCikis.Text = "İptal";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // grdGuzergah
            // 
            this.grdGuzergah.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdGuzergah.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdGuzergah.DefaultCellStyle = dataGridViewCellStyle1;
            this.grdGuzergah.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grdGuzergah.Location = new System.Drawing.Point(12, 12);
            this.grdGuzergah.Name = "grdGuzergah";
            this.grdGuzergah.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdGuzergah.Size = new System.Drawing.Size(274, 149);
            this.grdGuzergah.TabIndex = 0;
            this.grdGuzergah.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGuzergah_CellValueChanged);
            // 
            // FrmGuzergah
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 230);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmGuzergah";
            this.Text = "Güzergahlar";
            this.Load += new System.EventHandler(this.FrmGuzergah_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGuzergah_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGuzergah_KeyDown);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGuzergah)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdGuzergah;
        private DevComponents.DotNetBar.ButtonX btnKaydet;
        private DevComponents.DotNetBar.ButtonX btnEkle;
        private DevComponents.DotNetBar.ButtonX btnSil;
        private DevComponents.DotNetBar.ButtonX btnCikis;
        private DevComponents.DotNetBar.ButtonX btnGuncelle;
    }
}
