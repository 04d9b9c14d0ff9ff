/*
 * Drives the report paths of the date-entry dialog end to end against a fresh test database and
 * checks the rows each report window receives. The constructor fills the database through Ekle.
 * Rapor sets the shared report values, shows FrmTarihGiris, fills its private controls by
 * reflection and presses its buttons inside Pencereler.Calistir. The Calistir callback answers
 * FrmSecim through Sec and copies the rows out of RprFrm. Alanlar flattens one property of those
 * rows into a comma-separated string for comparison. The tests share static state in OrtakDegerler
 * and open real windows, and the assembly turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// Reports 1-12 through FrmTarihGiris on a small database: a guard tour of Ali (pen 1) and
    /// one of Veli (pen 2) on tour "Gece" (slots 08:00 and 12:00, points Kapı and Depo), an
    /// incident, and one trip of vehicle 34 ABC 12 recorded by Ali, with driver Hasan on route Merkez.
    /// </summary>
    public class RaporTests
    {
        /// <summary>
        /// The day every report is run on, unless a test shifts the range or inserts readings on
        /// another day.
        /// </summary>
        static readonly DateTime Gun = new DateTime(2024, 3, 5);

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from its own database
        /// made by TestDb.Yeni. The list is cleared because a selection left by an earlier test
        /// would otherwise still filter the next report, as Secim_SonrakiRaporaTasinmaz shows.
        /// </summary>
        public RaporTests()
        {
            OrtakDegerler.conString = TestDb.Yeni();
            OrtakDegerler.lstSecimliRapor.Clear();
            // Groups of four values: TomID, name, type and Sicil. These are two pens, the points
            // Kapı and Depo, the incident Yangın and the vehicle.
            Ekle("insert into TomTanim(TomID,Ad,TipId,Sicil) values (?,?,?,?)",
                "00000001", "Ali", 1, 1, "00000002", "Veli", 1, 2, "000000A1", "Kapı", 2, 11,
                "000000A2", "Depo", 2, 12, "000000E1", "Yangın", 3, 21, "000000C1", "34 ABC 12", 4, 31);
            Ekle("insert into Sofor(SoforID,Ad,Sicil) values (?,?,?)", 1, "Hasan", 41);
            Ekle("insert into Guzergah(GuzergahID,Ad,Sicil) values (?,?,?)", 1, "Merkez", 51);
            // Early and late tolerances of 5 minutes and a tour length between 5 minutes and 1:30.
            // Ali's 70-minute tour falls inside this window.
            Ekle("insert into Turlar(TurID,TurAd,ErkenTolerans,GecTolerans,TurSureMin,TurSureMax,Sirali) values (?,?,?,?,?,?,?)",
                1, "Gece", Saat(0, 5), Saat(0, 5), Saat(0, 5), Saat(1, 30), true);
            // Two rows for tour 1, giving it the slots 08:00 and 12:00.
            Ekle("insert into TurSaatleri(TurID,Saat) values (?,?)", 1, Saat(8, 0), 1, Saat(12, 0));
            Ekle("insert into TurNoktalari(TomID,TurAd,Sira,SureAz,SureCok) values (?,?,?,?,?)",
                "000000A1", "Gece", 1, Saat(0, 1), Saat(0, 30), "000000A2", "Gece", 2, Saat(0, 1), Saat(1, 30));
            Tur(Gun);
            // An incident read by pen 1 at 16:30.
            Ekle("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) values (?,?,?,?,?)",
                1, Gun.AddHours(16.5), "000000E1", 3, "000000A200000001");
            // One trip. It leaves at 17:00 with Yon false and Km1 1000 and returns at 18:30 with
            // Yon true and Km1 1040, which gives the 40 km and 01:30 that the theory expects.
            Ekle("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin,Yon,Km1,SoforID,GuzergahID) values (?,?,?,?,?,?,?,?,?)",
                1, Gun.AddHours(17), "000000C1", 4, "00000001", false, 1000, 1, 1,
                1, Gun.AddHours(18.5), "000000C1", 4, "00000001", true, 1040, 1, 1);
        }

        /// <summary>
        /// Ali tours both points in 70 minutes from 08:00; Veli starts at 12:00 and misses Depo.
        /// </summary>
        static void Tur(DateTime gun)
        {
            // Each pen first reads its own TomID at the slot time, which the reports treat as the
            // tour start. Ali reads Kapı at 08:05 and Depo at 09:10, 70 minutes after the start.
            // Veli reads only Kapı at 12:10.
            Ekle("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) values (?,?,?,?,?)",
                1, gun.AddHours(8), "00000001", 1, "00000001",
                1, gun.AddMinutes(8 * 60 + 5), "000000A1", 2, "00000001",
                1, gun.AddMinutes(9 * 60 + 10), "000000A2", 2, "00000001",
                2, gun.AddHours(12), "00000002", 1, "00000002",
                2, gun.AddMinutes(12 * 60 + 10), "000000A1", 2, "00000002");
        }

        /// <summary>
        /// Returns a time of day on the OLE Automation zero date, so that only the clock part
        /// carries a value when stored through OleDb.
        /// </summary>
        static DateTime Saat(int saat, int dakika)
        {
            return new DateTime(1899, 12, 30, saat, dakika, 0);
        }

        /// <summary>
        /// Runs the statement once for each group of values (as many values as it has '?').
        /// </summary>
        static void Ekle(string sql, params object[] degerler)
        {
            // The number of placeholders sets the group size. For example, 4 placeholders and 24
            // values run the statement six times.
            int adet = sql.Count(c => c == '?');
            using (OleDbConnection con = new OleDbConnection(OrtakDegerler.conString))
            {
                con.Open();
                // One connection is opened for all groups, and each group gets a fresh command
                // with its own parameter list.
                for (int i = 0; i < degerler.Length; i += adet)
                {
                    OleDbCommand komut = new OleDbCommand(sql, con);
                    // OleDb binds parameters by position, so every parameter can share the name
                    // "?".
                    foreach (object deger in degerler.Skip(i).Take(adet))
                        komut.Parameters.AddWithValue("?", deger);
                    komut.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Opens the report dialog of 'kod' as the main window does, sets the days, the pen and the
        /// selection (picked in FrmSecim), presses Tamam and returns the rows of the report window
        /// it opens.
        /// </summary>
        static List<object> Rapor(int kod, DateTime bas, DateTime bit, string kalem = null, string secim = null)
        {
            return Rapor(kod, bas, bit, out Pencereler p, kalem, secim);
        }

        /// <summary>The same, with the windows that opened meanwhile.</summary>
        static List<object> Rapor(int kod, DateTime bas, DateTime bit, out Pencereler acilanlar, string kalem = null, string secim = null)
        {
            // The shared values are set before the dialog is constructed, so they are already in
            // place when the form is created.
            OrtakDegerler.TarihGirTur = kod;
            OrtakDegerler.basTrh = bas;
            OrtakDegerler.bitisTrh = bit;
            List<object> satirlar = null;
            using (FrmTarihGiris frm = new FrmTarihGiris())
            {
                // Showing the form raises its Load event before its controls are changed below.
                frm.Show();
                Pencereler.Alan<DateTimeInput>(frm, "dtBaslangic").Value = bas;
                Pencereler.Alan<DateTimeInput>(frm, "dtBitis").Value = bit;
                // When no pen is given, the combo keeps whatever the form selected itself, which
                // the theory calls all pens.
                if (kalem != null)
                    Pencereler.Alan<ComboBoxEx>(frm, "cmbKalemNo").SelectedItem = kalem;
                ComboBoxEx cmbTur = Pencereler.Alan<ComboBoxEx>(frm, "cmbTur");
                // The first tour is picked only when the form has loaded any tours, since
                // SelectedIndex 0 on an empty list would throw.
                if (cmbTur.Items.Count > 0)
                    cmbTur.SelectedIndex = 0;
                // The clicks run inside Calistir so that the selection dialog and the report
                // window are answered by the timer. Without this, the test thread would block in
                // their modal loops.
                acilanlar = Pencereler.Calistir(() =>
                {
                    // FrmSecim is opened only when a selection is wanted. The callback then checks
                    // the named entries before Tamam is pressed on the date dialog.
                    if (secim != null)
                        Pencereler.Cagir(frm, "btnSecim_Click", null, EventArgs.Empty);
                    Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
                }, f =>
                {
                    if (f is FrmSecim)
                        Sec(f, secim);
                    // The rows are copied while the report window is still open, and the window is
                    // then closed with OK.
                    if (f is RprFrm)
                        satirlar = ((ReportDocument)((RprFrm)f).CrRpr.ReportSource).Satirlar.ToList();
                    return DialogResult.OK;
                });
                frm.Close();
            }
            // This stays null if no report window opened, for example when the dialog shows a
            // warning instead.
            return satirlar;
        }

        /// <summary>
        /// Checks the entries of FrmSecim named in 'adlar' (comma separated) and presses Tamam.
        /// </summary>
        static void Sec(Form frm, string adlar)
        {
            // Entries not named are unchecked, so the result does not depend on what the dialog
            // checked by default.
            CheckedListBox lst = Pencereler.Alan<CheckedListBox>(frm, "lstSecim");
            for (int i = 0; i < lst.Items.Count; i++)
                lst.SetItemChecked(i, adlar.Split(',').Contains(((Secilenler)lst.Items[i]).adi));
            // Pressing Tamam closes FrmSecim from inside the callback, so the timer finds it no
            // longer visible and does not close it again.
            Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
        }

        static string Alanlar(List<object> satirlar, string alan)
        {
            // A null property becomes an empty string through Convert.ToString. That is why
            // missing points show as empty entries, such as the leading ",," in the night tour
            // test.
            return string.Join(",", satirlar.Select(s => Convert.ToString(s.GetType().GetProperty(alan).GetValue(s))));
        }

        /// <summary>
        /// Example: code 1 with no pen lists Kapı and Depo read by Ali and Kapı read by Veli. With
        /// pen "1" only Ali's two remain, and with the selection Veli only Veli's row remains. Code
        /// 7 gives 1040 − 1000 = 40 km and 18:30 − 17:00 = 01:30.
        /// </summary>
        [Theory]
        // code, pen, selection (picked in FrmSecim), field, that field of each row
        [InlineData(1, null, null, "kime", "Kapı,Depo,Kapı")]
        [InlineData(1, "1", null, "kime", "Kapı,Depo")]
        [InlineData(1, null, "Veli", "kim", "Veli")]
        [InlineData(1, "2", "Veli", "kime", "Kapı")]
        [InlineData(2, null, null, "kime", "Kapı,Depo,Kapı")]
        [InlineData(2, "2", null, "kim", "Veli")]
        [InlineData(2, null, "Depo", "kime", "Depo")]
        [InlineData(2, "1", "Depo", "kim", "Ali")]
        [InlineData(3, null, null, "kim", "Ali")]
        [InlineData(3, "1", null, "kime", "Depo")]
        [InlineData(3, null, "Ali", "turAciklama", "Yangın")]
        [InlineData(3, "1", "Ali", "kime", "Depo")]
        [InlineData(7, null, null, "kmFark", "40")]
        [InlineData(7, "1", null, "sure", "01:30")]
        [InlineData(7, null, "Ali", "raporSecim", "Ali")]
        [InlineData(7, "1", "Ali", "kmFark", "40")]
        [InlineData(8, null, null, "girisKm", "1040")]
        [InlineData(8, "1", null, "plaka", "34 ABC 12")]
        [InlineData(8, null, "Ali", "raporSecim", "Ali")]
        [InlineData(8, "1", "Ali", "girisKm", "1040")]
        [InlineData(9, null, null, "cikisKm", "1000")]
        [InlineData(9, "1", null, "plaka", "34 ABC 12")]
        [InlineData(9, null, "Ali", "raporSecim", "Ali")]
        [InlineData(9, "1", "Ali", "cikisKm", "1000")]
        [InlineData(10, null, null, "raporSecim", "Tüm Şöförler")]
        [InlineData(10, "1", null, "kmFark", "40")]
        [InlineData(10, null, "Hasan", "SoforAd", "Hasan")]
        [InlineData(10, "1", "Hasan", "plaka", "34 ABC 12")]
        [InlineData(11, null, null, "raporSecim", "Tüm Güzergahlar")]
        [InlineData(11, "1", null, "Sicil", "51")]
        [InlineData(11, null, "Merkez", "GuzergahAd", "Merkez")]
        [InlineData(11, "1", "Merkez", "GuzergahAd", "Merkez")]
        public void Rapor_TumKalemler_Kalem_Secim(int kod, string kalem, string secim, string alan, string beklenen)
        {
            // Every case uses the single day as both start and end.
            Assert.Equal(beklenen, Alanlar(Rapor(kod, Gun, Gun, kalem, secim), alan));
        }

        [Fact]
        public void Rapor4_TurKontrol_GezilmeyenNokta()
        {
            // Veli's missing Depo adds a second Depo row as the third entry. Ali's tour time is
            // 09:10 − 08:00 = 01:10.
            List<object> satirlar = Rapor(4, Gun, Gun);
            Assert.Equal("Kapı,Depo,Depo,Kapı", Alanlar(satirlar, "kime"));
            Assert.Equal(" Nokta Gezilmemiş.", ((clsTurRpr)satirlar[2]).aciklama);
            Assert.Equal("Tur Süresi : 01:10", ((clsTurRpr)satirlar[1]).turSure);
        }

        [Fact]
        public void Rapor5_TurHatalari_TurListesi()
        {
            List<object> satirlar = Rapor(5, Gun, Gun);
            // Three rows for each guard: the start, Kapı and Depo. Veli's Depo row carries the
            // unvisited note.
            Assert.Equal("Ali,Ali,Ali,Veli,Veli,Veli", Alanlar(satirlar, "kim"));
            Assert.Equal("Tur Süresi: 01:10", ((Raporlancaklar)satirlar[2]).turSure);
            Assert.Equal(" Nokta Gezilmemiş,", ((Raporlancaklar)satirlar[5]).turAciklama);
            // The report's working list is expected to be empty again once the report has run.
            Assert.Empty(OrtakDegerler.lstKontrol);
        }

        [Fact]
        public void Rapor6_KontrolEdilmeyenNoktalar()
        {
            List<object> satirlar = Rapor(6, Gun, Gun);
            // Only Depo was left unread, because Veli never reached it.
            Assert.Equal("Depo", Alanlar(satirlar, "kime"));
        }

        [Fact]
        public void Rapor12_HerGunIcinIstatistik()
        {
            // A second toured day makes the statistics span two days, while the day before has no
            // readings. Each day then shows 2 starts and 1 unread point.
            Tur(Gun.AddDays(1));
            List<object> satirlar = Rapor(12, Gun.AddDays(-1), Gun.AddDays(1));
            Assert.Equal("2,2", Alanlar(satirlar, "turBaslangicNormal"));
            Assert.Equal("1,1", Alanlar(satirlar, "noktaUnKontrol"));
            Assert.Equal("0,0", Alanlar(satirlar, "turDolasilmayan"));
        }

        [Fact]
        public void Rapor7_IkinciSeferYeniSatir()
        {
            // A second trip from 1050 to 1080 km between 19:00 and 19:45 must add its own row
            // rather than merge with the first.
            Ekle("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin,Yon,Km1,SoforID,GuzergahID) values (?,?,?,?,?,?,?,?,?)",
                1, Gun.AddHours(19), "000000C1", 4, "00000001", false, 1050, 1, 1,
                1, Gun.AddHours(19.75), "000000C1", 4, "00000001", true, 1080, 1, 1);
            List<object> satirlar = Rapor(7, Gun, Gun);
            Assert.Equal("40,30", Alanlar(satirlar, "kmFark"));
            // The second row gives 1080 − 1050 = 30 km and 19:45 − 19:00 = 00:45.
            Assert.Equal("01:30,00:45", Alanlar(satirlar, "sure"));
        }

        [Fact]
        public void Rapor6_GunIslenemezseUyarilir()
        {
            // Kapı read before the day's first start: the day cannot be matched to its slots.
            Ekle("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) values (?,?,?,?,?)", 1, Gun.AddHours(7.5), "000000A1", 2, "00000001");
            // The warning box is the first window that opens, and its message is read through
            // Metin.
            Rapor(6, Gun, Gun, out Pencereler p);
            Assert.StartsWith("Rapor Hazırlanırken hata oluştu (05.03.2024: ", p.Acilanlar[0]);
        }

        [Fact]
        public void Rapor5_TekrarYalnizcaTekrarlananOkumada()
        {
            // A second Kapı read at 08:07, two minutes after the first.
            Ekle("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) values (?,?,?,?,?)", 1, Gun.AddMinutes(8 * 60 + 7), "000000A1", 2, "00000001");
            List<object> satirlar = Rapor(5, Gun, Gun);
            Assert.Equal("Kapı,Kapı,Depo", string.Join(",", satirlar.Cast<Raporlancaklar>().Where(s => s.kim == "Ali" && s.tipi == 2).Select(s => s.kime)));
            // Only the repeated read carries the note. The first Kapı and the Depo rows have empty
            // notes, which gives "| Tekrar Hatası,|" when joined with '|'.
            Assert.Equal("| Tekrar Hatası,|", string.Join("|", satirlar.Cast<Raporlancaklar>().Where(s => s.kim == "Ali" && s.tipi == 2).Select(s => s.turAciklama)));
        }

        [Fact]
        public void GeceTuru_GeceYarisiVeAySonu()
        {
            // Slots 22:00 and 23:00 on the month's last day; Ali starts 23:50 and reads past midnight.
            DateTime gun = new DateTime(2024, 3, 31);
            // Two groups of two values: 08:00 becomes 22:00 and 12:00 becomes 23:00.
            Ekle("update TurSaatleri set Saat=? where Saat=?", Saat(22, 0), Saat(8, 0), Saat(23, 0), Saat(12, 0));
            Ekle("insert into KalemVerileri(KalemNo,VeriTarih,TomID,TipID,Kimin) values (?,?,?,?,?)",
                1, gun.AddMinutes(23 * 60 + 50), "00000001", 1, "00000001", 1, gun.AddMinutes(23 * 60 + 55), "000000A1", 2, "00000001",
                1, gun.AddMinutes(24 * 60 + 20), "000000A2", 2, "00000001");
            // The day's window ends an hour after 23:00, on the next day: 22:00 not toured, Ali's
            // start, Kapı and the unvisited Depo.
            Assert.Equal(",,Kapı,Depo", Alanlar(Rapor(5, gun, gun), "kime"));
            // A 00:00 slot falls on April 1st.
            Ekle("insert into TurSaatleri(TurID,Saat) values (?,?)", 1, Saat(0, 0));
            // The midnight slot is shown on the following day.
            Assert.Contains("01.04.2024 00:00", Alanlar(Rapor(4, gun, gun), "trSaat"));
        }

        [Fact]
        public void Secim_SonrakiRaporaTasinmaz()
        {
            Assert.Equal("Veli", Alanlar(Rapor(1, Gun, Gun, secim: "Veli"), "kim"));
            // The dialog was left without Çıkış, so the selection is still in the list.
            Assert.Single(OrtakDegerler.lstSecimliRapor);
            // The second report lists all three rows again, so the selection left in the list did
            // not filter this report.
            Assert.Equal("Kapı,Depo,Kapı", Alanlar(Rapor(2, Gun, Gun), "kime"));
        }

        [Fact]
        public void Tarihler_KayitsizVeTersAralik()
        {
            // A day with no readings triggers the first warning.
            OrtakDegerler.TarihGirTur = 1;
            OrtakDegerler.basTrh = OrtakDegerler.bitisTrh = Gun.AddDays(-9);
            using (FrmTarihGiris frm = new FrmTarihGiris())
            {
                frm.Show();
                Pencereler p = Pencereler.Calistir(() =>
                {
                    Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
                    // An end time of 07:00 before the start time on the same day gives the second
                    // warning.
                    Pencereler.Alan<MaskedTextBox>(frm, "txtBtsZaman").Text = "0700";
                    Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
                    // An end day before the start day gives the third warning.
                    Pencereler.Alan<DateTimeInput>(frm, "dtBitis").Value = Gun.AddDays(-10);
                    Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { "Seçilen tarihler arasında kayıt bulunmamaktadır", "Bitiş saati başlangıç saatinden büyük olamaz.",
                    "Bitiş tarihi, başlangıç tarihinden büyük olamaz." }, p.Acilanlar);
                frm.Close();
            }
        }

        [Fact]
        public void Saat_GecersizseRaporAlinmaz()
        {
            OrtakDegerler.TarihGirTur = 1;
            OrtakDegerler.basTrh = Gun;
            OrtakDegerler.bitisTrh = Gun.AddDays(1);
            using (FrmTarihGiris frm = new FrmTarihGiris())
            {
                frm.Show();
                Pencereler p = Pencereler.Calistir(() =>
                {
                    // With valid input, the first press opens the report window, whose title is
                    // recorded.
                    Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
                    // Two days, then one day, with a start time that is no time.
                    Pencereler.Alan<MaskedTextBox>(frm, "txtBscZaman").Text = "2599";
                    // Both the two-day range and the one-day range reject the invalid start time.
                    Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
                    Pencereler.Alan<DateTimeInput>(frm, "dtBitis").Value = Gun;
                    Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { "GÜVENLİK GÖREVLİSİ RAPORU", "Saat biçimi geçersiz.", "Saat biçimi geçersiz." }, p.Acilanlar);
                frm.Close();
            }
        }
    }
}
