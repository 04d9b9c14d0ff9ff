using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace AK_D2
{
    static class Program
    {
        /// <summary>
        /// Builds the connection string from the database path setting, asks for the user and
        /// runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            KulturAyarla();
            OrtakDegerler.conString = FrmVeriTabani.BaglantiCumlesi(ConfigurationManager.AppSettings["VeriTabaniYolu"]);
            FrmGiris frm = new FrmGiris();
            if (frm.ShowDialog() == DialogResult.OK)
                Application.Run(new frmAnaForm());
        }

        /// <summary>
        /// The forms cut dates at fixed places of the Turkish short date "dd.MM.yyyy". Mono's
        /// culture data writes it "d.MM.yyyy", so the pattern is set for every thread.
        /// </summary>
        internal static void KulturAyarla()
        {
            CultureInfo kultur = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            if (kultur.Name == "tr-TR")
                kultur.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";
            CultureInfo.DefaultThreadCurrentCulture = kultur;
            Thread.CurrentThread.CurrentCulture = kultur;
        }
    }
}
