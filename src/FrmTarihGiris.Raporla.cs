/*
 * Shows a Crystal Reports report, chosen by an integer code, in a modal RprFrm viewer, and lets
 * the Escape key cancel the form. Raporla binds one of the static lists on OrtakDegerler (lstRpr,
 * lstKontrol, lstIsta, lstArac) or the form's own lstTur to a new report object and clears the
 * list right after binding. The viewer opens only after that clearing step. Callers must therefore
 * fill the right list before each call and cannot reuse it afterwards.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace AK_D2
{
    public partial class FrmTarihGiris : Form
    {
        #region RAPORLAR
        /// <summary>
        /// Codes 1 to 12 each pick one report class; any other value skips the switch, so no window
        /// is shown and the unused viewer is just disposed. Case 12 sits between 6 and 7, but
        /// switch order has no effect on which case runs.
        /// </summary>
        private void Raporla(int p)
        {
            RprFrm frmRpr = new RprFrm();
            switch (p)
            {
                case 1:
                    // The _3 layout is chosen only when cmbKalemNo holds more than two items and
                    // either nothing is selected or "Tümü" is selected. For example, three items
                    // with no selection gives CRGuvGorevlisi_3. With two items the _2 layout is
                    // used whatever is selected. The null test comes first, so ToString is never
                    // called on a missing selection.
                    if (cmbKalemNo.Items.Count > 2 && (cmbKalemNo.SelectedItem == null || cmbKalemNo.SelectedItem.ToString() == "Tümü"))
                    {
                        CRGuvGorevlisi_3 crpr = new CRGuvGorevlisi_3();
                        crpr.SetDataSource(OrtakDegerler.lstRpr);
                        frmRpr.CrRpr.ReportSource = crpr;
                        // Clearing here, before ShowDialog, leaves lstRpr empty for the next
                        // report call.
                        OrtakDegerler.lstRpr.Clear();
                        frmRpr.Text = "GÜVENLİK GÖREVLİSİ RAPORU";
                        frmRpr.ShowDialog();
                    }
                    else
                    {
                        CRGuvGorevlisi_2 crpr = new CRGuvGorevlisi_2();
                        crpr.SetDataSource(OrtakDegerler.lstRpr);
                        frmRpr.CrRpr.ReportSource = crpr;
                        OrtakDegerler.lstRpr.Clear();
                        frmRpr.Text = "GÜVENLİK GÖREVLİSİ RAPORU";
                        frmRpr.ShowDialog();
                    }
                    break;
                case 2:
                    // Same layout rule as case 1, applied to the CRGuvNoktasi reports.
                    if (cmbKalemNo.Items.Count > 2 && (cmbKalemNo.SelectedItem == null || cmbKalemNo.SelectedItem.ToString() == "Tümü"))
                    {
                        CRGuvNoktasi_3 crpr = new CRGuvNoktasi_3();
                        crpr.SetDataSource(OrtakDegerler.lstRpr);
                        frmRpr.CrRpr.ReportSource = crpr;
                        OrtakDegerler.lstRpr.Clear();
                        frmRpr.Text = "GÜVENLİK NOKTASI RAPORU";
                        frmRpr.ShowDialog();
                    }
                    else
                    {
                        CRGuvNoktasi_2 crpr = new CRGuvNoktasi_2();
                        crpr.SetDataSource(OrtakDegerler.lstRpr);
                        frmRpr.CrRpr.ReportSource = crpr;
                        OrtakDegerler.lstRpr.Clear();
                        frmRpr.Text = "GÜVENLİK NOKTASI RAPORU";
                        frmRpr.ShowDialog();
                    }
                    break;
                case 3:
                    CROlay_2 crO = new CROlay_2();
                    crO.SetDataSource(OrtakDegerler.lstRpr);
                    frmRpr.CrRpr.ReportSource = crO;
                    OrtakDegerler.lstRpr.Clear();
                    frmRpr.Text = "OLAY RAPORU";
                    frmRpr.ShowDialog();
                    break;
                case 4:
                    CRTurKntGuvGor_3 crT = new CRTurKntGuvGor_3();
                    // Case 4 binds the form's lstTur instead of a shared list, yet clears lstRpr;
                    // lstTur itself stays filled.
                    crT.SetDataSource(lstTur);
                    frmRpr.CrRpr.ReportSource = crT;
                    OrtakDegerler.lstRpr.Clear();
                    frmRpr.Text = "TUR KONTROLLÜ GÜVENLİK GÖREVLİSİ RAPORU";
                    frmRpr.ShowDialog();
                    break;
                case 5:
                    CRTurHatalari crTH = new CRTurHatalari();
                    crTH.SetDataSource(OrtakDegerler.lstRpr);
                    frmRpr.CrRpr.ReportSource = crTH;
                    OrtakDegerler.lstRpr.Clear();
                    // Case 5 also empties lstKontrol, so the next case 6 report does not start
                    // from leftover rows.
                    OrtakDegerler.lstKontrol.Clear();
                    frmRpr.Text = "TUR HATALARI RAPORU";
                    frmRpr.ShowDialog();
                    break;
                case 6:
                    CRUnKontrol_2 crkKNT = new CRUnKontrol_2();
                    // Case 6 reads lstKontrol, clears it straight after binding, and then clears
                    // lstRpr as well.
                    crkKNT.SetDataSource(OrtakDegerler.lstKontrol);
                    OrtakDegerler.lstKontrol.Clear();
                    frmRpr.CrRpr.ReportSource = crkKNT;
                    OrtakDegerler.lstRpr.Clear();
                    frmRpr.Text = "KONTROL EDİLMEYEN NOKTALAR RAPORU";
                    frmRpr.ShowDialog();
                    break;
                case 12:
                    CRHataIstatistik crkIST = new CRHataIstatistik();
                    // Case 12 is the only report fed from lstIsta.
                    crkIST.SetDataSource(OrtakDegerler.lstIsta);
                    frmRpr.CrRpr.ReportSource = crkIST;
                    OrtakDegerler.lstIsta.Clear();
                    frmRpr.Text = "TUR İSTATİSTİKLERİ";
                    frmRpr.ShowDialog();
                    break;
                case 7:
                    CRArac crkArac = new CRArac();
                    // Cases 7 to 11 all bind lstArac and differ only in report class and title;
                    // each one clears lstArac after binding.
                    crkArac.SetDataSource(OrtakDegerler.lstArac);
                    frmRpr.CrRpr.ReportSource = crkArac;
                    OrtakDegerler.lstArac.Clear();
                    frmRpr.Text = "Araç Giriş-Çıkış Raporu";
                    frmRpr.ShowDialog();
                    break;
                case 8:
                    CRAracGiris crkArcG = new CRAracGiris();
                    crkArcG.SetDataSource(OrtakDegerler.lstArac);
                    frmRpr.CrRpr.ReportSource = crkArcG;
                    OrtakDegerler.lstArac.Clear();
                    frmRpr.Text = "Araç Giriş Raporu";
                    frmRpr.ShowDialog();
                    break;
                case 9:
                    CRAracCikis crkArcC = new CRAracCikis();
                    crkArcC.SetDataSource(OrtakDegerler.lstArac);
                    frmRpr.CrRpr.ReportSource = crkArcC;
                    OrtakDegerler.lstArac.Clear();
                    frmRpr.Text = "Araç Çıkış Raporu";
                    frmRpr.ShowDialog();
                    break;
                case 10:
                    CRSofor crkSof = new CRSofor();
                    crkSof.SetDataSource(OrtakDegerler.lstArac);
                    frmRpr.CrRpr.ReportSource = crkSof;
                    OrtakDegerler.lstArac.Clear();
                    frmRpr.Text = "Şöför Raporu";
                    frmRpr.ShowDialog();
                    break;
                case 11:
                    CRGuzergah crkGuzergah = new CRGuzergah();
                    crkGuzergah.SetDataSource(OrtakDegerler.lstArac);
                    frmRpr.CrRpr.ReportSource = crkGuzergah;
                    OrtakDegerler.lstArac.Clear();
                    frmRpr.Text = "Güzergah Raporu";
                    frmRpr.ShowDialog();
                    break;
            }
            // A modal window is not disposed when it closes.
            frmRpr.Dispose();
        }
        #endregion
        /// <summary>
        /// Escape is forwarded to btnIptal_Click with the same sender and arguments, so it acts
        /// exactly like a click on that button. KeyEventArgs is accepted because it derives from
        /// EventArgs.
        /// </summary>
        private void FrmTarihGiris_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.btnIptal_Click(sender, e);
        }

        /// <summary>
        /// Child components are disposed only on an explicit dispose, and only when the container
        /// exists. It is null when the designer added no components. base.Dispose runs on every
        /// path so the window handle is still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
