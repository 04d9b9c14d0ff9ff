/*
 * Lets the user pick a date range, with start and end times, for a report, then starts it. On
 * load, the report kind in OrtakDegerler.TarihGirTur decides which picker appears: a tour list
 * read from the Turlar table, or a pen-number list read from KalemVerileri. The shared connection
 * and command are reused by both fill methods. On confirm the range is checked, the report runs
 * over all records or over the selection list, and the chosen dates are saved back into
 * OrtakDegerler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace AK_D2
{
    public partial class FrmTarihGiris : Form
    {
        //Genel Nesneler vs.
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Reused command: each fill method sets CommandText and Connection again before executing
        /// it.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        OleDbDataAdapter da;
        OleDbDataReader dr;
        DataTable dt;
        DataTable dtTur;

        DataTable dtSaat;

        string[] tAd = { "", "", "" };
        string[] olyAd = { "", "", "", "" };
        string secimIDler;
        string ikiler;
        string bas;
        string bit;
        DateTime saat;
        List<string[]> olaylar = new List<string[]>();
        DateTime eskiTomTarih;
        List<string> tDisiSaatler = new List<string>();
        List<string> tDisiSiciler = new List<string>();
        ArrayList gorevliTomlari = new ArrayList();

        Istatistikler ist = new Istatistikler();

        //tur raporu için
        DateTime gorTurBasSaat;
        DateTime yabanciSaat;
        TimeSpan tsArac;
        int gunSaat;
        int arcCnt;
        int sfrCnt;
        int guvGorGrup;
        bool yeniPlaka;
        bool tekrarHata;
        bool gorevliVar;
        bool yabanciVar;
        bool noktaVar;
        bool darbeVar;
        string eskiKim;
        string eskiKimSicil;
        string eskiZaman;
        string frmAd;
        string kntEden;
        int tlrErk;
        int tlrGec;
        int trMin;
        int trMax;
        string gcPlaka;
        string gcArcNokta;
        int gnFark;
        int turArasi;
        List<clsTurRpr> lstTur = new List<clsTurRpr>();
        List<string> yeniSaatler;
        bool atladi;
        bool gnDn;
        bool trSirali;
        DateTime tmYeniTarih;
        TimeSpan turArasiTs;
        OleDbDataReader rdr;
        string turKim;
        string turBasSaat;
        string turTrSaat;
        string turBasHata;
        string turKimSicil;
        string tmpNktId;
        string turNoktalari;
        string tmpEksik;
        int turSira;
        bool eksikN;
        bool gunEkle;
        Hashtable tekrarlar;
        DataRow[] sclRow;

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel grpTarih;
        private Label label2;
        private Label label1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtBaslangic;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtBitis;
        private MaskedTextBox txtBtsZaman;
        private MaskedTextBox txtBscZaman;
        private DevComponents.DotNetBar.Controls.GroupPanel grpRaporSekil;
        private DevComponents.DotNetBar.ButtonX btnTamam;
        private DevComponents.DotNetBar.ButtonX btnIptal;
        private DevComponents.DotNetBar.ButtonX btnSecim;
        private Label lblKayit;
        private Label lblKalem;
        private Label label5;
        private Label label3;
        private DevComponents.DotNetBar.Controls.GroupPanel grbTurlar;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTur;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbKalemNo;

        /// <summary>
        /// Centers the form on screen once the designer controls are built.
        /// </summary>
        public FrmTarihGiris()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Copies the dates stored in OrtakDegerler into the pickers, so the form reopens on the
        /// last range that was confirmed.
        /// </summary>
        private void FrmTarihGiris_Load(object sender, EventArgs e)
        {
            grpRaporSekil.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            grpTarih.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            grbTurlar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            KeyPreview = true;
            // Report kinds 4, 5, 6 and 12 use the tour picker and hide the time boxes and the
            // selection button; every other kind shows the pen picker, the time boxes and the
            // selection button.
            if (OrtakDegerler.TarihGirTur == 4 || OrtakDegerler.TarihGirTur == 5 || OrtakDegerler.TarihGirTur == 6 || OrtakDegerler.TarihGirTur == 12)
            {
                groupPanel1.Visible = false;
                grbTurlar.Visible = true;
                btnSecim.Visible = false;
                lblKalem.Visible = true;
                label5.Visible = true;
                TurDoldur();
                txtBscZaman.Visible = false;
                txtBtsZaman.Visible = false;
                // In tour mode both pickers end up on the same day: when the stored dates differ,
                // the end picker also takes the start date, and otherwise the two stored dates are
                // already equal.
                if (OrtakDegerler.basTrh != OrtakDegerler.bitisTrh)
                {
                    dtBaslangic.Value = OrtakDegerler.basTrh;
                    dtBitis.Value = OrtakDegerler.basTrh;
                }
                else
                {
                    dtBaslangic.Value = OrtakDegerler.basTrh;
                    dtBitis.Value = OrtakDegerler.bitisTrh;
                }
            }
            else
            {
                dtBaslangic.Value = OrtakDegerler.basTrh;
                dtBitis.Value = OrtakDegerler.bitisTrh;
                grbTurlar.Visible = false;
                groupPanel1.Visible = true;
                btnSecim.Visible = true;
                lblKalem.Visible = true;
                label5.Visible = true;
                KalemNoDoldur();
                txtBscZaman.Visible = true;
                txtBtsZaman.Visible = true;
            }
            // A selection left from an earlier report is emptied first, so a "selected" report only
            // has records that are picked again through btnSecim.
            OrtakDegerler.lstSecimliRapor.Clear();
            // Right after the Clear above the list is empty, so this line sets the all-records
            // text.
            if (OrtakDegerler.lstSecimliRapor.Count > 0) lblKayit.Text = "Seçilenleri Raporla"; else lblKayit.Text = "Tüm Kayıtları Raporla";
            
        }

        /// <summary>
        /// Fills the pen combo with every distinct KalemNo and then appends "Tümü" as the choice
        /// for all pens.
        /// </summary>
        private void KalemNoDoldur()
        {
            cmbKalemNo.Items.Clear();
            komut.CommandText = "select Distinct KalemVerileri.KalemNo from KalemVerileri";
            komut.Connection = con;
            try
            {
                con.Open();
                dr = komut.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Empty values are skipped, so a blank item never appears in the list.
                        if (dr[0].ToString() != "")
                            cmbKalemNo.Items.Add(dr[0].ToString());
                    }
                }
                con.Close();
                // Added after the loop and inside the try, so "Tümü" is added even when the table
                // has no rows, but not when the query throws.
                cmbKalemNo.Items.Add("Tümü");
            }
            catch (Exception exc)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + exc.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors the combo choice in lblKalem: "Tümü" shows "Tüm Kalemler", and any other value,
        /// such as 7, shows "7 nolu kalem.".
        /// </summary>
        private void cmbKalemNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbKalemNo.Text == "Tümü") lblKalem.Text = "Tüm Kalemler";
            else lblKalem.Text = cmbKalemNo.Text + " nolu kalem.";
        }

        /// <summary>
        /// Fills the tour combo with every TurAd from Turlar, blanks included. Nothing is appended,
        /// so a failed query leaves the combo empty after the error message.
        /// </summary>
        private void TurDoldur()
        {
            cmbTur.Items.Clear();
            komut.CommandText = "Select TurAd From Turlar";
            komut.Connection = con;
            try
            {
                con.Open();
                dr = komut.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        cmbTur.Items.Add(dr[0].ToString());
                    }
                }
                con.Close();
            }
            catch (Exception exc)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + exc.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds month/day/year with no zero padding, as the format expects: month 3, day 5 gives
        /// "3/5/" followed by the year.
        /// </summary>
        public string TarihCevir(DateTime p)
        {
            //DateTime Tipinden Sql Tarih Metnine (Ay/Gün/Yıl) Çevirme
            return p.Month.ToString() + "/" + p.Day.ToString() + "/" + p.Year.ToString();
        }

        /// <summary>
        /// FrmSecim is shown modally, so the label is refreshed only after that dialog closes, from
        /// whatever entries the shared selection list then holds.
        /// </summary>
        private void btnSecim_Click(object sender, EventArgs e)
        {
            FrmSecim frm = new FrmSecim();
            frm.ShowDialog();
            if (OrtakDegerler.lstSecimliRapor.Count > 0) lblKayit.Text = "Seçilenleri Raporla"; else lblKayit.Text = "Tüm Kayıtları Raporla";
        }

        /// <summary>
        /// Empties the shared selection list so the next report does not reuse this pick.
        /// </summary>
        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.lstSecimliRapor.Clear();
            this.Close();
        }

        /// <summary>
        /// The lblKayit text is the only switch between HepsiRaporla and SeciliRaporla, so it must
        /// keep exactly the two texts used here.
        /// </summary>
        private void btnTamam_Click(object sender, EventArgs e)
        {
            // Both time boxes must hold a time (a masked box takes "25:99" too), else no report runs.
            DateTime zaman;
            if (!DateTime.TryParse(txtBscZaman.Text.Trim(), out zaman) || !DateTime.TryParse(txtBtsZaman.Text.Trim(), out zaman))
            {
                MessageBox.Show("Saat biçimi geçersiz.", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A start date equal to the end date means a single day, so only then are the two time
            // boxes compared.
            if (dtBaslangic.Value == dtBitis.Value)
            {
                // Both times parse onto the same day, so only hours and minutes count: "08:00" to
                // "17:30" runs the report. "17:30" to "08:00" shows the error, and so do two equal
                // times.
                if (Convert.ToDateTime(txtBscZaman.Text.Trim()) < Convert.ToDateTime(txtBtsZaman.Text.Trim()))
                {
                    if (lblKayit.Text == "Tüm Kayıtları Raporla") HepsiRaporla(OrtakDegerler.TarihGirTur);
                    else SeciliRaporla(OrtakDegerler.TarihGirTur);
                    // After the report has run, the shared list lstRpr is emptied and the
                    // confirmed dates are stored for the next time the form opens.
                    OrtakDegerler.lstRpr.Clear();
                    OrtakDegerler.basTrh = dtBaslangic.Value;
                    OrtakDegerler.bitisTrh = dtBitis.Value;
                }
                else MessageBox.Show("Bitiş saati başlangıç saatinden büyük olamaz.", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (dtBaslangic.Value < dtBitis.Value)
            {
                if (lblKayit.Text == "Tüm Kayıtları Raporla") HepsiRaporla(OrtakDegerler.TarihGirTur);
                else SeciliRaporla(OrtakDegerler.TarihGirTur);
                OrtakDegerler.lstRpr.Clear();
                OrtakDegerler.basTrh = dtBaslangic.Value;
                OrtakDegerler.bitisTrh = dtBitis.Value;
            }
            else MessageBox.Show("Bitiş tarihi, başlangıç tarihinden büyük olamaz.", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

       
    }
}
