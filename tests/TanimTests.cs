/*
 * Drives the definition dialogs through their private handlers, called by name with Pencereler,
 * and checks the results in the database, in the window texts Pencereler collects (Acilanlar) and
 * in the Log files written on exit. Each test gets a new database file from TestDb.Yeni, resets
 * the shared OrtakDegerler fields, and makes its own temp folder (with a Log subfolder) the
 * current directory, so relative paths such as "Log" and "prox.txt" land there. Handler calls that
 * may open windows go through Pencereler.Calistir, where an optional callback picks each window's
 * answer. Deger and Yap open a new connection for each statement, so every check reads what the
 * handlers wrote.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// The definition dialogs (FrmTomTanitimi, FrmSofor, FrmGuzergah) driven through their own
    /// handlers on a fresh database, in a working folder with a Log folder.
    /// </summary>
    public class TanimTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes directory, so Dispose can put the process back
        /// where it started.
        /// </summary>
        readonly string eskiKlasor = Directory.GetCurrentDirectory();
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder; the "N"
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string klasor = Path.Combine(Path.GetTempPath(), "ak_d2_tanim_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The PROX reader stand-in is built beside AK_D2.exe, as its dllmap names it, before any
        /// code calling it is compiled (Mono looks the library up then).
        /// </summary>
        static TanimTests()
        {
            // Runs once per test run, before any test of this class; the argument is the folder of
            // the assembly holding the forms, and the default empty klasor makes the pen variables
            // the relative paths "kalem" and "kalem/kalem.json".
            Sahte("USBapi/build.sh " + Path.GetDirectoryName(typeof(FrmTomTanitimi).Assembly.Location));
        }

        public TanimTests()
        {
            // A new file for each test, so rows seeded or written by one test never reach another.
            OrtakDegerler.conString = TestDb.Yeni();
            // These are static and outlive a test, so each one is reset: COM1 is the port the form
            // tries unless a test sets the pen's port, prox is off unless a test turns it on, and
            // tamammi starts false so that a later true proves a handler set it.
            OrtakDegerler.portAdi = "COM1";
            OrtakDegerler.prox = false;
            OrtakDegerler.tamammi = false;
            // The exit handlers write Log/<table>.txt relative to the current directory; tests
            // that delete this folder check the error path.
            Directory.CreateDirectory(Path.Combine(klasor, "Log"));
            // Done after the folder exists, since SetCurrentDirectory throws for a missing
            // directory.
            Directory.SetCurrentDirectory(klasor);
        }

        public void Dispose()
        {
            // Restored before the delete so the process is not left inside a removed folder.
            Directory.SetCurrentDirectory(eskiKlasor);
            // Recursive, so the Log files, prox.txt and the pen's state folder go with it.
            Directory.Delete(klasor, true);
        }

        /// <summary>
        /// ExecuteScalar gives the first column of the first row, null when no row matches and
        /// DBNull.Value for a NULL cell, which the tag checks compare against.
        /// </summary>
        static object Deger(string sql)
        {
            using (OleDbConnection con = new OleDbConnection(OrtakDegerler.conString))
            {
                con.Open();
                return new OleDbCommand(sql, con).ExecuteScalar();
            }
        }

        /// <summary>
        /// Seeds rows before a form loads, and also changes rows under an open form, as the record
        /// deleted after the ticks are set.
        /// </summary>
        static void Yap(string sql)
        {
            using (OleDbConnection con = new OleDbConnection(OrtakDegerler.conString))
            {
                con.Open();
                new OleDbCommand(sql, con).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Looked up by field name on each call, so it always returns the grid the form holds at
        /// that moment.
        /// </summary>
        static DataGridView Grid(Form f) => Pencereler.Alan<DataGridView>(f, "grdTomTanitim");

        /// <summary>Clicks a grid row of FrmTomTanitimi.</summary>
        static void Sec(Form f, int satir)
        {
            // Cleared first so the handler sees the target row as the only selected one.
            Grid(f).ClearSelection();
            Grid(f).Rows[satir].Selected = true;
            // Setting Selected raises no Click, so the handler is called directly to let the form
            // read the new selection.
            Pencereler.Cagir(f, "grdTomTanitim_Click", null, EventArgs.Empty);
        }

        /// <summary>Yeni or Düzelt, the two boxes typed in, then Onay.</summary>
        static Pencereler Kaydet(Form f, string baslat, string sicil, string ad)
        {
            // baslat is btnYeniKayit_Click or btnDuzelt_Click; it runs before the boxes are
            // filled, so the typed values are the ones Onay reads.
            Pencereler.Cagir(f, baslat, null, EventArgs.Empty);
            Pencereler.Alan<TextBox>(f, "txtSicil").Text = sicil;
            Pencereler.Alan<TextBox>(f, "txtAd").Text = ad;
            // Only Onay goes through Calistir, since the returned Acilanlar holds the messages the
            // tests check.
            return Pencereler.Calistir(() => Pencereler.Cagir(f, "btnOnay_Click", null, EventArgs.Empty));
        }

        static Pencereler Tikla(Form f, string isleyici, Func<Form, DialogResult> cevap = null)
        {
            // With cevap null, every window opened by the handler is answered by Calistir's own
            // default.
            return Pencereler.Calistir(() => Pencereler.Cagir(f, isleyici, null, EventArgs.Empty), cevap);
        }

        /// <summary>
        /// Runs a script of a device stand-in (stubs/Kalem, stubs/USBapi), the pen's on this test's
        /// own state folder, and returns its output. tests/run.sh preloads the pen's pty library
        /// into the test process.
        /// </summary>
        static string Sahte(string komut, string klasor = "")
        {
            // Starts at the test binaries and climbs one parent per step until a folder holding
            // stubs/Kalem is found, so the scripts are located however deep the build output sits.
            DirectoryInfo kok = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(kok.FullName, "stubs", "Kalem")))
                kok = kok.Parent;
            // komut is appended after the stubs path inside sh -c, so it can carry arguments, as
            // in "Kalem/start.sh stop" or "Kalem/kalem.py touch 5A5A0001".
            ProcessStartInfo bilgi = new ProcessStartInfo("sh", "-c \"" + Path.Combine(kok.FullName, "stubs") + "/" + komut + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // Both variables point into the given folder, so the pen's state lives in the test's
            // own temp folder and is deleted with it.
            bilgi.EnvironmentVariables["AK_D2_KALEM_DIR"] = Path.Combine(klasor, "kalem");
            bilgi.EnvironmentVariables["AK_D2_KALEM_STATE"] = Path.Combine(klasor, "kalem", "kalem.json");
            using (Process islem = Process.Start(bilgi))
            {
                // The output is read to the end before WaitForExit, so a child that fills the pipe
                // cannot block while the test waits for it to exit.
                string cikti = islem.StandardOutput.ReadToEnd();
                islem.WaitForExit();
                return cikti;
            }
        }

        [Fact]
        public void TomTanimi_KayitEkleDuzeltSil_KullanilanSicilReddedilir()
        {
            // An existing Sicil 3 lets both the add path and the edit path hit the "already used"
            // check.
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (3,'Veli',1)");
            FrmTomTanitimi f = new FrmTomTanitimi();
            f.Show();
            try
            {
                // Sicil 7 is free, so the record is written with TipID 1 and tamammi turns true.
                Kaydet(f, "btnYeniKayit_Click", "7", "Ali");
                Assert.Equal("Ali", Deger("select Ad from TomTanim where Sicil=7 and TipID=1"));
                Assert.True(OrtakDegerler.tamammi);

                // Adding Sicil 7 a second time is refused with the sicil named in the message.
                Pencereler p = Kaydet(f, "btnYeniKayit_Click", "7", "Ayşe");
                Assert.Contains("'7' sicili kullanılmaktadır.", p.Acilanlar);
                // İptal leaves the new-record mode the refused Onay left open before the next
                // step.
                Pencereler.Cagir(f, "btnIptal_Click", null, EventArgs.Empty);

                // The second grid row is edited: changing its sicil to 3 is refused because a
                // Sicil 3 row exists, while 8 is free and is saved with the new name.
                Sec(f, 1);
                p = Kaydet(f, "btnDuzelt_Click", "3", "Ali Can");
                Assert.Contains("'3' sicili kullanılmaktadır.", p.Acilanlar);
                p = Kaydet(f, "btnDuzelt_Click", "8", "Ali Can");
                Assert.Contains("Kayıdınız güncellendi", p.Acilanlar);
                Assert.Equal("Ali Can", Deger("select Ad from TomTanim where Sicil=8 and TipID=1"));

                // Deleting the edited row leaves no Sicil 8 in the table and a single row in the
                // grid.
                Sec(f, 1);
                Tikla(f, "btnKayitSil_Click");
                Assert.Equal(0L, Convert.ToInt64(Deger("select count(*) from TomTanim where Sicil=8")));
                Assert.Equal(1, Grid(f).Rows.Count);
            }
            finally
            {
                f.Close();
            }
        }

        [Fact]
        public void TomTanimi_IptalVeOkumaHatasi_TomSil_Rapor_CikistaLog()
        {
            // Sicil 3 already has a tag and Tanimli set, so Tanıt warns about it and TomIptal has
            // something to clear; the TipID 2 row feeds the report step.
            Yap("insert into TomTanim(Sicil,Ad,TipID,TomID,Tanimli) values (3,'Veli',1,'0BADF00D',True)");
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (5,'Kapı',2)");
            FrmTomTanitimi f = new FrmTomTanitimi();
            f.Show();
            // Yeni followed by İptal returns the form to its normal mode before the tag buttons
            // are used.
            Pencereler.Cagir(f, "btnYeniKayit_Click", null, EventArgs.Empty);
            Pencereler.Cagir(f, "btnIptal_Click", null, EventArgs.Empty);
            // The warning is the only window opened; answering Cancel stops the tagging, so
            // tamammi stays false.
            Pencereler p = Tikla(f, "btnTomTanit_Click", w => DialogResult.Cancel);
            Assert.StartsWith("Seçiliye ait TOM bulunmaktadır.", p.Acilanlar.Single());
            Assert.False(OrtakDegerler.tamammi);
            // The constructor set the port to COM1, so the check ends with the form's port error
            // text.
            p = Tikla(f, "btnTomKontrol_Click");
            Assert.Equal(OrtakDegerler.portHatasi, p.Acilanlar.Last());

            Sec(f, 0);
            // Column 4 shows VAR for a row that holds a tag.
            Assert.Equal("VAR", Grid(f).Rows[0].Cells[4].Value);
            // TomIptal clears the tag: TomID becomes NULL and Tanimli false.
            Tikla(f, "btnTomIptal_Click");
            Assert.Equal(DBNull.Value, Deger("select TomID from TomTanim where Sicil=3"));
            Assert.Equal(false, Deger("select Tanimli from TomTanim where Sicil=3"));

            // After this tab click the report holds only the TipID 2 record, Kapı with Sicil 5.
            Pencereler.Cagir(f, "tabGuvNoktasi_Click", null, EventArgs.Empty);
            TomTanim[] satirlar = null;
            Tikla(f, "btnRaporla_Click", w =>
            {
                // The callback takes the RprFrm window and reads the rows its ReportDocument was
                // given; Sicil comes back as the string "5".
                satirlar = ((ReportDocument)((RprFrm)w).CrRpr.ReportSource).Satirlar.Cast<TomTanim>().ToArray();
                return DialogResult.OK;
            });
            Assert.Equal("Kapı", satirlar.Single().Ad);
            Assert.Equal("5", satirlar[0].Sicil);

            // Exit sets tamammi and writes one Log line per record; the sicil is padded to 15
            // characters before a space and the name, so Sicil 3 gives "3", 14 spaces, then "
            // Veli".
            Pencereler.Cagir(f, "btnCikis_Click", null, EventArgs.Empty);
            Assert.True(OrtakDegerler.tamammi);
            string[] log = File.ReadAllLines(Path.Combine("Log", "TomTanim.txt"));
            Assert.Equal(2, log.Length);
            Assert.StartsWith("3".PadRight(15) + " Veli", log[0]);
        }

        /// <summary>
        /// A tag touched with the pen stand-in is taught to a record that had another tag: the
        /// record's history moves to the new id; the same tag is then refused for another record.
        /// </summary>
        [Fact]
        public void TomTanimi_KalemleTanit_GecmisTasinir_KullanimdakiReddedilir()
        {
            // start.sh prints a KALEM_PORT= line; Substring(11) drops that 11-character prefix and
            // leaves the port name the form is given next.
            string port = Sahte("Kalem/start.sh", klasor).Split('\n').First(l => l.StartsWith("KALEM_PORT=")).Substring(11);
            OrtakDegerler.portAdi = port;
            // Queues the tag the pen reports when Tanıt reads it.
            Sahte("Kalem/kalem.py touch 5A5A0001", klasor);
            Yap("insert into TomTanim(Sicil,Ad,TipID,TomID,Tanimli) values (3,'Veli',1,'0BADF00D',True)");
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (4,'Ayşe',1)");
            // A reading whose TomID and Kimin both hold the old tag, so the check after Tanıt
            // shows both moved to the new id.
            Yap("insert into KalemVerileri(KalemNo,TomID,TipID,Kimin) values (1,'0BADF00D',1,'0BADF00D')");
            FrmTomTanitimi f = new FrmTomTanitimi();
            f.Show();
            try
            {
                Sec(f, 0);
                Tikla(f, "btnTomTanit_Click");
                Assert.Equal("5A5A0001", Deger("select TomID from TomTanim where Sicil=3"));
                // The history row is found by its new Kimin value, and its TomID was changed as
                // well.
                Assert.Equal("5A5A0001", Deger("select TomID from KalemVerileri where Kimin='5A5A0001'"));
                Assert.True(OrtakDegerler.tamammi);

                // The second row (Sicil 4) asks for the tag now held by Sicil 3, so it is refused
                // and its TomID stays NULL.
                Sec(f, 1);
                Pencereler p = Tikla(f, "btnTomTanit_Click");
                Assert.StartsWith("Bu TOM kullanımda.", p.Acilanlar.Last());
                Assert.Equal(DBNull.Value, Deger("select TomID from TomTanim where Sicil=4"));
            }
            finally
            {
                f.Close();
                // Stopped in finally so the pen process never outlives the test, even when an
                // assert fails.
                Sahte("Kalem/start.sh stop", klasor);
            }
        }

        /// <summary>
        /// The PROX reader stand-in (stubs/USBapi) reads the cards listed in prox.txt; the ticked
        /// rows get them in list order.
        /// </summary>
        [Fact]
        public void TomTanimi_ProxTanit_IsaretliSatirlaraSirayla()
        {
            // With prox on, Tanıt reads cards from the reader script rather than from the pen
            // port.
            OrtakDegerler.prox = true;
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (3,'Veli',1)");
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (4,'Ayşe',1)");
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (5,'Can',1)");
            // Written into the test's current folder, where the reader script picks up the card
            // list.
            File.WriteAllText("prox.txt", "12AB34CD\nFFEE0011\n");
            FrmTomTanitimi f = new FrmTomTanitimi();
            f.Show();
            try
            {
                // Column 0 is the tick box; row 1 (Sicil 4) is left unticked and must get no card.
                Grid(f).Rows[0].Cells[0].Value = true;
                Grid(f).Rows[2].Cells[0].Value = true;
                // Yes goes to the confirmation window containing "Onaylıyor" and OK to every other
                // window.
                Tikla(f, "btnTomTanit_Click", w => Pencereler.Metin(w).Contains("Onaylıyor") ? DialogResult.Yes : DialogResult.OK);
                // The first card goes to the first ticked row and the second card to the second,
                // and prox.txt is left empty once they are assigned.
                Assert.Equal("12AB34CD", Deger("select TomID from TomTanim where Sicil=3"));
                Assert.Equal("FFEE0011", Deger("select TomID from TomTanim where Sicil=5"));
                Assert.Equal("", File.ReadAllText("prox.txt"));
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// A record is deleted alone though another of its type has its name; Tanıt and a grid
        /// click with no row selected ask for one; a missing Log folder is reported on exit.
        /// </summary>
        [Fact]
        public void TomTanimi_AyniAdliSeciliSilinir_SecimsizTanitUyarir_LogYoksaKapanir()
        {
            // Two records with the same name and type, so the delete must go by the selected row
            // and not by the name.
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (3,'Ali',1),(4,'Ali',1)");
            FrmTomTanitimi f = new FrmTomTanitimi();
            f.Show();
            Sec(f, 1);
            Tikla(f, "btnKayitSil_Click");
            // Row 1 was Sicil 4; only Sicil 3 is left with the name Ali.
            Assert.Equal(3L, Convert.ToInt64(Deger("select Sicil from TomTanim where Ad='Ali'")));

            // With no selection the grid click leaves nothing chosen, so Tanıt opens exactly one
            // window asking for a row.
            Grid(f).ClearSelection();
            Pencereler.Cagir(f, "grdTomTanitim_Click", null, EventArgs.Empty);
            Assert.Equal("Önce Tablodan Seçim Yapınız", Tikla(f, "btnTomTanit_Click").Acilanlar.Single());

            // Deleting Log makes the exit handler's write fail; the error is shown and the form is
            // still disposed.
            Directory.Delete("Log");
            Assert.Contains("Kayıtlar Log dosyasına yazılırken hata oluştu.", Tikla(f, "btnCikis_Click").Acilanlar);
            Assert.True(f.IsDisposed);
        }

        /// <summary>
        /// A ticked record is removed by another user before the cards are assigned: the error is
        /// shown, not the success, and the reads stay on the reader for another try.
        /// </summary>
        [Fact]
        public void TomTanimi_ProxTanit_YazilamayanKayitHataGosterirOkumalarKalir()
        {
            OrtakDegerler.prox = true;
            Yap("insert into TomTanim(Sicil,Ad,TipID) values (3,'Veli',1),(4,'Ayşe',1)");
            File.WriteAllText("prox.txt", "12AB34CD\nFFEE0011\n");
            FrmTomTanitimi f = new FrmTomTanitimi();
            f.Show();
            try
            {
                Grid(f).Rows[0].Cells[0].Value = true;
                Grid(f).Rows[1].Cells[0].Value = true;
                // Removed after the grid loaded, so the form still lists Sicil 4 and ticks it
                // while its write fails.
                Yap("delete from TomTanim where Sicil=4");
                Pencereler p = Tikla(f, "btnTomTanit_Click", w => Pencereler.Metin(w).Contains("Onaylıyor") ? DialogResult.Yes : DialogResult.OK);
                Assert.StartsWith("Hata oluştu", p.Acilanlar.Last());
                Assert.DoesNotContain("Tantım başarıyla gerçekleştirildi.", p.Acilanlar);
                // On failure the card list is left exactly as written, so the reads can be
                // assigned again.
                Assert.Equal("12AB34CD\nFFEE0011\n", File.ReadAllText("prox.txt"));
            }
            finally
            {
                f.Close();
            }
        }

        [Theory]
        [InlineData("Sofor")]
        [InlineData("Guzergah")]
        public void SoforGuzergah_EkleDegistirSil_CikistaLog(string tablo)
        {
            // Each table gets one existing row, Sicil 2, for the change and log checks.
            Yap("insert into " + tablo + "(Sicil,Ad) values (2,'Mevcut')");
            Form f = tablo == "Sofor" ? (Form)new FrmSofor() : new FrmGuzergah();
            f.Show();
            DataGridView g = Pencereler.Alan<DataGridView>(f, "grd" + tablo);

            // Ekle opens the new row's first cell for editing; EndEdit commits the 5 and moves the
            // current cell to the name column.
            Pencereler.Cagir(f, "btnEkle_Click", null, EventArgs.Empty);
            g.EditingControl.Text = "5";
            g.EndEdit();
            Assert.Equal(1, g.CurrentCell.ColumnIndex);
            // The added row is index 1, after the existing row.
            g.Rows[1].Cells[1].Value = "Yeni";
            Tikla(f, "btnKaydet_Click");
            Assert.Equal("Yeni", Deger("select Ad from " + tablo + " where Sicil=5"));

            // Güncelle puts the current cell, the name of Sicil 2, into edit mode.
            g.CurrentCell = g.Rows[0].Cells[1];
            Pencereler.Cagir(f, "btnGuncelle_Click", null, EventArgs.Empty);
            g.EditingControl.Text = "Değişti";
            g.EndEdit();
            Tikla(f, "btnKaydet_Click");
            Assert.Equal("Değişti", Deger("select Ad from " + tablo + " where Sicil=2"));
            // A text in the number column is refused as Jet refuses it: the code's message, the sicil unchanged.
            g.Rows[0].Cells[0].Value = "zz";
            Assert.EndsWith("güncellenirken hata oluştu.", Tikla(f, "btnKaydet_Click").Acilanlar.Single());
            Assert.Equal("Değişti", Deger("select Ad from " + tablo + " where Sicil=2"));

            // Selecting row 1 deletes only the added Sicil 5.
            g.ClearSelection();
            g.Rows[1].Selected = true;
            Tikla(f, "btnSil_Click");
            Assert.Equal(0L, Convert.ToInt64(Deger("select count(*) from " + tablo + " where Sicil=5")));

            Pencereler.Cagir(f, "btnCikis_Click", null, EventArgs.Empty);
            Assert.True(OrtakDegerler.tamammi);
            // Unlike the TomTanim log, these lines are the sicil and the name joined by a single
            // space with no padding.
            Assert.Equal(new[] { "2 Değişti" }, File.ReadAllLines(Path.Combine("Log", tablo + ".txt")));
        }

        static Form SoforGuzergah(string tablo)
        {
            Form f = tablo == "Sofor" ? (Form)new FrmSofor() : new FrmGuzergah();
            f.Show();
            return f;
        }

        /// <summary>Ekle, then the SİCİL and AD cells typed in.</summary>
        static void Ekle(Form f, DataGridView g, string sicil, string ad)
        {
            Pencereler.Cagir(f, "btnEkle_Click", null, EventArgs.Empty);
            g.EditingControl.Text = sicil;
            g.EndEdit();
            // Uses the last row, so repeated calls fill each newly added row in turn.
            g.Rows[g.Rows.Count - 1].Cells[1].Value = ad;
        }

        /// <summary>
        /// After a header click the grid's rows are in another order than the loaded list: the
        /// selected row is the one deleted, and each row is saved onto its own record.
        /// </summary>
        [Theory]
        [InlineData("Sofor")]
        [InlineData("Guzergah")]
        public void SoforGuzergah_BaslikSiralamasindaSilVeGuncelleKendiKaydina(string tablo)
        {
            // Three names whose alphabetical order differs from their insert order.
            Yap("insert into " + tablo + "(Sicil,Ad) values (1,'Ali'),(2,'Veli'),(3,'Can')");
            Form f = SoforGuzergah(tablo);
            DataGridView g = Pencereler.Alan<DataGridView>(f, "grd" + tablo);
            try
            {
                // Descending by name gives Veli, Can, Ali, so row 0 is Veli, the second record
                // loaded.
                g.Sort(g.Columns[1], ListSortDirection.Descending);
                g.ClearSelection();
                g.Rows[0].Selected = true;
                Tikla(f, "btnSil_Click");
                Assert.Equal(0L, Convert.ToInt64(Deger("select count(*) from " + tablo + " where Ad='Veli'")));
                Assert.Equal(2L, Convert.ToInt64(Deger("select count(*) from " + tablo)));

                // Sorted again after the delete; Can, Ali puts Can, the record with ID 3, at row
                // 0.
                g.Sort(g.Columns[1], ListSortDirection.Descending);
                g.CurrentCell = g.Rows[0].Cells[1];
                Pencereler.Cagir(f, "btnGuncelle_Click", null, EventArgs.Empty);
                g.EditingControl.Text = "Cem";
                g.EndEdit();
                Tikla(f, "btnKaydet_Click");
                // The || join and the <table>ID column run against the SQLite file that TestDb
                // makes; ID 1 keeps Ali and only ID 3 becomes Cem.
                Assert.Equal("1 Ali", Deger("select Sicil||' '||Ad from " + tablo + " where " + tablo + "ID=1"));
                Assert.Equal("3 Cem", Deger("select Sicil||' '||Ad from " + tablo + " where " + tablo + "ID=3"));
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// Değiştir on an empty table; of two added rows the first lacks its name and is left out,
        /// the second is saved; an existing row changed through Değiştir while an addition waits is
        /// saved with it.
        /// </summary>
        [Theory]
        [InlineData("Sofor")]
        [InlineData("Guzergah")]
        public void SoforGuzergah_EklenenSatirlarVeBekleyenEklemeyleDegisiklikKaydedilir(string tablo)
        {
            Form f = SoforGuzergah(tablo);
            DataGridView g = Pencereler.Alan<DataGridView>(f, "grd" + tablo);
            try
            {
                // Güncelle on an empty table must not fail before rows are added.
                Pencereler.Cagir(f, "btnGuncelle_Click", null, EventArgs.Empty);
                Ekle(f, g, "1", "");
                Ekle(f, g, "2", "İki");
                Tikla(f, "btnKaydet_Click");
                // group_concat over the whole table shows that only the second added row, the one
                // with a name, was stored.
                Assert.Equal("2 İki", Deger("select group_concat(Sicil||' '||Ad) from " + tablo));

                // A new row is waiting when row 0 is changed, and one Kaydet must store both.
                Ekle(f, g, "3", "Üç");
                g.CurrentCell = g.Rows[0].Cells[1];
                Pencereler.Cagir(f, "btnGuncelle_Click", null, EventArgs.Empty);
                g.EditingControl.Text = "İkiz";
                g.EndEdit();
                Tikla(f, "btnKaydet_Click");
                Assert.Equal("2 İkiz", Deger("select Sicil||' '||Ad from " + tablo + " where Sicil=2"));
                Assert.Equal("3 Üç", Deger("select Sicil||' '||Ad from " + tablo + " where Sicil=3"));
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// Closed with the window's close box after a change: the caller is told of the change,
        /// and a missing Log folder is reported while the form still closes.
        /// </summary>
        [Theory]
        [InlineData("Sofor")]
        [InlineData("Guzergah")]
        public void SoforGuzergah_KapatmaKutusuDegisikligiBildirir_LogYoksaKapanir(string tablo)
        {
            Yap("insert into " + tablo + "(Sicil,Ad) values (1,'Ali'),(2,'Veli')");
            Form f = SoforGuzergah(tablo);
            DataGridView g = Pencereler.Alan<DataGridView>(f, "grd" + tablo);
            // Deleting a row counts as a change, so closing has something to report.
            g.ClearSelection();
            g.Rows[1].Selected = true;
            Tikla(f, "btnSil_Click");
            Directory.Delete("Log");
            // Closing by the close box goes through the form's closing path; exactly one window
            // opens, and it reports the failed Log write.
            Assert.EndsWith("Log dosyasına yazılırken hata oluştu.", Pencereler.Calistir(() => f.Close()).Acilanlar.Single());
            Assert.True(f.IsDisposed);
            Assert.True(OrtakDegerler.tamammi);
        }
    }
}
