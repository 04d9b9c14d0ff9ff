/*
 * Stand-in for the report viewer control: shows the rows of its ReportSource in a grid, one line
 * per row with its public fields and properties as columns.
 */
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : DataGridView
    {
        private object kaynak;

        public CrystalReportViewer()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        public object ReportSource
        {
            get { return kaynak; }
            set
            {
                kaynak = value;
                Rows.Clear();
                Columns.Clear();
                ReportDocument rapor = value as ReportDocument;
                if (rapor == null || rapor.Satirlar.Count == 0)
                    return;
                MemberInfo[] alanlar = RaporAlanlari.Al(rapor.Satirlar[0].GetType());
                foreach (MemberInfo alan in alanlar)
                    Columns.Add(alan.Name, alan.Name);
                foreach (object satir in rapor.Satirlar)
                    Rows.Add(RaporAlanlari.Degerler(satir, alanlar));
            }
        }
    }
}
