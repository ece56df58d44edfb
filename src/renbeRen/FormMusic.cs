using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using renleTec;
using norviNo;
using lmComm;
using renbeRen.solvaTor;

namespace renbeRen
{
    /// <summary>
    /// FormMusic
    /// </summary>
    public partial class FormMusic : solvaTor.lmFormBase
    {
        /// <summary>
        /// Occurs when UpdateEQPassStateHandler.
        /// </summary>
        private EventHandler UpdateEQPassStateHandler = null;

        /// <summary>
        /// Get or Set the one of object.
        /// </summary>
        public lmMusicModule musicModule = lmModules.GetInstance().music;
        /// <summary>
        /// Get or Set the one of object.
        /// </summary>
        public lmSystemModule systemModule = lmModules.GetInstance().system;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormMusic"/> class.
        /// </summary>
        /// <param name="panel">EQ panel.</param>
        public FormMusic(solvaTor.lmEQPanel panel)
        {
            this.InitializeComponent();

            this.Init(panel);

            this.InitEQOption();

            this.RegisterHandler();

            this.lmSliderFreq.BindingList(lmMusicModule.MUSIC_HPFFreqs);
            this.lmSliderFreq.RegisterValueChanged(new EventHandler(this.hpfFreq_Changed));

            this._currModuleIndex = this.musicModule.ModuleIndex;
        }

        /// <summary>
        /// Handles the Load event of the FormMusic control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FormMusic_Load(object sender, EventArgs e)
        {
            this.LoadLanguage();

            this.lmSliderFreq.GotFocusHandler += new EventHandler(this.lmSliderFilter_GotFocus);
        }

        /// <summary>
        /// Initializes the data of UI Form.
        /// </summary>
        public override void InitUIFormData()
        {
            this.InitEQs();

            base.InitEQParams();

            this.ActiveEQParam(musicModule.currEQIndex);

            if (this.isActive)
            {
                this.UpdateEQPanel();
            }

            this.UpdateMusic();

            this.panelEQs.Enabled = !this.musicModule.isAuto && !this.musicModule.isPass;

            this.CheckPermissions();
        }

        /// <summary>
        /// Checks the permissions.
        /// </summary>
        public void CheckPermissions()
        {
            lmSystemModule sysModule = lmModules.GetInstance().system;

            this.panelMusicInputGain.Enabled = sysModule.user != lmUser.User;
        }
        
        #region Music UI_Handler Control
        /// <summary>
        /// Handles the CheckedChanged event of the rdo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (!rdo.Checked)
            {
                return;
            }
            if (rdo == this.rdoPort1)
            {
                this.systemModule.musicInputPort = lmMusicInputPort.Port1;
            }
            else if (rdo == this.rdoPort2)
            {
                this.systemModule.musicInputPort = lmMusicInputPort.Port2;
            }
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbMusicGain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbMusicGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.systemModule.musicInputGain = (lmMusicInputGain)this.cmbMusicGain.SelectedIndex;
        }

        #endregion

        #region EQ Method

        /// <summary>
        /// Handles the GotFocus event of the lmSliderFilter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (this.EQPanel != null)
            {
                this.EQPanel.ActiveFilter(0);
            }
        }

        /// <summary>
        /// Handles the Changed event of the hpfFreq control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void hpfFreq_Changed(object sender, EventArgs e)
        {
            this.lmSliderFreq.Focused = true;

            this.activeFilterIndex = 0;

            this.musicModule.hpfFreq = this.lmSliderFreq.currIndex;
            this.musicModule.FilterPoints[0].EQ.freqIndex = this.musicModule.hpfFreq;
            this.EQPanel.UpdateFilterPoint();
            this.EQPanel.UpdateDisplay();
        }

        #endregion

        #region Method

        /// <summary>
        /// Registers the handler.
        /// </summary>
        private void RegisterHandler()
        {
            this.rdoPort1.CheckedChanged += new EventHandler(this.rdo_CheckedChanged);
            this.rdoPort2.CheckedChanged += new EventHandler(this.rdo_CheckedChanged);

            this.cmbMusicGain.SelectedIndexChanged += new EventHandler(this.cmbMusicGain_SelectedIndexChanged);
        }

        /// <summary>
        /// Removes the handler.
        /// </summary>
        private void RemoveHandler()
        {
            this.rdoPort1.CheckedChanged -= new EventHandler(this.rdo_CheckedChanged);
            this.rdoPort2.CheckedChanged -= new EventHandler(this.rdo_CheckedChanged);

            this.cmbMusicGain.SelectedIndexChanged -= new EventHandler(this.cmbMusicGain_SelectedIndexChanged);
        }

        /// <summary>
        /// Updates the music.
        /// </summary>
        private void UpdateMusic()
        {
            this.RemoveHandler();

            if (this.systemModule.musicInputPort == lmMusicInputPort.Port1)
            {
                this.rdoPort1.Checked = true;
            }
            else
            {
                this.rdoPort2.Checked = true;
            }

            this.cmbMusicGain.SelectedIndex = (int)this.systemModule.musicInputGain;

            this.RegisterHandler();

            this.lmSliderFreq.currIndex = this.musicModule.hpfFreq;
        }

        /// <summary>
        /// Updates the EQ panel.
        /// </summary>
        public void UpdateEQPanel()
        {
            this.EQPanel.BindingMusicModule(musicModule);

            EQPanel.ActiveEQ(activeEQIndex);
        }

        #endregion

        #region Override Method

        /// <summary>
        /// Initializes the EQs.
        /// </summary>
        protected override void InitEQs()
        {
            this.EQNum = this.musicModule.EQCount;
            this.EQs = this.musicModule.EQs;
        }
        
        /// <summary>
        /// Initializes the EQ param.
        /// </summary>
        protected override void InitEQParams()
        {
            this.EQParams = new solvaTor.lmEQParam[this.EQNum];

            for (int i = 0; i < this.EQNum; i++)
            {
                this.EQParams[i] = new solvaTor.lmEQParam();
                Point point = new Point(this.lmEQParamLabel.Location.X + this.lmEQParamLabel.Width + i * (this.EQParams[i].Width + 6),  
                    this.lmEQParamLabel.Location.Y);

                this.EQParams[i].Location = point;
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                this.EQParams[i].TabIndex = 1;
            }

            this.panelEQs.Controls.AddRange(this.EQParams);

            base.InitEQParams();
        }

        /// <summary>
        /// Sets the work mode.
        /// </summary>
        /// <param name="wm">The <see cref="lmWorkMode"/> instance containing the work mode.</param>
        public override void SetWorkMode(lmWorkMode wm)
        {
            this.musicModule.workMode = wm;

            this.panelEQs.Enabled = !this.musicModule.isAuto && !this.musicModule.isPass;

            this.EQPanel.isAuto = this.musicModule.isAuto;
        }

        /// <summary>
        /// Sets the work select.
        /// </summary>
        /// <param name="ws">The <see cref="lmWorkSelect"/> instance containing the work select.</param>
        public override void SetWorkSelect(lmWorkSelect ws)
        {
            this.musicModule.workSelect = ws;

            this.UpdateUI();

            if (this.UpdateEQPassStateHandler != null)
            {
                this.UpdateEQPassStateHandler.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        private void UpdateUI()
        {
            this.InitEQs();

            base.InitEQParams();

            this.lmSliderFreq.currIndex = this.musicModule.hpfFreq;

            this.UpdateEQPanel();

            this.ActiveEQParam(musicModule.currEQIndex);

            this.EQPanel.ActiveEQ(this.musicModule.currEQIndex);
        }

        /// <summary>
        /// Resets the EQ.
        /// </summary>
        public override void EQReset()
        {
            this.musicModule.Reset();
            base.InitEQParams();
            this.EQPanel.UpdateAllEQ();
        }

        /// <summary>
        /// Switches the EQ pass.
        /// </summary>
        /// <param name="isPass">if set to <c>true</c> [is pass].</param>
        public override void EQPass(bool isPass)
        {
            this.musicModule.isPass = isPass;
            this.EQPanel.isEQPass = isPass;
            this.panelEQs.Enabled = !this.musicModule.isAuto && !isPass;
        }

        /// <summary>
        /// Updates the work status.
        /// </summary>
        public void UpdateWorkStatus()
        {
            this.InitUIFormData();
        }
        #endregion

        /// <summary>
        /// Registers the update EQ pass state handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            this.UpdateEQPassStateHandler = handler;
        }

        public void LoadLanguage()
        {
            string errMsg = "";

            if (!lmMultiLanguage.LoadLanguage(this, out errMsg))
            {
                MessageBox.Show(errMsg + System.Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                   lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Filters the changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void FilterChanged(object sender, EventArgs e)
        {
            FilterChangedEventArgs fce = e as FilterChangedEventArgs;

            this.lmSliderFreq.Focused = true;

            this.activeFilterIndex = 0;

            this.lmSliderFreq.currIndex = fce._fPoint.EQ.freqIndex;
            this.musicModule.hpfFreq = fce._fPoint.EQ.freqIndex;
        }        
    }
}
