using System;
using System.IO;
using Mono.Data.Sqlite;

namespace AK_D2.Tests
{
    /// <summary>
    /// A fresh database for a test: a new file made from src/AK_D2.sql (as the start command makes
    /// it), in a temp folder of this test run that is removed when the run ends.
    /// </summary>
    public static class TestDb
    {
        private static readonly string klasor = Path.Combine(Path.GetTempPath(), "ak_d2_tests_" + Guid.NewGuid().ToString("N"));

        static TestDb()
        {
            // The program's own culture setting, as Program.Main makes it.
            typeof(OrtakDegerler).Assembly.GetType("AK_D2.Program").GetMethod("KulturAyarla", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            Directory.CreateDirectory(klasor);
            EventHandler sil = (s, e) => { try { Directory.Delete(klasor, true); } catch (IOException) { } };
            AppDomain.CurrentDomain.DomainUnload += sil;
            AppDomain.CurrentDomain.ProcessExit += sil;
        }

        /// <summary>Creates the file and returns its connection string in the program's form.</summary>
        public static string Yeni()
        {
            string yol = Path.Combine(klasor, Guid.NewGuid().ToString("N") + ".db");
            using (SqliteConnection c = new SqliteConnection("Data Source=" + yol + ";Version=3"))
            {
                c.Open();
                using (SqliteCommand k = c.CreateCommand())
                {
                    k.CommandText = File.ReadAllText(Sema());
                    k.ExecuteNonQuery();
                }
            }
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + yol + ";" + OrtakDegerler.pwd;
        }

        private static string Sema()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "src", "AK_D2.sql"))) return Path.Combine(d.FullName, "src", "AK_D2.sql");
            throw new FileNotFoundException("src/AK_D2.sql");
        }
    }
}
