/*
 * Edits tour definitions in the database through one shared OleDb connection and command. On load
 * the checkpoint choices are read first, then the tour list, whose first row is shown or, if
 * empty, the form switches to new-tour mode. Clicking a tour row loads its edit boxes, start times
 * and points. Saving checks the name, writes the Turlar row and rewrites the child rows, then
 * reloads and reselects the tour. Deleting removes child rows before the tour. Each method clears
 * the command's parameters before a new query and closes the connection in its catch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Tour definitions read by the tour reports of FrmTarihGiris: a Turlar row, its start times
    /// (TurSaatleri, one row per start, kept in the order entered) and its points (TurNoktalari,
    /// keyed by the tour's name, Sira = the row's place in the point grid).
    /// </summary>
    public partial class FrmTurTanimlama : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each method opens and closes this connection around its own queries; catch blocks close
        /// it again so the next call can open it.
        /// </summary>
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Reused for every query; OleDb binds the ? markers by position, so Parameters is cleared
        /// before each new CommandText or old values would shift onto the wrong markers.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        OleDbDataReader Dr;
        /// <summary>
        /// TurID of grdTur row i.
        /// </summary>
        List<int> lstTurID = new List<int>();
        /// <summary>
        /// TomID of the checkpoint at index i of clNokta.Items.
        /// </summary>
        List<string> lstNoktaTomID = new List<string>();
        /// <summary>
        /// Set once anything is written; handed to OrtakDegerler.tamammi when the form closes.
        /// </summary>
        bool kyd = false;
        /// <summary>
        /// The tour in the edit boxes; -1 while a new one is entered.
        /// </summary>
        int seciliTurID = -1;
        /// <summary>
        /// Name of the shown tour as it was loaded, not as edited; TurNoktalari rows are found by
        /// this name, so a rename still deletes the old point rows.
        /// </summary>
        string seciliTurAd = "";
        /// <summary>
        /// Grid source; row i was added in the same loop as lstTurID[i], so one index serves both.
        /// </summary>
        DataTable dtTur;

        public FrmTurTanimlama()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmTurTanimlama_Load(object sender, EventArgs e)
        {
            // Lets the form see Escape in KeyDown even while a box or grid has focus.
            this.KeyPreview = true;
            // Must run before TurDoldur, because TurDoldur calls TurGoster, which maps stored
            // TomIDs through lstNoktaTomID.
            NoktaDoldur();
            TurDoldur();
            kyd = false;
        }

        /// <summary>
        /// The checkpoints (TipID 2) that have a tag, as the choices of the point column.
        /// </summary>
        private void NoktaDoldur()
        {
            clNokta.Items.Clear();
            lstNoktaTomID.Clear();
            try
            {
                komut.Parameters.Clear();
                // Each choice shows as "Sicil - Ad", and its TomID is kept at the same index in
                // lstNoktaTomID.
                komut.CommandText = "select TomID,Sicil,Ad from TomTanim where TipID=2 and TomID is not null order by Sicil";
                komut.Connection = con;
                con.Open();
                // CloseConnection closes the connection once the reader is closed.
                Dr = komut.ExecuteReader(CommandBehavior.CloseConnection);
                while (Dr.Read())
                {
                    clNokta.Items.Add(Dr[1].ToString() + " - " + Dr[2].ToString());
                    lstNoktaTomID.Add(Dr[0].ToString());
                }
                con.Close();
            }
            catch
            {
                con.Close();
                MessageBox.Show("Güvenlik noktaları listelenirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TurDoldur()
        {
            // A fresh table each time, so a reload does not add the columns twice.
            dtTur = new DataTable();
            foreach (string s in new string[] { "TUR ADI", "İLK BAŞLAMA", "ERKEN TOL.", "GEÇ TOL.", "EN AZ SÜRE", "EN ÇOK SÜRE", "NOKTA SAYISI", "SIRALI" })
                dtTur.Columns.Add(s);
            lstTurID.Clear();
            try
            {
                komut.Parameters.Clear();
                komut.CommandText = "select TurID,TurAd,IlkBaslama,ErkenTolerans,GecTolerans,TurSureMin,TurSureMax,NoktaSayisi,Sirali from Turlar order by TurAd";
                komut.Connection = con;
                con.Open();
                Dr = komut.ExecuteReader(CommandBehavior.CloseConnection);
                while (Dr.Read())
                {
                    // TurGoster reads this row back by index: 0 the name, 2 to 5 the times, 7 the
                    // "Evet"/"Hayır" text; a null Sirali throws in Convert.ToBoolean and ends in
                    // the catch.
                    dtTur.Rows.Add(Dr[1].ToString(), SaatYaz(Dr[2]), SaatYaz(Dr[3]), SaatYaz(Dr[4]), SaatYaz(Dr[5]), SaatYaz(Dr[6]), Dr[7].ToString(), Convert.ToBoolean(Dr[8]) ? "Evet" : "Hayır");
                    lstTurID.Add(Convert.ToInt32(Dr[0]));
                }
                con.Close();
            }
            catch
            {
                con.Close();
                MessageBox.Show("Turlar listelenirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Bound even after a failed read, showing the rows read before the error.
            grdTur.DataSource = dtTur;
            // An empty list puts the form straight into new-tour mode.
            if (grdTur.Rows.Count > 0) TurGoster(0); else btnEkle_Click(null, EventArgs.Empty);
        }

        private static string SaatYaz(object o)
        {
            // A null time shows as empty text; a stored 08:30 on any date shows as "08:30".
            return o == DBNull.Value ? "" : Convert.ToDateTime(o).ToString("HH:mm");
        }

        /// <summary>
        /// "HH:mm" as the time value the tour columns hold: Access's day zero plus the time.
        /// FrmTarihGiris uses only the time part, but subtracts start times from each other, so
        /// they all share the one day.
        /// </summary>
        private static DateTime Saat(object s)
        {
            // " 07:45 " is trimmed and becomes 30.12.1899 07:45; a null value or unparsable text
            // throws, which btnKaydet_Click catches before anything is written.
            return new DateTime(1899, 12, 30).Add(TimeSpan.Parse(s.ToString().Trim()));
        }

        private void grdTur_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come with row index -1 and are ignored.
            if (e.RowIndex >= 0) TurGoster(e.RowIndex);
        }

        /// <summary>
        /// Puts tour i of the list into the edit boxes and loads its start times and points.
        /// </summary>
        private void TurGoster(int i)
        {
            seciliTurID = lstTurID[i];
            seciliTurAd = dtTur.Rows[i][0].ToString();
            txtTurAd.Text = seciliTurAd;
            txtErken.Text = dtTur.Rows[i][2].ToString();
            txtGec.Text = dtTur.Rows[i][3].ToString();
            txtSureMin.Text = dtTur.Rows[i][4].ToString();
            txtSureMax.Text = dtTur.Rows[i][5].ToString();
            // Compares with the text TurDoldur wrote, not with a stored boolean.
            chkSirali.Checked = dtTur.Rows[i][7].ToString() == "Evet";
            grdSaatler.Rows.Clear();
            grdNoktalar.Rows.Clear();
            try
            {
                komut.Parameters.Clear();
                komut.CommandText = "select Saat from TurSaatleri where TurID=?";
                komut.Parameters.AddWithValue("@TurID", seciliTurID);
                komut.Connection = con;
                con.Open();
                // No CloseConnection here: the same connection runs the point query next, so this
                // reader is closed by hand before it.
                Dr = komut.ExecuteReader();
                while (Dr.Read()) grdSaatler.Rows.Add(SaatYaz(Dr[0]));
                Dr.Close();
                komut.Parameters.Clear();
                komut.CommandText = "select TomID,SureAz,SureCok from TurNoktalari where TurAd=? order by Sira";
                komut.Parameters.AddWithValue("@TurAd", seciliTurAd);
                Dr = komut.ExecuteReader();
                while (Dr.Read())
                {
                    // A stored TomID that is not among the current checkpoint choices gives -1 and
                    // its row is not shown; a later save writes only the rows shown.
                    int n = lstNoktaTomID.IndexOf(Dr[0].ToString());
                    if (n >= 0) grdNoktalar.Rows.Add(clNokta.Items[n], SaatYaz(Dr[1]), SaatYaz(Dr[2]));
                }
                Dr.Close();
                con.Close();
            }
            catch
            {
                con.Close();
                MessageBox.Show("Tur bilgileri okunurken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empties the edit boxes for a new tour.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            seciliTurID = -1;
            seciliTurAd = "";
            txtTurAd.Text = "";
            // 00:00 fills the time boxes so Saat can parse them if the user leaves them as they
            // are.
            txtErken.Text = "00:00";
            txtGec.Text = "00:00";
            txtSureMin.Text = "00:00";
            txtSureMax.Text = "00:00";
            chkSirali.Checked = false;
            grdSaatler.Rows.Clear();
            grdNoktalar.Rows.Clear();
            // No list row stays highlighted while a new tour is entered.
            grdTur.ClearSelection();
            txtTurAd.Focus();
        }

        /// <summary>
        /// Inserts the new tour or updates the one shown; its start times and points are written
        /// anew. IlkBaslama is the first start time, NoktaSayisi the number of points.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (txtTurAd.Text.Trim() == "")
            {
                MessageBox.Show("Tur adını giriniz.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Every grid value is parsed before the connection opens, so a bad time throws
                // into the catch with nothing written; blank start rows and the new row are
                // skipped.
                List<DateTime> saatler = new List<DateTime>();
                foreach (DataGridViewRow r in grdSaatler.Rows)
                    if (!r.IsNewRow && r.Cells[0].Value != null && r.Cells[0].Value.ToString().Trim() != "")
                        saatler.Add(Saat(r.Cells[0].Value));
                List<object[]> noktalar = new List<object[]>();
                foreach (DataGridViewRow r in grdNoktalar.Rows)
                    if (!r.IsNewRow && r.Cells[0].Value != null)
                        noktalar.Add(new object[] { lstNoktaTomID[clNokta.Items.IndexOf(r.Cells[0].Value)], Saat(r.Cells[1].Value), Saat(r.Cells[2].Value) });
                DateTime erken = Saat(txtErken.Text), gec = Saat(txtGec.Text), min = Saat(txtSureMin.Text), max = Saat(txtSureMax.Text);

                komut.Connection = con;
                con.Open();
                // TurNoktalari and the reports know a tour by its name: a name another tour has is
                // refused.
                komut.Parameters.Clear();
                komut.CommandText = "select count(*) from Turlar where TurAd=? and TurID<>?";
                komut.Parameters.AddWithValue("@TurAd", txtTurAd.Text.Trim());
                // For a new tour TurID<>-1 excludes no row, so any tour with the name counts.
                komut.Parameters.AddWithValue("@TurID", seciliTurID);
                if (Convert.ToInt32(komut.ExecuteScalar()) > 0)
                {
                    con.Close();
                    MessageBox.Show("'" + txtTurAd.Text.Trim() + "' tur adı kullanılmaktadır.", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtTurAd.Focus();
                    return;
                }
                komut.Parameters.Clear();
                if (seciliTurID == -1)
                    komut.CommandText = "Insert Into Turlar(TurAd,IlkBaslama,ErkenTolerans,GecTolerans,TurSureMin,TurSureMax,NoktaSayisi,Sirali) values (?,?,?,?,?,?,?,?)";
                else
                    komut.CommandText = "Update Turlar set TurAd=?,IlkBaslama=?,ErkenTolerans=?,GecTolerans=?,TurSureMin=?,TurSureMax=?,NoktaSayisi=?,Sirali=? where TurID=?";
                komut.Parameters.AddWithValue("@TurAd", txtTurAd.Text.Trim());
                // The first start time in grid order, or null when no start time was entered.
                komut.Parameters.Add("@IlkBaslama", OleDbType.Date).Value = saatler.Count > 0 ? (object)saatler[0] : DBNull.Value;
                komut.Parameters.Add("@ErkenTolerans", OleDbType.Date).Value = erken;
                komut.Parameters.Add("@GecTolerans", OleDbType.Date).Value = gec;
                komut.Parameters.Add("@TurSureMin", OleDbType.Date).Value = min;
                komut.Parameters.Add("@TurSureMax", OleDbType.Date).Value = max;
                komut.Parameters.AddWithValue("@NoktaSayisi", noktalar.Count);
                komut.Parameters.AddWithValue("@Sirali", chkSirali.Checked);
                // Added last, as the update's last marker is the where clause's TurID.
                if (seciliTurID != -1) komut.Parameters.AddWithValue("@TurID", seciliTurID);
                komut.ExecuteNonQuery();
                if (seciliTurID == -1)
                {
                    komut.Parameters.Clear();
                    // Reads back the largest TurID as the ID of the row just inserted.
                    komut.CommandText = "select top 1 TurID from Turlar order by TurID desc";
                    seciliTurID = Convert.ToInt32(komut.ExecuteScalar());
                }
                else
                {
                    komut.Parameters.Clear();
                    // Child rows are replaced rather than matched; points are found by the old
                    // name in seciliTurAd and written again under the new one.
                    komut.CommandText = "Delete From TurSaatleri where TurID=?";
                    komut.Parameters.AddWithValue("@TurID", seciliTurID);
                    komut.ExecuteNonQuery();
                    komut.Parameters.Clear();
                    komut.CommandText = "Delete From TurNoktalari where TurAd=?";
                    komut.Parameters.AddWithValue("@TurAd", seciliTurAd);
                    komut.ExecuteNonQuery();
                }
                foreach (DateTime s in saatler)
                {
                    komut.Parameters.Clear();
                    komut.CommandText = "Insert Into TurSaatleri(TurID,Saat) values (?,?)";
                    komut.Parameters.AddWithValue("@TurID", seciliTurID);
                    komut.Parameters.Add("@Saat", OleDbType.Date).Value = s;
                    komut.ExecuteNonQuery();
                }
                for (int i = 0; i < noktalar.Count; i++)
                {
                    komut.Parameters.Clear();
                    komut.CommandText = "Insert Into TurNoktalari(TurAd,TomID,Sira,SureAz,SureCok) values (?,?,?,?,?)";
                    komut.Parameters.AddWithValue("@TurAd", txtTurAd.Text.Trim());
                    komut.Parameters.AddWithValue("@TomID", noktalar[i][0]);
                    // Sira follows the grid order, starting at 1: the third row gets 3.
                    komut.Parameters.AddWithValue("@Sira", i + 1);
                    komut.Parameters.Add("@SureAz", OleDbType.Date).Value = noktalar[i][1];
                    komut.Parameters.Add("@SureCok", OleDbType.Date).Value = noktalar[i][2];
                    komut.ExecuteNonQuery();
                }
                con.Close();
                kyd = true;
                // Kept because TurDoldur ends in TurGoster(0) or btnEkle_Click, either of which
                // overwrites seciliTurID.
                int kaydedilen = seciliTurID;
                TurDoldur();
                // The list is sorted by name, so the saved tour may have moved; e.g. renamed to
                // come third, it is found at index 2 and shown there.
                if (lstTurID.Contains(kaydedilen))
                {
                    grdTur.Rows[lstTurID.IndexOf(kaydedilen)].Selected = true;
                    TurGoster(lstTurID.IndexOf(kaydedilen));
                }
            }
            catch
            {
                con.Close();
                MessageBox.Show("Tur kaydedilirken hata oluştu. Saatleri SS:DD biçiminde giriniz.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            // In new-tour mode there is no stored tour to delete.
            if (seciliTurID == -1) return;
            if (MessageBox.Show("Seçili turu silmek istediğinizden emin misiniz?", "TUR SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;
            try
            {
                komut.Connection = con;
                con.Open();
                komut.Parameters.Clear();
                // Child rows go before the Turlar row; points are matched by the loaded name,
                // start times by ID.
                komut.CommandText = "Delete From TurSaatleri where TurID=?";
                komut.Parameters.AddWithValue("@TurID", seciliTurID);
                komut.ExecuteNonQuery();
                komut.Parameters.Clear();
                komut.CommandText = "Delete From TurNoktalari where TurAd=?";
                komut.Parameters.AddWithValue("@TurAd", seciliTurAd);
                komut.ExecuteNonQuery();
                komut.Parameters.Clear();
                komut.CommandText = "Delete From Turlar where TurID=?";
                komut.Parameters.AddWithValue("@TurID", seciliTurID);
                komut.ExecuteNonQuery();
                con.Close();
                kyd = true;
                // Reloading shows the first remaining tour, or new-tour mode if none is left.
                TurDoldur();
            }
            catch
            {
                con.Close();
                MessageBox.Show("Seçili tur silinirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmTurTanimlama_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape does the same as the Çıkış button.
            if (e.KeyCode == Keys.Escape) btnCikis_Click(sender, e);
        }

        private void FrmTurTanimlama_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The caller learns whether any save or delete took place, even if later edits were
            // left unsaved.
            OrtakDegerler.tamammi = kyd;
        }
    }
}
