/*
 * Edits the level and limiter settings of one renleTec.lmOutputBase object. Four phase-and-level
 * sliders, four indexed sliders and a mode selector push each change into the bound object through
 * handlers wired on Load. Each handler picks the target field by comparing the sender against the
 * slider fields. InitUIFormData and UpdateLevelParams work the other way, copying the object's
 * values into the controls. BindingOutputBase has to be called before any handler runs or either
 * refresh method is called, since all of them dereference _output without a check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using renbeRen.solvaTor.Controls;

namespace renbeRen.solvaTor
{
    public class lmOutput1 : UserControl
    {
        /// <summary>
        /// Set only by BindingOutputBase; the control reads and writes this object's fields
        /// directly and holds no setting values of its own.
        /// </summary>
        renleTec.lmOutputBase _output;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelRT;
        private System.Windows.Forms.Label labelLL;
        private System.Windows.Forms.Label labelLM;
        private System.Windows.Forms.Label labelLR;
        private System.Windows.Forms.Label labelAT;
        private System.Windows.Forms.Label labelEchoLevel;
        private System.Windows.Forms.Label labelReverbLevel;
        private System.Windows.Forms.Label labelMICLevel;
        private System.Windows.Forms.Label labelMusicLevel;
        public lmDModeSelect lmModeSelect1;
        public lmSliderRatio lmSliderRatio1;
        public lmSliderRT lmSliderRT1;
        public lmSliderAT lmSliderAT1;
        public lmSliderTL lmSliderTL1;
        public lmSliderPNP lmSliderPNP4;
        public lmSliderPNP lmSliderPNP3;
        public lmSliderPNP lmSliderPNP2;
        public lmSliderPNP lmSliderPNP1;
        private lmPanelWithLabel panel1;
        private lmPanelWithLabel panel2;

        public lmOutput1()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates the sliders that Init configures.
            Init();
        }

        void Init()
        {
            lmSliderPNP1.SetScale(2);
            lmSliderPNP2.SetScale(2);
            lmSliderPNP3.SetScale(2);
            lmSliderPNP4.SetScale(2);

            lmSliderTL1.SetLabel("dBu");
            // Passes -36 and 14 as the minimum and maximum of the TL slider, whose value is
            // written to _output.al.
            lmSliderTL1.SetMinAndMax(-36, 14);
        }
 

        public void BindingOutputBase(renleTec.lmOutputBase output)
        {
            _output = output;
        }

        private void lmOutput1_Load(object sender, EventArgs e)
        {
            // All four level sliders share one value handler and one phase handler; the sender
            // decides which field of _output is written.
            lmSliderPNP1.RegisterSliderValueChangedHandler(new EventHandler(SliderValueChanged));
            lmSliderPNP1.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderPNP2.RegisterSliderValueChangedHandler(new EventHandler(SliderValueChanged));
            lmSliderPNP2.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderPNP3.RegisterSliderValueChangedHandler(new EventHandler(SliderValueChanged));
            lmSliderPNP3.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderPNP4.RegisterSliderValueChangedHandler(new EventHandler(SliderValueChanged));
            lmSliderPNP4.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));


            lmSliderTL1.RegisterEventHandler(SliderValueChanged);
            lmSliderAT1.RegisterEventHandler(SliderValueChanged);
            lmSliderRT1.RegisterEventHandler(SliderValueChanged);
            lmSliderRatio1.RegisterEventHandler(SliderValueChanged);

            lmModeSelect1.RegisterDMChangedHandler(ModeChanged);
        }

        public void ModeChanged(object sender, EventArgs e)
        { 
            // e has to be a ModeSelectEventArgs; with any other type the as-cast yields null and
            // the next line throws.
            norviNo.ModeSelectEventArgs args = e as norviNo.ModeSelectEventArgs;
            _output.lm = args.mode;
        }
         

        public void SliderValueChanged(object sender, EventArgs e)
        {
            norviNo.lmSliderValueEventArgs args = e as norviNo.lmSliderValueEventArgs;
            // Write value
            Int16 val = args._value;
            if (Object.Equals(sender, lmSliderPNP1))
            {
                _output.musicLevel = val;
            }
            else if (Object.Equals(sender, lmSliderPNP2))
            {
                _output.micLevel = val;
            }
            else if (Object.Equals(sender, lmSliderPNP3))
            {
                _output.echoLevel = val;
            }
            else if (Object.Equals(sender, lmSliderPNP4))
            {
                _output.reverbLevel = val;
            }
            else if (Object.Equals(sender, lmSliderTL1))
            {
                _output.al = val;
            }
            else if (Object.Equals(sender, lmSliderAT1))
            {
                _output.at = val;
            }
            else if (Object.Equals(sender, lmSliderRT1))
            {
                _output.rt = val;
            }
            else if (Object.Equals(sender, lmSliderRatio1))
            {
                _output.lr = val;
            }

 
        }

        public void PhaseValueChanged(object sender, EventArgs e)
        {
            // Only the four level sliders carry a phase, so only they are matched here; any other
            // sender is ignored.
            norviNo.lmPhaseValueEventArgs args = e as norviNo.lmPhaseValueEventArgs;

            bool phase = args._phase;
            if (Object.Equals(sender, lmSliderPNP1))
            {
                _output.musicLevelPhase = phase;
            }
            else if (Object.Equals(sender, lmSliderPNP2))
            {
                _output.micLevelPhase = phase;
            }
            else if (Object.Equals(sender, lmSliderPNP3))
            {
                _output.echoLevelPhase = phase;
            }
            else if (Object.Equals(sender, lmSliderPNP4))
            {
                _output.reverbLevelPhase = phase;
            }
        } 

        /// <summary>
        /// Copies _output into the controls in this order: levels and phases, then the indexes of
        /// the TL, AT, RT and Ratio sliders, then the mode.
        /// </summary>
        public void InitUIFormData()
        {
            UpdateLevelParams();
            lmSliderTL1.currIndex = _output.al;
            lmSliderAT1.currIndex = _output.at;
            lmSliderRT1.currIndex = _output.rt;
            lmSliderRatio1.currIndex = _output.lr;
            lmModeSelect1.dMode = _output.lm;
        }

        public void UpdateLevelParams()
        {
            lmSliderPNP1.phase = _output.musicLevelPhase;
            lmSliderPNP1.value = _output.musicLevel;

            lmSliderPNP2.phase = _output.micLevelPhase;
            lmSliderPNP2.value = _output.micLevel;

            lmSliderPNP3.phase = _output.echoLevelPhase;
            lmSliderPNP3.value = _output.echoLevel;

            lmSliderPNP4.phase = _output.reverbLevelPhase;
            lmSliderPNP4.value = _output.reverbLevel;

            // The level sliders are disabled while _output is in auto mode, so the user cannot
            // change them; their phase and value are still refreshed above.
            bool enabled = !_output.isAutoMode;
            lmSliderPNP1.Enabled = enabled;
            lmSliderPNP2.Enabled = enabled;
            lmSliderPNP3.Enabled = enabled;
            lmSliderPNP4.Enabled = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 holds the four level sliders in the top 120 pixels, and panel2, starting at y =
        /// 120, holds the TL, AT, RT and Ratio sliders with the mode selector; the Load event wired
        /// at the end attaches the change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmModeSelect1 = new lmDModeSelect();
            this.labelLL = new System.Windows.Forms.Label();
            this.lmSliderRatio1 = new lmSliderRatio();
            this.labelAT = new System.Windows.Forms.Label();
            this.lmSliderRT1 = new lmSliderRT();
            this.labelLR = new System.Windows.Forms.Label();
            this.lmSliderAT1 = new lmSliderAT();
            this.labelLM = new System.Windows.Forms.Label();
            this.lmSliderTL1 = new lmSliderTL();
            this.labelRT = new System.Windows.Forms.Label();
            this.panel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmSliderPNP4 = new lmSliderPNP();
            this.labelMusicLevel = new System.Windows.Forms.Label();
            this.lmSliderPNP3 = new lmSliderPNP();
            this.labelMICLevel = new System.Windows.Forms.Label();
            this.lmSliderPNP2 = new lmSliderPNP();
            this.labelReverbLevel = new System.Windows.Forms.Label();
            this.lmSliderPNP1 = new lmSliderPNP();
            this.labelEchoLevel = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.borderVisibleRight = true;
            this.panel2.Controls.Add(this.lmModeSelect1);
            this.panel2.Controls.Add(this.labelLL);
            this.panel2.Controls.Add(this.lmSliderRatio1);
            this.panel2.Controls.Add(this.labelAT);
            this.panel2.Controls.Add(this.lmSliderRT1);
            this.panel2.Controls.Add(this.labelLR);
            this.panel2.Controls.Add(this.lmSliderAT1);
            this.panel2.Controls.Add(this.labelLM);
            this.panel2.Controls.Add(this.lmSliderTL1);
            this.panel2.Controls.Add(this.labelRT);
            this.panel2.isShowLabel = false;
            this.panel2.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panel2.Location = new System.Drawing.Point(0, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(306, 135);
            this.panel2.TabIndex = 8;
            // 
            // lmModeSelect1
            // 
            this.lmModeSelect1.dMode = renleTec.lmMode.Fast;
            this.lmModeSelect1.Location = new System.Drawing.Point(100, 106);
            this.lmModeSelect1.Name = "lmModeSelect1";
            this.lmModeSelect1.Size = new System.Drawing.Size(181, 25);
            this.lmModeSelect1.TabIndex = 16;
            // 
            // labelLL
            // 
            this.labelLL.AutoSize = true;
            this.labelLL.Location = new System.Drawing.Point(4, 12);
            this.labelLL.Name = "labelLL";
            this.labelLL.Size = new System.Drawing.Size(71, 12);
            this.labelLL.TabIndex = 8;
            this.labelLL.Text = "Limit Level";
            // 
            // lmSliderRatio1
            // 
            this.lmSliderRatio1.currIndex = 0;
            this.lmSliderRatio1.Location = new System.Drawing.Point(96, 77);
            this.lmSliderRatio1.Name = "lmSliderRatio1";
            this.lmSliderRatio1.Size = new System.Drawing.Size(198, 23);
            this.lmSliderRatio1.TabIndex = 15;
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.Location = new System.Drawing.Point(4, 34);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(71, 12);
            this.labelAT.TabIndex = 9;
            this.labelAT.Text = "Attack Time";
            // 
            // lmSliderRT1
            // 
            this.lmSliderRT1.currIndex = 0;
            this.lmSliderRT1.Location = new System.Drawing.Point(96, 53);
            this.lmSliderRT1.Name = "lmSliderRT1";
            this.lmSliderRT1.Size = new System.Drawing.Size(206, 23);
            this.lmSliderRT1.TabIndex = 14;
            // 
            // labelLR
            // 
            this.labelLR.AutoSize = true;
            this.labelLR.Location = new System.Drawing.Point(4, 83);
            this.labelLR.Name = "labelLR";
            this.labelLR.Size = new System.Drawing.Size(35, 12);
            this.labelLR.TabIndex = 10;
            this.labelLR.Text = "Ratio";
            // 
            // lmSliderAT1
            // 
            this.lmSliderAT1.currIndex = 0;
            this.lmSliderAT1.Location = new System.Drawing.Point(96, 29);
            this.lmSliderAT1.Name = "lmSliderAT1";
            this.lmSliderAT1.Size = new System.Drawing.Size(198, 23);
            this.lmSliderAT1.TabIndex = 13;
            // 
            // labelLM
            // 
            this.labelLM.AutoSize = true;
            this.labelLM.Location = new System.Drawing.Point(4, 112);
            this.labelLM.Name = "labelLM";
            this.labelLM.Size = new System.Drawing.Size(65, 12);
            this.labelLM.TabIndex = 10;
            this.labelLM.Text = "Limit Mode";
            // 
            // lmSliderTL1
            // 
            this.lmSliderTL1.currIndex = 0;
            this.lmSliderTL1.Location = new System.Drawing.Point(96, 5);
            this.lmSliderTL1.Name = "lmSliderTL1";
            this.lmSliderTL1.Size = new System.Drawing.Size(198, 23);
            this.lmSliderTL1.TabIndex = 12;
            // 
            // labelRT
            // 
            this.labelRT.AutoSize = true;
            this.labelRT.Location = new System.Drawing.Point(4, 58);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(77, 12);
            this.labelRT.TabIndex = 11;
            this.labelRT.Text = "Release Time";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.borderVisibleBottom = true;
            this.panel1.borderVisibleRight = true;
            this.panel1.Controls.Add(this.lmSliderPNP4);
            this.panel1.Controls.Add(this.labelMusicLevel);
            this.panel1.Controls.Add(this.lmSliderPNP3);
            this.panel1.Controls.Add(this.labelMICLevel);
            this.panel1.Controls.Add(this.lmSliderPNP2);
            this.panel1.Controls.Add(this.labelReverbLevel);
            this.panel1.Controls.Add(this.lmSliderPNP1);
            this.panel1.Controls.Add(this.labelEchoLevel);
            this.panel1.isShowLabel = false;
            this.panel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 120);
            this.panel1.TabIndex = 8;
            // 
            // lmSliderPNP4
            // 
            this.lmSliderPNP4.Location = new System.Drawing.Point(97, 88);
            this.lmSliderPNP4.Name = "lmSliderPNP4";
            this.lmSliderPNP4.phase = false;
            this.lmSliderPNP4.Size = new System.Drawing.Size(200, 21);
            this.lmSliderPNP4.TabIndex = 7;
            this.lmSliderPNP4.value = 0;
            // 
            // labelMusicLevel
            // 
            this.labelMusicLevel.AutoSize = true;
            this.labelMusicLevel.Location = new System.Drawing.Point(4, 15);
            this.labelMusicLevel.Name = "labelMusicLevel";
            this.labelMusicLevel.Size = new System.Drawing.Size(71, 12);
            this.labelMusicLevel.TabIndex = 0;
            this.labelMusicLevel.Text = "Music Level";
            // 
            // lmSliderPNP3
            // 
            this.lmSliderPNP3.Location = new System.Drawing.Point(97, 61);
            this.lmSliderPNP3.Name = "lmSliderPNP3";
            this.lmSliderPNP3.phase = false;
            this.lmSliderPNP3.Size = new System.Drawing.Size(200, 21);
            this.lmSliderPNP3.TabIndex = 6;
            this.lmSliderPNP3.value = 0;
            // 
            // labelMICLevel
            // 
            this.labelMICLevel.AutoSize = true;
            this.labelMICLevel.Location = new System.Drawing.Point(4, 41);
            this.labelMICLevel.Name = "labelMICLevel";
            this.labelMICLevel.Size = new System.Drawing.Size(59, 12);
            this.labelMICLevel.TabIndex = 1;
            this.labelMICLevel.Text = "MIC Level";
            // 
            // lmSliderPNP2
            // 
            this.lmSliderPNP2.Location = new System.Drawing.Point(97, 36);
            this.lmSliderPNP2.Name = "lmSliderPNP2";
            this.lmSliderPNP2.phase = false;
            this.lmSliderPNP2.Size = new System.Drawing.Size(200, 21);
            this.lmSliderPNP2.TabIndex = 5;
            this.lmSliderPNP2.value = 0;
            // 
            // labelReverbLevel
            // 
            this.labelReverbLevel.AutoSize = true;
            this.labelReverbLevel.Location = new System.Drawing.Point(4, 93);
            this.labelReverbLevel.Name = "labelReverbLevel";
            this.labelReverbLevel.Size = new System.Drawing.Size(77, 12);
            this.labelReverbLevel.TabIndex = 2;
            this.labelReverbLevel.Text = "Reverb Level";
            // 
            // lmSliderPNP1
            // 
            this.lmSliderPNP1.Location = new System.Drawing.Point(97, 11);
            this.lmSliderPNP1.Name = "lmSliderPNP1";
            this.lmSliderPNP1.phase = false;
            this.lmSliderPNP1.Size = new System.Drawing.Size(200, 21);
            this.lmSliderPNP1.TabIndex = 4;
            this.lmSliderPNP1.value = 0;
            // 
            // labelEchoLevel
            // 
            this.labelEchoLevel.AutoSize = true;
            this.labelEchoLevel.Location = new System.Drawing.Point(4, 67);
            this.labelEchoLevel.Name = "labelEchoLevel";
            this.labelEchoLevel.Size = new System.Drawing.Size(65, 12);
            this.labelEchoLevel.TabIndex = 3;
            this.labelEchoLevel.Text = "Echo Level";
            // 
            // lmOutput1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "lmOutput1";
            this.Size = new System.Drawing.Size(308, 254);
            this.Load += new System.EventHandler(this.lmOutput1_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
