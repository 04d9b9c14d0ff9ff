#pragma warning disable 1591

namespace AK_D2
{
    partial class FrmTarihGiris
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTarihGiris));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.grbTurlar = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbTur = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbKalemNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnTamam = new DevComponents.DotNetBar.ButtonX();
            this.btnIptal = new DevComponents.DotNetBar.ButtonX();
            this.btnSecim = new DevComponents.DotNetBar.ButtonX();
            this.grpRaporSekil = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblKayit = new System.Windows.Forms.Label();
            this.lblKalem = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpTarih = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBtsZaman = new System.Windows.Forms.MaskedTextBox();
            this.txtBscZaman = new System.Windows.Forms.MaskedTextBox();
            this.dtBitis = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtBaslangic = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.grbTurlar.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.grpRaporSekil.SuspendLayout();
            this.grpTarih.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangic)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.grbTurlar);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.btnTamam);
            this.panelEx1.Controls.Add(this.btnIptal);
            this.panelEx1.Controls.Add(this.btnSecim);
            this.panelEx1.Controls.Add(this.grpRaporSekil);
            this.panelEx1.Controls.Add(this.grpTarih);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(295, 288);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            // 
            // grbTurlar
            // 
            this.grbTurlar.CanvasColor = System.Drawing.SystemColors.Control;
            this.grbTurlar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grbTurlar.Controls.Add(this.cmbTur);
            this.grbTurlar.Location = new System.Drawing.Point(99, 123);
            this.grbTurlar.Name = "grbTurlar";
            this.grbTurlar.Size = new System.Drawing.Size(184, 48);
            // 
            // 
            // 
            this.grbTurlar.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grbTurlar.Style.BackColorGradientAngle = 90;
            this.grbTurlar.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grbTurlar.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbTurlar.Style.BorderBottomWidth = 1;
            this.grbTurlar.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grbTurlar.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbTurlar.Style.BorderLeftWidth = 1;
            this.grbTurlar.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbTurlar.Style.BorderRightWidth = 1;
            this.grbTurlar.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbTurlar.Style.BorderTopWidth = 1;
            this.grbTurlar.Style.CornerDiameter = 4;
            this.grbTurlar.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grbTurlar.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grbTurlar.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grbTurlar.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grbTurlar.TabIndex = 9;
            this.grbTurlar.Text = "Turlar :";
            this.grbTurlar.Visible = false;
            // 
            // cmbTur
            // 
            this.cmbTur.DisplayMember = "Text";
            this.cmbTur.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTur.FormattingEnabled = true;
            this.cmbTur.ItemHeight = 14;
            this.cmbTur.Location = new System.Drawing.Point(7, 3);
            this.cmbTur.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cmbTur.Name = "cmbTur";
            this.cmbTur.Size = new System.Drawing.Size(162, 20);
            this.cmbTur.TabIndex = 6;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cmbKalemNo);
            this.groupPanel1.Location = new System.Drawing.Point(12, 123);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(81, 48);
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
            this.groupPanel1.TabIndex = 8;
            this.groupPanel1.Text = "Kalem No :";
            // 
            // cmbKalemNo
            // 
            this.cmbKalemNo.DisplayMember = "Text";
            this.cmbKalemNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbKalemNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKalemNo.FormattingEnabled = true;
            this.cmbKalemNo.ItemHeight = 14;
            this.cmbKalemNo.Location = new System.Drawing.Point(5, 3);
            this.cmbKalemNo.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cmbKalemNo.Name = "cmbKalemNo";
            this.cmbKalemNo.Size = new System.Drawing.Size(66, 20);
            this.cmbKalemNo.TabIndex = 7;
            this.cmbKalemNo.SelectedIndexChanged += new System.EventHandler(this.cmbKalemNo_SelectedIndexChanged);
            // 
            // btnTamam
            // 
            this.btnTamam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTamam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTamam.Image = global::AK_D2.Properties.Resources.tick;
            this.btnTamam.Location = new System.Drawing.Point(12, 253);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(75, 23);
            this.btnTamam.TabIndex = 0;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIptal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIptal.Image = global::AK_D2.Properties.Resources.door_out;
            this.btnIptal.Location = new System.Drawing.Point(208, 253);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(75, 23);
            this.btnIptal.TabIndex = 0;
            this.btnIptal.Text = "Çıkış";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // btnSecim
            // 
            this.btnSecim.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSecim.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSecim.Image = global::AK_D2.Properties.Resources.icon_selection;
            this.btnSecim.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnSecim.Location = new System.Drawing.Point(109, 253);
            this.btnSecim.Name = "btnSecim";
            this.btnSecim.Size = new System.Drawing.Size(75, 23);
            this.btnSecim.TabIndex = 7;
            this.btnSecim.Text = "Seçim";
            this.btnSecim.Click += new System.EventHandler(this.btnSecim_Click);
            // 
            // grpRaporSekil
            // 
            this.grpRaporSekil.BackColor = System.Drawing.Color.Transparent;
            this.grpRaporSekil.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpRaporSekil.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpRaporSekil.Controls.Add(this.lblKayit);
            this.grpRaporSekil.Controls.Add(this.lblKalem);
            this.grpRaporSekil.Controls.Add(this.label5);
            this.grpRaporSekil.Controls.Add(this.label3);
            this.grpRaporSekil.Location = new System.Drawing.Point(12, 177);
            this.grpRaporSekil.Name = "grpRaporSekil";
            this.grpRaporSekil.Size = new System.Drawing.Size(271, 70);
            // 
            // 
            // 
            this.grpRaporSekil.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpRaporSekil.Style.BackColorGradientAngle = 90;
            this.grpRaporSekil.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpRaporSekil.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpRaporSekil.Style.BorderBottomWidth = 1;
            this.grpRaporSekil.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpRaporSekil.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpRaporSekil.Style.BorderLeftWidth = 1;
            this.grpRaporSekil.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpRaporSekil.Style.BorderRightWidth = 1;
            this.grpRaporSekil.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpRaporSekil.Style.BorderTopWidth = 1;
            this.grpRaporSekil.Style.CornerDiameter = 4;
            this.grpRaporSekil.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpRaporSekil.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpRaporSekil.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpRaporSekil.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpRaporSekil.TabIndex = 6;
            this.grpRaporSekil.Text = "Rapor Şekli";
            // 
            // lblKayit
            // 
            this.lblKayit.AutoSize = true;
            this.lblKayit.Location = new System.Drawing.Point(51, 8);
            this.lblKayit.Name = "lblKayit";
            this.lblKayit.Size = new System.Drawing.Size(107, 13);
            this.lblKayit.TabIndex = 3;
            this.lblKayit.Text = "Tüm Kayıtları Raporla";
            // 
            // lblKalem
            // 
            this.lblKalem.AutoSize = true;
            this.lblKalem.Location = new System.Drawing.Point(51, 30);
            this.lblKalem.Name = "lblKalem";
            this.lblKalem.Size = new System.Drawing.Size(71, 13);
            this.lblKalem.TabIndex = 2;
            this.lblKalem.Text = "Tüm Kalemler";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Kalem :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Kayıt :";
            // 
            // grpTarih
            // 
            this.grpTarih.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpTarih.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpTarih.Controls.Add(this.txtBtsZaman);
            this.grpTarih.Controls.Add(this.txtBscZaman);
            this.grpTarih.Controls.Add(this.dtBitis);
            this.grpTarih.Controls.Add(this.dtBaslangic);
            this.grpTarih.Controls.Add(this.label2);
            this.grpTarih.Controls.Add(this.label1);
            this.grpTarih.Location = new System.Drawing.Point(12, 12);
            this.grpTarih.Name = "grpTarih";
            this.grpTarih.Size = new System.Drawing.Size(271, 105);
            // 
            // 
            // 
            this.grpTarih.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpTarih.Style.BackColorGradientAngle = 90;
            this.grpTarih.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpTarih.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTarih.Style.BorderBottomWidth = 1;
            this.grpTarih.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpTarih.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTarih.Style.BorderLeftWidth = 1;
            this.grpTarih.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTarih.Style.BorderRightWidth = 1;
            this.grpTarih.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTarih.Style.BorderTopWidth = 1;
            this.grpTarih.Style.CornerDiameter = 4;
            this.grpTarih.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpTarih.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpTarih.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpTarih.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpTarih.TabIndex = 0;
            this.grpTarih.Text = "Tarih";
            // 
            // txtBtsZaman
            // 
            this.txtBtsZaman.Location = new System.Drawing.Point(223, 50);
            this.txtBtsZaman.Mask = "00:00";
            this.txtBtsZaman.Name = "txtBtsZaman";
            this.txtBtsZaman.Size = new System.Drawing.Size(35, 20);
            this.txtBtsZaman.TabIndex = 5;
            this.txtBtsZaman.Text = "2000";
            this.txtBtsZaman.ValidatingType = typeof(System.DateTime);
            // 
            // txtBscZaman
            // 
            this.txtBscZaman.Location = new System.Drawing.Point(223, 11);
            this.txtBscZaman.Mask = "00:00";
            this.txtBscZaman.Name = "txtBscZaman";
            this.txtBscZaman.Size = new System.Drawing.Size(35, 20);
            this.txtBscZaman.TabIndex = 4;
            this.txtBscZaman.Text = "0800";
            this.txtBscZaman.ValidatingType = typeof(System.DateTime);
            // 
            // dtBitis
            // 
            // 
            // 
            // 
            this.dtBitis.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtBitis.ButtonDropDown.Visible = true;
            this.dtBitis.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dtBitis.Location = new System.Drawing.Point(69, 50);
            // 
            // 
            // 
            this.dtBitis.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtBitis.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dtBitis.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtBitis.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtBitis.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtBitis.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtBitis.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtBitis.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtBitis.MonthCalendar.DisplayMonth = new System.DateTime(2010, 9, 1, 0, 0, 0, 0);
            this.dtBitis.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.dtBitis.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtBitis.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtBitis.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtBitis.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtBitis.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtBitis.MonthCalendar.TodayButtonVisible = true;
            this.dtBitis.Name = "dtBitis";
            this.dtBitis.Size = new System.Drawing.Size(148, 20);
            this.dtBitis.TabIndex = 3;
            // 
            // dtBaslangic
            // 
            // 
            // 
            // 
            this.dtBaslangic.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtBaslangic.ButtonDropDown.Visible = true;
            this.dtBaslangic.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dtBaslangic.Location = new System.Drawing.Point(69, 11);
            // 
            // 
            // 
            this.dtBaslangic.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtBaslangic.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dtBaslangic.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtBaslangic.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtBaslangic.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtBaslangic.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtBaslangic.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtBaslangic.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtBaslangic.MonthCalendar.DisplayMonth = new System.DateTime(2010, 9, 1, 0, 0, 0, 0);
            this.dtBaslangic.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.dtBaslangic.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtBaslangic.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtBaslangic.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtBaslangic.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtBaslangic.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtBaslangic.MonthCalendar.TodayButtonVisible = true;
            this.dtBaslangic.Name = "dtBaslangic";
            this.dtBaslangic.Size = new System.Drawing.Size(148, 20);
            this.dtBaslangic.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Bitiş :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Başlangıç :";
            // 
            // FrmTarihGiris
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 288);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmTarihGiris";
            this.Text = "Tarih Girişi";
            this.Load += new System.EventHandler(this.FrmTarihGiris_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTarihGiris_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.grbTurlar.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.grpRaporSekil.ResumeLayout(false);
            this.grpRaporSekil.PerformLayout();
            this.grpTarih.ResumeLayout(false);
            this.grpTarih.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore 1591
