namespace renbeRen
{
    partial class FormOutput 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutput));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lmEQLinkage = new renbeRen.solvaTor.lmEQLinkage();
            this.chkRCHMute = new renbeRen.solvaTor.Controls.ChkMute();
            this.chkLCHMute = new renbeRen.solvaTor.Controls.ChkMute();
            this.lmCHDelay1 = new renbeRen.solvaTor.lmCHDelay();
            this.lmOutput21 = new renbeRen.solvaTor.lmOutput2();
            this.lmOutput11 = new renbeRen.solvaTor.lmOutput1();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 276);
            this.panel1.TabIndex = 28;
            // 
            // lmEQLinkage
            // 
            this.lmEQLinkage.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lmEQLinkage.currMode = renleTec.lmEQControlMode.Linkage;
            this.lmEQLinkage.Location = new System.Drawing.Point(886, 228);
            this.lmEQLinkage.Name = "lmEQLinkage";
            this.lmEQLinkage.Size = new System.Drawing.Size(141, 25);
            this.lmEQLinkage.TabIndex = 29;
            // 
            // chkRCHMute
            // 
            this.chkRCHMute.BackColor = System.Drawing.Color.Transparent;
            this.chkRCHMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRCHMute.BackgroundImage")));
            this.chkRCHMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkRCHMute.Checked = false;
            this.chkRCHMute.FlatAppearance.BorderSize = 0;
            this.chkRCHMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRCHMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRCHMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRCHMute.isMute = false;
            this.chkRCHMute.Location = new System.Drawing.Point(1151, 227);
            this.chkRCHMute.Name = "chkRCHMute";
            this.chkRCHMute.Size = new System.Drawing.Size(100, 25);
            this.chkRCHMute.TabIndex = 25;
            this.chkRCHMute.Text = "R CH Mute";
            this.chkRCHMute.UseVisualStyleBackColor = false;
            // 
            // chkLCHMute
            // 
            this.chkLCHMute.BackColor = System.Drawing.Color.Transparent;
            this.chkLCHMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkLCHMute.BackgroundImage")));
            this.chkLCHMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkLCHMute.Checked = false;
            this.chkLCHMute.FlatAppearance.BorderSize = 0;
            this.chkLCHMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkLCHMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkLCHMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLCHMute.isMute = false;
            this.chkLCHMute.Location = new System.Drawing.Point(1036, 228);
            this.chkLCHMute.Name = "chkLCHMute";
            this.chkLCHMute.Size = new System.Drawing.Size(100, 25);
            this.chkLCHMute.TabIndex = 25;
            this.chkLCHMute.Text = "L CH Mute";
            this.chkLCHMute.UseVisualStyleBackColor = false;
            // 
            // lmCHDelay1
            // 
            this.lmCHDelay1.BackColor = System.Drawing.Color.White;
            this.lmCHDelay1.Location = new System.Drawing.Point(886, 177);
            this.lmCHDelay1.Name = "lmCHDelay1";
            this.lmCHDelay1.Size = new System.Drawing.Size(367, 45);
            this.lmCHDelay1.TabIndex = 6;
            // 
            // lmOutput21
            // 
            this.lmOutput21.BackColor = System.Drawing.Color.White;
            this.lmOutput21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lmOutput21.Location = new System.Drawing.Point(885, 0);
            this.lmOutput21.Name = "lmOutput21";
            this.lmOutput21.Size = new System.Drawing.Size(384, 266);
            this.lmOutput21.TabIndex = 5;
            // 
            // lmOutput11
            // 
            this.lmOutput11.BackColor = System.Drawing.Color.Transparent;
            this.lmOutput11.Location = new System.Drawing.Point(577, 0);
            this.lmOutput11.Name = "lmOutput11";
            this.lmOutput11.Size = new System.Drawing.Size(308, 265);
            this.lmOutput11.TabIndex = 4;
            // 
            // FormOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1269, 271);
            this.Controls.Add(this.lmEQLinkage);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkRCHMute);
            this.Controls.Add(this.chkLCHMute);
            this.Controls.Add(this.lmCHDelay1);
            this.Controls.Add(this.lmOutput21);
            this.Controls.Add(this.lmOutput11);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOutput";
            this.Text = "FormMainOutput";
            this.Load += new System.EventHandler(this.FormOutput_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private renbeRen.solvaTor.lmOutput1 lmOutput11;
        private renbeRen.solvaTor.lmCHDelay lmCHDelay1;
        public renbeRen.solvaTor.lmOutput2 lmOutput21;
        private renbeRen.solvaTor.Controls.ChkMute chkLCHMute;
        private renbeRen.solvaTor.Controls.ChkMute chkRCHMute;
        private System.Windows.Forms.Panel panel1;
        private renbeRen.solvaTor.lmEQLinkage lmEQLinkage;
    }
}
