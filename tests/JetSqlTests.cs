/*
 * Runs Jet-dialect SQL strings copied from the program against a fresh test database through
 * OleDb, and checks affected-row counts and returned values. Ac switches the thread to the Turkish
 * culture and opens a new database for each test. Calistir binds positional ? parameters in order.
 * Aktar splits a '#'-separated transfer line into typed parameters. Each test inserts its own rows
 * and then asserts what the statement under test changed or returned.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// The Jet SQL forms the program sends, taken from its files, run through the OleDb stand-in on
    /// a database made from src/AK_D2.sql.
    /// </summary>
    public class JetSqlTests
    {
        // frmAnaForm.ZenvoroDosyadanAl: a line after a guard tag, and a line before any.
        const string BekciyleEkle = "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) select top 1 @kNo,@vTrh,@tomId,@tip,@kimin from Firma where not exists (Select KalemNo,VeriTarih,TomID,TipID,Kimin from KalemVerileri Where KalemNo=@kNo and VeriTarih=@vTrh and TomID=@tomId and TipID=@tip and Kimin=@kimin)";
        /// <summary>
        /// Used for lines that carry no guard. Kimin comes from a subquery: the latest non-empty
        /// Kimin of the same KalemNo, ordered by newest VeriTarih and then highest VeriId. The same
        /// subquery is repeated inside the not-exists check, so duplicates are compared against the
        /// derived guard. Both forms select "top 1 ... from Firma" only to get a single source row,
        /// so nothing is inserted if Firma is empty.
        /// </summary>
        const string BekcisizEkle = "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) select top 1 @kNo,@vTrh,@tomId,@tip,(select top 1 kimin from KalemVerileri where Kimin<>'' and KalemNo=@kNo order by VeriTarih desc,VeriId desc) from Firma where not exists (Select KalemNo,VeriTarih,TomID,TipID,Kimin from KalemVerileri Where KalemNo=@kNo and VeriTarih=@vTrh and TomID=@tomId and TipID=@tip and Kimin=(select top 1 kimin from KalemVerileri where Kimin<>'' and KalemNo=@kNo order by VeriTarih desc,VeriId desc))";

        static OleDbConnection Ac()
        {
            // The Turkish culture matters because the tests pass dates such as "18.12.2026
            // 09:00:00" as strings to Date parameters, and these must be read in day.month.year
            // order.
            CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            OleDbConnection con = new OleDbConnection(TestDb.Yeni());
            con.Open();
            return con;
        }

        static int Calistir(OleDbConnection con, string sql, params object[] degerler)
        {
            OleDbCommand komut = new OleDbCommand(sql, con);
            // Every parameter is named "?" and bound by position, so the values must come in the
            // order of the ? marks in the SQL.
            foreach (object d in degerler) komut.Parameters.AddWithValue("?", d);
            return komut.ExecuteNonQuery();
        }

        static int Aktar(OleDbConnection con, string sql, string satir, string kimin)
        {
            string[] bol = satir.Split('#');
            OleDbCommand komut = new OleDbCommand(sql, con);
            komut.Parameters.Add("@kNo", OleDbType.Integer).Value = bol[0].Trim();
            komut.Parameters.Add("@vTrh", OleDbType.Date).Value = bol[1];
            komut.Parameters.Add("@tomId", OleDbType.Char).Value = bol[2].Trim();
            komut.Parameters.Add("@tip", OleDbType.Integer).Value = "2";
            if (kimin != null) komut.Parameters.Add("@kimin", OleDbType.Char).Value = kimin;
            return komut.ExecuteNonQuery();
        }

        [Fact]
        public void Aktarim_TopluEkleme_TekrariAtlarVeBekciyiAyniKalemdenAlir()
        {
            using (OleDbConnection con = Ac())
            {
                // Pen 8 with guard F and pen 7 with guard B are each inserted once. Repeating the
                // pen-7 line returns 0 because the not-exists check finds the identical row.
                Assert.Equal(1, Aktar(con, BekciyleEkle, "8#18.12.2026 09:00:00#0000000A", "0000000F"));
                Assert.Equal(1, Aktar(con, BekciyleEkle, "7#18.12.2026 14:30:00#0000000A", "0000000B"));
                Assert.Equal(0, Aktar(con, BekciyleEkle, "7#18.12.2026 14:30:00#0000000A", "0000000B"));
                // The pen-7 line without a guard takes Kimin "0000000B" from pen 7's latest row,
                // not "0000000F", which belongs to pen 8. Running it again inserts nothing.
                Assert.Equal(1, Aktar(con, BekcisizEkle, "7#18.12.2026 15:00:00#0000000C", null));
                Assert.Equal(0, Aktar(con, BekcisizEkle, "7#18.12.2026 15:00:00#0000000C", null));

                // Exactly one row must exist for tag C, and it must carry the derived guard.
                OleDbDataReader dr = new OleDbCommand("select KalemNo,VeriTarih,Kimin from KalemVerileri where TomID='0000000C'", con).ExecuteReader();
                Assert.True(dr.Read());
                Assert.Equal(7, Convert.ToInt32(dr[0]));
                Assert.Equal(new DateTime(2026, 12, 18, 15, 0, 0), dr[1]);
                Assert.Equal("0000000B", dr[2]);
                Assert.False(dr.Read());
            }
        }

        [Fact]
        public void Rapor_TarihLiteraliVeLeftRight_AraliktakiOlaylariSiraliVerir()
        {
            using (OleDbConnection con = Ac())
            {
                Calistir(con, "Insert Into TomTanim(Sicil,Ad,TipID,TomID) values (1,'Ali',1,'0000000A')");
                Calistir(con, "Insert Into TomTanim(Sicil,Ad,TipID,TomID) values (2,'Veli',1,'0000000B')");
                Calistir(con, "Insert Into TomTanim(Sicil,Ad,TipID,TomID) values (3,'Yangın',3,'0000000C')");
                // Jet date literals use #MM/dd/yyyy hh:mm:ss#. Two events fall on the 18th at
                // 10:00 and 09:00, and one falls on the 19th.
                foreach (string trh in new[] { "#12/18/2026 10:00:00#", "#12/18/2026 09:00:00#", "#12/19/2026 10:00:00#" })
                    Calistir(con, "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) values (7," + trh + ",'0000000C',3,'0000000A0000000B')");

                // FrmTarihGiris.SeciliRaporla case 3, as it builds the text.
                string bas = "12/18/2026", bit = "12/18/2026";
                // Left(kimin,8) and Right(kimin,8) split the 16-character Kimin '0000000A0000000B'
                // into two tag IDs, and each one looks up its sicil and name. The 08:00–12:00
                // range on 12/18 keeps the 09:00 and 10:00 rows and drops the 19th. Firma is
                // cross-joined, so the expected count of 2 also requires Firma to hold a single
                // row.
                string sorguStr = "Select KalemVerileri.VeriTarih,(select sicil From TomTanim where TomID=Left(kimin,8)),(select Ad From TomTanim where TomID=Left(kimin,8))," +
                            "(select sicil From TomTanim where TomID=Right(kimin,8)),(select Ad From TomTanim where TomID=Right(kimin,8))," +
                            "TomTanim.Ad,Firma.Ad,Firma.KontrolEden from KalemVerileri,Firma,TomTanim where KalemVerileri.VeriTarih between #" + bas + " " + "08:00" +
                            ":00# and #" + bit + " " + "12:00" + ":00# and TomTanim.TomID=KalemVerileri.TomID and KalemVerileri.TipID=3 and ( Right(kimin,8)='0000000B' ) order by KalemVerileri.VeriTarih,KalemVerileri.VeriID";
                DataTable dt = new DataTable();
                new OleDbDataAdapter(sorguStr, con).Fill(dt);

                Assert.Equal(2, dt.Rows.Count);
                // The order by VeriTarih puts 09:00 first even though it was inserted second.
                Assert.Equal(new DateTime(2026, 12, 18, 9, 0, 0), dt.Rows[0][0]);
                Assert.Equal(new DateTime(2026, 12, 18, 10, 0, 0), dt.Rows[1][0]);
                // Left half of Kimin gives sicil 1, Ali; right half gives sicil 2, Veli;
                // TomTanim.Ad is the event tag's own name, Yangın.
                Assert.Equal(new object[] { 1, "Ali", 2, "Veli", "Yangın" }, new[] { Convert.ToInt32(dt.Rows[0][1]), dt.Rows[0][2], Convert.ToInt32(dt.Rows[0][3]), dt.Rows[0][4], dt.Rows[0][5] });
            }
        }

        [Fact]
        public void AracDuzeltme_CokTabloluUpdateVeInsertSelect_AdlariSiraylaEsler()
        {
            using (OleDbConnection con = Ac())
            {
                Calistir(con, "Insert Into TomTanim(Sicil,Ad,TipID,TomID) values (1,'34 AB 01',4,'0000000D')");
                Calistir(con, "Insert Into Sofor(Ad,Sicil) values (?,?)", "Ahmet", 1);
                Calistir(con, "Insert Into Guzergah(Ad,Sicil) values (?,?)", "Merkez", 1);
                Calistir(con, "Insert Into KalemVerileri(KalemNo,VeriTarih,TomID,TipID) values (7,#12/18/2026 08:00:00#,'0000000D',4)");
                // The highest VeriID is the row just inserted.
                int veriID = Convert.ToInt32(new OleDbCommand("select top 1 VeriID from KalemVerileri order by VeriID desc", con).ExecuteScalar());

                // FrmAracKayitDuzelt.cs btnOnay_Click: route name first, then driver name.
                string guncelle = "Update KalemVerileri,guzergah,sofor set KalemVerileri.GuzergahID=[Guzergah.GuzergahID], KalemVerileri.SoforID=[Sofor.SoforID], Km1=" + 1500 + " where KalemVerileri.VeriID=" + veriID + " and guzergah.Ad=? and Sofor.Ad=?";
                // The update joins three tables; [Guzergah.GuzergahID] and [Sofor.SoforID] read
                // the IDs of the joined rows. The first ? is compared with guzergah.Ad and the
                // second with Sofor.Ad. With the names swapped, "Ahmet" matches no route, so 0
                // rows change. In the right order, 1 row gets the route, the driver and Km1 1500.
                Assert.Equal(0, Calistir(con, guncelle, "Ahmet", "Merkez"));
                Assert.Equal(1, Calistir(con, guncelle, "Merkez", "Ahmet"));
                bool a = true;
                // Concatenating the bool writes the text True into the SQL, which Jet reads as a
                // boolean literal. The Insert-Select takes all three IDs by name from the cross
                // join, so it adds one row for each matching combination, here exactly one. The ?
                // parameters bind in the order date, vehicle name, route, driver.
                OleDbCommand ekle = new OleDbCommand("Insert Into KalemVerileri(VeriTarih,TomID,TipID,Yon,GuzergahID,SoforID,Km1) Select ?,TomTanim.TomID,4," + a + ",Guzergah.GuzergahID,Sofor.SoforID," + 1520 + " from TomTanim,Sofor,Guzergah where TomTanim.Ad=? and Guzergah.Ad=? and Sofor.Ad=?", con);
                ekle.Parameters.Add("?", OleDbType.Date).Value = new DateTime(2026, 12, 18, 9, 15, 0);
                ekle.Parameters.AddWithValue("?", "34 AB 01");
                ekle.Parameters.AddWithValue("?", "Merkez");
                ekle.Parameters.AddWithValue("?", "Ahmet");
                Assert.Equal(1, ekle.ExecuteNonQuery());

                // FrmTarihGiris.HepsiRaporla code 8: nested left joins and the Firma row joined with <>.
                OleDbCommand rapor = new OleDbCommand("Select KalemVerileri.VeriTarih,TomTanim.Sicil,TomTanim.Ad,KalemVerileri.Yon,Sofor.Ad,KalemVerileri.Km1,Guzergah.Ad,KalemVerileri.KalemNo,Firma.Ad,Firma.KontrolEden,TomTanim.TipId from ((( KalemVerileri left join TomTanim ON TomTanim.TomID=KalemVerileri.TomID) Left Join Guzergah ON KalemVerileri.GuzergahID=Guzergah.GuzergahID) Left Join Sofor ON KalemVerileri.SoforID=Sofor.SoforID) Left Join Firma On Firma.Id<>KalemVerileri.VeriID  where KalemVerileri.VeriTarih between @bas and @bit and (KalemVerileri.TipID=4 or KalemVerileri.TipID=2) order by KalemVerileri.VeriTarih,KalemVerileri.VeriID", con);
                // The bounds are Turkish-format strings read under the tr-TR culture from Ac,
                // covering the whole of December 18th.
                rapor.Parameters.Add("@bas", OleDbType.Date).Value = "18.12.2026 00:00";
                rapor.Parameters.Add("@bit", OleDbType.Date).Value = "18.12.2026 23:59";
                DataTable dt = new DataTable();
                dt.Load(rapor.ExecuteReader());

                Assert.Equal(2, dt.Rows.Count);
                // Row 0 is the updated original with Yon read back false. Row 1 is the
                // Insert-Select's row: Yon True, 1520 km and the vehicle name '34 AB 01'.
                Assert.Equal(new object[] { false, "Ahmet", 1500, "Merkez" }, new[] { dt.Rows[0][3], dt.Rows[0][4], Convert.ToInt32(dt.Rows[0][5]), dt.Rows[0][6] });
                Assert.Equal(new object[] { true, "Ahmet", 1520, "Merkez", "34 AB 01" }, new[] { dt.Rows[1][3], dt.Rows[1][4], Convert.ToInt32(dt.Rows[1][5]), dt.Rows[1][6], dt.Rows[1][2] });
            }
        }

        [Fact]
        public void TomTanimi_TrueFalseTopVeBitisikSayi_TanimlamayiYazarVeSiler()
        {
            using (OleDbConnection con = Ac())
            {
                // FrmTomTanitimi.cs: insert, assign a tag, find its owner, check the sicil, unbind.
                Calistir(con, "Insert Into TomTanim(Sicil,Ad,TipID) values (" + "12" + ",?," + 1 + ")", "Ali");
                // Tanimli=True uses the Jet boolean literal, and the row is found by sicil 12 and
                // TipID 1.
                Calistir(con, "Update TomTanim set TomID=?,Tanimli=True where Sicil=" + "12" + " and TipID=" + 1, "0000000A");
                OleDbCommand komut = new OleDbCommand("Select Top 1 TomTanim.Ad From TomTanim where TomID=?", con);
                // The lower-case "0000000a" still finds the tag stored as "0000000A".
                komut.Parameters.AddWithValue("?", "0000000a");
                Assert.Equal("Ali", komut.ExecuteScalar());
                string lstID = Convert.ToString(new OleDbCommand("select TomTanimID from TomTanim", con).ExecuteScalar());
                // lstID is followed by "and" with no space, giving text such as "TomTanimID<>1and
                // Sicil=?". The query still parses, and since no other row has sicil 12 it returns
                // no rows.
                komut = new OleDbCommand("Select * from TomTanim where TomTanimID<>" + lstID + "and Sicil=? and TipID=" + 1, con);
                komut.Parameters.AddWithValue("?", "12");
                using (OleDbDataReader dr = komut.ExecuteReader()) Assert.False(dr.HasRows);
                Assert.True((bool)new OleDbCommand("select Tanimli from TomTanim", con).ExecuteScalar());

                // "ALI" still matches the stored 'Ali', so the tag is cleared and Tanimli becomes
                // False.
                Calistir(con, "Update TomTanim set TomID=null, Tanimli=False where sicil=" + "12" + " and Ad=?", "ALI");
                Assert.False((bool)new OleDbCommand("select Tanimli from TomTanim", con).ExecuteScalar());
            }
        }
    }
}
