namespace renbeRen
{
    partial class FormMIC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private solvaTor.lmEQParamLabel lmEQParamLabel;
        private System.Windows.Forms.Panel panelEQ;
        private solvaTor.Controls.lmPanelWithLabel panelFrequenceShift;
        private solvaTor.Controls.lmPanelWithLabel panelMICHPF;
        private solvaTor.Controls.lmPanelWithLabel panelEQs;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq;
        private System.Windows.Forms.Label labelHPF;
        private renbeRen.solvaTor.Controls.UpDownBox udbFBE;
        private System.Windows.Forms.Label labelEQBand;
        private System.Windows.Forms.Label labelMICFBE;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel lmPanelWithLabel1;
        private System.Windows.Forms.Label labelLR;
        private System.Windows.Forms.Label labelRT;
        private System.Windows.Forms.Label labelAT;
        private System.Windows.Forms.Label labelAL;
        public solvaTor.lmSliderRatio lmSliderRatio1;
        public solvaTor.lmSliderRT lmSliderRT1;
        public solvaTor.lmSliderAT lmSliderAT1;
        public solvaTor.lmSliderTL lmSliderTL1;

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
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.panelEQ = new System.Windows.Forms.Panel();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelMICHPF = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq = new renbeRen.solvaTor.lmSliderFreq();
            this.panelFrequenceShift = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelMICFBE = new System.Windows.Forms.Label();
            this.udbFBE = new renbeRen.solvaTor.Controls.UpDownBox();
            this.lmPanelWithLabel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmSliderRatio1 = new renbeRen.solvaTor.lmSliderRatio();
            this.lmSliderRT1 = new renbeRen.solvaTor.lmSliderRT();
            this.lmSliderAT1 = new renbeRen.solvaTor.lmSliderAT();
            this.lmSliderTL1 = new renbeRen.solvaTor.lmSliderTL();
            this.labelLR = new System.Windows.Forms.Label();
            this.labelRT = new System.Windows.Forms.Label();
            this.labelAT = new System.Windows.Forms.Label();
            this.labelAL = new System.Windows.Forms.Label();
            this.panelEQs.SuspendLayout();
            this.panelMICHPF.SuspendLayout();
            this.panelFrequenceShift.SuspendLayout();
            this.lmPanelWithLabel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.panelEQ);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(845, 265);
            this.panelEQs.TabIndex = 7;
            this.panelEQs.Text = "15段EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Location = new System.Drawing.Point(8, 12);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(65, 12);
            this.labelEQBand.TabIndex = 2;
            this.labelEQBand.Text = "15 band EQ";
            // 
            // panelEQ
            // 
            this.panelEQ.AutoScroll = true;
            this.panelEQ.BackColor = System.Drawing.Color.Transparent;
            this.panelEQ.Location = new System.Drawing.Point(93, 0);
            this.panelEQ.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.panelEQ.Name = "panelEQ";
            this.panelEQ.Size = new System.Drawing.Size(738, 253);
            this.panelEQ.TabIndex = 1;
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(26, 0);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(62, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMICHPF
            // 
            this.panelMICHPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMICHPF.borderVisibleBottom = true;
            this.panelMICHPF.borderVisibleRight = true;
            this.panelMICHPF.Controls.Add(this.labelHPF);
            this.panelMICHPF.Controls.Add(this.lmSliderFreq);
            this.panelMICHPF.isShowLabel = false;
            this.panelMICHPF.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelMICHPF.Location = new System.Drawing.Point(845, 65);
            this.panelMICHPF.Name = "panelMICHPF";
            this.panelMICHPF.Size = new System.Drawing.Size(418, 67);
            this.panelMICHPF.TabIndex = 6;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Location = new System.Drawing.Point(18, 27);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(65, 12);
            this.labelHPF.TabIndex = 1;
            this.labelHPF.Text = "麦克风高通";
            // 
            // lmSliderFreq
            // 
            this.lmSliderFreq.currIndex = -1;
            this.lmSliderFreq.Location = new System.Drawing.Point(82, 21);
            this.lmSliderFreq.Name = "lmSliderFreq";
            this.lmSliderFreq.Size = new System.Drawing.Size(297, 23);
            this.lmSliderFreq.TabIndex = 0;
            // 
            // panelFrequenceShift
            // 
            this.panelFrequenceShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrequenceShift.borderVisibleBottom = true;
            this.panelFrequenceShift.borderVisibleRight = true;
            this.panelFrequenceShift.Controls.Add(this.labelMICFBE);
            this.panelFrequenceShift.Controls.Add(this.udbFBE);
            this.panelFrequenceShift.isShowLabel = false;
            this.panelFrequenceShift.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelFrequenceShift.Location = new System.Drawing.Point(845, -1);
            this.panelFrequenceShift.Name = "panelFrequenceShift";
            this.panelFrequenceShift.Size = new System.Drawing.Size(418, 67);
            this.panelFrequenceShift.TabIndex = 5;
            this.panelFrequenceShift.Text = "麦克风移频";
            // 
            // labelMICFBE
            // 
            this.labelMICFBE.AutoSize = true;
            this.labelMICFBE.Location = new System.Drawing.Point(148, 9);
            this.labelMICFBE.Name = "labelMICFBE";
            this.labelMICFBE.Size = new System.Drawing.Size(119, 12);
            this.labelMICFBE.TabIndex = 2;
            this.labelMICFBE.Text = "MIC Frequency Shift";
            // 
            // udbFBE
            // 
            this.udbFBE.BackColor = System.Drawing.Color.White;
            this.udbFBE.currIndex = -1;
            this.udbFBE.Font = new System.Drawing.Font("Arial", 9F);
            this.udbFBE.Location = new System.Drawing.Point(169, 31);
            this.udbFBE.Name = "udbFBE";
            this.udbFBE.SelectedIndex = -1;
            this.udbFBE.Size = new System.Drawing.Size(75, 21);
            this.udbFBE.TabIndex = 5;
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderRatio1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderRT1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderAT1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderTL1);
            this.lmPanelWithLabel1.Controls.Add(this.labelLR);
            this.lmPanelWithLabel1.Controls.Add(this.labelRT);
            this.lmPanelWithLabel1.Controls.Add(this.labelAT);
            this.lmPanelWithLabel1.Controls.Add(this.labelAL);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(845, 133);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(418, 132);
            this.lmPanelWithLabel1.TabIndex = 8;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // lmSliderRatio1
            // 
            this.lmSliderRatio1.currIndex = 0;
            this.lmSliderRatio1.Location = new System.Drawing.Point(125, 95);
            this.lmSliderRatio1.Name = "lmSliderRatio1";
            this.lmSliderRatio1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderRatio1.TabIndex = 19;
            // 
            // lmSliderRT1
            // 
            this.lmSliderRT1.currIndex = 0;
            this.lmSliderRT1.Location = new System.Drawing.Point(125, 66);
            this.lmSliderRT1.Name = "lmSliderRT1";
            this.lmSliderRT1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderRT1.TabIndex = 18;
            // 
            // lmSliderAT1
            // 
            this.lmSliderAT1.currIndex = 0;
            this.lmSliderAT1.Location = new System.Drawing.Point(125, 38);
            this.lmSliderAT1.Name = "lmSliderAT1";
            this.lmSliderAT1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderAT1.TabIndex = 17;
            // 
            // lmSliderTL1
            // 
            this.lmSliderTL1.currIndex = 0;
            this.lmSliderTL1.Location = new System.Drawing.Point(125, 10);
            this.lmSliderTL1.Name = "lmSliderTL1";
            this.lmSliderTL1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderTL1.TabIndex = 16;
            // 
            // labelLR
            // 
            this.labelLR.AutoSize = true;
            this.labelLR.Location = new System.Drawing.Point(19, 100);
            this.labelLR.Name = "labelLR";
            this.labelLR.Size = new System.Drawing.Size(35, 12);
            this.labelLR.TabIndex = 1;
            this.labelLR.Text = "Ratio";
            // 
            // labelRT
            // 
            this.labelRT.AutoSize = true;
            this.labelRT.Location = new System.Drawing.Point(19, 72);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(77, 12);
            this.labelRT.TabIndex = 1;
            this.labelRT.Text = "Release Time";
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.Location = new System.Drawing.Point(19, 44);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(71, 12);
            this.labelAT.TabIndex = 1;
            this.labelAT.Text = "Attack Time";
            // 
            // labelAL
            // 
            this.labelAL.AutoSize = true;
            this.labelAL.Location = new System.Drawing.Point(19, 15);
            this.labelAL.Name = "labelAL";
            this.labelAL.Size = new System.Drawing.Size(95, 12);
            this.labelAL.TabIndex = 1;
            this.labelAL.Text = "Threshold level";
            // 
            // FormMIC
            // 
            this.activeEQIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 263);
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMICHPF);
            this.Controls.Add(this.panelFrequenceShift);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMIC";
            this.Text = "FormMIC";
            this.Load += new System.EventHandler(this.FormMIC_Load);
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.panelMICHPF.ResumeLayout(false);
            this.panelMICHPF.PerformLayout();
            this.panelFrequenceShift.ResumeLayout(false);
            this.panelFrequenceShift.PerformLayout();
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
