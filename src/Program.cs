using System;
using System.Configuration;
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
            OrtakDegerler.conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ConfigurationManager.AppSettings["VeriTabaniYolu"] + ";" + OrtakDegerler.pwd;
            FrmGiris frm = new FrmGiris();
            if (frm.ShowDialog() == DialogResult.OK)
                Application.Run(new frmAnaForm());
        }
    }
}
