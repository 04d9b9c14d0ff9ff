/*
 * Shows the drivers in the Sofor table of an OLE DB database, each with its sicil number and name,
 * in a grid where rows can be deleted, appended, edited and saved. SoforDoldur rebuilds the
 * DataTable and lstSoforler together from one query. The delete and save paths reload through it
 * afterwards, so a table row and the list entry at the same index describe the same driver. One
 * connection and one command are shared by all methods and are opened and closed around each use.
 * kyd records whether a write succeeded; on close it is copied to OrtakDegerler.tamammi, and
 * FormKapanirken dumps the saved table to a text log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AK_D2
{
    public partial class FrmSofor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opened just before each use and closed afterwards, in catch blocks too, because opening
        /// an OleDbConnection that is already open throws.
        /// </summary>
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Reused for every statement; each use sets CommandText again, and parameterised uses
        /// clear Parameters first so values from an earlier statement are not sent.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        OleDbDataReader Dr;
        /// <summary>
        /// Runs parallel to the rows of dtSofor: entry i holds the database SoforID of table row i,
        /// which the delete and update statements use as their key. Rows at or past
        /// lstSoforler.Count are unsaved additions. A header click sorts only the grid's view, so a
        /// grid row is matched through the table row it shows.
        /// </summary>
        List<Soforler> lstSoforler = new List<Soforler>();
        /// <summary>
        /// Set true after a successful delete, insert or update; both closing paths copy it to
        /// OrtakDegerler.tamammi.
        /// </summary>
        bool kyd = false;
        /// <summary>
        /// Makes btnKaydet insert the unsaved rows before its update.
        /// </summary>
        bool yeni = false;
        /// <summary>
        /// The grid's data source. Each SoforDoldur replaces it with a new table, so rows taken
        /// from an older table no longer match lstSoforler.
        /// </summary>
        DataTable dtSofor;
        DataColumn[] dtcSofor;
        DataRow dtrSofor;
        int eklenenID;
        int seciliIndex;
        public FrmSofor()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        private void FrmSofor_Load(object sender, EventArgs e)
        {
            grdSofor.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Lets FrmSofor_KeyDown see Escape even while the grid has focus.
            this.KeyPreview = true;
            // Without this, the grid's blank entry row would be counted in Rows.Count and upset
            // the comparisons with lstSoforler.Count in save and update.
            grdSofor.AllowUserToAddRows = false;
            SoforDoldur();
            // Loading is not a change, so the close result starts as false.
            kyd = false;
        }
        private void SoforDoldur()
        {
            // A new table each call, so the columns are not added a second time on reload.
            dtSofor = new DataTable();
            dtcSofor = new DataColumn[2];
            dtcSofor[0] = new DataColumn();
            dtcSofor[0].ColumnName = "SİCİL";
            dtcSofor[1] = new DataColumn();
            dtcSofor[1].ColumnName = "AD";
            dtSofor.Columns.AddRange(dtcSofor);
            // Cleared together with the new table, so index i in both refers to the same driver.
            lstSoforler.Clear();
            try
            {
                komut.Parameters.Clear();
                // Columns are read by position below: 0 is SoforID, 1 is Sicil, 2 is Ad.
                komut.CommandText = "select SoforID,Sicil,Ad from Sofor order by sicil";
                komut.Connection = con;
                con.Open();
                Dr = komut.ExecuteReader(CommandBehavior.CloseConnection);
                while (Dr.Read())
                {
                    dtrSofor = dtSofor.NewRow();
                    // A Sicil value that does not convert to int throws and ends the loop in the
                    // catch, with the rows read so far kept.
                    dtrSofor[0] = Convert.ToInt32(Dr[1]);
                    dtrSofor[1] = Dr[2].ToString();
                    dtSofor.Rows.Add(dtrSofor);
                    ListeyeAt(Convert.ToInt32(Dr[0]), Dr[2].ToString(), Convert.ToInt32(Dr[1]));
                }
                con.Close();
                grdSofor.DataSource = dtSofor;
            }
            catch
            {
                con.Close();
                // The partly filled table is still bound, so the rows read before the failure stay
                // visible and match lstSoforler.
                grdSofor.DataSource = dtSofor;
                MessageBox.Show("Şöförler listelenirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void ListeyeAt(int s, string a, int si)
        {
            lstSoforler.Add(new Soforler { SoforId = s, Ad = a, Sicil = si });
        }
        private void btnCikis_Click(object sender, EventArgs e)
        {
            if (kyd) OrtakDegerler.tamammi = true;
            else OrtakDegerler.tamammi = false;
            FormKapanirken();
            // Close raises FormClosing, which sets tamammi and calls FormKapanirken again.
            Close();
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected.
            if (grdSofor.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("Seçili şöförü silmek istedeğinizden eminmisiniz?", "ŞÖFÖR SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    try
                    {
                        // The selected grid row leads to its DataRowView, then to its index in
                        // dtSofor, then to the SoforID at the same index in lstSoforler.
                        komut.CommandText = "Delete From Sofor where SoforID=" + lstSoforler[dtSofor.Rows.IndexOf(((DataRowView)grdSofor.SelectedRows[0].DataBoundItem).Row)].SoforId;
                        komut.Connection = con;
                        con.Open();
                        komut.ExecuteNonQuery();
                        con.Close();
                        // Reloads so the table and the list lose the deleted row together; kyd is
                        // set only after the reload returns.
                        SoforDoldur();
                        kyd = true;
                    }
                    catch
                    {
                        con.Close();
                        MessageBox.Show("Seçili şöför silinirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void btnEkle_Click(object sender, EventArgs e)
        {
            yeni = true;
            dtrSofor = dtSofor.NewRow();
            // Placeholder text in both cells; saving with "*Yeni" still in the Sicil cell makes
            // Convert.ToInt32 throw, and the insert's catch reports it.
            dtrSofor[0] = "*Yeni";
            dtrSofor[1] = "*Yeni";
            dtSofor.Rows.Add(dtrSofor);
            grdSofor.DataSource = dtSofor;
            // Puts the caret in the new last row's Sicil cell and opens it;
            // grdSofor_CellValueChanged then moves to the Ad cell.
            grdSofor.CurrentCell = grdSofor.Rows[grdSofor.Rows.Count - 1].Cells[0];
            grdSofor.BeginEdit(true);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (yeni)
            {
                //Yeni şöför kaydediyoruz
                try
                {
                    // Unsaved rows always follow the loaded ones. With 5 loaded and 2 added, sayi
                    // is 2 and rows 5 and 6 are read; a row with an empty cell is skipped.
                    int sayi = grdSofor.Rows.Count - lstSoforler.Count;
                    for (int i = grdSofor.Rows.Count - sayi; i < grdSofor.Rows.Count; ++i)
                    {
                        if (grdSofor.Rows[i].Cells[0].Value.ToString() != "" && grdSofor.Rows[i].Cells[1].Value.ToString() != "")
                        {
                            komut.CommandText = "Insert Into Sofor(Ad,Sicil) values (?,?)";
                            komut.Parameters.Clear();
                            komut.Parameters.AddWithValue("@Ad", grdSofor.Rows[i].Cells[1].Value.ToString());
                            // Sicil is converted from the cell text; a value that is not a number
                            // throws and leaves the remaining new rows unsaved.
                            komut.Parameters.AddWithValue("@Sicil", Convert.ToInt32(grdSofor.Rows[i].Cells[0].Value));
                            komut.Connection = con;
                            con.Open();
                            komut.ExecuteNonQuery();
                            komut.Parameters.Clear();
                            // Takes the highest SoforID as the id of the row just inserted, on the
                            // connection that is still open.
                            komut.CommandText = "select top 1 soforID from Sofor order by soforID desc";
                            eklenenID = Convert.ToInt32(komut.ExecuteScalar());
                            con.Close();
                            // Each saved row adds an entry to lstSoforler until its count equals
                            // the grid's row count, which is what lets the update block below run.
                            // A skipped row keeps the counts unequal.
                            ListeyeAt(eklenenID, grdSofor.Rows[i].Cells[1].Value.ToString(), Convert.ToInt32(grdSofor.Rows[i].Cells[0].Value));
                            kyd = true;
                        }
                    }
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("Yeni şöför kaydedilirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // After the insert, so rows edited through Değiştir while additions were pending are
            // saved too.
            {
                //şöförlerde güncelleme
                try
                {
                    // Runs only when no unsaved rows are left, and writes every row back, not
                    // just edited ones.
                    if (lstSoforler.Count == grdSofor.Rows.Count)
                    {
                        // One connection stays open for the whole loop of updates.
                        komut.Connection = con;
                        con.Open();
                        for (int i = 0; i < grdSofor.Rows.Count; ++i)
                        {
                            komut.CommandText = "Update Sofor set Sicil=?,Ad=? where SoforID=?";
                            komut.Parameters.Clear();
                            komut.Parameters.AddWithValue("@Sicil", Convert.ToInt32(grdSofor.Rows[i].Cells[0].Value));
                            komut.Parameters.AddWithValue("@Ad", grdSofor.Rows[i].Cells[1].Value.ToString());
                            // The key is found through the row's table row, the same way as in
                            // btnSil_Click, so a sorted view still updates the right driver.
                            komut.Parameters.AddWithValue("@SoforID", lstSoforler[dtSofor.Rows.IndexOf(((DataRowView)grdSofor.Rows[i].DataBoundItem).Row)].SoforId);
                            komut.ExecuteNonQuery();
                        }
                        con.Close();
                        SoforDoldur();
                        kyd = true;
                    }
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("Şöför güncellenirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Reloads on every path, so rows that were skipped or failed to save disappear from
            // the grid.
            SoforDoldur();
        }
        private void FrmSofor_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape behaves like the İptal button.
            if (e.KeyCode == Keys.Escape) btnCikis_Click(sender, e);
        }
        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            // Extra grid rows mean pending additions, so the next save inserts them first.
            if (grdSofor.Rows.Count > lstSoforler.Count)
            {
                yeni = true;
                grdSofor.BeginEdit(true);
            }
            else
            {
                yeni = false;
                if (grdSofor.SelectedRows.Count > 0) seciliIndex = grdSofor.SelectedRows[0].Index;
                grdSofor.BeginEdit(true);
            }
        }

        private void grdSofor_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only when the changed cell is the Sicil cell of the last row. It moves the
            // caret to that row's Ad cell and opens it, so a new driver is entered Sicil first,
            // then Ad.
            if (grdSofor.CurrentCell == grdSofor.Rows[grdSofor.Rows.Count - 1].Cells[0])
            {
                grdSofor.CurrentCell = grdSofor.Rows[grdSofor.Rows.Count - 1].Cells[1];
                grdSofor.BeginEdit(true);
            }
        }
        private void FrmSofor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (kyd) OrtakDegerler.tamammi = true;
            else OrtakDegerler.tamammi = false;
            FormKapanirken();
        }
        private void FormKapanirken()
        {
            // Reads from the database, not from the grid, so the log holds the saved rows rather
            // than pending edits.
            komut.CommandText = "Select Sicil,Ad from Sofor";
            con.Open();
            Dr = komut.ExecuteReader();
            // With an empty table no log file is created or overwritten.
            if (Dr.HasRows)
            {
                // Relative path, resolved against the current working directory. A missing Log
                // folder or a locked file is reported, and the form still closes.
                FileStream fs;
                try
                {
                    // FileMode.Create truncates an existing log; each line is written as the
                    // Sicil, a space, then the Ad.
                    fs = new FileStream(@"Log\Sofor.txt", FileMode.Create, FileAccess.Write);
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("Şöförler Log dosyasına yazılırken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                StreamWriter sw = new StreamWriter(fs);
                while (Dr.Read())
                {
                    sw.WriteLine(Dr[0].ToString() + " " + Dr[1].ToString());
                }
                sw.Close();
                fs.Close();
            }
            con.Close();
        }
    }
}
