/*
 * Reads the tag list stored on the pen over the portum serial port, looks up each tag in TomTanim
 * and shows the result as the tag list report. It also teaches the database's tags to the pen, and
 * switches the visible menus between PROX and smart pen mode. tomListele and Ogret follow the same
 * order: probe the pen with KalemAra, ask it for a count, then move data in bulk. Both share the
 * form's con, komut, dr, progressBar1 and lblKytCnt fields, so only one of them may run at a time.
 * Results are handed on through OrtakDegerler.lstTomlar and the counter fields kayitSayisi and
 * olan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AK_D2
{
    public partial class frmAnaForm : Form
    {

        /// <summary>
        /// Lists only the tags the pen reports, not the whole table. The window's close box and the
        /// loading controls stay disabled while the pen is read. The closing lines of the method
        /// enable them again after each branch below.
        /// </summary>
        private void tomListele()
        {
            string gTur="";
            // The port name comes from the shared setting, so a port chosen in the port settings
            // is used on this read.
            this.portum.PortName = OrtakDegerler.portAdi;
            OrtakDegerler.lstTomlar.Clear();
            portum.PortName = OrtakDegerler.portAdi;  
            int tomSayisi = 0;
            this.txtAna.Text += "\nTOM listesi hazırlanıyor...";
            this.ControlBox = false;
            this.progressBar1.Value = 0;
            this.progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            progressBar1.Visible = true;
            YuklemeEnable(false, true);
            progressBar1.PerformStep();
            // kno receives the pen number by reference from KalemAra. The list read does not take
            // it.
            uint kno = 0;
            // KalemAra is tried at most twice and stops at the first success. Its result is not
            // checked here, so TomSayisiSorgula decides whether the pen answered.
            for (int i = 0; i < 2; i++)
            {
                if (KalemHaberlesme.KalemAra(portum, ref kno, out OrtakDegerler.hataMesaji))
                    break;
            }
            if (KalemHaberlesme.TomSayisiSorgula(portum, ref tomSayisi, out OrtakDegerler.hataMesaji))
            {
                // A count of 1 is treated the same as none.
                if (tomSayisi > 1)
                {
                    this.txtAna.Text += "\n\nAkıllı Kalemdeki tanımlı TOM sayısı: " + tomSayisi;
                    // One extra step covers the PerformStep right after this.
                    progressBar1.Maximum =tomSayisi+ 1;
                    progressBar1.PerformStep();
                    // The pen is probed again before the bulk read, using the same two-try
                    // pattern.
                    for (int i = 0; i < 2; i++)
                    {
                        if (KalemHaberlesme.KalemAra(portum, ref kno, out OrtakDegerler.hataMesaji))
                            break;
                    }
                    List<clsTOM> okunanTom = new List<clsTOM>();
                    // The port is opened outside any try. It is closed at the first line of
                    // whichever branch TomListesiCek's result chooses.
                    portum.Open();
                    // TomListesiCek fills okunanTom and advances progressBar1 and lblKytCnt as the
                    // tags arrive.
                    if (KalemHaberlesme.TomListesiCek(portum, okunanTom, tomSayisi, progressBar1, lblKytCnt))
                    {
                        portum.Close();
                        // When the pen sends zero tags, no report opens and nothing is logged.
                        if (okunanTom.Count > 0)
                        {
                            for (int i = 0; i < okunanTom.Count; i++)
                            {
                                // "CC" passes this filter, but Convert.ToInt32 throws on it and
                                // the catch skips the entry. Only types 1–4 reach the lookup.
                                if (okunanTom[i].tipID == "01" || okunanTom[i].tipID == "02" || okunanTom[i].tipID == "03" || okunanTom[i].tipID == "04"|| okunanTom[i].tipID =="CC")
                                {
                                    try
                                    {
                                        // Convert.ToInt32 drops the leading zero. For example,
                                        // "03" becomes 3 and selects "Olay".
                                        switch (Convert.ToInt32(okunanTom[i].tipID))
                                        {
                                            case 1:
                                                gTur = "Güvenlik Görevlisi";
                                                break;
                                            case 2:
                                                gTur = "Güvenlik Noktası";
                                                break;
                                            case 3:
                                                gTur = "Olay";
                                                break;
                                            case 4:
                                                gTur = "Araç";
                                                break;
                                        }
                                    }
                                    catch { continue; }
                                    try
                                    {
                                        // komut is shared, so the parameters are cleared each
                                        // time. Otherwise every tag would add one more parameter
                                        // to the query.
                                        komut.Parameters.Clear();
                                        // Firma has no join condition, so a known tag produces one
                                        // report row per Firma row. A tag not found in TomTanim
                                        // becomes a single "Tanımsız TOM" row.
                                        komut.CommandText = "Select TomTanim.Ad,TomTanim.Sicil,Firma.Ad,Firma.KontrolEden from TomTanim,Firma where TomID=?";
                                        // OLE DB matches "?" placeholders by position, so the
                                        // parameter's name is not used. A null tag id is sent as
                                        // an empty string.
                                        komut.Parameters.AddWithValue("@tom", okunanTom[i].tomID ?? "");
                                         komut.Connection = con;
                                         // The connection is opened and closed once for each tag.
                                         con.Open();
                                        dr = komut.ExecuteReader();
                                        if (dr.HasRows)
                                        {
                                            while (dr.Read())
                                            {
                                                TomTanim tom = new TomTanim();
                                                tom.Ad = dr[0].ToString();
                                                tom.Sicil = dr[1].ToString();
                                                tom.Tur = gTur;
                                                tom.TomTanimID = okunanTom[i].tomID;
                                                tom.firmaAd = dr[2].ToString();
                                                // Every row carries the count the pen reported, not
                                                // the number of rows added to the list.
                                                tom.tomSayisi = tomSayisi.ToString();
                                                tom.kontolEden = dr[3].ToString();
                                                OrtakDegerler.lstTomlar.Add(tom);
                                            }
                                        }
                                        else
                                        {
                                            TomTanim tom = new TomTanim();
                                            tom.Ad = "Tanımsız TOM";
                                            tom.Sicil = "";
                                            tom.Tur = "";
                                            tom.TomTanimID = okunanTom[i].tomID;
                                            // Unknown tags take the firm name and checker from the
                                            // shared values, not from the Firma table.
                                            tom.firmaAd = OrtakDegerler.FirmaAdiOrtak;
                                            tom.tomSayisi = tomSayisi.ToString();
                                            tom.kontolEden = OrtakDegerler.kntEden;
                                            OrtakDegerler.lstTomlar.Add(tom);
                                        }
                                        con.Close();
                                    }
                                    catch 
                                    {
                                        // A failed lookup shows the connection error for that tag,
                                        // and the loop goes on to the next tag.
                                        con.Close();
                                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            progressBar1.Visible = false;
                            RprFrm frmRpr = new RprFrm();
                            CRTomListesi rprTomListesi = new CRTomListesi();
                            rprTomListesi.SetDataSource(OrtakDegerler.lstTomlar);
                            frmRpr.CrRpr.ReportSource = rprTomListesi;
                            // lstRpr is a separate shared list. lstTomlar stays bound to the
                            // report.
                            OrtakDegerler.lstRpr.Clear();
                            frmRpr.Text = "TANIMLI TOM LİSTESİ";
                            // The viewer is modal, so the controls are enabled again only after
                            // the report is closed.
                            frmRpr.ShowDialog();
                        }
                    }
                    else
                    {
                        portum.Close();
                        this.txtAna.Text += "\nTom Listesi çekilirken hata oluştu";
                    }
                }
                else
                {
                    this.txtAna.Text += "\nAkıllı Kalemde tanimli TOM Bulunmamaktadır";
                }
            }
            else
                MessageBox.Show(OrtakDegerler.portHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.ControlBox = true;
            progressBar1.Visible = false;
            YuklemeEnable(true, false);
        }
        private void AkilliKalemeOgret()
        {
            // Ogret touches the window's controls, so it runs on the UI thread.
            Ogret();
        }
        private void Ogret()
        {
            // Progress is reset here, but the bar stays hidden until the tag query starts.
            portum.PortName = OrtakDegerler.portAdi;
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            uint kalemno = 0;// Kalem Numarası
            try
            {
                // A failed Open is swallowed and the port is only closed. The probes below then
                // run with the port as it is.
                portum.Open();
            }
            catch
            {
                portum.Close();
            }
            for (int i = 0; i < 2; i++)
            {
                // A successful probe closes the port, so KayitSayisiGetir gets a closed port.
                // After two failed probes, the port stays as Open left it.
                if (KalemHaberlesme.KalemAra(portum, ref kalemno, out OrtakDegerler.hataMesaji))
                {
                    portum.Close();
                    break;
                }
            }
            // Teaching is refused while the pen still holds records.
            if (KalemHaberlesme.KayitSayisiGetir(portum, ref kayitSayisi, out OrtakDegerler.hataMesaji))
            {
                // kayitSayisi is the form field, filled by reference by KayitSayisiGetir.
                if (kayitSayisi > 0)
                {
                    this.txtAna.Text += "\n\nAkıllı Kalemde kayıt varken TOM tanıtamazsınız.Kayıt sayısı: " + kayitSayisi.ToString();
                }
                else
                {
                    komut.CommandText = "Select Count(*) from TomTanim";
                    komut.Connection = con;
                    try
                    {
                        con.Open();
                        // The count runs twice. With 20 TomTanim rows, Maximum becomes 21 and
                        // tomAdet 19. The count includes rows that the filter below leaves out.
                        progressBar1.Maximum = Convert.ToInt32(komut.ExecuteScalar()) + 1;
                        tomAdet = Convert.ToInt32(komut.ExecuteScalar()) - 1;
                        con.Close();
                    }
                    catch
                    {
                        // A failed count shows the connection error, but the method still goes on
                        // to the tag query.
                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Rows with TipID 0 or an empty TomID are not sent to the pen.
                    komut.CommandText = "Select TipID,TomID,Ad,Sicil from TomTanim where TipID<>0 and TomID<>'' order by TipID,Sicil";
                    komut.Connection = con;
                    try
                    {
                        con.Open();
                        dr = komut.ExecuteReader();
                        // The bar appears with its first step taken before any row is read.
                        progressBar1.Visible = true;
                        progressBar1.PerformStep();
                        if (dr.HasRows)
                        {
                            List<clsTOM> ogrenilecekTom = new List<clsTOM>();
                            while (dr.Read())
                            {
                                clsTOM tom = new clsTOM();
                                // The pen format uses two-digit type codes; for example, TipID 1
                                // becomes "01".
                                tom.tipID = dr[0].ToString().PadLeft(2, '0');
                                tom.tomID = dr[1].ToString();
                                ogrenilecekTom.Add(tom);
                            }
                            lblKytCnt.Visible = true;
                            // TomOgret sends the list and reports in olan how many tags were
                            // taught. The count is logged only when it returns true.
                            if (KalemHaberlesme.TomOgret(portum,ogrenilecekTom, progressBar1,lblKytCnt, out olan))
                            {
                                this.txtAna.Text += "\nAkıllı Kaleme tanıtılan TOM sayısı: " + olan;
                            }
                            // This step runs whether or not TomOgret succeeded.
                            progressBar1.PerformStep();
                            con.Close();
                        }
                        else
                        {
                            this.txtAna.Text += "\nAktarılcak kayıt bulunmamaktadır.";
                            con.Close();
                        }
                    }
                    catch 
                    {
                        // Any exception while reading rows or teaching closes both the connection
                        // and the port.
                        con.Close();
                        portum.Close();
                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The bar and the counter label are hidden after both the success and the
                    // error path.
                    progressBar1.Visible = false;
                    lblKytCnt.Visible = false;
                }
            }
            else
            {
                // This branch runs when the pen's record count cannot be read, so nothing is
                // taught.
                this.txtAna.Text += "\nÖğretme işlemi sonlandırıldı.";
                MessageBox.Show(OrtakDegerler.portHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // IsOpen is checked because a successful probe has already closed the port.
                if (portum.IsOpen)
                    portum.Close();
            }
        }
        /// <summary>
        /// Shows the PROX menu, bubble tab and side panel, hides the smart pen ones, and relabels
        /// the three tag setup entries for PROX. SmartYap is its mirror image.
        /// </summary>
        private void ProxYap()
        {
            expAKPlus.Visible = false;
            BBTAKPlus.Visible = false;
            buttonItem18.Visible = false;
            buttonItem6.Visible = true;
            bbtProxPen.Visible = true;
            expProxPen.Visible = true;
            btnTomTanim.Text = "PROX Tanımlama";
            bexTomTanim.Text = "PROX Tanımlama";
            bbtTomTanim.TooltipText = "PROX Tanımlama";
            // Both the menu item and the menu bar are redrawn so the new texts show at once.
            buttonItem13.Refresh();
            MenuBar.Refresh();
        }
        /// <summary>
        /// Restores the smart pen items and the TOM labels. It redraws only MenuBar, and it leaves
        /// the text of the list entries unchanged.
        /// </summary>
        private void SmartYap()
        {
            buttonItem6.Visible = false;
            bbtProxPen.Visible = false;
            expProxPen.Visible = false;
            expAKPlus.Visible = true;
            BBTAKPlus.Visible = true;
            buttonItem18.Visible = true;
            btnTomTanim.Text = "TOM Tanımlama";
            bexTomTanim.Text = "TOM Tanımlama";
            bbtTomTanim.TooltipText = "TOM Tanımlama";
            MenuBar.Refresh();
        }
    }
}
