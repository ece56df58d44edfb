namespace renbeRen.solvaTor
{
    partial class lmSliderSysVolume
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
            this.lmHSlider = new renbeRen.solvaTor.Controls.VolumeSlider();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(3, 4);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(168, 16);
            this.lmHSlider.TabIndex = 9;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.lmHSlider.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(173, 4);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(28, 16);
            this.textBox.TabIndex = 10;
            this.textBox.Text = "0";
            // 
            // lmSliderSysVolume
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderSysVolume";
            this.Size = new System.Drawing.Size(204, 24);
            this.Load += new System.EventHandler(this.lmSliderSysVolume_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public renbeRen.solvaTor.Controls.VolumeSlider lmHSlider;
        protected renbeRen.solvaTor.Controls.ROTextBox textBox;
    }
}
