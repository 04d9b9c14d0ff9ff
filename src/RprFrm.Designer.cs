namespace AK_D2
{
    partial class RprFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CrRpr = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // CrRpr
            // 
            this.CrRpr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CrRpr.Name = "CrRpr";
            // 
            // RprFrm
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.CrRpr);
            this.Name = "RprFrm";
            this.Text = "Rapor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        public CrystalDecisions.Windows.Forms.CrystalReportViewer CrRpr;
    }
}
