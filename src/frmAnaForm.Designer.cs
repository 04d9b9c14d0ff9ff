namespace AK_D2
{
    partial class frmAnaForm
    {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilecekse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Tasarımcısı üretimi kodu

        #endregion

        private DevComponents.DotNetBar.ItemPanel ıtemPanel6;
        private DevComponents.DotNetBar.BubbleBarTab bbtProxPen;
        private DevComponents.DotNetBar.ButtonItem btnProxIslem;
        private DevComponents.DotNetBar.BubbleButton bbtProxIslem;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ExpandablePanel expProxPen;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem btnDosyadanAl;
    }
}
