/*
 * Each test builds a new database through TestDb.Yeni, fills it with two drivers, two routes,
 * three vehicles and four pen records for the first vehicle, then opens FrmAracKayitDuzelt and
 * works its grid grdAracDuzelt. Yaz and Oku open a fresh connection for every statement. Button
 * handlers run through Pencereler.Calistir, and each test reads the Acilanlar list of what opened
 * during the click: empty means no message was shown. Grid contents are checked as strings through
 * Hucre, and the stored rows are checked by querying the database.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// Vehicle record correction (FrmAracKayitDuzelt) on three vehicles; the first has four pen
    /// records: out 08:00 1200 km, in 10:30 1250 km, out next day 13:35 with no km, in 15:00 1330 km.
    /// </summary>
    public class AracTests : IDisposable
    {
        readonly FrmAracKayitDuzelt frm;
        readonly DataGridViewX grd;

        /// <summary>
        /// The four records all belong to vehicle AAAA0001 with pen number 5. Only the first and
        /// last have a driver and route (1 is Ali and Merkez, 2 is Veli and Havaalanı). The middle
        /// two have none.
        /// </summary>
        public AracTests()
        {
            OrtakDegerler.conString = TestDb.Yeni();
            Yaz("Insert into Sofor(Sicil,Ad) values (1,'Ali'),(2,'Veli')");
            Yaz("Insert into Guzergah(Sicil,Ad) values (1,'Merkez'),(2,'Havaalanı')");
            Yaz("Insert into TomTanim(Sicil,Ad,TipID,TomID,Tanimli) values (1,'34 ABC 12',4,'AAAA0001',1),(2,'06 XYZ 99',4,'AAAA0002',1),(3,'35 KL 7',4,'AAAA0003',1)");
            Kayit(new DateTime(2024, 2, 1, 8, 0, 0), false, 1200, 1, 1);
            Kayit(new DateTime(2024, 2, 1, 10, 30, 0), true, 1250, null, null);
            // A km of 0 appears as an empty km difference in the grid. The next record's
            // difference is then taken from 1250, not from 0.
            Kayit(new DateTime(2024, 2, 2, 13, 35, 0), false, 0, null, null);
            Kayit(new DateTime(2024, 2, 2, 15, 0, 0), true, 1330, 2, 2);
            frm = new FrmAracKayitDuzelt();
            frm.Show();
            // The grid is looked up by its field name. Every test reads and edits it through this
            // field.
            grd = Pencereler.Alan<DataGridViewX>(frm, "grdAracDuzelt");
        }

        public void Dispose()
        {
            // KalemKaydiSilinmezEscKapatir has already disposed the form by this point. Close is
            // called only while the form is alive.
            if (!frm.IsDisposed) frm.Close();
        }

        static void Yaz(string sql, params object[] degerler)
        {
            using (OleDbConnection con = new OleDbConnection(OrtakDegerler.conString))
            {
                OleDbCommand k = new OleDbCommand(sql, con);
                // Each value is bound to a ? in order. A null is turned into DBNull so the column
                // is stored as NULL, because an unset Value would throw in
                // OleDbParameter.SqliteDegeri.
                foreach (object d in degerler) k.Parameters.AddWithValue("?", d ?? DBNull.Value);
                con.Open();
                k.ExecuteNonQuery();
            }
        }

        static object Oku(string sql)
        {
            using (OleDbConnection con = new OleDbConnection(OrtakDegerler.conString))
            {
                OleDbCommand k = new OleDbCommand(sql, con);
                con.Open();
                return k.ExecuteScalar();
            }
        }

        static void Kayit(DateTime t, bool giris, int km, int? sofor, int? guzergah)
        {
            // The five ? receive, in order: time, direction (true for in), km, driver and route.
            Yaz("Insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin,Yon,Km1,SoforID,GuzergahID) values (5,?,'AAAA0001',4,'AAAA0001',?,?,?,?)", t, giris, km, sofor, guzergah);
        }

        string Hucre(int satir, int sutun)
        {
            // Convert.ToString gives "" for null and DBNull, so an empty cell compares equal to
            // "".
            return Convert.ToString(grd.Rows[satir].Cells[sutun].Value);
        }

        void Sec(int satir)
        {
            grd.ClearSelection();
            grd.Rows[satir].Selected = true;
        }

        // Types into a cell through its editing control, as the user does (the mask adds the literals).
        void Duzenle(int satir, int sutun, string metin)
        {
            // The value is entered through BeginEdit, the editing control and EndEdit, so the
            // cell's mask and parsing are applied. Setting Value directly would bypass them. For
            // example, "03022024" is typed and the mask supplies the separators.
            grd.CurrentCell = grd.Rows[satir].Cells[sutun];
            Assert.True(grd.BeginEdit(true));
            grd.EditingControl.Text = metin;
            grd.EndEdit();
        }

        Pencereler Tikla(string ad)
        {
            // frm is passed as the sender.
            return Pencereler.Calistir(() => Pencereler.Cagir(frm, ad, frm, EventArgs.Empty));
        }

        [Fact]
        public void KayitlarSureVeKmFarkiylaListelenirAraclarArasindaGezilir()
        {
            Assert.Equal(4, grd.Rows.Count);
            Assert.Equal(new[] { "Çıkış", "Giriş", "Çıkış", "Giriş" }, new[] { Hucre(0, 0), Hucre(1, 0), Hucre(2, 0), Hucre(3, 0) });
            Assert.Equal(new DateTime(2024, 2, 2).ToShortDateString(), Hucre(2, 1));
            Assert.Equal("13:35", Hucre(2, 2));
            // The durations are the time since the previous record. From 08:00 to 10:30 is 02:30.
            // From 10:30 to 13:35 on the next day is 24:00 + 03:05 = 27:05. From 13:35 to 15:00 is
            // 01:25.
            Assert.Equal(new[] { "", "02:30", "27:05", "01:25" }, new[] { Hucre(0, 3), Hucre(1, 3), Hucre(2, 3), Hucre(3, 3) });
            // The first row shows its own km of 1200. The differences are 1250 − 1200 = 50 and
            // 1330 − 1250 = 80. The zero-km row stays empty and is skipped.
            Assert.Equal(new[] { "1200", "50", "", "80" }, new[] { Hucre(0, 5), Hucre(1, 5), Hucre(2, 5), Hucre(3, 5) });
            Assert.Equal(new[] { "Ali", "Merkez", "Veli", "Havaalanı" }, new[] { Hucre(0, 6), Hucre(0, 7), Hucre(3, 6), Hucre(3, 7) });

            // Index 1 selects the second vehicle, which has no records, so the grid is emptied.
            // The Önceki button then becomes usable.
            Pencereler.Alan<ComboBoxEx>(frm, "cmbNo").SelectedIndex = 1;
            Assert.Equal("06 XYZ 99", Pencereler.Alan<Label>(frm, "lblPlaka").Text);
            Assert.Equal(0, grd.Rows.Count);
            Assert.True(Pencereler.Alan<ButtonX>(frm, "btnAramaOnceki").Enabled);
            Tikla("btnAramaSon_Click");
            Assert.Equal("35 KL 7", Pencereler.Alan<ComboBoxEx>(frm, "cmbPlaka").Text);
            // On the last vehicle, Sonraki is disabled. Going back twice returns to the first
            // vehicle, where İlk is disabled.
            Assert.False(Pencereler.Alan<ButtonX>(frm, "btnAramaSonraki").Enabled);
            Tikla("btnAramaOnceki_Click");
            Tikla("btnAramaOnceki_Click");
            Assert.Equal(4, grd.Rows.Count);
            Assert.False(Pencereler.Alan<ButtonX>(frm, "btnAramaIlk").Enabled);
        }

        [Fact]
        public void DuzeltmeKaydedilirVeGeriOkunur()
        {
            // Column 9 holds the record's VeriID. It is used below to read the saved row back.
            string veriID = Hucre(1, 9);
            grd.Rows[1].Cells[4].Value = "1260";
            grd.Rows[1].Cells[6].Value = "Veli";
            grd.Rows[1].Cells[7].Value = "Havaalanı";
            Assert.Empty(Tikla("btnOnay_Click").Acilanlar);

            Assert.Equal("1260|2|2", Oku("select Km1||'|'||SoforID||'|'||GuzergahID from KalemVerileri where VeriID=" + veriID));
            // With 1260, the differences become 1260 − 1200 = 60 and 1330 − 1260 = 70.
            Assert.Equal(new[] { "60", "70", "Veli" }, new[] { Hucre(1, 5), Hucre(3, 5), Hucre(1, 6) });
        }

        [Fact]
        public void ElleKayitEklenirKaydedilirVeSilinir()
        {
            Sec(3);
            // With row 3 selected, the new manual row is appended as row 4.
            Tikla("btnYeniKayit_Click");
            Assert.Equal("Çıkış", Hucre(4, 0));
            Duzenle(4, 1, "03022024");
            Duzenle(4, 2, "0915");
            grd.Rows[4].Cells[4].Value = "1400";
            grd.Rows[4].Cells[6].Value = "Ali";
            Assert.Empty(Tikla("btnOnay_Click").Acilanlar);
            // A second Onay, with nothing left to save, also shows no message.
            Assert.Empty(Tikla("btnOnay_Click").Acilanlar);

            // The manual row is stored with no pen number (KalemNo null), direction 0, driver 1
            // and no route.
            Assert.Equal(1L, Convert.ToInt64(Oku("select count(*) from KalemVerileri where KalemNo is null and Km1=1400 and SoforID=1 and Yon=0 and GuzergahID is null")));
            Assert.Equal(5, grd.Rows.Count);
            // The duration is 15:00 to 09:15 on the next day, which is 18:15. The km difference is
            // 1400 − 1330 = 70.
            Assert.Equal(new[] { "18:15", "70", "False" }, new[] { Hucre(4, 3), Hucre(4, 5), Hucre(4, 8) });

            Sec(4);
            // A manual record can be deleted after one message. Its count returns to the four pen
            // records.
            Assert.Single(Tikla("btnKayitSil_Click").Acilanlar);
            Assert.Equal(4L, Convert.ToInt64(Oku("select count(*) from KalemVerileri where TomID='AAAA0001'")));
            Assert.Equal(4, grd.Rows.Count);

            Sec(0);
            Tikla("btnYeniKayit_Click");
            // A row added after row 0 goes in at index 1 with no date. Column 0 still alternates
            // over all five rows.
            Assert.Null(grd.Rows[1].Cells[1].Value);
            Assert.Equal(new[] { "Çıkış", "Giriş", "Çıkış", "Giriş", "Çıkış" }, new[] { Hucre(0, 0), Hucre(1, 0), Hucre(2, 0), Hucre(3, 0), Hucre(4, 0) });
            Tikla("btnIptal_Click");
            Assert.Equal(4, grd.Rows.Count);
        }

        /// <summary>
        /// The route cell of a new row entered and left with no route chosen (Mono then holds an
        /// empty text, not null): the row is saved with its driver.
        /// </summary>
        [Fact]
        public void ElleKayitGuzergahSecilmedenKaydedilir()
        {
            Sec(3);
            Tikla("btnYeniKayit_Click");
            Duzenle(4, 1, "03022024");
            Duzenle(4, 2, "0915");
            grd.Rows[4].Cells[6].Value = "Ali";
            // The route cell is opened for editing and closed again with nothing chosen.
            grd.CurrentCell = grd.Rows[4].Cells[7];
            Assert.True(grd.BeginEdit(true));
            grd.EndEdit();
            Assert.Empty(Tikla("btnOnay_Click").Acilanlar);
            Assert.Equal(1L, Convert.ToInt64(Oku("select count(*) from KalemVerileri where KalemNo is null and SoforID=1 and GuzergahID is null")));
        }

        [Fact]
        public void KalemKaydiSilinmezEscKapatir()
        {
            Sec(0);
            Pencereler p = Tikla("btnKayitSil_Click");
            // A pen record (row 0) cannot be deleted. A single message containing "Silinemez" is
            // shown and the count stays at 4.
            Assert.Contains("Silinemez", Assert.Single(p.Acilanlar));
            Assert.Equal(4L, Convert.ToInt64(Oku("select count(*) from KalemVerileri where TomID='AAAA0001'")));

            // Esc goes to the form's KeyDown handler, which disposes the form.
            Pencereler.Cagir(frm, "FrmAracKayitDuzelt_KeyDown", frm, new KeyEventArgs(Keys.Escape));
            Assert.True(frm.IsDisposed);
        }
    }
}
