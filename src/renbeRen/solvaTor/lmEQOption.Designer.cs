using renbeRen.solvaTor.Controls;
namespace renbeRen.solvaTor
{
    partial class lmEQOption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lmEQOption));
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonAuto = new renbeRen.solvaTor.Controls.EQAuto();
            this.radioButtonManual = new renbeRen.solvaTor.Controls.EQManual();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonDisco = new renbeRen.solvaTor.Controls.EQDisco();
            this.radioButtonSing = new renbeRen.solvaTor.Controls.EQSing();
            this.buttonEQReset = new renbeRen.solvaTor.Controls.EQResetButton();
            this.checkBoxEQPass = new renbeRen.solvaTor.Controls.EQPassButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.radioButtonAuto);
            this.panel1.Controls.Add(this.radioButtonManual);
            this.panel1.Location = new System.Drawing.Point(250, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(119, 28);
            this.panel1.TabIndex = 5;
            this.radioButtonAuto.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonAuto.BackgroundImage")));
            this.radioButtonAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonAuto.Checked = false;
            this.radioButtonAuto.FlatAppearance.BorderSize = 0;
            this.radioButtonAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAuto.Location = new System.Drawing.Point(62, 2);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(54, 24);
            this.radioButtonAuto.TabIndex = 9;
            this.radioButtonAuto.UseVisualStyleBackColor = false;
            this.radioButtonAuto.Click += new System.EventHandler(this.buttonClick);
            this.radioButtonManual.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonManual.BackgroundImage")));
            this.radioButtonManual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonManual.Checked = false;
            this.radioButtonManual.FlatAppearance.BorderSize = 0;
            this.radioButtonManual.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonManual.Location = new System.Drawing.Point(1, 2);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(54, 24);
            this.radioButtonManual.TabIndex = 9;
            this.radioButtonManual.UseVisualStyleBackColor = false;
            this.radioButtonManual.Click += new System.EventHandler(this.buttonClick);

            this.panel2.Controls.Add(this.radioButtonDisco);
            this.panel2.Controls.Add(this.radioButtonSing);
            this.panel2.Location = new System.Drawing.Point(382, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(119, 28);
            this.panel2.TabIndex = 6;
            this.radioButtonDisco.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonDisco.BackgroundImage")));
            this.radioButtonDisco.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonDisco.Checked = false;
            this.radioButtonDisco.FlatAppearance.BorderSize = 0;
            this.radioButtonDisco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonDisco.Location = new System.Drawing.Point(62, 2);
            this.radioButtonDisco.Name = "radioButtonDisco";
            this.radioButtonDisco.Size = new System.Drawing.Size(54, 24);
            this.radioButtonDisco.TabIndex = 10;
            this.radioButtonDisco.UseVisualStyleBackColor = false;
            this.radioButtonDisco.Click += new System.EventHandler(this.buttonClick);
            this.radioButtonSing.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSing.BackgroundImage")));
            this.radioButtonSing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonSing.Checked = false;
            this.radioButtonSing.FlatAppearance.BorderSize = 0;
            this.radioButtonSing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSing.Location = new System.Drawing.Point(1, 2);
            this.radioButtonSing.Name = "radioButtonSing";
            this.radioButtonSing.Size = new System.Drawing.Size(54, 24);
            this.radioButtonSing.TabIndex = 9;
            this.radioButtonSing.UseVisualStyleBackColor = false;
            this.radioButtonSing.Click += new System.EventHandler(this.buttonClick);
 
            this.buttonEQReset.BackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEQReset.BackgroundImage")));
            this.buttonEQReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEQReset.FlatAppearance.BorderSize = 0;
            this.buttonEQReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEQReset.Location = new System.Drawing.Point(0, 2);
            this.buttonEQReset.Name = "buttonEQReset";
            this.buttonEQReset.Size = new System.Drawing.Size(69, 24);
            this.buttonEQReset.TabIndex = 10;
            this.buttonEQReset.Text = "EQ Reset";
            this.buttonEQReset.UseVisualStyleBackColor = false;
            this.buttonEQReset.Click += new System.EventHandler(this.buttonClick);

            this.checkBoxEQPass.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxEQPass.BackgroundImage")));
            this.checkBoxEQPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxEQPass.Checked = false;
            this.checkBoxEQPass.FlatAppearance.BorderSize = 0;
            this.checkBoxEQPass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxEQPass.isPass = false;
            this.checkBoxEQPass.Location = new System.Drawing.Point(76, 2);
            this.checkBoxEQPass.Name = "checkBoxEQPass";
            this.checkBoxEQPass.Size = new System.Drawing.Size(69, 24);
            this.checkBoxEQPass.TabIndex = 8;
            this.checkBoxEQPass.Text = "EQ Pass";
            this.checkBoxEQPass.UseVisualStyleBackColor = false;
            this.checkBoxEQPass.Click += new System.EventHandler(this.buttonClick);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.buttonEQReset);
            this.Controls.Add(this.checkBoxEQPass);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "lmEQOption";
            this.Size = new System.Drawing.Size(502, 29);
            this.Load += new System.EventHandler(this.lmEQOption_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private EQPassButton checkBoxEQPass;
        private EQManual radioButtonManual;
        private EQAuto radioButtonAuto;
        private EQDisco radioButtonDisco;
        private EQSing radioButtonSing;
        private EQResetButton buttonEQReset;

    }
}
