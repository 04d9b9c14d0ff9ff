/*
 * Keeps the TomTanim records of one TipID at a time in a grid, with one tab for each of four
 * types, and binds an identifier to records. OrtakDegerler.prox chooses the source of that
 * identifier at load: a smart pen on a serial port, or PROX readings fetched through a USB DLL.
 * Doldur loads the grid and the parallel list lstTomTanim from one reader. Every insert, edit,
 * delete, bind and unbind runs its SQL on the shared con and komut and then calls Doldur again.
 * Smart-pen binding refuses an ID that TomTanim already holds. PROX binding lists each reading
 * with its current owner and binds the readings, in order, to the checked rows after a Yes. On
 * closing, the whole table is written to a text log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.IO;

namespace AK_D2
{
    public partial class FrmTomTanitimi : Form
    {
        // Variables
        private OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Used with con by every query in the form. Each caller clears Parameters and sets
        /// CommandText before use, because OleDb binds '?' markers by position. Each caller also
        /// opens and closes con itself, so a method that left con open would make the next Open
        /// throw.
        /// </summary>
        private OleDbCommand komut = new OleDbCommand();

        /// <summary>
        /// Last ID read from the pen by TomKontrol. IDKontrol looks it up, and SeciliyeTomTanit
        /// writes it to the pen and to TomTanim, so TomKontrol has to run first.
        /// </summary>
        private string gelenTomId;
        /// <summary>
        /// Filled by IDKontrol when the read ID already belongs to a record. Callers show these
        /// three values in their "in use" message.
        /// </summary>
        private string klnSicil;
        private string klnAd;
        private string klnTur;
        /// <summary>
        /// Holds whichever reader the latest query opened. Closing con ends it.
        /// </summary>
        private OleDbDataReader Dr;
        /// <summary>
        /// Holds one entry per grid row, in the same order, because Doldur fills both from the same
        /// reader. That is why bndTomTanim.Position can index this list directly.
        /// </summary>
        private List<TomTanim> lstTomTanim = new List<TomTanim>();
        /// <summary>
        /// Is 0 while a new record is being typed and 1 while the selected record is being edited.
        /// The two record buttons set it, and btnOnay_Click, TomKaydet, SicilKontrol and
        /// btnIptal_Click read it.
        /// </summary>
        private int kayitTuru;
        /// <summary>
        /// Holds the TipID of the selected tab: 1 tabGuvGorev, 2 tabGuvNoktasi, 3 tabOlayKodu, 4
        /// tabAraclar. It is joined into SQL text and sent to the pen as "0" plus its digit.
        /// </summary>
        private int tipi;
        private int etkilenen;
        /// <summary>
        /// Holds the TomTanimID of the record being edited. The edit branch of SicilKontrol sets it
        /// and the UPDATE in TomKaydet uses it, so the check has to come before the update.
        /// </summary>
        private int lstID;
        /// <summary>
        /// Serial port of the smart pen. Load configures it; TomKontrol and SeciliyeTomTanit open
        /// it.
        /// </summary>
        private SerialPort portum = new SerialPort();
        /// <summary>
        /// Report header values, read from the Firma table by btnRaporla_Click.
        /// </summary>
        private string frmAd;
        private string kntEden;
        /// <summary>
        /// Padded working strings for one line of the log written at close.
        /// </summary>
        private string gcSicil;
        private string gcAd;
        /// <summary>
        /// Result of the latest owner lookup by TomID.
        /// </summary>
        private string gelenProx;
        /// <summary>
        /// PROX IDs of one reading session, each followed by a comma, in read order. Entry k is
        /// paired with entry k of prxSicil.
        /// </summary>
        private string Kartlar;
        /// <summary>
        /// Text built up for the confirm dialog or the check dialog.
        /// </summary>
        private string onayMsg;
        /// <summary>
        /// Label of the current tab, placed at the head of onayMsg.
        /// </summary>
        private string neye;
        /// <summary>
        /// Step name set by axMTKOCX1_OnEvnet and TomlariYaz. tmProx_Tick clears it when it is
        /// 'KayitCek' or 'Sil'.
        /// </summary>
        private string prxKomut;
        /// <summary>
        /// Number of readings reported by the device.
        /// </summary>
        private int kytSayi;
        /// <summary>
        /// False binds readings to the checked rows; true only lists who owns each reading.
        /// btnTomKontrol_Click sets it and btnTomTanit_Click clears it, in each case before
        /// ProxTanitim runs.
        /// </summary>
        private bool prxKontrol;
        /// <summary>
        /// Set when the number of readings differs from the number of checked rows.
        /// </summary>
        private bool eksik;
        /// <summary>
        /// While this is true, tmProx_Tick advances the progress bar. axMTKOCX1_OnEvnet clears it
        /// on its first event.
        /// </summary>
        private bool ilk;
        /// <summary>
        /// Lines of a text dump, split on CRLF by ProxKontrolGoster and TomlariYaz.
        /// </summary>
        private string[] aryKayit;
        private string silMsg = "";
        private string kontrolMsg = "";
        /// <summary>
        /// Holds the indexes of the checked grid rows, each followed by a comma. For example,
        /// checking rows 0 and 3 gives "0,3,", and Split(',').Length - 1 gives the count, 2.
        /// </summary>
        private string prxSicil;
        private short pp;
        /// <summary>
        /// Set when a reading is rejected or the confirm is declined, and cleared when the confirm
        /// is accepted.
        /// </summary>
        private bool onayIptal;
        /// <summary>
        /// Position in prxSicil that is paired with the current reading.
        /// </summary>
        private int ps;

        /// <summary>
        /// Progress timer. A bind press stops it, and closing the form disposes it.
        /// </summary>
        private System.Windows.Forms.Timer tmProx = new System.Windows.Forms.Timer();

        // Proximity para
        [DllImport("USBapi.dll")]
        static extern int USB_GetCount(ref int nCount);

        /// <summary>
        /// Fills proxkeyid row by row and sets ncount to the number of rows. ProxTanitim treats a
        /// return of 1 as success and reads bytes 2 to 9 of each row as an 8-character ID.
        /// </summary>
        [DllImport("usbapi.dll")]
        static extern int USB_ReadData(ref int ncount, byte[,] buttonid, byte[,] buttondate, byte[] patrolnum);

        /// <summary>
        /// Called after readings have been bound, declined or rejected, and once when the user
        /// answers No to rebinding. ProxTanitim does not call it when its write loop throws.
        /// </summary>
        [DllImport("USBapi_sil.dll")]
        static extern int USB_DelData();

        // Methods
        public FrmTomTanitimi()
        {
            InitializeComponent();
            // Set after InitializeComponent; it takes effect when the form is first shown.
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmTomTanitimi_Load(object sender, EventArgs e)
        {
            tabTomTanitim.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            // With KeyPreview on, FrmTomTanitimi_KeyDown sees keys before the focused control
            // does, so Escape reaches btnCikis_Click from any control.
            KeyPreview = true;
            // akıllı kaleme ait portu alıyoruz
            portum.PortName = OrtakDegerler.portAdi;
            // The port name comes from OrtakDegerler. The line settings are 57600 baud, no parity,
            // 8 data bits and one stop bit.
            portum.BaudRate = 57600;
            portum.Parity = Parity.None;
            portum.DataBits = 8;
            portum.StopBits = System.IO.Ports.StopBits.One;
            // The text boxes stay disabled until new or edit mode, so outside those modes they
            // only mirror the selected record.
            KontrolEnabled(false);
            BtnEnabled(true, true, true, false, false);
            // At load the selected tab is tabGuvGorev (SelectedTabIndex 0), so this loads TipID 1,
            // which matches tipi = 1 below.
            GridDoldur();
            bndTomTanim.DataSource = lstTomTanim;
            // Binding the list and moving to its first item can raise CurrentChanged, which copies
            // that item into the text boxes through BandDoldur.
            bndTomTanim.MoveFirst();
            grdTomTanitim.AllowUserToAddRows = false;
            btnKayitSil.Enabled = true;
                        
            tipi = 1;

            // The two methods only relabel the form and the three device buttons. The prox flag
            // also decides, throughout the form, between the pen path and the PROX path.
            if (!OrtakDegerler.prox)
                SmartYap();
            else
                ProxYap();
            // Reset when the form opens. The insert, edit, delete, bind and unbind paths below set
            // it to true again.
            OrtakDegerler.tamammi = false;
        }

        private void ProxYap()
        {
            this.Text = "PROX Tanıtımı";
            btnTomTanit.Text = "PROX Tanıt";
            btnTomIptal.Text = "PROX Sil";
            btnTomKontrol.Text = "PROX Kontrol";
        }

        private void SmartYap()
        {
            this.Text = "TOM Tanıtımı";
            btnTomTanit.Text = "TOM Tanıt";
            btnTomIptal.Text = "TOM Sil";
            btnTomKontrol.Text = "TOM Kontrol";
        }

        /// <summary>
        /// Sets the five record buttons together. Browse state is (true, true, true, false, false);
        /// edit state is the reverse.
        /// </summary>
        private void BtnEnabled(bool yeni, bool sil, bool duzelt, bool ony, bool ipt)
        {
            btnYeniKayit.Enabled = yeni;
            btnKayitSil.Enabled = sil;
            btnDuzelt.Enabled = duzelt;
            btnOnay.Enabled = ony;
            btnIptal.Enabled = ipt;
        }

        private void KontrolEnabled(bool p)
        {
            txtAd.Enabled = p;
            txtSicil.Enabled = p;
        }

        /// <summary>
        /// Loads the type of whichever tab is selected, using the same tab-to-TipID mapping as the
        /// tab click handlers.
        /// </summary>
        private void GridDoldur()
        {
            if (tabGuvGorev.IsSelected)
                Doldur(1);
            if (tabAraclar.IsSelected)
                Doldur(4);
            if (tabOlayKodu.IsSelected)
                Doldur(3);
            if (tabGuvNoktasi.IsSelected)
                Doldur(2);
        }

        /// <summary>
        /// Rebuilds both views of type seciliTab from one reader: a DataTable for the grid and
        /// lstTomTanim for the binding source. Rows are ordered by sicil, so grid row i and list
        /// entry i are the same record.
        /// </summary>
        private void Doldur(int seciliTab)
        {
            try
            {
                // The list is cleared first, so a failed query leaves it empty instead of holding
                // entries from the previous type.
                lstTomTanim.Clear();
                System.Data.DataTable _dt = new System.Data.DataTable();
                // Builds four data columns. The grid already holds the designer checkbox column
                // Tanıt at index 0, so these end up at grid indexes 1 to 4. That is why elsewhere
                // Cells[1] is the sicil, Cells[2] the name, Cells[3] the type name and Cells[4]
                // the 'VAR' mark.
                System.Data.DataColumn[] clmnlar = new System.Data.DataColumn[4];

                clmnlar[0] = new System.Data.DataColumn();
                clmnlar[0].ColumnName = "Sicil";
                clmnlar[1] = new System.Data.DataColumn();
                clmnlar[1].ColumnName = "Ad";
                clmnlar[2] = new System.Data.DataColumn();
                clmnlar[2].ColumnName = "Tür";
                clmnlar[3] = new System.Data.DataColumn();
                clmnlar[3].ColumnName = "Tanımlı";

                _dt.Columns.AddRange(clmnlar);
                // Tablomuzda bulunan tablonun adını ve filtreliyerek çeken komutumuz
                komut.Parameters.Clear();
                // Reader columns are 0 sicil, 1 name, 2 Tip.Ad, 3 Tanimli, 4 TomTanimID and 5
                // TipID. Only the table rows go to the grid; the last two reader columns go only
                // to the list.
                komut.CommandText = "select tomtanim.sicil,tomtanim.Ad, Tip.Ad,tomtanim.Tanimli,TomTanim.TomTanimID,tomtanim.TipID from tomtanim,Tip where tomtanim.TipID=" + seciliTab + " and tomtanim.TipId=tip.TipID order by tomtanim.sicil";
                komut.Connection = con;

                try
                {
                    con.Open();
                    Dr = komut.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                    if (Dr.HasRows)
                    {
                        while (Dr.Read())
                        {
                            // Tanimli becomes 'VAR' when true and an empty cell when false.
                            // btnTomTanit_Click and btnTomIptal_Click test Cells[4] for this text
                            // to see whether a record already has an ID.
                            bool tntm = Convert.ToBoolean(Dr[3]);
                            System.Data.DataRow _row = _dt.NewRow();
                            // A sicil that does not parse as an int throws here and ends the loop.
                            // The rows already read stay in the table and the list, and the catch
                            // closes con and reports the error.
                            _row[0] = Convert.ToInt32(Dr[0]);
                            _row[1] = Dr[1].ToString();

                            if (tntm)
                                _row[3] = "VAR";
                            if (!tntm)
                                _row[3] = "";
                            _row[2] = Dr[2].ToString();
                            _dt.Rows.Add(_row);
                            // list e ekliyoruz
                            lstTomTanim.Add(new TomTanim
                            {
                                Sicil = Dr[0].ToString(),
                                Ad = Dr[1].ToString(),
                                Tanimli = Convert.ToBoolean(Dr[3]),
                                Tur = Dr[2].ToString(),
                                TomTanimID = Dr[4].ToString(),
                                TipID = Convert.ToInt32(Dr[5])
                            });
                        }
                    }
                    con.Close();
                }
                catch (System.Exception s)
                {
                    con.Close();
                    MessageBox.Show(OrtakDegerler.conHatasi + "(" + s.Message + ")", "MELLANOR",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                // Column 0 is the designer checkbox column. It is shown only in PROX mode, where
                // the checked rows choose what btnTomTanit_Click binds.
                if (!OrtakDegerler.prox)
                    grdTomTanitim.Columns[0].Visible = false;

                // Assigning a new DataTable makes the grid generate its data columns again, so the
                // ReadOnly settings below have to follow this line. Only the checkbox column stays
                // editable.
                grdTomTanitim.DataSource = _dt;
                bndTomTanim.DataSource = lstTomTanim;
                grdTomTanitim.Columns[0].ReadOnly = false;
                grdTomTanitim.Columns[1].ReadOnly = true;
                grdTomTanitim.Columns[2].ReadOnly = true;
                grdTomTanitim.Columns[3].ReadOnly = true;
                grdTomTanitim.Columns[4].ReadOnly = true;
                // Copies the entry at the current list position into the text boxes.
                BandDoldur();
                // Position -1 means the source has no current item. Rebinding the same list moves
                // it to the first entry when the list has any.
                if (bndTomTanim.Position == -1)
                {
                    bndTomTanim.DataSource = null;
                    bndTomTanim.DataSource = lstTomTanim;
                }
                // A reload that gets this far puts the record buttons back into browse state.
                BtnEnabled(true, true, true, false, false);
            }
            catch (Exception dd)
            {
                MessageBox.Show("Kayıtlar görüntülenirken hata oluştu." + dd.Message,
                    "MELLANOR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the log, unbinds the grid and closes the form.
        /// </summary>
        private void btnCikis_Click(object sender, EventArgs e)
        {
            FormKapanirken();
            grdTomTanitim.DataSource = null;
            this.Close();
        }
        // tablarında sağa sola kaydırarak veri getiren tıklanınca veri çeken butonlar

        private void tabGuvNoktasi_Click(object sender, EventArgs e)
        {
            label2.Text = "Ad :";
            Doldur(2);
            // tipi is set after the load; Doldur does not read it. The insert, update, bind and
            // delete paths put tipi into their SQL, so it has to match the loaded type.
            tipi = 2;
        }

        private void tabGuvGorev_Click(object sender, EventArgs e)
        {
            label2.Text = "Ad :";
            Doldur(1);
            tipi = 1;
        }

        private void tabAraclar_Click(object sender, EventArgs e)
        {
            // Only this tab relabels the name box, to 'Plaka :'. The other three tabs set 'Ad :'
            // again.
            label2.Text = "Plaka :";
            Doldur(4);
            tipi = 4;
        }

        private void tabOlayKodu_Click(object sender, EventArgs e)
        {
            label2.Text = "Ad :";
            Doldur(3);
            tipi = 3;
        }

        private void bndTomTanim_CurrentChanged(object sender, EventArgs e)
        {
            BandDoldur();
        }

        /// <summary>
        /// Copies the list entry at bndTomTanim.Position into the text boxes, or clears them when
        /// the list is empty. Any exception is ignored and the boxes keep their earlier text.
        /// </summary>
        private void BandDoldur()
        {
            try
            {
                if (lstTomTanim.Count < 1) Temizle();
                else
                {
                    txtAd.Text = lstTomTanim[bndTomTanim.Position].Ad.ToString();
                    txtSicil.Text = lstTomTanim[bndTomTanim.Position].Sicil.ToString();
                    chkId.Checked = lstTomTanim[bndTomTanim.Position].Tanimli;
                }
            }
            catch (Exception)
            {
            }
        }

        private void Temizle()
        {
            txtAd.Text = "";
            txtSicil.Text = "";
        }

        private void btnTomTanit_Click(object sender, EventArgs e)
        {
            // Tanıt butonunda tom prox komutları çalıştırılıyor
            tmProx.Stop();
            // prxSicil is rebuilt from the checkboxes on every press.
            prxSicil = "";
            if (grdTomTanitim.Rows.Count > 0)
            {
                // The pen path works on SelectedRows[0], so it needs a selection. The PROX path
                // reads the checkboxes instead.
                if (!OrtakDegerler.prox && grdTomTanitim.SelectedRows.Count == 0)
                    MessageBox.Show("Önce Tablodan Seçim Yapınız", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (!OrtakDegerler.prox)
                {
                    lblAciklama.Text = "Öğretiliyor...";
                    lblAciklama.Refresh();
                    // An empty Cells[4] goes straight to reading the pen. A 'VAR' mark first asks
                    // whether the existing ID should be replaced.
                    if (grdTomTanitim.SelectedRows[0].Cells[4].Value.ToString() == "")
                    {
                        if (MessageBox.Show("Tanıtmak İstediğiniz TOM'u Akıllı Kaleme Dokundurup,\nHaberleşme Yuvasına Yerleştiriniz.\nTamam'a Basınız...",
                            "Tanıt", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // TomKontrol returns true only when the ID read is free. On false,
                            // hataMesaji 'OK' means the read worked and the ID is taken, so the
                            // owner found by IDKontrol is shown. Any other value means TomKontrol
                            // has already reported a port error.
                            if (TomKontrol())
                            {
                                SeciliyeTomTanit();
                            }
                            else if (OrtakDegerler.hataMesaji == "OK")
                            {
                                MessageBox.Show("Bu TOM kullanımda.\nTür: " + klnTur + "\nSicil: " + klnSicil + "\nAdı: " + klnAd);
                            }
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Seçiliye ait TOM bulunmaktadır.TOM'unu güncellemek istediğinizden eminmisiniz?", "UYARI",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            if (MessageBox.Show("Tanıtmak İstediğiniz TOM'u Akıllı Kaleme Dokundurup,\nHaberleşme Yuvasına Yerleştiriniz.\nTamam'a Basınız...",
                            "Tanıt", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                if (TomKontrol())
                                {
                                    SeciliyeTomTanit();
                                }
                                else if (OrtakDegerler.hataMesaji == "OK")
                                {
                                    MessageBox.Show("Bu TOM kullanımda.\nTür: " + klnTur + "\nSicil: " + klnSicil + "\nAdı: " + klnAd);
                                }
                            }
                        }
                        else
                        {
                            lblAciklama.Text = "";
                            lblAciklama.Refresh();
                        }
                    }
                }
                else
                {
                    // Collects the indexes of the checked rows; for example, checking rows 1 and 4
                    // gives "1,4,".
                    foreach (DataGridViewRow _dr in grdTomTanitim.Rows)
                    {
                        if (Convert.ToBoolean(_dr.Cells[0].Value))
                            prxSicil += _dr.Index + ",";
                    }
                    if (prxSicil == "")
                    {
                        MessageBox.Show("Seçili Prox bulunmamaktadır.");
                        return;
                    }
                    lblAciklama.Text = "Bağlantı kuruluyor...";
                    lblAciklama.Refresh();
                    bool var = false;
                    // Cleared so that ProxTanitim binds instead of running the check branch left
                    // set by btnTomKontrol_Click.
                    prxKontrol = false;
                    // The bound is Split(',').Length - 1 because the trailing comma adds an empty
                    // last piece: "1,4," splits into three pieces that hold two indexes.
                    for (int s = 0; s < prxSicil.Split(',').Length - 1; s++)
                    {
                        // If any checked row already shows 'VAR', an extra Yes is asked for before
                        // rebinding.
                        if (grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[s])].Cells[4].Value.ToString() != "")
                        {
                            var = true;
                            break;
                        }
                    }
                    if (!var)
                    {
                        if (MessageBox.Show("Tanıtmak istediğiniz PROX'ları listedeki sıraya göre dokundurup,\nBilgisayara bağlayınız.\nTamam'a Basınız...",
                          "Tanıt", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            ProxTanitim();
                        else
                        {
                            lblAciklama.Text = "";
                            lblAciklama.Refresh();
                        }
                    }
                    else
                    {
                        DialogResult cevap = MessageBox.Show("Daha önceden tanımlanmış PROX bulunmaktadır.Tanımları güncellemek istediğinizden eminmisiniz?", "UYARI",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (cevap == DialogResult.Yes)
                        {
                            if (MessageBox.Show("Tanıtmak istediğiniz PROX'ları listedeki sıraya göre dokundurup,\nBilgisayara bağlayınız.\nTamam'a Basınız...",
                                "Tanıt", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                                ProxTanitim();
                            else
                            {
                                lblAciklama.Text = "";
                                lblAciklama.Refresh();
                            }
                        }
                        else if (cevap == DialogResult.No)
                        {
                            
                            // On No, nothing is bound and USB_DelData is called.
                            USB_DelData();
                        }
                        else
                        {
                            lblAciklama.Text = "";
                            lblAciklama.Refresh();
                        }
                    }
                }
            }
            else
                MessageBox.Show("Kayıdınız bulunmamaktadır.", "HATA",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs in one of two modes chosen by prxKontrol. Binding: the device count has to equal
        /// the number of checked rows; reading k is then paired with the k-th checked row in grid
        /// order and, after a Yes, stored on that record. Checking: every reading is looked up and
        /// listed with its owner or as undefined, and nothing is written.
        /// </summary>
        private void ProxTanitim()
        {
            int count;
            byte[,] data;
            byte[,] proxkeyid;
            byte[] patrolnum;
            string prxID;
            string tanimliAd;

            if (!prxKontrol) //Tanıtımı Yap
            {
                // A return of 1 counts as success, and kytSayi receives the number of stored
                // readings.
                if (USB_GetCount(ref kytSayi) == 1)
                {
                    lblAciklama.Text = "Okutulan PROX sayisi : " + kytSayi.ToString();
                    lblAciklama.Refresh();
                    eksik = false;
                    if (kytSayi > 0)
                    {
                        lblAciklama.Text = "Okutulan PROX sayisi : " + kytSayi.ToString() + ". Lütfen onay mesajını bekleyiniz...";
                        // Readings are paired by position, so a mismatch rejects the whole set.
                        // For example, 3 readings for 2 checked rows lead to USB_DelData and a
                        // request to read again.
                        if (kytSayi == (prxSicil.Split(',').Length - 1))
                        {
                            // okutuldu
                            count = 0;
                            data = new byte[60001, 12]; //stampdata
                            proxkeyid = new byte[60001, 10];
                            patrolnum = new byte[5];

                            prxID = "";

                            if (USB_ReadData(ref count, proxkeyid, data, patrolnum) == 1)
                            {
                                try
                                {
                                    // ps walks through prxSicil alongside k.
                                    ps = 0;
                                    tanimliAd = "";
                                    if (tabGuvGorev.IsSelected)
                                        neye = "Kişi";
                                    if (tabAraclar.IsSelected)
                                        neye = "Araç";
                                    if (tabOlayKodu.IsSelected)
                                        neye = "Olay";
                                    if (tabGuvNoktasi.IsSelected)
                                        neye = "Nokta";
                                    onayMsg = "Okutma Sırası - " + neye;
                                    Kartlar = "";

                                    for (int k = 0; k < count; k++)
                                    {
                                        try
                                        {
                                            // Takes bytes 2 to 9 of row k, each as one character,
                                            // to form the 8-character ID that is compared with
                                            // TomTanim.TomID.
                                            prxID = Convert.ToChar(proxkeyid[k, 2]) + "" +
                                                Convert.ToChar(proxkeyid[k, 3]) + "" +
                                                Convert.ToChar(proxkeyid[k, 4]) + "" +
                                                Convert.ToChar(proxkeyid[k, 5]) + "" +
                                                Convert.ToChar(proxkeyid[k, 6]) + "" +
                                                Convert.ToChar(proxkeyid[k, 7]) + "" +
                                                Convert.ToChar(proxkeyid[k, 8]) + "" +
                                                Convert.ToChar(proxkeyid[k, 9]);
                                            // ProxKontrol opens and closes con itself, which is
                                            // why this runs before the con.Open further down. A
                                            // non-empty name means some record already owns the
                                            // ID. The reading is still listed and, after a Yes,
                                            // still bound.
                                            tanimliAd = ProxKontrol(prxID);
                                            // A reading with no owner shows the name (Cells[2]) of
                                            // the checked row it will go to; for example, the
                                            // second reading shows the row at the second index in
                                            // prxSicil.
                                            if (tanimliAd == "")
                                                onayMsg += "\n" + (k + 1).ToString() + " - " + grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[ps].Trim())].Cells[2].Value.ToString();
                                            else
                                                onayMsg += "\n" + (k + 1) + " - Önceden tanıtılmış : " + tanimliAd;

                                            Kartlar += prxID + ",";

                                            ps++;
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // Nothing is written before this Yes. No calls USB_DelData and
                                    // returns.
                                    if (MessageBox.Show(onayMsg + "\n\nOnaylıyormusunuz?", "ONAY", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        onayIptal = false;
                                        string tomID = "";
                                        komut.Connection = con;
                                        con.Open();
                                        // Loop k runs over the Kartlar entries and takes the row
                                        // from the k-th index of prxSicil, so Kartlar and prxSicil
                                        // must stay in the same order.
                                        for (int k = 0; k < Kartlar.Split(',').Length - 1; k++)
                                        {
                                            try
                                            {
                                                komut.Parameters.Clear();
                                                // Fetches the record's current ID first. A DBNull
                                                // value turns into an empty string, so the
                                                // KalemVerileri rewrite runs only for a record that
                                                // already had an ID.
                                                komut.CommandText = "Select Top 1 TomTanim.TomID From TomTanim where Ad=? and sicil=" +
                                                    grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[k].Trim())].Cells[1].Value.ToString();
                                                komut.Parameters.AddWithValue("?", grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[k].Trim())].Cells[2].Value.ToString());
                                                tomID = komut.ExecuteScalar().ToString();
                                                if (tomID != "")
                                                {
                                                    komut.Parameters.Clear();
                                                    // KalemVerileri rows that refer to the old ID, in
                                                    // TomID or in Kimin, are moved to the new ID, so
                                                    // those rows go on referring to the same record.
                                                    komut.CommandText = "Update KalemVerileri Set TomID=? where TomID=?";
                                                    komut.Parameters.AddWithValue("?", Kartlar.Split(',')[k]);
                                                    komut.Parameters.AddWithValue("?", tomID);
                                                    komut.ExecuteNonQuery();

                                                    komut.Parameters.Clear();
                                                    komut.CommandText = "Update KalemVerileri Set Kimin=? where Kimin=?";
                                                    komut.Parameters.AddWithValue("?", Kartlar.Split(',')[k]);
                                                    komut.Parameters.AddWithValue("?", tomID);
                                                    komut.ExecuteNonQuery();
                                                }
                                                komut.Parameters.Clear();
                                                // Sicil and tipi select the record, and the new ID
                                                // and Tanimli=True are set together.
                                                komut.CommandText = "Update TomTanim set TomID=?,Tanimli=True where Sicil=" +
                                                    grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[k].Trim())].Cells[1].Value.ToString() + " and TipID=" + tipi;
                                                komut.Parameters.AddWithValue("?", Kartlar.Split(',')[k]);

                                                if (komut.ExecuteNonQuery() < 0)
                                                    MessageBox.Show("Tanıtım Sırasında Hata Oluştu", "HATA",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            catch
                                            {
                                                // Reported by the handler below, which keeps the
                                                // reads on the device and shows no success.
                                                con.Close();
                                                throw;
                                            }
                                        }
                                        con.Close();
                                        // The reload shows the new 'VAR' marks, and tamammi is
                                        // raised as in the other write paths.
                                        Doldur(tipi);
                                        OrtakDegerler.tamammi = true;
                                    }
                                    else
                                    {
                                        USB_DelData();
                                        return;
                                    }
                                }
                                catch (System.Exception es)
                                {
                                    MessageBox.Show("Hata oluştu (" + es.Message + ")", "MELLANOR",
                                        MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    return;
                                }

                            }
                            else
                            {
                                MessageBox.Show("Haberleşme Sorunu!!!", "MELLANOR",
                                    MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                            }
                            // Reached only after a Yes and a loop with no exception; every other
                            // branch above returns first.
                            USB_DelData();
                            MessageBox.Show("Tantım başarıyla gerçekleştirildi.", "Beltelin",
                                MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            lblAciklama.Text = "";
                            lblAciklama.Refresh();
                        }
                        else
                        {
                            // Both flags record that this set of readings was rejected.
                            eksik = true;
                            onayIptal = true;
                            
                            USB_DelData();
                            lblAciklama.Text = "";
                            lblAciklama.Refresh();
                            MessageBox.Show("Okutulan PROX sayısı (" + kytSayi + ") ile tanıtılmak istenen PROX sayısı (" + (prxSicil.Split(',').Length - 1) + ") aynı değil,tekrar okutunuz!!!", "MELLANOR",
                               MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("PROX okutulmamış...", "MELLANOR", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        
                        lblAciklama.Text = "";
                        lblAciklama.Refresh();
                    }
                }
                else
                {
                    MessageBox.Show("Haberleşme Sorunu!!!", "MELLANOR", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else //tanımlanan PROXların tanımlılarını göremek için
            {
                // The check mode reads without calling USB_GetCount and relies on the count that
                // USB_ReadData returns.
                onayMsg = "Okutulan PROX'lar : ";
                count = 0;
                data = new byte[60001, 12]; //stampdata
                proxkeyid = new byte[60001, 10];
                patrolnum = new byte[5];

                if (USB_ReadData(ref count, proxkeyid, data, patrolnum) == 1)
                {
                    if (count == 0)
                    {
                        MessageBox.Show("PROX okutulmamış...", "MELLANOR", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        
                        lblAciklama.Text = "";
                        lblAciklama.Refresh();
                        return;
                    }
                    komut.Connection = con;
                    con.Open();
                    for (int k = 0; k < count; k++)
                    {
                        gelenProx = "";
                        komut.Parameters.Clear();
                        komut.CommandText = "Select Top 1 TomTanim.Ad From TomTanim where TomID=?";
                        // Builds the ID from bytes 2 to 9, the same way as the binding branch.
                        komut.Parameters.AddWithValue("?",
                            Convert.ToChar(proxkeyid[k, 2]) + "" +
                                                Convert.ToChar(proxkeyid[k, 3]) + "" +
                                                Convert.ToChar(proxkeyid[k, 4]) + "" +
                                                Convert.ToChar(proxkeyid[k, 5]) + "" +
                                                Convert.ToChar(proxkeyid[k, 6]) + "" +
                                                Convert.ToChar(proxkeyid[k, 7]) + "" +
                                                Convert.ToChar(proxkeyid[k, 8]) + "" +
                                                Convert.ToChar(proxkeyid[k, 9]));
                        // ExecuteScalar gives null when no row matches. Otherwise the query runs a
                        // second time to fetch the name.
                        if (komut.ExecuteScalar() == null)
                            gelenProx = "";
                        else
                            gelenProx = komut.ExecuteScalar().ToString();

                        if (gelenProx == "")
                            onayMsg += "\n" + (k + 1).ToString() + " - Tanımsız.";
                        else
                            onayMsg += "\n" + (k + 1).ToString() + " - " + gelenProx;
                    }
                    con.Close();
                    MessageBox.Show(onayMsg, "PROX KONTROL", MessageBoxButtons.OK,
                       MessageBoxIcon.Information);

                    lblAciklama.Text = "";
                    lblAciklama.Refresh();
                }
            }
        }

        /// <summary>
        /// Writes the selected record to the pen and then to the database, using the gelenTomId
        /// that TomKontrol read just before. On a database error, con is closed and the error is
        /// shown; when TomAta reports failure, the port is closed.
        /// </summary>
        private void SeciliyeTomTanit()
        {
            if (grdTomTanitim.SelectedRows.Count == 0)
                MessageBox.Show("Önce Tablodan Seçim Yapınız", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                try
                {
                    // If Open throws, the port is closed and the method goes on to TomAta.
                    portum.Open();
                }
                catch (Exception)
                {
                    portum.Close();
                }
                // The pen receives the sicil padded to four digits with '0' and the type as '0'
                // plus tipi. For example, sicil 7 on tab 3 sends '0007' and '03'.
                if (KalemHaberlesme.TomAta(portum, grdTomTanitim.SelectedRows[0].Cells[1].Value.ToString().PadLeft(4, '0'),
                    "0" + tipi.ToString(), gelenTomId.ToString(), out OrtakDegerler.hataMesaji))
                {
                    try
                    {
                        string eskiTomId;

                        // IDKontrol runs again before any write, so an ID that another record took
                        // after the read is still refused.
                        if (IDKontrol())
                        {
                            komut.Connection = con;
                            con.Open();
                            komut.Parameters.Clear();
                            komut.CommandText = "Select Top 1 TomTanim.TomID From TomTanim where Ad=? and sicil=" +
                                grdTomTanitim.SelectedRows[0].Cells[1].Value.ToString();
                            komut.Parameters.AddWithValue("?", grdTomTanitim.SelectedRows[0].Cells[2].Value.ToString());
                            // As in ProxTanitim, an ID column holding DBNull gives an empty
                            // string, which skips the KalemVerileri rewrite.
                            eskiTomId = komut.ExecuteScalar().ToString();
                            if (eskiTomId != "")
                            {
                                komut.Parameters.Clear();
                                komut.CommandText = "Update KalemVerileri Set TomID=? where TomID=?";
                                komut.Parameters.AddWithValue("?", gelenTomId);
                                komut.Parameters.AddWithValue("?", eskiTomId);
                                komut.ExecuteNonQuery();

                                komut.Parameters.Clear();
                                komut.CommandText = "Update KalemVerileri Set Kimin=? where Kimin=?";
                                komut.Parameters.AddWithValue("?", gelenTomId);
                                komut.Parameters.AddWithValue("?", eskiTomId);
                                komut.ExecuteNonQuery();
                            }

                            komut.Parameters.Clear();
                            komut.CommandText = "Update TomTanim set TomID=?,Tanimli=True where Sicil=" +
                                grdTomTanitim.SelectedRows[0].Cells[1].Value.ToString() + " and TipID=" + tipi;
                            komut.Parameters.AddWithValue("?", gelenTomId);
                            if (komut.ExecuteNonQuery() < 0)
                                MessageBox.Show("Tanıtım Sırasında Hata Oluştu", "HATA",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            komut.ExecuteNonQuery();
                            con.Close();
                            Doldur(tipi);
                            OrtakDegerler.tamammi = true;
                        }
                        else
                        {
                            MessageBox.Show("Bu TOM kullanımda.\nTür: " + klnTur + "\nSicil: " + klnSicil + "\nAdı: " + klnAd);
                        }
                    }
                    catch (System.Exception s)
                    {
                        con.Close();
                        MessageBox.Show("Hata oluştu. (" + s.Message + ")", "MELLANOR",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                    portum.Close();
            }
        }

        /// <summary>
        /// Reads one ID from the pen into gelenTomId. Returns true only when the read worked and no
        /// TomTanim row holds that ID. False covers both a failed read and a taken ID; callers tell
        /// them apart through hataMesaji.
        /// </summary>
        private bool TomKontrol()
        {
            try
            {
                portum.Open();
            }
            catch (Exception)
            {
                portum.Close();
            }
            if (KalemHaberlesme.TomIdOku(portum, out gelenTomId, out OrtakDegerler.hataMesaji))
            {
                if (IDKontrol())
                    return true;
                else
                    return false;
            }
            else
            {
                MessageBox.Show(OrtakDegerler.portHatasi, "HATA",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Looks up gelenTomId in TomTanim together with its Tip name. A match fills klnSicil,
        /// klnAd and klnTur from the first row and returns false; no match returns true. A null
        /// gelenTomId is sent as an empty string.
        /// </summary>
        private bool IDKontrol()
        {
            try
            {
                komut.Parameters.Clear();
                komut.CommandText = "select TomTanim.Sicil,TomTanim.Ad,TomTanim.TipID,TomTanim.TomID,TomTanim.Tanimli,Tip.Ad from TomTanim,Tip where TomTanim.TomID=?" +
                    " and TomTanim.TipID=Tip.TipID";
                komut.Parameters.AddWithValue("?", (object)gelenTomId ?? "");
                komut.Connection = con;
                con.Open();
                Dr = komut.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            }
            catch (System.Exception s)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + "(" + s.Message + ")", "HATA",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Returns on the first row read, so the loop body runs at most once.
            if (Dr.HasRows)
            {
                while (Dr.Read())
                {
                    klnSicil = Dr[0].ToString();
                    klnAd = Dr[1].ToString();
                    klnTur = Dr[5].ToString();
                    con.Close();
                    return false;
                }
            }
            con.Close();
            return true;
        }

        private void btnYeniKayit_Click(object sender, EventArgs e)
        {
            // yeni kayıt buttonu
            kayitTuru = 0;
            // Insert mode locks the grid, the tabs and the device buttons, so tipi and the
            // selection stay fixed until Onay or İptal.
            BtnEnabled(false, false, false, true, true);
            Temizle();
            tabTomTanitim.Enabled = false;
            btnTomTanit.Enabled = false;
            grdTomTanitim.Enabled = false;
            chkId.Checked = false;
            KontrolEnabled(true);
            txtSicil.Focus();
            BtnTomEnabled(false);
        }

        /// <summary>
        /// Edit mode for the selected record: only the record buttons switch and the text boxes
        /// open.
        /// </summary>
        private void btnDuzelt_Click(object sender, EventArgs e)
        {
            kayitTuru = 1;
            BtnEnabled(false, false, false, true, true);
            KontrolEnabled(true);
        }

        /// <summary>
        /// Copies the list entry whose Sicil equals Cells[1] of the selected row. SicilKontrol
        /// keeps sicil unique within a type for records saved here, and the list holds a single
        /// type.
        /// </summary>
        private void grdTomTanitim_Click(object sender, EventArgs e)
        {
            if (grdTomTanitim.SelectedRows.Count > 0)
            {
                for (int s = 0; s < lstTomTanim.Count; s++)
                {
                    if (lstTomTanim[s].Sicil == grdTomTanitim.SelectedRows[0].Cells[1].Value.ToString())
                    {
                        txtAd.Text = lstTomTanim[s].Ad.ToString();
                        txtSicil.Text = lstTomTanim[s].Sicil.ToString();
                        chkId.Checked = lstTomTanim[s].Tanimli;
                    }
                }
            }
        }

        /// <summary>
        /// Validates and saves for the current mode, then returns to browse state when TomKaydet
        /// succeeds. Insert mode also needs a numeric sicil. Edit mode relies on the
        /// Convert.ToInt32 in TomKaydet, whose failure is reported there.
        /// </summary>
        private void btnOnay_Click(object sender, EventArgs e)
        {
            if (kayitTuru == 0)
            {
                if (txtAd.Text.Trim() != "" && txtSicil.Text.Trim() != "")
                {
                    if (SicilNumKontrol(txtSicil.Text))
                    {
                        if (TomKaydet())
                        {
                            btnKayitSil.Enabled = true;
                            btnYeniKayit.Enabled = true;
                            btnDuzelt.Enabled = true;
                            tabTomTanitim.Enabled = true;
                            grdTomTanitim.Enabled = true;
                            BtnTomEnabled(true);
                            KontrolEnabled(false);
                        }
                    }
                    else
                    {
                        txtSicil.Focus();
                        MessageBox.Show("Sicil sayısal değerlerden oluşmalıdır.", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show("Sicil ve Ad kısımları boş geçilemez.", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (txtAd.Text.Trim() != "" && txtSicil.Text.Trim() != "")
                {
                    if (TomKaydet())
                    {
                        btnKayitSil.Enabled = true;
                        btnYeniKayit.Enabled = true;
                        btnDuzelt.Enabled = true;
                        tabTomTanitim.Enabled = true;
                        grdTomTanitim.Enabled = true;
                        BtnTomEnabled(true);
                        KontrolEnabled(false);
                    }
                    else
                    {
                        txtSicil.Focus();
                    }
                }
                else
                    MessageBox.Show("Sicil ve Ad kısımları boş geçilemez.", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private bool SicilNumKontrol(string sc)
        {
            int snc = 0;
            // int.TryParse allows surrounding whitespace and a sign. '0042' and ' 42' pass; '12a'
            // fails, and so does '99999999999', which is past the int range.
            if (int.TryParse(sc, out snc)) return true; else return false;
        }

        /// <summary>
        /// Runs the insert or the update for kayitTuru after a duplicate-sicil check, reloads the
        /// grid, and returns true on success. False leaves the form in its edit state.
        /// </summary>
        private bool TomKaydet()
        {
            if (kayitTuru == 0)
            {
                if (SicilKontrol(txtSicil.Text.Trim()))
                {
                    try
                    {
                        komut.Parameters.Clear();
                        // The sicil is joined as a number, which SicilNumKontrol checked before.
                        // The name goes in as the one '?' parameter, and TipID comes from tipi.
                        komut.CommandText = "Insert Into TomTanim(Sicil,Ad,TipID) values (" + txtSicil.Text.Trim() +
                            ",?," + tipi + ")";
                        komut.Parameters.AddWithValue("?", txtAd.Text.Trim());
                        komut.Connection = con;
                        con.Open();

                        etkilenen = komut.ExecuteNonQuery();
                        con.Close();
                        if (etkilenen < 0)
                            MessageBox.Show("Yeni Kayıt eklenirken hata oluştu.", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Doldur(tipi);
                        // After the reload, the last grid row is selected and the last list entry
                        // is copied into the boxes.
                        grdTomTanitim.Rows[grdTomTanitim.Rows.Count - 1].Selected = true;
                        txtAd.Text = lstTomTanim[grdTomTanitim.Rows.Count - 1].Ad;
                        txtSicil.Text = lstTomTanim[grdTomTanitim.Rows.Count - 1].Sicil;
                        OrtakDegerler.tamammi = true;
                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        BtnEnabled(true, true, true, false, false);
                        MessageBox.Show("Yeni Kayıt eklenirken hata oluştu." + ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("'" + txtSicil.Text.Trim() + "' sicili kullanılmaktadır.", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSicil.Focus();
                    return false;
                }
            }
            else if (kayitTuru == 1)
            {
                // SicilKontrol has to come first: its edit branch sets lstID, which the WHERE
                // clause below uses.
                if (SicilKontrol(txtSicil.Text))
                {
                    {
                        try
                        {
                            komut.Parameters.Clear();
                            // Convert.ToInt32 throws on a non-numeric sicil. That lands in the
                            // catch and returns false, and btnOnay_Click then refocuses the sicil
                            // box.
                            komut.CommandText = "Update TomTanim set Sicil=" + Convert.ToInt32(txtSicil.Text.Trim()) + ", ad=?" +
                            " where TomTanimID=" + lstID;
                            komut.Parameters.AddWithValue("?", txtAd.Text.Trim());
                            komut.Connection = con;
                            con.Open();
                            etkilenen = komut.ExecuteNonQuery();
                            con.Close();
                            if (etkilenen > 0)
                                MessageBox.Show("Kayıdınız güncellendi", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Doldur(tipi);
                            OrtakDegerler.tamammi = true;
                            return true;
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Kayıt güncellenirken hata oluştu" + e.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("'" + txtSicil.Text.Trim() + "' sicili kullanılmaktadır.", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSicil.Focus();
                    return false;
                }
            }
            else
                return false;
        }
        // TomTanim tablosunda ki sicil daha önce varmı kontrol ediyoruz
        private bool SicilKontrol(string p)
        {
            // Insert mode: any row of the current type with this sicil is a clash, and a query
            // error also returns false.
            if (kayitTuru == 0)
            {
                komut.Parameters.Clear();
                komut.CommandText = "Select * from TomTanim Where Sicil=? and TipID=" + tipi;
                komut.Parameters.AddWithValue("?", p);
                try
                {
                    con.Open();
                    Dr = komut.ExecuteReader();
                    if (Dr.HasRows)
                    {
                        con.Close(); return false;
                    }
                    else
                    {
                        con.Close(); return true;
                    }
                }
                catch (System.Exception s)
                {
                    con.Close();
                    MessageBox.Show(OrtakDegerler.conHatasi + "(" + s.Message + ")", "MELLANOR",
                        MessageBoxButtons.OK, MessageBoxIcon.Error); return false;
                }
            }
            else
            {
                // Finds the edited record by matching the selected row's name and sicil in
                // lstTomTanim. If nothing matches, lstID keeps its previous value.
                for (int k = 0; k < lstTomTanim.Count; k++)
                {
                    if (lstTomTanim[k].Ad == grdTomTanitim.SelectedRows[0].Cells[2].Value.ToString() &&
                        lstTomTanim[k].Sicil == grdTomTanitim.SelectedRows[0].Cells[1].Value.ToString())
                    {
                        lstID = Convert.ToInt32(lstTomTanim[k].TomTanimID);
                        break;
                    }
                }
                komut.Parameters.Clear();
                // TomTanimID<>lstID leaves the record itself out, so keeping its own sicil is not
                // a clash. For example, editing record 12 with sicil 100 fails only if another row
                // of this type also has sicil 100.
                komut.CommandText = "Select * from TomTanim where TomTanimID<>" + lstID + " and Sicil=? and TipID=" + tipi;
                komut.Parameters.AddWithValue("?", p);
                try
                {
                    con.Open();
                    Dr = komut.ExecuteReader();
                    if (Dr.HasRows)
                    {
                        con.Close(); return false;
                    }
                    else
                    {
                        con.Close(); return true;
                    }
                }
                catch (System.Exception s)
                {
                    con.Close();
                    MessageBox.Show(OrtakDegerler.conHatasi + "(" + s.Message + ")", "MELLANOR",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            // Leaves either mode without saving. Only insert mode also clears the boxes.
            if (kayitTuru == 0)
            {
                Temizle();
            }
            BtnTomEnabled(true);
            KontrolEnabled(false);
        }

        /// <summary>
        /// One switch between browse state (true) and edit state (false). Device buttons, record
        /// buttons, tabs and grid follow p; Onay and İptal take the opposite value.
        /// </summary>
        private void BtnTomEnabled(bool p)
        {
            //Tomlarla ilgili buttonlar pasif mi aktif mi?
            btnTomIptal.Enabled = p;
            btnTomKontrol.Enabled = p;
            btnTomTanit.Enabled = p;
            btnRaporla.Enabled = p;
            btnYeniKayit.Enabled = p;
            btnDuzelt.Enabled = p;
            btnKayitSil.Enabled = p;
            tabTomTanitim.Enabled = p;
            grdTomTanitim.Enabled = p;
            btnOnay.Enabled = !p;
            btnIptal.Enabled = !p;
        }

        private void btnTomIptal_Click(object sender, EventArgs e)
        {
            // Tomlarla ilgili iptal buttonları bir tom secildikten sonra iptal butonu tıklandı
            if (grdTomTanitim.Rows.Count > 0)
            {
                try
                {
                    if (!OrtakDegerler.prox)
                        silMsg = "Seçilinin TOM kayıdını kaldırmak istedeğinizden eminmisiniz?";
                    else
                        silMsg = "Seçilinin PROX kayıdını kaldırmak istedeğinizden eminmisiniz?";
                    if (MessageBox.Show(silMsg, "TOM SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // Acts only when Cells[4] shows the 'VAR' mark. The record is matched by
                        // sicil and name, and KalemVerileri is not changed.
                        if (grdTomTanitim.SelectedRows[0].Cells[4].Value.ToString() != "")
                        {
                            komut.Parameters.Clear();
                            // Setting TomID to null means a later bind reads an empty old ID and
                            // skips the KalemVerileri rewrite.
                            komut.CommandText = "Update TomTanim set TomID=null, Tanimli=False where sicil=" +
                                grdTomTanitim.SelectedRows[0].Cells[1].Value.ToString() + " and Ad=?";
                            komut.Parameters.AddWithValue("?", grdTomTanitim.SelectedRows[0].Cells[2].Value.ToString());
                            komut.Connection = con;
                            con.Open();
                            komut.ExecuteNonQuery();
                            con.Close();
                            Doldur(tipi);
                            OrtakDegerler.tamammi = true;
                        }
                    }
                }
                catch (System.Exception s)
                {
                    con.Close();
                    MessageBox.Show(OrtakDegerler.conHatasi + "(" + s.Message + ")", "HATA",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
                MessageBox.Show("Kayıdınız bulunmamaktadır.", "HATA",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnKayitSil_Click(object sender, EventArgs e)
        {
            // Tablolarla ilgili komutlar artık tom ile TomTanım tablosuyla alakalı sontaki rakam tipi yani tablonun adı column adı degil
            if (txtAd.Text.Trim() != "" && txtSicil.Text.Trim() != "")
            {
                // The text boxes only decide whether the prompt appears. The row deleted is the
                // one selected in the grid.
                if (MessageBox.Show("Kayıt silmek istedeğinizden eminmisiniz?", "SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    try
                    {
                        komut.Parameters.Clear();
                        // Sicil and TipID pick the one record; another of the same name stays.
                        komut.CommandText = "Delete from TomTanim where Ad=? and Sicil=? and TipID=" + tipi;
                        komut.Parameters.AddWithValue("?", grdTomTanitim.SelectedRows[0].Cells[2].Value.ToString());
                        // The sicil goes in as an int parameter. A value that does not parse is
                        // reported by the catch.
                        komut.Parameters.AddWithValue("?", Convert.ToInt32(grdTomTanitim.SelectedRows[0].Cells[1].Value));
                        komut.Connection = con;
                        con.Open();
                        komut.ExecuteNonQuery();
                        con.Close();
                        OrtakDegerler.tamammi = true;
                    }
                    catch (System.Exception ex)
                    {
                        con.Close();
                        MessageBox.Show("Kayıdınız silinirken hata oluştu" + ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The reload runs whether or not the delete succeeded.
                    Doldur(tipi);
                }
            }
        }

        /// <summary>
        /// Shows who owns a presented ID without changing anything.
        /// </summary>
        private void btnTomKontrol_Click(object sender, EventArgs e)
        {
            // TOM Kontrol ve PROX Kontrol buttonu
            lblAciklama.Text = "Bağlantı kuruluyor...";
            lblAciklama.Refresh();
            if (!OrtakDegerler.prox)
                kontrolMsg = "Kontrol etmek istediğiniz TOM'u Akıllı Kaleme dokundurup,\nHaberleşme Yuvasına yerleştiriniz.\nTamam'a Basınız...";
            else
                kontrolMsg = "Kontrol etmek istediğiniz PROX'ları Kaleme dokundurup,\nBilgisayara bağlayınız.\nTamam'a Basınız...";
            if (System.Windows.Forms.MessageBox.Show(kontrolMsg, "Tanıt",
                    System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning)
                    == System.Windows.Forms.DialogResult.OK)
            {
                if (!OrtakDegerler.prox)
                {
                    // Here a true from TomKontrol means the ID is free, which is reported as not
                    // defined.
                    if (TomKontrol())
                    {
                        MessageBox.Show("TOM Tanımlı Değil", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (OrtakDegerler.hataMesaji == "OK")
                    {
                        MessageBox.Show("Bu TOM kullanımda.\nTür: " + klnTur + "\nSicil: " + klnSicil + "\nAd: " + klnAd);
                    }
                }
                else
                {
                    // prxKontrol stays true until the next bind press clears it.
                    prxKontrol = true;
                    ProxTanitim();
                }
            }
        }

        private void txtAd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves and Escape cancels, both through the button handlers.
            if (e.KeyCode == Keys.Return)
                btnOnay_Click(sender, e);
            if (e.KeyCode == Keys.Escape)
                btnIptal_Click(sender, e);
        }

        /// <summary>
        /// Builds OrtakDegerler.lstTomlar from the grid rows, adds the Firma header values read
        /// first, and shows the list in a modal report form. An empty grid shows no report.
        /// </summary>
        private void btnRaporla_Click(object sender, EventArgs e)
        {
            try
            {
                komut.Parameters.Clear();
                komut.CommandText = "Select top 1 Ad,KontrolEden From Firma";
                komut.Connection = con;
                con.Open();
                Dr = komut.ExecuteReader();
                while (Dr.Read())
                {
                    frmAd = Dr[0].ToString();
                    kntEden = Dr[1].ToString();
                }
                con.Close();
            }
            catch (System.Exception s)
            {
                con.Close();
                MessageBox.Show("Hata oluştu. (" + s.Message + ")", "MELLANOR",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            OrtakDegerler.lstTomlar.Clear();
            if (grdTomTanitim.Rows.Count > 0)
            {
                for (int k = 0; k < grdTomTanitim.Rows.Count; k++)
                {
                    TomTanim now = new TomTanim();
                    now.Ad = grdTomTanitim.Rows[k].Cells[2].Value.ToString();
                    now.Sicil = grdTomTanitim.Rows[k].Cells[1].Value.ToString();
                    now.Tur = tabTomTanitim.SelectedTab.Text.ToUpper() + " LİSTESİ";
                    // TomTanimID is filled with the text of Cells[4], which is 'VAR' or empty.
                    now.TomTanimID = grdTomTanitim.Rows[k].Cells[4].Value.ToString();
                    now.kontolEden = kntEden;
                    now.firmaAd = frmAd;
                    // For example, 12 rows on the Araçlar tab give 'Araçlar sayısı: 12'.
                    now.tomSayisi = tabTomTanitim.SelectedTab.Text + " sayısı: " + grdTomTanitim.Rows.Count.ToString();
                    OrtakDegerler.lstTomlar.Add(now);
                }
                RprFrm frm = new RprFrm();
                CRTanimliTomLar rpr = new CRTanimliTomLar();
                rpr.SetDataSource(OrtakDegerler.lstTomlar);
                frm.CrRpr.ReportSource = rpr;
                OrtakDegerler.lstRpr.Clear();
                frm.Text = tabTomTanitim.SelectedTab.Text + " Listesi";
                frm.ShowDialog();
            }
        }

        private void txtSicil_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on to the name box instead of saving, so the entry order is sicil first,
            // then name.
            if (e.KeyCode == Keys.Return)
                txtAd.Focus();
            if (e.KeyCode == Keys.Escape)
                btnIptal_Click(sender, e);
        }

        private void FrmTomTanitimi_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves through btnCikis_Click, so the log is written as it is on a button
            // press.
            if (e.KeyCode == Keys.Escape)
                btnCikis_Click(sender, e);
        }

        private void grdTomTanitim_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are swallowed, so the selected row changes only by mouse, which is the
            // path where grdTomTanitim_Click updates the text boxes.
            switch (e.KeyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        private void FrmTomTanitimi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped and disposed before the log is written.
            tmProx.Stop();
            tmProx.Dispose();
            FormKapanirken();
        }

        /// <summary>
        /// Writes every TomTanim row, of all types, to Log\TomTanim.txt, replacing the file. Sicil
        /// is padded to 15 characters and Ad to 50, e.g. "42" is followed by 13 spaces. A file that
        /// cannot be made (no Log folder, a locked file) is reported and the form still closes.
        /// </summary>
        private void FormKapanirken()
        {
            komut.Parameters.Clear();
            komut.CommandText = "Select Sicil,Ad,TipID,TomID,Tanimli from TomTanim";
            con.Open();
            Dr = komut.ExecuteReader();
            // With no rows the file is never opened, so an existing log keeps its old content.
            if (Dr.HasRows)
            {
                FileStream fs;
                try
                {
                    fs = new FileStream("Log\\TomTanim.txt", FileMode.Create, FileAccess.Write);
                }
                catch
                {
                    // con is closed here because the reader is still open on it and the method
                    // returns early.
                    con.Close();
                    MessageBox.Show("Kayıtlar Log dosyasına yazılırken hata oluştu.", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                StreamWriter strm = new StreamWriter(fs);

                while (Dr.Read())
                {
                    gcSicil = Dr[0].ToString();
                    // A value already 15 characters or longer gets no padding and pushes the later
                    // fields to the right.
                    for (int k = Dr[0].ToString().Length; k < 15; k++)
                    {
                        gcSicil += " ";
                    }
                    gcAd = Dr[1].ToString();
                    for (int b = Dr[1].ToString().Length; b < 50; b++)
                    {
                        gcAd += " ";
                    }
                    // After the padded name come TipID, TomID and Tanimli, each separated by a
                    // single space.
                    strm.WriteLine(gcSicil + " " + gcAd + " " + Dr[2].ToString() + " " + Dr[3].ToString() + " " + Dr[4].ToString());
                }
                strm.Close();
                fs.Close();
            }
            con.Close();
        }

        private void tmProx_Tick(object sender, EventArgs e)
        {
            // While ilk is true, each tick moves the bar one step, and at 100 the wait ends with a
            // connection error. Otherwise the tick only clears a pending 'KayitCek' or 'Sil'.
            if (ilk)
            {
                if (prgProx.Value < 100)
                {
                    prgProx.Value += 1;
                }
                else
                {
                    tmProx.Stop();
                    lblAciklama.Text = "";
                    lblAciklama.Refresh();
                    MessageBox.Show("Bağlantı Kurulamadı. Bağlantıları kontrol ettikten sonra tekrar deneyiniz!!!",
                        "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (prxKomut == "KayitCek")
                {
                    prxKomut = "";
                }
                else if (prxKomut == "Sil")
                {
                    prxKomut = "";
                }
            }
        }

        /// <summary>
        /// Takes a count of readings as text. The first call clears ilk, which stops the progress
        /// steps in tmProx_Tick; later calls set the timer interval to 5000 ms. The count sets
        /// prxKomut by the same rule as ProxTanitim, and text that does not parse as Int16 sets
        /// 'SayiCek'.
        /// </summary>
        private void axMTKOCX1_OnEvnet(object sender, string e)
        {
            try
            {
                if (ilk)
                    ilk = false;
                else
                    tmProx.Interval = 5000;
                prgProx.Value = 0;
                // Blocks the UI thread for 300 ms.
                Thread.Sleep(300);
                kytSayi = Convert.ToInt16(e);
                lblAciklama.Text = "Okutulan PROX sayisi : " + kytSayi.ToString();
                lblAciklama.Refresh();
                eksik = false;

                if (kytSayi > 0)
                {
                    lblAciklama.Text = "Okutulan PROX sayisi : " + kytSayi.ToString() + ". Lütfen onay mesajını bekleyiniz...";
                    if (!prxKontrol) // tanımlanacak PROXlar
                    {
                        // Bind mode needs the count to equal the number of checked rows, for
                        // example 2 for "1,4,".
                        if (kytSayi == prxSicil.Split(',').Length - 1)
                        {
                            prxKomut = "KayitCek";
                        }
                        else
                        {
                            eksik = true;
                            onayIptal = true;
                            prxKomut = "Sil";
                            MessageBox.Show("Okutulan PROX sayısı (" + kytSayi + ") ile tanıtılmak istenen PROX sayısı (" + (prxSicil.Split(',').Length - 1) + ") aynı değil,tekrar okutunuz!!!", "MELLANOR",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        prxKomut = "KayitCek";
                    }
                }
                else
                {
                    prxKomut = "";
                    tmProx.Stop();
                    MessageBox.Show("PROX okutulmamış...", "MELLANOR", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    
                    lblAciklama.Text = "";
                    lblAciklama.Refresh();
                }
            }
            catch
            {
                prxKomut = "SayiCek";
            }
        }

        /// <summary>
        /// Lists the owner of each reading in a CRLF text dump. Only dumps of more than three lines
        /// are handled. Lines of six or more characters are treated as readings, with the ID at
        /// characters 33 to 40 and a sequence number in the first five.
        /// </summary>
        private void ProxKontrolGoster(string p)
        {
            aryKayit = System.Text.RegularExpressions.Regex.Split(p, "\r\n");
            onayMsg = "Okutulan PROX'lar : ";
            int k = 0;
            if (aryKayit.Length > 3)
            {
                komut.Connection = con;
                con.Open();
                for (int i = 0; i < aryKayit.Length; i++)
                {
                    gelenProx = "";
                    if (aryKayit[i].Length > 5)
                    {
                        komut.Parameters.Clear();
                        komut.CommandText = "Select Top 1 TomTanim.Ad From TomTanim where TomID=?";
                        komut.Parameters.AddWithValue("?", aryKayit[i].Substring(33, 8).Trim());
                        if (komut.ExecuteScalar() == null)
                            gelenProx = "";
                        else
                            gelenProx = komut.ExecuteScalar().ToString();

                        if (gelenProx == "")
                            onayMsg += "\n" + aryKayit[i].Substring(0, 5).Replace('0', ' ').Trim() + " - Tanımsız.";
                        else
                            onayMsg += "\n" + aryKayit[i].Substring(0, 5).Replace('0', ' ').Trim() + " - " + gelenProx;
                    }
                    else
                        k++;
                }
                con.Close();

                MessageBox.Show(onayMsg, "PROX KONTROL", MessageBoxButtons.OK,
                   MessageBoxIcon.Information);

                lblAciklama.Text = "";
                lblAciklama.Refresh();
            }
        }

        /// <summary>
        /// Text-dump version of the binding branch of ProxTanitim. Readings are lines longer than
        /// nine characters; they are paired in order with the checked rows, shown for confirmation
        /// and, after a Yes, written the same way. prxKomut ends as 'Sil' after either answer, or
        /// as 'KayitCek' when the dump has three lines or fewer.
        /// </summary>
        private void TomlariYaz(string p)
        {
            prxKomut = "ver";
            ps = 0;
            string tanimliAd = "";
            aryKayit = System.Text.RegularExpressions.Regex.Split(p, "\r\n");
            if (tabGuvGorev.IsSelected)
                neye = "Kişi";
            if (tabAraclar.IsSelected)
                neye = "Araç";
            if (tabOlayKodu.IsSelected)
                neye = "Olay";
            if (tabGuvNoktasi.IsSelected)
                neye = "Nokta";
            onayMsg = "Okutma Sırası - " + neye;
            int k = 0;
            Kartlar = "";
            if (aryKayit.Length > 3)
            {
                for (int i = 0; i < aryKayit.Length; i++)
                {
                    if (aryKayit[i].Length > 9)
                    {
                        // The lookup uses the id without its leading zeros, and ProxKontrol pads
                        // it back to 8 with '0'. Kartlar stores the raw 8 characters.
                        tanimliAd = ProxKontrol(aryKayit[i].Substring(33, 8).TrimStart('0'));
                        if (tanimliAd == "")
                            onayMsg += "\n" + aryKayit[i].Substring(0, 5).Replace('0', ' ').Trim() + " - " + grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[ps].Trim())].Cells[2].Value.ToString();
                        else
                            onayMsg += "\n" + aryKayit[i].Substring(0, 5).Replace('0', ' ').Trim() + " - Önceden tanıtılmış : " + tanimliAd;
                        Kartlar += aryKayit[i].Substring(33, 8) + ",";

                        ps++;
                    }
                    else
                        k++;
                }

                if (MessageBox.Show(onayMsg + "\n\nOnaylıyormusunuz?", "ONAY", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    onayIptal = false;
                    string tomID = "";
                    komut.Connection = con;
                    con.Open();
                    // An exception for one card ends that card's statements, and the loop moves on
                    // to the next card.
                    for (int s = 0; s < Kartlar.Split(',').Length - 1; s++)
                    {
                        try
                        {
                            komut.Parameters.Clear();
                            komut.CommandText = "Select Top 1 TomTanim.TomID From TomTanim where Ad=? and sicil=" +
                                grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[s].Trim())].Cells[1].Value.ToString();
                            komut.Parameters.AddWithValue("?", grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[s].Trim())].Cells[2].Value.ToString());
                            tomID = komut.ExecuteScalar().ToString();
                            if (tomID != "")
                            {
                                komut.Parameters.Clear();
                                komut.CommandText = "Update KalemVerileri Set TomID=? where TomID=?";
                                komut.Parameters.AddWithValue("?", Kartlar.Split(',')[s]);
                                komut.Parameters.AddWithValue("?", tomID);
                                komut.ExecuteNonQuery();

                                komut.Parameters.Clear();
                                komut.CommandText = "Update KalemVerileri Set Kimin=? where Kimin=?";
                                komut.Parameters.AddWithValue("?", Kartlar.Split(',')[s]);
                                komut.Parameters.AddWithValue("?", tomID);
                                komut.ExecuteNonQuery();
                            }
                            komut.Parameters.Clear();
                            komut.CommandText = "Update TomTanim set TomID=?,Tanimli=True where Sicil=" +
                            grdTomTanitim.Rows[Convert.ToInt32(prxSicil.Split(',')[s].Trim())].Cells[1].Value.ToString() + " and TipID=" + tipi;
                            komut.Parameters.AddWithValue("?", Kartlar.Split(',')[s]);

                            if (komut.ExecuteNonQuery() < 0)
                                MessageBox.Show("Tanıtım Sırasında Hata Oluştu", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch
                        {
                        }
                    }
                    con.Close();
                    Doldur(tipi);
                    prxKomut = "Sil";
                }
                else
                {
                    onayIptal = true;
                    prxKomut = "Sil";
                }
            }
            else
                prxKomut = "KayitCek";
        }

        /// <summary>
        /// Returns the name from the first TomTanim row whose TomID equals p padded on the left
        /// with '0' to eight characters, or an empty string when no row matches. For example,
        /// '12AB' becomes '000012AB'. It opens and closes con itself, so callers must not be
        /// holding con open.
        /// </summary>
        private string ProxKontrol(string p)
        {
            komut.Connection = con;
            con.Open();
            gelenProx = "";
            komut.Parameters.Clear();
            komut.CommandText = "Select Top 1 TomTanim.Ad From TomTanim where TomID=?";
            komut.Parameters.AddWithValue("?", p.PadLeft(8, '0'));
            // The first ExecuteScalar only tests whether a row exists; the second fetches the
            // value.
            if (komut.ExecuteScalar() == null)
                gelenProx = "";
            else
                gelenProx = komut.ExecuteScalar().ToString();

            con.Close();
            return gelenProx;
        }
    }
}
