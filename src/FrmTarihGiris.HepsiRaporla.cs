/*
 * Builds the SQL for one report kind, chosen by an integer code, over the date range picked on the
 * form, and passes it to RaporListesiOlustur. That call fills one of the shared lists on
 * OrtakDegerler (lstRpr, lstArac, lstIsta) or the form's lstTur. After it returns, the method
 * checks that list's Count and either calls Raporla with the same code or shows a message that no
 * records exist between the chosen dates. The KalemNo combo picks one of two query families:
 * "Tümü" or an empty entry means no KalemNo filter, and anything else is converted to an integer
 * and added to the WHERE clause. Any exception raised inside the try closes the form's con
 * connection and reports the form's connection error text.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;

using System.Data.OleDb;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace AK_D2
{
    public partial class FrmTarihGiris : Form
    {
        /// <summary>
        /// rprTur selects the query, the list whose Count is checked and the report passed to
        /// Raporla. A code with no matching case in the active switch leaves it without running a
        /// query or showing a message.
        /// </summary>
        void HepsiRaporla(int rprTur)
        {
            // The range is stored in the form fields bas and bit before the try block, so a
            // failure in TarihCevir is not caught by the handler below and goes to the caller.
            // Every dated query filters VeriTarih with BETWEEN @bas and @bit, which includes both
            // end values.
            bas = TarihCevir(dtBaslangic.Value);
            bit = TarihCevir(dtBitis.Value);
            // Everything from here reports failure through the single catch below, including the
            // integer conversion of cmbKalemNo.Text, RaporListesiOlustur and Raporla.
            try
            {
                string sql;
                // "Tümü" and an empty text both mean every KalemNo. Any other text selects the
                // filtered branch, where it must parse as an int.
                if (cmbKalemNo.Text == "Tümü" || cmbKalemNo.Text == "")
                {
                    switch (rprTur)
                    {
                        // Case 1 joins KalemVerileri to TomTanim on TomID and looks up a second
                        // name by matching kimin against TomTanim.TomID. Firma has no join
                        // condition, so its Ad and KontrolEden are attached to every row. Rows are
                        // sorted by VeriTarih only.
                        case 1:
                            sql = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil,TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from Firma,TomTanim,KalemVerileri where KalemVerileri.VeriTarih between @bas and @bit and TomTanim.TomID=KalemVerileri.TomID order by KalemVerileri.VeriTarih";
                            // The Count check after this call reads lstRpr, so whatever
                            // RaporListesiOlustur leaves in lstRpr decides between showing the
                            // report and the no-record message.
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        // Case 2 uses the same columns and joins as case 1, but ties on VeriTarih
                        // are broken by VeriID, so records with equal dates come out in VeriID
                        // order.
                        case 2:
                            sql = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil,TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between @bas and @bit and TomTanim.TomID=KalemVerileri.TomID order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        // Case 3 keeps only TipID=3 records and splits kimin into two TomIDs: its
                        // first 8 characters and its last 8. For a 16-character kimin these are
                        // its two halves, and each half is looked up separately for sicil and Ad.
                        case 3:
                            sql = "Select KalemVerileri.VeriTarih,(select sicil From TomTanim where TomID=Left(kimin,8)),(select Ad From TomTanim where TomID=Left(kimin,8)),(select sicil From TomTanim where TomID=Right(kimin,8)),(select Ad From TomTanim where TomID=Right(kimin,8)),TomTanim.Ad,Firma.Ad,Firma.KontrolEden from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between @bas and @bit and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.TipID=3 order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;

                        // Codes 4, 5, 6 and 12 need a type chosen in cmbTur. If cmbTur is empty,
                        // no query runs; the drop-down is opened instead so the user can pick a
                        // type and run the report again.
                        case 4:
                            if (cmbTur.Text != "")
                            {
                                // This SQL only reads Ad and KontrolEden from Firma and has no
                                // @bas or @bit, so neither the date range nor the cmbTur choice
                                // appears in its text.
                                sql = "select Ad,KontrolEden from Firma";
                                RaporListesiOlustur(sql, rprTur);
                                // Code 4 checks the form's own lstTur rather than a list on
                                // OrtakDegerler.
                                if (lstTur.Count > 0) Raporla(rprTur);
                                else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else cmbTur.DroppedDown = true;
                            break;
                        // Codes 5 and 6 share one body and differ only in the code passed on to
                        // RaporListesiOlustur and Raporla.
                        case 5:
                        case 6:
                            if (cmbTur.Text != "")
                            {
                                sql = "select Ad,KontrolEden from Firma";
                                RaporListesiOlustur(sql, rprTur);
                                if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                                else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else cmbTur.DroppedDown = true;
                            break;
                        case 12:
                            if (cmbTur.Text != "")
                            {
                                sql = "select Ad,KontrolEden from Firma";
                                RaporListesiOlustur(sql, rprTur);
                                // Code 12 decides on OrtakDegerler.lstIsta instead of lstRpr.
                                if (OrtakDegerler.lstIsta.Count > 0) Raporla(rprTur);
                                else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else cmbTur.DroppedDown = true;
                            break;

                        // Codes 7 to 11 clear lstArac before building the query, so rows left from
                        // an earlier report are not counted by the check after
                        // RaporListesiOlustur. The cases that use the other lists do not clear
                        // them here.
                        case 7:
                            OrtakDegerler.lstArac.Clear();
                            // Left joins keep every KalemVerileri row of TipID 4 or 2 in the
                            // range, even one with no matching TomTanim, Guzergah or Sofor row;
                            // the columns from those tables are then null. Case 7 also sorts by
                            // TomTanim.Ad within equal VeriTarih and VeriID.
                            sql = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId from ((( KalemVerileri left join TomTanim ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma On Firma.Id<>KalemVerileri.VeriID  where KalemVerileri.VeriTarih between @bas and @bit and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) order by KalemVerileri.VeriTarih,KalemVerileri.VeriID,TomTanim.Ad";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        // Cases 8 and 9 run the same SQL as case 7 without the TomTanim.Ad sort
                        // key. The two differ only in the code handed to RaporListesiOlustur and
                        // Raporla.
                        case 8:
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId from ((( KalemVerileri left join TomTanim ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma On Firma.Id<>KalemVerileri.VeriID  where KalemVerileri.VeriTarih between @bas and @bit and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case 9:
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId from ((( KalemVerileri left join TomTanim ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma On Firma.Id<>KalemVerileri.VeriID  where KalemVerileri.VeriTarih between @bas and @bit and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        // Codes 10 and 11 use inner joins written as WHERE equalities. A record is
                        // listed only if its SoforID, TomID and GuzergahID all find matching rows,
                        // and unlike 7 to 9 there is no TipID filter. Both cases build identical
                        // SQL.
                        case 10:
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma where Sofor.SoforID=KAlemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between @bas and @bit order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;

                        case 11:
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma where Sofor.SoforID=KAlemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between @bas and @bit order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                    }
                }
                else
                {
                    // From here the text in cmbKalemNo is inserted into each query through
                    // Convert.ToInt32. For example, "12" produces "KalemNo=12". Text such as "abc"
                    // throws FormatException, and a number too large for an int throws
                    // OverflowException; either ends in the catch block's message.
                    switch (rprTur)
                    {
                        case 1:
                            // In the filtered branch, cases 1 and 2 build the same SQL, both
                            // ordered by VeriTarih then VeriID, and differ only in the code passed
                            // on.
                            sql = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil,TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between @bas and @bit and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case 2:
                            sql = "Select KalemVerileri.VeriTarih,KalemVerileri.TomID,KalemVerileri.TipID,(select Ad From TomTanim where TomID=kimin),TomTanim.sicil,TomTanim.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between @bas and @bit and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case 3:
                            // Case 3 adds KalemNo to the TipID=3 filter without a null
                            // alternative, so records with a null KalemNo are not included here,
                            // unlike cases 7 to 11.
                            sql = "Select KalemVerileri.VeriTarih,(select sicil From TomTanim where TomID=Left(kimin,8)),(select Ad From TomTanim where TomID=Left(kimin,8)),(select sicil From TomTanim where TomID=Right(kimin,8)),(select Ad From TomTanim where TomID=Right(kimin,8)),TomTanim.Ad,Firma.Ad,Firma.KontrolEden from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between @bas and @bit and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.TipID=3 and KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + " order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        // Cases 4 and 6 behave as in the unfiltered branch. The Firma query
                        // contains no KalemNo, so the choice in cmbKalemNo does not appear in this
                        // SQL text.
                        case 4:
                            if (cmbTur.Text != "")
                            {
                                sql = "select Ad,KontrolEden from Firma";
                                RaporListesiOlustur(sql, rprTur);
                                if (lstTur.Count > 0) Raporla(rprTur);
                                else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else cmbTur.DroppedDown = true;
                            break;
                        case 6:
                            if (cmbTur.Text != "")
                            {
                                sql = "select Ad,KontrolEden from Firma";
                                RaporListesiOlustur(sql, rprTur);
                                if (OrtakDegerler.lstRpr.Count > 0) Raporla(rprTur);
                                else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else cmbTur.DroppedDown = true;
                            break;
                        case 7:
                            OrtakDegerler.lstArac.Clear();
                            // KalemNo is Null is kept so records with no pen number still appear
                            // next to the chosen pen's records.
                            sql = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId from ((( KalemVerileri left join TomTanim ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma On Firma.Id<>KalemVerileri.VeriID  where KalemVerileri.VeriTarih between @bas and @bit and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID,TomTanim.Ad";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case 8:
                            // As in case 7, rows with a null KalemNo are kept; this case only
                            // drops the TomTanim.Ad sort key. Case 9 below builds the same text.
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId from ((( KalemVerileri left join TomTanim ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma On Firma.Id<>KalemVerileri.VeriID  where KalemVerileri.VeriTarih between @bas and @bit and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case 9:
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId from ((( KalemVerileri left join TomTanim ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma On Firma.Id<>KalemVerileri.VeriID  where KalemVerileri.VeriTarih between @bas and @bit and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        // This is the unfiltered inner-join query for 10 and 11 with the
                        // KalemNo-or-null condition added. Cases 10 and 11 still build identical
                        // SQL.
                        case 10:
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma where Sofor.SoforID=KAlemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between @bas and @bit and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case 11:
                            OrtakDegerler.lstArac.Clear();
                            sql = "Select VeriTarih,Yon,Guzergah.Sicil,Guzergah.Ad,TomTanim.Ad,Km1,Sofor.Sicil,Sofor.Ad,Firma.Ad,Firma.KontrolEden,KalemVerileri.KalemNo From KalemVerileri,TomTanim,Guzergah,Sofor,Firma where Sofor.SoforID=KAlemVerileri.SoforID and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.GuzergahID=Guzergah.GuzergahID and KalemVerileri.VeriTarih between @bas and @bit and (KalemNo is Null or KalemNo=" + Convert.ToInt32(cmbKalemNo.Text) + ") order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                            RaporListesiOlustur(sql, rprTur);
                            if (OrtakDegerler.lstArac.Count > 0) Raporla(rprTur);
                            else MessageBox.Show("Seçilen tarihler arasında kayıt bulunmamaktadır", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // con is closed on any exception, including ones unrelated to the database such as
                // a failed KalemNo conversion. A connection opened before a failure inside
                // RaporListesiOlustur or Raporla is therefore closed here.
                con.Close();
                // Whatever the cause, the message joins OrtakDegerler.conHatasi with the exception
                // text in brackets. For example, a FormatException shows conHatasi followed by "
                // (", its Message and ")".
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
