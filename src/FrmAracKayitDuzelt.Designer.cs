namespace AK_D2
{
    partial class FrmAracKayitDuzelt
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAracKayitDuzelt));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cmbPlaka = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnCikis = new DevComponents.DotNetBar.ButtonX();
            this.btnKayitSil = new DevComponents.DotNetBar.ButtonX();
            this.btnOnay = new DevComponents.DotNetBar.ButtonX();
            this.btnIptal = new DevComponents.DotNetBar.ButtonX();
            this.btnYeniKayit = new DevComponents.DotNetBar.ButtonX();
            this.btnAramaOnceki = new DevComponents.DotNetBar.ButtonX();
            this.btnAramaSonraki = new DevComponents.DotNetBar.ButtonX();
            this.btnAramaSon = new DevComponents.DotNetBar.ButtonX();
            this.btnAramaIlk = new DevComponents.DotNetBar.ButtonX();
            this.lblPlaka = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grdAracDuzelt = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.bndArac = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewMaskedTextBoxColumn1 = new AK_D2.DataGridViewMaskedTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAracDuzelt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndArac)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.cmbPlaka);
            this.panelEx1.Controls.Add(this.cmbNo);
            this.panelEx1.Controls.Add(this.btnCikis);
            this.panelEx1.Controls.Add(this.btnKayitSil);
            this.panelEx1.Controls.Add(this.btnOnay);
            this.panelEx1.Controls.Add(this.btnIptal);
            this.panelEx1.Controls.Add(this.btnYeniKayit);
            this.panelEx1.Controls.Add(this.btnAramaOnceki);
            this.panelEx1.Controls.Add(this.btnAramaSonraki);
            this.panelEx1.Controls.Add(this.btnAramaSon);
            this.panelEx1.Controls.Add(this.btnAramaIlk);
            this.panelEx1.Controls.Add(this.lblPlaka);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.grdAracDuzelt);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(546, 287);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // cmbPlaka
            // 
            this.cmbPlaka.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPlaka.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPlaka.DisplayMember = "Text";
            this.cmbPlaka.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPlaka.FormattingEnabled = true;
            this.cmbPlaka.ItemHeight = 14;
            this.cmbPlaka.Location = new System.Drawing.Point(58, 52);
            this.cmbPlaka.Name = "cmbPlaka";
            this.cmbPlaka.Size = new System.Drawing.Size(121, 20);
            this.cmbPlaka.TabIndex = 2;
            this.cmbPlaka.SelectedIndexChanged += new System.EventHandler(this.cmbPlaka_SelectedIndexChanged);
            // 
            // cmbNo
            // 
            this.cmbNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNo.DisplayMember = "Text";
            this.cmbNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNo.FormattingEnabled = true;
            this.cmbNo.ItemHeight = 14;
            this.cmbNo.Location = new System.Drawing.Point(58, 15);
            this.cmbNo.Name = "cmbNo";
            this.cmbNo.Size = new System.Drawing.Size(121, 20);
            this.cmbNo.TabIndex = 1;
            this.cmbNo.SelectedIndexChanged += new System.EventHandler(this.cmbNo_SelectedIndexChanged);
            // 
            // btnCikis
            // 
            this.btnCikis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCikis.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCikis.Image = global::AK_D2.Properties.Resources.door_out;
            this.btnCikis.Location = new System.Drawing.Point(448, 252);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(75, 23);
            this.btnCikis.TabIndex = 11;
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.Tooltip = "Çıkış";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // btnKayitSil
            // 
            this.btnKayitSil.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnKayitSil.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnKayitSil.Image = global::AK_D2.Properties.Resources.remove_icon;
            this.btnKayitSil.Location = new System.Drawing.Point(179, 252);
            this.btnKayitSil.Margin = new System.Windows.Forms.Padding(0);
            this.btnKayitSil.Name = "btnKayitSil";
            this.btnKayitSil.Size = new System.Drawing.Size(56, 23);
            this.btnKayitSil.TabIndex = 8;
            this.btnKayitSil.Tooltip = "Kayıt Silme";
            this.btnKayitSil.Click += new System.EventHandler(this.btnKayitSil_Click);
            // 
            // btnOnay
            // 
            this.btnOnay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOnay.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnOnay.Image = global::AK_D2.Properties.Resources.icon_16x16_confirm;
            this.btnOnay.Location = new System.Drawing.Point(235, 252);
            this.btnOnay.Margin = new System.Windows.Forms.Padding(0);
            this.btnOnay.Name = "btnOnay";
            this.btnOnay.Size = new System.Drawing.Size(56, 23);
            this.btnOnay.TabIndex = 9;
            this.btnOnay.Tooltip = "Onayla";
            this.btnOnay.Click += new System.EventHandler(this.btnOnay_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIptal.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnIptal.Image = global::AK_D2.Properties.Resources.cross;
            this.btnIptal.Location = new System.Drawing.Point(291, 252);
            this.btnIptal.Margin = new System.Windows.Forms.Padding(0);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(56, 23);
            this.btnIptal.TabIndex = 10;
            this.btnIptal.Tooltip = "İptal";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // btnYeniKayit
            // 
            this.btnYeniKayit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYeniKayit.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnYeniKayit.Image = global::AK_D2.Properties.Resources.ekle_icon16x16;
            this.btnYeniKayit.Location = new System.Drawing.Point(123, 252);
            this.btnYeniKayit.Margin = new System.Windows.Forms.Padding(0);
            this.btnYeniKayit.Name = "btnYeniKayit";
            this.btnYeniKayit.Size = new System.Drawing.Size(56, 23);
            this.btnYeniKayit.TabIndex = 7;
            this.btnYeniKayit.Tooltip = "Yeni Kayıt";
            this.btnYeniKayit.Click += new System.EventHandler(this.btnYeniKayit_Click);
            // 
            // btnAramaOnceki
            // 
            this.btnAramaOnceki.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAramaOnceki.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAramaOnceki.Image = global::AK_D2.Properties.Resources.resultset_previous;
            this.btnAramaOnceki.Location = new System.Drawing.Point(281, 37);
            this.btnAramaOnceki.Margin = new System.Windows.Forms.Padding(0);
            this.btnAramaOnceki.Name = "btnAramaOnceki";
            this.btnAramaOnceki.Size = new System.Drawing.Size(50, 23);
            this.btnAramaOnceki.TabIndex = 4;
            this.btnAramaOnceki.Tooltip = "Önceki";
            this.btnAramaOnceki.Click += new System.EventHandler(this.btnAramaOnceki_Click);
            // 
            // btnAramaSonraki
            // 
            this.btnAramaSonraki.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAramaSonraki.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAramaSonraki.Image = global::AK_D2.Properties.Resources.resultset_next;
            this.btnAramaSonraki.Location = new System.Drawing.Point(331, 37);
            this.btnAramaSonraki.Margin = new System.Windows.Forms.Padding(0);
            this.btnAramaSonraki.Name = "btnAramaSonraki";
            this.btnAramaSonraki.Size = new System.Drawing.Size(50, 23);
            this.btnAramaSonraki.TabIndex = 5;
            this.btnAramaSonraki.Tooltip = "Sonraki";
            this.btnAramaSonraki.Click += new System.EventHandler(this.btnAramaSonraki_Click);
            // 
            // btnAramaSon
            // 
            this.btnAramaSon.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAramaSon.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAramaSon.Image = global::AK_D2.Properties.Resources.resultset_last;
            this.btnAramaSon.Location = new System.Drawing.Point(381, 37);
            this.btnAramaSon.Margin = new System.Windows.Forms.Padding(0);
            this.btnAramaSon.Name = "btnAramaSon";
            this.btnAramaSon.Size = new System.Drawing.Size(50, 23);
            this.btnAramaSon.TabIndex = 6;
            this.btnAramaSon.Tooltip = "Son";
            this.btnAramaSon.Click += new System.EventHandler(this.btnAramaSon_Click);
            // 
            // btnAramaIlk
            // 
            this.btnAramaIlk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAramaIlk.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAramaIlk.Image = global::AK_D2.Properties.Resources.resultset_first;
            this.btnAramaIlk.Location = new System.Drawing.Point(231, 37);
            this.btnAramaIlk.Margin = new System.Windows.Forms.Padding(0);
            this.btnAramaIlk.Name = "btnAramaIlk";
            this.btnAramaIlk.Size = new System.Drawing.Size(50, 23);
            this.btnAramaIlk.TabIndex = 3;
            this.btnAramaIlk.Tooltip = "Son";
            this.btnAramaIlk.Click += new System.EventHandler(this.btnAramaIlk_Click);
            // 
            // lblPlaka
            // 
            this.lblPlaka.AutoSize = true;
            this.lblPlaka.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPlaka.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPlaka.Location = new System.Drawing.Point(233, 78);
            this.lblPlaka.Name = "lblPlaka";
            this.lblPlaka.Size = new System.Drawing.Size(0, 17);
            this.lblPlaka.TabIndex = 44;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "Plaka :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "No :";
            // 
            // grdAracDuzelt
            // 
            this.grdAracDuzelt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdAracDuzelt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdAracDuzelt.DefaultCellStyle = dataGridViewCellStyle1;
            this.grdAracDuzelt.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grdAracDuzelt.Location = new System.Drawing.Point(12, 98);
            this.grdAracDuzelt.MultiSelect = false;
            this.grdAracDuzelt.Name = "grdAracDuzelt";
            this.grdAracDuzelt.RowHeadersVisible = false;
            this.grdAracDuzelt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdAracDuzelt.Size = new System.Drawing.Size(523, 140);
            this.grdAracDuzelt.TabIndex = 35;
            this.grdAracDuzelt.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAracDuzelt_CellValueChanged);
            // 
            // bndArac
            // 
            this.bndArac.CurrentChanged += new System.EventHandler(this.bndArac_CurrentChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Yön";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Tarih";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Saat";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // dataGridViewMaskedTextBoxColumn1
            // 
            this.dataGridViewMaskedTextBoxColumn1.HeaderText = "Süre";
            this.dataGridViewMaskedTextBoxColumn1.IncludeLiterals = false;
            this.dataGridViewMaskedTextBoxColumn1.IncludePrompt = false;
            this.dataGridViewMaskedTextBoxColumn1.Mask = "00:00";
            this.dataGridViewMaskedTextBoxColumn1.Name = "dataGridViewMaskedTextBoxColumn1";
            this.dataGridViewMaskedTextBoxColumn1.PromptChar = '\0';
            this.dataGridViewMaskedTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMaskedTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewMaskedTextBoxColumn1.ValidatingType = null;
            this.dataGridViewMaskedTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Km.";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Fark (Km.)";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 60;
            // 
            // FrmAracKayitDuzelt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 287);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmAracKayitDuzelt";
            this.Text = "Araç Kayıt Düzeltme";
            this.Load += new System.EventHandler(this.FrmAracKayitDuzelt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAracKayitDuzelt_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAracDuzelt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndArac)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.BindingSource bndArac;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdAracDuzelt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPlaka;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNo;
        private System.Windows.Forms.Label lblPlaka;
        private DevComponents.DotNetBar.ButtonX btnAramaOnceki;
        private DevComponents.DotNetBar.ButtonX btnAramaSonraki;
        private DevComponents.DotNetBar.ButtonX btnAramaSon;
        private DevComponents.DotNetBar.ButtonX btnAramaIlk;
        private DevComponents.DotNetBar.ButtonX btnKayitSil;
        private DevComponents.DotNetBar.ButtonX btnOnay;
        private DevComponents.DotNetBar.ButtonX btnIptal;
        private DevComponents.DotNetBar.ButtonX btnYeniKayit;
        private DevComponents.DotNetBar.ButtonX btnCikis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private AK_D2.DataGridViewMaskedTextBoxColumn dataGridViewMaskedTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn clYon = new System.Windows.Forms.DataGridViewTextBoxColumn();
        private DataGridViewMaskedTextBoxColumn clTarih = new DataGridViewMaskedTextBoxColumn();
        private DataGridViewMaskedTextBoxColumn clSaat = new DataGridViewMaskedTextBoxColumn();
        private AK_D2.DataGridViewMaskedTextBoxColumn clSure = new DataGridViewMaskedTextBoxColumn();
        private System.Windows.Forms.DataGridViewTextBoxColumn clKm = new System.Windows.Forms.DataGridViewTextBoxColumn();
        private System.Windows.Forms.DataGridViewTextBoxColumn clKmFrk = new System.Windows.Forms.DataGridViewTextBoxColumn();
        private System.Windows.Forms.DataGridViewComboBoxColumn clSofor = new System.Windows.Forms.DataGridViewComboBoxColumn();
        private System.Windows.Forms.DataGridViewComboBoxColumn clGuzergah = new System.Windows.Forms.DataGridViewComboBoxColumn();
        private System.Windows.Forms.DataGridViewTextBoxColumn clVeriID = new System.Windows.Forms.DataGridViewTextBoxColumn();
        private System.Windows.Forms.DataGridViewCheckBoxColumn clKalemden = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    }
}
