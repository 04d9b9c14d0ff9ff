/*
 * Downloads checkpoint records from the handheld reader over the serial port, writes them to a
 * text log under the Log folder, and then imports that same file into the KalemVerileri table,
 * attributing each record to the most recent guard tag. kytAkt drives the whole run: it counts
 * records, reads them with a countdown timer running, writes the backup file, calls
 * ZenvoroDosyadanAl, then AracYonDuzenle, and finally KayitSilme if clearing is enabled. The
 * methods share the form's portum, komut and con objects and the progress bar and counter label.
 * Each method opens and closes con itself, so the connection must be closed when one of them is
 * called.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using ColorProgressBar;
namespace AK_D2
{
    public partial class frmAnaForm : Form
    {
        /// <summary>
        /// Runs one full transfer. Menus are disabled at the start and turned back on at the end,
        /// because the caught exceptions let every path reach the final lines.
        /// </summary>
        private void kytAkt()
        {
            // The port name is copied from the shared settings before each use, so a port changed
            // in settings takes effect on the next transfer.
            portum.PortName = OrtakDegerler.portAdi;
            kayitSayisi = 0;
            int kazandirilanKytSyis = 0;
            bool aktarildi = false;
            komut.Connection = con;
            YuklemeEnable(false, true);
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            if (ZenvoroHaberlesme.KayitSayisiGetir_Zenvoro(portum, ref kayitSayisi, out OrtakDegerler.hataMesaji))
            {
                if (kayitSayisi > 0)
                {
                    lblKytCnt.Text = "";
                    lblKytCnt.Visible = true;
                    // The duration estimate is 17 ms per record plus half of that again, with
                    // integer division. For example, 1000 records gives 17000 + 8500 = 25500 ms.
                    ttBekleme = (kayitSayisi * 17) + ((kayitSayisi * 17) / 2);
                    // The estimate shows only the minutes component plus one, with seconds fixed
                    // at 00. For the 25500 ms example, Minutes is 0, so the text reads "01:00".
                    txtAna.Text = txtAna.Text + "\n" + kayitSayisi + " kayıdın aktarımı başladı. Tahmini aktarım süresi: " + (TimeSpan.FromMilliseconds(ttBekleme).Minutes + 1).ToString().PadLeft(2, '0') + ":00";
                    startTime = DateTime.Now;
                    // The first tick comes after one second, as a one-shot. Callback then
                    // reschedules the timer itself each time.
                    tmThd = new System.Threading.Timer(Callback, null, 1000, Timeout.Infinite);
                    try
                    {
                        progressBar1.PerformStep();
                        // The read buffer is enlarged to 512 KB (524288 bytes) before the bulk
                        // read of all records.
                        portum.ReadBufferSize = 524288;
                        List<clsKayit2> oKayitlar = new List<clsKayit2>();
                        // The list is filled by this call, and the progress bar and label are
                        // handed to it. Its false result means the reading failed.
                        if (ZenvoroHaberlesme.KayitListesi_Zenvoro(portum, oKayitlar, kayitSayisi, progressBar1, lblKytCnt, OrtakDegerler.prox))
                        {
                            txtAna.Text = txtAna.Text + "\n" + oKayitlar.Count + " adet kayıt aktarıldı. Veri tabanına yazılıyor...";
                            kazandirilanKytSyis = 0;
                            progressBar1.Value = 0;
                            progressBar1.Maximum = oKayitlar.Count;
                            try
                            {
                                if (oKayitlar.Count > 0)
                                {
                                    // The file name has the form A_dd.MM.yyyy_HHmm_<KalemNo of the
                                    // first record>.txt. A StreamWriter opened on an existing path
                                    // replaces that file. If the Log folder does not exist, the
                                    // exception is caught below as a backup error.
                                    string path = System.Windows.Forms.Application.StartupPath + "\\Log\\A_" + DateTime.Now.Day.ToString().PadLeft(2, '0') + "." + DateTime.Now.Month.ToString().PadLeft(2, '0') + "." + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + "_" + oKayitlar[0].KalemNo + ".txt";
                                    StreamWriter sw = new StreamWriter(path);
                                    foreach (clsKayit2 m in oKayitlar)
                                    {
                                        // Each line has the form KalemNo#Zaman#TomId.
                                        // ZenvoroDosyadanAl splits on '#' and reads exactly these
                                        // three positions.
                                        sw.WriteLine(m.KalemNo.ToString() + "#" + m.Zaman + "#" + m.TomId);
                                    }
                                    sw.Close();
                                    sw.Dispose();
                                    // The database import reads this file back, so the file is
                                    // both the backup and the import source. The returned count
                                    // covers only the rows actually inserted.
                                    kazandirilanKytSyis = ZenvoroDosyadanAl(path);
                                    // The pen may be cleared only when every record it counted
                                    // was read, backed up and imported without a failing line.
                                    aktarildi = oKayitlar.Count == kayitSayisi && !satirHatasi;
                                }
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("Kayıtlar yedeklenirken hata oluştu (" + exp.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // When reading fails, oKayitlar stays empty, so the messages below
                            // report 0 records.
                            txtAna.Text = txtAna.Text + "\nKayıtlar okunanmadı.Kalem bağlantılarını kontrol et";
                        }
                        // Directions are recalculated whether or not the read succeeded, because
                        // AracYonDuzenle works on the whole table.
                        AracYonDuzenle();
                        if (OrtakDegerler.silisinmi && aktarildi)
                        {
                            // Passing true makes the deletion silent, and its result is not
                            // checked here.
                            KayitSilme(true);
                            progressBar1.PerformStep();
                            txtAna.Text = txtAna.Text + "\nAkıllı Kalemdeki " + oKayitlar.Count.ToString() + " kayıdın " + kazandirilanKytSyis.ToString() + " tanesi aktarıldı ve silindi.";
                        }
                        else
                        {
                            txtAna.Text = txtAna.Text + "\nAkıllı Kalemdeki " + oKayitlar.Count.ToString() + " kayıdın " + kazandirilanKytSyis.ToString() + " tanesi aktarıldı.";
                        }
                    }
                    catch
                    {
                        // Any exception in the transfer block closes the connection and shows the
                        // generic connection error.
                        con.Close();
                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else txtAna.Text = txtAna.Text + "\nAkıllı Kalemde kayıdınız bulunmamaktadır.";
            }
            else
            {
                MessageBox.Show(OrtakDegerler.hataMesaji, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            progressBar1.Visible = false; YuklemeEnable(true, false);
            lblKytCnt.Visible = false;
        }      
        /// <summary>
        /// Runs on a thread-pool thread. It shows the remaining time, which is the estimate minus
        /// the time elapsed since startTime. Substring(3, 5) takes mm:ss from the hh:mm:ss text;
        /// for example, "00:01:23.4560000" becomes "01:23".
        /// </summary>
        void Callback(object state)
        {
            Stopwatch stp = new Stopwatch();
            stp.Start();
            SetText((TimeSpan.FromMilliseconds(ttBekleme) - (DateTime.Now - startTime)).ToString().Substring(3, 5));
            // The Stopwatch subtracts the time spent in this callback, so the next tick lands
            // about one second after this one began. The Timeout.Infinite period keeps each tick a
            // one-shot, which avoids overlapping callbacks.
            if ((TimeSpan.FromMilliseconds(ttBekleme) - (DateTime.Now - startTime)).ToString().Substring(3, 5) != "00:00")
                tmThd.Change(Math.Max(0, 1000 - stp.ElapsedMilliseconds), Timeout.Infinite);
            else
            {
                // Once the countdown text reaches "00:00", the timer is stopped and the label is
                // cleared.
                tmThd.Change(Timeout.Infinite, Timeout.Infinite);
                SetText("");
            }
        }

        /// <summary>
        /// Sets the counter label from any thread. When called off the UI thread, it re-invokes
        /// itself through Invoke, which blocks until the UI thread has set the text.
        /// </summary>
        void SetText(string text)
        {
            if (lblKytCnt.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblKytCnt.Text = text;
            }
        }
         
        /// <summary>
        /// Imports a backup file line by line into KalemVerileri and returns the number of rows
        /// inserted. A line whose tag has TipID 1 becomes the current guard (bekciTomID), and every
        /// later line is attributed to that guard until another TipID 1 line appears.
        /// </summary>
        internal int ZenvoroDosyadanAl(string dosyaAdi)
        {
            progressBar1.Value = 0;
            // Lines are counted in a separate pass so the progress bar's maximum is known before
            // importing.
            progressBar1.Maximum = SatirSayisi(dosyaAdi);
            int sayi = progressBar1.Maximum;
            komut.Connection = con;
            bekciTomID = "";
            satirHatasi = false;
            // One connection stays open for all lines and is closed after the loop.
            con.Open();
            string str = "";
            int tip = 0, sayacSayisi = 0;
            DataTable dtTanimlar = new DataTable();
            // The tomtanim definitions are loaded once into a DataTable, so each line's TipID
            // lookup happens in memory instead of through a query.
            komut.CommandText = "select tomtanim.TipID,tomtanim.TomID from tomtanim";
            dtTanimlar.Load(komut.ExecuteReader());
            StreamReader sr = new StreamReader(dosyaAdi);
            while ((str = sr.ReadLine()) != null)
            {
                try
                {
                    progressBar1.Value = progressBar1.Value + 1;
                    sayi--;
                    // The label counts down the lines still left to import.
                    lblKytCnt.Text = sayi.ToString();
                    string[] bol = str.Split(new char[] { '#' });
                    try
                    {
                        // This takes the TipID (first column) of the first matching tomtanim row.
                        // A tag missing from tomtanim makes the [0] index throw, and continue then
                        // skips that line without inserting it.
                        tip = Convert.ToInt32(dtTanimlar.Select("TomID='" + bol[2].Trim() + "'")[0][0]);
                        if (tip == 1)
                            bekciTomID = bol[2].Trim();
                    }
                    catch { continue; }
                    // This branch is taken once a guard tag has been seen anywhere earlier in the
                    // file.
                    if (!string.IsNullOrEmpty(bekciTomID))
                    {
                        komut.Parameters.Clear();
                        // The insert happens only when no row with the same five values exists, so
                        // importing the same file again adds nothing. ExecuteNonQuery returns 0
                        // for a skipped duplicate, and the counter is not increased.
                        komut.CommandText = "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) select top 1 @kNo,@vTrh,@tomId,@tip,@kimin from Firma where not exists (Select KalemNo,VeriTarih,TomID,TipID,Kimin from KalemVerileri Where KalemNo=@kNo and VeriTarih=@vTrh and TomID=@tomId and TipID=@tip and Kimin=@kimin)";
                        komut.Parameters.Add("@kNo", OleDbType.Integer).Value = bol[0].Trim();
                        komut.Parameters.Add("@vTrh", OleDbType.Date).Value = bol[1];
                        komut.Parameters.Add("@tomId", OleDbType.Char).Value = bol[2].Trim();
                        komut.Parameters.Add("@tip", OleDbType.Integer).Value = tip.ToString();
                        komut.Parameters.Add("@kimin", OleDbType.Char).Value = bekciTomID;
                        if (komut.ExecuteNonQuery() > 0) sayacSayisi++;
                    }
                    else
                    {
                        komut.Parameters.Clear();
                        // Lines that come before any guard tag in the file take Kimin from an
                        // existing KalemVerileri row of the same reader with a non-empty Kimin.
                        // The duplicate check uses that same lookup.
                        komut.CommandText = "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) select top 1 @kNo,@vTrh,@tomId,@tip,(select top 1 kimin from KalemVerileri where Kimin<>'' and KalemNo=@kNo order by VeriTarih desc,VeriId desc) from Firma where not exists (Select KalemNo,VeriTarih,TomID,TipID,Kimin from KalemVerileri Where KalemNo=@kNo and VeriTarih=@vTrh and TomID=@tomId and TipID=@tip and Kimin=(select top 1 kimin from KalemVerileri where Kimin<>'' and KalemNo=@kNo order by VeriTarih desc,VeriId desc))";
                        komut.Parameters.Add("@kNo", OleDbType.Integer).Value = bol[0].Trim();
                        komut.Parameters.Add("@vTrh", OleDbType.Date).Value = bol[1].Trim();
                        komut.Parameters.Add("@tomId", OleDbType.Char).Value = bol[2].Trim();
                        komut.Parameters.Add("@tip", OleDbType.Integer).Value = tip.ToString();
                        if (komut.ExecuteNonQuery() > 0) sayacSayisi++;
                    }
                }
                catch (Exception exp)
                {
                    // An error is shown for each failing line, and the loop continues with the
                    // next line. A failing line keeps the records on the pen.
                    satirHatasi = true;
                    MessageBox.Show("Kayıtlar veritabanına aktarılırken hata oluştu (" + exp.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            con.Close();
            sr.Close();
            sr.Dispose();
            con.Close();
            return sayacSayisi;
        }

        /// <summary>
        /// Counts the lines in the file by reading it to the end. An empty file gives 0.
        /// </summary>
        int SatirSayisi(string dosyaAdi)
        {
            using (StreamReader sr = new StreamReader(dosyaAdi))
            {
                int sayac = 0;
                while ((sr.ReadLine()) != null)
                {
                    sayac++;
                }
                sr.Close();
                sr.Dispose();
                return sayac;
            }
        }

        /// <summary>
        /// Recalculates Yon for every TipID 4 record. Rows are sorted by TomID and then by time.
        /// The first row of each TomID gets 0, and the following rows of that TomID alternate 1, 0,
        /// 1… For example, three reads of one tag get 0, 1, 0.
        /// </summary>
        internal void AracYonDuzenle()
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter("Select VeriID,TomID,Yon,VeriTarih from KalemVerileri where TipID=4 order by TomID,VeriTarih", con);
            DataTable dt = new DataTable();
            // Fill opens and closes the connection itself when it is closed, so con must still be
            // closed here; it is opened explicitly on the next steps for the updates.
            adapter.Fill(dt);
            gcTomID = "";
            gcYon = false;
            con.Open();
            for (int ir = 0; ir < dt.Rows.Count; ir++)
            {
                // The rows are sorted by TomID, so a change of TomID marks the first row of a new
                // tag, and the else branch resets the alternation.
                if (gcTomID == dt.Rows[ir][1].ToString())
                {
                    if (gcYon)
                    {
                        komut.CommandText = "Update KalemVerileri Set Yon=0 Where VeriID=" + Convert.ToInt32(dt.Rows[ir][0].ToString());
                        gcYon = false;
                    }
                    else
                    {
                        komut.CommandText = "Update KalemVerileri Set Yon=1 Where VeriID=" + Convert.ToInt32(dt.Rows[ir][0].ToString());
                        gcYon = true;
                    }
                }
                else
                {
                    komut.CommandText = "Update KalemVerileri Set Yon=0 Where VeriID=" + Convert.ToInt32(dt.Rows[ir][0].ToString());
                    gcTomID = dt.Rows[ir][1].ToString();
                    gcYon = false;
                }
                komut.ExecuteNonQuery();
            }
            con.Close();
        }

        /// <summary>
        /// Clears all records on the reader. With aktarimSonrasi true, the call is silent and any
        /// failure is ignored. With false, success is logged and failure shows the port error.
        /// </summary>
        void KayitSilme(bool aktarimSonrasi)
        {
            portum.PortName = OrtakDegerler.portAdi;
            if (!aktarimSonrasi)
            {
                if (ZenvoroHaberlesme.KayitSil_Zenvoro(portum, out OrtakDegerler.hataMesaji))
                {
                    txtAna.Text = txtAna.Text + "\nAkıllı Kalemdeki tüm kayıtlar silindi";
                }
                else MessageBox.Show(OrtakDegerler.portHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else ZenvoroHaberlesme.KayitSil_Zenvoro(portum, out OrtakDegerler.hataMesaji);
        }

        /// <summary>
        /// mn enables or disables the menus and the battery button, and crs turns the wait cursor
        /// on or off.
        /// </summary>
        void YuklemeEnable(bool mn, bool crs)
        {
            this.UseWaitCursor = crs;
            BubBarUst.Enabled = mn;
            MenuBar.Enabled = mn;
            expAnaMenu.Enabled = mn;
            btnPil.Enabled = mn;
        }

        void DByeAt(bool p)
        {
            try
            {
                // Writes p into SilisinMiKayit on every Firma row, since there is no Where clause.
                // The bool is concatenated into the SQL as the text True or False.
                komut.CommandText = "Update Firma Set SilisinMiKayit=" + p;
                komut.Connection = con;
                con.Open();
                komut.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtAna_DoubleClick(object sender, EventArgs e)
        {
            txtAna.Text = "";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the time on the first line and the date on the second.
            lblSaat.Text = DateTime.Now.ToShortTimeString() + "   \n" + DateTime.Now.ToShortDateString();
        }

        private void btnDosyadanAl_Click(object sender, EventArgs e)
        {
            FrmDosyaYolu frm = new FrmDosyaYolu();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the same file-import dialog as btnDosyadanAl.
        /// </summary>
        private void buttonItem7_Click(object sender, EventArgs e)
        {
            FrmDosyaYolu frm = new FrmDosyaYolu();
            frm.ShowDialog();
        }
         
        /// <summary>
        /// Reads the reader's battery percentage and lights one of ten segments for each started
        /// 10%. For example, 45 fills pil1 to pil5. All segments are cleared before those up to
        /// the level are set, so a lower reading shows fewer.
        /// </summary>
        private void btnPil_Click(object sender, EventArgs e)
        {
            portum.PortName = OrtakDegerler.portAdi;
            // Exceptions from the port call are swallowed, so a failed read leaves only the log
            // line, or nothing at all.
            try
            {
                if (ZenvoroHaberlesme.KalemPilDurumu_Zenvoro(portum, out pilD, out OrtakDegerler.hataMesaji))
                {
                    OrtakDegerler.klmPil = Convert.ToInt32(pilD);
                    txtAna.Text += "\nPil Durumu: %" + OrtakDegerler.klmPil;
                }
                else txtAna.Text += "\nPil durumu okunamadı.";
            }
            catch
            { }
            // If the read fails, the previously stored klmPil still drives the display. A value of
            // 0 leaves the label and segments unchanged.
            if (OrtakDegerler.klmPil > 0)
            {
                lblPil.Text = "Pil Durumu: %" + OrtakDegerler.klmPil;
                foreach (ColorProgressBar.ColorProgressBar pil in new[] { pil1, pil2, pil3, pil4, pil5, pil6, pil7, pil8, pil9, pil10 })
                    pil.Value = 0;
                if (OrtakDegerler.klmPil <= 10) pil1.Value = 1;
                else if (OrtakDegerler.klmPil > 10 && OrtakDegerler.klmPil <= 20)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 20 && OrtakDegerler.klmPil <= 30)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 30 && OrtakDegerler.klmPil <= 40)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 40 && OrtakDegerler.klmPil <= 50)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 50 && OrtakDegerler.klmPil <= 60)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 60 && OrtakDegerler.klmPil <= 70)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 70 && OrtakDegerler.klmPil <= 80)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                    pil8.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 80 && OrtakDegerler.klmPil <= 90)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                    pil8.Value = 1;
                    pil9.Value = 1;
                }
                else if (OrtakDegerler.klmPil > 90)
                {
                    pil1.Value = 1;
                    pil2.Value = 1;
                    pil3.Value = 1;
                    pil4.Value = 1;
                    pil5.Value = 1;
                    pil6.Value = 1;
                    pil7.Value = 1;
                    pil8.Value = 1;
                    pil9.Value = 1;
                    pil10.Value = 1;
                }
            }
        }

    }
}
