/*
 * Tests tour definitions end to end. Each test gets a new database, seeded in the constructor with
 * three checkpoints of TipID 2 and one guard of TipID 1, all with tags. Tours are entered into
 * FrmTurTanimlama through Gir and saved with the form's own handler. FrmTarihGiris is then opened
 * for report 4 on one day, and the tests check its tour list, the tables it loads or the rows it
 * hands to the report window. Gir clears and refills both grids, so it must run after any TurSec
 * or btnEkle_Click it builds on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// Tours defined in FrmTurTanimlama, read back by the tour reports of FrmTarihGiris. Three
    /// taught checkpoints (Kapı, Depo, Otopark) and a guard (Ahmet).
    /// </summary>
    public class TurTests
    {
        /// <summary>
        /// The readings in the first test fall on this day, and TurRaporu uses it as both the start
        /// and the end of the report range.
        /// </summary>
        static readonly DateTime gun = new DateTime(2024, 3, 5);

        public TurTests()
        {
            OrtakDegerler.conString = TestDb.Yeni();
            // Tanimli 1 and a TomID on each row, so the checkpoints are offered in clNokta and the
            // readings can be matched to them.
            Yaz("Insert into TomTanim(Sicil,Ad,TipID,TomID,Tanimli) values (101,'Kapı',2,'0000A001',1),(102,'Depo',2,'0000A002',1),(103,'Otopark',2,'0000A003',1),(1,'Ahmet',1,'0000B001',1)");
        }

        static void Yaz(string sql)
        {
            using (OleDbConnection con = new OleDbConnection(OrtakDegerler.conString))
            {
                con.Open();
                new OleDbCommand(sql, con).ExecuteNonQuery();
            }
        }

        /// <summary>Enters a tour in the dialog's boxes and grids, as a user does.</summary>
        static void Gir(FrmTurTanimlama frm, string ad, string gec, string[] saatler, params string[][] noktalar)
        {
            Pencereler.Alan<TextBox>(frm, "txtTurAd").Text = ad;
            // Early, minimum and maximum times and the ordered flag are the same for every tour;
            // only the late tolerance changes.
            Pencereler.Alan<TextBox>(frm, "txtErken").Text = "00:05";
            Pencereler.Alan<TextBox>(frm, "txtGec").Text = gec;
            Pencereler.Alan<TextBox>(frm, "txtSureMin").Text = "00:20";
            Pencereler.Alan<TextBox>(frm, "txtSureMax").Text = "01:00";
            Pencereler.Alan<CheckBoxX>(frm, "chkSirali").Checked = true;
            DataGridViewX grdSaatler = Pencereler.Alan<DataGridViewX>(frm, "grdSaatler");
            DataGridViewX grdNoktalar = Pencereler.Alan<DataGridViewX>(frm, "grdNoktalar");
            DataGridViewComboBoxColumn clNokta = Pencereler.Alan<DataGridViewComboBoxColumn>(frm, "clNokta");
            // Cleared so rows loaded by TurSec or left from an earlier tour are not saved again.
            grdSaatler.Rows.Clear();
            grdNoktalar.Rows.Clear();
            foreach (string s in saatler) grdSaatler.Rows.Add(s);
            foreach (string[] n in noktalar)
                grdNoktalar.Rows.Add(clNokta.Items.Cast<string>().First(i => i.EndsWith(n[0])), n[1], n[2]);
        }

        static FrmTurTanimlama Ac()
        {
            FrmTurTanimlama frm = new FrmTurTanimlama();
            frm.Show();
            return frm;
        }

        static void Kaydet(FrmTurTanimlama frm)
        {
            Pencereler.Cagir(frm, "btnKaydet_Click", null, EventArgs.Empty);
        }

        static void TurSec(FrmTurTanimlama frm, int satir)
        {
            // Column 0 of the given row, as a click on that tour row in grdTur.
            Pencereler.Cagir(frm, "grdTur_CellClick", null, new DataGridViewCellEventArgs(0, satir));
        }

        /// <summary>FrmTarihGiris opened for report 4 on 'gun'.</summary>
        static FrmTarihGiris TurRaporu()
        {
            // Report type 4 with the same start and end day, so only readings of gun count.
            OrtakDegerler.TarihGirTur = 4;
            OrtakDegerler.basTrh = gun;
            OrtakDegerler.bitisTrh = gun;
            FrmTarihGiris frm = new FrmTarihGiris();
            frm.Show();
            return frm;
        }

        static List<string> Turlar(FrmTarihGiris frm)
        {
            return Pencereler.Alan<ComboBoxEx>(frm, "cmbTur").Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        /// <summary>
        /// The tour's start times and points as FrmTarihGiris loads them for a tour report
        /// (dtSaat, dtTur), through the same call HepsiRaporla makes.
        /// </summary>
        static Tuple<DataTable, DataTable> Oku(string turAd)
        {
            FrmTarihGiris frm = TurRaporu();
            try
            {
                Pencereler.Alan<ComboBoxEx>(frm, "cmbTur").SelectedItem = turAd;
                // Called inside Calistir so any window it opens is answered; the form's tables are
                // read after it returns.
                Pencereler.Calistir(() => Pencereler.Cagir(frm, "RaporListesiOlustur", "select Ad,KontrolEden from Firma", 4));
                // dtSaat holds the start times and dtTur the points of the selected tour.
                return Tuple.Create(Pencereler.Alan<DataTable>(frm, "dtSaat"), Pencereler.Alan<DataTable>(frm, "dtTur"));
            }
            finally { frm.Close(); }
        }

        static int Sayi(string sql)
        {
            using (OleDbConnection con = new OleDbConnection(OrtakDegerler.conString))
            {
                con.Open();
                return Convert.ToInt32(new OleDbCommand(sql, con).ExecuteScalar());
            }
        }

        static string Saat(object o)
        {
            // Drops the date part, so start times such as 00:00 and 02:00 compare as clock times.
            return Convert.ToDateTime(o).ToString("HH:mm");
        }

        [Fact]
        public void TanimlananTurTurRaporundaKullanilir()
        {
            FrmTurTanimlama tanim = Ac();
            // Two start times and three points in order; a late tolerance of 00:10 sets how late a
            // start may be.
            Gir(tanim, "Gece Turu", "00:10", new[] { "08:00", "10:00" },
                new[] { "Kapı", "00:00", "00:15" }, new[] { "Depo", "00:05", "00:20" }, new[] { "Otopark", "00:05", "00:20" });
            Kaydet(tanim);
            tanim.Close();
            // The save sets tamammi, so the caller knows to reload.
            Assert.True(OrtakDegerler.tamammi);
            // 08:02 start, Kapı, Depo on time; 10:20 start (late), Otopark before Kapı after 20 minutes.
            Yaz("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) values " +
                "(1,'2024-03-05 08:02:00','0000B001',1,'0000B001'),(1,'2024-03-05 08:10:00','0000A001',2,'0000B001'),(1,'2024-03-05 08:20:00','0000A002',2,'0000B001')," +
                "(1,'2024-03-05 10:20:00','0000B001',1,'0000B001'),(1,'2024-03-05 10:40:00','0000A003',2,'0000B001'),(1,'2024-03-05 10:50:00','0000A001',2,'0000B001')");

            FrmTarihGiris frm = TurRaporu();
            // Only the saved tour is offered in the report's list.
            Assert.Equal(new[] { "Gece Turu" }, Turlar(frm));
            Pencereler.Alan<ComboBoxEx>(frm, "cmbTur").SelectedItem = "Gece Turu";
            List<clsTurRpr> satirlar = null;
            // Only an RprFrm window supplies rows; every window is answered OK.
            Pencereler.Calistir(() => Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty), f =>
            {
                if (f is RprFrm) satirlar = ((CrystalDecisions.CrystalReports.Engine.ReportDocument)((RprFrm)f).CrRpr.ReportSource).Satirlar.Cast<clsTurRpr>().ToList();
                return DialogResult.OK;
            });
            frm.Close();

            // A non-null result shows that a report window opened.
            Assert.NotNull(satirlar);
            // Per start: the points read, with the unvisited one listed before the tour's last read.
            Assert.Equal(new[] { "Kapı", "Otopark", "Depo", "Otopark", "Depo", "Kapı" }, satirlar.Select(s => s.kime).ToArray());
            Assert.StartsWith("05.03.2024 08:00", satirlar[0].trSaat);
            Assert.StartsWith("05.03.2024 10:00", satirlar[3].trSaat);
            Assert.Equal("", satirlar[0].basHata);
            Assert.Equal(" Nokta Gezilmemiş.", satirlar[1].aciklama);
            Assert.Equal("Tur Süresi Az (00:02)", satirlar[2].turSureHata);
            // The second start read at 10:20 is 20 minutes after the 10:00 start and over the
            // 00:10 tolerance, so the late-start text shows 00:20; the 08:02 start is within it
            // and has no error.
            Assert.Equal("Geç Tura Başlama (00:20)", satirlar[3].basHata);
            Assert.Equal(" Sıra Hatası, Noktalar arası süre fazla (00:05),", satirlar[3].aciklama);
        }

        [Fact]
        public void TurDuzeltilir()
        {
            FrmTurTanimlama tanim = Ac();
            Gir(tanim, "Gece Turu", "00:10", new[] { "08:00", "10:00" },
                new[] { "Kapı", "00:00", "00:15" }, new[] { "Depo", "00:05", "00:20" }, new[] { "Otopark", "00:05", "00:20" });
            Kaydet(tanim);
            // Selecting row 0 loads the tour, so Gir's new name and values replace it rather than
            // adding a tour.
            TurSec(tanim, 0);
            Gir(tanim, "Gece Devriyesi", "00:15", new[] { "22:00", "00:00", "02:00" },
                new[] { "Otopark", "00:00", "00:10" }, new[] { "Kapı", "00:02", "00:30" });
            Kaydet(tanim);
            tanim.Close();

            FrmTarihGiris frm = TurRaporu();
            Assert.Equal(new[] { "Gece Devriyesi" }, Turlar(frm));
            frm.Close();
            Tuple<DataTable, DataTable> t = Oku("Gece Devriyesi");
            // The three start times come back in entered order, including the ones after midnight.
            Assert.Equal(new[] { "22:00", "00:00", "02:00" }, t.Item1.Rows.Cast<DataRow>().Select(r => Saat(r[1])).ToArray());
            // Column 4 of the first start carries the new late tolerance of 00:15.
            Assert.Equal(15, Convert.ToDateTime(t.Item1.Rows[0][4]).Minute);
            // The points come back in entered order, Otopark and then Kapı, as their tags.
            Assert.Equal(new[] { "0000A003", "0000A001" }, t.Item2.Rows.Cast<DataRow>().Select(r => r["TomID"].ToString()).ToArray());
            // Characters 11 to 15 of the value's text are its HH:mm, which holds when the date
            // part is ten characters plus a space.
            Assert.Equal("00:30", t.Item2.Rows[1][6].ToString().Substring(11, 5));
            // No point rows are left under the old name.
            Assert.Equal(0, Sayi("select count(*) from TurNoktalari where TurAd='Gece Turu'"));
        }

        [Fact]
        public void AlinmisTurAdiReddedilir()
        {
            FrmTurTanimlama tanim = Ac();
            Gir(tanim, "A Turu", "00:10", new[] { "08:00" }, new[] { "Kapı", "00:00", "00:15" }, new[] { "Depo", "00:00", "00:15" });
            Kaydet(tanim);
            // Ekle starts a new tour, so the same name is checked against the stored one.
            Pencereler.Cagir(tanim, "btnEkle_Click", null, EventArgs.Empty);
            Gir(tanim, "A Turu", "00:10", new[] { "12:00" }, new[] { "Otopark", "00:00", "00:15" });
            Assert.Equal(new[] { "'A Turu' tur adı kullanılmaktadır." }, Pencereler.Calistir(() => Kaydet(tanim)).Acilanlar);
            // The refused save wrote nothing: still one tour and its two points.
            Assert.Equal(1, Sayi("select count(*) from Turlar"));
            Assert.Equal(2, Sayi("select count(*) from TurNoktalari"));
            // An edit keeps the tour's own name.
            TurSec(tanim, 0);
            Gir(tanim, "A Turu", "00:20", new[] { "09:00" }, new[] { "Otopark", "00:00", "00:15" });
            Assert.Empty(Pencereler.Calistir(() => Kaydet(tanim)).Acilanlar);
            tanim.Close();
            // The edit replaced the tour's two points with the one entered.
            Assert.Equal(1, Sayi("select count(*) from TurNoktalari where TurAd='A Turu'"));
        }

        [Fact]
        public void TurSilinir()
        {
            FrmTurTanimlama tanim = Ac();
            Gir(tanim, "A Turu", "00:10", new[] { "08:00", "10:00" }, new[] { "Kapı", "00:00", "00:15" });
            Kaydet(tanim);
            Pencereler.Cagir(tanim, "btnEkle_Click", null, EventArgs.Empty);
            Gir(tanim, "B Turu", "00:10", new[] { "09:00", "11:00" }, new[] { "Depo", "00:00", "00:15" });
            Kaydet(tanim);
            tanim.Close();

            // Reopened so the grid is loaded from the database, where A Turu is row 0.
            tanim = Ac();
            TurSec(tanim, 0);
            Pencereler p = Pencereler.Calistir(() => Pencereler.Cagir(tanim, "btnSil_Click", null, EventArgs.Empty));
            tanim.Close();
            // The only window opened is the delete confirmation, and the tour is removed after it.
            Assert.Equal(new[] { "Seçili turu silmek istediğinizden emin misiniz?" }, p.Acilanlar);
            Assert.True(OrtakDegerler.tamammi);

            FrmTarihGiris frm = TurRaporu();
            Assert.Equal(new[] { "B Turu" }, Turlar(frm));
            frm.Close();
            // B Turu keeps its two start times, and only its own start and point rows remain.
            Assert.Equal(2, Oku("B Turu").Item1.Rows.Count);
            Assert.Equal(2, Sayi("select count(*) from TurSaatleri"));
            Assert.Equal(1, Sayi("select count(*) from TurNoktalari"));
        }

        [Fact]
        public void HataliSaatHicbirSeyYazmaz()
        {
            FrmTurTanimlama tanim = Ac();
            // An unreadable time in a point's maximum makes the save fail.
            Gir(tanim, "Gece Turu", "00:10", new[] { "08:00", "10:00" }, new[] { "Kapı", "00:00", "yarım saat" });
            Pencereler p = Pencereler.Calistir(() => Kaydet(tanim));
            tanim.Close();
            // One message, tamammi stays false and no tour is written, so the report list is
            // empty.
            Assert.Equal(new[] { "Tur kaydedilirken hata oluştu. Saatleri SS:DD biçiminde giriniz." }, p.Acilanlar);
            Assert.False(OrtakDegerler.tamammi);
            FrmTarihGiris frm = TurRaporu();
            Assert.Empty(Turlar(frm));
            frm.Close();
        }
    }
}
