namespace solvaTor
{
    /// <summary>
    /// 均衡器的每个频段的界面控制类(C#)
    /// </summary>
    partial class lmEQP
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.numQ = new System.Windows.Forms.NumericUpDown();
            this.numFreq = new System.Windows.Forms.NumericUpDown();
            this.numGain = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGain)).BeginInit();
            this.SuspendLayout();
            // 
            // numQ
            // 
            this.numQ.DecimalPlaces = 2;
            this.numQ.Increment = new decimal(new int[] {
            6,
            0,
            0,
            131072});
            this.numQ.Location = new System.Drawing.Point(0, 163);
            this.numQ.Name = "numQ";
            this.numQ.Size = new System.Drawing.Size(60, 21);
            this.numQ.TabIndex = 5;
            // 
            // numFreq
            // 
            this.numFreq.DecimalPlaces = 1;
            this.numFreq.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFreq.Location = new System.Drawing.Point(0, 141);
            this.numFreq.Name = "numFreq";
            this.numFreq.Size = new System.Drawing.Size(60, 21);
            this.numFreq.TabIndex = 6;
            // 
            // numGain
            // 
            this.numGain.DecimalPlaces = 1;
            this.numGain.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numGain.Location = new System.Drawing.Point(0, 119);
            this.numGain.Name = "numGain";
            this.numGain.Size = new System.Drawing.Size(60, 21);
            this.numGain.TabIndex = 7;
            // 
            // lmEQP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.numQ);
            this.Controls.Add(this.numFreq);
            this.Controls.Add(this.numGain);
            this.Name = "lmEQP";
            this.Size = new System.Drawing.Size(60, 186);
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.NumericUpDown numQ;
        private System.Windows.Forms.NumericUpDown numFreq;
        private System.Windows.Forms.NumericUpDown numGain;

    }
}
