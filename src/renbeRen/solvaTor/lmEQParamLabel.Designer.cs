namespace renbeRen.solvaTor
{
    partial class lmEQParamLabel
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
            this.labelGain = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.labelQ = new System.Windows.Forms.Label();
            this.labelFilterType = new System.Windows.Forms.Label();
            this.labelDEQWorkMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelGain
            // 
            this.labelGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelGain.AutoSize = true;
            this.labelGain.Location = new System.Drawing.Point(3, 117);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(53, 12);
            this.labelGain.TabIndex = 0;
            this.labelGain.Text = "Gain(dB)";
            // 
            // labelFreq
            // 
            this.labelFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFreq.AutoSize = true;
            this.labelFreq.Location = new System.Drawing.Point(3, 139);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(53, 12);
            this.labelFreq.TabIndex = 0;
            this.labelFreq.Text = "Freq(Hz)";
            // 
            // labelQ
            // 
            this.labelQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelQ.AutoSize = true;
            this.labelQ.Location = new System.Drawing.Point(33, 161);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(23, 12);
            this.labelQ.TabIndex = 0;
            this.labelQ.Text = "  Q";
            // 
            // labelFilterType
            // 
            this.labelFilterType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFilterType.Location = new System.Drawing.Point(4, 61);
            this.labelFilterType.Name = "labelFilterType";
            this.labelFilterType.Size = new System.Drawing.Size(53, 31);
            this.labelFilterType.TabIndex = 0;
            this.labelFilterType.Text = "Filter Type";
            // 
            // labelDEQWorkMode
            // 
            this.labelDEQWorkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDEQWorkMode.Location = new System.Drawing.Point(4, 8);
            this.labelDEQWorkMode.Name = "labelDEQWorkMode";
            this.labelDEQWorkMode.Size = new System.Drawing.Size(36, 42);
            this.labelDEQWorkMode.TabIndex = 0;
            this.labelDEQWorkMode.Text = "DEQ work mode";
            // 
            // lmEQParamLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelQ);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.labelDEQWorkMode);
            this.Controls.Add(this.labelFilterType);
            this.Controls.Add(this.labelGain);
            this.Name = "lmEQParamLabel";
            this.Size = new System.Drawing.Size(60, 179);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.Label labelQ;
        private System.Windows.Forms.Label labelFilterType;
        private System.Windows.Forms.Label labelDEQWorkMode;
    }
}
