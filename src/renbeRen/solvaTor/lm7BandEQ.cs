/*
 * Builds the equalizer and delay screens. lm7BandEQ places one band-parameter control per EQ band
 * on its panel. Its output and AUX subclasses take the bands from an lmOutput or lmAUX module, so
 * that loading, reset and bypass update both that module and the shared lmEQPanel editor. Reset
 * rebuilds the band controls from the module's reset EQs and reselects the active band. Bypass
 * sets the module's and the editor's flags and disables the band panel. lmCHDelay and lmDelay hold
 * two or one time sliders whose maximum is set to 40 when they load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX.DirectSound;
using System.ComponentModel;

using norviNo;
using renleTec;
using lmEQ;
using renbeRen.solvaTor.Controls;



namespace renbeRen.solvaTor
{
    /// <summary>
    /// Paint arguments that also carry the mouse state of an up/down button. The three flags are
    /// fixed at construction and exposed read-only.
    /// </summary>
    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        private bool _mouseOver;
        private bool _mousePress;
        private bool _mouseInUpButton;
        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect, bool mouseOver, bool mousePress, bool mouseInUpButton)
            : base(graphics, clipRect)
        {
            this._mouseOver = mouseOver;
            this._mousePress = mousePress;
            this._mouseInUpButton = mouseInUpButton;
        }

        public bool MouseOver
        {
            get { return _mouseOver; }
        }
        public bool MousePress
        {
            get { return _mousePress; }
        }
        public bool MouseInUpButton
        {
            get { return _mouseInUpButton; }
        }
    }

	
	/// <summary>
	/// Base equalizer screen. Subclasses must supply EQNum and EQs through InitEQs before
	/// InitEQParams runs, because every band control is bound to EQs[i].
	/// </summary>
	public class lm7BandEQ : lmFormBase
	{
        protected lmEQParamLabel lmEQParamLabel;
        public renbeRen.solvaTor.Controls.lmPanelWithLabel panelEQs;
        /// <summary>
        /// Starts null; each call to RegisterWorkSelectChangedHandler adds one more handler, so
        /// registering the same handler twice adds it twice.
        /// </summary>
        private System.EventHandler WorkSelectChanged = null;
        
        private System.ComponentModel.IContainer components = null;

        //AEC Modules
        protected renleTec.lmMusicModule musicModule = renleTec.lmModules.GetInstance().music;

        #region ctors
		public lm7BandEQ(lmEQPanel panel)
            : base(panel)
		{
			InitializeComponent();			
		}
		#endregion ctors


        /// <summary>
        /// Layout is suspended so that adding all band controls triggers a single layout pass.
        /// </summary>
        protected override void InitEQParams()
        {
            this.SuspendLayout();
            EQParams = new lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();
                EQParams[i].BindingEQ(EQs[i]);
                // Bands sit in a row to the right of the label column with a 4-pixel gap. With the
                // label at X 0 and width 62, and a band width W, band 2 goes at X 62 + 2*(W+4).
                EQParams[i].Location = new Point(this.lmEQParamLabel.Location.X + this.lmEQParamLabel.Width + i * (EQParams[i].Width + 4), this.lmEQParamLabel.Location.Y);
                EQParams[i].RegisterValueChanged(EQValueChanged);
            }
            panelEQs.Controls.AddRange(this.EQParams);
            // The controls are added to the panel before the base initialisation runs.
            base.InitEQParams();
            this.ResumeLayout();
        }

        public void RegisterWorkSelectChangedHandler(EventHandler handler)
        {
            WorkSelectChanged += handler;
        }

        /// <summary>
        /// Does nothing here; lmOutput7BandEQ and lmAUX7BandEQ supply reset against their own
        /// module.
        /// </summary>
        public override void EQReset()
        {
        }

        public override void EQPass(bool isPass)
        {
        }

        /// <summary>
        /// Writes straight to the music module taken from lmModules.GetInstance() when this form
        /// was constructed.
        /// </summary>
        public override void SetWorkMode(lmWorkMode wm)
        {
            musicModule.workMode = wm;
        }

        /// <summary>
        /// Defaults to false; the subclasses return the bypass flag of their module.
        /// </summary>
        protected virtual bool isPass
        {
            get { return false; }
        }

        /// <summary>
        /// Bypass disables the whole band panel, so no band can be edited while it is on.
        /// </summary>
        protected void UpdateEQControlPanel(bool isPass)
        {
            panelEQs.Enabled = !isPass;
        }

        /// <summary>
        /// Calls the base InitEQParams, not this class's override, so the existing band controls
        /// are reused and no second set is created and added.
        /// </summary>
        protected void UpdateEQParams(int currEQIndex)
        {
            base.InitEQParams();

            ActiveEQParam(currEQIndex);
        }


        private void lm7BandEQ_Load(object sender, EventArgs e)
        {

        }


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
            this.lmEQParamLabel = new lmEQParamLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(570, 267);
            this.panelEQs.TabIndex = 2;
            this.panelEQs.Text = "7段EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(0, 18);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(62, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Location = new System.Drawing.Point(5, 5);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(59, 12);
            this.labelEQBand.TabIndex = 3;
            this.labelEQBand.Text = "7 band EQ";
            // 
            // lm7BandEQ
            // 
            activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(570, 267);
            this.Controls.Add(this.panelEQs);
            this.Name = "lm7BandEQ";
            this.Load += new System.EventHandler(this.lm7BandEQ_Load);
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Heading label shown inside panelEQs above the band controls.
        /// </summary>
        private System.Windows.Forms.Label labelEQBand;
	}

    [ToolboxItem(true)]
    public class lmOutput7BandEQ : lm7BandEQ
    {
        private renleTec.lmOutput _output;

        #region ctors
        public lmOutput7BandEQ(lmEQPanel panel, renleTec.lmOutput output) 
            : base(panel)
        {
            // The module index is taken from the output so the base form knows which module it
            // edits.
            _output = output;
            _currModuleIndex = output.ModuleIndex;
        }
        #endregion ctors

        /// <summary>
        /// The band count and the EQ objects both come from the output, so the band controls edit
        /// that output's EQs.
        /// </summary>
        protected override void InitEQs()
        {
            this.EQNum = _output.BandCount;
            this.EQs = _output.EQs;
        }

        public override void EQReset()
        {
            // The module is reset before the band controls are rebuilt, so the rebuilt controls
            // show the reset values; the editor is then rebound and the previously active band is
            // selected again.
            _output.ResetEQs();
            ReInitEQParams();
            EQPanel.BindingOutputModule(_output);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        /// <summary>
        /// Keeps three places in step: the output's bypass flag, the editor's bypass flag and
        /// whether the band panel is enabled.
        /// </summary>
        public override void EQPass(bool isPass)
        {
            _output.isPass = isPass;
            EQPanel.isEQPass = isPass;
            panelEQs.Enabled = !isPass;
        }

        public override void InitUIFormData()
        {
            // InitEQs must run first, because UpdateEQParams reads the EQ list it fills.
            InitEQs();
            UpdateEQParams(_output.currEQIndex);
            UpdateEQControlPanel(_output.isPass);
            // Only the active form rebinds the shared editor, so a hidden form does not take the
            // editor over from the visible one.
            if (isActive == true)
            {
                EQPanel.BindingOutputModule(_output);
                EQPanel.ActiveEQ(_output.currEQIndex);
            }
        }

        /// <summary>
        /// Runs the base handling first, then passes the changed EQ to the output module.
        /// </summary>
        protected override void UpdateEQ(lmEQ.lmEQ eq)
        {
            base.UpdateEQ(eq);
            _output.UpdateEQ(eq);
        }

        protected override bool isPass
        {
            get { return _output.isPass; }
        }
    }// end lmOutput7BandEQ class

    /// <summary>
    /// Same flow as lmOutput7BandEQ, but the bands, bypass flag and current band index come from an
    /// lmAUX module.
    /// </summary>
    [ToolboxItem(true)]
    public class lmAUX7BandEQ : lm7BandEQ
    {
        private renleTec.lmAUX _aux;

        #region ctors
        public lmAUX7BandEQ(lmEQPanel panel, renleTec.lmAUX aux) 
            : base(panel)
        {
            _aux = aux;
            _currModuleIndex = aux.ModuleIndex;
        }
        #endregion ctors

        protected override void InitEQs()
        {
            this.EQNum = _aux.BandCount;
            this.EQs = _aux.EQs;
        }

        public override void EQReset()
        {
            _aux.ResetEQs();
            ReInitEQParams();
            EQPanel.BindingAUXModule(_aux);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        public override void EQPass(bool isPass)
        {
            _aux.isPass = isPass;
            EQPanel.isEQPass = isPass;
            panelEQs.Enabled = !isPass;
        }

        /// <summary>
        /// Loads the AUX bands, restores its current band and bypass state, and binds the editor
        /// only when this form is active.
        /// </summary>
        public override void InitUIFormData()
        {
            InitEQs();
            UpdateEQParams(_aux._currEQIndex);
            UpdateEQControlPanel(_aux.isPass);
            if (isActive == true)
            {
                EQPanel.BindingAUXModule(_aux);
                EQPanel.ActiveEQ(_aux._currEQIndex);
            }
        }

        protected override bool isPass
        {
            get { return _aux.isPass; }
        }
    }// end lmAUX7BandEQ class

    /// <summary>
    /// Two-slider delay control. By layout, lmSliderTime1 sits beside the L CH label and
    /// lmSliderTime2 beside the R CH label.
    /// </summary>
    [ToolboxItem(true)]
    public class lmCHDelay : UserControl
    {
        #region ctors
        public lmCHDelay()
        {
            InitializeComponent();

        }
        #endregion ctors

        /// <summary>
        /// Both sliders get the same maximum of 40 once the control loads.
        /// </summary>
        private void lmCHDelay_Load(object sender, EventArgs e)
        {
            lmSliderTime1.SetMaxTime(40.0f);
            lmSliderTime2.SetMaxTime(40.0f);
        }

        private norviNo.lmComboBoxDT toneAdjustDT = new norviNo.lmToneAdjustmentDT();

        #region public methods
        #endregion public methods

        #region protected methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
        }
        #endregion protected methods

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.labelRCHDelay = new System.Windows.Forms.Label();
            this.labelLCHDelay = new System.Windows.Forms.Label();
            this.lmSliderTime1 = new lmSliderTimems();
            this.lmSliderTime2 = new lmSliderTimems();
            this.SuspendLayout();
            // 
            // labelRCHDelay
            // 
            this.labelRCHDelay.AutoSize = true;
            this.labelRCHDelay.Location = new System.Drawing.Point(5, 27);
            this.labelRCHDelay.Name = "labelRCHDelay";
            this.labelRCHDelay.Size = new System.Drawing.Size(65, 12);
            this.labelRCHDelay.TabIndex = 13;
            this.labelRCHDelay.Text = "R CH Delay";
            // 
            // labelLCHDelay
            // 
            this.labelLCHDelay.AutoSize = true;
            this.labelLCHDelay.Location = new System.Drawing.Point(5, 4);
            this.labelLCHDelay.Name = "labelLCHDelay";
            this.labelLCHDelay.Size = new System.Drawing.Size(71, 12);
            this.labelLCHDelay.TabIndex = 14;
            this.labelLCHDelay.Text = "L CH Delay:";
            // 
            // lmSliderTime1
            // 
            this.lmSliderTime1.currIndex = 0;
            this.lmSliderTime1.Location = new System.Drawing.Point(87, 0);
            this.lmSliderTime1.Name = "lmSliderTime1";
            this.lmSliderTime1.Size = new System.Drawing.Size(245, 18);
            this.lmSliderTime1.TabIndex = 15;
            this.lmSliderTime1.value = 0;
            // 
            // lmSliderTime2
            // 
            this.lmSliderTime2.currIndex = 0;
            this.lmSliderTime2.Location = new System.Drawing.Point(87, 24);
            this.lmSliderTime2.Name = "lmSliderTime2";
            this.lmSliderTime2.Size = new System.Drawing.Size(245, 18);
            this.lmSliderTime2.TabIndex = 16;
            this.lmSliderTime2.value = 0;
            // 
            // lmCHDelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelRCHDelay);
            this.Controls.Add(this.labelLCHDelay);
            this.Controls.Add(this.lmSliderTime1);
            this.Controls.Add(this.lmSliderTime2);
            this.Name = "lmCHDelay";
            this.Size = new System.Drawing.Size(371, 47);
            this.Load += new System.EventHandler(this.lmCHDelay_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion #region Component Designer generated code
        #region fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so that the owning form can read and wire the sliders directly.
        /// </summary>
        public lmSliderTimems lmSliderTime1;
        public lmSliderTimems lmSliderTime2;
        private Label labelRCHDelay;
        private Label labelLCHDelay;
        #endregion fields
    }

    /// <summary>
    /// Single-slider delay control with the current skin's theme colour.
    /// </summary>
    public class lmDelay : UserControl
    {
        #region ctors
        public lmDelay()
        {
            // The background colour is set before InitializeComponent, so the child controls are
            // created on a background that is already coloured.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
        }

        /// <summary>
        /// The designer attaches this handler to the slider's Load event, not to this control's, so
        /// the maximum of 40 is set when the slider loads.
        /// </summary>
        private void lmDelay_Load(object sender, EventArgs e)
        {
            lmSliderTime1.SetMaxTime(40.0f);
        }
        #endregion ctors

        #region public methods
        #endregion public methods

        #region protected methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
        }
        #endregion protected methods

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.labelDelay = new System.Windows.Forms.Label();
            this.lmSliderTime1 = new lmSliderTimems();
            this.SuspendLayout();
            // 
            // labelDelay
            // 
            this.labelDelay.AutoSize = true;
            this.labelDelay.Location = new System.Drawing.Point(3, 3);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(35, 12);
            this.labelDelay.TabIndex = 18;
            this.labelDelay.Text = "Delay";
            // 
            // lmSliderTime1
            // 
            this.lmSliderTime1.currIndex = 0;
            this.lmSliderTime1.Location = new System.Drawing.Point(53, 0);
            this.lmSliderTime1.Name = "lmSliderTime1";
            this.lmSliderTime1.Size = new System.Drawing.Size(260, 18);
            this.lmSliderTime1.TabIndex = 22;
            this.lmSliderTime1.value = 0;
            this.lmSliderTime1.Load += new System.EventHandler(this.lmDelay_Load);
            // 
            // lmDelay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelDelay);
            this.Controls.Add(this.lmSliderTime1);
            this.Name = "lmDelay";
            this.Size = new System.Drawing.Size(325, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion #region Component Designer generated code

        #region fields
        private System.ComponentModel.IContainer components;
        public lmSliderTimems lmSliderTime1;
        private System.Windows.Forms.Label labelDelay;
        #endregion fields
    }
}
