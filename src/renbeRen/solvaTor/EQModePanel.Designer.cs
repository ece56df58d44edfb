namespace renbeRen.solvaTor
{
    partial class EQModePanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EQModePanel));
            this.panelEQMode = new System.Windows.Forms.Panel();
            this.panelEQSelect = new System.Windows.Forms.Panel();
            this.radioButtonDisco = new renbeRen.solvaTor.Controls.EQRdo();
            this.radioButtonSing = new renbeRen.solvaTor.Controls.EQRdo();
            this.radioButtonAuto = new renbeRen.solvaTor.Controls.EQRdo();
            this.radioButtonManual = new renbeRen.solvaTor.Controls.EQRdo();
            this.panelEQMode.SuspendLayout();
            this.panelEQSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQMode
            // 
            this.panelEQMode.Controls.Add(this.radioButtonAuto);
            this.panelEQMode.Controls.Add(this.radioButtonManual);
            this.panelEQMode.Location = new System.Drawing.Point(0, 0);
            this.panelEQMode.Name = "panelEQMode";
            this.panelEQMode.Size = new System.Drawing.Size(172, 22);
            this.panelEQMode.TabIndex = 0;
            // 
            // panelEQSelect
            // 
            this.panelEQSelect.Controls.Add(this.radioButtonDisco);
            this.panelEQSelect.Controls.Add(this.radioButtonSing);
            this.panelEQSelect.Location = new System.Drawing.Point(215, 0);
            this.panelEQSelect.Name = "panelEQSelect";
            this.panelEQSelect.Size = new System.Drawing.Size(172, 22);
            this.panelEQSelect.TabIndex = 0;
            // 
            // radioButtonDisco
            // 
            this.radioButtonDisco.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonDisco.BackgroundImage")));
            this.radioButtonDisco.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonDisco.Checked = false;
            this.radioButtonDisco.FlatAppearance.BorderSize = 0;
            this.radioButtonDisco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonDisco.ForeColor = System.Drawing.Color.Black;
            this.radioButtonDisco.Location = new System.Drawing.Point(94, 1);
            this.radioButtonDisco.Name = "radioButtonDisco";
            this.radioButtonDisco.Size = new System.Drawing.Size(75, 20);
            this.radioButtonDisco.TabIndex = 0;
            this.radioButtonDisco.Text = "Disco";
            this.radioButtonDisco.UseVisualStyleBackColor = false;
            // 
            // radioButtonSing
            // 
            this.radioButtonSing.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSing.BackgroundImage")));
            this.radioButtonSing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonSing.Checked = false;
            this.radioButtonSing.FlatAppearance.BorderSize = 0;
            this.radioButtonSing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSing.ForeColor = System.Drawing.Color.Black;
            this.radioButtonSing.Location = new System.Drawing.Point(0, 1);
            this.radioButtonSing.Name = "radioButtonSing";
            this.radioButtonSing.Size = new System.Drawing.Size(75, 20);
            this.radioButtonSing.TabIndex = 0;
            this.radioButtonSing.Text = "Sing";
            this.radioButtonSing.UseVisualStyleBackColor = false;
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonAuto.BackgroundImage")));
            this.radioButtonAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonAuto.Checked = false;
            this.radioButtonAuto.FlatAppearance.BorderSize = 0;
            this.radioButtonAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAuto.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAuto.Location = new System.Drawing.Point(94, 1);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(75, 20);
            this.radioButtonAuto.TabIndex = 0;
            this.radioButtonAuto.Text = "Auto";
            this.radioButtonAuto.UseVisualStyleBackColor = false;
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonManual.BackgroundImage")));
            this.radioButtonManual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonManual.Checked = false;
            this.radioButtonManual.FlatAppearance.BorderSize = 0;
            this.radioButtonManual.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonManual.ForeColor = System.Drawing.Color.Black;
            this.radioButtonManual.Location = new System.Drawing.Point(0, 1);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(75, 20);
            this.radioButtonManual.TabIndex = 0;
            this.radioButtonManual.Text = "Manual";
            this.radioButtonManual.UseVisualStyleBackColor = false;
            // 
            // EQModePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEQSelect);
            this.Controls.Add(this.panelEQMode);
            this.Name = "EQModePanel";
            this.Size = new System.Drawing.Size(389, 22);
            this.Load += new System.EventHandler(this.EQModePanel_Load);
            this.panelEQMode.ResumeLayout(false);
            this.panelEQSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelEQMode;
        private System.Windows.Forms.Panel panelEQSelect;
        private renbeRen.solvaTor.Controls.EQRdo radioButtonAuto;
        private renbeRen.solvaTor.Controls.EQRdo radioButtonManual;
        private renbeRen.solvaTor.Controls.EQRdo radioButtonDisco;
        private renbeRen.solvaTor.Controls.EQRdo radioButtonSing;
    }
}
