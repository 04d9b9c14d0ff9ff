/*
 * Shows the entry and exit records of one vehicle at a time in a grid. The user can correct km,
 * driver and route, add rows by hand, delete hand-made rows, and write every row back to an OLE DB
 * database. Doldur fills lstArac and both combo boxes in the same order, so a combo index, a list
 * index and the bndArac position all name the same vehicle. When that position changes, through
 * the navigation buttons or either combo, bndArac_CurrentChanged reloads the grid through
 * AracVeriDoldur. All database methods share one connection, one command and one reader field, and
 * each opens and closes the connection itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace AK_D2
{
    public partial class FrmAracKayitDuzelt : Form
    {
        /// <summary>
        /// One shared connection for the whole form. Each method opens it and closes it again,
        /// including in its catch, so two database methods must never overlap.
        /// </summary>
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Shared command. Its text and parameters are replaced on each use, and its parameters are
        /// cleared first wherever ? placeholders are used.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        OleDbDataReader Dr;
        /// <summary>
        /// iSira is the grid row being filled by the loader, gcKm is the last non-zero km seen, and
        /// gunSaat holds the hours contributed by whole days of a duration.
        /// </summary>
        int iSira = 0, gcKm, gunSaat;
        string zamanSaat, zamanTarih, yon;
        /// <summary>
        /// Duration between the current record and the previous one, computed in the loader.
        /// </summary>
        TimeSpan sr;
        /// <summary>
        /// Timestamp of the previous loaded record, used for the Süre column.
        /// </summary>
        DateTime gcZaman;
        /// <summary>
        /// Km value to save for the row being written in btnOnay_Click; an empty cell becomes 0.
        /// </summary>
        int kmsi = 0;
        /// <summary>
        /// Vehicles listed by Doldur and the data source of bndArac; its order matches the combo
        /// items.
        /// </summary>
        List<Araclar> lstArac = new List<Araclar>();

        public FrmAracKayitDuzelt()
        {
            // GridYap runs in the constructor, before Load, so the columns and the driver and
            // route lists exist before any row is loaded.
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            GridYap();
        }

        private void GridYap()
        {
            try
            {
                // Date, time and duration are read-only on loaded rows; btnYeniKayit_Click opens
                // Tarih, Saat and Km only on rows it adds.
                clYon.HeaderText = "Yön";
                clYon.ReadOnly = true;
                clTarih.HeaderText = "Tarih";
                clTarih.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                clTarih.Mask = "00,00,0000";
                clTarih.ReadOnly = true;
                clSaat.HeaderText = "Saat";
                clSaat.Mask = "00:00";
                clSaat.ReadOnly = true;
                clSure.HeaderText = "Süre";
                clSure.ReadOnly = true;
                clSure.Mask = "00:00";
                clKm.HeaderText = "Km.";
                clKmFrk.HeaderText = "Km.(Fark)";
                clKmFrk.ReadOnly = true;
                clSofor.HeaderText = "Şöför";
                clGuzergah.HeaderText = "Güzergah";
                // Hidden helper columns: Kalemden marks smart-pen records and VeriID holds the
                // database key of a saved row.
                clKalemden.Visible = false;
                clVeriID.Visible = false;
                // The order of this array fixes the cell indexes used throughout the form: 0 Yön,
                // 1 Tarih, 2 Saat, 3 Süre, 4 Km, 5 Km fark, 6 Şoför, 7 Güzergah, 8 Kalemden, 9
                // VeriID. Reordering it breaks every Cells[n] access. Added before the lookups, so a
                // failed lookup leaves the grid usable.
                grdAracDuzelt.Columns.AddRange(new DataGridViewColumn[] { clYon, clTarih, clSaat, clSure, clKm, clKmFrk, clSofor, clGuzergah, clKalemden, clVeriID });

                // The driver and route columns hold names, not ids. btnOnay_Click turns the names
                // back into ids by joining on Ad when it saves.
                komut.CommandText = "Select SoforID,Ad from Sofor";
                komut.Connection = con;
                con.Open();
                Dr = komut.ExecuteReader();
                while (Dr.Read())
                {
                    clSofor.ValueMember = Dr[0].ToString();
                    // Only the name goes into the combo column, so a loaded cell value must match
                    // one of these names exactly.
                    clSofor.Items.Add(Dr[1].ToString());
                }
                Dr.Close();
                Dr.Dispose();
                komut.CommandText = "Select Ad from Guzergah";
                Dr = komut.ExecuteReader();
                while (Dr.Read())
                {
                    clGuzergah.Items.Add(Dr[0].ToString());
                }
                Dr.Close();
                Dr.Dispose();
                con.Close();
            }
            catch
            {
                // If a lookup fails, the error is swallowed, and the driver or route list may stay
                // empty or partly filled.
                con.Close();
            }
        }

        private void FrmAracKayitDuzelt_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused control does, so
            // FrmAracKayitDuzelt_KeyDown can close it.
            KeyPreview = true;
            // Doldur must run before MoveFirst, since the binding source has no list until Doldur
            // assigns lstArac.
            Doldur();
            bndArac.MoveFirst();
            // Turned off after loading, so the grid has no blank new-row line at the end and
            // Rows.Count counts only real records.
            grdAracDuzelt.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Rebuilds the grid for the vehicle at bndArac.Position. It is called on every position
        /// change, on Cancel, after a save and after a delete, so any unsaved edits are dropped
        /// each time.
        /// </summary>
        private void AracVeriDoldur()
        {
            // Position is -1 when the list is empty, and then nothing is loaded.
            if (bndArac.Position > -1)
            {
                grdAracDuzelt.Rows.Clear();
                lblPlaka.Text = lstArac[bndArac.Position].Ad;
                // Keeps both combos on the current vehicle; their handlers also refresh the
                // enabled state of the navigation buttons.
                cmbNo.SelectedIndex = bndArac.Position;
                cmbPlaka.SelectedIndex = bndArac.Position;
                // Resets the running values, so the durations and km differences of one vehicle
                // never carry over from another.
                zamanSaat = null;
                zamanTarih = null;
                sr = new TimeSpan();
                gcKm = 0;
                gunSaat = 0;

                try
                {
                    // Reader columns by index: 0 VeriID, 1 KalemNo, 2 driver name, 3 VeriTarih, 4
                    // Yon, 5 route name, 6 KM1. Rows are ordered by time, so each duration and km
                    // difference is taken from the record just before it in time.
                    komut.CommandText = "SELECT VeriID, KalemNo, Sofor.Ad, VeriTarih, Yon, Guzergah.Ad, KM1, TomTanim.Sicil, TomTanim.Ad, TomTanim.TomID FROM ((KalemVerileri LEFT JOIN TomTanim ON KalemVerileri.TomID=TomTanim.TomID) LEFT JOIN Sofor ON KalemVerileri.SoforID=Sofor.SoforID) LEFT JOIN Guzergah ON Guzergah.GuzergahID=KalemVerileri.GuzergahID WHERE KalemVerileri.TipID=4 and KalemVerileri.TomID=? ORDER BY VeriTarih, Sofor.Sicil;";
                    komut.Parameters.Clear();
                    // OLE DB parameters are positional, so this single value fills the single ? in
                    // the WHERE clause.
                    komut.Parameters.AddWithValue("?", lstArac[bndArac.Position].TomId);
                    komut.Connection = con;
                    con.Open();
                    Dr = komut.ExecuteReader();
                    iSira = 0;
                    // Sentinel value for "no previous row yet". The comparisons below test it, so
                    // the first row gets no duration and this date must not match a real record.
                    gcZaman = new DateTime(2001, 1, 1);
                    while (Dr.Read())
                    {
                        // Reset for every row, so a previous row's day count never adds to a gap
                        // of less than a day.
                        gunSaat = 0;
                        if (gcZaman != new DateTime(2001, 1, 1))
                        {
                            // Full gap since the previous record. sr.Hours is only the 0–23 part,
                            // so each whole day adds 24 hours through gunSaat.
                            sr = Convert.ToDateTime(Dr[3]).Subtract(gcZaman);
                            if (sr.Days > 0)
                                gunSaat = (24 * sr.Days);
                        }
                        // Date and time are shown separately in the current culture's short
                        // formats; KayitZamani later joins them back into a DateTime.
                        zamanSaat = Convert.ToDateTime(Dr[3]).ToShortTimeString();
                        zamanTarih = Convert.ToDateTime(Dr[3]).ToShortDateString();
                        // A true Yon is shown as Giriş and false as Çıkış; btnOnay_Click writes
                        // the same mapping back.
                        if (Convert.ToBoolean(Dr[4])) yon = "Giriş";
                        else yon = "Çıkış";

                        grdAracDuzelt.Rows.Add();
                        grdAracDuzelt.Rows[iSira].Cells[0].Value = yon;
                        grdAracDuzelt.Rows[iSira].Cells[1].Value = zamanTarih;
                        grdAracDuzelt.Rows[iSira].Cells[2].Value = zamanSaat;
                        // Example: the previous record is at 22:30 and this one at 03:15 on the
                        // next day. sr is 4:45 with Days 0, so the cell shows "04:45". A gap of 1
                        // day, 3 h and 5 min gives 24 + 3 and shows "27:05".
                        if (gcZaman != new DateTime(2001, 1, 1))
                            grdAracDuzelt.Rows[iSira].Cells[3].Value = (gunSaat + sr.Hours).ToString().PadLeft(2, '0') + ":" + sr.Minutes.ToString().PadLeft(2, '0');

                        // A km of 0 is shown as an empty cell. A database null also gives an empty
                        // string here, so the Km cell is empty in both cases.
                        if (Dr[6].ToString() != "0")
                            grdAracDuzelt.Rows[iSira].Cells[4].Value = Dr[6].ToString();
                        else
                            grdAracDuzelt.Rows[iSira].Cells[4].Value = "";
                        // For a null km the difference cell is not set at all. A zero km leaves
                        // gcKm unchanged, so the next real km is compared with the last non-zero
                        // one.
                        if (!(Dr[6] == DBNull.Value))
                        {
                            if (Dr[6].ToString() != "0")
                            {
                                // Example: the last km was 1200 and this row has 1350, so the
                                // difference is 150. The first km row of a vehicle is compared
                                // with 0 and shows its full value.
                                grdAracDuzelt.Rows[iSira].Cells[5].Value = (Convert.ToInt32(Dr[6]) - gcKm).ToString();
                                gcKm = Convert.ToInt32(Dr[6]);
                            }
                            else
                                grdAracDuzelt.Rows[iSira].Cells[5].Value = "";

                        }
                        grdAracDuzelt.Rows[iSira].Cells[6].Value = Dr[2].ToString();
                        grdAracDuzelt.Rows[iSira].Cells[7].Value = Dr[5].ToString();
                        // A record with a KalemNo came from the smart pen. Column 8 marks it as
                        // such, which stops delete from removing it.
                        if (Dr[1].ToString() == "")
                        {
                            grdAracDuzelt.Rows[iSira].Cells[8].Value = false;
                        }
                        else
                            grdAracDuzelt.Rows[iSira].Cells[8].Value = true;
                        // Kept as text. A non-empty VeriID is what tells btnOnay_Click to update
                        // the row instead of inserting it.
                        grdAracDuzelt.Rows[iSira].Cells[9].Value = Dr[0].ToString();

                        iSira++;
                        // Stored after the duration is computed, so the next row measures its gap
                        // from this one.
                        gcZaman = Convert.ToDateTime(Dr[3]);
                    }
                    con.Close();
                }
                catch
                {
                    // Any read or conversion error stops filling, leaving only the rows added so
                    // far in the grid.
                    con.Close();
                }
            }
        }

        private void btnArama_Click(object sender, EventArgs e)
        {
            FrmArama a = new FrmArama();
            a.ShowDialog();
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            // Cancel just reloads the current vehicle from the database, dropping every edit and
            // every unsaved row.
            AracVeriDoldur();
        }

        private void FrmAracKayitDuzelt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.btnCikis_Click(sender, e);
        }

        /// <summary>
        /// Lists the vehicles as distinct Sicil, Ad and TomID triples. It is called only once, from
        /// Load, and appends to the combo items without clearing them.
        /// </summary>
        private void Doldur()
        {
            lstArac.Clear();
            bndArac.DataSource = null;
            komut.CommandText = "select distinct Sicil,Ad,TomID from TomTanim where TipID=4";
            komut.Connection = con;
            con.Open();
            // CloseConnection closes the connection when the reader is closed. The explicit Close
            // below closes it in any case.
            Dr = komut.ExecuteReader(CommandBehavior.CloseConnection);
            while (Dr.Read())
            {
                lstArac.Add(new Araclar() { Sicil = Dr[0].ToString(), Ad = Dr[1].ToString(), TomId = Dr[2].ToString() });
            }
            con.Close();
            // Combo items are added in list order, so combo index i and lstArac[i] are the same
            // vehicle, which the SelectedIndexChanged handlers rely on.
            for (int i = 0; i < lstArac.Count; i++)
            {
                cmbNo.Items.Add(lstArac[i].Sicil);
                cmbPlaka.Items.Add(lstArac[i].Ad);
            }
            // Assigning the list last makes bndArac start working only once lstArac is complete.
            bndArac.DataSource = lstArac;

        }

        private void bndArac_CurrentChanged(object sender, EventArgs e)
        {
            AracVeriDoldur();
        }

        private void btnAramaSonraki_Click(object sender, EventArgs e)
        {
            // MoveNext stays put at the end. Being on the last position disables Next and Last.
            bndArac.MoveNext();
            if (bndArac.Position == bndArac.Count - 1)
                BtnSiraEnabled(true, true, false, false);
            else
                BtnSiraEnabled(true, true, true, true);
        }

        private void btnAramaOnceki_Click(object sender, EventArgs e)
        {
            // Being back at position 0 disables First and Previous and enables the other two.
            bndArac.MovePrevious();
            if (bndArac.Position > 0)
                BtnSiraEnabled(true, true, true, true);
            else
                BtnSiraEnabled(false, false, true, true);
        }

        private void btnAramaIlk_Click(object sender, EventArgs e)
        {
            bndArac.MoveFirst();
            BtnSiraEnabled(false, false, true, true);
        }

        private void btnAramaSon_Click(object sender, EventArgs e)
        {
            bndArac.MoveLast();
            BtnSiraEnabled(true, true, false, false);
        }

        /// <summary>
        /// Arguments in order: First, Previous, Next, Last.
        /// </summary>
        private void BtnSiraEnabled(bool first, bool pre, bool next, bool last)
        {
            btnAramaIlk.Enabled = first;
            btnAramaOnceki.Enabled = pre;
            btnAramaSonraki.Enabled = next;
            btnAramaSon.Enabled = last;
        }

        private void cmbPlaka_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is used directly as the binding position, which works only because
            // Doldur filled both in the same order.
            bndArac.Position = cmbPlaka.SelectedIndex;
            // The last-position test comes first, so with a single vehicle, position 0 enables
            // First and Previous and disables Next and Last.
            if (bndArac.Position == bndArac.Count - 1)
                BtnSiraEnabled(true, true, false, false);
            else if (bndArac.Position > 0)
                BtnSiraEnabled(true, true, true, true);
            else
                BtnSiraEnabled(false, false, true, true);
        }

        private void cmbNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same logic as cmbPlaka_SelectedIndexChanged, driven by the number combo.
            bndArac.Position = cmbNo.SelectedIndex;
            if (bndArac.Position == bndArac.Count - 1)
                BtnSiraEnabled(true, true, false, false);
            else if (bndArac.Position > 0)
                BtnSiraEnabled(true, true, true, true);
            else
                BtnSiraEnabled(false, false, true, true);
        }

        /// <summary>
        /// Recomputes the derived cells of the selected row when its Km or Saat changes. This is
        /// done only for Giriş rows and not for the first row. Any exception, such as a non-numeric
        /// or empty km or an unparsable date, is swallowed and the cells keep their old values.
        /// </summary>
        private void grdAracDuzelt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Reads the selected row rather than e.RowIndex. The grid allows one full-row
                // selection, so the edited cell is normally in that row.
                if (grdAracDuzelt.SelectedRows[0].Index > -1)
                {
                    if (grdAracDuzelt.SelectedRows[0].Cells[0].Value.ToString() == "Giriş")
                    {
                        int satirNo, girisKm;
                        // Compares with the column's runtime index, which GridYap fixed at 4.
                        if (e.ColumnIndex == clKm.Index)
                        {
                            satirNo = grdAracDuzelt.SelectedRows[0].Index;
                            if (satirNo > 0)
                            {
                                // Example: this row's km is 1350, the row above is empty and the
                                // one above that has 1200. The search stops at 1200, so the
                                // difference is 150.
                                girisKm = Convert.ToInt32(grdAracDuzelt.SelectedRows[0].Cells[4].Value.ToString());
                                // The difference is taken against the nearest row above with a
                                // km, as the loader takes it (0 when there is none).
                                int oncekiKm = 0;
                                for (int k = satirNo - 1; k >= 0 && oncekiKm == 0; k--)
                                    int.TryParse(Convert.ToString(grdAracDuzelt.Rows[k].Cells[4].Value), out oncekiKm);
                                grdAracDuzelt.Rows[satirNo].Cells[5].Value = (girisKm - oncekiKm).ToString();
                            }
                        }
                        TimeSpan sure;
                        if (e.ColumnIndex == clSaat.Index)
                        {
                            satirNo = grdAracDuzelt.SelectedRows[0].Index;
                            if (satirNo > 0)
                            {
                                // Reset for each edit, the same as in the loader, so days from an
                                // earlier calculation never carry over.
                                gunSaat = 0;
                                // Date and time of both rows, so a gap over midnight is counted
                                // as the loader counts it.
                                sure = KayitZamani(grdAracDuzelt.SelectedRows[0]).Subtract(KayitZamani(grdAracDuzelt.Rows[satirNo - 1]));
                                if (sure.Days > 0)
                                    gunSaat = (24 * sure.Days);
                                // These four branches pad hours and minutes to two digits.
                                // Example: 5 h 7 min falls into the last branch and gives "05:07".
                                // When the hours reach three digits or the duration is negative,
                                // no branch matches and Süre is left unchanged.
                                if ((gunSaat + sure.Hours).ToString().Length == 2 && sure.Minutes.ToString().Length == 2)
                                    grdAracDuzelt.Rows[satirNo].Cells[3].Value = (gunSaat + sure.Hours).ToString() + ":" + sure.Minutes.ToString();
                                else if ((gunSaat + sure.Hours).ToString().Length == 1 && sure.Minutes.ToString().Length == 2)
                                    grdAracDuzelt.Rows[satirNo].Cells[3].Value = "0" + (gunSaat + sure.Hours).ToString() + ":" + sure.Minutes.ToString();
                                else if ((gunSaat + sure.Hours).ToString().Length == 2 && sure.Minutes.ToString().Length == 1)
                                    grdAracDuzelt.Rows[satirNo].Cells[3].Value = (gunSaat + sure.Hours).ToString() + ":0" + sure.Minutes.ToString();
                                else if ((gunSaat + sure.Hours).ToString().Length == 1 && sure.Minutes.ToString().Length == 1)
                                    grdAracDuzelt.Rows[satirNo].Cells[3].Value = "0" + (gunSaat + sure.Hours).ToString() + ":0" + sure.Minutes.ToString();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes every grid row back in one pass over a single open connection. Unchanged rows are
        /// rewritten too. The first error stops the loop, and rows already written stay written.
        /// </summary>
        private void btnOnay_Click(object sender, EventArgs e)
        {
            try
            {
                komut.Connection = con;
                con.Open();
                for (int i = 0; i < grdAracDuzelt.Rows.Count; i++)
                {
                    komut.Parameters.Clear();
                    // An empty or blank Km cell is saved as 0, which the loader shows as empty
                    // again.
                    if (grdAracDuzelt.Rows[i].Cells[4].Value == null || String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[4].Value.ToString().Trim()))
                        kmsi = 0;
                    else
                        kmsi = Convert.ToInt32(grdAracDuzelt.Rows[i].Cells[4].Value);

                    // Saved records (with a VeriID in column 9) are updated by VeriID, and new
                    // manual rows are inserted. Which statement runs depends on whether route and
                    // driver are filled in.
                    if (Convert.ToString(grdAracDuzelt.Rows[i].Cells[9].Value) != "")
                    {
                        // Exactly one of these four conditions holds, depending on whether route
                        // (cell 7) and driver (cell 6) are filled. Each sets both the statement
                        // and its parameters.
                        if (!String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[7].Value.ToString().Trim()) && !String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[6].Value.ToString().Trim()))
                        {
                            // Route and driver ids are looked up by name in the joined tables. The
                            // parameters must be added in the order of the ? marks: route name
                            // first, then driver name.
                            komut.CommandText = "Update KalemVerileri,guzergah,sofor set KalemVerileri.GuzergahID=[Guzergah.GuzergahID], KalemVerileri.SoforID=[Sofor.SoforID], Km1=" + kmsi + " where KalemVerileri.VeriID=" + Convert.ToInt32(grdAracDuzelt.Rows[i].Cells[9].Value) + " and guzergah.Ad=? and Sofor.Ad=?";
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[7].Value.ToString());
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[6].Value.ToString());
                        }
                        if (!String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[7].Value.ToString().Trim()) && String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[6].Value.ToString().Trim()))
                        {
                            komut.CommandText = "Update KalemVerileri,guzergah set KalemVerileri.GuzergahID=[Guzergah.GuzergahID], Km1=" + kmsi + " where KalemVerileri.VeriID=" + Convert.ToInt32(grdAracDuzelt.Rows[i].Cells[9].Value) + " and guzergah.Ad=?";
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[7].Value.ToString());
                        }
                        if (String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[7].Value.ToString().Trim()) && !String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[6].Value.ToString().Trim()))
                        {
                            komut.CommandText = "Update KalemVerileri,sofor set KalemVerileri.SoforID=[Sofor.SoforID], Km1=" + kmsi + " where KalemVerileri.VeriID=" + Convert.ToInt32(grdAracDuzelt.Rows[i].Cells[9].Value) + " and Sofor.Ad=?";
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[6].Value.ToString());
                        }
                        if (String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[7].Value.ToString().Trim()) && String.IsNullOrEmpty(grdAracDuzelt.Rows[i].Cells[6].Value.ToString().Trim()))
                        {
                            // With neither route nor driver given, only the km is changed. The
                            // existing route and driver ids stay as they are.
                            komut.CommandText = "Update KalemVerileri set Km1=" + kmsi + " where KalemVerileri.VeriID=" + Convert.ToInt32(grdAracDuzelt.Rows[i].Cells[9].Value);
                        }
                    }
                    //YENİ KAYIT EKLENECEK İSE
                    else
                    {
                        bool a;
                        // a is joined into the SQL text as C#'s "True" or "False", which keeps the
                        // same Giriş-is-true mapping as the loader.
                        if (grdAracDuzelt.Rows[i].Cells[0].Value.ToString() == "Giriş") a = true; else a = false;
                        if (!String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[7].Value).Trim()) && !String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[6].Value).Trim()))
                        {
                            // The vehicle is found by TomTanim.Ad equal to the plate text in
                            // cmbPlaka. Each combination of matching names inserts one row, so a
                            // name with no match inserts nothing and raises no error.
                            komut.CommandText = "Insert Into KalemVerileri(VeriTarih,TomID,TipID,Yon,GuzergahID,SoforID,Km1) Select ?,TomTanim.TomID,4," + a + ",Guzergah.GuzergahID,Sofor.SoforID," + kmsi + " from TomTanim,Sofor,Guzergah where TomTanim.Ad=? and Guzergah.Ad=? and Sofor.Ad=?";
                            // The timestamp is built from the row's Tarih and Saat text and passed
                            // with an explicit Date type. It fills the first ? of the statement.
                            komut.Parameters.Add("?", OleDbType.Date).Value = KayitZamani(grdAracDuzelt.Rows[i]);
                            komut.Parameters.AddWithValue("?", cmbPlaka.Text);
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[7].Value.ToString());
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[6].Value.ToString());
                        }
                        // For new rows, an untouched combo cell is null and a cleared one empty;
                        // both count as not chosen.
                        if (!String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[7].Value).Trim()) && String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[6].Value).Trim()))
                        {
                            komut.CommandText = "Insert Into KalemVerileri(VeriTarih,TomID,TipID,Yon,GuzergahID,Km1) Select ?,TomTanim.TomID,4," + a + ",Guzergah.GuzergahID," + kmsi + " from TomTanim,Guzergah where TomTanim.Ad=? and Guzergah.Ad=?";
                            komut.Parameters.Add("?", OleDbType.Date).Value = KayitZamani(grdAracDuzelt.Rows[i]);
                            komut.Parameters.AddWithValue("?", cmbPlaka.Text);
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[7].Value.ToString());
                        }
                        if (String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[7].Value).Trim()) && !String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[6].Value).Trim()))
                        {
                            komut.CommandText = "Insert Into KalemVerileri(VeriTarih,TomID,TipID,Yon,SoforID,Km1) Select ?,TomTanim.TomID,4," + a + ",Sofor.SoforID," + kmsi + " from TomTanim,Sofor where TomTanim.Ad=? and Sofor.Ad=?";
                            komut.Parameters.Add("?", OleDbType.Date).Value = KayitZamani(grdAracDuzelt.Rows[i]);
                            komut.Parameters.AddWithValue("?", cmbPlaka.Text);
                            komut.Parameters.AddWithValue("?", grdAracDuzelt.Rows[i].Cells[6].Value.ToString());
                        }
                        if (String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[7].Value).Trim()) && String.IsNullOrEmpty(Convert.ToString(grdAracDuzelt.Rows[i].Cells[6].Value).Trim()))
                        {
                            // With no route or driver, only time, vehicle, type, direction and km
                            // are stored.
                            komut.CommandText = "Insert Into KalemVerileri(VeriTarih,TomID,TipID,Yon,Km1) Select ?,TomTanim.TomID,4," + a + "," + kmsi + " from TomTanim where TomTanim.Ad=?";
                            komut.Parameters.Add("?", OleDbType.Date).Value = KayitZamani(grdAracDuzelt.Rows[i]);
                            komut.Parameters.AddWithValue("?", cmbPlaka.Text);
                        }
                    }
                    // Runs whichever statement the branches above chose for this row.
                    komut.ExecuteNonQuery();
                }
                con.Close();
                // Reloading gives the saved manual rows their VeriID and marks, so a second save
                // does not insert them again.
                AracVeriDoldur();
            }
            catch (Exception ex)
            {
                con.Close();
                // The exception message is appended directly to the Turkish prefix text.
                MessageBox.Show("Kayıt güncellenirken hata oluştu" + ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Joins the Tarih and Saat cell text with a space and parses the result in the current
        /// culture. Example: a short date followed by "08:30" gives that day at 08:30. Empty cells
        /// throw, and the caller handles the exception.
        /// </summary>
        private DateTime KayitZamani(DataGridViewRow satir)
        {
            return Convert.ToDateTime(satir.Cells[1].Value.ToString() + " " + satir.Cells[2].Value.ToString());
        }

        private void btnYeniKayit_Click(object sender, EventArgs e)
        {
            if (grdAracDuzelt.Rows.Count > 0)
            {
                // When the selection is the last row, the new row is appended and gets the
                // direction opposite to the row above it. Loaded directions are left alone.
                if (grdAracDuzelt.SelectedRows[0].Index == grdAracDuzelt.Rows.Count - 1)
                {
                    grdAracDuzelt.Rows.Add();
                    grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[1].ReadOnly = false;
                    grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[2].ReadOnly = false;
                    grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[4].ReadOnly = false;
                    // Example: the last row is Giriş, so the appended row becomes Çıkış.
                    if (grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 2].Cells[0].Value.ToString() == "Giriş")
                        grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[0].Value = "Çıkış";
                    else
                        grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[0].Value = "Giriş";
                }
                else
                {
                    // Inserting after the selected row does not move the selection, so
                    // SelectedRows[0].Index + 1 still points at the new row in the lines below.
                    grdAracDuzelt.Rows.Insert(grdAracDuzelt.SelectedRows[0].Index + 1, 1);
                    grdAracDuzelt.Rows[grdAracDuzelt.SelectedRows[0].Index + 1].Cells[1].ReadOnly = false;
                    grdAracDuzelt.Rows[grdAracDuzelt.SelectedRows[0].Index + 1].Cells[2].ReadOnly = false;
                    grdAracDuzelt.Rows[grdAracDuzelt.SelectedRows[0].Index + 1].Cells[4].ReadOnly = false;
                    // An inserted row breaks the alternation, so every direction is rewritten by
                    // position.
                    YonDuzenle();
                }
            }
            else
            {
                grdAracDuzelt.Rows.Add();
                grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[1].ReadOnly = false;
                grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[2].ReadOnly = false;
                grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[4].ReadOnly = false;
                // The first row of an empty grid is always an exit.
                grdAracDuzelt.Rows[grdAracDuzelt.Rows.Count - 1].Cells[0].Value = "Çıkış";
            }
        }

        /// <summary>
        /// Relabels every row, loaded ones included, strictly by position. Even indexes become
        /// Çıkış and odd ones Giriş, so rows 0, 1, 2 read Çıkış, Giriş, Çıkış.
        /// </summary>
        private void YonDuzenle()
        {
            for (int i = 0; i < grdAracDuzelt.Rows.Count; i++)
            {
                if (i % 2 == 0)
                    grdAracDuzelt.Rows[i].Cells[0].Value = "Çıkış";
                else
                    grdAracDuzelt.Rows[i].Cells[0].Value = "Giriş";
            }
        }

        private void btnKayitSil_Click(object sender, EventArgs e)
        {
            if (grdAracDuzelt.SelectedRows.Count > 0)
            {
                // Convert.ToBoolean of a null mark gives false, so rows added by hand count as
                // deletable as well as saved manual rows.
                if (!Convert.ToBoolean(grdAracDuzelt.SelectedRows[0].Cells[8].Value))
                {
                    if (MessageBox.Show("Seçili kaydı silmek istedeğinizden eminmisiniz?", "SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        try
                        {
                            komut.Parameters.Clear();
                            // The row is deleted by its VeriID from hidden cell 9. Convert.ToInt32
                            // turns an empty id into 0.
                            komut.CommandText = "Delete From KalemVerileri Where VeriID=" + Convert.ToInt32(grdAracDuzelt.SelectedRows[0].Cells[9].Value);
                            komut.Connection = con;
                            con.Open();
                            komut.ExecuteNonQuery();
                            con.Close();
                            // Reloading refreshes the grid and recomputes durations and km
                            // differences without the deleted record.
                            AracVeriDoldur();
                        }
                        catch
                        {
                            con.Close();
                            // Any failure during the delete shows the shared connection error text
                            // from OrtakDegerler.
                            MessageBox.Show(OrtakDegerler.conHatasi, "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                    MessageBox.Show("Tablodan silmek istediğiniz kayıt, Akıllı Kalemden gelen bir kayıttır.Silinemez.", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Tablodan silmek istediğiniz kaydı seçiniz.", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
    }
}
