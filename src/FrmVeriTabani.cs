using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Database path: shows the "VeriTabaniYolu" setting of the program's .exe.config, lets another
    /// existing file be chosen, stores it and rebuilds OrtakDegerler.conString, so that the forms
    /// opened afterwards use it.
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

        private void FrmVeriTabani_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            OrtakDegerler.tamammi = false;
            txtYol.Text = ConfigurationManager.AppSettings["VeriTabaniYolu"];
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
                Configuration ayar = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                ayar.AppSettings.Settings.Remove("VeriTabaniYolu");
                ayar.AppSettings.Settings.Add("VeriTabaniYolu", yol);
                ayar.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata oluştu (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            OrtakDegerler.conString = BaglantiCumlesi(yol);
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
