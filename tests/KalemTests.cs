/*
 * Drives the main window's pen functions against a pen process started by stubs/Kalem/start.sh and
 * reached over the serial port that the script prints. KalemSimulatoru is a class fixture shared
 * by all KalemTests: it starts the processes, writes the pen's state as JSON in its own temp
 * directory, reads it back, and can stop the pen so it falls silent. Each KalemTests instance
 * makes a fresh database, seeds five tags, points OrtakDegerler at the database and the port, and
 * opens the main window. Tests call private handlers and then check the log box, the SQLite rows
 * and the pen's state file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Mono.Data.Sqlite;
using Xunit;

namespace AK_D2.Tests
{
    /// <summary>
    /// The pen stand-in (stubs/Kalem: socat and the simulator) for the pen tests, in a directory
    /// and with a state file of its own; stopped when the tests are done. The test process must
    /// run with stubs/Kalem/ptyioctl.c preloaded (tests/run.sh builds it and sets LD_PRELOAD).
    /// </summary>
    public class KalemSimulatoru : IDisposable
    {
        /// <summary>
        /// The directory name includes the test process ID, so separate runs of the suite do not
        /// share a directory.
        /// </summary>
        public readonly string Dizin = Path.Combine(Path.GetTempPath(), "ak_d2-kalemtest-" + Process.GetCurrentProcess().Id);
        public string Port;
        readonly string betik;

        public KalemSimulatoru()
        {
            // Walks up from the base directory until stubs/Kalem/start.sh is found. If there is
            // none, GetDirectoryName eventually returns null and Path.Combine throws.
            string d = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            while (!File.Exists(Path.Combine(d, "stubs/Kalem/start.sh")))
                d = Path.GetDirectoryName(d);
            betik = Path.Combine(d, "stubs/Kalem/start.sh");
            Baslat();
        }

        string DurumDosyasi { get { return Path.Combine(Dizin, "kalem.json"); } }

        /// <summary>Starts socat and the simulator unless they run.</summary>
        public void Baslat()
        {
            // Standard output is redirected because the port is read from it, and ReadToEnd waits
            // until the script closes it.
            ProcessStartInfo psi = new ProcessStartInfo("sh", "\"" + betik + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["AK_D2_KALEM_DIR"] = Dizin;
            psi.EnvironmentVariables["AK_D2_KALEM_STATE"] = DurumDosyasi;
            // LD_PRELOAD is removed so the library preloaded into the test process does not reach
            // sh or its children.
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            Process p = Process.Start(psi);
            string cikti = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Takes the text after the 11-character prefix, so a line "KALEM_PORT=X" gives X.
            // First throws if no such line was printed.
            Port = cikti.Split('\n').First(s => s.StartsWith("KALEM_PORT=")).Substring(11);
        }

        /// <summary>Stops the simulator only: the port is there, the pen does not answer.</summary>
        public void Durdur()
        {
            // The process ID comes from kalem.pid in the directory. WaitForExit makes sure the pen
            // is gone before the test continues.
            Process p = Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(Dizin, "kalem.pid")).Trim()));
            p.Kill();
            p.WaitForExit();
        }

        /// <summary>The pen's state: number, battery, clock offset (s), records, taught tags.</summary>
        public void Yaz(int kalemNo, int pil, double saatFarki, params string[] kayitlar)
        {
            // Baslat runs first, so a pen stopped by an earlier test is running again before its
            // state is written.
            Baslat();
            // saatFarki is formatted with the invariant culture so it gets a '.' decimal point and
            // stays valid JSON under the Turkish culture. Each call also clears tomlar and
            // sonDokunulan.
            string json = "{\"kalemNo\": " + kalemNo + ", \"saatFarki\": " + saatFarki.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", \"pil\": " + pil + ", \"kayitlar\": [" + string.Join(", ", kayitlar) + "], \"tomlar\": {}, \"sonDokunulan\": \"\"}";
            // The whole JSON is written beside the state file first and then copied over it.
            File.WriteAllText(DurumDosyasi + ".yeni", json);
            File.Copy(DurumDosyasi + ".yeni", DurumDosyasi, true);
        }

        /// <summary>The pen pauses 'saniye' seconds in the middle of its record dump.</summary>
        public void DokumArasi(double saniye)
        {
            string json = File.ReadAllText(DurumDosyasi);
            // Substring(1) drops the opening brace, so "{\"kalemNo\": 5, ..." becomes
            // "{\"dokumArasi\": 0.5, \"kalemNo\": 5, ...". This needs a state file from Yaz first.
            File.WriteAllText(DurumDosyasi + ".yeni", "{\"dokumArasi\": " + saniye.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + json.Substring(1));
            File.Copy(DurumDosyasi + ".yeni", DurumDosyasi, true);
        }

        /// <summary>Stops the simulator as soon as it has echoed the command letter: the pen answers no confirmation.</summary>
        public void EchodanSonraDurdur(char komut)
        {
            // The log line to wait for is " <- " plus the letter's code as two lowercase hex
            // digits; for 'i' that is " <- 69".
            string log = Path.Combine(Dizin, "kalem.log"), satir = " <- " + ((int)komut).ToString("x2") + "\n";
            // Only text written after this call is searched, so earlier echoes of the same letter
            // do not count.
            long bas = new FileInfo(log).Length;
            new Thread(() =>
            {
                while (true)
                {
                    // FileShare.ReadWrite lets the file open while the pen still writes to it. The
                    // loop polls every 10 ms and never ends if the line does not appear, but the
                    // thread is a background thread, so it does not keep the process alive.
                    using (FileStream f = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        f.Seek(bas, SeekOrigin.Begin);
                        if (new StreamReader(f).ReadToEnd().Contains(satir))
                            break;
                    }
                    Thread.Sleep(10);
                }
                Durdur();
            }) { IsBackground = true }.Start();
        }

        /// <summary>One record on the pen: 8-byte tag (16 hex digits), time, pen number.</summary>
        public static string Kayit(string tag, DateTime zaman, int kalemNo)
        {
            // The tag is padded on the right with '0' to 16 characters, so "A1A1A1A1A1A1" becomes
            // "A1A1A1A1A1A10000". The time has no zone.
            return "{\"tag\": \"" + tag.PadRight(16, '0') + "\", \"zaman\": \"" + zaman.ToString("yyyy-MM-ddTHH:mm:ss") + "\", \"kalemNo\": " + kalemNo + ", \"tip\": 0}";
        }

        public XElement Oku()
        {
            // Reads the JSON as XML so callers can move through it with Element(...). The quotas
            // are Max so a large state is not rejected.
            using (XmlDictionaryReader r = JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(DurumDosyasi), XmlDictionaryReaderQuotas.Max))
                return XElement.Load(r);
        }

        public void Dispose()
        {
            // Stops everything the script started and then deletes the directory with the state,
            // the log and the test files.
            ProcessStartInfo psi = new ProcessStartInfo("sh", "\"" + betik + "\" stop") { UseShellExecute = false };
            psi.EnvironmentVariables["AK_D2_KALEM_DIR"] = Dizin;
            Process.Start(psi).WaitForExit();
            Directory.Delete(Dizin, true);
        }
    }

    /// <summary>
    /// The pen jobs of the main window against the pen stand-in, each on a fresh database.
    /// </summary>
    public class KalemTests : IClassFixture<KalemSimulatoru>, IDisposable
    {
        readonly KalemSimulatoru kalem;
        readonly frmAnaForm ana;
        readonly string vt;

        static readonly DateTime T = new DateTime(2026, 3, 10, 8, 0, 0);
        /// <summary>
        /// Tag strings of 12 characters, which Kayit pads to 16. The constructor gives them TipID 1
        /// (guards), 2 (point) and 4 (vehicles).
        /// </summary>
        const string Bekci = "A1A1A1A1A1A1", Bekci2 = "A2A2A2A2A2A2", Nokta = "B2B2B2B2B2B2", Arac = "C4C4C4C4C4C4", Arac2 = "C5C5C5C5C5C5";

        public KalemTests(KalemSimulatoru kalem)
        {
            this.kalem = kalem;
            OrtakDegerler.conString = TestDb.Yeni();
            // "Data Source=" is 12 characters long, so vt is the database file path that Sql opens
            // directly with SQLite.
            vt = OrtakDegerler.conString.Split(';').First(s => s.StartsWith("Data Source=")).Substring(12);
            Sql("insert into TomTanim (Sicil, Ad, TipID, TomID) values (1, 'Ali', 1, '" + Bekci + "'), (2, 'Veli', 1, '" + Bekci2 + "'), " +
                "(3, 'Kapı', 2, '" + Nokta + "'), (4, '34 AB 12', 4, '" + Arac + "'), (5, '34 CD 34', 4, '" + Arac2 + "')");
            // Turned on for every test; the transfer tests below expect the pen to be emptied
            // after a successful transfer.
            Sql("update Firma set SilisinMiKayit = 1");
            OrtakDegerler.portAdi = kalem.Port;
            // Transfers write their backup files A_*_penNo.txt here, so the directory has to
            // exist. One test moves it away on purpose to make the backup fail.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Log"));
            ana = new frmAnaForm();
            ana.Show();
        }

        public void Dispose()
        {
            // The transfer's countdown timer keeps calling into the form: stopped first. A tick
            // waiting for the UI thread re-arms the field's timer when it goes on: a spare one.
            System.Threading.Timer tm = Pencereler.Alan<System.Threading.Timer>(ana, "tmThd");
            // The timer is null when no transfer has started its countdown.
            if (tm != null)
            {
                typeof(frmAnaForm).GetField("tmThd", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ana, new System.Threading.Timer(s => { }));
                ManualResetEvent bitti = new ManualResetEvent(false);
                // Dispose(WaitHandle) signals once every running callback has finished. Pumping
                // messages every 20 ms lets a tick that waits for the UI thread complete; a plain
                // wait would never return.
                tm.Dispose(bitti);
                while (!bitti.WaitOne(20))
                    Application.DoEvents();
            }
            ana.Hide();
            ana.Dispose();
        }

        /// <summary>
        /// Opens a new connection for each call and returns every row as an object array. For
        /// statements that return no rows, the list is empty.
        /// </summary>
        List<object[]> Sql(string sql)
        {
            List<object[]> satirlar = new List<object[]>();
            using (SqliteConnection c = new SqliteConnection("Data Source=" + vt))
            {
                c.Open();
                using (SqliteCommand k = new SqliteCommand(sql, c))
                using (SqliteDataReader r = k.ExecuteReader())
                    while (r.Read())
                    {
                        object[] s = new object[r.FieldCount];
                        r.GetValues(s);
                        satirlar.Add(s);
                    }
            }
            return satirlar;
        }

        List<string> Veriler(string alanlar)
        {
            // Only rows with a KalemNo are listed, in time order and then by ID, each joined with
            // '|', for example "5|A1A1A1A1A1A1|1|0".
            return Sql("select " + alanlar + " from KalemVerileri where KalemNo is not null order by VeriTarih, VeriID")
                .Select(s => string.Join("|", s.Select(a => a.ToString()))).ToList();
        }

        string Log { get { return ana.txtAna.Text; } }

        string Dosya(params string[] satirlar)
        {
            // The random name starts with A_ and sits in the fixture's directory, which Dispose
            // deletes.
            string yol = Path.Combine(kalem.Dizin, "A_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(yol, satirlar);
            return yol;
        }

        static string Satir(int kalemNo, DateTime zaman, string tomId)
        {
            // The time is written with the current culture's default DateTime format.
            return kalemNo + "#" + zaman + "#" + tomId;
        }

        [Fact]
        public void KalemNo_OkunurGosterilirYenisiYazilir()
        {
            kalem.Yaz(7, 85, 0);
            int gosterilen = -1;
            // The dialog callback records the number shown, enters 12, clicks OK and returns OK.
            Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnKalemNo_Click", null, EventArgs.Empty), f =>
            {
                DevComponents.Editors.IntegerInput no = Pencereler.Alan<DevComponents.Editors.IntegerInput>(f, "cmbKalemNo");
                gosterilen = no.Value;
                no.Value = 12;
                Pencereler.Cagir(f, "btnTamam_Click", null, EventArgs.Empty);
                return DialogResult.OK;
            });
            Assert.Equal(7, gosterilen);
            Assert.Equal("12", kalem.Oku().Element("kalemNo").Value);
            Assert.Contains("Akıllı Kalem numarası 12 olarak güncellendi", Log);
            Assert.Contains(" olarak değiştirildi.", Log);
        }

        [Fact]
        public void KayitAktarim_YedekVeriTabaniYonVeSilme()
        {
            // Six records, the last with a tag that is not defined in TomTanim, so 6 are read and
            // 5 transferred.
            kalem.Yaz(5, 85, 0,
                KalemSimulatoru.Kayit(Bekci, T, 5),
                KalemSimulatoru.Kayit(Nokta, T.AddMinutes(1), 5),
                KalemSimulatoru.Kayit(Arac, T.AddMinutes(2), 5),
                KalemSimulatoru.Kayit(Arac, T.AddMinutes(3), 5),
                KalemSimulatoru.Kayit(Arac, T.AddMinutes(4), 5),
                KalemSimulatoru.Kayit("D9D9D9D9D9D9", T.AddMinutes(5), 5));
            // Listing the backups before the call lets the new one be found by difference.
            string[] onceki = Directory.GetFiles(Path.Combine(Application.StartupPath, "Log"), "A_*_5.txt");
            Pencereler.Cagir(ana, "btnKayitAktarim_Click", null, EventArgs.Empty);

            Assert.Contains("Akıllı Kalemdeki 6 kayıdın 5 tanesi aktarıldı ve silindi.", Log);
            string yedek = Directory.GetFiles(Path.Combine(Application.StartupPath, "Log"), "A_*_5.txt").Except(onceki).Single();
            Assert.Equal(Satir(5, T.AddMinutes(1), Nokta), File.ReadAllLines(yedek)[1]);
            File.Delete(yedek);
            // The undefined tag is not stored. The vehicle's three readings get Yon 0, 1, 0 in
            // turn, and the guard and the point keep 0.
            Assert.Equal(new[] { "5|" + Bekci + "|1|0", "5|" + Nokta + "|2|0", "5|" + Arac + "|4|0", "5|" + Arac + "|4|1", "5|" + Arac + "|4|0" },
                Veriler("KalemNo, TomID, TipID, cast(Yon as int)"));
            Assert.Empty(kalem.Oku().Element("kayitlar").Elements());
        }

        [Fact]
        public void KayitAktarim_KalemDokumunuAraVererekGonderirse()
        {
            kalem.Yaz(5, 85, 0, KalemSimulatoru.Kayit(Bekci, T, 5), KalemSimulatoru.Kayit(Nokta, T.AddMinutes(1), 5));
            // With a 0.5 s pause in the middle of the dump, both records still arrive.
            kalem.DokumArasi(0.5);
            Pencereler.Cagir(ana, "btnKayitAktarim_Click", null, EventArgs.Empty);
            Assert.Contains("Akıllı Kalemdeki 2 kayıdın 2 tanesi aktarıldı ve silindi.", Log);
        }

        [Fact]
        public void KayitAktarim_YedeklenemezVeyaAktarilamazsaKalemSilinmez()
        {
            kalem.Yaz(6, 85, 0, KalemSimulatoru.Kayit(Nokta, T, 6));
            string log = Path.Combine(Application.StartupPath, "Log");
            // Moving Log away makes the backup fail. The finally block puts it back even when an
            // assert fails, because later tests need it.
            Directory.Move(log, log + ".yok");
            try
            {
                Pencereler p = Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnKayitAktarim_Click", null, EventArgs.Empty));
                Assert.StartsWith("Kayıtlar yedeklenirken hata oluştu", Assert.Single(p.Acilanlar));
            }
            finally
            {
                Directory.Move(log + ".yok", log);
            }
            Assert.Contains("Akıllı Kalemdeki 1 kayıdın 0 tanesi aktarıldı.", Log);
            Assert.Single(kalem.Oku().Element("kayitlar").Elements());
            // The database refuses the record: its error is shown, and the pen keeps it.
            Sql("create trigger red before insert on KalemVerileri begin select raise(abort, 'reddedildi'); end");
            Pencereler p2 = Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnKayitAktarim_Click", null, EventArgs.Empty));
            Assert.StartsWith("Kayıtlar veritabanına aktarılırken hata oluştu", Assert.Single(p2.Acilanlar));
            Assert.Single(kalem.Oku().Element("kayitlar").Elements());
        }

        [Fact]
        public void KayitAktarim_ProxKalemdeKartNumarasiyla()
        {
            // A PROX card is one hex digit per byte: card 12AB34CD is the tag 01 02 0A 0B 03 04 0C 0D.
            Sql("insert into TomTanim (Sicil, Ad, TipID, TomID) values (6, 'Ayşe', 1, '12AB34CD'), (7, 'Depo', 2, '0000BEEF')");
            // By the same rule, the second tag 00 00 00 00 0B 0E 0E 0F is card 0000BEEF. It
            // follows the guard card, so its Kimin is 12AB34CD.
            kalem.Yaz(4, 85, 0, KalemSimulatoru.Kayit("01020A0B03040C0D", T, 4), KalemSimulatoru.Kayit("000000000B0E0E0F", T.AddMinutes(1), 4));
            // prox is shared static state, so it is reset in finally for the tests that follow.
            OrtakDegerler.prox = true;
            try
            {
                Pencereler.Cagir(ana, "btnKayitAktarim_Click", null, EventArgs.Empty);
                }
            finally
            {
                OrtakDegerler.prox = false;
            }
            Assert.Contains("Akıllı Kalemdeki 2 kayıdın 2 tanesi aktarıldı ve silindi.", Log);
            Assert.Equal(new[] { "12AB34CD|12AB34CD", "0000BEEF|12AB34CD" }, Veriler("TomID, Kimin"));
        }

        [Fact]
        public void DosyadanAl_SecilenYedekAktarilir()
        {
            string yol = Dosya(Satir(3, T, Bekci), Satir(3, T.AddMinutes(1), Nokta));
            // The callback enters the backup path and clicks OK.
            Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnDosyadanAl_Click", null, EventArgs.Empty), f =>
            {
                Pencereler.Alan<TextBox>(f, "txtDosyaYolu").Text = yol;
                Pencereler.Cagir(f, "btnTamam_Click", null, EventArgs.Empty);
                return DialogResult.OK;
            });
            Assert.Contains("'" + yol + "' dosyasından 2 kayıt aktarıldı.", Log);
            Assert.Equal(new[] { "3|" + Bekci, "3|" + Nokta }, Veriler("KalemNo, TomID"));
        }

        [Fact]
        public void Aktarim_BekciTomuSonrakiKayitlarinKimi()
        {
            // This file starts with the guard tag, so its point record gets Kimin Bekci.
            Pencereler.Cagir(ana, "ZenvoroDosyadanAl", Dosya(Satir(2, T, Bekci), Satir(2, T.AddMinutes(1), Nokta)));
            // A file without a guard tag: its records belong to the pen's guard already stored.
            int n = (int)Pencereler.Cagir(ana, "ZenvoroDosyadanAl", Dosya(Satir(2, T.AddHours(1), Nokta), Satir(2, T.AddHours(2), Bekci2),
                Satir(2, T.AddHours(3), Nokta), Satir(2, T.AddHours(4), "D9D9D9D9D9D9")));
            Assert.Equal(3, n);
            Assert.Equal(new[] { Bekci + "|" + Bekci, Nokta + "|" + Bekci, Nokta + "|" + Bekci, Bekci2 + "|" + Bekci2, Nokta + "|" + Bekci2 },
                Veriler("TomID, Kimin"));
            // The pen's latest guard, not its first.
            Pencereler.Cagir(ana, "ZenvoroDosyadanAl", Dosya(Satir(2, T.AddHours(5), Nokta)));
            Assert.Equal(Nokta + "|" + Bekci2, Veriler("TomID, Kimin").Last());
        }

        [Fact]
        public void Aktarim_AyniKayitIkinciKezEklenmez()
        {
            // The third line repeats the second, so the first call inserts 2, and a second call
            // inserts 0 because every row already exists.
            string yol = Dosya(Satir(2, T, Bekci), Satir(2, T.AddMinutes(1), Nokta), Satir(2, T.AddMinutes(1), Nokta));
            Assert.Equal(2, (int)Pencereler.Cagir(ana, "ZenvoroDosyadanAl", yol));
            Assert.Equal(0, (int)Pencereler.Cagir(ana, "ZenvoroDosyadanAl", yol));
            Assert.Equal(2, Veriler("TomID").Count);
        }

        [Fact]
        public void AracYonDuzenle_HerAracinGirisCikisiSirayla()
        {
            // The rows are out of time order. Per vehicle in time order, Yon becomes Arac 08:00→0,
            // 10:00→1, 12:00→0 and Arac2 09:00→0, 11:00→1. The point row (tip 2) keeps its 1.
            Sql("insert into KalemVerileri (KalemNo, VeriTarih, TomID, TipID, Kimin, Yon) values " +
                "(1, '2026-03-10 10:00:00', '" + Arac + "', 4, '', 1), (1, '2026-03-10 09:00:00', '" + Arac2 + "', 4, '', 1), " +
                "(1, '2026-03-10 08:00:00', '" + Arac + "', 4, '', 1), (1, '2026-03-10 11:00:00', '" + Arac2 + "', 4, '', 0), " +
                "(1, '2026-03-10 12:00:00', '" + Arac + "', 4, '', 0), (1, '2026-03-10 08:30:00', '" + Nokta + "', 2, '', 1)");
            Pencereler.Cagir(ana, "AracYonDuzenle");
            Assert.Equal(new[] { Arac + "|0", Nokta + "|1", Arac2 + "|0", Arac + "|1", Arac2 + "|1", Arac + "|0" }, Veriler("TomID, cast(Yon as int)"));
        }

        [Fact]
        public void KayitSilme_OnaydanSonraKalemBosalir()
        {
            kalem.Yaz(1, 85, 0, KalemSimulatoru.Kayit(Nokta, T, 1));
            // Answering Cancel at the confirmation leaves the record on the pen.
            Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnSilme_Click", null, EventArgs.Empty), f => DialogResult.Cancel);
            Assert.Single(kalem.Oku().Element("kayitlar").Elements());
            Pencereler p = Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnSilme_Click", null, EventArgs.Empty), f => DialogResult.OK);
            Assert.Equal(new[] { "Akıllı Kalemdeki tüm verileri silmek istediğinize eminmisiniz?" }, p.Acilanlar);
            Assert.Empty(kalem.Oku().Element("kayitlar").Elements());
            Assert.Contains("Akıllı Kalemdeki tüm kayıtlar silindi", Log);
        }

        [Fact]
        public void Pil_YuzdeLogEtiketVeGostergede()
        {
            kalem.Yaz(1, 45, 0);
            Pencereler.Cagir(ana, "btnPil_Click", null, EventArgs.Empty);
            Assert.Contains("Pil Durumu: %45", Log);
            Assert.Equal("Pil Durumu: %45", Pencereler.Alan<Label>(ana, "lblPil").Text);
            // At 45 the first five of the ten segments are set.
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 },
                Enumerable.Range(1, 10).Select(i => Pencereler.Alan<ColorProgressBar.ColorProgressBar>(ana, "pil" + i).Value));
            // A lower reading clears the segments above it.
            kalem.Yaz(1, 25, 0);
            Pencereler.Cagir(ana, "btnPil_Click", null, EventArgs.Empty);
            // At 25 the sum is 3, so segments 4 and 5 went back to 0.
            Assert.Equal(3, Enumerable.Range(1, 10).Sum(i => Pencereler.Alan<ColorProgressBar.ColorProgressBar>(ana, "pil" + i).Value));
        }

        [Fact]
        public void SaatTarih_KaleminSaatiGosterilirBilgisayarinkineAyarlanir()
        {
            kalem.Yaz(1, 85, -(3 * 86400 + 7200));
            string gosterilen = null;
            Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnSaatTarih_Click", null, EventArgs.Empty), f =>
            {
                gosterilen = Pencereler.Alan<Label>(f, "lblKalemSaat").Text;
                Pencereler.Cagir(f, "btnTamam_Click", null, EventArgs.Empty);
                return DialogResult.OK;
            });
            DateTime kalemSaati = DateTime.ParseExact(gosterilen, "dd.MM.yyyy HH:mm:ss", null);
            Assert.InRange((DateTime.Now.AddHours(-74) - kalemSaati).TotalSeconds, 0, 10);
            Assert.InRange(double.Parse(kalem.Oku().Element("saatFarki").Value, System.Globalization.CultureInfo.InvariantCulture), -3, 3);
            Assert.Contains("Akıllı Kalem'in saat ve tarih işlemi başarıyla sonlandı", Log);
        }

        [Fact]
        public void TomOgret_TanimliTomlarKalemeOgretilir()
        {
            kalem.Yaz(1, 85, 0);
            Pencereler.Cagir(ana, "btnAkOgret_Click", null, EventArgs.Empty);
            // Counts the five seeded tags; the pen holds each tag's first eight characters with
            // its TipID.
            Assert.Contains("Akıllı Kaleme tanıtılan TOM sayısı: 5", Log);
            Assert.Equal(new[] { "A1A1A1A1|1", "A2A2A2A2|1", "B2B2B2B2|2", "C4C4C4C4|4", "C5C5C5C5|4" },
                kalem.Oku().Element("tomlar").Elements().Select(e => e.Element("tag").Value + "|" + e.Element("tip").Value));
        }

        [Fact]
        public void TomOgret_KalemYoldaSusarsaOgrenilenlerSayilir()
        {
            kalem.Yaz(1, 85, 0);
            Label sayac = Pencereler.Alan<Label>(ana, "lblKytCnt");
            // The counter reads "1" after the first tag is taught, so the pen stops before the
            // second and exactly one tag counts. The finally block unhooks the handler and
            // restarts the pen.
            EventHandler ikinciTom = (s, e) => { if (sayac.Text == "1") kalem.Durdur(); };
            sayac.TextChanged += ikinciTom;
            try
            {
                Pencereler.Cagir(ana, "btnAkOgret_Click", null, EventArgs.Empty);
            }
            finally
            {
                sayac.TextChanged -= ikinciTom;
                kalem.Baslat();
            }
            Assert.Contains("Akıllı Kaleme tanıtılan TOM sayısı: 1", Log);
            Assert.Single(kalem.Oku().Element("tomlar").Elements());
        }

        [Fact]
        public void TomOgret_KalemdeKayitVarkenYapilmaz()
        {
            // Teaching is refused while a record is on the pen, so tomlar stays empty.
            kalem.Yaz(1, 85, 0, KalemSimulatoru.Kayit(Nokta, T, 1));
            Pencereler.Cagir(ana, "btnAkOgret_Click", null, EventArgs.Empty);
            Assert.Contains("Akıllı Kalemde kayıt varken TOM tanıtamazsınız.Kayıt sayısı: 1", Log);
            Assert.Empty(kalem.Oku().Element("tomlar").Elements());
        }

        [Fact]
        public void TomListesi_RaporPenceresindeHerTomBirKez()
        {
            List<int> satirSayilari = new List<int>();
            // The list is opened twice and must have 5 rows both times, so a second opening does
            // not add rows again.
            for (int i = 0; i < 2; i++)
                Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnAKTomListesi_Click", null, EventArgs.Empty), f =>
                {
                    satirSayilari.Add(((CrystalDecisions.CrystalReports.Engine.ReportDocument)((RprFrm)f).CrRpr.ReportSource).Satirlar.Count);
                    return DialogResult.OK;
                });
            Assert.Equal(new[] { 5, 5 }, satirSayilari);
        }

        [Fact]
        public void KalemOnayaCevapVermezse_PortHatasi()
        {
            kalem.Yaz(1, 85, 0, KalemSimulatoru.Kayit(Nokta, T, 1));
            try
            {
                string saat = null;
                // Each letter makes the pen go silent right after echoing that command. Baslat
                // restarts it between steps, and the record on the pen must survive all three
                // failures.
                kalem.EchodanSonraDurdur('i');
                Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnSaatTarih_Click", null, EventArgs.Empty), f =>
                {
                    saat = Pencereler.Alan<Label>(f, "lblKalemSaat").Text;
                    return DialogResult.Cancel;
                });
                Assert.Equal("Port Hatası", saat);
                kalem.Baslat();
                FrmSaatTarih frm = new FrmSaatTarih();
                Pencereler.Cagir(frm, "FrmSaatTarih_Load", null, EventArgs.Empty);
                kalem.EchodanSonraDurdur('b');
                Pencereler p = Pencereler.Calistir(() => Pencereler.Cagir(frm, "btnTamam_Click", null, EventArgs.Empty));
                kalem.Baslat();
                kalem.EchodanSonraDurdur('g');
                // The delete call's messages are appended after those of the OK click, so one
                // ordered comparison covers both.
                p.Acilanlar.AddRange(Pencereler.Calistir(() => Pencereler.Cagir(ana, "btnSilme_Click", null, EventArgs.Empty)).Acilanlar);
                Assert.Equal(new[] { OrtakDegerler.portHatasi + " (Port Hatası)", "Akıllı Kalemdeki tüm verileri silmek istediğinize eminmisiniz?", OrtakDegerler.portHatasi }, p.Acilanlar);
                Assert.Single(kalem.Oku().Element("kayitlar").Elements());
            }
            finally
            {
                kalem.Baslat();
            }
        }

        [Fact]
        public void KalemCevapVermezse_KodunHataMesajlari()
        {
            kalem.Yaz(1, 85, 0, KalemSimulatoru.Kayit(Nokta, T, 1));
            // The pen stays stopped for the whole block. The dialogs are cancelled, but the
            // pen-number dialog first clicks OK so a write is attempted too.
            kalem.Durdur();
            try
            {
                string saat = null;
                Pencereler p = Pencereler.Calistir(() =>
                {
                    Pencereler.Cagir(ana, "kytAkt");
                    Pencereler.Cagir(ana, "btnPil_Click", null, EventArgs.Empty);
                    Pencereler.Cagir(ana, "KayitSilme", false);
                    Pencereler.Cagir(ana, "btnSaatTarih_Click", null, EventArgs.Empty);
                    Pencereler.Cagir(ana, "btnKalemNo_Click", null, EventArgs.Empty);
                }, f =>
                {
                    if (f is FrmSaatTarih)
                        saat = Pencereler.Alan<Label>(f, "lblKalemSaat").Text;
                    if (f is FrmKalemNo)
                        Pencereler.Cagir(f, "btnTamam_Click", null, EventArgs.Empty);
                    return DialogResult.Cancel;
                });
                Assert.Equal(new[] { "Port Hatası", OrtakDegerler.portHatasi, "Saat ve Tarih Ayarla", "Kalem No Ayarla" }, p.Acilanlar);
                Assert.Equal("Port Hatası", saat);
                Assert.Contains("Akıllı Kalem No okurken hata oluştu", Log);
                Assert.Contains("İşlem sırasında hata oluştu (Eksik Data)", Log);
                Assert.Contains("Pil durumu okunamadı.", Log);
                Assert.Contains("İşlem sırasında hata oluştu", Log);
                // The menu bar is enabled again after all the failures.
                Assert.True(Pencereler.Alan<DevComponents.DotNetBar.Bar>(ana, "MenuBar").Enabled);
                // A record read gives up when no reply comes.
                uint sira = 0, tip = 0;
                string tom = "", hata;
                DateTime zaman = T;
                bool? okundu = null;
                // Runs on a background thread so a hang fails the 10 s Join instead of blocking
                // the test. okundu stays null if the call never returns.
                Thread oku = new Thread(() => okundu = KalemHaberlesme.KayitOku(new System.IO.Ports.SerialPort(kalem.Port), ref sira, ref tom, ref tip, ref zaman, out hata)) { IsBackground = true };
                oku.Start();
                Assert.True(oku.Join(10000));
                Assert.False(okundu);
            }
            finally
            {
                // The fixture is shared by all tests, so the pen is restarted for the next test.
                kalem.Baslat();
            }
        }
    }
}
