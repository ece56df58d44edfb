namespace renbeRen.solvaTor
{
    partial class EQResetAndPassPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EQResetAndPassPanel));
            this.buttonEQReset = new renbeRen.solvaTor.Controls.EQButton();
            this.checkBoxEQPass = new renbeRen.solvaTor.Controls.ChkEQ();
            this.SuspendLayout();
            // 
            // buttonEQReset
            // 
            this.buttonEQReset.BackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEQReset.BackgroundImage")));
            this.buttonEQReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEQReset.FlatAppearance.BorderSize = 0;
            this.buttonEQReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEQReset.Location = new System.Drawing.Point(0, 1);
            this.buttonEQReset.Name = "buttonEQReset";
            this.buttonEQReset.Size = new System.Drawing.Size(75, 20);
            this.buttonEQReset.TabIndex = 2;
            this.buttonEQReset.Text = "EQ Reset";
            this.buttonEQReset.UseVisualStyleBackColor = false;
            // 
            // checkBoxEQPass
            // 
            this.checkBoxEQPass.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxEQPass.BackgroundImage")));
            this.checkBoxEQPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxEQPass.Checked = false;
            this.checkBoxEQPass.FlatAppearance.BorderSize = 0;
            this.checkBoxEQPass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxEQPass.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEQPass.Location = new System.Drawing.Point(91, 1);
            this.checkBoxEQPass.Name = "checkBoxEQPass";
            this.checkBoxEQPass.Size = new System.Drawing.Size(75, 20);
            this.checkBoxEQPass.TabIndex = 3;
            this.checkBoxEQPass.Text = "EQ Pass";
            this.checkBoxEQPass.UseVisualStyleBackColor = false;
            // 
            // EQResetAndPassPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxEQPass);
            this.Controls.Add(this.buttonEQReset);
            this.Name = "EQResetAndPassPanel";
            this.Size = new System.Drawing.Size(168, 22);
            this.Load += new System.EventHandler(this.EQResetAndPassPanel_Load);
            this.ResumeLayout(false);
        }

        private renbeRen.solvaTor.Controls.EQButton buttonEQReset;
        private renbeRen.solvaTor.Controls.ChkEQ checkBoxEQPass;
    }
}
