using System.Windows.Forms;

namespace AK_D2
{
    /// <summary>
    /// Report window: the callers bind a report to CrRpr.ReportSource, set the title and show it
    /// modally.
    /// </summary>
    public partial class RprFrm : Form
    {
        public RprFrm()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
