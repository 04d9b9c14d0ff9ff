/*
 * Lists the rows of the Guzergah table in a grid backed by a DataTable, while a parallel list
 * holds each row's database ID in the same order. Ekle appends placeholder rows, Değiştir opens
 * the current cell for editing, and Kaydet inserts the trailing unsaved rows, then writes every
 * row back by ID and reloads. Sil deletes the selected row by ID and reloads. All database work
 * shares one connection and one command, opened and closed around each step. On exit the form
 * publishes whether anything was written and dumps all routes to a text log.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;

using System.Drawing.Printing;

namespace AK_D2
{
    public partial class FrmGuzergah : Form
    {
        /// <summary>
        /// Shared by every method; each step opens and closes it, and Open on a connection left
        /// open throws InvalidOperationException.
        /// </summary>
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        /// <summary>
        /// Reused for every query: each use sets CommandText, and Parameters are cleared so old ?
        /// bindings never carry over. Its Connection is first set in GuzergahDoldur, and
        /// FormKapanirken relies on that.
        /// </summary>
        OleDbCommand komut = new OleDbCommand();
        OleDbDataReader Dr;
        /// <summary>
        /// Holds the database IDs of the displayed rows, in the order of dtGuzergah. Table row i
        /// maps to lstGuzergahlar[i]; a header click sorts only the grid's view, so a grid row is
        /// matched through the table row it shows.
        /// </summary>
        List<Guzergahlar> lstGuzergahlar = new List<Guzergahlar>();
        /// <summary>
        /// kyd records that something was written this session and is handed on as
        /// OrtakDegerler.tamammi when the form exits. yeni tells Kaydet to insert trailing rows
        /// before it updates every row.
        /// </summary>
        bool kyd, yeni;
        /// <summary>
        /// Rebuilt on every reload; its columns have no DataType set, so they hold strings, which
        /// lets "*Yeni" sit in the SİCİL column.
        /// </summary>
        DataTable dtGuzergah;
        DataColumn[] dtcGuzergah;
        DataRow dtrGuzergah;
        /// <summary>
        /// ID read back after each insert, used only to extend lstGuzergahlar.
        /// </summary>
        int eklenenID;

        public FrmGuzergah()
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmGuzergah_Load(object sender, EventArgs e)
        {
            // Cells enter edit mode only through BeginEdit, which is why Ekle, Değiştir and
            // CellValueChanged call it.
            grdGuzergah.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Sends Escape to the form's KeyDown even while the grid has focus.
            this.KeyPreview = true;
            // Without the new-row line, the grid row count equals the table row count, which the
            // count arithmetic in Kaydet depends on.
            grdGuzergah.AllowUserToAddRows = false;
            kyd = false;

            GuzergahDoldur();
        }

        private void GuzergahDoldur()
        {
            // A fresh table and a cleared list start together so row i of one still matches entry
            // i of the other; placeholder rows are dropped here.
            dtGuzergah = new DataTable();
            dtcGuzergah = new DataColumn[2];
            dtcGuzergah[0] = new DataColumn();
            dtcGuzergah[0].ColumnName = "SİCİL";
            dtcGuzergah[1] = new DataColumn();
            dtcGuzergah[1].ColumnName = "AD";
            dtGuzergah.Columns.AddRange(dtcGuzergah);
            lstGuzergahlar.Clear();

            try
            {
                komut.CommandText = "select GuzergahID,Ad,Sicil from Guzergah order by sicil";
                komut.Connection = con;
                con.Open();
                // Result columns are 0 ID, 1 Ad, 2 Sicil; the table takes Sicil then Ad, the list
                // takes all three.
                Dr = komut.ExecuteReader(CommandBehavior.CloseConnection);
                while (Dr.Read())
                {
                    dtrGuzergah = dtGuzergah.NewRow();
                    dtrGuzergah[0] = Convert.ToInt32(Dr[2]);
                    dtrGuzergah[1] = Dr[1].ToString();
                    dtGuzergah.Rows.Add(dtrGuzergah);
                    ListeyeAt(Convert.ToInt32(Dr[0]), Dr[1].ToString(), Convert.ToInt32(Dr[2]));
                }
                // Closing the connection also ends the reader, since it was opened with
                // CloseConnection.
                con.Close();
                grdGuzergah.DataSource = dtGuzergah;

            }
            catch
            {
                // Rows read before the failure stay visible, since the partly filled table is
                // still bound.
                con.Close();
                grdGuzergah.DataSource = dtGuzergah;
                MessageBox.Show("Güzergahlar listelenirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListeyeAt(Int32 gID, string gAd, Int32 gSicil)
        {
            lstGuzergahlar.Add(new Guzergahlar() { GuzergahID = gID, Ad = gAd, Sicil = gSicil });
        }

        #region sil button
        private void btnSil_Click(object sender, EventArgs e)
        {
            if (grdGuzergah.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("Seçili güzergahı silmek istedeğinizden eminmisiniz?", "GÜZERGAH SİL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    try
                    {
                        // The row's table index selects the ID from lstGuzergahlar; an unsaved row
                        // has none there, which throws and shows the error message.
                        komut.CommandText = "Delete From Guzergah where GuzergahID=" + lstGuzergahlar[dtGuzergah.Rows.IndexOf(((DataRowView)grdGuzergah.SelectedRows[0].DataBoundItem).Row)].GuzergahID;
                        komut.Connection = con;
                        con.Open();
                        komut.ExecuteNonQuery();
                        con.Close();
                        // The reload rebuilds list and table together, so indexes line up again
                        // after the removal.
                        GuzergahDoldur();
                        kyd = true;
                    }
                    catch
                    {
                        con.Close();
                        MessageBox.Show("Güzergah silinirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        private void btnCikis_Click(object sender, EventArgs e)
        {
            // tamammi ends true only if a save or delete succeeded at least once this session.
            if (kyd) OrtakDegerler.tamammi = true; else OrtakDegerler.tamammi = false;
            FormKapanirken();
            // Close raises FormClosing, which sets tamammi and runs FormKapanirken again, so on
            // this path the log file is written twice.
            this.Close();
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            yeni = true;

            dtrGuzergah = dtGuzergah.NewRow();
            // Both cells get the marker text; the untyped columns accept it in SİCİL.
            dtrGuzergah[0] = "*Yeni";
            dtrGuzergah[1] = "*Yeni";
            dtGuzergah.Rows.Add(dtrGuzergah);
            grdGuzergah.DataSource = dtGuzergah;

            // Moves to the SİCİL cell of the last grid row; after it is committed,
            // CellValueChanged moves editing on to AD.
            grdGuzergah.CurrentCell = grdGuzergah.Rows[(grdGuzergah.Rows.Count - 1)].Cells[0];
            grdGuzergah.BeginEdit(true);
        }

        #region kaydet button
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (yeni == true)
            {
                // Example: 5 listed routes and 2 added rows give i = 2, so j covers grid rows 5
                // and 6.
                int i = grdGuzergah.Rows.Count - lstGuzergahlar.Count;
                try
                {
                    for (int j = grdGuzergah.Rows.Count - i; j < grdGuzergah.Rows.Count; j++)
                    {
                        // Reads each unsaved row in turn; a row with an empty cell is skipped.
                        if (grdGuzergah.Rows[j].Cells[0].Value.ToString() != "" && grdGuzergah.Rows[j].Cells[1].Value.ToString() != "")
                        {
                            komut.CommandText = "Insert Into Guzergah(Ad,Sicil) values (?,?)";
                            komut.Parameters.Clear();
                            komut.Parameters.AddWithValue("@Ad", grdGuzergah.Rows[j].Cells[1].Value.ToString());
                            // A cell still holding "*Yeni" passes the empty check but fails this
                            // conversion, which ends the loop in the catch with earlier rows
                            // already saved.
                            komut.Parameters.AddWithValue("@Sicil", Convert.ToInt32(grdGuzergah.Rows[j].Cells[0].Value));
                            komut.Connection = con;
                            con.Open();
                            komut.ExecuteNonQuery();
                            komut.Parameters.Clear();
                            // The new row's ID is taken to be the highest GuzergahID in the table.
                            komut.CommandText = "select top 1 GuzergahID from Guzergah order by GuzergahID desc";
                            eklenenID = Convert.ToInt32(komut.ExecuteScalar());

                            // Adding the entry here lets the grid and list counts match, so the
                            // update pass below can run.
                            ListeyeAt(eklenenID, grdGuzergah.Rows[j].Cells[1].Value.ToString(), Convert.ToInt32(grdGuzergah.Rows[j].Cells[0].Value));

                            con.Close();
                            kyd = true;
                        }
                    }
                }
                catch
                {
                    komut.Parameters.Clear();
                    con.Close();
                    MessageBox.Show("Yeni güzergah kaydedilirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            // After the insert, so rows edited through Değiştir while additions were pending are
            // saved too.
            {
                try
                {
                    // Updates run only when every grid row has a list entry. Each grid row is
                    // matched to lstGuzergahlar through its table row.
                    if (grdGuzergah.Rows.Count == lstGuzergahlar.Count)
                    {
                        komut.Connection = con;
                        con.Open();
                        for (int i = 0; i < grdGuzergah.Rows.Count; i++)
                        {
                            // OleDb binds ? markers by position and ignores the names, so the
                            // three Adds must stay in Sicil, Ad, ID order.
                            komut.CommandText = "Update Guzergah set Sicil=?,Ad=? where GuzergahID=?";
                            komut.Parameters.Clear();
                            komut.Parameters.AddWithValue("@Sicil", grdGuzergah.Rows[i].Cells[0].Value);
                            komut.Parameters.AddWithValue("@Ad", grdGuzergah.Rows[i].Cells[1].Value.ToString());
                            komut.Parameters.AddWithValue("@GuzergahID", lstGuzergahlar[dtGuzergah.Rows.IndexOf(((DataRowView)grdGuzergah.Rows[i].DataBoundItem).Row)].GuzergahID);
                            komut.ExecuteNonQuery();
                        }
                        komut.Parameters.Clear();
                        con.Close();
                        kyd = true;
                    }
                }
                catch
                {
                    komut.Parameters.Clear();
                    con.Close();
                    MessageBox.Show("Güzergah güncellenirken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Rebuilds table and list from the database, so any row that was not inserted
            // disappears; yeni keeps its value.
            GuzergahDoldur();
        }
        #endregion

        private void FrmGuzergah_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape takes the same path as İptal, including the tamammi flag and the log write.
            if (e.KeyCode == Keys.Escape)
                btnCikis_Click(sender, e);
        }

        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            // Extra rows beyond the list mean unsaved additions, so Kaydet inserts them before it
            // updates.
            if (grdGuzergah.Rows.Count > lstGuzergahlar.Count)
            {
                yeni = true;
                grdGuzergah.BeginEdit(true);
            }
            else
            {
                yeni = false;
                grdGuzergah.BeginEdit(true);
            }
        }

        private void grdGuzergah_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only a commit to the SİCİL cell of the last grid row moves editing on to its AD
            // cell; this holds for an existing last row as well as a new one.
            if (grdGuzergah.CurrentCell == grdGuzergah.Rows[grdGuzergah.Rows.Count - 1].Cells[0])
            {
                grdGuzergah.CurrentCell = grdGuzergah.Rows[grdGuzergah.Rows.Count - 1].Cells[1];
                grdGuzergah.BeginEdit(true);
            }
        }

        private void FrmGuzergah_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers closing by the title bar or Alt+F4, which skip btnCikis_Click.
            if (kyd) OrtakDegerler.tamammi = true; else OrtakDegerler.tamammi = false;
            FormKapanirken();
        }

        /// <summary>
        /// Writes every route as "Sicil Ad" to Log\Guzergah.txt, replacing the old file. If the
        /// table is empty, the file is left untouched; if the file cannot be made (no Log folder, a
        /// locked file), that is reported and the form still closes.
        /// </summary>
        private void FormKapanirken()
        {
            // Runs on the connection that was set on komut when the list was first loaded.
            komut.CommandText = "Select Sicil,Ad from Guzergah";
            con.Open();
            Dr = komut.ExecuteReader();
            // With no rows, nothing is opened, so an earlier log file survives unchanged.
            if (Dr.HasRows == true)
            {
                FileStream fs;
                try
                {
                    // The path is relative to the working directory, and FileMode.Create empties
                    // any existing file first.
                    fs = new FileStream("Log\\Guzergah.txt", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("Güzergahlar Log dosyasına yazılırken hata oluştu.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                StreamWriter sw = new StreamWriter(fs);
                while (Dr.Read())
                {
                    // One line per route, Sicil then Ad separated by a space, in whatever order
                    // the query returns them.
                    sw.WriteLine(Dr[0].ToString()+" "+Dr[1].ToString());
                }
                sw.Close();
                fs.Close();
            }
            con.Close();
        }
    }
}
