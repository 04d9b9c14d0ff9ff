/*
 * Turns the form's date pickers, time boxes, device combo and the shared selection list into one
 * Access/Jet SQL text per report type. It runs that text through RaporListesiOlustur, then either
 * opens the report through Raporla or shows a notice. Two static helpers prepare the pieces:
 * ZamanDogrula limits what the time boxes may contain before that text goes into the # date
 * literals, and TirnakKacir doubles quotes in each selected value before it is wrapped in '...'.
 * SeciliRaporla uses the form members bas, bit and secimIDler, and every case resets secimIDler
 * before rebuilding it. Each case that runs a query ends with a count check on the list that
 * report type fills, and Raporla is reached only when that list has rows.
 */
using System;
using System.Windows.Forms;

namespace AK_D2
{
    public partial class FrmTarihGiris : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
        /// O'Brien becomes O''Brien. The value is first turned into text with Convert.ToString.
        /// </summary>
        private static string TirnakKacir(object deger)
        {
            // Convert.ToString(object) returns an empty string for null, so a missing value gives
            // a term such as Kimin='' rather than an exception. Only the single quote is
            // rewritten; every other character goes through as it is.
            return Convert.ToString(deger).Replace("'", "''");
        }

        /// <summary>
        /// Lets through only digits and ':' in the trimmed text, so "08:30" passes and "8.30" or
        /// "08:30'" throws a FormatException. Empty or all-space text has no characters to check
        /// and passes.
        /// </summary>
        private static void ZamanDogrula(string metin)
        {
            // Trim drops leading and trailing white space before the scan, matching the Trim() the
            // queries apply to the same text. So ' 08:30 ' passes, while '08 30' fails on the
            // inner space.
            foreach (char c in metin.Trim())
            {
                // Only the set of characters is checked, not their shape or range. '8:3', '::' and
                // '25:99' all pass, and the query receives them unchanged with ':00' added.
                if ((c < '0' || c > '9') && c != ':')
                    throw new FormatException("Saat biçimi geçersiz: " + metin);
            }
        }

        /// <summary>
        /// Builds one SQL text per report type and fills the shared lists through
        /// RaporListesiOlustur. It then shows the report, or a notice when nothing matched. rprTur
        /// picks the report, and only 1–4 and 6–11 do anything. cmbKalemNo decides which branch
        /// runs, and the device-number branch adds a KalemNo condition to each query. bas and bit
        /// are set here and read by the query text below.
        /// </summary>
        private void SeciliRaporla(int rprTur)
        {

            // bas and bit are form members rather than locals. Every query below puts each of them
            // between # delimiters, followed by a space and the trimmed time text, so both must be
            // set before any case builds its text.
            bas = TarihCevir(dtBaslangic.Value);
            // The end date and end time form the upper bound of BETWEEN, which includes both
            // bounds. A record stamped exactly at the end time is therefore kept.
            bit = TarihCevir(dtBitis.Value);
            // Both time boxes are checked before any query is built, because their text goes into
            // the SQL as it is. ":00" is added after it, so "08:30" becomes 08:30:00 in the date
            // literal.
            ZamanDogrula(txtBscZaman.Text);
            ZamanDogrula(txtBtsZaman.Text);
            // sorguStr is assigned only inside a case. For rprTur 5, 12 or any other code without
            // a case, the switch matches nothing and the method ends with no query, no report and
            // no notice.
            string sorguStr;

            // "Tümü" or an empty box means no device filter. Any other text is read with
            // Convert.ToInt32 in the else branch and throws a FormatException there if it is not a
            // whole number.
            if (cmbKalemNo.Text == "Tümü" || cmbKalemNo.Text == "")
            {
                switch (rprTur)
                {

                    case 1://Sadece İstifçiler
                        // secimIDler is a form member, not a local, so each case resets it before
                        // appending. Without the reset, the terms of the previous call would stay
                        // at the front of the new filter.
                        secimIDler = "";
                        // With two selected entries A and B the loop gives " Kimin='A' or
                        // Kimin='B' or". After the Remove below, the filter reads " Kimin='A' or
                        // Kimin='B' ".
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            // Builds one OR term per selected entry. Each term ends in " or", and
                            // the Remove below cuts the last two characters "or" and leaves a
                            // trailing space. One entry 'A' gives " Kimin='A' or", which becomes "
                            // Kimin='A' ".
                            secimIDler = secimIDler + " Kimin='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                        }

                        // Expects at least one selected entry. With an empty selection secimIDler
                        // is "", Remove(-2) throws ArgumentOutOfRangeException and no query runs.
                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        //Bütün Istifçiler
                        sorguStr = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil," +
                                    "TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                    ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and TomTanim.TomID=KalemVerileri.TomID and (" + secimIDler +
                                    ") order by KalemVerileri.VeriTarih,KAlemVerileri.VeriID";

                        // RaporListesiOlustur fills OrtakDegerler.lstRpr for types 1–6, and the
                        // count check right after reads that list.
                        RaporListesiOlustur(sorguStr, rprTur);
                        // Raporla empties lstRpr after binding it to the report, so once the
                        // viewer closes the list is ready for the next refill. When the list is
                        // empty here, only the notice appears and Raporla is not called.
                        if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 2://Sadece Vinçler
                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            // The column is written as KalemVerileri.TomID because TomTanim,
                            // joined on TomID in the same query, has a column of that name too.
                            secimIDler = secimIDler + " KalemVerileri.TomID='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                        }

                        //Bütün Vinçler
                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // Same column list as the staff report. Only the filter differs: it
                        // matches the record's own TomID, not Kimin.
                        sorguStr = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil,TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and TomTanim.TomID=KalemVerileri.TomID and (" + secimIDler +
                                        ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                        RaporListesiOlustur(sorguStr, rprTur);
                        // Raporla picks the checkpoint layout from cmbKalemNo's item count and
                        // selected item, not from this branch. So this same query text can end in
                        // either the _3 or the _2 layout.
                        if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 3:
                        //Sadece Vinç-İstifçi
                        secimIDler = "";
                        // Only the right-hand part is compared. A row whose left-hand id is in the
                        // selection but whose right-hand id is not stays out of the report.
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            // Kimin is read here as two 8-character ids side by side. The
                            // selection is matched against the right-hand 8 characters.
                            secimIDler = secimIDler + " Right(kimin,8)='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                        }

                        // With one entry X the filter becomes " Right(kimin,8)='X' ", the trailing
                        // space being what remains after the last "or" is cut.
                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // Left(kimin,8) and Right(kimin,8) are each looked up in TomTanim, giving
                        // the sicil and Ad of both ids in one row. Only rows with TipID=3 are
                        // kept.
                        sorguStr = "Select KalemVerileri.VeriTarih,(select sicil From TomTanim where TomID=Left(kimin,8)),(select Ad From TomTanim where TomID=Left(kimin,8))," +
                                    "(select sicil From TomTanim where TomID=Right(kimin,8)),(select Ad From TomTanim where TomID=Right(kimin,8))," +
                                    "TomTanim.Ad,Firma.Ad,Firma.KontrolEden from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.TipID=3 and (" + secimIDler +
                                        ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        // These eight columns differ from the nine of types 1 and 2. Two sicil/Ad
                        // pairs replace TomID, TipID and the Kimin name, and KalemNo is not
                        // selected.
                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    // Types 4 and 6 need a choice in cmbTur. Without one, the list is dropped open
                    // and no query runs.
                    case 4:
                        //firma_istifci-------Vinç Kullanımı-----Firmaya Göre
                        if (cmbTur.Text != "")
                        {
                            secimIDler = "";
                            for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                            {
                                secimIDler = secimIDler + " Kimin='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                            }

                            // The selection is turned into terms here as well. An empty
                            // lstSecimliRapor stops type 4 at this Remove with an exception,
                            // before RaporListesiOlustur or the notice is reached.
                            secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                            // This query reads only the Firma names and the KontrolEden column.
                            // The date range and the selection are not part of it.
                            sorguStr = "select Ad,KontrolEden from Firma";

                            RaporListesiOlustur(sorguStr, rprTur);
                            // Type 4 is checked against lstTur, a form member, because Raporla
                            // binds report 4 to lstTur rather than to the shared lstRpr.
                            if (lstTur.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else cmbTur.DroppedDown = true;
                        break;
                    case 6:
                        //firma_istifci----Yük Verme---Firmaya Göre
                        if (cmbTur.Text != "")
                        {
                            secimIDler = "";
                            for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                            {
                                secimIDler = secimIDler + " Kimin='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                            }

                            // As in type 4, an empty selection throws at this Remove before the
                            // Firma query runs.
                            secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                            sorguStr = "select Ad,KontrolEden from Firma";

                            RaporListesiOlustur(sorguStr, rprTur);
                            // The gate reads lstRpr, while Raporla binds report 6 to
                            // OrtakDegerler.lstKontrol. lstRpr decides whether the viewer opens,
                            // and lstKontrol decides what the report is given.
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else cmbTur.DroppedDown = true;
                        break;
                    // Types 7–11 fill OrtakDegerler.lstArac instead of lstRpr, so the count check
                    // after each of them reads lstArac.
                    case 7:
                        //Arac 1.Arac_1 Ayrı Ayrı Çıkış
                        OrtakDegerler.lstArac.Clear();

                        // lstArac is emptied just above, before the query runs, so the count check
                        // after RaporListesiOlustur sees only rows from this call.
                        secimIDler = "";
                        // When a selected adi has no TomTanim row, the subquery yields Null, and
                        // Kimin=Null is never true, so that entry matches nothing. If two TomTanim
                        // rows share that Ad, the subquery returns more than one value, which Jet
                        // rejects with an error instead of returning rows.
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            // The selection is matched by name. Each selected adi is turned into a
                            // TomID through TomTanim.Ad, and Kimin is compared to that id.
                            secimIDler = secimIDler + " (KalemVerileri.Kimin=(select TomTanim.TomId from TomTanim where TomTanim.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "')) or";
                        }

                        // With one entry N the filter becomes " (KalemVerileri.Kimin=(select ...
                        // where TomTanim.Ad='N')) ", ending in the space left after the last "or"
                        // is cut.
                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // The joins are nested in brackets, one pair per join, because that is how
                        // Access/Jet SQL chains several LEFT JOINs. The left joins keep a record
                        // even when its TomTanim, Guzergah or Sofor row is missing, and those
                        // columns then come back null.
                        sorguStr = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId" +
                                        " from (((" +
                                        " KalemVerileri left join TomTanim" +
                                            " ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah" +
                                        " ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor" +
                                        " ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma" +
                                        " On Firma.Id<>KalemVerileri.VeriID " +
                                        " where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (" + secimIDler + ")" +
                                        " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID,TomTanim.Ad";

                        // Type 7 sorts by TomTanim.Ad as a third key after date and VeriID, so
                        // records sharing both keep a fixed order by name. Types 8 and 9 stop at
                        // VeriID.
                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 8:
                        //Arac V2 . Özet
                        OrtakDegerler.lstArac.Clear();

                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            // Types 7–11 read each entry's adi, while types 1–6 read tomIDsi. The
                            // selection list must carry the field that the chosen type reads.
                            secimIDler = secimIDler + " (KalemVerileri.Kimin=(select TomTanim.TomId from TomTanim where TomTanim.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "')) or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // Types 8 and 9 build the same query text. They differ only in the rprTur
                        // passed on, which decides how the rows are used.
                        sorguStr = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId" +
                                        " from (((" +
                                        " KalemVerileri left join TomTanim" +
                                            " ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah" +
                                        " ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor" +
                                        " ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma" +
                                        " On Firma.Id<>KalemVerileri.VeriID " +
                                        " where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() + 
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (" + secimIDler + ")" +
                                        " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        // Raporla maps 8 to the CRAracGiris layout and 9 to CRAracCikis, and both
                        // read lstArac. The same rows can therefore appear in either layout.
                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 9:
                        //Araclar-2..Detaylı
                        OrtakDegerler.lstArac.Clear();

                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " (KalemVerileri.Kimin=(select TomTanim.TomId from TomTanim where TomTanim.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "')) or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // Apart from the TomTanim.Ad sort key that type 7 adds, this text is the
                        // same as in types 7 and 8 of this branch.
                        sorguStr = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId" +
                                        " from (((" +
                                        " KalemVerileri left join TomTanim" +
                                            " ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah" +
                                        " ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor" +
                                        " ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma" +
                                        " On Firma.Id<>KalemVerileri.VeriID " +
                                        " where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (" + secimIDler + ")" +
                                        " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 10:
                        //Arac 3.Şoförler
                        OrtakDegerler.lstArac.Clear();
                        // Types 10 and 11 compare the name column of the joined table directly,
                        // without the TomTanim subquery of types 7–9. A name shared by several
                        // rows cannot make the filter raise an error here.
                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            // The driver report filters on Sofor.Ad by name, so every driver with
                            // the selected name is included.
                            secimIDler = secimIDler + " Sofor.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "' or";
                        }

                        // Firma is listed in FROM with no join condition, so every matching record
                        // is paired with each Firma row. With one Firma row, each record appears
                        // once.
                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // This query uses inner joins in the WHERE clause. A record with no
                        // matching TomTanim, Guzergah or Sofor row is left out here, unlike in
                        // types 7–9.
                        sorguStr = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma " +
                                   "where Sofor.SoforID=KAlemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (" + secimIDler + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 11:

                        //Arac 4.Guzergahlar
                        OrtakDegerler.lstArac.Clear();
                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            // The route report filters on Guzergah.Ad by name, so every route with
                            // the selected name is included.
                            secimIDler = secimIDler + " Guzergah.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "' or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // Columns, joins and sort order match type 10 exactly. Only the OR terms
                        // differ, so both reports carry the same fields for their records.
                        sorguStr = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma" +
                                   " where Sofor.SoforID=KAlemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                    ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (" + secimIDler + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
            else
            {
                // Same reports as above, each also limited to the device number typed in
                // cmbKalemNo.
                switch (rprTur)
                {
                    case 1://Sadece İstifçiler
                        // In this branch Convert.ToInt32(cmbKalemNo.Text) runs while the query
                        // text is built, after the loop and the Remove. An empty selection
                        // therefore fails first at the Remove, and a non-numeric device text fails
                        // only after the Remove succeeded.
                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " Kimin='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                        }
                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        //Bütün Istifçiler
                        sorguStr = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil," +
                                    "TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                    ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and TomTanim.TomID=KalemVerileri.TomID and KAlemVerileri.KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + " and (" + secimIDler +
                                    ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                        
                        // A device text past the Int32 range, such as 3000000000, throws
                        // OverflowException from Convert.ToInt32 while the text is built.
                        // RaporListesiOlustur is never called for it.
                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 2://Sadece Vinçler
                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " KalemVerileri.TomID='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                        }

                        //Bütün Vinçler
                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // The OR terms sit in brackets ahead of the KalemNo condition, so the
                        // device filter applies to every selected entry. Without them, AND would
                        // bind tighter than OR and the device filter would limit only the last
                        // term.
                        sorguStr = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil,TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                   ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and TomTanim.TomID=KalemVerileri.TomID and (" + secimIDler + ") and KalemVerileri.KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 3:
                        //Sadece Vinç-İstifçi
                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " Right(kimin,8)='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // Typing 5 in cmbKalemNo adds " and KalemNo=5 and (" before the selection.
                        // Convert.ToInt32 accepts surrounding spaces and a sign, so " 5 " gives
                        // the same text and "-5" yields KalemNo=-5.
                        sorguStr = "Select KalemVerileri.VeriTarih,(select sicil From TomTanim where TomID=Left(kimin,8)),(select Ad From TomTanim where TomID=Left(kimin,8))," +
                                    "(select sicil From TomTanim where TomID=Right(kimin,8)),(select Ad From TomTanim where TomID=Right(kimin,8))," +
                                    "TomTanim.Ad,Firma.Ad,Firma.KontrolEden from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.TipID=3 and KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + " and (" + secimIDler +
                                        ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 4:
                        //firma_istifci-------Vinç Kullanımı-----Firmaya Göre
                        if (cmbTur.Text != "")
                        {
                            secimIDler = "";
                            for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                            {
                                secimIDler = secimIDler + " Kimin='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                            }

                            secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                            // The device number is left out of this text, so for type 4 both
                            // branches send the same query. A non-numeric cmbKalemNo causes no
                            // FormatException on this path.
                            sorguStr = "select Ad,KontrolEden from Firma";

                            RaporListesiOlustur(sorguStr, rprTur);
                            if (lstTur.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else cmbTur.DroppedDown = true;
                        break;
                    case 6:
                        //firma_istifci----Yük Verme---Firmaya Göre
                        if (cmbTur.Text != "")
                        {
                            secimIDler = "";
                            for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                            {
                                secimIDler = secimIDler + " Kimin='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].tomIDsi) + "' or";
                            }

                            secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                            // Type 6 likewise sends the plain Firma query, identical to its other
                            // branch. cmbKalemNo only decided which branch ran.
                            sorguStr = "select Ad,KontrolEden from Firma";

                            RaporListesiOlustur(sorguStr, rprTur);
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else cmbTur.DroppedDown = true;
                        break;
                    case 7:
                        //Arac 1.Arac_1 Ayrı Ayrı Çıkış
                        OrtakDegerler.lstArac.Clear();

                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " (KalemVerileri.Kimin=(select TomTanim.TomId from TomTanim where TomTanim.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "')) or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // "KalemNo is Null or KalemNo=n" keeps records that carry no device number
                        // alongside those of device n. Types 1–3 in this branch use a plain
                        // equality, so there a record with a null KalemNo drops out.
                        sorguStr = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId" +
                                        " from (((" +
                                        " KalemVerileri left join TomTanim" +
                                            " ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah" +
                                        " ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor" +
                                        " ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma" +
                                        " On Firma.Id<>KalemVerileri.VeriID " +
                                        " where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (" + secimIDler + ")" +
                                        " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID,TomTanim.Ad";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 8:
                        //Arac V2 . Özet
                        OrtakDegerler.lstArac.Clear();

                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " (KalemVerileri.Kimin=(select TomTanim.TomId from TomTanim where TomTanim.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "')) or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        // Here the device condition comes after the TipID test, the reverse of
                        // type 7. All parts are joined with AND, so this order does not change
                        // which rows match.
                        sorguStr = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId" +
                                        " from (((" +
                                        " KalemVerileri left join TomTanim" +
                                            " ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah" +
                                        " ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor" +
                                        " ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma" +
                                        " On Firma.Id<>KalemVerileri.VeriID " +
                                        " where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") and (" + secimIDler + ")" +
                                        " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 9:
                        //Araclar-2..Detaylı
                        OrtakDegerler.lstArac.Clear();

                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " (KalemVerileri.Kimin=(select TomTanim.TomId from TomTanim where TomTanim.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "')) or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        sorguStr = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId" +
                                        " from (((" +
                                        " KalemVerileri left join TomTanim" +
                                            " ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah" +
                                        " ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor" +
                                        " ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma" +
                                        " On Firma.Id<>KalemVerileri.VeriID " +
                                        " where KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                        ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") and (" + secimIDler + ")" +
                                        " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 10:
                        //Arac 3.Şoförler
                        OrtakDegerler.lstArac.Clear();

                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " Sofor.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "' or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        sorguStr = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma " +
                                   "where Sofor.SoforID=KalemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                   ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") and (" + secimIDler + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        // With a device number set, a record reaches lstArac only if it matches a
                        // selected driver name, lies in the date range, has TomTanim, Guzergah and
                        // Sofor rows, and has device n or none.
                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 11:

                        //Arac 4.Guzergahlar
                        OrtakDegerler.lstArac.Clear();

                        secimIDler = "";
                        for (int i = 0; i < OrtakDegerler.lstSecimliRapor.Count; i++)
                        {
                            secimIDler = secimIDler + " Guzergah.Ad='" + TirnakKacir(OrtakDegerler.lstSecimliRapor[i].adi) + "' or";
                        }

                        secimIDler = secimIDler.Remove(secimIDler.Length - 2);
                        sorguStr = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma" +
                                   " where Sofor.SoforID=KalemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between #" + bas + " " + txtBscZaman.Text.Trim() +
                                    ":00# and #" + bit + " " + txtBtsZaman.Text.Trim() + ":00# and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") and (" + secimIDler + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";

                        // An empty lstArac here means no selected route name matched in the range
                        // for that device. Only the notice is shown, Raporla is not called, and
                        // the viewer never opens.
                        RaporListesiOlustur(sorguStr, rprTur);
                        if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                        else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "MELLANOR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
        }

     }
}
