/*
 * Stand-in for the report engine's ReportDocument/ReportClass (the real engine is a renderer that
 * is not available here). SetDataSource copies the rows it is given, because the callers clear
 * their list right after binding it; the viewer then shows those copies.
 */
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        public List<object> Satirlar { get; } = new List<object>();

        public void SetDataSource(IEnumerable kaynak)
        {
            Satirlar.Clear();
            foreach (object satir in kaynak)
                Satirlar.Add(satir);
        }
    }

    public class ReportClass : ReportDocument
    {
    }
}
