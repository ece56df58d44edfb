/*
 * Settings dialog that drives the shared analyzer singleton. It covers devices and format, FFT
 * size, window, scale, display maps, magnitude offset, delay, test-signal output and reference
 * traces, writing choices into the static AudioAnalysis.audioParam and saving through lmConfig.
 * Load fills the controls first and attaches the switch, mode, trace and combo handlers
 * afterwards, so filling those controls does not restart capture. Most capture-affecting changes
 * go through TryStart, which suspends the analyzer, rebuilds audioParam from the controls and
 * resumes. Closing only hides the form unless ForceClose is used. Level, delay-progress and
 * delay-result callbacks are marshalled onto the UI thread with BeginInvoke.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System;
using renbeRen.solvaTor;

namespace renbeRen.AudioAnalysis
{
    public partial class FormAudioAnalysisSetting : Form
    {
        /// <summary>
        /// Slider units per dB of magnitude offset: the integer slider value divided by 10 gives
        /// one decimal place, e.g. slider 125 gives 12.5 dB, and the range -360..360 gives
        /// -36.0..+36.0 dB.
        /// </summary>
        private const int MagOffsetScale = 10;
        /// <summary>
        /// Default generator level in dB, used as an offset from the last entry of the -96..0 dB
        /// list: 97 - 1 + (-15) = index 81, which is "-15dB".
        /// </summary>
        private const int DefOutputSignalLevel = -15;

        /// <summary>
        /// Shared analyzer state; the form both reads it to fill controls and writes into it on
        /// every change.
        /// </summary>
        private AudioAnalysis audioAnalysis = AudioAnalysis.GetInstance();
        /// <summary>
        /// Localized string table used for window names, signal names, captions and messages.
        /// </summary>
        private renleTec.lmResource resource = renleTec.lmResource.GetInstance();

        /// <summary>
        /// EQ panel passed in by the owner; only its displayMode is changed, by UpdateEQPanelMode.
        /// </summary>
        private renbeRen.solvaTor.lmEQPanel EQPanel;

        public FormAudioAnalysisSetting(renbeRen.solvaTor.lmEQPanel panel)
        {
            // The theme color is set before InitializeComponent, so the designer-built child
            // controls are created on the themed form.
            BackColor = renbeRen.solvaTor.SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();

            EQPanel = panel;
            // Copies the analyzer's current mode into the reference-trace object so the trace
            // groups start in the same mode as the analyzer.
            audioAnalysis._display.refTrace.rtaMode = audioAnalysis.rtaMode;
        }

        /// <summary>
        /// Order matters: InitUI fills controls from audioParam, RegisterEvents then attaches the
        /// switch, mode, trace and combo handlers, and UpdateUI syncs with an analyzer that may
        /// already be running. The designer-wired handlers (accuracy, graph maps, sliders, level,
        /// output) are live during InitUI.
        /// </summary>
        private void FormAudioAnalysisSetting_Load(object sender, EventArgs e)
        {
            InitUI();
            RegisterEvents();

            UpdateUI();
        }

        private void FormAudioAnalysisSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is hidden and the close is cancelled, so the same instance, with its
            // control state, is reused by the next ShowSetting.
            Visible = false;

            if (!isForceClose)
                e.Cancel = true;
        }

        /// <summary>
        /// Set only by ForceClose and never cleared; once set, the next close really disposes the
        /// form.
        /// </summary>
        private bool isForceClose;
        public void ForceClose()
        {
            isForceClose = true;
            Close();
        }

        private void UpdateUI()
        {
            // Only the running case needs syncing; when the analyzer is off, the state InitUI
            // leaves already matches.
            if (audioAnalysis.isON)
                UpdateRTAState(true);
        }

        #region init ui

        private void InitUI()
        {
            // Enabled here, but RefreshInputDevice below disables the switch again when no capture
            // device is found.
            chkRTASwitch.Enabled = true;
            chkBoxPause.Enabled = false;
            // The rdoBox handler is not attached yet, so checking the mode box here does not
            // rebuild the trace panel or touch the EQ panel.
            if (audioAnalysis.rtaMode == RTAMode.Spectrum)
                rdoBoxSpectrum.Checked = true;
            else
                rdoBoxTransfer.Checked = true;

            InitRefTracePanel();

            //device
            RefreshInputDevice();
            // Devices are listed before the sampling rate so that saved device descriptions can be
            // matched against the fresh device lists.
            RefreshOutputDevice();


            // Items are the dictionary keys in enumeration order. sf_index is used as an index
            // into that order, and the selected Text is later looked up in the same dictionary to
            // get the frequency.
            foreach (KeyValuePair<string, int> kv in AudioAnalysis.sampleFreqDict)
                cmbSamplingRate.Items.Add(kv.Key);
            cmbSamplingRate.SelectedIndex = AudioAnalysis.audioParam.sf_index;

            // An sa_index of 0 selects 16 bit and any other value selects 24 bit.
            // rdoAccuracy_CheckedChanged fires here but does nothing, because the RTA switch is
            // still unchecked.
            if (AudioAnalysis.audioParam.sa_index == 0)
                rdo16Bit.Check();
            else
                rdo24Bit.Check();

            //rta param
            //sample size
            cmbSampleSize.Items.Add("32K");
            // The order 32K, 16K, 8K must match GetCurrFFTSizeFromUI and the size_index that
            // TryStart stores back.
            cmbSampleSize.Items.Add("16K");
            cmbSampleSize.Items.Add("8K");
            cmbSampleSize.SelectedIndex = AudioAnalysis.audioParam.size_index;

            //window function
            cmbWindowFunction.Items.Add(resource._strDict["HannWindow"]);
            // TryStart casts SelectedIndex directly to WindowFunction, so this item order must
            // match that enum. LoadLanguage rebuilds or relabels the list in the same order.
            cmbWindowFunction.Items.Add(resource._strDict["HammingWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["RectangleWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["GaussianWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["BlackmanWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["BlackmanHarrisWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["FlatTopWindow"]);
            cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.window_index;

            //scale
            cmbScale.Items.Add("Log");
            // The index is stored as scale_index when the user changes it.
            cmbScale.Items.Add("Octave");
            cmbScale.Items.Add("1/3 Octave");
            cmbScale.Items.Add("1/6 Octave");
            cmbScale.Items.Add("1/12 Octave");
            cmbScale.Items.Add("1/24 Octave");
            cmbScale.SelectedIndex = AudioAnalysis.audioParam.scale_index;


            // A displayMap outside these three cases leaves all three channel boxes unchecked.
            // Each Check raises rdoGraph_CheckedChanged, which writes the map back and saves the
            // config.
            switch (AudioAnalysis.audioParam.displayMap)
            {
                case SpectrumMap.DoubleCh:
                    rdoDoubleCh.Check();
                    break;
                case SpectrumMap.LeftCh:
                    rdoLeftCh.Check();
                    break;
                case SpectrumMap.RightCh:
                    rdoRightCh.Check();
                    break;
            }

            // Slider units are tenths of a dB (see MagOffsetScale).
            lmHSliderMagOffset.Minimum = -360; // -36~36;
            lmHSliderMagOffset.Maximum = 360;
            // The stored float offset times 10 is cast to int, which truncates toward zero: 2.57
            // dB becomes 25, which is 2.5 dB. UpdateTransferMagOffset is then called directly so
            // the text box and _rta get the value even if setting Value raises no event.
            lmHSliderMagOffset.Value = (int)(AudioAnalysis.audioParam.transferMagOffset * MagOffsetScale);
            UpdateTransferMagOffset();

            // As with displayMap, an unmatched value leaves all three response boxes unchecked.
            switch (AudioAnalysis.audioParam.freqRespMap)
            {
                case FreqRespMap.AmpRespAndPhaseResp:
                    rdoAmpAndPhaseResp.Check();
                    break;
                case FreqRespMap.AmpResp:
                    rdoAmpResp.Check();
                    break;
                case FreqRespMap.PhaseResp:
                    rdoPhaseResp.Check();
                    break;
            }

            //dealy
            ResetDelayPanel();
            // The current-delay box shows the buffer's delay, while the slider below starts at 0
            // with a range scaled to the current sampling rate.
            CurrDelayBox.UpdateDelay(audioAnalysis._audioBuffer.Delay);
            lmHSliderDelay.Minimum = 0;
            lmHSliderDelay.Maximum = SliderDelayMax;
            lmHSliderDelay.Value = 0;

            // English placeholders; LoadLanguage replaces them with localized names at the same
            // positions, and the index is cast to SignalType when generating.
            cmbOutputSignal.Items.Add("Pink Noise");
            cmbOutputSignal.Items.Add("Pink Sweep");
            cmbOutputSignal.SelectedIndex = AudioAnalysis.audioParam.output_signal_index;

            // Builds 97 entries, "-96dB" to "0dB". Entry i stands for i - 96 dB, which
            // OutputSignalFromGenerator reverses.
            List<string> str = new List<string>();
            for (int i = -96; i <= 0; i++)
                str.Add(string.Format("{0}dB", i));
            udbSignalLevel.BindingList(str.ToArray());
            // The index is 97 - 1 - 15 = 81, i.e. "-15dB". This fires the designer-wired
            // udbSignalLevel handler, whose ReOutputSignal does nothing unless output is already
            // playing.
            udbSignalLevel.SelectedIndex = (short)(str.Count - 1 + DefOutputSignalLevel);
        }

        /// <summary>
        /// Delay slider maximum: 8192 scaled by the buffer's sampling rate relative to the 48K
        /// constant. At twice that rate the maximum is 16384. Multiplying before dividing keeps the
        /// integer result exact when the rates divide evenly.
        /// </summary>
        public int SliderDelayMax
        {
            get
            {
                return 8192 * audioAnalysis._audioBuffer.Delay.fs / AudioParams.SamplingFrequency_48K;
            }
        }

        #endregion

        #region register event handler

        /// <summary>
        /// Called once from Load, after InitUI, so filling the controls does not trigger these
        /// handlers.
        /// </summary>
        private void RegisterEvents()
        {
            chkRTASwitch.CheckedChanged += new EventHandler<EventArgs>(chkBox_CheckedChanged);
            chkBoxPause.CheckedChanged += new EventHandler<EventArgs>(chkBox_CheckedChanged);

            rdoBoxSpectrum.CheckedChanged += new EventHandler<EventArgs>(rdoBox_CheckedChanged);
            rdoBoxTransfer.CheckedChanged += new EventHandler<EventArgs>(rdoBox_CheckedChanged);

            //trace
            chkBoxRefTrace.CheckedChanged += new EventHandler<EventArgs>(chkBox_CheckedChanged);
            // All five trace groups share the same two handlers; the event args carry which group
            // raised them.
            traceGroupA.GroupShowChangedHandler += GroupShowChanged;
            traceGroupA.GroupCurrIndexChangedHandler += GroupCurrIndexChanged;
            traceGroupB.GroupShowChangedHandler += GroupShowChanged;
            traceGroupB.GroupCurrIndexChangedHandler += GroupCurrIndexChanged;
            traceGroupC.GroupShowChangedHandler += GroupShowChanged;
            traceGroupC.GroupCurrIndexChangedHandler += GroupCurrIndexChanged;
            traceGroupD.GroupShowChangedHandler += GroupShowChanged;
            traceGroupD.GroupCurrIndexChangedHandler += GroupCurrIndexChanged;
            traceGroupE.GroupShowChangedHandler += GroupShowChanged;
            traceGroupE.GroupCurrIndexChangedHandler += GroupCurrIndexChanged;

            RegisterCmbSelectedChangedHandlder();
        }

        /// <summary>
        /// Paired with RemoveCmbSelectedChangedHnalder so LoadLanguage can relabel combo items
        /// without triggering restarts.
        /// </summary>
        private void RegisterCmbSelectedChangedHandlder()
        {
            cmbWaveInDevice.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmbWaveOutDevice.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmbSamplingRate.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmbSampleSize.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmbWindowFunction.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmbScale.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmbOutputSignal.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
        }

        private void RemoveCmbSelectedChangedHnalder()
        {
            // A new delegate instance still removes the earlier one, because delegate equality
            // compares target and method.
            cmbWaveInDevice.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            cmbWaveOutDevice.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            cmbSamplingRate.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            cmbSampleSize.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            cmbWindowFunction.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            cmbScale.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            cmbOutputSignal.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
        }

        #endregion

        #region ref trace

        /// <summary>
        /// Reference-trace state lives on the shared display, so groups and captured traces survive
        /// the form being hidden.
        /// </summary>
        public ReferenceTrace refTrace { get { return audioAnalysis._display.refTrace; } }

        /// <summary>
        /// Forwards to the shared trace object and stores no value of its own.
        /// </summary>
        public bool isShowRefTrace
        {
            get { return audioAnalysis._display.refTrace.isShowRefTrace; }
            set { audioAnalysis._display.refTrace.isShowRefTrace = value; }
        }

        #endregion

        #region display option ui

        public void ShowSetting()
        {
            Visible = true;
            // Language is reapplied on every show, before the form becomes visible through Show.
            LoadLanguage();
            Show();
        }

        public void InitUIFormData()
        {

        }

        public void LoadLanguage()
        {
            string failedMsg = "";
            // A failed load only shows an error box; the rest of the method still relabels the
            // items with the current string table.
            if (!solvaTor.lmMultiLanguage.LoadLanguage(this, out failedMsg))
                MessageBox.Show(failedMsg + Environment.NewLine + renleTec.lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    renleTec.lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The caption is set after LoadLanguage so this string-table value decides the window
            // title.
            Text = resource._strDict["RTAOptionCaption"];

            // Replacing items can change the selection. Detaching first keeps that from reaching
            // cmb_SelectedIndexChanged and restarting capture or output.
            RemoveCmbSelectedChangedHnalder();

            // With anything other than exactly seven items the list is rebuilt and reselected from
            // window_index. Otherwise each entry is relabelled in place, which keeps the current
            // selection.
            if (cmbWindowFunction.Items.Count != 7)
            {
                cmbWindowFunction.Items.Clear();
                cmbWindowFunction.Items.Add(resource._strDict["HannWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["HammingWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["RectangleWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["GaussianWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["BlackmanWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["BlackmanHarrisWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["FlatTopWindow"]);
                cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.window_index;
            }
            else
            {
                cmbWindowFunction.Items[0] = resource._strDict["HannWindow"];
                cmbWindowFunction.Items[1] = resource._strDict["HammingWindow"];
                cmbWindowFunction.Items[2] = resource._strDict["RectangleWindow"];
                cmbWindowFunction.Items[3] = resource._strDict["GaussianWindow"];
                cmbWindowFunction.Items[4] = resource._strDict["BlackmanWindow"];
                cmbWindowFunction.Items[5] = resource._strDict["BlackmanHarrisWindow"];
                cmbWindowFunction.Items[6] = resource._strDict["FlatTopWindow"];
            }

            // Same pattern for the two signal names; only the in-place branch keeps the existing
            // selection.
            if (cmbOutputSignal.Items.Count != 2)
            {
                cmbOutputSignal.Items.Clear();
                cmbOutputSignal.Items.Add(resource._strDict["PinkNoise"]);
                cmbOutputSignal.Items.Add(resource._strDict["PinkSweep"]);
            }
            else
            {
                cmbOutputSignal.Items[0] = resource._strDict["PinkNoise"];
                cmbOutputSignal.Items[1] = resource._strDict["PinkSweep"];
            }

            // Sets the grey placeholder hint shown in the empty trace comment box.
            solvaTor.Win32Utility.SetCueText(txtTraceComment, resource._strDict["TraceComment"]);

            // Reattached only after all relabelling, so user changes are handled again.
            RegisterCmbSelectedChangedHandlder();
        }

        #endregion

        /// <summary>
        /// Localized on/off status strings exposed for the owner's status display.
        /// </summary>
        public string FFTONState { get { return resource._strDict["RTAON"]; } }
        public string FFTOFFState { get { return resource._strDict["RTAOFF"]; } }

        /// <summary>
        /// Reverse lookup from frequency to the display key. The first key with that value wins,
        /// and an unknown frequency gives an empty string.
        /// </summary>
        public string SampleFreq2Str(int sf)
        {
            foreach (KeyValuePair<string, int> kv in AudioAnalysis.sampleFreqDict)
                if (kv.Value == sf) return kv.Key;
            return string.Empty;
        }

        #region interface to framework

        /// <summary>
        /// Static multicast delegate shared by all instances. TryStart and TurnOff invoke it after
        /// state changes, and handlers added here are never removed.
        /// </summary>
        private static UpdateStatusHandler UpdateStatus;

        public static void RegisterUpdateStatusHandler(UpdateStatusHandler handler)
        {
            UpdateStatus += handler;
        }

        #endregion

        #region event handler

        //cmb event
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new input device only matters while the RTA switch is on; then capture restarts on
            // the new device.
            if (sender.Equals(cmbWaveInDevice))
            {
                if (chkRTASwitch.Checked)
                    TryStart();
            }
            else if (sender.Equals(cmbWaveOutDevice))
            {
                // The output device change takes effect only if a signal is playing;
                // ReOutputSignal restarts it on the newly selected device.
                ReOutputSignal();
            }
            else if (sender.Equals(cmbSamplingRate))
            {
                // A rate change restarts the output at the new rate, rescales the delay and
                // slider, then restarts capture if the switch is on.
                ReOutputSignal();
                UpdateDelayWithSamplingRateChanged();

                if (chkRTASwitch.Checked)
                    TryStart();
            }
            else if (sender.Equals(cmbSampleSize))
            {
                // The sweep signal is generated from the FFT size, so a size change also
                // regenerates the output.
                ReOutputSignal();
                if (chkRTASwitch.Checked) TryStart();
            }
            else if (sender.Equals(cmbWindowFunction))
            {
                // The window function only affects analysis, so only capture is restarted.
                if (chkRTASwitch.Checked)
                    TryStart();
            }
            else if (sender.Equals(cmbScale))
            {
                // Scale is written straight into audioParam instead of through TryStart, because
                // it changes only how results are displayed.
                AudioAnalysis.audioParam.scale_index = cmbScale.SelectedIndex;

                // When spectrum reference traces are shown, each visible group with a valid trace
                // is flagged for recompute, then one display pass runs. Otherwise one pass runs
                // only when the analyzer is on but paused.
                if (audioAnalysis._display.refTrace._isShowSpectrum)
                {
                    for (int i = 0; i < refTrace.spGroups.Length; i++)
                    {
                        SpectrumGroupTrace spGroup = refTrace.spGroups[i];
                        if (spGroup.isShow && spGroup.CurrTraceIsValid)
                            spGroup.isNeedtoUpdate = true;
                    }
                    audioAnalysis.RunOnceDisplay();
                }
                else if (audioAnalysis.isON && audioAnalysis.isPause)
                {
                    audioAnalysis.RunOnceDisplay();
                }

                renleTec.lmConfig.GetInstance().SaveToConfigFile();
            }
            else if (sender.Equals(cmbOutputSignal))
            {
                // The index is stored and saved before ReOutputSignal, so a playing signal is
                // regenerated as the newly chosen type.
                AudioAnalysis.audioParam.output_signal_index = cmbOutputSignal.SelectedIndex;
                renleTec.lmConfig.GetInstance().SaveToConfigFile();

                ReOutputSignal();
            }
        }

        private void rdoAccuracy_CheckedChanged(object sender, EventArgs e)
        {
            // Both bit-depth boxes raise this. Only the newly checked one acts, and only while the
            // RTA switch is on; otherwise TryStart reads rdo16Bit when capture next starts.
            renbeRen.solvaTor.Controls.RdoBox rdoBox = sender as renbeRen.solvaTor.Controls.RdoBox;
            if (rdoBox.Checked && chkRTASwitch.Checked)
            {
                if (rdoBox == rdo16Bit)
                    AudioAnalysis.audioParam.samplingAccuracy = AudioParams.SamplingAccuracy_16Bit;
                else if (rdoBox == rdo24Bit)
                    AudioAnalysis.audioParam.samplingAccuracy = AudioParams.SamplingAccuracy_24Bit;
                TryStart();
            }
        }

        //slider ui event
        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            // Both sliders share this handler; the sender picks delay or magnitude offset.
            if (sender.Equals(lmHSliderDelay))
            {
                UpdateDelay();
            }
            else if (sender.Equals(lmHSliderMagOffset))
            {
                UpdateTransferMagOffset();
            }
        }

        /// <summary>
        /// The most recent delay measurement, held until Apply or Decline; null until a measurement
        /// completes.
        /// </summary>
        private Delay currMeasResult;

        //UI
        private void UpdateDelay()
        {
            // Builds a fresh Delay at the buffer's current sampling rate, sets its delay to the
            // slider's currIndex, and pushes it to the buffer and the display box.
            Delay delay = new Delay(audioAnalysis._audioBuffer.Delay.fs);
            delay.delay = lmHSliderDelay.currIndex;
            audioAnalysis._audioBuffer.UpdateDelay(delay);

            CurrDelayBox.UpdateDelay(delay);
        }

        private void UpdateDelayWithSamplingRateChanged()
        {
            // The buffer's existing Delay object is updated in place through UpdateFs, with the
            // rate taken from the newly selected combo text.
            Delay delay = audioAnalysis._audioBuffer.Delay;
            int fs = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            delay.UpdateFs(fs);

            CurrDelayBox.UpdateDelay(delay);

            // The slider range is recomputed after UpdateFs, and the slider is moved to the delay
            // value UpdateFs produced.
            lmHSliderDelay.Maximum = SliderDelayMax;
            lmHSliderDelay.currIndex = (short)delay.delay;
        }

        private void UpdateTransferMagOffset()
        {
            // Slider value / 10 gives dB. Slider -125 shows "-12.5dB" and slider 30 shows
            // "+3.0dB"; zero also gets a plus sign, "+0.0dB".
            audioAnalysis._rta.magOffset = lmHSliderMagOffset.Value / (float)MagOffsetScale;
            string mag = String.Format("{0:0.0}dB", audioAnalysis._rta.magOffset);
            if (audioAnalysis._rta.magOffset >= 0.0f) mag = "+" + mag;
            txtMagOffset.Text = mag;

            // The config is saved only while the analyzer is on, but _rta is updated either way.
            if (audioAnalysis.isON)
                renleTec.lmConfig.GetInstance().SaveToConfigFile();
        }

        /// <summary>
        /// Restart path for capture. It returns whether capture resumed. If no capture device is
        /// selected it returns false after any suspend, leaving a running analyzer suspended and
        /// the pause box untouched.
        /// </summary>
        private bool TryStart()
        {
            if (audioAnalysis.isON)
            {
                // Suspend, sleep, WaitIdle and sleep all run on the UI thread, so the form blocks
                // for at least 130 ms plus the wait while the analyzer stops.
                audioAnalysis.Suspend();
                Thread.Sleep(30);
                audioAnalysis.WaitIdle();
                Thread.Sleep(100);//wait for output signal complete
            }

            CaptureDevice captureDevice = cmbWaveInDevice.SelectedItem as CaptureDevice;
            if (captureDevice == null)
                return false;
            // The rate comes from the combo text through the dictionary, so the text must be one
            // of its keys.
            int sampleFreq = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            WindowFunction winFunc = (WindowFunction)cmbWindowFunction.SelectedIndex;
            // Accuracy is read from the radio boxes, not from audioParam, so a choice made while
            // the switch was off is applied here.
            SamplingAccuracy sampleAccuracy = rdo16Bit.Checked ? SamplingAccuracy.SamplingAccuracy_16Bit : SamplingAccuracy.SamplingAccuracy_24Bit;
            int sampleSize = cmbSampleSize.SelectedIndex;

            AudioAnalysis.audioParam.inputDeviceDescription = captureDevice.description;
            AudioAnalysis.audioParam.samplingFreq = sampleFreq;
            AudioAnalysis.audioParam.windowFunction = winFunc;
            // Converts the enum choice into the AudioParams constant that audioParam and the
            // capture format use.
            AudioAnalysis.audioParam.samplingAccuracy = sampleAccuracy == SamplingAccuracy.SamplingAccuracy_16Bit ? AudioParams.SamplingAccuracy_16Bit : AudioParams.SamplingAccuracy_24Bit;
            AudioAnalysis.audioParam.size_index = sampleSize;

            // The analyzer is told it is receiving a sweep only when output is playing and the
            // configured output type is pink sweep; every other case is Normal.
            if (audioAnalysis._audioOutput.isPlaying &&
                AudioAnalysis.audioParam.output_signal_type == SignalType.PinkSweep)
                AudioAnalysis.audioParam.inputSignal = Signal.Sweep;
            else
                AudioAnalysis.audioParam.inputSignal = Signal.Normal;

            // Parameters are pushed to the analyzer before Resume so the restarted capture uses
            // them.
            audioAnalysis.UpdateParams();

            CaptureFormat captureFormat = new CaptureFormat();
            captureFormat.sampleFreq = sampleFreq;
            captureFormat.sampleAccuracy = AudioAnalysis.audioParam.samplingAccuracy;

            bool isStarted = audioAnalysis.Resume(captureDevice, captureFormat);
            if (isStarted)
            {
                panelCapture.Enabled = true;
                renleTec.lmConfig.GetInstance().SaveToConfigFile();
            }

            // Every restart clears pause, and pause stays usable only if capture started.
            // OutputSignalFromGenerator restores a previous pause afterwards.
            chkBoxPause.Uncheck();
            chkBoxPause.Enabled = isStarted;

            // The status callback runs whether or not the start succeeded.
            if (UpdateStatus != null)
                UpdateStatus();

            return isStarted;
        }

        /// <summary>
        /// Syncs the controls with an external on/off state; it calls neither TryStart nor Suspend
        /// itself.
        /// </summary>
        public void UpdateRTAState(bool isON)
        {
            if (isON)
            {
                chkRTASwitch.Check();
                chkBoxPause.Uncheck();
                chkBoxPause.Enabled = true;
                StartMeasSignalLevel();
                InitDelayPanel();
                // Input devices can't be refreshed while capturing, because refreshing clears and
                // reselects the input combo.
                btnRefreshInputDevice.Enabled = false;

                panelCapture.Enabled = true;
            }
            else
            {
                chkRTASwitch.Uncheck();
                chkBoxPause.Uncheck();
                chkBoxPause.Enabled = false;
                StopMeasSignalLevel();
                ResetDelayPanel();
                btnRefreshInputDevice.Enabled = true;

                panelCapture.Enabled = false;
            }
        }

        //ui event
        private void chkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The RTA switch, pause and reference-trace boxes share this handler.
            renbeRen.solvaTor.Controls.ChkBox chkBox = sender as renbeRen.solvaTor.Controls.ChkBox;
            if (chkBox == chkRTASwitch)
            {
                if (chkBox.Checked)
                    TurnOn();
                else
                    TurnOff();
            }
            else if (chkBox == chkBoxPause)
            {
                Pause();
            }
            else if (chkBox == chkBoxRefTrace)
            {
                // The flag is stored on the shared trace object first, because InitRefTracePanel
                // and UpdateEQPanelMode read it back.
                isShowRefTrace = chkBoxRefTrace.Checked;

                InitRefTracePanel();
                UpdateEQPanelMode();
                if (isShowRefTrace)
                    DoShowRefTrace();
                else
                    DoHideRefTrace();
            }
        }

        private void rdoBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked mode box acts. A mode change rebuilds the trace panel and EQ
            // mode, then shows or hides traces.
            renbeRen.solvaTor.Controls.RdoBox rdoBox = sender as renbeRen.solvaTor.Controls.RdoBox;
            if (rdoBox.Checked)
            {
                if (rdoBox == rdoBoxSpectrum)
                    audioAnalysis.rtaMode = RTAMode.Spectrum;
                else if (rdoBox == rdoBoxTransfer)
                    audioAnalysis.rtaMode = RTAMode.Transfer;

                InitRefTracePanel();
                UpdateEQPanelMode();
                if (isShowRefTrace)
                    DoShowRefTrace();
                else
                    DoHideRefTrace();
            }
        }

        public void TurnOn()
        {
            // TryStart's result is ignored, so the meter, delay panel and locked refresh button
            // are set even if capture failed to start.
            TryStart();
            StartMeasSignalLevel();
            InitDelayPanel();
            btnRefreshInputDevice.Enabled = false;
            UpdateEQPanelMode();
        }

        public void TurnOff()
        {
            // Stops analysis without the sleeps or idle wait TryStart uses.
            audioAnalysis.Suspend();

            StopMeasSignalLevel();
            StopMeasDelay();
            ResetDelayPanel();

            chkBoxPause.Uncheck();
            chkBoxPause.Enabled = false;

            btnRefreshInputDevice.Enabled = true;

            UpdateEQPanelMode();

            // Redraws so reference traces remain visible with the analyzer off.
            if (isShowRefTrace)
                audioAnalysis.DoUpdateDisplay();

            panelCapture.Enabled = false;

            if (UpdateStatus != null)
                UpdateStatus();
        }

        private void Pause()
        {
            // Pause is only a flag on the analyzer; capture is not stopped.
            audioAnalysis.isPause = chkBoxPause.Checked;
        }

        public void UpdateSignalLevelUI(object sender, EventArgs e)
        {
            // Event handler for level updates; the sender carries the stereo level, not the
            // raising object.
            SteroLevel stero = sender as SteroLevel;
            UpdateSignalLevelHandler(stero);
        }

        private delegate void SignalLevelHandler(SteroLevel stero);

        private void UpdateSignalLevelHandler(SteroLevel stero)
        {
            // Called from a non-UI thread, it posts itself to the UI thread with BeginInvoke and
            // returns at once; the posted call takes the direct path.
            if (this.InvokeRequired)
            {
                SignalLevelHandler callback = new SignalLevelHandler(UpdateSignalLevelHandler);
                this.BeginInvoke(callback, new object[] { stero });
                return;
            }

            UpdateSignalLevel(stero);

        }


        private void UpdateSignalLevel(SteroLevel stero)
        {
            signalLevelPanel.UpdateLevel(stero.leftCh, stero.rightCh);
        }

        private void StopMeasSignalLevel()
        {
            // The meter stops accepting level updates while analysis is off.
            signalLevelPanel.DonotUpdateLevel();
        }

        private void StartMeasSignalLevel()
        {
            signalLevelPanel.AllowUpdateLevel();
        }


        private void buttonDelay_Click(object sender, EventArgs e)
        {
            // The measure, apply and decline buttons share this handler.
            if (sender.Equals(buttonDelay))
            {
                StartMeasDelay();
            }
            else if (sender.Equals(buttonApplyMeasResult))
            {
                ApplayMeasDelayResult();
            }
            else if (sender.Equals(buttonDeclineMeasResult))
            {
                DeclineMeasDelayResult();
            }
        }

        private void StartMeasDelay()
        {
            // Measuring needs live capture; with the analyzer off the click is ignored.
            if (!audioAnalysis.isON)
                return;

            // All three buttons stay disabled until CompleteMeasDelay reports a result.
            buttonDelay.Enabled = false;
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            MeasDelayBox.Clear();

            // Progress target is the measurement buffer length, less half the FFT size when it is
            // larger. For example, a length of 65536 with fftSize 32768 gives 65536 - 16384 =
            // 49152.
            int len = audioAnalysis._audioBuffer.measDelayAudioDataBuffer.audioLength;
            if (len > AudioAnalysis.audioParam.fftSize / 2)
                len -= AudioAnalysis.audioParam.fftSize / 2;

            progressBarMeasDelay.Maximum = len;
            progressBarMeasDelay.Value = 0;

            audioAnalysis._audioBuffer.StartRecvDataToMeasDelay();
        }

        private void ApplayMeasDelayResult()
        {
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            progressBarMeasDelay.Value = 0;
            MeasDelayBox.Clear();

            // Applying copies the measured delay into the slider, the audio buffer and the
            // current-delay box. Nothing happens if no result exists yet.
            if (currMeasResult != null)
            {
                // The cast to short assumes the measured delay fits the slider's small range; see
                // SliderDelayMax.
                lmHSliderDelay.currIndex = (short)currMeasResult.delay;
                audioAnalysis._audioBuffer.UpdateDelay(currMeasResult);

                CurrDelayBox.UpdateDelay(currMeasResult);
            }
        }

        private void DeclineMeasDelayResult()
        {
            // Declining only clears the display and buttons; currMeasResult keeps the last
            // measurement.
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            progressBarMeasDelay.Value = 0;
            MeasDelayBox.Clear();
        }

        public void MeasDelayComplete(object sender, EventArgs e)
        {
            // The sender is the measured Delay itself.
            Delay dr = sender as Delay;
            MeasDelayCompleteHandler(dr);
        }

        private delegate void DelayHandler(Delay dr);

        private void MeasDelayCompleteHandler(Delay dr)
        {
            // Same UI-thread marshalling as the level update.
            if (this.InvokeRequired)
            {
                DelayHandler callback = new DelayHandler(MeasDelayCompleteHandler);
                this.BeginInvoke(callback, new object[] { dr });
                return;
            }

            CompleteMeasDelay(dr);
        }

        private void CompleteMeasDelay(Delay delay)
        {
            // A result arriving after the analyzer was turned off is dropped, leaving the panel as
            // ResetDelayPanel set it.
            if (!audioAnalysis.isON)
                return;

            currMeasResult = delay;

            buttonDelay.Enabled = true;
            buttonApplyMeasResult.Enabled = true;
            buttonDeclineMeasResult.Enabled = true;

            MeasDelayBox.UpdateDelay(currMeasResult);
        }

        private void InitDelayPanel()
        {
            // Starts from the reset state and then allows a new measurement.
            ResetDelayPanel();
            buttonDelay.Enabled = true;
        }

        private void ResetDelayPanel()
        {
            buttonDelay.Enabled = false;

            progressBarMeasDelay.Value = 0;

            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            MeasDelayBox.Clear();
        }

        private void StopMeasDelay()
        {

        }

        public void UpdateRecvDataProgressUI(object sender, EventArgs e)
        {
            // The sender is the measurement buffer, whose received length drives the progress bar.
            MeasDelayAudioDataBuffer buffer = sender as MeasDelayAudioDataBuffer;
            UpdateRecvDataProgressHandler(buffer);
        }

        private delegate void RecvDataProgressHandler(MeasDelayAudioDataBuffer buffer);

        private void UpdateRecvDataProgressHandler(MeasDelayAudioDataBuffer buffer)
        {
            if (this.InvokeRequired)
            {
                RecvDataProgressHandler callback = new RecvDataProgressHandler(UpdateRecvDataProgressHandler);
                this.BeginInvoke(callback, new object[] { buffer });
                return;
            }

            UpdateRecvDataProgress(buffer);
        }

        private void UpdateRecvDataProgress(MeasDelayAudioDataBuffer buffer)
        {
            int len = buffer.recvDataLength;
            // Clamped because ProgressBar.Value throws if set above Maximum.
            if (len > progressBarMeasDelay.Maximum) len = progressBarMeasDelay.Maximum;
            progressBarMeasDelay.Value = len;
        }

        private void ReOutputSignal()
        {
            // Acts only while output is playing: it stops, then regenerates with the current
            // device, rate, size, type and level.
            if (audioAnalysis._audioOutput.isPlaying)
            {
                audioAnalysis._audioOutput.StopOutput();
                OutputSignal();
            }
        }

        private void udbSignalLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReOutputSignal();
        }

        private void chkOutputSignal_CheckedChanged(object sender, EventArgs e)
        {
            // Turning output on may fail; OutputSignal then unchecks the box itself.
            if (chkOutputSignal.Checked)
            {
                OutputSignal();
            }
            else
            {
                audioAnalysis._audioOutput.StopOutput();

                // With output stopped, the output device list and window function can be changed
                // again.
                btnRefreshOutputDevice.Enabled = true;
                cmbWindowFunction.Enabled = true;
            }
        }

        private void OutputSignal()
        {
            if (OutputSignalFromGenerator())
            {
                // The window function stays selectable only while pink noise plays; during a sweep
                // it is locked.
                cmbWindowFunction.Enabled = AudioAnalysis.audioParam.output_signal_type == SignalType.PinkNoise;
                // Checking here keeps the box in step when output is restarted by ReOutputSignal,
                // not only when the user clicked it.
                chkOutputSignal.Check();

                btnRefreshOutputDevice.Enabled = false;

                // The chosen device's description is saved so RefreshOutputDevice can reselect it
                // next time.
                OutputDevice device = cmbWaveOutDevice.SelectedItem as OutputDevice;
                if (device != null)
                {
                    AudioAnalysis.audioParam.outputDeviceDescription = device.description;
                    renleTec.lmConfig.GetInstance().SaveToConfigFile();
                }
            }
            else
            {
                cmbWindowFunction.Enabled = true;
                chkOutputSignal.Uncheck();
            }
        }

        private bool OutputSignalFromGenerator()
        {
            OutputDevice device = cmbWaveOutDevice.SelectedItem as OutputDevice;
            int sampleFreq = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            FFTSize sampleSize = GetCurrFFTSizeFromUI();

            if (device != null && audioAnalysis._audioOutput.Init(device, sampleFreq))
            {
                // Reverses the level list: index 81 gives 81 - 96 = -15 dB, index 96 gives 0 dB.
                short level = (short)(udbSignalLevel.currIndex - 96);
                short[] signal = null;
                // The item order (noise, sweep) must match SignalType, since the index is cast
                // directly.
                SignalType sigType = (SignalType)cmbOutputSignal.SelectedIndex;
                if (sigType == SignalType.PinkNoise)
                {
                    // Noise uses a fixed length; the sweep length follows the FFT size chosen in
                    // the UI.
                    signal = SignalGenerator.GenPinkNoiseSignal(SignalGenerator.PinkSignalLength, level);
                }
                else
                {
                    signal = SignalGenerator.GenPinkSweepSignal(sampleSize, level);
                }

                audioAnalysis._audioOutput.OutputSignal(signal);

                //update AEC input signal type
                if (audioAnalysis.isON)
                {
                    // TryStart clears pause, so the previous pause state is saved and restored
                    // after the restart.
                    bool isPause = audioAnalysis.isPause;
                    // The restart lets TryStart set the analyzer's inputSignal (sweep or normal)
                    // for the signal now playing.
                    TryStart();

                    if (isPause)
                    {
                        audioAnalysis.isPause = isPause;
                        chkBoxPause.Check();
                    }
                }

                return true;
            }

            return false;
        }

        private FFTSize GetCurrFFTSizeFromUI()
        {
            // Same order as the size combo; no selection (-1) or any unknown index falls back to
            // 32K.
            switch (cmbSampleSize.SelectedIndex)
            {
                case 0: return FFTSize.FFTSize32K;
                case 1: return FFTSize.FFTSize16K;
                case 2: return FFTSize.FFTSize8K;
                default: return FFTSize.FFTSize32K;
            }
        }

        //device
        private void btnRefreshDevice_Click(object sender, EventArgs e)
        {
            // The two refresh buttons share this handler.
            if (sender.Equals(btnRefreshInputDevice))
            {
                RefreshInputDevice();
            }
            else if (sender.Equals(btnRefreshOutputDevice))
            {
                RefreshOutputDevice();
            }
        }

        private void RefreshInputDevice()
        {
            // Clearing and refilling fires cmb_SelectedIndexChanged once Load has run. This button
            // is disabled while RTA is on, so that handler's restart branch isn't reached from
            // here.
            cmbWaveInDevice.Items.Clear();
            List<CaptureDevice> inputDeviceList = DSAudioIn.GetCaptureDevicesInfo();

            if (inputDeviceList.Count > 0)
            {
                foreach (CaptureDevice device in inputDeviceList)
                {
                    cmbWaveInDevice.Items.Add(device);
                    // Reselects the device whose description matches the saved one; if several
                    // match, the last one is selected.
                    if (device.description == AudioAnalysis.audioParam.inputDeviceDescription)
                        cmbWaveInDevice.SelectedItem = device;
                }

                // Without a match the first device is used.
                if (cmbWaveInDevice.SelectedItem == null)
                    cmbWaveInDevice.SelectedIndex = 0;

                chkRTASwitch.Enabled = true;
            }
            else
                chkRTASwitch.Enabled = false;
        }

        private void RefreshOutputDevice()
        {
            // Same refresh logic for output. The refresh button is disabled while a signal plays,
            // so ReOutputSignal from these selection changes finds nothing playing.
            cmbWaveOutDevice.Items.Clear();
            List<OutputDevice> outputDeviceList = AudioOut.GetOutputDevicesInfo();
            if (outputDeviceList.Count > 0)
            {
                foreach (OutputDevice device in outputDeviceList)
                {
                    cmbWaveOutDevice.Items.Add(device);
                    if (device.description == AudioAnalysis.audioParam.outputDeviceDescription)
                        cmbWaveOutDevice.SelectedItem = device;
                }

                // Without a saved match the first output device is selected.
                if (cmbWaveOutDevice.SelectedItem == null)
                    cmbWaveOutDevice.SelectedIndex = 0;

                chkOutputSignal.Enabled = true;
            }
            else
                chkOutputSignal.Enabled = false;
        }

        //rta graph
        private void rdoGraph_CheckedChanged(object sender, EventArgs e)
        {
            // Six radio boxes in two groups share this handler. Unchecking events are ignored so
            // each change is handled once.
            renbeRen.solvaTor.Controls.RdoBox rdoBox = sender as renbeRen.solvaTor.Controls.RdoBox;
            if (!rdoBox.Checked) return;

            if (rdoBox == rdoDoubleCh)
            {
                AudioAnalysis.audioParam.displayMap = SpectrumMap.DoubleCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.displayMap);
            }
            else if (rdoBox == rdoLeftCh)
            {
                AudioAnalysis.audioParam.displayMap = SpectrumMap.LeftCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.displayMap);
            }
            else if (rdoBox == rdoRightCh)
            {
                AudioAnalysis.audioParam.displayMap = SpectrumMap.RightCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.displayMap);
            }
            else if (rdoBox == rdoAmpAndPhaseResp)
            {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.AmpRespAndPhaseResp;
            }
            else if (rdoBox == rdoAmpResp)
            {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.AmpResp;
            }
            else if (rdoBox == rdoPhaseResp)
            {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.PhaseResp;
            }

            // Channel-map changes need a manual redraw only when paused. Response-map changes are
            // pushed to the analyzer and redrawn when reference traces are shown.
            if (rdoBox == rdoDoubleCh || rdoBox == rdoLeftCh || rdoBox == rdoRightCh)
            {
                if (audioAnalysis.isON && audioAnalysis.isPause)
                    audioAnalysis.DoUpdateDisplay();
            }
            else if (rdoBox == rdoAmpAndPhaseResp || rdoBox == rdoAmpResp || rdoBox == rdoPhaseResp)
            {
                audioAnalysis.UpdateFreqRespMap(AudioAnalysis.audioParam.freqRespMap);
                if (isShowRefTrace)
                    audioAnalysis.DoUpdateDisplay();
            }

            // Saved on every change, including the Check calls made during InitUI.
            renleTec.lmConfig.GetInstance().SaveToConfigFile();
        }

        #region rta ref trace ui

        /// <summary>
        /// Maps a group number to its control; any value outside A–E falls back to group A.
        /// </summary>
        TraceGroup GetGroup(RefTraceGroupNum gn)
        {
            switch (gn)
            {
                case RefTraceGroupNum.GroupA: return traceGroupA;
                case RefTraceGroupNum.GroupB: return traceGroupB;
                case RefTraceGroupNum.GroupC: return traceGroupC;
                case RefTraceGroupNum.GroupD: return traceGroupD;
                case RefTraceGroupNum.GroupE: return traceGroupE;
            }
            return traceGroupA;
        }

        /// <summary>
        /// Resyncs the five group controls and buttons with the shared trace state. Capture and
        /// delete start disabled and are enabled only if a shown group becomes current.
        /// </summary>
        private void InitRefTracePanel()
        {
            chkBoxRefTrace.UpdateCheck(isShowRefTrace);

            traceGroupA.Enabled = isShowRefTrace;
            traceGroupB.Enabled = isShowRefTrace;
            traceGroupC.Enabled = isShowRefTrace;
            traceGroupD.Enabled = isShowRefTrace;
            traceGroupE.Enabled = isShowRefTrace;
            btnCapture.Enabled = false;
            BtnDeleteEnabled = false;

            traceGroupA.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupA));
            traceGroupB.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupB));
            traceGroupC.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupC));
            traceGroupD.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupD));
            traceGroupE.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupE));

            if (isShowRefTrace)
            {
                // Keeps the current group if it is shown. Otherwise the first shown group in
                // all_group order becomes current; if none is shown, both buttons stay disabled.
                if (refTrace.GetCurrGroup().isShow)
                {
                    GetGroup(refTrace.CurrGroup).isActive = true;
                    btnCapture.Enabled = true;
                    if (refTrace.GetCurrGroup().CurrTraceIsValid) BtnDeleteEnabled = true;
                }
                else
                {
                    foreach (RefTraceGroupNum gn in RefTraceBase.all_group)
                    {
                        if (refTrace.GetGroup(gn).isShow)
                        {
                            refTrace.CurrGroup = gn;
                            GetGroup(gn).isActive = true;

                            btnCapture.Enabled = true;
                            if (refTrace.GetGroup(gn).CurrTraceIsValid)
                            {
                                BtnDeleteEnabled = true;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void GroupShowChanged(object sender, EventArgs e)
        {
            ShowChangedEventArgs ee = e as ShowChangedEventArgs;
            // The shared model and the group control are updated together so the active highlight
            // follows visibility.
            refTrace.GetGroup(ee._gn).isShow = ee._isShow;
            GetGroup(ee._gn).isActive = ee._isShow;
            if (ee._isShow)
            {
                // A newly shown group becomes current, and one display pass draws it.
                refTrace.CurrGroup = ee._gn;

                btnCapture.Enabled = true;
                BtnDeleteEnabled = refTrace.GetCurrGroup().CurrTraceIsValid;

                audioAnalysis.RunOnceDisplay();
            }
            else
            {
                btnCapture.Enabled = false;
                BtnDeleteEnabled = false;

                // Hiding a group moves "current" to the first still-shown group, if any, then
                // redraws without the hidden one.
                foreach (RefTraceGroupNum gn in RefTraceBase.all_group)
                {
                    if (refTrace.GetGroup(gn).isShow)
                    {
                        refTrace.CurrGroup = gn;
                        GetGroup(gn).isActive = true;

                        btnCapture.Enabled = true;
                        BtnDeleteEnabled = refTrace.GetGroup(gn).CurrTraceIsValid;
                        break;
                    }
                }

                audioAnalysis.DoUpdateDisplay();
            }
        }

        public void GroupCurrIndexChanged(object sender, EventArgs e)
        {
            GroupCurrIndexChangedEventArgs ee = e as GroupCurrIndexChangedEventArgs;
            // Choosing a slot also shows and activates its group and makes it current.
            GetGroup(ee._gn).isActive = true;
            GetGroup(ee._gn).isShowGroup = true;

            refTrace.CurrGroup = ee._gn;
            refTrace.GetGroup(ee._gn).isShow = true;
            refTrace.GetGroup(ee._gn).currIndex = ee._currIndex;

            btnCapture.Enabled = true;
            BtnDeleteEnabled = refTrace.GetGroup(ee._gn).CurrTraceIsValid;

            // A slot with a valid trace is flagged for recompute and drawn once. An empty slot has
            // its graphic data cleared and the display refreshed.
            if (refTrace.GetGroup(ee._gn).CurrTraceIsValid)
            {
                refTrace.GetGroup(ee._gn).isNeedtoUpdate = true;
                audioAnalysis.RunOnceDisplay();
            }
            else
            {
                refTrace.GetGroup(ee._gn).ClearGraphicData();
                audioAnalysis.DoUpdateDisplay();
            }
        }

        public void buttonTrace_Click(object sender, EventArgs e)
        {
            // Capture and delete share this handler.
            if (sender.Equals(btnCapture))
            {
                CaptureTrace();
            }
            else if (sender.Equals(btnDelete))
            {
                DeleteTrace();
            }
        }

        private void CaptureTrace()
        {
            // Capture happens only when the current group is shown.
            if (audioAnalysis.rtaMode == RTAMode.Spectrum)
            {
                if (refTrace.GetCurrGroup().isShow)
                {
                    // The channel defaults to left and is right when only the right channel is
                    // displayed. With both channels displayed, a dialog asks, and choosing None
                    // cancels the capture.
                    AudioChannel ch = AudioChannel.LeftCh;
                    if (AudioAnalysis.audioParam.displayMap == SpectrumMap.DoubleCh)
                    {
                        FormSelectChannel form = new FormSelectChannel(btnCapture);
                        SelectChannel s = form.ShowDialog();
                        if (s == SelectChannel.LeftCh)
                            ch = AudioChannel.LeftCh;
                        else if (s == SelectChannel.RightCh)
                            ch = AudioChannel.RightCh;
                        else if (s == SelectChannel.None)
                            return;
                    }
                    else if (AudioAnalysis.audioParam.displayMap == SpectrumMap.RightCh)
                        ch = AudioChannel.RightCh;

                    audioAnalysis.CaptureSpectrum(refTrace.CurrGroup, ch);
                    GetGroup(refTrace.CurrGroup).UpdateCurrTrace(true);
                    BtnDeleteEnabled = true;
                }
            }
            else
            {
                //transfer
                if (refTrace.GetCurrGroup().isShow)
                {
                    // Transfer-mode captures need no channel choice.
                    audioAnalysis.CaptureTransfer(refTrace.CurrGroup);
                    GetGroup(refTrace.CurrGroup).UpdateCurrTrace(true);
                    BtnDeleteEnabled = true;
                }
            }
        }

        private void DeleteTrace()
        {
            // Erases only the current slot of the current group, then redraws.
            audioAnalysis.EraseTrace(refTrace.CurrGroup);
            GetGroup(refTrace.CurrGroup).UpdateCurrTrace(false);
            BtnDeleteEnabled = false;
            audioAnalysis.DoUpdateDisplay();
        }

        /// <summary>
        /// Write-only switch that also enables the comment box. Enabling loads the current trace's
        /// comment when the trace is valid; disabling empties the box.
        /// </summary>
        private bool BtnDeleteEnabled
        {
            set
            {
                btnDelete.Enabled = value;

                txtTraceComment.Enabled = value;
                if (value)
                {
                    if (refTrace.GetCurrGroup().GetCurrTrace().isValid)
                        UpdateTraceComment(refTrace.GetCurrGroup().GetCurrTrace().comment);
                }
                else
                    UpdateTraceComment(string.Empty);
            }
        }

        private void UpdateTraceComment(string comment)
        {
            // The handler is detached while the text is set, so loading a comment doesn't write it
            // back into the trace.
            txtTraceComment.TextChanged -= new EventHandler(txtTraceComment_TextChanged);
            txtTraceComment.Text = comment;
            txtTraceComment.TextChanged += new EventHandler(txtTraceComment_TextChanged);
        }

        private void txtTraceComment_TextChanged(object sender, EventArgs e)
        {
            // Typed text is stored only on a valid current trace; otherwise it is discarded.
            if (refTrace.GetCurrGroup().GetCurrTrace().isValid)
                refTrace.GetCurrGroup().GetCurrTrace().comment = txtTraceComment.Text;
        }

        void UpdateEQPanelMode()
        {
            // The EQ panel shows the RTA view for the current mode while the switch is checked or
            // reference traces are shown; otherwise it returns to plain EQ.
            if (audioAnalysis.rtaMode == RTAMode.Spectrum)
            {
                if (chkRTASwitch.Checked || refTrace.isShowRefTrace)
                    EQPanel.displayMode = DisplayMode.RTA_SPECTRUM;
                else
                    EQPanel.displayMode = DisplayMode.EQ;
            }
            else
            {
                if (chkRTASwitch.Checked || refTrace.isShowRefTrace)
                    EQPanel.displayMode = DisplayMode.RTA_TRANSFER;
                else
                    EQPanel.displayMode = DisplayMode.EQ;
            }
        }

        void DoShowRefTrace()
        {
            // While running unpaused, only the trace update flag is set and the running analyzer
            // is left to draw. When off or paused, one display pass is also forced.
            if (audioAnalysis.isON && !audioAnalysis.isPause)
                audioAnalysis.SetUpdateRefTrace();
            else
            {
                audioAnalysis.SetUpdateRefTrace();
                audioAnalysis.RunOnceDisplay();
            }
        }

        void DoHideRefTrace()
        {
            // A full display refresh is enough to stop drawing the hidden traces.
            audioAnalysis.DoUpdateDisplay();
        }
        #endregion

        #endregion
    }
}
