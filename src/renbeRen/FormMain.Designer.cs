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
            this.btnConnect = new System.Windows.Forms.Button();
            this.rdoMICGroupA = new renbeRen.solvaTor.Controls.MICGroupARdo();
            this.rdoMICGroupB = new renbeRen.solvaTor.Controls.MICGroupBRdo();
            this.btnRTA = new System.Windows.Forms.Button();
            this.btnRTASetting = new System.Windows.Forms.Button();
            this.btnChinese = new System.Windows.Forms.Button();
            this.btnEnglish = new System.Windows.Forms.Button();
            this.eqModePanel = new renbeRen.solvaTor.EQModePanel();
            this.eqResetPass = new renbeRen.solvaTor.EQResetAndPassPanel();
            this.lblMusicVolume = new System.Windows.Forms.Label();
            this.volMusic = new renbeRen.solvaTor.lmSliderSysVolume();
            this.lblMICVolume = new System.Windows.Forms.Label();
            this.volMIC = new renbeRen.solvaTor.lmSliderSysVolume();
            this.lblEffectVolume = new System.Windows.Forms.Label();
            this.volEffect = new renbeRen.solvaTor.lmSliderSysVolume();
            this.pageHost = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // caption
            // 
            this.caption.BackColor = System.Drawing.Color.FromArgb(0x33, 0x66, 0x99);
            this.caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.caption.Name = "caption";
            this.caption.Size = new System.Drawing.Size(1280, 29);
            // 
            // btnConnect
            // 
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(780, 31);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 26);
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // rdoMICGroupA
            // 
            this.rdoMICGroupA.Checked = true;
            this.rdoMICGroupA.Location = new System.Drawing.Point(886, 31);
            this.rdoMICGroupA.Name = "rdoMICGroupA";
            this.rdoMICGroupA.Size = new System.Drawing.Size(60, 26);
            this.rdoMICGroupA.Text = "MIC A";
            // 
            // rdoMICGroupB
            // 
            this.rdoMICGroupB.Location = new System.Drawing.Point(948, 31);
            this.rdoMICGroupB.Name = "rdoMICGroupB";
            this.rdoMICGroupB.Size = new System.Drawing.Size(60, 26);
            this.rdoMICGroupB.Text = "MIC B";
            // 
            // btnRTA
            // 
            this.btnRTA.Image = global::renbeRen.Properties.Resources.fft_open;
            this.btnRTA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRTA.Location = new System.Drawing.Point(1014, 31);
            this.btnRTA.Name = "btnRTA";
            this.btnRTA.Size = new System.Drawing.Size(96, 26);
            this.btnRTA.Click += new System.EventHandler(this.btnRTA_Click);
            // 
            // btnRTASetting
            // 
            this.btnRTASetting.Image = global::renbeRen.Properties.Resources.fft_set;
            this.btnRTASetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRTASetting.Location = new System.Drawing.Point(1112, 31);
            this.btnRTASetting.Name = "btnRTASetting";
            this.btnRTASetting.Size = new System.Drawing.Size(60, 26);
            this.btnRTASetting.Text = "RTA...";
            this.btnRTASetting.Click += new System.EventHandler(this.btnRTASetting_Click);
            // 
            // btnChinese
            // 
            this.btnChinese.Image = global::renbeRen.Properties.Resources.ChineseLang;
            this.btnChinese.Location = new System.Drawing.Point(1176, 31);
            this.btnChinese.Name = "btnChinese";
            this.btnChinese.Size = new System.Drawing.Size(48, 26);
            this.btnChinese.Text = "中文";
            this.btnChinese.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // btnEnglish
            // 
            this.btnEnglish.Image = global::renbeRen.Properties.Resources.EnglishLang;
            this.btnEnglish.Location = new System.Drawing.Point(1226, 31);
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Size = new System.Drawing.Size(50, 26);
            this.btnEnglish.Text = "EN";
            this.btnEnglish.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // eqModePanel
            // 
            this.eqModePanel.Location = new System.Drawing.Point(4, 61);
            this.eqModePanel.Name = "eqModePanel";
            this.eqModePanel.Size = new System.Drawing.Size(389, 22);
            // 
            // eqResetPass
            // 
            this.eqResetPass.Location = new System.Drawing.Point(396, 61);
            this.eqResetPass.Name = "eqResetPass";
            this.eqResetPass.Size = new System.Drawing.Size(168, 22);
            // 
            // lblMusicVolume
            // 
            this.lblMusicVolume.Location = new System.Drawing.Point(566, 61);
            this.lblMusicVolume.Name = "lblMusicVolume";
            this.lblMusicVolume.Size = new System.Drawing.Size(34, 22);
            this.lblMusicVolume.Text = "Music";
            this.lblMusicVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volMusic
            // 
            this.volMusic.Location = new System.Drawing.Point(600, 60);
            this.volMusic.Name = "volMusic";
            this.volMusic.Size = new System.Drawing.Size(204, 24);
            // 
            // lblMICVolume
            // 
            this.lblMICVolume.Location = new System.Drawing.Point(804, 61);
            this.lblMICVolume.Name = "lblMICVolume";
            this.lblMICVolume.Size = new System.Drawing.Size(34, 22);
            this.lblMICVolume.Text = "MIC";
            this.lblMICVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volMIC
            // 
            this.volMIC.Location = new System.Drawing.Point(838, 60);
            this.volMIC.Name = "volMIC";
            this.volMIC.Size = new System.Drawing.Size(204, 24);
            // 
            // lblEffectVolume
            // 
            this.lblEffectVolume.Location = new System.Drawing.Point(1042, 61);
            this.lblEffectVolume.Name = "lblEffectVolume";
            this.lblEffectVolume.Size = new System.Drawing.Size(34, 22);
            this.lblEffectVolume.Text = "Effect";
            this.lblEffectVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volEffect
            // 
            this.volEffect.Location = new System.Drawing.Point(1076, 60);
            this.volEffect.Name = "volEffect";
            this.volEffect.Size = new System.Drawing.Size(204, 24);
            // 
            // pageHost
            // 
            this.pageHost.Location = new System.Drawing.Point(0, 435);
            this.pageHost.Name = "pageHost";
            this.pageHost.Size = new System.Drawing.Size(1280, 275);
            // 
            // FormMain
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 710);
            this.Controls.Add(this.pageHost);
            this.Controls.Add(this.volEffect);
            this.Controls.Add(this.lblEffectVolume);
            this.Controls.Add(this.volMIC);
            this.Controls.Add(this.lblMICVolume);
            this.Controls.Add(this.volMusic);
            this.Controls.Add(this.lblMusicVolume);
            this.Controls.Add(this.eqResetPass);
            this.Controls.Add(this.eqModePanel);
            this.Controls.Add(this.btnEnglish);
            this.Controls.Add(this.btnChinese);
            this.Controls.Add(this.btnRTASetting);
            this.Controls.Add(this.btnRTA);
            this.Controls.Add(this.rdoMICGroupB);
            this.Controls.Add(this.rdoMICGroupA);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Audio Effect Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
        }

        private renbeRen.solvaTor.lmCaption caption;
        private System.Windows.Forms.Button btnConnect;
        private renbeRen.solvaTor.Controls.MICGroupARdo rdoMICGroupA;
        private renbeRen.solvaTor.Controls.MICGroupBRdo rdoMICGroupB;
        private System.Windows.Forms.Button btnRTA;
        private System.Windows.Forms.Button btnRTASetting;
        private System.Windows.Forms.Button btnChinese;
        private System.Windows.Forms.Button btnEnglish;
        private renbeRen.solvaTor.EQModePanel eqModePanel;
        private renbeRen.solvaTor.EQResetAndPassPanel eqResetPass;
        private System.Windows.Forms.Label lblMusicVolume;
        private renbeRen.solvaTor.lmSliderSysVolume volMusic;
        private System.Windows.Forms.Label lblMICVolume;
        private renbeRen.solvaTor.lmSliderSysVolume volMIC;
        private System.Windows.Forms.Label lblEffectVolume;
        private renbeRen.solvaTor.lmSliderSysVolume volEffect;
        private System.Windows.Forms.Panel pageHost;
    }
}
