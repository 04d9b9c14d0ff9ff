/*
 * Load sets up the serial port from OrtakDegerler.portAdi at 9600 baud, 8 data bits, no parity and
 * one stop bit, then reads the pen's clock into lblKalemSaat, or the error text if the read fails.
 * Ayarla writes the clock over that same port object and closes the form either way, while Escape
 * goes through the İptal handler.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Pen clock: shows the date and time the pen holds and sets the pen's clock to the
    /// computer's time. OrtakDegerler.tamammi is true only after the clock was set.
    /// </summary>
    public partial class FrmSaatTarih : Form
    {
        SerialPort portum = new SerialPort();
        public FrmSaatTarih()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmSaatTarih_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see Escape even when a button has focus.
            this.KeyPreview = true;
            // Resetting here means closing from the title bar also leaves it false.
            OrtakDegerler.tamammi = false;
            portum.PortName = OrtakDegerler.portAdi;
            portum.BaudRate = 9600;
            portum.Parity = Parity.None;
            portum.DataBits = 8;
            portum.StopBits = StopBits.One;
            int gun, ay, yil, saat, dakika, saniye;
            // Every part except the year is padded to two digits, so 5 shows as 05.
            if (ZenvoroHaberlesme.SaatTarihOku_Zenvoro(portum, out gun, out ay, out yil, out saat, out dakika, out saniye, out OrtakDegerler.hataMesaji))
                lblKalemSaat.Text = gun.ToString().PadLeft(2, '0') + "." + ay.ToString().PadLeft(2, '0') + "." + yil + " " + saat.ToString().PadLeft(2, '0') + ":" + dakika.ToString().PadLeft(2, '0') + ":" + saniye.ToString().PadLeft(2, '0');
            else
                lblKalemSaat.Text = OrtakDegerler.hataMesaji;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The port settings made in Load are reused here.
            OrtakDegerler.tamammi = ZenvoroHaberlesme.SaatTarihYaz_Zenvoro(portum, out OrtakDegerler.hataMesaji);
            Cursor = Cursors.Default;
            if (!OrtakDegerler.tamammi)
                MessageBox.Show(OrtakDegerler.portHatasi + " (" + OrtakDegerler.hataMesaji + ")", "POLİMEK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The form closes after a failed write too, once the error box is dismissed.
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.tamammi = false;
            Close();
        }

        private void FrmSaatTarih_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
