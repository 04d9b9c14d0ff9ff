using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AK_D2
{
    /// <summary>
    /// Database path: shows the "VeriTabaniYolu" setting of the program's .exe.config (the one
    /// Program.Main reads) and lets another existing file be chosen and stored. The whole program
    /// uses it from its next start; this session keeps its database.
    /// </summary>
    public partial class FrmVeriTabani : Form
    {
        public FrmVeriTabani()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The connection string for a database file (Program.Main builds it the same way).
        /// </summary>
        internal static string BaglantiCumlesi(string yol)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + yol + ";" + OrtakDegerler.pwd;
        }

        /// <summary>
        /// The setting's element in the config file that AppSettings reads. The file is read and
        /// written as XML: Mono's Configuration.Save drops its dllmap lines, and Mono's AppSettings
        /// keeps the value it first read.
        /// </summary>
        private static XmlElement Ayar(XmlDocument dosya)
        {
            dosya.PreserveWhitespace = true;
            dosya.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return (XmlElement)dosya.SelectSingleNode("/configuration/appSettings/add[@key='VeriTabaniYolu']");
        }

        private void FrmVeriTabani_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            OrtakDegerler.tamammi = false;
            txtYol.Text = Ayar(new XmlDocument()).GetAttribute("value");
        }

        private void btnGozat_Click(object sender, EventArgs e)
        {
            OpenFileDialog dosya = new OpenFileDialog();
            dosya.Filter = "Veritabanı (*.mdb)|*.mdb|Tüm Dosyalar (*.*)|*.*";
            dosya.FileName = txtYol.Text;
            if (dosya.ShowDialog() == DialogResult.OK)
                txtYol.Text = dosya.FileName;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            string yol = txtYol.Text.Trim();
            if (!File.Exists(yol))
            {
                MessageBox.Show("Veritabanı dosyası bulunamadı.", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                XmlDocument dosya = new XmlDocument();
                Ayar(dosya).SetAttribute("value", yol);
                File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, dosya.OuterXml);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata oluştu (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            OrtakDegerler.tamammi = true;
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.tamammi = false;
            Close();
        }

        private void FrmVeriTabani_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
