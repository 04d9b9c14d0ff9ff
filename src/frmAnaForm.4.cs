using System.Data.OleDb;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace AK_D2
{
    /// <summary>
    /// Ana iş akışı penceresi
    /// </summary>
    public partial class frmAnaForm : System.Windows.Forms.Form
    {

        #region Gerekli Tasarımcı Değişkeni
        #endregion

        /// <summary>
        /// A reader held in a field stays open between calls, so close it before another reader is
        /// opened on the same connection.
        /// </summary>
        private OleDbDataReader dr;
        private eOffice2007ColorScheme m_BaseColorScheme;
        private string bekciTomID;
        private string olayNoktaID;
        private int kayitSayisi;
        private string okunan;
        private string rTrh;
        private string gcTomID;
        private bool gcYon;
        private int olan;
        private int tomAdet;

    }


}
