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
        /// Saves the chosen theme colour only when one was picked (a non-zero ARGB value).
        /// Environment.Exit runs whether or not the save worked, so the process and any transfer
        /// thread still running end here.
        /// </summary>
        private void frmAnaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                if (OrtakDegerler.argbRenk != 0)
                {
                    komut.CommandText = "update Kullanici set Renk='" + OrtakDegerler.argbRenk.ToString() + "' where KullaniciID=" + Convert.ToInt32(OrtakDegerler.KullaniciIDOrtak);
                    komut.Connection = con;
                    con.Open();
                    komut.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Environment.Exit(0);
        }

        private void frmAnaForm_Load(object sender, EventArgs e)
        {
            YuklemeEnable(false, true);
            timer1.Start();

            Yetkiler();
            // Firma is read row by row and each row overwrites the shared settings, so with
            // several rows the last one wins. With no rows the earlier values of portAdi,
            // silisinmi and prox stay as they were.
            komut.CommandText = "Select Portu,SilisinMiKayit,ProxPen from Firma";
            komut.Connection = con;
            try
            {
                con.Open();
                dr = komut.ExecuteReader();
                while (dr.Read())
                {
                    OrtakDegerler.portAdi = dr[0].ToString();
                    OrtakDegerler.silisinmi = Convert.ToBoolean(dr[1]);
                    OrtakDegerler.prox = Convert.ToBoolean(dr[2]);
                }
                con.Close();
            }
            catch (Exception ea)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ea.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form cannot run without the port and mode settings, so a failed read ends
                // the process.
                Environment.Exit(0);
            }
            // For a colour built from an ARGB value, Color.Name is its lowercase eight-digit hex.
            // A named colour such as Color.Black has a word as its name, so it falls to the
            // default branch.
            switch (OrtakDegerler.renk.Name)
            {
                case "ff000000":
                    RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
                    break;
                case "ff0000ff":
                    RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue);
                    break;
                case "ffc0c0c0":
                    RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver);
                    break;
                default:
                    RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(m_BaseColorScheme, OrtakDegerler.renk);
                    break;
            }
            // Fixed line settings of 57600 baud and 8 data bits, no parity, one stop bit. The pen
            // must use the same settings.
            portum.PortName = OrtakDegerler.portAdi;
            portum.BaudRate = 57600;
            portum.Parity = Parity.None;
            portum.DataBits = 8;
            portum.StopBits = StopBits.One;
            // This runs after Yetkiler, so the BBTAKPlus visibility set by SmartYap or ProxYap
            // replaces the value Yetkiler gave it.
            if (!OrtakDegerler.prox)
            {
                SmartYap();
            }
            else
            {
                ProxYap();
            }
            // The default report range runs from yesterday to today.
            OrtakDegerler.basTrh = DateTime.Today.AddDays(-1);
            OrtakDegerler.bitisTrh = DateTime.Today;
            toolTipTarih.SetToolTip(lblSaat, DateTime.Now.ToLongDateString());
            progressBar1.Visible = false;
            lblKytCnt.Visible = false;
            YuklemeEnable(true, false);
        }
        /// <summary>
        /// Each permission flag is applied to every menu entry that leads to the same area. The BBT
        /// entries are hidden rather than disabled.
        /// </summary>
        private void Yetkiler()
        {
            btnFirmaKullanici.Enabled = OrtakDegerler.ayarlar;
            btnHaberPort.Enabled = OrtakDegerler.ayarlar;
            buttonItem13.Enabled = OrtakDegerler.tanimlar;
            buttonItem18.Enabled = OrtakDegerler.akplus;
            buttonItem25.Enabled = OrtakDegerler.raporlar;
            buttonItem32.Enabled = OrtakDegerler.araclar;

            bexFirmaKullanici.Enabled = OrtakDegerler.ayarlar;
            bexHabPort.Enabled = OrtakDegerler.ayarlar;
            bexVeriTabani.Enabled = OrtakDegerler.ayarlar;
            bexKontrolEden.Enabled = OrtakDegerler.ayarlar;

            expTanimlar.Enabled = OrtakDegerler.tanimlar;
            expAKPlus.Enabled = OrtakDegerler.akplus;
            expArac.Enabled = OrtakDegerler.araclar;
            expGuvenlikGrv.Enabled = OrtakDegerler.raporlar;

            bbtFirmaKullanici.Enabled = OrtakDegerler.ayarlar;
            bbtHabPort.Enabled = OrtakDegerler.ayarlar;
            BBTTanimlar.Visible = OrtakDegerler.tanimlar;
            BBTAKPlus.Visible = OrtakDegerler.akplus;
            BBTArac.Visible = OrtakDegerler.araclar;
            BBTGuvGor.Visible = OrtakDegerler.raporlar;
        }
        private void KayitAktar() 
        {
            Thread acs = new Thread(kytAkt);
            acs.Start();
        }
        /// <summary>
        /// Transfer sequence: find the pen, count its records, read them and append them to a log
        /// file. It then loads that file into KalemVerileri, recomputes vehicle directions and, if
        /// silisinmi is set, clears the pen. The menus stay disabled until the end.
        /// </summary>
        private void kytAkt()
        {
            portum.PortName = OrtakDegerler.portAdi;
            uint kalemno = 0;
            kayitSayisi = 0;
            string dType = "";
            int kytSayisi = 0;
            komut.Connection = con;
            YuklemeEnable(false, true);
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            // If Open fails, the port is closed and the flow goes on; the pen search and count
            // calls below then report the failure.
            try
            {
                portum.Open();
            }
            catch
            {
                portum.Close();
            }
            // Up to two attempts to find the pen. The first success closes the port and leaves the
            // loop.
            for (int i = 0; i < 2; i++)
            {
                if (KalemHaberlesme.KalemAra(portum, ref OrtakDegerler.klmNo, out OrtakDegerler.hataMesaji))
                {
                    portum.Close();
                    break;
                }
            }
            if (KalemHaberlesme.KayitSayisiGetir(portum, ref kayitSayisi, out OrtakDegerler.hataMesaji))
            {
                // One extra step covers the PerformStep before the records are read. For example,
                // 10 records give Maximum 11.
                progressBar1.Maximum = kayitSayisi + 1;
                if (kayitSayisi > 0)
                {
                    progressBar1.Visible = true;
                    lblKytCnt.Text = "";
                    lblKytCnt.Visible = true;
                    this.txtAna.Text += "\n" + kayitSayisi.ToString() + " kayıdın aktarımı başladı....";
                    // The file name is built from the short date with '/' replaced by '.', then
                    // hour and minute as HHmm, then the pen number. It is relative to the working
                    // directory, so the Log folder must exist or AppendAllText throws. A second
                    // transfer from the same pen within the same minute appends to the same file.
                    string filepath = "Log\\A_" + DateTime.Now.ToShortDateString().Replace("/", ".") + "_" + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + "_" + OrtakDegerler.klmNo + ".txt";
                    try
                    {
                        kalemno = OrtakDegerler.klmNo;
                        progressBar1.PerformStep();
                        List<clsKayit> okunanKayit = new List<clsKayit>();
                        portum.Open();
                        if (KalemHaberlesme.KayitListesi(portum, okunanKayit, kayitSayisi, progressBar1, lblKytCnt))
                        {
                            portum.Close();
                            txtAna.Text += "\n" + okunanKayit.Count + " adet kayıt aktarıldı. Veri tabanına yazılıyor...";
                            kytSayisi = 0;
                            try
                            {
                                for (int i = 0; i < okunanKayit.Count; i++)
                                {
                                    // DateTime.ToString follows the current culture. When it adds
                                    // an AM or PM marker, only the text before the marker is kept.
                                    if (okunanKayit[i].tarih.ToString().IndexOf("PM") > 0)
                                        rTrh = okunanKayit[i].tarih.ToString().Substring(0, okunanKayit[i].tarih.ToString().IndexOf("PM"));
                                    else if (okunanKayit[i].tarih.ToString().IndexOf("AM") > 0)
                                        rTrh = okunanKayit[i].tarih.ToString().Substring(0, okunanKayit[i].tarih.ToString().IndexOf("AM"));
                                    else 
                                        rTrh = okunanKayit[i].tarih.ToString();

                                    // The owner column depends on record order. Types 1 and 4 make
                                    // their own tag the current owner (bekciTomID). Type 2 carries
                                    // that owner and sets olayNoktaID, type 3 carries olayNoktaID,
                                    // and any other type carries the owner. bekciTomID and
                                    // olayNoktaID are fields, so they keep their values from one
                                    // transfer to the next.
                                    if (okunanKayit[i].tipID == 1 || okunanKayit[i].tipID == 4)
                                    {
                                        // Each entry starts with "\r\n", which makes the file's
                                        // first line empty. The reader below skips that line.
                                        File.AppendAllText(filepath, "\r\n" + kalemno.ToString().PadRight(4,' ') + rTrh + " " + okunanKayit[i].tomID + " " + okunanKayit[i].tipID + " " + okunanKayit[i].tomID);
                                        this.bekciTomID = okunanKayit[i].tomID;
                                    }
                                    else if (okunanKayit[i].tipID == 2)
                                    {
                                        File.AppendAllText(filepath, "\r\n" + kalemno.ToString().PadRight(4, ' ') + rTrh + " " + okunanKayit[i].tomID + " " + okunanKayit[i].tipID + " " + bekciTomID);
                                        this.olayNoktaID = dType + " " + bekciTomID;
                                    }
                                    else if (okunanKayit[i].tipID == 3)
                                        File.AppendAllText(filepath, "\r\n" + kalemno.ToString().PadRight(4, ' ') + rTrh + " " + okunanKayit[i].tomID + " " + okunanKayit[i].tipID + " " + olayNoktaID);
                                    else
                                        File.AppendAllText(filepath, "\r\n" + kalemno.ToString().PadRight(4, ' ') + rTrh + " " + okunanKayit[i].tomID + " " + okunanKayit[i].tipID + " " + bekciTomID);
                                }
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("Kayıtlar yedeklenirken hata oluştu (" + exp.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            portum.Close();
                            this.txtAna.Text += "\nKayıtlar okunanmadı.Kalem bağlantılarını kontrol et";
                        }
                        // This also runs when the read failed. If no log file exists, the
                        // constructor throws and the outer catch reports it.
                        StreamReader sr = new StreamReader(filepath);
                        
                        con.Open();
                        // Skips the empty first line left by the leading "\r\n" of the first
                        // entry.
                        sr.ReadLine();
                        while ((okunan = sr.ReadLine()) != null)
                        {
                            try
                            {
                                komut.Parameters.Clear();
                                // Fixed columns: 0–3 pen number (PadRight(4)), 4–22 date text,
                                // 24–31 tag ID, 33 type, 35 onward owner. A tag ID that is not 8
                                // characters, a type above 9, or a date text of another length
                                // shifts every later column.
                                int satirKalemNo = Convert.ToInt32(okunan.Substring(0, 4).Trim());
                                DateTime satirTarih = Convert.ToDateTime(okunan.Substring(4, 19).Trim());
                                string satirTomID = okunan.Substring(24, 8).Trim();
                                int satirTipID = Convert.ToInt32(okunan.Substring(33, 1).Trim());
                                // A line of exactly 35 characters ends at the space after the
                                // type, with an empty owner. That happens when no type 1 or 4
                                // record has set bekciTomID yet, and such lines take the else
                                // branch.
                                if (okunan.Length > 35)
                                {
                                    string satirKimin = okunan.Substring(35).Trim();
                                    // OleDb binds the '?' markers by position and ignores the
                                    // parameter names, so the order of the Add calls must follow
                                    // the markers. The row is selected from KalemVerileri itself.
                                    // The insert therefore yields at most one row, and only when
                                    // the table already has a row and no identical record exists.
                                    // Re-reading the same log stores nothing twice.
                                    komut.CommandText = "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) select top 1 ?,?,?,?,? from KalemVerileri where not exists (Select KalemNo,VeriTarih,TomID,TipID,Kimin from KalemVerileri Where KalemNo=? and VeriTarih=? and TomID=? and TipID=? and Kimin=?)";
                                    komut.Parameters.Add("@kno1", OleDbType.Integer).Value = satirKalemNo;
                                    komut.Parameters.Add("@trh1", OleDbType.Date).Value = satirTarih;
                                    komut.Parameters.Add("@tom1", OleDbType.VarWChar).Value = satirTomID;
                                    komut.Parameters.Add("@tip1", OleDbType.Integer).Value = satirTipID;
                                    komut.Parameters.Add("@kim1", OleDbType.VarWChar).Value = satirKimin;
                                    komut.Parameters.Add("@kno2", OleDbType.Integer).Value = satirKalemNo;
                                    komut.Parameters.Add("@trh2", OleDbType.Date).Value = satirTarih;
                                    komut.Parameters.Add("@tom2", OleDbType.VarWChar).Value = satirTomID;
                                    komut.Parameters.Add("@tip2", OleDbType.Integer).Value = satirTipID;
                                    komut.Parameters.Add("@kim2", OleDbType.VarWChar).Value = satirKimin;
                                }
                                else
                                {
                                    // The owner comes from a row of the same pen with a non-empty
                                    // Kimin, ordered by VeriTarih ascending and then VeriId
                                    // descending. The same subquery is used in the duplicate
                                    // check, so both compare against the same owner. The ten
                                    // parameters follow the markers in this order: four values,
                                    // the pen for the owner, five for the check and the pen for
                                    // its owner.
                                    komut.CommandText = "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) select top 1 ?,?,?,?,(select top 1 kimin from KalemVerileri where Kimin<>'' and KalemNo=? order by VeriTarih,VeriId desc) from KalemVerileri where not exists (Select KalemNo,VeriTarih,TomID,TipID,Kimin from KalemVerileri Where KalemNo=? and VeriTarih=? and TomID=? and TipID=? and Kimin=(select top 1 kimin from KalemVerileri where Kimin<>'' and KalemNo=? order by VeriTarih,VeriId desc))";
                                    komut.Parameters.Add("@kno1", OleDbType.Integer).Value = satirKalemNo;
                                    komut.Parameters.Add("@trh1", OleDbType.Date).Value = satirTarih;
                                    komut.Parameters.Add("@tom1", OleDbType.VarWChar).Value = satirTomID;
                                    komut.Parameters.Add("@tip1", OleDbType.Integer).Value = satirTipID;
                                    komut.Parameters.Add("@kno2", OleDbType.Integer).Value = satirKalemNo;
                                    komut.Parameters.Add("@kno3", OleDbType.Integer).Value = satirKalemNo;
                                    komut.Parameters.Add("@trh2", OleDbType.Date).Value = satirTarih;
                                    komut.Parameters.Add("@tom2", OleDbType.VarWChar).Value = satirTomID;
                                    komut.Parameters.Add("@tip2", OleDbType.Integer).Value = satirTipID;
                                    komut.Parameters.Add("@kno4", OleDbType.Integer).Value = satirKalemNo;
                                }
                                // Only new rows are counted, so kytSayisi can be lower than
                                // kayitSayisi when records were already stored.
                                if (komut.ExecuteNonQuery() > 0)
                                    kytSayisi++;

                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("Kayıtlar veritabanına aktarılırken hata oluştu (" + exp.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            
                        }
                        con.Close();
                        sr.Close();
                        sr.Dispose();
                        // Runs after con.Close because AracYonDuzenle opens the connection itself.
                        AracYonDuzenle();
                        portum.Close();
                        // The pen is cleared only after the database load, and only when the
                        // company setting asks for it.
                        if (OrtakDegerler.silisinmi)
                        {
                            KayitSilme(true);
                            progressBar1.PerformStep();
                            txtAna.Text += "\nAkıllı Kalemdeki " + kayitSayisi.ToString() + " kayıdın " + kytSayisi.ToString() + " tanesi aktarıldı ve silindi.";
                        }
                        else
                        {
                            txtAna.Text += "\nAkıllı Kalemdeki " + kayitSayisi.ToString() + " kayıdın " + kytSayisi.ToString() + " tanesi aktarıldı.";
                        }
                    }
                    catch
                    {
                        portum.Close();
                        con.Close();
                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                    this.txtAna.Text += "\nAkıllı Kalemde kayıdınız bulunmamaktadır.";
            }
            else
            {
                portum.Close();                
                MessageBox.Show(OrtakDegerler.hataMesaji, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            progressBar1.Visible = false;
            YuklemeEnable(true, false);
            lblKytCnt.Visible = false;
        }
        /// <summary>
        /// For each type-4 tag in VeriTarih order, Yon alternates starting at 0. For example, three
        /// readings of one tag get 0, 1, 0. Every type-4 row in the table is recomputed, not just
        /// the new ones. Fill runs while the connection is still closed, because con.Open below
        /// would throw if it were already open.
        /// </summary>
        private void AracYonDuzenle()
        {
            OleDbDataAdapter da = new OleDbDataAdapter("Select VeriID,TomID,Yon,VeriTarih from KalemVerileri where TipID=4 order by TomID,VeriTarih", con);
            DataTable dt = new DataTable();
            da.Fill(dt);
            gcTomID = "";
            gcYon = false;
            con.Open();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (gcTomID == dt.Rows[i][1].ToString())
                {
                    if (gcYon == true)
                    {
                        komut.CommandText="Update KalemVerileri Set Yon=0 Where VeriID=" + Convert.ToInt32(dt.Rows[i][0].ToString());
                        gcYon = false;
                    }
                    else
                    {
                        komut.CommandText="Update KalemVerileri Set Yon=1 Where VeriID=" + Convert.ToInt32(dt.Rows[i][0].ToString());
                        gcYon = true;
                    }
                }
                else
                {
                    komut.CommandText="Update KalemVerileri Set Yon=0 Where VeriID=" + Convert.ToInt32(dt.Rows[i][0].ToString());
                    gcTomID = dt.Rows[i][1].ToString();
                    gcYon = false;
                }
                komut.ExecuteNonQuery();
            }
            con.Close();
        }
        /// <summary>
        /// After a transfer (aktarimSonrasi true) the result of KayitSil is ignored and nothing is
        /// shown. Otherwise success is logged and failure is shown.
        /// </summary>
        private void KayitSilme(bool aktarimSonrasi)
        {
            portum.PortName = OrtakDegerler.portAdi;
            uint kalemno = 0;
            try
            {
                portum.Open();
            }
            catch
            {
                portum.Close();
            }
            for (int i = 0; i < 2; i++)
            {
                if (KalemHaberlesme.KalemAra(portum, ref kalemno, out OrtakDegerler.hataMesaji))
                {
                    portum.Close();
                    break;
                }
            }
            if (!aktarimSonrasi)
            {
                if (KalemHaberlesme.KayitSil(portum, out OrtakDegerler.hataMesaji))
                {
                    this.txtAna.Text += "\nAkıllı Kalemdeki tüm kayıtlar silindi";
                }
                else
                    MessageBox.Show(OrtakDegerler.portHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           else
                KalemHaberlesme.KayitSil(portum, out OrtakDegerler.hataMesaji);
        }
        private void TomListesi() 
        {
            System.Threading.Thread acs = new System.Threading.Thread(tomListele);
            acs.Start();
        }
        private void tomListele()
        {
            string gTur="";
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
            uint kno = 0;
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
                    for (int i = 0; i < 2; i++)
                    {
                        if (KalemHaberlesme.KalemAra(portum, ref kno, out OrtakDegerler.hataMesaji))
                            break;
                    }
                    List<clsTOM> okunanTom = new List<clsTOM>();
                    portum.Open();
                    if (KalemHaberlesme.TomListesiCek(portum, okunanTom, tomSayisi, progressBar1, lblKytCnt))
                    {
                        portum.Close();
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
                                        komut.Parameters.Clear();
                                        // Firma has no join condition, so a known tag produces one
                                        // report row per Firma row. A tag not found in TomTanim
                                        // becomes a single "Tanımsız TOM" row.
                                        komut.CommandText = "Select TomTanim.Ad,TomTanim.Sicil,Firma.Ad,Firma.KontrolEden from TomTanim,Firma where TomID=?";
                                        komut.Parameters.AddWithValue("@tom", okunanTom[i].tomID ?? "");
                                         komut.Connection = con;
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
                                            tom.firmaAd = OrtakDegerler.FirmaAdiOrtak;
                                            tom.tomSayisi = tomSayisi.ToString();
                                            tom.kontolEden = OrtakDegerler.kntEden;
                                            OrtakDegerler.lstTomlar.Add(tom);
                                        }
                                        con.Close();
                                    }
                                    catch 
                                    {
                                        con.Close();
                                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            progressBar1.Visible = false;
                            RprFrm frmRpr = new RprFrm();
                            CRTomListesi streTomList = new CRTomListesi();
                            streTomList.SetDataSource(OrtakDegerler.lstTomlar);
                            frmRpr.CrRpr.ReportSource = streTomList;
                            OrtakDegerler.lstRpr.Clear();
                            frmRpr.Text = "TANIMLI TOM LİSTESİ";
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
            Thread acs = new Thread(Ogret);
            acs.Start();
        }
        private void Ogret()
        {
            portum.PortName = OrtakDegerler.portAdi;
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            uint kalemno = 0;// Kalem Numarası
            try
            {
                portum.Open();
            }
            catch
            {
                portum.Close();
            }
            for (int i = 0; i < 2; i++)
            {
                if (KalemHaberlesme.KalemAra(portum, ref kalemno, out OrtakDegerler.hataMesaji))
                {
                    portum.Close();
                    break;
                }
            }
            // Teaching is refused while the pen still holds records.
            if (KalemHaberlesme.KayitSayisiGetir(portum, ref kayitSayisi, out OrtakDegerler.hataMesaji))
            {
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
                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Rows with TipID 0 or an empty TomID are not sent to the pen.
                    komut.CommandText = "Select TipID,TomID,Ad,Sicil from TomTanim where TipID<>0 and TomID<>'' order by TipID,Sicil";
                    komut.Connection = con;
                    try
                    {
                        con.Open();
                        dr = komut.ExecuteReader();
                        progressBar1.Visible = true;
                        progressBar1.PerformStep();
                        if (dr.HasRows)
                        {
                            List<clsTOM> ogrenilecekTom = new List<clsTOM>();
                            while (dr.Read())
                            {
                                clsTOM l1 = new clsTOM();
                                // The pen format uses two-digit type codes; for example, TipID 1
                                // becomes "01".
                                l1.tipID = dr[0].ToString().PadLeft(2, '0');
                                l1.tomID = dr[1].ToString();
                                ogrenilecekTom.Add(l1);
                            }
                            lblKytCnt.Visible = true;
                            if (KalemHaberlesme.TomOgret(portum,ogrenilecekTom, progressBar1,lblKytCnt, out olan))
                            {
                                this.txtAna.Text += "\nAkıllı Kaleme tanıtılan TOM sayısı: " + ogrenilecekTom.Count;
                            }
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
                        con.Close();
                        portum.Close();
                        MessageBox.Show(OrtakDegerler.conHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    progressBar1.Visible = false;
                    lblKytCnt.Visible = false;
                }
            }
            else
            {
                this.txtAna.Text += "\nÖğretme işlemi sonlandırıldı.";
                MessageBox.Show(OrtakDegerler.portHatasi, "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (portum.IsOpen)
                    portum.Close();
            }
        }
        /// <summary>
        /// mn enables the menus; crs turns the wait cursor on.
        /// </summary>
        private void YuklemeEnable(bool mn, bool crs)
        {
            UseWaitCursor = crs;
            BubBarUst.Enabled = mn;
            MenuBar.Enabled = mn;
            expAnaMenu.Enabled = mn;
        }
        private void DByeAt(bool p)
        {
            try
            {
                // The bool is concatenated as "True" or "False" into the SQL text.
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
            this.lblSaat.Text = DateTime.Now.ToShortTimeString() + "   \n" + DateTime.Now.ToShortDateString();
        }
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
            buttonItem13.Refresh();
            MenuBar.Refresh();
        }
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
