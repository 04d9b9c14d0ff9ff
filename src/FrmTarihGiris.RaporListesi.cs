/*
 * Turns the reader records of the chosen date and time range into report entries. One
 * parameterised query fills dt. When the tour combo is shown, the tour's points are loaded into
 * dtTur and its schedule into dtSaat. A switch on rprTur then runs one of eleven builders, which
 * read those tables together with form fields such as the tolerances, frmAd and kntEden, and
 * append to the static lists in OrtakDegerler. Reports 4, 5, 6 and 12 use the range query only for
 * the firm name and checker. They rebuild the expected tour times from dtSaat and query the
 * records again, per slot in report 4 and per day in reports 5, 6 and 12, overwriting dt each
 * time. The vehicle reports 7 to 11 pair gate records by plate into AracVerileri entries, and
 * every block shares one connection, one command and one reader, so each opens and closes con
 * around its own query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using Microsoft.Win32;

namespace AK_D2
{
    public partial class FrmTarihGiris : Form
    {   
        /// <summary>
        /// Fills the shared report lists from the reader records between the chosen start and end
        /// date and time. The list filled depends on rprTur: lstRpr, lstTur (case 4), lstIsta (case
        /// 12) or lstArac (vehicle cases). Only lstTur and lstIsta are cleared here; the other
        /// lists are only appended to.
        /// </summary>
        private void RaporListesiOlustur(string cmdText, int rprTur)
        {
            // Entry being built for the current record in reports 5, 6 and 12. A fresh object is
            // made for each record, so notes written onto it before it is added never reach
            // entries already in lstRpr.
            Raporlancaklar satir;
            // Used only by report 4: rpr is the row for one point read or for an empty window, and
            // eksikRpr is a row for a tour point that was not read before the tour closed.
            clsTurRpr rpr, eksikRpr;
            // Vehicle report records: arc is the new record for the current gate row, and arcBul
            // is the newest earlier record with the same plate that report 7 finds.
            AracVerileri arc, arcBul;
            // Built from the row's plate in report 7; its FindById method is handed to FindLast as
            // the predicate that picks records of that plate.
            IDToFind objToFind;
            // The day's slot strings parsed into DateTime values in reports 5, 6 and 12, so the
            // nearest-slot search compares ticks without parsing text on every pass.
            List<DateTime> turSaatleri;
            // tmpZaman is the current start row's time and turbasSaatTime the start of the running
            // tour. turzaman is the last counted read before a closing start, and altGrupTarih is
            // the newest point time found when a day's last tour is closed.
            DateTime tmpZaman, turbasSaatTime, turzaman, altGrupTarih;
            // Absolute tick distances between a start and a slot: tmpMainZaman keeps the smallest
            // found so far and altTurZaman holds the one being tested.
            long tmpMainZaman, altTurZaman;
            // Per-day counters of reports 5, 6 and 12. aktifTurSira is the slot the next start is
            // matched against, enYakinSaatSira the nearest slot found, turNoktaSira the expected
            // position in dtTur, and tmpTime the minute part of a step between two reads.
            int enYakinSaatSira, tmpTime, turSuresiDk, turNoktaSira, aktifTurSira, cikilmayanTurSayisi;
            // turBasKim is the name from the current tour's start row, copied onto that tour's
            // point rows; gezilenTomIdler is the comma list of point ids gathered while walking
            // back through lstRpr.
            string turBasKim, gezilenTomIdler;
            try
            {
                // con is a form-level connection shared by every block in this method, so each
                // query opens it and closes it again before the next block needs it.
                con.Open();
                // komut is reused across calls and inside report 4's slot loop. OLE DB binds
                // parameters by position rather than by name, so stale parameters would be matched
                // to the wrong placeholders; for the same reason @bas must be added before @bit.
                komut.Parameters.Clear();
                komut.CommandText = cmdText;

                // Typed as a date, so the provider compares the record times as date-times and not
                // as text.
                OleDbParameter prm1 = komut.Parameters.Add("@bas", OleDbType.Date);
                // The bound is the picker's date plus the typed time text, parsed with the current
                // culture (btnTamam has checked the time text).
                prm1.Value = Convert.ToDateTime(dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim());

                // Upper bound, built the same way from the end picker and the end time box.
                OleDbParameter prm2 = komut.Parameters.Add("@bit", OleDbType.Date);
                prm2.Value = Convert.ToDateTime(dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim());

                // Runs the caller's query text. The blocks below read its columns by position, so
                // the column order of cmdText must match what the chosen case expects.
                rdr = komut.ExecuteReader();
                // Load reads every row from the reader into the new table before the connection is
                // closed, so dt can be walked freely afterwards.
                dt = new DataTable();
                dt.Load(rdr);
                // Closed straight after loading, because the tour queries below open the same
                // connection again.
                con.Close();
                // For reports 4, 5, 12 and 6, the first row's first two columns hold the firm name
                // and the person doing the check. With no Firma row, frmAd and kntEden keep their
                // earlier values.
                if ((rprTur == 4 || rprTur == 5 || rprTur == 12 || rprTur == 6) && dt.Rows.Count > 0)
                {
                    // frmAd and kntEden are fields; the tour builders copy them onto every entry
                    // they create.
                    frmAd = dt.Rows[0][0].ToString();
                    kntEden = dt.Rows[0][1].ToString();
                }
            }
            catch (Exception ex)
            {
                // Calling Close on a connection that never opened does not throw, so this line is
                // harmless when Open itself failed.
                con.Close();
                // A failed query leaves no rows: an earlier run's table is not reported again.
                dt = new DataTable();
                // The method does not return here. The tour tables are still loaded and the switch
                // still runs over the empty dt, so the reports that read dt add nothing, while
                // reports 4, 5, 6 and 12 still run their own queries.
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Tour points and tour times are loaded only when the tour combo is shown. The
            // tour-based reports read dtTur and dtSaat, so those tables must have been filled
            // here.
            if (cmbTur.Visible)
            {
                #region OKUNACAK TURDAKİ NOKTALAR
                // Runs whether or not the range query succeeded; its result depends only on the
                // tour name in the combo.
                try
                {
                    con.Open();
                    // Column positions matter below: 0 TomID, 1 Sicil, 2 Ad, 3 TurAd, 4 Sira, 5
                    // SureAz, 6 SureCok. Rows come in Sira order, which reports 5, 6 and 12 rely
                    // on when they index dtTur by expected position.
                    da = new OleDbDataAdapter("select TurNoktalari.TomID,TomTanim.Sicil,TomTanim.Ad,TurNoktalari.TurAd,TurNoktalari.Sira,SureAz,SureCok " +
                        "From TurNoktalari,TomTanim where TurAd=@turAd and TurNoktalari.TomID=TomTanim.TomID order by sira", con);
                    // The tour name is passed as a parameter, taken from the trimmed combo text.
                    da.SelectCommand.Parameters.AddWithValue("@turAd", cmbTur.Text.Trim());
                    // A fresh table on every call, so the points of a tour chosen earlier do not
                    // linger.
                    dtTur = new DataTable();
                    // con is already open, and Fill leaves an open connection open, so the
                    // explicit Close below is still needed.
                    da.Fill(dtTur);
                    con.Close();
                    // Reset before the loop so the list holds only this tour's points; report 4
                    // splits it to find points that were not read.
                    turNoktalari = "";
                    foreach (DataRow item in dtTur.Rows)
                    {
                        // Builds a comma-terminated list of point Sicil values, for example
                        // "101,102,". Splitting it later yields one empty entry after the last
                        // comma.
                        turNoktalari += item[1].ToString() + ",";
                    }
                }
                catch (Exception ex)
                {
                    // On failure dtTur is either the fresh empty table or, if Open failed, the
                    // table from an earlier call, and turNoktalari keeps the value it had before.
                    con.Close();
                    MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
                #region TURLAR
                // The schedule query runs even when the point query above failed.
                try
                {
                    con.Open();
                    // One row per scheduled start time, with the tour-wide settings repeated on
                    // every row: 0 TurAd, 1 Saat, 2 IlkBaslama, 3 ErkenTolerans, 4 GecTolerans, 5
                    // TurSureMin, 6 TurSureMax, 7 NoktaSayisi, 8 Sirali. There is no order by, so
                    // the slot builders take the times in the order the database returns them.
                    da = new OleDbDataAdapter("select Turlar.TurAd,TurSaatleri.Saat,Turlar.IlkBaslama,Turlar.ErkenTolerans,Turlar.GecTolerans,Turlar.TurSureMin,Turlar.TurSureMax,Turlar.NoktaSayisi,Turlar.Sirali " +
                    "From TurSaatleri,Turlar where Turlar.TurAd=@turAd and Turlar.TurID=TurSaatleri.TurID", con);
                    da.SelectCommand.Parameters.AddWithValue("@turAd", cmbTur.Text.Trim());
                    dtSaat = new DataTable();
                    // If the tour has no schedule rows, Rows[0] throws and the catch runs, so
                    // tlrErk, tlrGec, trMin, trMax and trSirali keep their values from an earlier
                    // call.
                    da.Fill(dtSaat);
                    // Tolerances and tour limits are stored as date-times, and only the minute
                    // part is taken. A stored 00:10 gives 10, and 01:10 also gives 10.
                    tlrErk = Convert.ToDateTime(dtSaat.Rows[0][3]).Minute;
                    // A start later than the slot plus tlrGec minutes counts as late in reports 4,
                    // 5, 6 and 12.
                    tlrGec = Convert.ToDateTime(dtSaat.Rows[0][4]).Minute;
                    trMin = Convert.ToDateTime(dtSaat.Rows[0][5]).Minute;
                    trMax = Convert.ToDateTime(dtSaat.Rows[0][6]).Minute;
                    // Sirali decides whether case 4 checks each point's position against its Sira.
                    trSirali = Convert.ToBoolean(dtSaat.Rows[0][8]);
                    // Closed only after the settings are read; an exception before this point is
                    // handled by the catch, which closes the connection.
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
            // Each case appends to shared lists. An rprTur value with no case leaves every list as
            // it was after the loading above.
            switch (rprTur)
            {
                #region HATA RAPORU BUTONU SEÇİİLMİŞ İSE
                case 1:
                    // Error report: one pass finds whether any tour-start row, foreign-object
                    // touch or impact record exists.
                    if (dt.Rows.Count > 0)
                    {
                        // These flags and the group number are form fields, so they must be reset
                        // at the start of every error report.
                        gorevliVar = false;
                        yabanciVar = false;
                        darbeVar = false;
                        guvGorGrup = 0;
                        // Columns used in this report: 0 read time, 1 point id, 2 record type, 3
                        // and 5 compared and copied into kim and kime, 4 Sicil, 6 firm, 7 checker,
                        // 8 pen number.
                        foreach (DataRow item in dt.Rows)
                        {
                            // Type "1" rows are tour starts. Their presence switches from the
                            // single summary row to the per-row listing.
                            if (item[2].ToString() == "1")
                                gorevliVar = true;
                            // The marker ids are compared as exact text.
                            if (item[1].ToString() == "FFFFFFFF")//YABANCI CİSİM
                            {
                                yabanciVar = true;
                                yabanciSaat = Convert.ToDateTime(item[0]);
                            }
                            if (item[1].ToString() == "55555555")//DARBE ELEMANI
                            {
                                darbeVar = true;
                                yabanciSaat = Convert.ToDateTime(item[0]);
                            }
                        }
                        // With a touch or impact but no tour start, only one summary row is
                        // written, timed at the last such record seen.
                        if ((yabanciVar || darbeVar) && !gorevliVar)
                        {
                            // No operator is known for a touch or impact on its own, so kim stays
                            // empty.
                            Raporlancaklar lb2 = new Raporlancaklar();
                            lb2.kim = "";
                            if (yabanciVar)
                                lb2.kime = "Kalem Yabancı Cisme Dokundurulmuş";
                            // When both flags are set, the impact text replaces the foreign-object
                            // text because it is assigned last.
                            if (darbeVar)
                                lb2.kime = "Kaleme Darbe Uygulanmış";
                            lb2.tarih = yabanciSaat;
                            // The summary row takes firm, checker and pen number from the first
                            // record of the range.
                            lb2.firmaAd = dt.Rows[0][6].ToString();
                            lb2.kontolEden = dt.Rows[0][7].ToString();
                            // The range is stored as the picker date followed by the time text as
                            // the user typed it.
                            lb2.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                            lb2.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                            lb2.kalemNo = dt.Rows[0][8].ToString();
                            // An empty pen combo means no pen filter, so the header reads as all
                            // pens.
                            if (cmbKalemNo.Text == "")
                                lb2.raporKalem = "Tüm Kalemler";
                            else
                                lb2.raporKalem = cmbKalemNo.Text;
                            // With nobody chosen, the header reads as all operators; otherwise the
                            // chosen names are joined.
                            if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                lb2.raporSecim = "Tüm Görevliler";
                            else
                            {
                                lb2.raporSecim = "";
                                foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                {
                                    lb2.raporSecim += secim.adi + ", ";
                                }
                                // Drops the trailing ", " left by the loop, so "A, B, " becomes
                                // "A, B".
                                lb2.raporSecim = lb2.raporSecim.Remove(lb2.raporSecim.Length - 2, 2);
                            }
                            OrtakDegerler.lstRpr.Add(lb2);
                        }
                        // The summary row and this listing exclude each other, and gorevliVar
                        // decides which one is written.
                        if (gorevliVar)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // A new entry is made for every row but is added only in the
                                // branches below; rows of type 4 and note rows never add one.
                                Raporlancaklar lb = new Raporlancaklar();
                                lb.firmaAd = dt.Rows[i][6].ToString();
                                lb.kontolEden = dt.Rows[i][7].ToString();
                                lb.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                lb.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                if (cmbKalemNo.Text == "")
                                    lb.raporKalem = "Tüm Kalemler";
                                else
                                    lb.raporKalem = cmbKalemNo.Text;
                                if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                    lb.raporSecim = "Tüm Görevliler";
                                else
                                {
                                    lb.raporSecim = "";
                                    foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                    {
                                        lb.raporSecim += secim.adi + ", ";
                                    }
                                    lb.raporSecim = lb.raporSecim.Remove(lb.raporSecim.Length - 2, 2);
                                }
                                // A row whose columns 3 and 5 are equal opens a new group. It
                                // records the operator, the start time and a 1-based group number
                                // taken from the row index.
                                if (dt.Rows[i][3].ToString() == dt.Rows[i][5].ToString())
                                {
                                    gorTurBasSaat = Convert.ToDateTime(dt.Rows[i][0]);
                                    // The group number comes from the row index, so groups
                                    // increase but are not consecutive: starts at indexes 0 and 6
                                    // give groups 1 and 7.
                                    guvGorGrup = i + 1;
                                    eskiKim = dt.Rows[i][3].ToString();
                                    eskiKimSicil = dt.Rows[i][4].ToString();
                                    // Kept as short time text; the duration of the next read is
                                    // measured from it.
                                    eskiZaman = Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString();
                                }
                                else if (guvGorGrup != 0) //AYNI OPERATOR
                                {
                                    // Within a group, point reads (type 2) are listed with the
                                    // status *OK*.
                                    if (dt.Rows[i][2].ToString() == "2") //Normal Nokta
                                    {
                                        // kimSicil is the Sicil of the row that opened the group,
                                        // and rprSicil is the Sicil of the point read on this row.
                                        lb.kimSicil = eskiKimSicil;
                                        lb.rprSicil = dt.Rows[i][4].ToString();
                                        lb.kim = eskiKim;
                                        lb.grBasSaat = gorTurBasSaat;
                                        lb.kime = dt.Rows[i][5].ToString();
                                        lb.guvGorGrup = guvGorGrup;
                                        lb.tarih = Convert.ToDateTime(dt.Rows[i][0]);
                                        // Reparsing a time-only string yields that time on the
                                        // current date, so both sides of the subtraction share one
                                        // date and only the time of day counts.
                                        eskiTomTarih = Convert.ToDateTime(eskiZaman);
                                        // Only the time of day is kept on both sides, so a step
                                        // past midnight (23:50 to 00:10) is moved to the next day:
                                        // 20 minutes.
                                        saat = Convert.ToDateTime(Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString());
                                        if (saat < eskiTomTarih) saat = saat.AddDays(1);
                                        // The first five characters of a TimeSpan string are
                                        // "hh:mm" for positive spans, for example "00:07:00"
                                        // becomes "00:07".
                                        lb.sure = saat.Subtract(eskiTomTarih).ToString().Substring(0, 5);
                                        // Moves the reference time to this read, so each duration
                                        // is the gap from the previously listed read.
                                        eskiZaman = Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString();
                                        lb.turAciklama = "*OK*";
                                        lb.kalemNo = dt.Rows[i][8].ToString();
                                        OrtakDegerler.lstRpr.Add(lb);
                                    }
                                    else if (dt.Rows[i][2].ToString() == "3") // Nokta Açıklama
                                    {
                                        // A note row (type "3") is written onto the most recently
                                        // added entry, so it must follow the point it describes.
                                        OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turAciklama = dt.Rows[i][5].ToString() + "(" + Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString() + ")";
                                    }
                                    else if (dt.Rows[i][2].ToString() != "4") // Tur Başlama Demeti
                                    {
                                        // Reached for every row type other than 2, 3 and 4,
                                        // including start rows whose columns 3 and 5 differ; kime
                                        // gets text only for the two marker ids.
                                        lb.kimSicil = eskiKimSicil;
                                        lb.kim = eskiKim;
                                        lb.grBasSaat = gorTurBasSaat;
                                        if (dt.Rows[i][1].ToString() == "FFFFFFFF")//YABANCI CİSİM
                                            lb.kime = "Kalem Yabancı Cisme Dokundurulmuş";
                                        else if (dt.Rows[i][1].ToString() == "55555555")//DARBE ELEMANI
                                            lb.kime = "Kaleme Darbe Uygulanmış";
                                        // The entry keeps the current group number, so it is
                                        // listed with the group's point reads.
                                        lb.guvGorGrup = guvGorGrup;
                                        lb.tarih = Convert.ToDateTime(dt.Rows[i][0]);
                                        eskiTomTarih = Convert.ToDateTime(eskiZaman);
                                        saat = Convert.ToDateTime(Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString());
                                        if (saat < eskiTomTarih) saat = saat.AddDays(1);
                                        lb.sure = saat.Subtract(eskiTomTarih).ToString().Substring(0, 5);
                                        eskiZaman = Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString();
                                        // Status for rows outside the normal point flow, in place
                                        // of *OK*.
                                        lb.turAciklama = "*DİKKAT*";
                                        lb.kalemNo = dt.Rows[i][8].ToString();
                                        OrtakDegerler.lstRpr.Add(lb);
                                    }
                                }
                                else //FARKLI OPERATOR
                                {
                                    // Before any group has started, an ordinary read is reported
                                    // as a start from the wrong point. Its duration is left empty
                                    // because there is no earlier time to measure from.
                                    if (dt.Rows[i][1].ToString() != "FFFFFFFF" && dt.Rows[i][1].ToString() != "55555555")
                                    {
                                        // eskiKim, eskiKimSicil and gorTurBasSaat are fields that
                                        // no group has set yet in this pass, so they carry
                                        // whatever an earlier row or call left in them.
                                        lb.kimSicil = eskiKimSicil;
                                        lb.rprSicil = dt.Rows[i][4].ToString();
                                        lb.kim = eskiKim;
                                        lb.grBasSaat = gorTurBasSaat;
                                        lb.kime = dt.Rows[i][5].ToString();
                                        lb.guvGorGrup = guvGorGrup;
                                        lb.tarih = Convert.ToDateTime(dt.Rows[i][0]);
                                        lb.sure = "";
                                        // eskiZaman still moves forward, so a later read is timed
                                        // from this one unless a new group starts first.
                                        eskiZaman = Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString();
                                        lb.turAciklama = "Güvenlik Görevlisi istenilen noktadan başlangıç yapmamış.";
                                        lb.kalemNo = dt.Rows[i][8].ToString();
                                        OrtakDegerler.lstRpr.Add(lb);
                                    }
                                    else
                                    {
                                        // A marker row before any group is listed with a duration
                                        // measured from the last stored read time.
                                        lb.kimSicil = eskiKimSicil;
                                        lb.kim = eskiKim;
                                        lb.grBasSaat = gorTurBasSaat;
                                        if (dt.Rows[i][1].ToString() == "FFFFFFFF")//YABANCI CİSİM
                                            lb.kime = "Kalem Yabancı Cisme Dokundurulmuş";
                                        else if (dt.Rows[i][1].ToString() == "55555555")//DARBE ELEMANI
                                            lb.kime = "Kaleme Darbe Uygulanmış";
                                        lb.guvGorGrup = guvGorGrup;
                                        lb.tarih = Convert.ToDateTime(dt.Rows[i][0]);
                                        eskiTomTarih = Convert.ToDateTime(eskiZaman);
                                        saat = Convert.ToDateTime(Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString());
                                        if (saat < eskiTomTarih) saat = saat.AddDays(1);
                                        lb.sure = saat.Subtract(eskiTomTarih).ToString().Substring(0, 5);
                                        eskiZaman = Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString();
                                        lb.turAciklama = "*DİKKAT*";
                                        lb.kalemNo = dt.Rows[i][8].ToString();
                                        OrtakDegerler.lstRpr.Add(lb);
                                    }
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region HAREKET RAPORU BUTONU SEÇİİLMİŞ İSE
                case 2:
                    #region TUR VERİSİ
                    // Movement report: the flags are reset.
                    gorevliVar = false;
                    yabanciVar = false;
                    noktaVar = false;
                    darbeVar = false;
                    foreach (DataRow item in dt.Rows)
                    {
                        // Type "1" marks a tour start, as in report 1.
                        if (item[2].ToString() == "1")
                            gorevliVar = true;
                        if (item[1].ToString() == "FFFFFFFF")//YABANCI CİSİM
                        {
                            yabanciVar = true;
                            yabanciSaat = Convert.ToDateTime(item[0]);
                        }
                        if (item[1].ToString() == "55555555")//DARBE ELEMANI
                        {
                            darbeVar = true;
                            yabanciSaat = Convert.ToDateTime(item[0]);
                        }
                        // Unlike report 1, point reads are tracked too, because the listing below
                        // runs only when at least one exists.
                        if (item[2].ToString() == "2")
                            noktaVar = true;
                    }
                    // The summary row is written only when the range has touches or impacts and no
                    // tour start or point reads at all.
                    if ((yabanciVar || darbeVar) && !gorevliVar && !noktaVar)
                    {
                        // Only kim, kime and tarih are set on this summary row; none of the header
                        // fields are filled here.
                        Raporlancaklar lb2 = new Raporlancaklar();
                        lb2.kim = "";
                        if (yabanciVar)
                            lb2.kime = "Kalem Yabancı Cisme Dokundurulmuş";
                        if (darbeVar)
                            lb2.kime = "Kaleme Darbe Uygulanmış";
                        lb2.tarih = yabanciSaat;
                        // The listing below is skipped when noktaVar is false, so in that case
                        // this summary is the report's only row.
                        OrtakDegerler.lstRpr.Add(lb2);
                    }
                    #endregion
                    #region KONTROL VERİSİ
                    // Rows are listed only when at least one point read (type "2") exists.
                    if (dt.Rows.Count > 0 && noktaVar)
                    {
                        // Rows are handled by type: 1 only updates eskiKimSicil, 2 adds a point
                        // entry, 3 amends the last entry, 4 is skipped, and any other type adds an
                        // entry with no point data.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            Raporlancaklar lb = new Raporlancaklar();
                            if (dt.Rows[i][2].ToString() == "1")//EKİP ADI
                            {
                                // Remembers the Sicil from the latest tour-start row, so the point
                                // rows that follow carry it in rprSicil.
                                eskiKimSicil = dt.Rows[i][4].ToString();
                            }
                            else if (dt.Rows[i][2].ToString() == "2")//TOM
                            {
                                // Columns 3, 4 and 5 give kim, kimSicil and kime; column 0 is the
                                // read time.
                                lb.kimSicil = dt.Rows[i][4].ToString();
                                lb.kime = dt.Rows[i][5].ToString();
                                lb.kim = dt.Rows[i][3].ToString();
                                lb.tarih = Convert.ToDateTime(dt.Rows[i][0].ToString());
                                // Before the first start row of the range, eskiKimSicil still
                                // holds the value left by an earlier call or report.
                                lb.rprSicil = eskiKimSicil;
                                lb.turAciklama = "*OK*";
                                lb.firmaAd = dt.Rows[i][6].ToString();
                                lb.kontolEden = dt.Rows[i][7].ToString();
                                // The header range is the picker date with the time text, the same
                                // form as report 1.
                                lb.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                lb.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                if (cmbKalemNo.Text == "")
                                    lb.raporKalem = "Tüm Kalemler";
                                else
                                    lb.raporKalem = cmbKalemNo.Text;
                                if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                    lb.raporSecim = "Tüm Görevliler";
                                else
                                {
                                    lb.raporSecim = "";
                                    foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                    {
                                        lb.raporSecim += secim.adi + ", ";
                                    }
                                    lb.raporSecim = lb.raporSecim.Remove(lb.raporSecim.Length - 2, 2);
                                }
                                // Pen number from column 8, as in report 1.
                                lb.kalemNo = dt.Rows[i][8].ToString();
                                OrtakDegerler.lstRpr.Add(lb);
                            }
                            else if (dt.Rows[i][2].ToString() == "3")//NOKTA AÇIKLAMA
                            {
                                // Attaches a note to the last listed entry; this needs at least
                                // one entry before it.
                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turAciklama = dt.Rows[i][5].ToString() + " (" + Convert.ToDateTime(dt.Rows[i][0]).ToShortTimeString() + ")";
                            }
                            else if (dt.Rows[i][2].ToString() != "4")//4 Tur Başlama Demeti
                            {
                                // For rows of types other than 1 to 4, kime gets text only for the
                                // two marker ids; any other id leaves kime unassigned.
                                if (dt.Rows[i][1].ToString() == "FFFFFFFF")//YABANCI CİSİM
                                    lb.kime = "Kalem Yabancı Cisme Dokundurulmuş";
                                else if (dt.Rows[i][1].ToString() == "55555555")//DARBE ELEMANI
                                    lb.kime = "Kaleme Darbe Uygulanmış";
                                lb.tarih = Convert.ToDateTime(dt.Rows[i][0].ToString());
                                // Both Sicil fields and the status are emptied because these rows
                                // are not point reads.
                                lb.rprSicil = "";
                                lb.kimSicil = "";
                                lb.turAciklama = "";
                                lb.firmaAd = dt.Rows[i][6].ToString();
                                lb.kontolEden = dt.Rows[i][7].ToString();
                                lb.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                lb.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                if (cmbKalemNo.Text == "")
                                    lb.raporKalem = "Tüm Kalemler";
                                else
                                    lb.raporKalem = cmbKalemNo.Text;
                                if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                    lb.raporSecim = "Tüm Görevliler";
                                else
                                {
                                    lb.raporSecim = "";
                                    foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                    {
                                        lb.raporSecim += secim.adi + ", ";
                                    }
                                    lb.raporSecim = lb.raporSecim.Remove(lb.raporSecim.Length - 2, 2);
                                }
                                lb.kalemNo = dt.Rows[i][8].ToString();
                                OrtakDegerler.lstRpr.Add(lb);
                            }
                        }
                    }
                    #endregion
                    break;
                #endregion

                #region İLK BAŞLAMA BUTONU SEÇİİLMİŞ İSE
                case 3:
                    // First-start report: each row is copied across one-to-one with no checks.
                    if (dt.Rows.Count > 0)
                    {
                        // No type checks or grouping: the rows come through in query order.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            Raporlancaklar lb = new Raporlancaklar();
                            // Column layout for this report: 0 time, 1 rprSicil, 2 kime, 3
                            // kimSicil, 4 kim, 5 description, 6 firm, 7 checker.
                            lb.kim = dt.Rows[i][4].ToString();
                            lb.kime = dt.Rows[i][2].ToString();
                            lb.tarih = Convert.ToDateTime(dt.Rows[i][0]);
                            lb.turAciklama = dt.Rows[i][5].ToString();
                            lb.kimSicil = dt.Rows[i][3].ToString();
                            lb.rprSicil = dt.Rows[i][1].ToString();
                            lb.firmaAd = dt.Rows[i][6].ToString();
                            lb.kontolEden = dt.Rows[i][7].ToString();
                            lb.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                            lb.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                            if (cmbKalemNo.Text == "")
                                lb.raporKalem = "Tüm Kalemler";
                            else
                                lb.raporKalem = cmbKalemNo.Text;
                            if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                lb.raporSecim = "Tüm Görevliler";
                            else
                            {
                                lb.raporSecim = "";
                                foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                {
                                    lb.raporSecim += secim.adi + ", ";
                                }
                                lb.raporSecim = lb.raporSecim.Remove(lb.raporSecim.Length - 2, 2);
                            }
                            // Every row produces exactly one entry.
                            OrtakDegerler.lstRpr.Add(lb);
                        }
                    }
                    break;
                #endregion

                #region KONTROL RAPORU BUTONU SEÇİİLMİŞ İSE
                case 4:
                    #region TUR VERİLERİ
                    // Control report: one expected tour time is built per scheduled slot and day,
                    // and then each slot is checked on its own.
                    if (dtSaat.Rows.Count > 0)
                    {
                        #region TURLAR OLUŞTURULUYOR
                        try
                        {
                            // Days between the two picker values, inclusive of both ends through
                            // the +1 in the loop. Picking the 1st to the 3rd gives 3 iterations.
                            gnFark = dtBitis.Value.Subtract(dtBaslangic.Value).Days;
                            // Collects the expected slot times of every day in the range, in
                            // order; the window queries below walk it once from start to end.
                            yeniSaatler = new List<string>();
                            // Holds one day's slots while the midnight rollover is worked out, and
                            // is then copied into yeniSaatler.
                            List<string> altLst = new List<string>();
                            lstTur.Clear();
                            for (int j = 0; j < gnFark + 1; j++)
                            {
                                // Only the date part of the picker value is used, through
                                // ToShortDateString.
                                tmYeniTarih = dtBaslangic.Value.AddDays(j);
                                // The rollover flags are reset per day, so each day's slots start
                                // on that day's date.
                                atladi = false;
                                altLst.Clear();
                                gnDn = false;
                                // The spacing between the first two schedule rows is taken as the
                                // gap for every slot. For example, 08:00 and 10:00 give 120
                                // minutes. A schedule with one row throws here and ends in the
                                // catch.
                                turArasiTs = Convert.ToDateTime(dtSaat.Rows[1][1]).Subtract(Convert.ToDateTime(dtSaat.Rows[0][1]));
                                // Only the hours and minutes of the gap count: 2 h 30 min gives
                                // 150.
                                turArasi = (turArasiTs.Hours * 60) + turArasiTs.Minutes;
                                // Substring(11) keeps the time part of the stored date-time
                                // string. This assumes a 10-character date and a space before it.
                                altLst.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[0][1].ToString().Substring(11).Trim()); //1.DEĞERİ EKLE
                                // Walks the remaining schedule rows in their stored order, each
                                // compared with the slot placed before it.
                                for (int k = 1; k < dtSaat.Rows.Count; k++)
                                {
                                    // Detects the midnight rollover: once a slot plus the gap
                                    // lands on a later day than the previous slot, atladi stays
                                    // set. The first rolled slot keeps today's date; every later
                                    // slot is put on the next day.
                                    if ((Convert.ToDateTime(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim()).AddMinutes(turArasi).Date) > Convert.ToDateTime(altLst[k - 1]).Date)
                                    {
                                        // Once set, atladi stays true for the rest of the day, so
                                        // every later slot takes the rolled branch.
                                        atladi = true;
                                    }
                                    if (!atladi)
                                    {
                                        // Later slots keep only hh:mm, cut with Substring(11, 5),
                                        // while the first slot keeps the whole time text after
                                        // position 11.
                                        altLst.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11, 5).Trim());
                                    }
                                    else
                                    {
                                        if (gnDn)
                                        {
                                            altLst.Add(tmYeniTarih.AddDays(1).ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11, 5).Trim());
                                        }
                                        else
                                        {
                                            gnDn = true;
                                            // gnDn records that the first rolled slot has been
                                            // placed, so the slots after it move to the next day.
                                            altLst.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11, 5).Trim());
                                        }
                                    }
                                }
                                // Appended only after the day is complete, so yeniSaatler stays in
                                // day order and then in slot order.
                                foreach (string item in altLst)
                                {
                                    yeniSaatler.Add(item);
                                }
                            }
                            // Tour state is reset once before all slots, not per slot, so a tour
                            // opened in one window carries into later windows until a new start
                            // row appears.
                            turKim = "";
                            turBasSaat = "";
                            turTrSaat = "";
                            turBasHata = "";
                            turKimSicil = "";
                            turSira = 0;
                            // One query per slot: a range of 3 days with 8 slots a day runs 24
                            // queries.
                            for (int i = 0; i < yeniSaatler.Count; i++)
                            {
                                // The connection is opened and closed again for every slot.
                                con.Open();
                                komut.Parameters.Clear();
                                // Columns: 0 VeriID, 1 KalemNo, 2 VeriTarih, 3 TOMID, 4 TipID, 5
                                // Kimin, 6 point Sicil, 7 point Ad, 8 name of the Kimin point.
                                // Rows come in time order, and by id for equal times.
                                komut.CommandText = "select VeriID,KalemNo,VeriTarih,TOMID,TipID,Kimin,(select Sicil From TomTanim where TomID=KalemVerileri.TomID)," +
                                                    "(select Ad From TomTanim where TomID=KalemVerileri.TomID),(select Ad From TomTanim where TomID=KalemVerileri.Kimin) from KalemVerileri where VeriTarih between @basTur and @bitTur order by VeriTarih,VeriId";
                                OleDbParameter prm1 = komut.Parameters.Add("@basTur", OleDbType.Date);
                                // Each slot's search window runs from half a gap before to a full
                                // gap after. With slot 10:00 and a 120-minute gap, it covers 09:00
                                // to 12:00.
                                prm1.Value = Convert.ToDateTime(yeniSaatler[i]).AddMinutes(-(turArasi / 2));

                                OleDbParameter prm2 = komut.Parameters.Add("@bitTur", OleDbType.Date);
                                // Neighbouring windows overlap. With a 120-minute gap, slot 10:00
                                // reads 09:00 to 12:00 and slot 12:00 reads 11:00 to 14:00, so
                                // records between 11:00 and 12:00 are read for both slots. The
                                // half gap uses integer division, so a gap of 125 gives 62.
                                prm2.Value = Convert.ToDateTime(yeniSaatler[i]).AddMinutes(turArasi);

                                // dt is replaced by each window's records, so the rows of the
                                // range query are gone after the first slot.
                                rdr = komut.ExecuteReader();
                                dt = new DataTable();
                                dt.Load(rdr);
                                con.Close();
                                if (dt.Rows.Count > 0)
                                {
                                    // gunEkle is reset per window, so every window can open its
                                    // own tour with its first start row.
                                    gunEkle = false;
                                    foreach (DataRow item in dt.Rows)
                                    {
                                        // Type 1 rows are tour starts; only they can open a tour
                                        // for this window.
                                        if (item[4].ToString() == "1")//Tur Başla/Bitir
                                        {
                                            // Only the first tour-start row in a window opens the
                                            // tour. A second start row stops reading that window.
                                            if (!gunEkle)//gunEkle sebebi saat erken ve datarow turTom -1 olursa hatayı belirtmesi için
                                            {
                                                // turSira restarts, so the first point read after
                                                // this start is at position 1.
                                                turSira = 0;
                                                // Repeat tracking and the list of read ids restart
                                                // with each tour.
                                                tekrarlar = new Hashtable();
                                                tmpNktId = "";
                                                // turKim is the name from column 8 and turKimSicil
                                                // the Sicil from column 6 of the start row.
                                                turKim = item[8].ToString();
                                                // Stored as short date plus short time text; the
                                                // durations and the tour length are later parsed
                                                // back from it.
                                                turBasSaat = Convert.ToDateTime(item[2]).ToShortDateString() + " " + Convert.ToDateTime(item[2]).ToShortTimeString();
                                                // The tour is reported against this window's own
                                                // slot, whatever time the start actually has.
                                                turTrSaat = yeniSaatler[i];
                                                turKimSicil = item[6].ToString();
                                                // Early and late are judged against the slot plus or
                                                // minus the minute tolerances. The text shows the
                                                // distance from the slot itself: with slot 10:00 and
                                                // tlrErk 5, a start at 09:50 is early and shows
                                                // "00:10".
                                                if (Convert.ToDateTime(item[2]) < Convert.ToDateTime(yeniSaatler[i]).AddMinutes(-tlrErk))
                                                {
                                                    turBasHata = "Erken Tura Başlama (" + Convert.ToDateTime(yeniSaatler[i]).Subtract(Convert.ToDateTime(item[2])).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(yeniSaatler[i]).Subtract(Convert.ToDateTime(item[2])).Minutes.ToString().PadLeft(2, '0') + ")";
                                                }
                                                else if (Convert.ToDateTime(item[2]) > Convert.ToDateTime(yeniSaatler[i]).AddMinutes(tlrGec))
                                                {
                                                    turBasHata = "Geç Tura Başlama (" + Convert.ToDateTime(item[2]).Subtract(Convert.ToDateTime(yeniSaatler[i])).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(item[2]).Subtract(Convert.ToDateTime(yeniSaatler[i])).Minutes.ToString().PadLeft(2, '0') + ")";
                                                }
                                                else
                                                    turBasHata = "";
                                                gunEkle = true;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        else if (turKimSicil != "")//Tur Kaydı
                                        {
                                            if (item[4].ToString() == "2")//Normal Nokta
                                            {
                                                // Counted before any check, so the first point of a
                                                // tour is at position 1.
                                                turSira++;
                                                // Collects the Sicil values of the points read in
                                                // this tour, comma-terminated like turNoktalari, so
                                                // both lists use the same key.
                                                tmpNktId += item[6].ToString() + ",";
                                                // One row per point read, carrying the firm, the
                                                // range and the tour's start data.
                                                rpr = new clsTurRpr();
                                                rpr.firmaAd = frmAd;
                                                rpr.kontEden = kntEden;
                                                rpr.rprTarihBas = dtBaslangic.Value.ToShortDateString();
                                                rpr.rprTarihBit = dtBitis.Value.ToShortDateString();
                                                rpr.kime = item[7].ToString();//NOKTA ADI VERİTABANINDAN GELİYOR
                                                rpr.kimeSicil = item[6].ToString();//TOM ID(SICIL)
                                                // turAd is the combo text at the time of the build.
                                                rpr.turAd = cmbTur.Text;
                                                rpr.basSaat = Convert.ToDateTime(item[2]).ToShortTimeString();
                                                rpr.kim = turKim;
                                                rpr.kimSicil = turKimSicil;
                                                rpr.basSaat = turBasSaat;
                                                // The start error text is copied onto every row of
                                                // the tour.
                                                rpr.basHata = turBasHata;
                                                rpr.trSaat = turTrSaat;
                                                // Read time as short date and time text; the next
                                                // point's duration is measured from this string.
                                                rpr.vrlTarih = Convert.ToDateTime(item[2]).ToShortDateString() + " " + Convert.ToDateTime(item[2]).ToShortTimeString();
                                                // The status starts as *OK*; a following note row
                                                // (type 3) can replace it.
                                                rpr.durum = "*OK*";
                                                // Looks the point up in this tour's point table. No
                                                // match means the point is not part of the tour.
                                                sclRow = dtTur.Select("TomID='" + item[3] + "'");
                                                if (sclRow.Length == 0)//NOKTA TUR DISI
                                                {
                                                    if (item[3].ToString() == "FFFFFFFF")//YABANCI CİSİM
                                                    {
                                                        rpr.aciklama += " Yabancı Cisim Dokundurulmuş.";
                                                        // A foreign-object touch is dropped, not listed, and
                                                        // it still counts toward turSira.
                                                        continue;
                                                    }
                                                    // Notes build up in aciklama with a leading space
                                                    // and a trailing comma each, for example " Tur Dışı
                                                    // Nokta, Noktalar arası süre az (00:02),".
                                                    rpr.aciklama += " Tur Dışı Nokta,";
                                                }
                                                else if (trSirali)
                                                {
                                                    // Looked up again by TomID to read the point's Sira
                                                    // from column 4.
                                                    sclRow = dtTur.Select("TomID='" + item[3] + "'");
                                                    // In an ordered tour, the point's Sira must equal
                                                    // its running position in this tour.
                                                    if (sclRow.Length > 0 && sclRow[0][4].ToString() != turSira.ToString())//NOKTA SIRA HATASI VARMI TUR SIRALIYSA
                                                    {
                                                        rpr.aciklama += " Sıra Hatası,";
                                                    }
                                                }
                                                if (turSira == 1)//TURDAKİ 1.NOKTA
                                                {
                                                    // The first point's duration is measured from the
                                                    // tour start; later points are measured from the
                                                    // previous entry in lstTur.
                                                    rpr.sure = Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(rpr.basSaat)).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(rpr.basSaat)).Minutes.ToString().PadLeft(2, '0');
                                                }
                                                else
                                                {
                                                    // lstTur's last entry can come from an earlier
                                                    // window, so a tour that spans windows keeps
                                                    // measuring from its previous read.
                                                    rpr.sure = Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(lstTur[lstTur.Count - 1].vrlTarih)).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(lstTur[lstTur.Count - 1].vrlTarih)).Minutes.ToString().PadLeft(2, '0');
                                                }
                                                // The limits are looked up by position, not by point
                                                // id, so they are the limits of the point expected
                                                // at this step.
                                                sclRow = dtTur.Select("Sira=" + turSira);
                                                // Both values are parsed as times of day "HH:mm".
                                                // Each point's allowed minimum and maximum come from
                                                // the dtTur row whose Sira equals the running
                                                // position.
                                                if (sclRow.Length > 0 && Convert.ToDateTime(rpr.sure) < Convert.ToDateTime(sclRow[0][5].ToString().Substring(11, 5)))//NOKTALAR ARASI SÜREDE HATA(EN AZ)
                                                {
                                                    // Shows how far below the minimum the step was: a
                                                    // minimum of 00:05 and a step of 00:03 give (00:02).
                                                    rpr.aciklama += " Noktalar arası süre az (" + Convert.ToDateTime(dtTur.Select("Sira=" + turSira)[0][5].ToString().Substring(11, 5))
                                                        .Subtract(Convert.ToDateTime(rpr.sure)).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(dtTur.Select("Sira=" + turSira)[0][5].ToString().Substring(11, 5))
                                                        .Subtract(Convert.ToDateTime(rpr.sure)).Minutes.ToString().PadLeft(2, '0') + "),";
                                                }
                                                else if (sclRow.Length > 0 && Convert.ToDateTime(rpr.sure) > Convert.ToDateTime(sclRow[0][6].ToString().Substring(11, 5)))//NOKTALAR ARASI SÜREDE HATA(EN FAZLA)
                                                {
                                                    // Shows how far over the maximum the step was: a
                                                    // maximum of 00:10 and a step of 00:14 give (00:04).
                                                    rpr.aciklama += " Noktalar arası süre fazla (" + Convert.ToDateTime(rpr.sure)
                                                        .Subtract(Convert.ToDateTime(dtTur.Select("Sira=" + turSira)[0][6].ToString().Substring(11, 5))).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(rpr.sure)
                                                        .Subtract(Convert.ToDateTime(dtTur.Select("Sira=" + turSira)[0][6].ToString().Substring(11, 5))).Minutes.ToString().PadLeft(2, '0') + "),";
                                                }
                                                // TUR OKUNMAMISLARI ALIYOR
                                                if (dt.Rows.IndexOf(item) == dt.Rows.Count - 1)
                                                {
                                                    // The tour length runs from the start row's time to
                                                    // this last point, as zero-padded hh:mm.
                                                    rpr.turSure = "Tur Süresi : " + Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(turBasSaat)).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(turBasSaat)).Minutes.ToString().PadLeft(2, '0');
                                                    string[] ts = turNoktalari.Split(',');
                                                    foreach (string tekNok in ts)
                                                    {
                                                        // Each tour point counts as missing until a read
                                                        // with the same Sicil is found.
                                                        eksikN = true;
                                                        // tmpEksik keeps the Sicil being tested, for use
                                                        // when the missing-point entry is built.
                                                        tmpEksik = tekNok;
                                                        // Matching is by exact string. The trailing empty
                                                        // entries of both lists match each other, so they
                                                        // never produce an entry.
                                                        string[] tmpts = tmpNktId.Split(',');
                                                        foreach (string tmpNok in tmpts)
                                                        {
                                                            if (tekNok == tmpNok)
                                                            {
                                                                eksikN = false;
                                                                break;
                                                            }
                                                        }
                                                        if (eksikN)//TUR EKSİK ALMADIĞI NOKTALAR İÇİN
                                                        {
                                                            eksikRpr = new clsTurRpr();
                                                            eksikRpr.firmaAd = frmAd;
                                                            eksikRpr.kontEden = kntEden;
                                                            eksikRpr.rprTarihBas = dtBaslangic.Value.ToShortDateString();
                                                            eksikRpr.rprTarihBit = dtBitis.Value.ToShortDateString();
                                                            eksikRpr.kim = turKim;
                                                            eksikRpr.kimeSicil = tmpEksik;
                                                            // The point name is taken from column 2 of the dtTur
                                                            // row with this Sicil; the filter compares Sicil
                                                            // without quotes.
                                                            eksikRpr.kime = dtTur.Select("sicil=" + tmpEksik)[0][2].ToString();
                                                            eksikRpr.kimSicil = turKimSicil;
                                                            eksikRpr.basSaat = turBasSaat;
                                                            // Missing-point rows carry no read time, duration or
                                                            // status, only the note.
                                                            eksikRpr.aciklama = " Nokta Gezilmemiş.";
                                                            eksikRpr.basHata = turBasHata;
                                                            eksikRpr.trSaat = turTrSaat;
                                                            // Missing-point entries are added before rpr, so in
                                                            // lstTur they come just before the point that closed
                                                            // the tour.
                                                            lstTur.Add(eksikRpr);
                                                        }
                                                    }
                                                }
                                                else if (dt.Rows[dt.Rows.IndexOf(item) + 1][4].ToString() == "1")//TUR OLARAK AYRILAN ZAMANDAYKEN BAŞKA BİR GÖREVLİ BAŞLATILIR
                                                {
                                                    rpr.turSure = "Tur Süresi : " + Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(turBasSaat)).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(rpr.vrlTarih).Subtract(Convert.ToDateTime(turBasSaat)).Minutes.ToString().PadLeft(2, '0');
                                                    string[] ts = turNoktalari.Split(',');
                                                    foreach (string tekNok in ts)
                                                    {
                                                        eksikN = true;
                                                        tmpEksik = tekNok;
                                                        string[] tmpts = tmpNktId.Split(',');
                                                        foreach (string tmpNok in tmpts)
                                                        {
                                                            if (tekNok == tmpNok)
                                                            {
                                                                eksikN = false;
                                                                break;
                                                            }
                                                        }
                                                        if (eksikN)//TUR EKSİK ALMADIĞI NOKTALAR İÇİN
                                                        {
                                                            eksikRpr = new clsTurRpr();
                                                            eksikRpr.firmaAd = frmAd;
                                                            eksikRpr.kontEden = kntEden;
                                                            eksikRpr.rprTarihBas = dtBaslangic.Value.ToShortDateString();
                                                            eksikRpr.rprTarihBit = dtBitis.Value.ToShortDateString();
                                                            eksikRpr.kim = turKim;
                                                            eksikRpr.kimeSicil = tmpEksik;
                                                            eksikRpr.kime = dtTur.Select("sicil=" + tmpEksik)[0][2].ToString();//NOKTA ADI VERİTABANINDAN GELİYOR
                                                            eksikRpr.kimSicil = turKimSicil;
                                                            eksikRpr.aciklama = " Nokta Gezilmemiş.";
                                                            eksikRpr.basSaat = turBasSaat;
                                                            eksikRpr.basHata = turBasHata;
                                                            eksikRpr.trSaat = turTrSaat;
                                                            lstTur.Add(eksikRpr);
                                                        }
                                                    }
                                                }
                                                else
                                                    rpr.turSure = "";
                                                // Substring(12) drops the label and leaves the time
                                                // text. The total is checked only when a tour was
                                                // closed on this row.
                                                if (rpr.turSure.Trim().Length != 0 && rpr.turSure.Substring(12) != "")
                                                {
                                                    // The minimum tour time comes from schedule row 0,
                                                    // while the maximum below is read from row 1.
                                                    if (Convert.ToDateTime(rpr.turSure.Substring(12)) < Convert.ToDateTime(dtSaat.Rows[0][5].ToString().Substring(11, 5)))
                                                    {
                                                        // The shortfall below the minimum tour time, as
                                                        // zero-padded hh:mm.
                                                        rpr.turSureHata = "Tur Süresi Az (" + Convert.ToDateTime(dtSaat.Rows[0][5].ToString().Substring(11, 5)).Subtract(Convert.ToDateTime(rpr.turSure.Substring(12))).Hours.ToString().PadLeft(2, '0') + ":" + Convert.ToDateTime(dtSaat.Rows[0][5].ToString().Substring(11, 5)).Subtract(Convert.ToDateTime(rpr.turSure.Substring(12))).Minutes.ToString().PadLeft(2, '0') + ")";
                                                    }
                                                    else if (Convert.ToDateTime(rpr.turSure.Substring(12)) > Convert.ToDateTime(dtSaat.Rows[1][6].ToString().Substring(11, 5)))
                                                    {
                                                        // The excess over the maximum is not zero-padded: 5
                                                        // minutes over shows as (0:5).
                                                        rpr.turSureHata = "Tur Süresi Fazla (" + Convert.ToDateTime(rpr.turSure.Substring(12)).Subtract(Convert.ToDateTime(dtSaat.Rows[1][6].ToString().Substring(11, 5))).Hours + ":" + Convert.ToDateTime(rpr.turSure.Substring(12)).Subtract(Convert.ToDateTime(dtSaat.Rows[1][6].ToString().Substring(11, 5))).Minutes + ")";
                                                    }
                                                    else
                                                        rpr.turSureHata = "";
                                                }
                                                // Repeat check by point name within one tour;
                                                // tekrarlar is renewed at every tour start. A repeat
                                                // replaces any earlier note on the row.
                                                if (tekrarlar.Contains(rpr.kime))
                                                {
                                                    // Assignment, not append: a repeat discards the
                                                    // out-of-tour, order or step notes built above.
                                                    rpr.aciklama = " Tekrar Hatası,";
                                                }
                                                else
                                                {
                                                    // Records the first sighting of this point name in
                                                    // the tour; a later read of the same name gets the
                                                    // repeat note.
                                                    tekrarlar.Add(rpr.kime, string.Empty);
                                                }
                                                // Added only after every note and the tour length
                                                // have been set.
                                                lstTur.Add(rpr);
                                            }
                                            else if (item[4].ToString() == "3")//Nokta Açıklama
                                            {
                                                // The note replaces the status of the newest lstTur
                                                // entry, which is a missing-point entry when a tour
                                                // has just closed.
                                                lstTur[lstTur.Count - 1].durum = item[7].ToString();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A window with no records at all gives a "not toured" row for
                                    // that slot.
                                    rpr = new clsTurRpr();
                                    // Empty-window rows still carry the firm and the range, so
                                    // they can be printed like the others.
                                    rpr.firmaAd = frmAd;
                                    rpr.kontEden = kntEden;
                                    rpr.rprTarihBas = dtBaslangic.Value.ToShortDateString();
                                    rpr.rprTarihBit = dtBitis.Value.ToShortDateString();
                                    // kim carries the "not toured" text, because no operator
                                    // exists for this slot.
                                    rpr.kim = "Tura Çıkılmamış.";
                                    rpr.kimSicil = "";
                                    rpr.turAd = cmbTur.Text;
                                    rpr.basSaat = "";
                                    // trSaat carries the slot, so each empty window is listed
                                    // under its expected time.
                                    rpr.trSaat = yeniSaatler[i];
                                    lstTur.Add(rpr);
                                }
                            }
                        }
                        catch (Exception hata)
                        {
                            // An exception ends the whole report 4 build: later slots are not
                            // read, but the entries already in lstTur stay.
                            con.Close();
                            MessageBox.Show("Rapor Hazırlanırken hata oluştu (" + hata.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                    }
                    #endregion
                    break;
                #endregion

                #region İSTATİSTİK RAPORU BUTONU SEÇİİLMİŞ İSE
                // Statistics listing: for each day, all records from one gap before the first slot
                // to one gap after the last slot are matched to slots.
                case 5:
                case 6:
                    #region TURLAR var
                    try
                    {
                        // Without schedule rows there are no slots, and nothing is added.
                        if (dtSaat.Rows.Count > 0)
                        {
                            // The day count is worked out the same way as in report 4.
                            gnFark = dtBitis.Value.Subtract(dtBaslangic.Value).Days;
                            for (int j = 0; j < gnFark + 1; j++)
                            {
                                // One pass per day of the range, each with its own slots, query
                                // and tour state.
                                tmYeniTarih = dtBaslangic.Value.AddDays(j);
                                #region TURLAR OLUŞTURULUYOR
                                try
                                {
                                    // Unlike report 4, yeniSaatler is rebuilt per day and holds
                                    // only that day's slots, so slot indexes restart at 0 each
                                    // day.
                                    yeniSaatler = new List<string>();
                                    atladi = false;
                                    gnDn = false;
                                    // The gap is again the spacing of the first two schedule rows;
                                    // a one-row schedule throws here and the day ends in the catch
                                    // below.
                                    turArasiTs = Convert.ToDateTime(dtSaat.Rows[1][1]).Subtract(Convert.ToDateTime(dtSaat.Rows[0][1]));
                                    turArasi = (turArasiTs.Hours * 60) + turArasiTs.Minutes;
                                    // Here every slot keeps the whole time text after position 11.
                                    yeniSaatler.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[0][1].ToString().Substring(11).Trim());
                                    for (int k = 1; k < dtSaat.Rows.Count; k++)
                                    {
                                        // The same rollover rule as report 4: from the first slot
                                        // whose time plus the gap passes into the next day, atladi
                                        // stays set.
                                        if ((Convert.ToDateTime(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim()).AddMinutes(turArasi).Date) > Convert.ToDateTime(yeniSaatler[k - 1]).Date)
                                        {
                                            atladi = true;
                                        }
                                        if (!atladi)
                                        {
                                            yeniSaatler.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim());
                                        }
                                        else
                                        {
                                            if (gnDn)
                                            {
                                                // After the first rolled slot, slots are dated the
                                                // next day.
                                                yeniSaatler.Add(tmYeniTarih.AddDays(1).ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim());
                                            }
                                            else
                                            {
                                                gnDn = true;
                                                yeniSaatler.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim());
                                            }
                                        }
                                    }
                                    // Builds an Access date literal between # marks; the time text
                                    // is cut from the DateTime string at the position of the slot
                                    // string's first space.
                                    da = new OleDbDataAdapter("select VeriID,KalemNo,VeriTarih,TOMID,TipID,Kimin,(select Sicil From TomTanim where TomID=KalemVerileri.TomID)," +
                                    "(select Ad From TomTanim where TomID=KalemVerileri.TomID),(select Ad From TomTanim where TomID=KalemVerileri.Kimin) from KalemVerileri where VeriTarih between #" +
                                    TarihCevir(Convert.ToDateTime(yeniSaatler[0]).AddMinutes(-turArasi)) +
                                    Convert.ToDateTime(yeniSaatler[0]).AddMinutes(-turArasi).ToString().Substring(yeniSaatler[0].IndexOf(' ')) + "# and #" +
                                    TarihCevir(Convert.ToDateTime(yeniSaatler[yeniSaatler.Count - 1]).AddMinutes(turArasi)) +
                                    Convert.ToDateTime(yeniSaatler[yeniSaatler.Count - 1]).AddMinutes(turArasi).ToString().Substring(yeniSaatler[yeniSaatler.Count - 1].IndexOf(' ')) + "# order by VeriTarih", con);
                                    // dt is replaced by the day's records, in time order.
                                    dt = new DataTable();
                                    // con is closed at this point, so Fill opens it for the query
                                    // and closes it again.
                                    da.Fill(dt);
                                    // At least two rows are needed, because the loop reads the row
                                    // before, and sometimes the row two before, the current one.
                                    if (dt.Rows.Count > 1)
                                    {
                                        // Per-day state is reset; aktifTurSira starts at −1, so
                                        // the day's first start row is matched against slot 0.
                                        enYakinSaatSira = 0;
                                        turSuresiDk = 0;
                                        turNoktaSira = 0;
                                        aktifTurSira = -1;
                                        cikilmayanTurSayisi = 0;
                                        turSaatleri = new List<DateTime>();
                                        altTurZaman = 0;
                                        turBasKim = "";
                                        // A new DateTime is the minimum value, which stays in
                                        // place until a start row sets the tour start.
                                        turbasSaatTime = new DateTime();
                                        turzaman = new DateTime();
                                        foreach (string item in yeniSaatler)
                                        {
                                            // Parsed once per day for the nearest-slot search.
                                            turSaatleri.Add(Convert.ToDateTime(item));
                                        }
                                        // Rows are handled by type: 1 starts a tour (closing the
                                        // one before), 2 is a point read, 3 is a note; other types
                                        // are passed over.
                                        for (int k = 0; k < dt.Rows.Count; k++)
                                        {
                                            // A fresh entry per record; rows of other types leave
                                            // it unused.
                                            satir = new Raporlancaklar();
                                            #region TOURDAKİLER
                                            if (dt.Rows[k][4].ToString() == "1")//Tur Başlama Demeti
                                            {
                                                try
                                                {
                                                    // ikiler restarts at every start row, so repeats are
                                                    // judged within one tour.
                                                    ikiler = "";
                                                    // lstRpr is not cleared in this case, so its last
                                                    // entry can come from an earlier day or an earlier
                                                    // call, and a start row can close a tour listed
                                                    // there.
                                                    if (OrtakDegerler.lstRpr.Count > 0)
                                                    {
                                                        turSuresiDk = 0;
                                                        // When the previous entry is a point, this start row
                                                        // closes the tour before it. If that point was a
                                                        // foreign object or out of tour, the end time is
                                                        // taken one row further back.
                                                        if (OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].tipi == 2) //NOKTALARA GİRERSE
                                                        {
                                                            if (!(OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turAciklama + "").Contains("Yabancı Cisim Dokundurulmuş") && !(OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turAciklama + "").Contains("Tur Dışı Nokta"))
                                                                turzaman = Convert.ToDateTime(dt.Rows[k - 1][2]);
                                                            else
                                                                turzaman = Convert.ToDateTime(dt.Rows[k - 2][2]);
                                                            // Whole minutes, truncated: 79 min 40 s gives 79.
                                                            turSuresiDk = (int)turzaman.Subtract(turbasSaatTime).TotalMinutes;
                                                            // The limit is read from the string of schedule row
                                                            // 1. The two digits after the first space are hours,
                                                            // and the two after the first colon are minutes, so
                                                            // "… 01:20:00" gives 80.
                                                            if (turSuresiDk < (Convert.ToInt32(dtSaat.Rows[1][5].ToString().Substring((dtSaat.Rows[1][5].ToString().IndexOf(' ') + 1), 2)) * 60) + Convert.ToInt32(dtSaat.Rows[1][5].ToString().Substring((dtSaat.Rows[1][5].ToString().IndexOf(':') + 1), 2)))
                                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "Tur Süresi Az";
                                                            else if (turSuresiDk > (Convert.ToInt32(dtSaat.Rows[1][6].ToString().Substring((dtSaat.Rows[1][6].ToString().IndexOf(' ') + 1), 2)) * 60) + Convert.ToInt32(dtSaat.Rows[1][6].ToString().Substring((dtSaat.Rows[1][6].ToString().IndexOf(':') + 1), 2)))
                                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "Tur Süresi Fazla";
                                                            else
                                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "";
                                                            // Formats the minutes as hh:mm, so 80 gives 01:20.
                                                            // The length and its note go on the tour's last
                                                            // entry.
                                                            OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure = "Tur Süresi: " + (turSuresiDk / 60).ToString().PadLeft(2, '0') +
                                                                    ":" + (turSuresiDk % 60).ToString().PadLeft(2, '0');
                                                            // Later tour lengths are measured from this start
                                                            // row.
                                                            turbasSaatTime = Convert.ToDateTime(dt.Rows[k][2]); //YENİ BİR TUR BAŞLAYACAĞI ZAMAN KULLANILIYOR
                                                            // The backward walk starts at the newest entry, the
                                                            // tour's last point.
                                                            int SonGirenSira = OrtakDegerler.lstRpr.Count - 1;
                                                            // Emptied before the walk, so only the ids of this
                                                            // tour are collected.
                                                            gezilenTomIdler = "";
                                                            // Walks back to the latest start entry, gathering
                                                            // the point ids read since then. With no start entry
                                                            // the index goes negative; the throw is swallowed by
                                                            // the empty catch.
                                                            while (true)
                                                            {
                                                                if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 2)
                                                                {
                                                                    gezilenTomIdler += OrtakDegerler.lstRpr[SonGirenSira].TomId + ",";
                                                                }
                                                                else if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 1)
                                                                {
                                                                    break;
                                                                }
                                                                SonGirenSira--;
                                                            }
                                                            // Every tour point whose TomID is not found in the
                                                            // walked list gets a not-visited entry.
                                                            foreach (DataRow item in dtTur.Rows)//GİRMEDİĞİ NOKTALAR
                                                            {
                                                                // Contains is a substring test on the comma list, so
                                                                // an id that is part of a longer read id counts as
                                                                // visited.
                                                                if (!gezilenTomIdler.Contains(item[0].ToString()))
                                                                {
                                                                    Raporlancaklar lb = new Raporlancaklar();
                                                                    // Each new entry copies from the newest entry, which
                                                                    // after the first addition is the previous
                                                                    // not-visited entry, so all of them carry the same
                                                                    // tour data.
                                                                    lb.kim = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kim;
                                                                    lb.grBasSaat = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].grBasSaat;
                                                                    lb.kimSicil = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kimSicil;
                                                                    lb.trSaati = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].trSaati;
                                                                    // The fixed date marks rows that have no read time
                                                                    // of their own.
                                                                    lb.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                                    // Marked as a point (tipi 2), the same type as a
                                                                    // real read.
                                                                    lb.tipi = 2;
                                                                    lb.kime = item[2].ToString();
                                                                    // rprSicil takes the tour point's Sicil from dtTur
                                                                    // column 1, and kime its name from column 2.
                                                                    lb.rprSicil = item[1].ToString();
                                                                    lb.turAciklama += " Nokta Gezilmemiş,";
                                                                    // turSure was just set on the tour's last entry, so
                                                                    // every not-visited row repeats the tour length.
                                                                    lb.turSure = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure;
                                                                    lb.kontolEden = kntEden;
                                                                    OrtakDegerler.lstRpr.Add(lb);
                                                                    // In reports 5 and 6, lstKontrol receives only
                                                                    // not-visited and not-toured entries.
                                                                    OrtakDegerler.lstKontrol.Add(lb);
                                                                }
                                                            }
                                                        }
                                                        else
                                                            turbasSaatTime = Convert.ToDateTime(dt.Rows[k - 1][2]);
                                                    }
                                                }
                                                catch
                                                { }

                                                //TURUN ZAMAN FARKI NE ALTTAKİ DİZİADLARIYLA UYUŞUYORSA ONU KURALIM
                                                turSuresiDk = 0;
                                                // The point position restarts with each tour, so the
                                                // first point read is compared with dtTur row 0.
                                                turNoktaSira = 0;
                                                // The slot pointer moves one step per start row,
                                                // whatever time the start has.
                                                aktifTurSira += 1;//SAATLERE GÖRE İLERLER
                                                enYakinSaatSira = 0;
                                                // tmpZaman is the start row's own read time.
                                                tmpZaman = Convert.ToDateTime(dt.Rows[k][2]);
                                                // Picks the slot nearest in absolute ticks to this
                                                // start. With slots 08:00 and 10:00, a start at
                                                // 09:10 goes to 10:00.
                                                tmpMainZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[0].Ticks);
                                                // Strict less-than keeps the earlier slot on a tie:
                                                // a start at 09:00 with slots at 08:00 and 10:00
                                                // stays on 08:00.
                                                for (int m = 0; m < turSaatleri.Count; m++)
                                                {
                                                    altTurZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[m].Ticks);
                                                    if (altTurZaman < tmpMainZaman)
                                                    {
                                                        tmpMainZaman = altTurZaman;
                                                        enYakinSaatSira = m;
                                                    }
                                                }
                                                // A start nearest the expected next slot is listed.
                                                // Otherwise the expected slot is marked not toured,
                                                // and the start is used for the slot after it if it
                                                // is nearest to that one.
                                                if (enYakinSaatSira == aktifTurSira)
                                                {
                                                    // turBasKim is copied onto the point rows that
                                                    // follow this start.
                                                    turBasKim = dt.Rows[k][8].ToString();
                                                    satir.kim = dt.Rows[k][8].ToString();
                                                    // grBasSaat keeps the actual start time; the
                                                    // end-of-day block measures the last tour from it.
                                                    satir.grBasSaat = tmpZaman;
                                                    satir.kimSicil = dt.Rows[k][6].ToString();
                                                    // trSaati is the slot text, and the points of this
                                                    // tour reuse yeniSaatler[aktifTurSira].
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                    // tipi is 1 for a start entry, which is where the
                                                    // backward walks stop.
                                                    satir.tipi = Convert.ToInt32(dt.Rows[k][4]);
                                                    // Unlike report 4, the distance is measured from the
                                                    // tolerance edge, not from the slot. With slot 10:00
                                                    // and tlrErk 5, a start at 09:50 gives (00:05); with
                                                    // tlrGec 5, a start at 10:12 gives (00:07).
                                                    if (tmpZaman < Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(-tlrErk))
                                                        satir.grBasHata = "Erken Tura Başlama (" + Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(-tlrErk).Subtract(tmpZaman).Hours.ToString().PadLeft(2, '0') +
                                                            ":" + Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(-tlrErk).Subtract(tmpZaman).Minutes.ToString().PadLeft(2, '0') + ")";
                                                    else if (tmpZaman > Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(tlrGec))
                                                        satir.grBasHata = "Geç Tura Başlama (" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(tlrGec)).Hours.ToString().PadLeft(2, '0') +
                                                            ":" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(tlrGec)).Minutes.ToString().PadLeft(2, '0') + ")";
                                                    else
                                                        satir.grBasHata = "";

                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    // The header fields describe the chosen range, tour,
                                                    // pen and people.
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    // The start entry is added with no tour length; a
                                                    // later start or the end-of-day block fills it in on
                                                    // the tour's last entry.
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                }
                                                else
                                                {
                                                    // The expected slot has no start near it, so it is
                                                    // reported as not toured before the start itself is
                                                    // placed.
                                                    cikilmayanTurSayisi++;
                                                    // The not-toured row is listed under the slot that
                                                    // was expected.
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    // kim holds the "not toured" text because no
                                                    // operator exists for this slot.
                                                    satir.kim = "Tura Çıkılmamış.";
                                                    satir.grBasSaat = Convert.ToDateTime("01.01.2000 00:00:00");
                                                    satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                    // tipi 0 is neither a point nor a start, so the
                                                    // backward walks pass over this row.
                                                    satir.tipi = 0;
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                    OrtakDegerler.lstKontrol.Add(satir);
                                                    tmpMainZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[0].Ticks);
                                                    for (int m = 0; m < turSaatleri.Count; m++)
                                                    {
                                                        altTurZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[m].Ticks);
                                                        if (altTurZaman < tmpMainZaman)
                                                        {
                                                            tmpMainZaman = altTurZaman;
                                                            enYakinSaatSira = m;
                                                        }
                                                    }
                                                    // Only the next slot is accepted. A start nearest a
                                                    // slot further ahead adds just one not-toured row
                                                    // and is not listed itself: with slot 0 expected and
                                                    // a start nearest slot 2, slot 0 is marked and the
                                                    // next start expects slot 1.
                                                    if (enYakinSaatSira == aktifTurSira + 1)
                                                    {
                                                        turBasKim = dt.Rows[k][8].ToString();
                                                        // A new entry is needed, because satir has already
                                                        // been added as the not-toured row.
                                                        satir = new Raporlancaklar();
                                                        satir.kim = dt.Rows[k][8].ToString();
                                                        satir.grBasSaat = tmpZaman;
                                                        satir.kimSicil = dt.Rows[k][6].ToString();
                                                        // The start is placed on the slot after the one that
                                                        // was missed.
                                                        satir.trSaati = yeniSaatler[aktifTurSira + 1];
                                                        satir.tipi = Convert.ToInt32(dt.Rows[k][4]);
                                                        // An empty string rather than an unset value, so the
                                                        // end-of-day check, which looks for an unset tour
                                                        // length on the last entry, does not take this start
                                                        // for an open tour.
                                                        satir.turSure = "";
                                                        if (tmpZaman < Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(-tlrErk))
                                                            satir.grBasHata = "Erken Tura Başlama (" + Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(-tlrErk).Subtract(tmpZaman).Hours.ToString().PadLeft(2, '0') +
                                                                ":" + Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(-tlrErk).Subtract(tmpZaman).Minutes.ToString().PadLeft(2, '0') + ")";
                                                        else if (tmpZaman > Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(tlrGec))
                                                            satir.grBasHata = "Geç Tura Başlama (" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(tlrGec)).Hours.ToString().PadLeft(2, '0') +
                                                                ":" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(tlrGec)).Minutes.ToString().PadLeft(2, '0') + ")";
                                                        else
                                                            satir.grBasHata = "";

                                                        satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                        satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                        satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                        satir.raporTur = cmbTur.Text;
                                                        if (cmbKalemNo.Text == "")
                                                            satir.raporKalem = "Tüm Kalemler";
                                                        else
                                                            satir.raporKalem = cmbKalemNo.Text;
                                                        satir.firmaAd = frmAd;
                                                        satir.kontolEden = kntEden;
                                                        if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                            satir.raporSecim = "Tüm Görevliler";
                                                        else
                                                        {
                                                            satir.raporSecim = "";
                                                            foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                            {
                                                                satir.raporSecim += secim.adi + ", ";
                                                            }
                                                            satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                        }
                                                        OrtakDegerler.lstRpr.Add(satir);
                                                        // Consumes the extra slot, so the next start expects
                                                        // the slot after it.
                                                        aktifTurSira++;
                                                    }
                                                }
                                            }
                                            #endregion

                                            #region NOKTALAR
                                            else if (dt.Rows[k][4].ToString() == "2")//Normal Nokta
                                            {
                                                // ikiler holds every point id read since the current
                                                // tour began. Each new read (the last id in it) is
                                                // checked against the ids before it.
                                                ikiler += dt.Rows[k][3].ToString() + ",";
                                                tekrarHata = false;
                                                // "A,B,A," splits into A, B, A and an empty entry.
                                                // Only the entry at Length − 2, the newest read, can
                                                // be flagged, so the third read is a repeat, while
                                                // in "A,A,B," the older duplicate is not flagged
                                                // again when B arrives.
                                                string[] okunanNoktaIdleri = ikiler.Split(',');
                                                Hashtable hshtbl = new Hashtable();
                                                for (int i = 0; i < okunanNoktaIdleri.Length; i++)
                                                {
                                                    // The indexer assignment, unlike Add, accepts a key
                                                    // that is already present, so older duplicates do
                                                    // not throw.
                                                    if (hshtbl.Contains(okunanNoktaIdleri[i]) && i == okunanNoktaIdleri.Length - 2)
                                                    {
                                                        tekrarHata = true;
                                                        satir.turAciklama += " Tekrar Hatası,";
                                                    }
                                                    else
                                                        hshtbl[okunanNoktaIdleri[i]] = string.Empty;
                                                }
                                                // turNoktaSira is the expected position in the point
                                                // table; repeats do not advance it.
                                                if (!tekrarHata)
                                                    turNoktaSira++;//SAATLERE UYGUNSA
                                                // The row before this point becomes the tour start;
                                                // it is the start row itself when nothing lies
                                                // between them.
                                                if (OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].tipi == 1)
                                                    turbasSaatTime = Convert.ToDateTime(dt.Rows[k - 1][2]);
                                                // LIKE with % on both sides also matches ids that
                                                // only contain this id.
                                                DataRow[] noktaSatirlari = dtTur.Select("TOMID like '%" + dt.Rows[k][3] + "%'");
                                                // No tour point contains this id, so the read is
                                                // foreign or out of tour.
                                                if (noktaSatirlari.Length < 1)
                                                {
                                                    if (dt.Rows[k][3].ToString() == "FFFFFFFF")//YABANCI CİSİM
                                                        satir.turAciklama += " Yabancı Cisim Dokundurulmuş,";
                                                    else
                                                        satir.turAciklama += " Tur Dışı Nokta,";
                                                    // Out-of-tour and foreign-object reads are listed
                                                    // under the current tour's name and slot.
                                                    satir.kim = turBasKim;
                                                    satir.tarih = Convert.ToDateTime(dt.Rows[k][2]);
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    satir.tipi = Convert.ToInt32(dt.Rows[k][4]);
                                                    // TomId is what the backward walks collect when they
                                                    // look for unvisited points.
                                                    satir.TomId = dt.Rows[k][3].ToString();
                                                    satir.kime = dt.Rows[k][7].ToString();
                                                    // rprSicil and kime come from the TomTanim lookups
                                                    // for this id.
                                                    satir.rprSicil = dt.Rows[k][6].ToString();
                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                    // Points outside the tour give back their step, so
                                                    // they do not shift the expected position.
                                                    turNoktaSira--;
                                                }
                                                else
                                                {
                                                    // An in-tour point: the listed name and Sicil come
                                                    // from the record's TomTanim lookups.
                                                    satir.rprSicil = dt.Rows[k][6].ToString();
                                                    satir.kime = dt.Rows[k][7].ToString();
                                                    satir.tarih = Convert.ToDateTime(dt.Rows[k][2]);
                                                    satir.kim = turBasKim;
                                                    // Points stay on the slot of the current tour.
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    // The expected point is the dtTur row at
                                                    // turNoktaSira−1, which is in Sira order. A point read
                                                    // before any start gives index −1 and ends the day
                                                    // in the catch.
                                                    if (dt.Rows[k][3].ToString() != dtTur.Rows[turNoktaSira - 1][0].ToString())
                                                    {
                                                        satir.turAciklama += " Sıra Hatası,";
                                                    }
                                                    // Step time from the row before, in the 0–59 minute
                                                    // part only. It is compared with the minute part of
                                                    // the point's limits.
                                                    tmpTime = Convert.ToDateTime(dt.Rows[k][2]).Subtract(Convert.ToDateTime(dt.Rows[k - 1][2])).Minutes;
                                                    if (tmpTime < Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][5]).Minute)
                                                    {
                                                        // A minimum of 5 and a step of 3 give (-00:02).
                                                        satir.turAciklama += " Noktalar arası süre az (-00:" + (Math.Abs(Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][5]).Minute - tmpTime)).ToString().PadLeft(2, '0') + "),";
                                                    }
                                                    else
                                                    {
                                                        if (tmpTime > Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][6]).Minute)
                                                        {
                                                            // A maximum of 10 and a step of 14 give ( 00:04).
                                                            satir.turAciklama += " Noktalar arası süre çok ( 00:" + (tmpTime - Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][6]).Minute).ToString().PadLeft(2, '0') + "),";
                                                        }
                                                    }
                                                    satir.tipi = Convert.ToInt32(dt.Rows[k][4]);
                                                    satir.TomId = dt.Rows[k][3].ToString();
                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    // Added with its notes; the tour length is set
                                                    // later, when the tour closes.
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                }
                                            }
                                            #endregion
                                            #region AÇIKLAMALAR
                                            else if (dt.Rows[k][4].ToString() == "3")//Nokta Açıklama
                                            {
                                                // A note row is attached to the most recent entry,
                                                // whatever its type.
                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].aciklama = dt.Rows[k][7].ToString();
                                            }
                                            #endregion
                                        }
                                        #region Son Tura Dokuman eklemesi
                                        // When the slots used (aktifTurSira is the last one) leave the
                                        // day's last slot unused, one "not toured" row is added
                                        // for it.
                                        if (aktifTurSira + 1 < turSaatleri.Count)
                                        {
                                            // With 5 slots and aktifTurSira at 2, slots 3 and 4
                                            // were never matched, but only slot 4, the last one,
                                            // gets a row here.
                                            satir = new Raporlancaklar();
                                            // trSaati is the day's final slot, the last entry of
                                            // yeniSaatler.
                                            satir.trSaati = yeniSaatler[yeniSaatler.Count - 1];
                                            satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                            satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                            satir.raporTur = cmbTur.Text;
                                            if (cmbKalemNo.Text == "")
                                                satir.raporKalem = "Tüm Kalemler";
                                            else
                                                satir.raporKalem = cmbKalemNo.Text;
                                            satir.firmaAd = frmAd;
                                            satir.kontolEden = kntEden;
                                            if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                satir.raporSecim = "Tüm Görevliler";
                                            else
                                            {
                                                satir.raporSecim = "";
                                                foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                {
                                                    satir.raporSecim += secim.adi + ", ";
                                                }
                                                satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                            }
                                            // kim holds the "not toured" text, the same as for
                                            // slots skipped during matching.
                                            satir.kim = "Tura Çıkılmamış.";
                                            satir.grBasSaat = Convert.ToDateTime("01.01.2000 00:00:00");
                                            satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                            OrtakDegerler.lstRpr.Add(satir);
                                            // Also goes to lstKontrol, like the other not-toured
                                            // entries.
                                            OrtakDegerler.lstKontrol.Add(satir);
                                        }
                                        #endregion
                                    }
                                }
                                catch (Exception hata)
                                {
                                    // The day's remaining rows are left out of the report: said so.
                                    MessageBox.Show("Rapor Hazırlanırken hata oluştu (" + tmYeniTarih.ToShortDateString() + ": " + hata.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // A last entry with no tour time means the final tour of the day
                                // was never closed by a later start, so it is closed here.
                                if (OrtakDegerler.lstRpr.Count > 0 && OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure == null) //EĞER 1 EKİP VARSA O ANA KADAR KOŞMUŞ DEĞİLSE KOŞMADIĞI NOKTALARI VE TUR SÜRESİNİ ALMASI İÇİN
                                {
                                    // Runs after every day, outside the day's try, so it also sees
                                    // the last entry of days that failed or had fewer than two
                                    // records.
                                    int SonGirenSira = OrtakDegerler.lstRpr.Count - 1;
                                    turSuresiDk = 0;
                                    // The fixed date means "no point time found yet". The walk
                                    // takes the newest point's time and stops at the start entry.
                                    altGrupTarih = Convert.ToDateTime("11.11.2011 11:11:11");
                                    while (true)
                                    {
                                        // Only the first point met going back, the newest one,
                                        // sets altGrupTarih; older points leave it alone.
                                        if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 2 && altGrupTarih == Convert.ToDateTime("11.11.2011 11:11:11"))
                                        {
                                            altGrupTarih = OrtakDegerler.lstRpr[SonGirenSira].tarih;
                                        }
                                        else if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 1)
                                        {
                                            // The tour length runs from the start time to the
                                            // latest point, in minutes.
                                            turSuresiDk = (int)altGrupTarih.Subtract(OrtakDegerler.lstRpr[SonGirenSira].grBasSaat).TotalMinutes;
                                            // The same limits as when a start closes a tour: the
                                            // minutes are parsed from schedule row 1.
                                            if (turSuresiDk < (Convert.ToInt32(dtSaat.Rows[1][5].ToString().Substring((dtSaat.Rows[1][5].ToString().IndexOf(' ') + 1), 2)) * 60) + Convert.ToInt32(dtSaat.Rows[1][5].ToString().Substring((dtSaat.Rows[1][5].ToString().IndexOf(':') + 1), 2)))
                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "Tur Süresi Az";
                                            else if (turSuresiDk > (Convert.ToInt32(dtSaat.Rows[1][6].ToString().Substring((dtSaat.Rows[1][6].ToString().IndexOf(' ') + 1), 2)) * 60) + Convert.ToInt32(dtSaat.Rows[1][6].ToString().Substring((dtSaat.Rows[1][6].ToString().IndexOf(':') + 1), 2)))
                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "Tur Süresi Fazla";
                                            else
                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "";
                                            // Written onto the newest entry, the tour's last
                                            // point.
                                            OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure = "Tur Süresi: " + (turSuresiDk / 60).ToString().PadLeft(2, '0') + ":" + (turSuresiDk % 60).ToString().PadLeft(2, '0');
                                            break;
                                        }
                                        // With no start entry in lstRpr the index goes below zero,
                                        // the exception reaches the empty catch of the whole case,
                                        // and later days are not processed.
                                        SonGirenSira--;
                                    }
                                    // A second walk over the same entries gathers the ids read
                                    // since the start.
                                    SonGirenSira = OrtakDegerler.lstRpr.Count - 1;
                                    gezilenTomIdler = "";
                                    while (true)
                                    {
                                        if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 2)
                                        {
                                            gezilenTomIdler += OrtakDegerler.lstRpr[SonGirenSira].TomId + ",";
                                        }
                                        else if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 1)
                                        {
                                            break;
                                        }
                                        SonGirenSira--;
                                    }
                                    foreach (DataRow item in dtTur.Rows)//GİRMEDİĞİ NOKTALAR
                                    {
                                        // A substring match on the comma list, as in the start-row
                                        // path.
                                        if (!gezilenTomIdler.Contains(item[0].ToString()))
                                        {
                                            Raporlancaklar lb = new Raporlancaklar();
                                            lb.kim = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kim;
                                            lb.grBasSaat = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].grBasSaat;
                                            lb.kimSicil = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kimSicil;
                                            lb.trSaati = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].trSaati;
                                            lb.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                            lb.tipi = 2;
                                            lb.kime = item[2].ToString();
                                            lb.rprSicil = item[1].ToString();
                                            lb.turAciklama += " Nokta Gezilmemiş,";
                                            lb.turSure = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure;
                                            // Here the tour-length note is also copied onto each
                                            // not-visited row.
                                            lb.turSureHata = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata;
                                            lb.kontolEden = kntEden;
                                            // Every not-visited row goes to both lstRpr and
                                            // lstKontrol.
                                            OrtakDegerler.lstRpr.Add(lb);
                                            OrtakDegerler.lstKontrol.Add(lb);
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    break;

                #endregion

                #region İSTATİSTİK RAPORU BUTONU SEÇİİLMİŞ İSE
                // Same matching as case 6, with each outcome also counted into ist. The per-day
                // counts go to lstIsta, which is cleared first.
                case 12:
                    OrtakDegerler.lstIsta.Clear();
                    #region TURLAR var
                    try
                    {
                        // The same slot building and matching as report 6; only the counting into
                        // ist and the lists used differ.
                        if (dtSaat.Rows.Count > 0)
                        {
                            gnFark = dtBitis.Value.Subtract(dtBaslangic.Value).Days;
                            for (int j = 0; j < gnFark + 1; j++)
                            {
                                tmYeniTarih = dtBaslangic.Value.AddDays(j);
                                #region TURLAR OLUŞTURULUYOR
                                try
                                {
                                    // yeniSaatler and the rollover flags restart each day, as in
                                    // report 6.
                                    yeniSaatler = new List<string>();
                                    atladi = false;
                                    gnDn = false;
                                    turArasiTs = Convert.ToDateTime(dtSaat.Rows[1][1]).Subtract(Convert.ToDateTime(dtSaat.Rows[0][1]));
                                    turArasi = (turArasiTs.Hours * 60) + turArasiTs.Minutes;
                                    yeniSaatler.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[0][1].ToString().Substring(11).Trim());
                                    for (int k = 1; k < dtSaat.Rows.Count; k++)
                                    {
                                        if ((Convert.ToDateTime(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim()).AddMinutes(turArasi).Date) > Convert.ToDateTime(yeniSaatler[k - 1]).Date)
                                        {
                                            atladi = true;
                                        }
                                        if (!atladi)
                                        {
                                            yeniSaatler.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim());
                                        }
                                        else
                                        {
                                            if (gnDn)
                                            {
                                                yeniSaatler.Add(tmYeniTarih.AddDays(1).ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim());
                                            }
                                            else
                                            {
                                                gnDn = true;
                                                yeniSaatler.Add(tmYeniTarih.ToShortDateString() + " " + dtSaat.Rows[k][1].ToString().Substring(11).Trim());
                                            }
                                        }
                                    }
                                    // The same day window as report 6: one gap before the first
                                    // slot to one gap after the last.
                                    da = new OleDbDataAdapter("select VeriID,KalemNo,VeriTarih,TOMID,TipID,Kimin,(select Sicil From TomTanim where TomID=KalemVerileri.TomID)," +
                                    "(select Ad From TomTanim where TomID=KalemVerileri.TomID),(select Ad From TomTanim where TomID=KalemVerileri.Kimin) from KalemVerileri where VeriTarih between #" +
                                    TarihCevir(Convert.ToDateTime(yeniSaatler[0]).AddMinutes(-turArasi)) +
                                    Convert.ToDateTime(yeniSaatler[0]).AddMinutes(-turArasi).ToString().Substring(yeniSaatler[0].IndexOf(' ')) + "# and #" +
                                    TarihCevir(Convert.ToDateTime(yeniSaatler[yeniSaatler.Count - 1]).AddMinutes(turArasi)) +
                                    Convert.ToDateTime(yeniSaatler[yeniSaatler.Count - 1]).AddMinutes(turArasi).ToString().Substring(yeniSaatler[yeniSaatler.Count - 1].IndexOf(' ')) + "# order by VeriTarih", con);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    // Days with fewer than two records get no counter set, so
                                    // lstIsta can have fewer entries than there are days in the
                                    // range.
                                    if (dt.Rows.Count > 1)
                                    {
                                        enYakinSaatSira = 0;
                                        turSuresiDk = 0;
                                        turNoktaSira = 0;
                                        aktifTurSira = -1;
                                        cikilmayanTurSayisi = 0;
                                        turSaatleri = new List<DateTime>();
                                        altTurZaman = 0;
                                        turBasKim = "";
                                        turbasSaatTime = new DateTime();
                                        turzaman = new DateTime();
                                        foreach (string item in yeniSaatler)
                                        {
                                            turSaatleri.Add(Convert.ToDateTime(item));
                                        }
                                        // A new counter set is made for every day that has at
                                        // least two records.
                                        ist = new Istatistikler();
                                        // Added before any counting; the counts made later go to
                                        // the same object, so lstIsta sees them.
                                        OrtakDegerler.lstIsta.Add(ist);
                                        for (int k = 0; k < dt.Rows.Count; k++)
                                        {
                                            satir = new Raporlancaklar();
                                            #region TOURDAKİLER
                                            if (dt.Rows[k][4].ToString() == "1")//Tur Başlama Demeti
                                            {
                                                try
                                                {
                                                    ikiler = "";
                                                    if (OrtakDegerler.lstRpr.Count > 0)
                                                    {
                                                        turSuresiDk = 0;
                                                        if (OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].tipi == 2) //NOKTALARA GİRERSE
                                                        {
                                                            if (!(OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turAciklama + "").Contains("Yabancı Cisim Dokundurulmuş") && !(OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turAciklama + "").Contains("Tur Dışı Nokta"))
                                                                turzaman = Convert.ToDateTime(dt.Rows[k - 1][2]);
                                                            else
                                                                turzaman = Convert.ToDateTime(dt.Rows[k - 2][2]);
                                                            turSuresiDk = (int)turzaman.Subtract(turbasSaatTime).TotalMinutes;
                                                            if (turSuresiDk < (Convert.ToInt32(dtSaat.Rows[1][5].ToString().Substring((dtSaat.Rows[1][5].ToString().IndexOf(' ') + 1), 2)) * 60) + Convert.ToInt32(dtSaat.Rows[1][5].ToString().Substring((dtSaat.Rows[1][5].ToString().IndexOf(':') + 1), 2)))
                                                            {
                                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "Tur Süresi Az";
                                                                // Counted only when a start closes a tour; tours
                                                                // closed by the end-of-day block are not counted
                                                                // here.
                                                                ist.turSureEksik += 1;
                                                            }
                                                            else if (turSuresiDk > (Convert.ToInt32(dtSaat.Rows[1][6].ToString().Substring((dtSaat.Rows[1][6].ToString().IndexOf(' ') + 1), 2)) * 60) + Convert.ToInt32(dtSaat.Rows[1][6].ToString().Substring((dtSaat.Rows[1][6].ToString().IndexOf(':') + 1), 2)))
                                                            {
                                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "Tur Süresi Fazla";
                                                                // Counts tours that ran longer than the maximum.
                                                                ist.turSureFazla += 1;
                                                            }
                                                            else
                                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSureHata = "";
                                                            OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure = "Tur Süresi: " + (turSuresiDk / 60).ToString().PadLeft(2, '0') +
                                                                    ":" + (turSuresiDk % 60).ToString().PadLeft(2, '0');
                                                            turbasSaatTime = Convert.ToDateTime(dt.Rows[k][2]); //YENİ BİR TUR BAŞLAYACAĞI ZAMAN KULLANILIYOR
                                                            int SonGirenSira = OrtakDegerler.lstRpr.Count - 1;
                                                            gezilenTomIdler = "";
                                                            while (true)
                                                            {
                                                                if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 2)
                                                                {
                                                                    gezilenTomIdler += OrtakDegerler.lstRpr[SonGirenSira].TomId + ",";
                                                                }
                                                                else if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 1)
                                                                {
                                                                    break;
                                                                }
                                                                SonGirenSira--;
                                                            }
                                                            foreach (DataRow item in dtTur.Rows)//GİRMEDİĞİ NOKTALAR
                                                            {
                                                                if (!gezilenTomIdler.Contains(item[0].ToString()))
                                                                {
                                                                    Raporlancaklar lb = new Raporlancaklar();
                                                                    lb.kim = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kim;
                                                                    lb.grBasSaat = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].grBasSaat;
                                                                    lb.kimSicil = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kimSicil;
                                                                    lb.trSaati = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].trSaati;
                                                                    lb.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                                    lb.tipi = 2;
                                                                    lb.kime = item[2].ToString();
                                                                    lb.rprSicil = item[1].ToString();
                                                                    lb.turAciklama += " Nokta Gezilmemiş,";
                                                                    lb.turSure = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure;
                                                                    OrtakDegerler.lstRpr.Add(lb);
                                                                    // Each not-visited point of a tour closed by a start
                                                                    // is counted; in this report these rows go to lstRpr
                                                                    // only.
                                                                    ist.noktaUnKontrol += 1;
                                                                }
                                                            }
                                                        }
                                                        else
                                                            turbasSaatTime = Convert.ToDateTime(dt.Rows[k - 1][2]);
                                                    }
                                                }
                                                catch
                                                { }

                                                //TURUN ZAMAN FARKI NE ALTTAKİ DİZİADLARIYLA UYUŞUYORSA ONU KURALIM
                                                turSuresiDk = 0;
                                                turNoktaSira = 0;
                                                aktifTurSira += 1;//SAATLERE GÖRE İLERLER
                                                enYakinSaatSira = 0;
                                                tmpZaman = Convert.ToDateTime(dt.Rows[k][2]);
                                                tmpMainZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[0].Ticks);
                                                for (int m = 0; m < turSaatleri.Count; m++)
                                                {
                                                    altTurZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[m].Ticks);
                                                    if (altTurZaman < tmpMainZaman)
                                                    {
                                                        tmpMainZaman = altTurZaman;
                                                        enYakinSaatSira = m;
                                                    }
                                                }
                                                if (enYakinSaatSira == aktifTurSira)
                                                {
                                                    turBasKim = dt.Rows[k][8].ToString();
                                                    satir.kim = dt.Rows[k][8].ToString();
                                                    satir.grBasSaat = tmpZaman;
                                                    satir.kimSicil = dt.Rows[k][6].ToString();
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                    satir.tipi = Convert.ToInt32(dt.Rows[k][4]);

                                                    if (tmpZaman < Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(-tlrErk))
                                                    {
                                                        satir.grBasHata = "Erken Tura Başlama (" + Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(-tlrErk).Subtract(tmpZaman).Hours.ToString().PadLeft(2, '0') +
                                                            ":" + Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(-tlrErk).Subtract(tmpZaman).Minutes.ToString().PadLeft(2, '0') + ")";
                                                        // Every start that is matched to a slot counts in
                                                        // exactly one of turErken, turGec and
                                                        // turBaslangicNormal.
                                                        ist.turErken += 1;
                                                    }
                                                    else if (tmpZaman > Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(tlrGec))
                                                    {
                                                        satir.grBasHata = "Geç Tura Başlama (" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(tlrGec)).Hours.ToString().PadLeft(2, '0') +
                                                            ":" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira]).AddMinutes(tlrGec)).Minutes.ToString().PadLeft(2, '0') + ")";
                                                        ist.turGec += 1;
                                                    }
                                                    else
                                                    {
                                                        satir.grBasHata = "";
                                                        ist.turBaslangicNormal += 1;
                                                    }

                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                }
                                                else
                                                {
                                                    cikilmayanTurSayisi++;
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    satir.kim = "Tura Çıkılmamış.";
                                                    satir.grBasSaat = Convert.ToDateTime("01.01.2000 00:00:00");
                                                    satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                    satir.tipi = 0;
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                    // One count per slot marked not toured during
                                                    // matching.
                                                    ist.turDolasilmayan += 1;
                                                    tmpMainZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[0].Ticks);
                                                    for (int m = 0; m < turSaatleri.Count; m++)
                                                    {
                                                        altTurZaman = Math.Abs(tmpZaman.Ticks - turSaatleri[m].Ticks);
                                                        if (altTurZaman < tmpMainZaman)
                                                        {
                                                            tmpMainZaman = altTurZaman;
                                                            enYakinSaatSira = m;
                                                        }
                                                    }
                                                    if (enYakinSaatSira == aktifTurSira + 1)
                                                    {
                                                        turBasKim = dt.Rows[k][8].ToString();
                                                        satir = new Raporlancaklar();
                                                        satir.kim = dt.Rows[k][8].ToString();
                                                        satir.grBasSaat = tmpZaman;
                                                        satir.kimSicil = dt.Rows[k][6].ToString();
                                                        satir.trSaati = yeniSaatler[aktifTurSira + 1];
                                                        satir.tipi = Convert.ToInt32(dt.Rows[k][4]);
                                                        satir.turSure = "";
                                                        if (tmpZaman < Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(-tlrErk))
                                                        {
                                                            satir.grBasHata = "Erken Tura Başlama (" + Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(-tlrErk).Subtract(tmpZaman).Hours.ToString().PadLeft(2, '0') +
                                                                ":" + Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(-tlrErk).Subtract(tmpZaman).Minutes.ToString().PadLeft(2, '0') + ")";
                                                            ist.turErken += 1;
                                                        }
                                                        else if (tmpZaman > Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(tlrGec))
                                                        {
                                                            satir.grBasHata = "Geç Tura Başlama (" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(tlrGec)).Hours.ToString().PadLeft(2, '0') +
                                                                ":" + tmpZaman.Subtract(Convert.ToDateTime(yeniSaatler[aktifTurSira + 1]).AddMinutes(tlrGec)).Minutes.ToString().PadLeft(2, '0') + ")";
                                                            ist.turGec += 1;
                                                        }
                                                        else
                                                        {
                                                            satir.grBasHata = "";
                                                            ist.turBaslangicNormal += 1;
                                                        }
                                                        satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                                        satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                        satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                        satir.raporTur = cmbTur.Text;
                                                        if (cmbKalemNo.Text == "")
                                                            satir.raporKalem = "Tüm Kalemler";
                                                        else
                                                            satir.raporKalem = cmbKalemNo.Text;
                                                        satir.firmaAd = frmAd;
                                                        satir.kontolEden = kntEden;
                                                        if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                            satir.raporSecim = "Tüm Görevliler";
                                                        else
                                                        {
                                                            satir.raporSecim = "";
                                                            foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                            {
                                                                satir.raporSecim += secim.adi + ", ";
                                                            }
                                                            satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                        }
                                                        OrtakDegerler.lstRpr.Add(satir);
                                                        aktifTurSira++;
                                                    }
                                                }
                                            }
                                            #endregion
                                            #region NOKTALAR
                                            else if (dt.Rows[k][4].ToString() == "2")//Normal Nokta
                                            {
                                                // Every point read counts first; repeats, foreign
                                                // objects and out-of-tour points take the count back
                                                // off.
                                                ist.noktaKontol += 1;
                                                ikiler += dt.Rows[k][3].ToString() + ",";
                                                tekrarHata = false;
                                                string[] okunanNoktaIdleri = ikiler.Split(',');
                                                Hashtable hshtbl = new Hashtable();
                                                for (int i = 0; i < okunanNoktaIdleri.Length; i++)
                                                {
                                                    if (hshtbl.Contains(okunanNoktaIdleri[i]) && i == okunanNoktaIdleri.Length - 2)
                                                    {
                                                        tekrarHata = true;
                                                        satir.turAciklama += " Tekrar Hatası,";
                                                        // A repeat moves the read from noktaKontol to
                                                        // noktaTekrar.
                                                        ist.noktaTekrar += 1;
                                                        ist.noktaKontol -= 1;
                                                    }
                                                    else
                                                        hshtbl[okunanNoktaIdleri[i]] = string.Empty;
                                                }
                                                if (!tekrarHata)
                                                    turNoktaSira++;//SAATLERE UYGUNSA
                                                if (OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].tipi == 1)
                                                    turbasSaatTime = Convert.ToDateTime(dt.Rows[k - 1][2]);
                                                DataRow[] noktaSatirlari = dtTur.Select("TOMID like '%" + dt.Rows[k][3] + "%'");
                                                if (noktaSatirlari.Length < 1)
                                                {
                                                    if (dt.Rows[k][3].ToString() == "FFFFFFFF")//YABANCI CİSİM
                                                    {
                                                        satir.turAciklama += " Yabancı Cisim Dokundurulmuş,";
                                                        ist.yabanci += 1;
                                                        // Foreign-object reads move from noktaKontol to
                                                        // yabanci.
                                                        ist.noktaKontol -= 1;
                                                    }
                                                    else
                                                    {
                                                        satir.turAciklama += " Tur Dışı Nokta,";
                                                        // Out-of-tour reads move from noktaKontol to
                                                        // noktaUnTur.
                                                        ist.noktaUnTur += 1;
                                                        ist.noktaKontol -= 1;
                                                    }
                                                    satir.kim = turBasKim;
                                                    satir.tarih = Convert.ToDateTime(dt.Rows[k][2]);
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    satir.tipi = Convert.ToInt32(dt.Rows[k][4]);
                                                    satir.TomId = dt.Rows[k][3].ToString();
                                                    satir.kime = dt.Rows[k][7].ToString();
                                                    satir.rprSicil = dt.Rows[k][6].ToString();
                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                    turNoktaSira--;
                                                }
                                                else
                                                {
                                                    satir.rprSicil = dt.Rows[k][6].ToString();
                                                    satir.kime = dt.Rows[k][7].ToString();
                                                    satir.tarih = Convert.ToDateTime(dt.Rows[k][2]);
                                                    satir.kim = turBasKim;
                                                    satir.trSaati = yeniSaatler[aktifTurSira];
                                                    if (dt.Rows[k][3].ToString() != dtTur.Rows[turNoktaSira - 1][0].ToString())
                                                    {
                                                        satir.turAciklama += " Sıra Hatası,";
                                                        // Order errors are counted, but the read stays in
                                                        // noktaKontol.
                                                        ist.noktaSira += 1;
                                                    }
                                                    tmpTime = Convert.ToDateTime(dt.Rows[k][2]).Subtract(Convert.ToDateTime(dt.Rows[k - 1][2])).Minutes;
                                                    if (tmpTime < Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][5]).Minute)
                                                    {
                                                        satir.turAciklama += " Noktalar arası süre az (-00:" + (Math.Abs(Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][5]).Minute - tmpTime)).ToString().PadLeft(2, '0') + "),";
                                                        // Steps below the point's minimum minute count as
                                                        // noktaErken.
                                                        ist.noktaErken += 1;
                                                    }
                                                    else
                                                    {
                                                        if (tmpTime > Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][6]).Minute)
                                                        {
                                                            satir.turAciklama += " Noktalar arası süre çok ( 00:" + (tmpTime - Convert.ToDateTime(dtTur.Rows[turNoktaSira - 1][6]).Minute).ToString().PadLeft(2, '0') + "),";
                                                            // Steps above the point's maximum minute count as
                                                            // noktaGeç.
                                                            ist.noktaGeç += 1;
                                                        }
                                                    }
                                                    satir.tipi = Convert.ToInt32(dt.Rows[k][4]);
                                                    satir.TomId = dt.Rows[k][3].ToString();
                                                    satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                                    satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                                    satir.raporTur = cmbTur.Text;
                                                    if (cmbKalemNo.Text == "")
                                                        satir.raporKalem = "Tüm Kalemler";
                                                    else
                                                        satir.raporKalem = cmbKalemNo.Text;
                                                    satir.firmaAd = frmAd;
                                                    satir.kontolEden = kntEden;
                                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                        satir.raporSecim = "Tüm Görevliler";
                                                    else
                                                    {
                                                        satir.raporSecim = "";
                                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                        {
                                                            satir.raporSecim += secim.adi + ", ";
                                                        }
                                                        satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                                    }
                                                    OrtakDegerler.lstRpr.Add(satir);
                                                }
                                            }
                                            #endregion
                                            #region AÇIKLAMALAR
                                            else if (dt.Rows[k][4].ToString() == "3")//Nokta Açıklama
                                            {
                                                // The note replaces the aciklama of the newest
                                                // entry, as in report 6.
                                                OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].aciklama = dt.Rows[k][7].ToString();
                                            }
                                            #endregion
                                        }
                                        #region Son Tura Dokuman eklemesi
                                        if (aktifTurSira + 1 < turSaatleri.Count)
                                        {
                                            satir = new Raporlancaklar();
                                            satir.trSaati = yeniSaatler[yeniSaatler.Count - 1];
                                            satir.secimBasTarih = dtBaslangic.Value.ToShortDateString();
                                            satir.secimBitTarih = dtBitis.Value.ToShortDateString();
                                            satir.raporTur = cmbTur.Text;
                                            if (cmbKalemNo.Text == "")
                                                satir.raporKalem = "Tüm Kalemler";
                                            else
                                                satir.raporKalem = cmbKalemNo.Text;
                                            satir.firmaAd = frmAd;
                                            satir.kontolEden = kntEden;
                                            if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                                satir.raporSecim = "Tüm Görevliler";
                                            else
                                            {
                                                satir.raporSecim = "";
                                                foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                                {
                                                    satir.raporSecim += secim.adi + ", ";
                                                }
                                                satir.raporSecim = satir.raporSecim.Remove(satir.raporSecim.Length - 2, 2);
                                            }
                                            satir.kim = "Tura Çıkılmamış.";
                                            satir.grBasSaat = Convert.ToDateTime("01.01.2000 00:00:00");
                                            satir.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                            OrtakDegerler.lstRpr.Add(satir);
                                            // The not-toured row for the last slot is counted like
                                            // the other not-toured slots.
                                            ist.turDolasilmayan += 1;
                                        }
                                        #endregion
                                    }
                                }
                                catch (Exception hata)
                                {
                                    // After an error the day's ist stays in lstIsta with the
                                    // counts made so far.
                                    MessageBox.Show("Rapor Hazırlanırken hata oluştu (" + tmYeniTarih.ToShortDateString() + ": " + hata.Message + ")", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // In this report the end-of-day closing sets the tour length but
                                // adds no length note and no length count.
                                if (OrtakDegerler.lstRpr.Count > 0 && OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure == null) //EĞER 1 EKİP VARSA O ANA KADAR KOŞMUŞ DEĞİLSE KOŞMADIĞI NOKTALARI VE TUR SÜRESİNİ ALMASI İÇİN
                                {
                                    int SonGirenSira = OrtakDegerler.lstRpr.Count - 1;
                                    turSuresiDk = 0;
                                    altGrupTarih = Convert.ToDateTime("11.11.2011 11:11:11");
                                    while (true)
                                    {
                                        if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 2 && altGrupTarih == Convert.ToDateTime("11.11.2011 11:11:11"))
                                        {
                                            altGrupTarih = OrtakDegerler.lstRpr[SonGirenSira].tarih;
                                        }
                                        else if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 1)
                                        {
                                            // The tour length runs from the start entry's time to
                                            // the newest point.
                                            turSuresiDk = (int)altGrupTarih.Subtract(OrtakDegerler.lstRpr[SonGirenSira].grBasSaat).TotalMinutes;
                                            OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure = "Tur Süresi: " + (turSuresiDk / 60).ToString().PadLeft(2, '0') + ":" + (turSuresiDk % 60).ToString().PadLeft(2, '0');
                                            break;
                                        }
                                        SonGirenSira--;
                                    }
                                    SonGirenSira = OrtakDegerler.lstRpr.Count - 1;
                                    gezilenTomIdler = "";
                                    while (true)
                                    {
                                        if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 2)
                                        {
                                            gezilenTomIdler += OrtakDegerler.lstRpr[SonGirenSira].TomId + ",";
                                        }
                                        else if (OrtakDegerler.lstRpr[SonGirenSira].tipi == 1)
                                        {
                                            break;
                                        }
                                        SonGirenSira--;
                                    }
                                    foreach (DataRow item in dtTur.Rows)//GİRMEDİĞİ NOKTALAR
                                    {
                                        if (!gezilenTomIdler.Contains(item[0].ToString()))
                                        {
                                            Raporlancaklar lb = new Raporlancaklar();
                                            lb.kim = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kim;
                                            lb.grBasSaat = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].grBasSaat;
                                            lb.kimSicil = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].kimSicil;
                                            lb.trSaati = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].trSaati;
                                            lb.tarih = Convert.ToDateTime("01.01.2000 00:00:00");
                                            lb.tipi = 2;
                                            lb.kime = item[2].ToString();
                                            lb.rprSicil = item[1].ToString();
                                            lb.turAciklama += " Nokta Gezilmemiş,";
                                            lb.turSure = OrtakDegerler.lstRpr[OrtakDegerler.lstRpr.Count - 1].turSure;
                                            // The header fields of ist are set only when an
                                            // unvisited point is found on this pass.
                                            ist.raporBasTarih = dtBaslangic.Value.ToShortDateString();
                                            ist.raporBitTarih = dtBitis.Value.ToShortDateString();
                                            ist.firmaAd = frmAd;
                                            ist.kontrolEden = kntEden;
                                            ist.turAd = cmbTur.Text;
                                            OrtakDegerler.lstRpr.Add(lb);
                                            // If this day made no new ist, these counts and header
                                            // fields go to the object made for an earlier day.
                                            ist.noktaUnKontrol += 1;
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    break;

                #endregion
                #region TARİH-PLAKA BUTONU SEÇİİLMİŞ İSE
                // Date–plate report: each vehicle gate row is paired by plate. A row of a plate with
                // no open trip creates a record with exit data, and the next row for the same plate
                // fills in return data on that record.
                case 7:
                    // Columns used: 0 time, 1 Sicil, 2 plate, 3 direction, 4 driver, 5 km, 6
                    // route, 7 pen number, 8 firm, 9 checker, 10 record type.
                    if (dt.Rows.Count > 0)
                    {
                        yeniPlaka = true;
                        arcCnt = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // The plate in column 2 is the key that links an exit row to its
                            // return row.
                            objToFind = new IDToFind(dt.Rows[i][2].ToString());
                            gcPlaka = dt.Rows[i][2].ToString();
                            // Only vehicle gate rows (type 4) are paired; all other rows are
                            // skipped.
                            if (dt.Rows[i][10].ToString() == "4")//Araç Giriş
                            {
                                // FindLast returns the newest record with this plate, or null when
                                // the plate has not been seen yet; its return is filled in only while
                                // it has none (girisKalemNo −1), else a new trip begins.
                                if ((arcBul = OrtakDegerler.lstArac.FindLast(new Predicate<AracVerileri>(objToFind.FindById))) != null && arcBul.girisKalemNo == -1)
                                {
                                    // The return time is taken from this row.
                                    arcBul.girisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                    // A missing km is stored as 0.
                                    if (!(dt.Rows[i][5] == DBNull.Value))
                                        arcBul.girisKm = Convert.ToInt32(dt.Rows[i][5]);
                                    else
                                        arcBul.girisKm = 0;
                                    // An empty pen column stores 0 rather than leaving −1.
                                    if (dt.Rows[i][7].ToString() != "")//Kalem No eğer araç girişi ile kalem 
                                        arcBul.girisKalemNo = Convert.ToInt32(dt.Rows[i][7]);//verisi eşleşmiyorsa..
                                    else
                                        arcBul.girisKalemNo = 0;
                                    if (!(dt.Rows[i][5] == DBNull.Value))
                                        arcBul.kmFark = (Convert.ToInt32(dt.Rows[i][5]) - arcBul.cikisKm).ToString();
                                    else
                                        arcBul.kmFark = "";
                                    // Time away, measured from the exit time stored on the record.
                                    tsArac = Convert.ToDateTime(dt.Rows[i][0]).Subtract(arcBul.cikisZamani);
                                    // Whole days are folded into hours: 1 day 3 h 5 min gives
                                    // "27:05".
                                    gunSaat = tsArac.Days > 0 ? 24 * tsArac.Days : 0;
                                    arcBul.sure = (gunSaat + tsArac.Hours).ToString().PadLeft(2, '0') + ":" + tsArac.Minutes.ToString().PadLeft(2, '0');
                                    // gcArcNokta is not set in this method, so it holds whatever
                                    // value it had before the call.
                                    arcBul.girisNokta = gcArcNokta;
                                    yeniPlaka = false;//Araç var demek. 
                                    arcCnt++;
                                }
                                else
                                {
                                    // The first row of a plate, or a row that follows its last
                                    // closed trip, opens a new trip whatever its direction column
                                    // says.
                                    arc = new AracVerileri();
                                    gunSaat = 0;
                                    gcPlaka = dt.Rows[i][2].ToString();
                                    arc.Sicil = dt.Rows[i][1].ToString();
                                    arc.plaka = dt.Rows[i][2].ToString();
                                    // The direction is kept as read; it does not decide whether
                                    // the row opens or closes a trip in this report.
                                    arc.Yon = Convert.ToBoolean(dt.Rows[i][3]);
                                    arc.SoforAd = dt.Rows[i][4].ToString();
                                    arc.GuzergahAd = dt.Rows[i][6].ToString();
                                    if (!(dt.Rows[i][5] == DBNull.Value))
                                        arc.cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                    else
                                        arc.cikisKm = 0;
                                    // Exit data comes from this row, and the return fields get
                                    // placeholders until a later row fills them.
                                    arc.cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                    if (dt.Rows[i][7].ToString() == "")//Kalem No eğer araç girişi ile kalem 
                                        arc.cikisKalemNo = 0;
                                    else
                                        arc.cikisKalemNo = Convert.ToInt32(dt.Rows[i][7]);//verisi eşleşmiyorsa..
                                    // −1 marks a record whose return has not been read yet.
                                    arc.girisKalemNo = -1;
                                    arc.girisKm = 0;
                                    // A placeholder return time, the fixed sentinel date used
                                    // across these reports.
                                    arc.girisZamani = Convert.ToDateTime("01.01.2000 00:00:00");
                                    arc.kmFark = "";
                                    arc.sure = "";
                                    arc.firmaAd = dt.Rows[i][8].ToString();
                                    arc.kontrolEden = dt.Rows[i][9].ToString();
                                    arc.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                    arc.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                    if (cmbKalemNo.Text == "")
                                        arc.raporKalem = "Tüm Kalemler";
                                    else
                                        arc.raporKalem = cmbKalemNo.Text;
                                    // The header reads as all vehicles when nothing is chosen,
                                    // otherwise it lists the chosen names joined with commas.
                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                        arc.raporSecim = "Tüm Araçlar";
                                    else
                                    {
                                        arc.raporSecim = "";
                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                        {
                                            arc.raporSecim += secim.adi + ", ";
                                        }
                                        arc.raporSecim = arc.raporSecim.Remove(arc.raporSecim.Length - 2, 2);
                                    }
                                    // Appended to lstArac, which this method never clears.
                                    OrtakDegerler.lstArac.Add(arc);
                                    arcCnt = 0;
                                    yeniPlaka = true;//Araç yok demek. 
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region ARAÇ-ŞÖFÖR BUTONU SEÇİİLMİŞ İSE
                // Only gate rows whose direction column is true create records. A following type
                // "2" row sets the point name on the newest record, but only while that record's
                // Yon is true.
                case 8:
                    // The same column layout as report 7.
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i][10].ToString() == "4")//Araç Giriş
                            {
                                // The direction column is compared as text with "True", which is
                                // how a boolean true prints.
                                if (dt.Rows[i][3].ToString() == "True")
                                {
                                    arc = new AracVerileri();
                                    gunSaat = 0;
                                    arc.Yon = true;
                                    arc.Sicil = dt.Rows[i][1].ToString();
                                    arc.plaka = dt.Rows[i][2].ToString();
                                    arc.SoforAd = dt.Rows[i][4].ToString();
                                    arc.GuzergahAd = dt.Rows[i][6].ToString();
                                    // When the km column is empty, girisKm is not assigned and
                                    // keeps the value the new object starts with.
                                    if (!(dt.Rows[i][5] == DBNull.Value))
                                        arc.girisKm = Convert.ToInt32(dt.Rows[i][5]);
                                    // The gate time is stored as the entry time.
                                    arc.girisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                    if (dt.Rows[i][7].ToString() == "")//Kalem No eğer araç girişi ile kalem 
                                        arc.KalemNo = 0;
                                    else
                                        arc.KalemNo = Convert.ToInt32(dt.Rows[i][7]);//verisi eşleşmiyorsa..
                                    arc.firmaAd = dt.Rows[i][8].ToString();
                                    arc.kontrolEden = dt.Rows[i][9].ToString();
                                    arc.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                    arc.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                        arc.raporSecim = "Tüm Araçlar";
                                    else
                                    {
                                        arc.raporSecim = "";
                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                        {
                                            arc.raporSecim += secim.adi + ", ";
                                        }
                                        arc.raporSecim = arc.raporSecim.Remove(arc.raporSecim.Length - 2, 2);
                                    }
                                    if (cmbKalemNo.Text == "")
                                        arc.raporKalem = "Tüm Kalemler";
                                    else
                                        arc.raporKalem = cmbKalemNo.Text;
                                    // Each true-direction gate row becomes its own record; rows
                                    // are not paired in this report.
                                    OrtakDegerler.lstArac.Add(arc);
                                }
                            }
                            else
                            {
                                // Type 2 rows that follow a true-direction record write their
                                // column 2 text into cikisNokta; a later such row overwrites an
                                // earlier one.
                                if (OrtakDegerler.lstArac.Count > 0 && dt.Rows[i][10].ToString() == "2" && OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].Yon)
                                {
                                    OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisNokta = dt.Rows[i][2].ToString();
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region ARAÇ-ŞÖFÖR BUTONU SEÇİİLMİŞ İSE
                // Mirror of case 8 for rows whose direction is false.
                case 9:
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i][10].ToString() == "4")//Araç Giriş
                            {
                                // Only rows whose direction prints as "False" create records here.
                                if (dt.Rows[i][3].ToString() == "False")
                                {
                                    arc = new AracVerileri();
                                    gunSaat = 0;
                                    arc.Sicil = dt.Rows[i][1].ToString();
                                    arc.plaka = dt.Rows[i][2].ToString();
                                    arc.SoforAd = dt.Rows[i][4].ToString();
                                    arc.GuzergahAd = dt.Rows[i][6].ToString();
                                    // Exit km and exit time are filled here instead of the entry
                                    // values.
                                    if (!(dt.Rows[i][5] == DBNull.Value))
                                        arc.cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                    arc.cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                    if (dt.Rows[i][7].ToString() == "")//Kalem No eğer araç girişi ile kalem 
                                        arc.KalemNo = 0;
                                    else
                                        arc.KalemNo = Convert.ToInt32(dt.Rows[i][7]);//verisi eşleşmiyorsa..
                                    arc.firmaAd = dt.Rows[i][8].ToString();
                                    arc.kontrolEden = dt.Rows[i][9].ToString();
                                    arc.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                    arc.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                        arc.raporSecim = "Tüm Araçlar";
                                    else
                                    {
                                        arc.raporSecim = "";
                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                        {
                                            arc.raporSecim += secim.adi + ", ";
                                        }
                                        arc.raporSecim = arc.raporSecim.Remove(arc.raporSecim.Length - 2, 2);
                                    }
                                    if (cmbKalemNo.Text == "")
                                        arc.raporKalem = "Tüm Kalemler";
                                    else
                                        arc.raporKalem = cmbKalemNo.Text;
                                    // Each false-direction gate row becomes its own record,
                                    // without pairing.
                                    OrtakDegerler.lstArac.Add(arc);
                                }
                            }
                            else
                            {
                                // Type 2 rows set cikisNokta on the newest record while its
                                // direction is false.
                                if (OrtakDegerler.lstArac.Count > 0 && (dt.Rows[i][10].ToString() == "2" && OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].Yon == false))
                                {
                                    OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisNokta = dt.Rows[i][2].ToString();
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region ŞÖFÖR RAPORU BUTONU SEÇİİLMİŞ İSE
                case 10:
                    // Columns: 0 time, 1 direction, 3 route, 4 plate, 5 km, 6 Sicil, 7 driver, 8
                    // firm, 9 checker, 10 pen number. Only consecutive rows of the same plate are
                    // paired, so the pairing follows the query's row order.
                    if (dt.Rows.Count > 0)
                    {
                        arcCnt = 0;
                        // sfrCnt counts the rows handled, so the first row never compares against
                        // a record left in lstArac by an earlier call.
                        sfrCnt = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // A new object is made for every row but is added only when the row
                            // opens a record.
                            arc = new AracVerileri();
                            // Consecutive rows with the same plate are paired. arcCnt counts
                            // repeats since the plate changed: odd values complete the open
                            // record, even values start a new one.
                            if ((sfrCnt > 0 && OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].plaka == dt.Rows[i][4].ToString()))//aynı plaka var mı kontrol ediyor
                            {
                                yeniPlaka = false;
                                arcCnt++;
                            }
                            else
                            {
                                arcCnt = 0;
                                yeniPlaka = true;
                            }
                            if (yeniPlaka)
                            {
                                gunSaat = 0;
                                arc.Sicil = dt.Rows[i][6].ToString();
                                arc.plaka = dt.Rows[i][4].ToString();
                                arc.SoforAd = dt.Rows[i][7].ToString();
                                arc.Yon = Convert.ToBoolean(dt.Rows[i][1]);
                                arc.GuzergahAd = dt.Rows[i][3].ToString();
                                arc.cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                arc.cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                arc.girisKm = 0;
                                // The return fields get placeholders, and −1 in girisKalemNo marks
                                // the record as open.
                                arc.girisZamani = Convert.ToDateTime("01.01.2000 00:00:00");
                                arc.kmFark = "";
                                arc.sure = "";
                                if (dt.Rows[i][10].ToString() == "")//Kalem No eğer araç girişi ile kalem 
                                    arc.cikisKalemNo = 0;
                                else
                                    arc.cikisKalemNo = Convert.ToInt32(dt.Rows[i][10]);//verisi eşleşmiyorsa..
                                arc.girisKalemNo = -1;
                                arc.firmaAd = dt.Rows[i][8].ToString();
                                arc.kontrolEden = dt.Rows[i][9].ToString();
                                arc.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                arc.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                    arc.raporSecim = "Tüm Şöförler";
                                else
                                {
                                    arc.raporSecim = "";
                                    foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                    {
                                        arc.raporSecim += secim.adi + ", ";
                                    }
                                    arc.raporSecim = arc.raporSecim.Remove(arc.raporSecim.Length - 2, 2);
                                }
                                if (cmbKalemNo.Text == "")
                                    arc.raporKalem = "Tüm Kalemler";
                                else
                                    arc.raporKalem = cmbKalemNo.Text;
                                OrtakDegerler.lstArac.Add(arc);
                            }
                            else
                            {
                                // For one plate, row 0 opens a record (arcCnt 0), row 1 completes
                                // it (1), row 2 opens another (2) and row 3 completes that one
                                // (3).
                                if (arcCnt % 2 != 0)
                                {
                                    // For a record that began going out, this row is the return.
                                    // For one that began coming in, this row is treated as the
                                    // exit, and the km and time are measured from the entry.
                                    if (!OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].Yon)//ARACIN İÇERİ GİRİŞ YAPIP YAPMADIĞI ÖĞRENİLİYOR
                                    {
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKm = Convert.ToInt32(dt.Rows[i][5]);
                                        // Return km minus exit km: 1000 and 1040 give "40".
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].kmFark = (Convert.ToInt32(dt.Rows[i][5]) - OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisKm).ToString();
                                        if (dt.Rows[i][10].ToString() != "")//Kalem No eğer araç girişi ile kalem 
                                            OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKalemNo = Convert.ToInt32(dt.Rows[i][10]);//verisi eşleşmiyorsa..
                                        else
                                            OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKalemNo = 0;
                                        // Time away from the stored exit time, with whole days
                                        // folded into hours as in report 7.
                                        tsArac = Convert.ToDateTime(dt.Rows[i][0]).Subtract(OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisZamani);
                                        gunSaat = tsArac.Days > 0 ? 24 * tsArac.Days : 0;
                                        // Not zero-padded here, so 3 h 5 min shows as "3:5".
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].sure = (gunSaat + tsArac.Hours) + ":" + tsArac.Minutes;
                                    }
                                    else//İÇERİDE KOŞARKENYANLIŞ KAPIDAN ÇIKIYORSA....
                                    {
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].kmFark = (Convert.ToInt32(dt.Rows[i][5]) - OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKm).ToString();
                                        tsArac = Convert.ToDateTime(dt.Rows[i][0]).Subtract(OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisZamani);
                                        gunSaat = tsArac.Days > 0 ? 24 * tsArac.Days : 0;
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].sure = (gunSaat + tsArac.Hours) + ":" + tsArac.Minutes;
                                    }
                                }
                                else
                                {
                                    // An even count means the same plate starts another trip,
                                    // built the same way as a first row.
                                    arc.Sicil = dt.Rows[i][6].ToString();
                                    arc.plaka = dt.Rows[i][4].ToString();
                                    arc.Yon = Convert.ToBoolean(dt.Rows[i][1]);
                                    arc.SoforAd = dt.Rows[i][7].ToString();
                                    arc.GuzergahAd = dt.Rows[i][3].ToString();
                                    arc.cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                    arc.cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                    arc.girisKm = 0;
                                    arc.girisZamani = Convert.ToDateTime("01.01.2000 00:00:00");
                                    arc.kmFark = "";
                                    arc.sure = "";
                                    if (dt.Rows[i][10].ToString() == "")//Kalem No eğer araç girişi ile kalem 
                                        arc.cikisKalemNo = 0;
                                    else
                                        arc.cikisKalemNo = Convert.ToInt32(dt.Rows[i][10]);//verisi eşleşmiyorsa..
                                    arc.girisKalemNo = -1;
                                    arc.firmaAd = dt.Rows[i][8].ToString();
                                    arc.kontrolEden = dt.Rows[i][9].ToString();
                                    arc.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                    arc.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                        arc.raporSecim = "Tüm Şöförler";
                                    else
                                    {
                                        arc.raporSecim = "";
                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                        {
                                            arc.raporSecim += secim.adi + ", ";
                                        }
                                        arc.raporSecim = arc.raporSecim.Remove(arc.raporSecim.Length - 2, 2);
                                    }
                                    if (cmbKalemNo.Text == "")
                                        arc.raporKalem = "Tüm Kalemler";
                                    else
                                        arc.raporKalem = cmbKalemNo.Text;
                                    OrtakDegerler.lstArac.Add(arc);
                                }
                            }
                            // Counted after each row, so the plate comparison runs from the second
                            // row on.
                            sfrCnt++;
                        }
                    }
                    break;
                #endregion

                #region GÜZERGAH RAPORU BUTONU SEÇİİLMİŞ İSE
                // Same pairing as case 10. Sicil comes from column 2 instead of 6, and the default
                // selection text names routes.
                case 11:
                    // The same columns as report 10, except Sicil, which is read from column 2.
                    if (dt.Rows.Count > 0)
                    {
                        arcCnt = 0;
                        sfrCnt = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            arc = new AracVerileri();
                            // Consecutive rows with the same plate are paired, as in report 10.
                            if (sfrCnt > 0 && OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].plaka == dt.Rows[i][4].ToString())//aynı plaka var mı kontrol ediyor
                            {
                                yeniPlaka = false;
                                arcCnt++;
                            }
                            else
                            {
                                arcCnt = 0;
                                yeniPlaka = true;
                            }
                            if (yeniPlaka)
                            {
                                gunSaat = 0;
                                arc.Sicil = dt.Rows[i][2].ToString();
                                arc.plaka = dt.Rows[i][4].ToString();
                                arc.SoforAd = dt.Rows[i][7].ToString();
                                arc.Yon = Convert.ToBoolean(dt.Rows[i][1]);
                                arc.GuzergahAd = dt.Rows[i][3].ToString();
                                arc.cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                arc.cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                arc.girisKm = 0;
                                arc.girisZamani = Convert.ToDateTime("01.01.2000 00:00:00");
                                arc.kmFark = "";
                                arc.sure = "";
                                if (dt.Rows[i][10].ToString() == "")//Kalem No eğer araç girişi ile kalem 
                                    arc.cikisKalemNo = 0;
                                else
                                    arc.cikisKalemNo = Convert.ToInt32(dt.Rows[i][10]);//verisi eşleşmiyorsa..
                                arc.girisKalemNo = -1;
                                arc.firmaAd = dt.Rows[i][8].ToString();
                                arc.kontrolEden = dt.Rows[i][9].ToString();
                                arc.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                arc.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                    arc.raporSecim = "Tüm Güzergahlar";
                                else
                                {
                                    arc.raporSecim = "";
                                    foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                    {
                                        arc.raporSecim += secim.adi + ", ";
                                    }
                                    arc.raporSecim = arc.raporSecim.Remove(arc.raporSecim.Length - 2, 2);
                                }
                                if (cmbKalemNo.Text == "")
                                    arc.raporKalem = "Tüm Kalemler";
                                else
                                    arc.raporKalem = cmbKalemNo.Text;
                                OrtakDegerler.lstArac.Add(arc);
                            }
                            else
                            {
                                // Odd counts complete the open record and even counts start a new
                                // one, as in report 10.
                                if (arcCnt % 2 != 0)
                                {
                                    if (!OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].Yon)//ARACIN İÇERİ GİRİŞ YAPIP YAPMADIĞI ÖĞRENİLİYOR
                                    {
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKm = Convert.ToInt32(dt.Rows[i][5]);
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].kmFark = (Convert.ToInt32(dt.Rows[i][5]) - OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisKm).ToString();
                                        if (dt.Rows[i][10].ToString() != "")//Kalem No eğer araç girişi ile kalem 
                                            OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKalemNo = Convert.ToInt32(dt.Rows[i][10]);//verisi eşleşmiyorsa..
                                        else
                                            OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKalemNo = 0;
                                        tsArac = Convert.ToDateTime(dt.Rows[i][0]).Subtract(OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisZamani);
                                        gunSaat = tsArac.Days > 0 ? 24 * tsArac.Days : 0;
                                        // Hours and minutes are not padded, and whole days are
                                        // folded into the hours.
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].sure = (gunSaat + tsArac.Hours) + ":" + tsArac.Minutes;
                                    }
                                    else//İÇERİDE KOŞARKENYANLIŞ KAPIDAN ÇIKIYORSA....
                                    {
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].kmFark = (Convert.ToInt32(dt.Rows[i][5]) - OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisKm).ToString();
                                        tsArac = Convert.ToDateTime(dt.Rows[i][0]).Subtract(OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].girisZamani);
                                        gunSaat = tsArac.Days > 0 ? 24 * tsArac.Days : 0;
                                        OrtakDegerler.lstArac[OrtakDegerler.lstArac.Count - 1].sure = (gunSaat + tsArac.Hours) + ":" + tsArac.Minutes;
                                    }
                                }
                                else
                                {
                                    arc.Sicil = dt.Rows[i][2].ToString();
                                    arc.plaka = dt.Rows[i][4].ToString();
                                    arc.Yon = Convert.ToBoolean(dt.Rows[i][1]);
                                    arc.SoforAd = dt.Rows[i][7].ToString();
                                    arc.GuzergahAd = dt.Rows[i][3].ToString();
                                    arc.cikisKm = Convert.ToInt32(dt.Rows[i][5]);
                                    arc.cikisZamani = Convert.ToDateTime(dt.Rows[i][0]);
                                    arc.girisKm = 0;
                                    arc.girisZamani = Convert.ToDateTime("01.01.2000 00:00:00");
                                    arc.kmFark = "";
                                    arc.sure = "";
                                    if (dt.Rows[i][10].ToString() == "")//Kalem No eğer araç girişi ile kalem 
                                        arc.cikisKalemNo = 0;
                                    else
                                        arc.cikisKalemNo = Convert.ToInt32(dt.Rows[i][10]);//verisi eşleşmiyorsa..
                                    arc.girisKalemNo = -1;
                                    arc.firmaAd = dt.Rows[i][8].ToString();
                                    arc.kontrolEden = dt.Rows[i][9].ToString();
                                    arc.secimBasTarih = dtBaslangic.Value.ToShortDateString() + " " + txtBscZaman.Text.Trim();
                                    arc.secimBitTarih = dtBitis.Value.ToShortDateString() + " " + txtBtsZaman.Text.Trim();
                                    if (OrtakDegerler.lstSecimliRapor.Count == 0)
                                        arc.raporSecim = "Tüm Güzergahlar";
                                    else
                                    {
                                        arc.raporSecim = "";
                                        foreach (Secilenler secim in OrtakDegerler.lstSecimliRapor)
                                        {
                                            arc.raporSecim += secim.adi + ", ";
                                        }
                                        arc.raporSecim = arc.raporSecim.Remove(arc.raporSecim.Length - 2, 2);
                                    }
                                    if (cmbKalemNo.Text == "")
                                        arc.raporKalem = "Tüm Kalemler";
                                    else
                                        arc.raporKalem = cmbKalemNo.Text;
                                    OrtakDegerler.lstArac.Add(arc);
                                }
                            }
                            // The row counter that turns on the plate comparison from the second
                            // row on.
                            sfrCnt++;
                        }
                    }
                    break;
                #endregion
            }
        }
    }
}
