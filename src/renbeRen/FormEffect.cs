/*
 * A WinForms panel for editing a mic echo effect, a reverb effect and the echo effect's EQ bands,
 * all taken from lmModules.GetInstance(). The constructor sets up each slider's frequency list,
 * step and range. InitUIFormData and UpdateEffect copy the effect values into the controls. Slider
 * value and phase events write back to the effects one field at a time, choosing the field by
 * comparing the sender. The echo HPF and LPF sliders are linked both ways with the EQ panel's
 * filter points: slider changes move the points, and FilterChanged moves the sliders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.DirectX.DirectSound;

using renbeRen.solvaTor;
using renleTec;
using lmEQ;
using norviNo;

namespace renbeRen
{
    public class FormEffect : lmFormBase
    {
        #region static members

        static lmComboBoxDT echohpf_dt = new effectHPFDT();
        static lmComboBoxDT echolpf_dt = new effectLPFDT();
        static lmComboBoxDT michpf_dt = new effectHPFDT();
        static lmComboBoxDT miclpf_dt = new effectLPFDT();
        static lmComboBoxDT musichpf_dt = new effectHPFDT();
        static lmComboBoxDT musiclpf_dt = new effectLPFDT();

        /// <summary>
        /// Shared pre-delay step for the echo (lmSliderTime1) and reverb (lmSliderTime3) pre-delay
        /// sliders.
        /// </summary>
        static readonly int PreDelayStep = 1;
        /// <summary>
        /// Passed to SetMaxTime as lmSliderTime1's upper limit; the echo delay time below is twice
        /// this and uses twice the step.
        /// </summary>
        static readonly int MaxEchoPreDelay = 175;
        static readonly int EchoDelayTimeStep = 2;
        static readonly int MaxEchoDelayTime = 350;
        static readonly int MaxReverbPreDelay = 200;
        /// <summary>
        /// Fractional step, used only by lmSliderTime4; MaxReverbTime divides by it evenly, 5000 /
        /// 62.5 = 80.
        /// </summary>
        static readonly float ReverbDelayStep = 62.5f;
        static readonly int MaxReverbTime = 5000;

        #endregion

        /// <summary>
        /// C# runs field initializers before the base-class constructor, so both effects are set
        /// before any base code can call the overrides below.
        /// </summary>
        public lmEchoEffect echoEffect = lmModules.GetInstance().echoEffect;
        public lmReverbEffect reverbEffect = lmModules.GetInstance().reverbEffect;

        public FormEffect(lmEQPanel panel)
        {
            // Must come first: the sliders configured below are created inside
            // InitializeComponent.
            InitializeComponent();
            Init(panel);

            #region init

            /// init echo effect for effectModule2
            _currModuleIndex = echoEffect.ModuleIndex;

            // Each frequency slider's currIndex, set later from echoHPF/echoLPF, is an index into
            // the list bound here.
            lmSliderFreq1.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            lmSliderFreq2.BindingList(lmEchoEffect.EFFECT_LPFFreqs);

            this.lmSliderTime1.SetStep(PreDelayStep);
            this.lmSliderTime1.SetMaxTime(MaxEchoPreDelay);
            this.lmSliderTime2.SetStep(EchoDelayTimeStep);
            this.lmSliderTime2.SetMaxTime(MaxEchoDelayTime);

            // Ranges for repeat, right-channel pre-delay and right-channel delay time; P3 is the
            // only one that goes negative.
            this.lmSliderP1.SetMinAndMax(0, 90);
            this.lmSliderP2.SetMinAndMax(0, 50);
            this.lmSliderP3.SetMinAndMax(-50, 50);

            /// init reverb effect for effectModule2
            lmSliderFreq3.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            // All four reverb filter sliders reuse the echo effect's lists: Freq3 and Freq5 take
            // the HPF list, Freq4 and Freq6 the LPF list.
            lmSliderFreq4.BindingList(lmEchoEffect.EFFECT_LPFFreqs);
            lmSliderFreq5.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            lmSliderFreq6.BindingList(lmEchoEffect.EFFECT_LPFFreqs);

            lmSliderTime3.SetStep(PreDelayStep);
            lmSliderTime3.SetMaxTime(MaxReverbPreDelay);
            // lmSliderTime4 is declared as DelayTime, unlike the other time sliders, and is the
            // only one given a fractional step.
            lmSliderTime4.SetStep(ReverbDelayStep);
            lmSliderTime4.SetMaxTime(MaxReverbTime);

            #endregion
        }

        /// <summary>
        /// Takes the band count and band collection from the echo effect; InitEQParams indexes EQs
        /// from 0 to EQNum - 1, so the two must agree.
        /// </summary>
        protected override void InitEQs()
        {
            EQNum = echoEffect.BandCount;
            EQs = echoEffect.EQs;
        }

        /// <summary>
        /// Builds one lmEQParam control per band in a row to the right of lmEQParamLabel, 6 pixels
        /// apart. With the designer's label at X=11 and width 64, band 0 starts at X=75 and band i
        /// at 75 + i*(W+6), where W is the control width. The controls are named EQ1..EQn and all
        /// report to EQValueChanged. The base method runs only after they are added to panelEQs.
        /// </summary>
        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();
                EQParams[i].BindingEQ(EQs[i]);
                this.EQParams[i].Location = new System.Drawing.Point(
                    this.lmEQParamLabel.Location.X + this.lmEQParamLabel.Width + i * (this.EQParams[i].Width + 6),
                    this.lmEQParamLabel.Location.Y);
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].RegisterValueChanged(new EventHandler(this.EQValueChanged));
            }
            panelEQs.Controls.AddRange(EQParams);

            base.InitEQParams();
        }

        /// <summary>
        /// Resets the effect's bands, then refreshes through the base method rather than this
        /// override, so the existing controls are kept. Finally it rebinds the panel and reselects
        /// activeEQIndex.
        /// </summary>
        public override void EQReset()
        {
            echoEffect.ResetEQs();
            base.InitEQParams();
            EQPanel.BindingEffectModule(echoEffect, reverbEffect);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        /// <summary>
        /// Keeps the bypass flag in step in the effect and the panel, and locks the band controls
        /// while bypassed; UpdateEQControlPanel applies the same rule from echoEffect.isPass.
        /// </summary>
        public override void EQPass(bool isPass)
        {
            echoEffect.isPass = isPass;
            EQPanel.isEQPass = isPass;
            panelEQs.Enabled = !isPass;
        }

        /// <summary>
        /// Re-reads EQNum and EQs from echoEffect first so the refreshes below work on its current
        /// bands. It calls base.InitEQParams, not the override, so no new band controls are built.
        /// The shared panel is rebound only when this form is active. Slider values are reloaded
        /// last.
        /// </summary>
        public override void InitUIFormData()
        {
            InitEQs();
            base.InitEQParams();
            ActiveEQParam(echoEffect.currEQIndex);

            UpdateEQControlPanel();

            if (isActive)
            {
                EQPanel.BindingEffectModule(echoEffect, reverbEffect);
                EQPanel.ActiveEQ(echoEffect.currEQIndex);
            }

            UpdateEffect();
        }

        public void UpdateEQControlPanel()
        {
            panelEQs.Enabled = !echoEffect.isPass;
        }

        /// <summary>
        /// Copies every effect field into its control. For each PNP slider the phase is set before
        /// the value. The frequency, P and damp sliders take indices through currIndex, and the
        /// time sliders take values.
        /// </summary>
        public void UpdateEffect()
        {
            #region update echo filter

            this.lmSliderPNP1.phase = echoEffect.echoLevelPhase;
            this.lmSliderPNP1.value = echoEffect.echoLevel;
            this.lmSliderPNP2.phase = echoEffect.directLevelPhase;
            this.lmSliderPNP2.value = echoEffect.directLevel;
            this.lmSliderFreq1.currIndex = echoEffect.echoHPF;
            this.lmSliderFreq2.currIndex = echoEffect.echoLPF;
            this.lmSliderTime1.value = echoEffect.echoPreDelay;
            this.lmSliderTime2.value = echoEffect.echoDelayTime;
            this.lmSliderP1.currIndex = echoEffect.echoRepeat;
            this.lmSliderP2.currIndex = echoEffect.echoRChPreDelay;
            this.lmSliderP3.currIndex = echoEffect.echoRChDelayTime;

            #endregion

            #region update reverb filter

            // reverb effect
            this.lmSliderPNP3.phase = reverbEffect.reverbMicLevelPhase;
            this.lmSliderPNP3.value = reverbEffect.reverbMicLevel;
            this.lmSliderPNP4.phase = reverbEffect.directMicLevelPhase;
            this.lmSliderPNP4.value = reverbEffect.directMicLevel;
            this.lmSliderFreq3.currIndex = reverbEffect.reverbMicHPF;
            this.lmSliderFreq4.currIndex = reverbEffect.reverbMicLPF;
            this.lmSliderFreq5.currIndex = reverbEffect.reverbMusicHPF;
            this.lmSliderFreq6.currIndex = reverbEffect.reverbMusicLPF;
            this.lmSliderTime3.value = reverbEffect.reverbPreDelay;
            this.lmSliderTime4.value = reverbEffect.reverbTime;
            this.lmSliderDamp1.currIndex = reverbEffect.reverbBassDamp;
            this.lmSliderDamp2.currIndex = reverbEffect.reverbTrebleDamp;
            this.lmSliderPNP5.phase = reverbEffect.reverbMusicLevelPhase;
            this.lmSliderPNP5.value = reverbEffect.reverbMusicLevel;

            #endregion
        }

        #region slider control event

        #region bind value change

        /// <summary>
        /// All slider event wiring lives in lmSliderPNP1's Load handler, which InitializeComponent
        /// attaches. Echo controls report to EchoSliderValueChanged, reverb controls to
        /// ReverbSliderValueChanged, and all five PNP sliders also report to PhaseValueChanged.
        /// Only the two echo filter sliders get focus handling.
        /// </summary>
        private void lmSliderPNP1_Load(object sender, EventArgs e)
        {
            lmSliderPNP1.RegisterSliderValueChangedHandler(new EventHandler(EchoSliderValueChanged));
            lmSliderPNP1.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderPNP2.RegisterSliderValueChangedHandler(new EventHandler(EchoSliderValueChanged));
            lmSliderPNP2.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderFreq1.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderFreq2.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));

            lmSliderTime1.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderTime2.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderP1.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderP2.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderP3.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));

            lmSliderPNP3.RegisterSliderValueChangedHandler(new EventHandler(ReverbSliderValueChanged));
            lmSliderPNP3.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderPNP4.RegisterSliderValueChangedHandler(new EventHandler(ReverbSliderValueChanged));
            lmSliderPNP4.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderPNP5.RegisterSliderValueChangedHandler(new EventHandler(ReverbSliderValueChanged));
            lmSliderPNP5.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));

            lmSliderFreq3.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderFreq4.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderFreq5.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderFreq6.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));

            lmSliderTime3.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderTime4.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderDamp1.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderDamp2.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));

            lmSliderFreq1.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
            lmSliderFreq2.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
        }

        #endregion

        /// <summary>
        /// Maps focus to the EQ panel's filter index, 0 for the echo HPF and 1 for the echo LPF; it
        /// does nothing when no panel is attached or the sender is another control.
        /// </summary>
        void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel != null)
            {
                if (sender.Equals(lmSliderFreq1)) EQPanel.ActiveFilter(0);
                else if (sender.Equals(lmSliderFreq2)) EQPanel.ActiveFilter(1);
            }
        }

        #region BINDING EVENT

        /// <summary>
        /// Expects lmSliderValueEventArgs; with any other args type the cast gives null and reading
        /// _value throws. A sender that matches none of the echo sliders changes nothing.
        /// </summary>
        private void EchoSliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs v = e as lmSliderValueEventArgs;
            short val = v._value;

            if (object.Equals(sender, lmSliderPNP1)) echoEffect.echoLevel = val;
            else if (object.Equals(sender, lmSliderPNP2)) echoEffect.directLevel = val;
            else if (object.Equals(sender, lmSliderFreq1))
            {
                // A filter change also marks the slider focused and sets activeFilterIndex with
                // the same 0/1 mapping as the focus handler, then redraws the panel's filter
                // points so the curve follows the slider.
                lmSliderFreq1.Focused = true;
                activeFilterIndex = 0;
                echoEffect.echoHPF = val;

                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, lmSliderFreq2))
            {
                lmSliderFreq2.Focused = true;
                activeFilterIndex = 1;
                echoEffect.echoLPF = val;

                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, lmSliderTime1)) echoEffect.echoPreDelay = val;
            else if (object.Equals(sender, lmSliderTime2)) echoEffect.echoDelayTime = val;
            else if (object.Equals(sender, lmSliderP1)) echoEffect.echoRepeat = val;
            else if (object.Equals(sender, lmSliderP2)) echoEffect.echoRChPreDelay = val;
            else if (object.Equals(sender, lmSliderP3)) echoEffect.echoRChDelayTime = val;
        }

        /// <summary>
        /// Same dispatch as the echo handler for the reverb controls, but without touching the EQ
        /// panel; the mic and music filter pairs are stored separately.
        /// </summary>
        private void ReverbSliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs v = e as lmSliderValueEventArgs;
            short val = v._value;

            if (object.Equals(sender, lmSliderPNP3)) reverbEffect.reverbMicLevel = val;
            else if (object.Equals(sender, lmSliderPNP4)) reverbEffect.directMicLevel = val;
            else if (object.Equals(sender, lmSliderPNP5)) reverbEffect.reverbMusicLevel = val;
            else if (object.Equals(sender, lmSliderFreq3)) reverbEffect.reverbMicHPF = val;
            else if (object.Equals(sender, lmSliderFreq4)) reverbEffect.reverbMicLPF = val;
            else if (object.Equals(sender, lmSliderFreq5)) reverbEffect.reverbMusicHPF = val;
            else if (object.Equals(sender, lmSliderFreq6)) reverbEffect.reverbMusicLPF = val;
            else if (object.Equals(sender, lmSliderTime3)) reverbEffect.reverbPreDelay = val;
            else if (object.Equals(sender, lmSliderTime4)) reverbEffect.reverbTime = val;
            else if (object.Equals(sender, lmSliderDamp1)) reverbEffect.reverbBassDamp = val;
            else if (object.Equals(sender, lmSliderDamp2)) reverbEffect.reverbTrebleDamp = val;
        }

        /// <summary>
        /// One phase handler for all five PNP sliders: PNP1 and PNP2 write to the echo effect, PNP3
        /// to PNP5 to the reverb effect.
        /// </summary>
        private void PhaseValueChanged(object sender, EventArgs e)
        {
            lmPhaseValueEventArgs v = e as lmPhaseValueEventArgs;
            bool val = v._phase;

            if (object.Equals(sender, lmSliderPNP1)) echoEffect.echoLevelPhase = val;
            else if (object.Equals(sender, lmSliderPNP2)) echoEffect.directLevelPhase = val;
            else if (object.Equals(sender, lmSliderPNP3)) reverbEffect.reverbMicLevelPhase = val;
            else if (object.Equals(sender, lmSliderPNP4)) reverbEffect.directMicLevelPhase = val;
            else if (object.Equals(sender, lmSliderPNP5)) reverbEffect.reverbMusicLevelPhase = val;
        }

        /// <summary>
        /// Reverse of the slider path: a filter point moved on the EQ panel updates the matching
        /// slider and effect field. Highpass points map to the HPF slider, and every other point
        /// type is treated as the LPF.
        /// </summary>
        public void FilterChanged(Object sender, EventArgs e)
        {
            FilterChangedEventArgs args = e as FilterChangedEventArgs;
            lmEQFilterPoint fp = args._fPoint;

            if (fp.fType == lmFPointType.Highpass)
            {
                lmSliderFreq1.currIndex = fp.EQ.freqIndex;
                echoEffect.echoHPF = fp.EQ.freqIndex;

                lmSliderFreq1.Focused = true;
                activeFilterIndex = 0;
            }
            else
            {
                // The point's index is shifted by lpfIndexOffset before it is used as the LPF
                // slider's index; for example, an offset of 10 and a point index of 14 give slider
                // index 4. The cast is needed because short minus short is an int in C#.
                short freqIndex = ((short)(fp.EQ.freqIndex - echoEffect.lpfIndexOffset));

                lmSliderFreq2.currIndex = freqIndex;
                echoEffect.echoLPF = freqIndex;

                lmSliderFreq2.Focused = true;
                activeFilterIndex = 1;
            }
        }

        #endregion

        #endregion

        #region form事件

        /// <summary>
        /// A failed load does not throw; it shows an error box with the returned reason and
        /// localized strings taken from lmResource.
        /// </summary>
        public void LoadLanguage()
        {
            string errReason = "";
            if (!lmMultiLanguage.LoadLanguage(this, out errReason))
            {
                MessageBox.Show(errReason + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the form's Load event, after the constructor has set up the controls.
        /// </summary>
        private void FormEffect_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the three panels side by side: EQ bands at X=0, echo at X=455 and reverb at
        /// X=861. The frequency sliders start at currIndex -1 until UpdateEffect sets them. This
        /// method also attaches the PNP1 Load handler that wires the slider events and the form
        /// Load handler that loads the language.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelReverb = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmSliderTime4 = new renbeRen.solvaTor.DelayTime();
            this.lmSliderDamp2 = new renbeRen.solvaTor.lmSliderDamp();
            this.labelMICReverbLevel = new System.Windows.Forms.Label();
            this.lmSliderDamp1 = new renbeRen.solvaTor.lmSliderDamp();
            this.labelMICReverbDirectLevel = new System.Windows.Forms.Label();
            this.lmSliderFreq6 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelReverbMICHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq5 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelReverbMICLPF = new System.Windows.Forms.Label();
            this.labelMusic2Reverb = new System.Windows.Forms.Label();
            this.labelReverbMusicHPF = new System.Windows.Forms.Label();
            this.labelReverbBassDamp = new System.Windows.Forms.Label();
            this.labelReverbMusicLPF = new System.Windows.Forms.Label();
            this.labelReverbPreDelay = new System.Windows.Forms.Label();
            this.lmSliderTime3 = new renbeRen.solvaTor.lmSliderTime();
            this.labelReverbTime = new System.Windows.Forms.Label();
            this.lmSliderFreq4 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelReverbTrebleDamp = new System.Windows.Forms.Label();
            this.lmSliderFreq3 = new renbeRen.solvaTor.lmSliderFreq();
            this.lmSliderPNP3 = new renbeRen.solvaTor.lmSliderPNP();
            this.lmSliderPNP5 = new renbeRen.solvaTor.lmSliderPNP();
            this.lmSliderPNP4 = new renbeRen.solvaTor.lmSliderPNP();
            this.panelEcho = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmSliderP3 = new renbeRen.solvaTor.lmSliderP();
            this.labelMICEchoLevel = new System.Windows.Forms.Label();
            this.lmSliderP2 = new renbeRen.solvaTor.lmSliderP();
            this.labelMICEchoDirectLevel = new System.Windows.Forms.Label();
            this.lmSliderP1 = new renbeRen.solvaTor.lmSliderP();
            this.labelEchoHPF = new System.Windows.Forms.Label();
            this.lmSliderTime2 = new renbeRen.solvaTor.lmSliderTime();
            this.labelEchoLPF = new System.Windows.Forms.Label();
            this.lmSliderTime1 = new renbeRen.solvaTor.lmSliderTime();
            this.labelEchoPreDelay = new System.Windows.Forms.Label();
            this.lmSliderFreq2 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelEchoDelayTime = new System.Windows.Forms.Label();
            this.lmSliderFreq1 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelEchoRepeat = new System.Windows.Forms.Label();
            this.lmSliderPNP2 = new renbeRen.solvaTor.lmSliderPNP();
            this.labelEchoRCHPreDelay = new System.Windows.Forms.Label();
            this.lmSliderPNP1 = new renbeRen.solvaTor.lmSliderPNP();
            this.labelEchoRCHDelayTime = new System.Windows.Forms.Label();
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelReverb.SuspendLayout();
            this.panelEcho.SuspendLayout();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelReverb
            // 
            this.panelReverb.borderVisibleRight = true;
            this.panelReverb.Controls.Add(this.lmSliderTime4);
            this.panelReverb.Controls.Add(this.lmSliderDamp2);
            this.panelReverb.Controls.Add(this.labelMICReverbLevel);
            this.panelReverb.Controls.Add(this.lmSliderDamp1);
            this.panelReverb.Controls.Add(this.labelMICReverbDirectLevel);
            this.panelReverb.Controls.Add(this.lmSliderFreq6);
            this.panelReverb.Controls.Add(this.labelReverbMICHPF);
            this.panelReverb.Controls.Add(this.lmSliderFreq5);
            this.panelReverb.Controls.Add(this.labelReverbMICLPF);
            this.panelReverb.Controls.Add(this.labelMusic2Reverb);
            this.panelReverb.Controls.Add(this.labelReverbMusicHPF);
            this.panelReverb.Controls.Add(this.labelReverbBassDamp);
            this.panelReverb.Controls.Add(this.labelReverbMusicLPF);
            this.panelReverb.Controls.Add(this.labelReverbPreDelay);
            this.panelReverb.Controls.Add(this.lmSliderTime3);
            this.panelReverb.Controls.Add(this.labelReverbTime);
            this.panelReverb.Controls.Add(this.lmSliderFreq4);
            this.panelReverb.Controls.Add(this.labelReverbTrebleDamp);
            this.panelReverb.Controls.Add(this.lmSliderFreq3);
            this.panelReverb.Controls.Add(this.lmSliderPNP3);
            this.panelReverb.Controls.Add(this.lmSliderPNP5);
            this.panelReverb.Controls.Add(this.lmSliderPNP4);
            this.panelReverb.isShowLabel = false;
            this.panelReverb.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelReverb.Location = new System.Drawing.Point(861, 0);
            this.panelReverb.Name = "panelReverb";
            this.panelReverb.Size = new System.Drawing.Size(400, 259);
            this.panelReverb.TabIndex = 14;
            // 
            // lmSliderTime4
            // 
            this.lmSliderTime4.currIndex = 0;
            this.lmSliderTime4.Location = new System.Drawing.Point(149, 171);
            this.lmSliderTime4.Name = "lmSliderTime4";
            this.lmSliderTime4.Size = new System.Drawing.Size(228, 18);
            this.lmSliderTime4.TabIndex = 13;
            this.lmSliderTime4.value = 0;
            // 
            // lmSliderDamp2
            // 
            this.lmSliderDamp2.currIndex = 0;
            this.lmSliderDamp2.Location = new System.Drawing.Point(149, 213);
            this.lmSliderDamp2.Name = "lmSliderDamp2";
            this.lmSliderDamp2.Size = new System.Drawing.Size(223, 18);
            this.lmSliderDamp2.TabIndex = 12;
            this.lmSliderDamp2.value = 0;
            // 
            // labelMICReverbLevel
            // 
            this.labelMICReverbLevel.AutoSize = true;
            this.labelMICReverbLevel.Location = new System.Drawing.Point(15, 11);
            this.labelMICReverbLevel.Name = "labelMICReverbLevel";
            this.labelMICReverbLevel.Size = new System.Drawing.Size(101, 12);
            this.labelMICReverbLevel.TabIndex = 0;
            this.labelMICReverbLevel.Text = "MIC Reverb Level";
            // 
            // lmSliderDamp1
            // 
            this.lmSliderDamp1.currIndex = 0;
            this.lmSliderDamp1.Location = new System.Drawing.Point(149, 192);
            this.lmSliderDamp1.Name = "lmSliderDamp1";
            this.lmSliderDamp1.Size = new System.Drawing.Size(223, 18);
            this.lmSliderDamp1.TabIndex = 11;
            this.lmSliderDamp1.value = 0;
            // 
            // labelMICReverbDirectLevel
            // 
            this.labelMICReverbDirectLevel.AutoSize = true;
            this.labelMICReverbDirectLevel.Location = new System.Drawing.Point(15, 31);
            this.labelMICReverbDirectLevel.Name = "labelMICReverbDirectLevel";
            this.labelMICReverbDirectLevel.Size = new System.Drawing.Size(101, 12);
            this.labelMICReverbDirectLevel.TabIndex = 0;
            this.labelMICReverbDirectLevel.Text = "MIC Direct Level";
            // 
            // lmSliderFreq6
            // 
            this.lmSliderFreq6.currIndex = -1;
            this.lmSliderFreq6.Location = new System.Drawing.Point(149, 124);
            this.lmSliderFreq6.Name = "lmSliderFreq6";
            this.lmSliderFreq6.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq6.TabIndex = 10;
            // 
            // labelReverbMICHPF
            // 
            this.labelReverbMICHPF.AutoSize = true;
            this.labelReverbMICHPF.Location = new System.Drawing.Point(15, 52);
            this.labelReverbMICHPF.Name = "labelReverbMICHPF";
            this.labelReverbMICHPF.Size = new System.Drawing.Size(89, 12);
            this.labelReverbMICHPF.TabIndex = 0;
            this.labelReverbMICHPF.Text = "Reverb Mic HPF";
            // 
            // lmSliderFreq5
            // 
            this.lmSliderFreq5.currIndex = -1;
            this.lmSliderFreq5.Location = new System.Drawing.Point(149, 98);
            this.lmSliderFreq5.Name = "lmSliderFreq5";
            this.lmSliderFreq5.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq5.TabIndex = 9;
            // 
            // labelReverbMICLPF
            // 
            this.labelReverbMICLPF.AutoSize = true;
            this.labelReverbMICLPF.Location = new System.Drawing.Point(15, 77);
            this.labelReverbMICLPF.Name = "labelReverbMICLPF";
            this.labelReverbMICLPF.Size = new System.Drawing.Size(89, 12);
            this.labelReverbMICLPF.TabIndex = 0;
            this.labelReverbMICLPF.Text = "Reverb Mic LPF";
            // 
            // labelMusic2Reverb
            // 
            this.labelMusic2Reverb.AutoSize = true;
            this.labelMusic2Reverb.Location = new System.Drawing.Point(15, 238);
            this.labelMusic2Reverb.Name = "labelMusic2Reverb";
            this.labelMusic2Reverb.Size = new System.Drawing.Size(95, 12);
            this.labelMusic2Reverb.TabIndex = 8;
            this.labelMusic2Reverb.Text = "Music to Reverb";
            // 
            // labelReverbMusicHPF
            // 
            this.labelReverbMusicHPF.AutoSize = true;
            this.labelReverbMusicHPF.Location = new System.Drawing.Point(15, 104);
            this.labelReverbMusicHPF.Name = "labelReverbMusicHPF";
            this.labelReverbMusicHPF.Size = new System.Drawing.Size(101, 12);
            this.labelReverbMusicHPF.TabIndex = 0;
            this.labelReverbMusicHPF.Text = "Reverb Music HPF";
            // 
            // labelReverbBassDamp
            // 
            this.labelReverbBassDamp.AutoSize = true;
            this.labelReverbBassDamp.Location = new System.Drawing.Point(15, 196);
            this.labelReverbBassDamp.Name = "labelReverbBassDamp";
            this.labelReverbBassDamp.Size = new System.Drawing.Size(101, 12);
            this.labelReverbBassDamp.TabIndex = 8;
            this.labelReverbBassDamp.Text = "Reverb Bass Damp";
            // 
            // labelReverbMusicLPF
            // 
            this.labelReverbMusicLPF.AutoSize = true;
            this.labelReverbMusicLPF.Location = new System.Drawing.Point(15, 130);
            this.labelReverbMusicLPF.Name = "labelReverbMusicLPF";
            this.labelReverbMusicLPF.Size = new System.Drawing.Size(101, 12);
            this.labelReverbMusicLPF.TabIndex = 0;
            this.labelReverbMusicLPF.Text = "Reverb Music LPF";
            // 
            // labelReverbPreDelay
            // 
            this.labelReverbPreDelay.AutoSize = true;
            this.labelReverbPreDelay.Location = new System.Drawing.Point(15, 155);
            this.labelReverbPreDelay.Name = "labelReverbPreDelay";
            this.labelReverbPreDelay.Size = new System.Drawing.Size(101, 12);
            this.labelReverbPreDelay.TabIndex = 0;
            this.labelReverbPreDelay.Text = "Reverb Pre Delay";
            // 
            // lmSliderTime3
            // 
            this.lmSliderTime3.currIndex = 0;
            this.lmSliderTime3.Location = new System.Drawing.Point(149, 151);
            this.lmSliderTime3.Name = "lmSliderTime3";
            this.lmSliderTime3.Size = new System.Drawing.Size(218, 18);
            this.lmSliderTime3.TabIndex = 5;
            this.lmSliderTime3.value = 0;
            // 
            // labelReverbTime
            // 
            this.labelReverbTime.AutoSize = true;
            this.labelReverbTime.Location = new System.Drawing.Point(15, 176);
            this.labelReverbTime.Name = "labelReverbTime";
            this.labelReverbTime.Size = new System.Drawing.Size(71, 12);
            this.labelReverbTime.TabIndex = 0;
            this.labelReverbTime.Text = "Reverb Time";
            // 
            // lmSliderFreq4
            // 
            this.lmSliderFreq4.currIndex = -1;
            this.lmSliderFreq4.Location = new System.Drawing.Point(149, 71);
            this.lmSliderFreq4.Name = "lmSliderFreq4";
            this.lmSliderFreq4.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq4.TabIndex = 4;
            // 
            // labelReverbTrebleDamp
            // 
            this.labelReverbTrebleDamp.AutoSize = true;
            this.labelReverbTrebleDamp.Location = new System.Drawing.Point(15, 216);
            this.labelReverbTrebleDamp.Name = "labelReverbTrebleDamp";
            this.labelReverbTrebleDamp.Size = new System.Drawing.Size(113, 12);
            this.labelReverbTrebleDamp.TabIndex = 0;
            this.labelReverbTrebleDamp.Text = "Reverb Treble Damp";
            // 
            // lmSliderFreq3
            // 
            this.lmSliderFreq3.currIndex = -1;
            this.lmSliderFreq3.Location = new System.Drawing.Point(149, 45);
            this.lmSliderFreq3.Name = "lmSliderFreq3";
            this.lmSliderFreq3.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq3.TabIndex = 3;
            // 
            // lmSliderPNP3
            // 
            this.lmSliderPNP3.Location = new System.Drawing.Point(149, 7);
            this.lmSliderPNP3.Name = "lmSliderPNP3";
            this.lmSliderPNP3.phase = false;
            this.lmSliderPNP3.Size = new System.Drawing.Size(227, 18);
            this.lmSliderPNP3.TabIndex = 1;
            this.lmSliderPNP3.value = 0;
            // 
            // lmSliderPNP5
            // 
            this.lmSliderPNP5.Location = new System.Drawing.Point(149, 235);
            this.lmSliderPNP5.Name = "lmSliderPNP5";
            this.lmSliderPNP5.phase = false;
            this.lmSliderPNP5.Size = new System.Drawing.Size(227, 18);
            this.lmSliderPNP5.TabIndex = 2;
            this.lmSliderPNP5.value = 0;
            // 
            // lmSliderPNP4
            // 
            this.lmSliderPNP4.Location = new System.Drawing.Point(149, 27);
            this.lmSliderPNP4.Name = "lmSliderPNP4";
            this.lmSliderPNP4.phase = false;
            this.lmSliderPNP4.Size = new System.Drawing.Size(227, 18);
            this.lmSliderPNP4.TabIndex = 2;
            this.lmSliderPNP4.value = 0;
            // 
            // panelEcho
            // 
            this.panelEcho.borderVisibleRight = true;
            this.panelEcho.Controls.Add(this.lmSliderP3);
            this.panelEcho.Controls.Add(this.labelMICEchoLevel);
            this.panelEcho.Controls.Add(this.lmSliderP2);
            this.panelEcho.Controls.Add(this.labelMICEchoDirectLevel);
            this.panelEcho.Controls.Add(this.lmSliderP1);
            this.panelEcho.Controls.Add(this.labelEchoHPF);
            this.panelEcho.Controls.Add(this.lmSliderTime2);
            this.panelEcho.Controls.Add(this.labelEchoLPF);
            this.panelEcho.Controls.Add(this.lmSliderTime1);
            this.panelEcho.Controls.Add(this.labelEchoPreDelay);
            this.panelEcho.Controls.Add(this.lmSliderFreq2);
            this.panelEcho.Controls.Add(this.labelEchoDelayTime);
            this.panelEcho.Controls.Add(this.lmSliderFreq1);
            this.panelEcho.Controls.Add(this.labelEchoRepeat);
            this.panelEcho.Controls.Add(this.lmSliderPNP2);
            this.panelEcho.Controls.Add(this.labelEchoRCHPreDelay);
            this.panelEcho.Controls.Add(this.lmSliderPNP1);
            this.panelEcho.Controls.Add(this.labelEchoRCHDelayTime);
            this.panelEcho.isShowLabel = false;
            this.panelEcho.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEcho.Location = new System.Drawing.Point(455, 0);
            this.panelEcho.Name = "panelEcho";
            this.panelEcho.Size = new System.Drawing.Size(400, 259);
            this.panelEcho.TabIndex = 13;
            // 
            // lmSliderP3
            // 
            this.lmSliderP3.currIndex = 0;
            this.lmSliderP3.Location = new System.Drawing.Point(156, 201);
            this.lmSliderP3.Name = "lmSliderP3";
            this.lmSliderP3.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP3.TabIndex = 7;
            this.lmSliderP3.value = 0;
            // 
            // labelMICEchoLevel
            // 
            this.labelMICEchoLevel.AutoSize = true;
            this.labelMICEchoLevel.Location = new System.Drawing.Point(8, 15);
            this.labelMICEchoLevel.Name = "labelMICEchoLevel";
            this.labelMICEchoLevel.Size = new System.Drawing.Size(89, 12);
            this.labelMICEchoLevel.TabIndex = 0;
            this.labelMICEchoLevel.Text = "MIC Echo Level";
            // 
            // lmSliderP2
            // 
            this.lmSliderP2.currIndex = 0;
            this.lmSliderP2.Location = new System.Drawing.Point(156, 178);
            this.lmSliderP2.Name = "lmSliderP2";
            this.lmSliderP2.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP2.TabIndex = 7;
            this.lmSliderP2.value = 0;
            // 
            // labelMICEchoDirectLevel
            // 
            this.labelMICEchoDirectLevel.AutoSize = true;
            this.labelMICEchoDirectLevel.Location = new System.Drawing.Point(8, 34);
            this.labelMICEchoDirectLevel.Name = "labelMICEchoDirectLevel";
            this.labelMICEchoDirectLevel.Size = new System.Drawing.Size(101, 12);
            this.labelMICEchoDirectLevel.TabIndex = 0;
            this.labelMICEchoDirectLevel.Text = "MIC Direct Level";
            // 
            // lmSliderP1
            // 
            this.lmSliderP1.currIndex = 0;
            this.lmSliderP1.Location = new System.Drawing.Point(156, 155);
            this.lmSliderP1.Name = "lmSliderP1";
            this.lmSliderP1.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP1.TabIndex = 7;
            this.lmSliderP1.value = 0;
            // 
            // labelEchoHPF
            // 
            this.labelEchoHPF.AutoSize = true;
            this.labelEchoHPF.Location = new System.Drawing.Point(8, 60);
            this.labelEchoHPF.Name = "labelEchoHPF";
            this.labelEchoHPF.Size = new System.Drawing.Size(53, 12);
            this.labelEchoHPF.TabIndex = 0;
            this.labelEchoHPF.Text = "Echo HPF";
            // 
            // lmSliderTime2
            // 
            this.lmSliderTime2.currIndex = 0;
            this.lmSliderTime2.Location = new System.Drawing.Point(156, 132);
            this.lmSliderTime2.Name = "lmSliderTime2";
            this.lmSliderTime2.Size = new System.Drawing.Size(216, 18);
            this.lmSliderTime2.TabIndex = 6;
            this.lmSliderTime2.value = 0;
            // 
            // labelEchoLPF
            // 
            this.labelEchoLPF.AutoSize = true;
            this.labelEchoLPF.Location = new System.Drawing.Point(8, 87);
            this.labelEchoLPF.Name = "labelEchoLPF";
            this.labelEchoLPF.Size = new System.Drawing.Size(53, 12);
            this.labelEchoLPF.TabIndex = 0;
            this.labelEchoLPF.Text = "Echo LPF";
            // 
            // lmSliderTime1
            // 
            this.lmSliderTime1.currIndex = 0;
            this.lmSliderTime1.Location = new System.Drawing.Point(156, 109);
            this.lmSliderTime1.Name = "lmSliderTime1";
            this.lmSliderTime1.Size = new System.Drawing.Size(216, 18);
            this.lmSliderTime1.TabIndex = 5;
            this.lmSliderTime1.value = 0;
            // 
            // labelEchoPreDelay
            // 
            this.labelEchoPreDelay.AutoSize = true;
            this.labelEchoPreDelay.Location = new System.Drawing.Point(8, 112);
            this.labelEchoPreDelay.Name = "labelEchoPreDelay";
            this.labelEchoPreDelay.Size = new System.Drawing.Size(89, 12);
            this.labelEchoPreDelay.TabIndex = 0;
            this.labelEchoPreDelay.Text = "Echo Pre Delay";
            // 
            // lmSliderFreq2
            // 
            this.lmSliderFreq2.currIndex = -1;
            this.lmSliderFreq2.Location = new System.Drawing.Point(156, 81);
            this.lmSliderFreq2.Name = "lmSliderFreq2";
            this.lmSliderFreq2.Size = new System.Drawing.Size(235, 26);
            this.lmSliderFreq2.TabIndex = 4;
            // 
            // labelEchoDelayTime
            // 
            this.labelEchoDelayTime.AutoSize = true;
            this.labelEchoDelayTime.Location = new System.Drawing.Point(8, 136);
            this.labelEchoDelayTime.Name = "labelEchoDelayTime";
            this.labelEchoDelayTime.Size = new System.Drawing.Size(95, 12);
            this.labelEchoDelayTime.TabIndex = 0;
            this.labelEchoDelayTime.Text = "Echo Delay Time";
            // 
            // lmSliderFreq1
            // 
            this.lmSliderFreq1.currIndex = -1;
            this.lmSliderFreq1.Location = new System.Drawing.Point(156, 53);
            this.lmSliderFreq1.Name = "lmSliderFreq1";
            this.lmSliderFreq1.Size = new System.Drawing.Size(235, 26);
            this.lmSliderFreq1.TabIndex = 3;
            // 
            // labelEchoRepeat
            // 
            this.labelEchoRepeat.AutoSize = true;
            this.labelEchoRepeat.Location = new System.Drawing.Point(8, 159);
            this.labelEchoRepeat.Name = "labelEchoRepeat";
            this.labelEchoRepeat.Size = new System.Drawing.Size(71, 12);
            this.labelEchoRepeat.TabIndex = 0;
            this.labelEchoRepeat.Text = "Echo Repeat";
            // 
            // lmSliderPNP2
            // 
            this.lmSliderPNP2.Location = new System.Drawing.Point(156, 31);
            this.lmSliderPNP2.Name = "lmSliderPNP2";
            this.lmSliderPNP2.phase = false;
            this.lmSliderPNP2.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP2.TabIndex = 2;
            this.lmSliderPNP2.value = 0;
            // 
            // labelEchoRCHPreDelay
            // 
            this.labelEchoRCHPreDelay.AutoSize = true;
            this.labelEchoRCHPreDelay.Location = new System.Drawing.Point(8, 181);
            this.labelEchoRCHPreDelay.Name = "labelEchoRCHPreDelay";
            this.labelEchoRCHPreDelay.Size = new System.Drawing.Size(119, 12);
            this.labelEchoRCHPreDelay.TabIndex = 0;
            this.labelEchoRCHPreDelay.Text = "Echo R CH Pre Delay";
            // 
            // lmSliderPNP1
            // 
            this.lmSliderPNP1.Location = new System.Drawing.Point(156, 9);
            this.lmSliderPNP1.Name = "lmSliderPNP1";
            this.lmSliderPNP1.phase = false;
            this.lmSliderPNP1.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP1.TabIndex = 1;
            this.lmSliderPNP1.value = 0;
            this.lmSliderPNP1.Load += new System.EventHandler(this.lmSliderPNP1_Load);
            // 
            // labelEchoRCHDelayTime
            // 
            this.labelEchoRCHDelayTime.AutoSize = true;
            this.labelEchoRCHDelayTime.Location = new System.Drawing.Point(8, 203);
            this.labelEchoRCHDelayTime.Name = "labelEchoRCHDelayTime";
            this.labelEchoRCHDelayTime.Size = new System.Drawing.Size(125, 12);
            this.labelEchoRCHDelayTime.TabIndex = 0;
            this.labelEchoRCHDelayTime.Text = "Echo R CH Delay Time";
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(448, 261);
            this.panelEQs.TabIndex = 12;
            this.panelEQs.Text = "5段回声EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Location = new System.Drawing.Point(5, 5);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(89, 12);
            this.labelEQBand.TabIndex = 3;
            this.labelEQBand.Text = "5 band Echo EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(11, 21);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(64, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // FormEffect
            // 
            this.activeEQIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 258);
            this.Controls.Add(this.panelReverb);
            this.Controls.Add(this.panelEcho);
            this.Controls.Add(this.panelEQs);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormEffect";
            this.Text = "FormEffect";
            this.Load += new System.EventHandler(this.FormEffect_Load);
            this.panelReverb.ResumeLayout(false);
            this.panelReverb.PerformLayout();
            this.panelEcho.ResumeLayout(false);
            this.panelEcho.PerformLayout();
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelEchoRCHDelayTime;
        private System.Windows.Forms.Label labelEchoRCHPreDelay;
        private System.Windows.Forms.Label labelEchoRepeat;
        private System.Windows.Forms.Label labelEchoDelayTime;
        private System.Windows.Forms.Label labelEchoPreDelay;
        private System.Windows.Forms.Label labelEchoLPF;
        private System.Windows.Forms.Label labelEchoHPF;
        private System.Windows.Forms.Label labelMICEchoDirectLevel;
        private System.Windows.Forms.Label labelMICEchoLevel;
        private renbeRen.solvaTor.lmSliderPNP lmSliderPNP1;
        private renbeRen.solvaTor.lmSliderPNP lmSliderPNP2;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq1;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq2;
        private renbeRen.solvaTor.lmSliderTime lmSliderTime1;
        private renbeRen.solvaTor.lmSliderTime lmSliderTime2;
        private renbeRen.solvaTor.lmSliderP lmSliderP3;
        private renbeRen.solvaTor.lmSliderP lmSliderP2;
        private renbeRen.solvaTor.lmSliderP lmSliderP1;
        private System.Windows.Forms.Label labelMusic2Reverb;
        private System.Windows.Forms.Label labelReverbBassDamp;
        private renbeRen.solvaTor.lmSliderTime lmSliderTime3;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq4;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq3;
        private renbeRen.solvaTor.lmSliderPNP lmSliderPNP4;
        private renbeRen.solvaTor.lmSliderPNP lmSliderPNP3;
        private System.Windows.Forms.Label labelReverbTrebleDamp;
        private System.Windows.Forms.Label labelReverbTime;
        private System.Windows.Forms.Label labelReverbPreDelay;
        private System.Windows.Forms.Label labelReverbMusicLPF;
        private System.Windows.Forms.Label labelReverbMusicHPF;
        private System.Windows.Forms.Label labelReverbMICLPF;
        private System.Windows.Forms.Label labelReverbMICHPF;
        private System.Windows.Forms.Label labelMICReverbDirectLevel;
        private System.Windows.Forms.Label labelMICReverbLevel;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq6;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq5;
        private renbeRen.solvaTor.lmSliderPNP lmSliderPNP5;
        private renbeRen.solvaTor.lmEQParamLabel lmEQParamLabel;
        private renbeRen.solvaTor.lmSliderDamp lmSliderDamp2;
        private renbeRen.solvaTor.lmSliderDamp lmSliderDamp1;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelEQs;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelEcho;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelReverb;
        private System.Windows.Forms.Label labelEQBand;
        /// <summary>
        /// This field's type is DelayTime, not lmSliderTime as for the other time sliders; the
        /// constructor gives it ReverbDelayStep and MaxReverbTime.
        /// </summary>
        private renbeRen.solvaTor.DelayTime lmSliderTime4;

        #endregion
    }
}
