/*
 * Reads the number stored in a device on a serial port and lets the user assign a new one. On load
 * the port is set up from OrtakDegerler.portAdi at 57600 baud, 8 data bits, no parity and one stop
 * bit, and KalemHaberlesme.KalemAra fills the number box. Tamam sends the chosen value with
 * KalemHaberlesme.KalemNoKaydet and writes the outcome to the visible main window's txtAna. Both
 * buttons set OrtakDegerler.tamammi for the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace AK_D2
{
    public partial class FrmKalemNo : Form
    {
        SerialPort portum = new SerialPort();
        public FrmKalemNo()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        private void cmbKalemNo_ValueChanged(object sender, EventArgs e)
        {
            // MinValue -1 and MaxValue 256 sit one step outside 0–255, so stepping down from 0
            // gives -1 and becomes 255, and stepping up from 255 gives 256 and becomes 0.
            if (cmbKalemNo.Value == -1) cmbKalemNo.Value = 255;
            if (cmbKalemNo.Value == 256) cmbKalemNo.Value = 0;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            string kNo = cmbKalemNo.Value.ToString();
            OrtakDegerler.klmNo = cmbKalemNo.Value;
            // The open main window's log, not a new hidden window's, so the pen's answer is seen.
            frmAnaForm frm = Application.OpenForms.OfType<frmAnaForm>().First(f => f.Visible);
            frm.txtAna.Text += "\nAkıllı Kalem No Öğretme";
            // The failure text comes back through hataMesaji and is shown in the else branch.
            if (KalemHaberlesme.KalemNoKaydet(portum, Convert.ToUInt32(OrtakDegerler.klmNo), out OrtakDegerler.hataMesaji))
            {
                frm.txtAna.Text += "\nKalem numarası " + kNo + "'dan " + OrtakDegerler.klmNo.ToString() + " olarak değiştirildi.";
            }
            else frm.txtAna.Text += "\nİşlem sırasında hata oluştu (" + OrtakDegerler.hataMesaji + ")";
            // Set true whether or not the send succeeded; the outcome appears only in txtAna.
            OrtakDegerler.tamammi = true;
            Close();
        }
        private void FrmKalemNo_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            portum.PortName = OrtakDegerler.portAdi;
            portum.BaudRate = 57600;
            portum.Parity = Parity.None;
            portum.DataBits = 8;
            portum.StopBits = StopBits.One;
            uint knumarasi = 0;

            try
            {
                portum.Open();
            }
            catch
            {
                // An open failure is swallowed, and the read loop below still runs.
                portum.Close();
            }
            // At most two attempts; the first success closes the port and leaves the loop.
            for (int i = 0; i < 2; ++i)
            {
                if (KalemHaberlesme.KalemAra(portum, ref knumarasi, out OrtakDegerler.hataMesaji))
                {
                    portum.Close();
                    break;
                }
            }
            // knumarasi starts at 0, so the box shows 0 unless KalemAra set it.
            cmbKalemNo.Value = Convert.ToInt32(knumarasi);
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            OrtakDegerler.tamammi = false;
            Close();
        }

        private void FrmKalemNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnIptal_Click(sender, e);
        }
    }
}
