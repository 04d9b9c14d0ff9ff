/*
 * Load configures the serial port field once and fills the combo with this machine's port names,
 * showing the current portAdi. Ara tries each candidate name with
 * ZenvoroHaberlesme.KalemNoOku_Zenvoro and stops at the first one that returns true. It only puts
 * that name in the combo. Tamam saves the combo text to Firma.Portu and OrtakDegerler.portAdi and
 * sets tamammi to true. Cancel or Escape leave tamammi false.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO.Ports;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Pen port: lists this machine's port names, takes a typed one too, searches them for the
    /// pen (the Zenvoro protocol at 9600 baud, as the main window speaks it) and stores the
    /// chosen name in OrtakDegerler.portAdi and Firma.Portu.
    /// </summary>
    public partial class FrmPortAra : Form
    {
        OleDbConnection con = new OleDbConnection(OrtakDegerler.conString);
        OleDbCommand komut = new OleDbCommand();
        SerialPort portum = new SerialPort();
        public FrmPortAra()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmPortAra_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            OrtakDegerler.tamammi = false;
            // These line settings (9600 baud, 8 data bits, no parity, one stop bit) are set once
            // here. Each probe changes only PortName, so every port tried uses them.
            portum.BaudRate = 9600;
            portum.Parity = Parity.None;
            portum.DataBits = 8;
            portum.StopBits = StopBits.One;
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            cmbPort.Text = OrtakDegerler.portAdi;
        }

        private void btnAra_Click(object sender, EventArgs e)
        {
            // The typed name is tried first, then the names the machine lists.
            List<string> portlar = new List<string>();
            if (cmbPort.Text.Trim() != "")
                portlar.Add(cmbPort.Text.Trim());
            // Names already in the list are skipped. For example, typed "COM3" with listed COM1
            // and COM3 gives the order COM3, COM1.
            foreach (string p in SerialPort.GetPortNames())
                if (!portlar.Contains(p))
                    portlar.Add(p);
            lblDurum.Text = "Akıllı Kalem aranıyor...";
            // The search runs on the UI thread and blocks painting until it ends, so the label is
            // repainted now.
            lblDurum.Refresh();
            Cursor = Cursors.WaitCursor;
            // The probe fills kalemNo. Its value is read only after a successful probe.
            int kalemNo = 0;
            foreach (string p in portlar)
            {
                portum.PortName = p;
                // Each failed probe overwrites OrtakDegerler.hataMesaji, so after a full miss it
                // holds the message from the last port tried.
                if (ZenvoroHaberlesme.KalemNoOku_Zenvoro(portum, ref kalemNo, out OrtakDegerler.hataMesaji))
                {
                    Cursor = Cursors.Default;
                    // The found port is only shown here. It is saved only when Tamam is clicked.
                    cmbPort.Text = p;
                    lblDurum.Text = kalemNo + " numaralı Akıllı Kalem '" + p + "' portunda bulundu.";
                    return;
                }
            }
            Cursor = Cursors.Default;
            lblDurum.Text = "Akıllı Kalem bulunamadı.";
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (cmbPort.Text.Trim() == "")
            {
                MessageBox.Show("Boş alanları doldurunuz...", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                komut.Parameters.Clear();
                // This statement has no condition, so Portu is set on every Firma row.
                komut.CommandText = "Update Firma set Portu=?";
                komut.Parameters.AddWithValue("@Portu", cmbPort.Text.Trim());
                komut.Connection = con;
                con.Open();
                komut.ExecuteNonQuery();
                con.Close();
                // portAdi and tamammi change only after the write succeeds. On an exception they
                // keep their earlier values.
                OrtakDegerler.portAdi = cmbPort.Text.Trim();
                OrtakDegerler.tamammi = true;
                Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(OrtakDegerler.conHatasi + " (" + ex.Message + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.tamammi = false;
            Close();
        }

        private void FrmPortAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
