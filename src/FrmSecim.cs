using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Report selection: lists what the report of OrtakDegerler.TarihGirTur can be limited to
    /// (guards, points, drivers or routes; the vehicle reports 7-9 by the guard who recorded the
    /// entry, KalemVerileri.Kimin). Tamam puts the checked entries into
    /// OrtakDegerler.lstSecimliRapor; Çıkış leaves the list as it was.
    /// </summary>
    public partial class FrmSecim : Form
    {
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        OleDbCommand komut = new OleDbCommand();
        OleDbDataReader dr;

        public FrmSecim()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmSecim_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            // The reports match guards and points by tag id (Kimin, TomID), drivers and routes by
            // name.
            switch (OrtakDegerler.TarihGirTur)
            {
                case 2:
                    this.Text = "Güvenlik Noktası Seçimi";
                    komut.CommandText = "select Ad,TomID from TomTanim where TipId=? order by Ad";
                    komut.Parameters.AddWithValue("?", 2);
                    break;
                case 10:
                    this.Text = "Şöför Seçimi";
                    komut.CommandText = "select Ad,Null from Sofor order by Ad";
                    break;
                case 11:
                    this.Text = "Güzergah Seçimi";
                    komut.CommandText = "select Ad,Null from Guzergah order by Ad";
                    break;
                default:
                    this.Text = "Güvenlik Görevlisi Seçimi";
                    komut.CommandText = "select Ad,TomID from TomTanim where TipId=? order by Ad";
                    komut.Parameters.AddWithValue("?", 1);
                    break;
            }
            komut.Connection = con;
            try
            {
                con.Open();
                dr = komut.ExecuteReader();
                while (dr.Read())
                {
                    lstSecim.Items.Add(new Secilenler { adi = dr[0].ToString(), tomIDsi = dr[1].ToString() });
                }
                con.Close();
            }
            catch (Exception exc)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + exc.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            OrtakDegerler.lstSecimliRapor.Clear();
            foreach (Secilenler secim in lstSecim.CheckedItems)
            {
                OrtakDegerler.lstSecimliRapor.Add(secim);
            }
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmSecim_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
