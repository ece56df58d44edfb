using renbeRen.solvaTor.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    partial class lmSliderFreq
    {
        private IContainer components = null;
        private renbeRen.solvaTor.Controls.lmHSlider lmHSlider;
        private renbeRen.solvaTor.Controls.UpDownBox upDownBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.upDownBox = new UpDownBox();
            this.lmHSlider = new renbeRen.solvaTor.Controls.lmHSlider();
            this.SuspendLayout();
            // 
            // upDownBox
            // 
            this.upDownBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upDownBox.BackColor = System.Drawing.Color.White;
            this.upDownBox.currIndex = -1;
            this.upDownBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upDownBox.Location = new System.Drawing.Point(120, 1);
            this.upDownBox.Name = "upDownBox";
            this.upDownBox.SelectedIndex = -1;
            this.upDownBox.Size = new System.Drawing.Size(78, 21);
            this.upDownBox.TabIndex = 3;
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(1, 4);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(120, 16);
            this.lmHSlider.TabIndex = 1;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider.Value = 0;
            // 
            // lmSliderFreq
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.upDownBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderFreq";
            this.Size = new System.Drawing.Size(199, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
