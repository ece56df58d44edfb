namespace renbeRen
{
    partial class FormMain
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
            this.caption = new renbeRen.solvaTor.lmCaption();
            this.SuspendLayout();
            // 
            // caption
            // 
            this.caption.BackColor = System.Drawing.Color.FromArgb(0x33, 0x66, 0x99);
            this.caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.caption.Name = "caption";
            this.caption.Size = new System.Drawing.Size(1280, 29);
            // 
            // FormMain
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Audio Effect Controller";
            this.ResumeLayout(false);
        }

        private renbeRen.solvaTor.lmCaption caption;
    }
}
