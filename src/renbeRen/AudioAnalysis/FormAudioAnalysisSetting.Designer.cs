using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;

namespace renbeRen.AudioAnalysis
{
    partial class FormAudioAnalysisSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAudioAnalysisSetting));
            this.panelRTASelect = new System.Windows.Forms.Panel();
            this.panelRefTrace = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.txtTraceComment = new System.Windows.Forms.TextBox();
            this.panelCapture = new System.Windows.Forms.Panel();
            this.btnCapture = new renbeRen.solvaTor.Controls.lmButton();
            this.traceGroupC = new TraceGroup();
            this.traceGroupE = new TraceGroup();
            this.traceGroupD = new TraceGroup();
            this.traceGroupA = new TraceGroup();
            this.traceGroupB = new TraceGroup();
            this.chkBoxRefTrace = new ChkBox();
            this.btnDelete = new renbeRen.solvaTor.Controls.lmButton();
            this.chkBoxPause = new ChkBox();
            this.chkRTASwitch = new ChkBox();
            this.rdoBoxTransfer = new RdoBox();
            this.rdoBoxSpectrum = new RdoBox();
            this.panelSignalGenerator = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelSignalLevel = new System.Windows.Forms.Label();
            this.labelSignalType = new System.Windows.Forms.Label();
            this.chkOutputSignal = new ChkBox();
            this.udbSignalLevel = new renbeRen.solvaTor.Controls.UpDownBox();
            this.cmbOutputSignal = new renbeRen.solvaTor.Controls.lmComboBox();
            this.panelLevel = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.signalLevelPanel = new SignalLevelPanel();
            this.labelRightChLevel = new System.Windows.Forms.Label();
            this.labelLeftChLevel = new System.Windows.Forms.Label();
            this.panelDelay = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.CurrDelayBox = new DelayBox();
            this.MeasDelayBox = new DelayBox();
            this.buttonDeclineMeasResult = new renbeRen.solvaTor.Controls.lmButton();
            this.buttonApplyMeasResult = new renbeRen.solvaTor.Controls.lmButton();
            this.buttonDelay = new renbeRen.solvaTor.Controls.lmButton();
            this.progressBarMeasDelay = new System.Windows.Forms.ProgressBar();
            this.labelMeasDelayResult = new System.Windows.Forms.Label();
            this.labelDelay = new System.Windows.Forms.Label();
            this.lmHSliderDelay = new renbeRen.solvaTor.Controls.lmHSlider();
            this.panelRTAParams = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdoPhaseResp = new RdoBox();
            this.rdoAmpAndPhaseResp = new RdoBox();
            this.rdoAmpResp = new RdoBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdoRightCh = new RdoBox();
            this.rdoDoubleCh = new RdoBox();
            this.rdoLeftCh = new RdoBox();
            this.txtMagOffset = new renbeRen.solvaTor.Controls.ROTextBox();
            this.cmbScale = new renbeRen.solvaTor.Controls.lmComboBox();
            this.cmbWindowFunction = new renbeRen.solvaTor.Controls.lmComboBox();
            this.labelScale = new System.Windows.Forms.Label();
            this.labelWindowFunction = new System.Windows.Forms.Label();
            this.cmbSampleSize = new renbeRen.solvaTor.Controls.lmComboBox();
            this.labelSamplingSize = new System.Windows.Forms.Label();
            this.labelFreqResp = new System.Windows.Forms.Label();
            this.labelMagOffset = new System.Windows.Forms.Label();
            this.labelSpectrumGraph = new System.Windows.Forms.Label();
            this.lmHSliderMagOffset = new renbeRen.solvaTor.Controls.lmHSlider();
            this.panelDevice = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnRefreshOutputDevice = new BtnBase();
            this.btnRefreshInputDevice = new BtnBase();
            this.cmbWaveInDevice = new renbeRen.solvaTor.Controls.lmComboBox();
            this.labelWaveIn = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdo24Bit = new RdoBox();
            this.rdo16Bit = new RdoBox();
            this.cmbSamplingRate = new renbeRen.solvaTor.Controls.lmComboBox();
            this.cmbWaveOutDevice = new renbeRen.solvaTor.Controls.lmComboBox();
            this.labelWaveOut = new System.Windows.Forms.Label();
            this.labelSamplingRate = new System.Windows.Forms.Label();
            this.labelSamplingAccuracy = new System.Windows.Forms.Label();
            this.panelRTASelect.SuspendLayout();
            this.panelRefTrace.SuspendLayout();
            this.panelCapture.SuspendLayout();
            this.panelSignalGenerator.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelDelay.SuspendLayout();
            this.panelRTAParams.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRTASelect
            // 
            this.panelRTASelect.Controls.Add(this.rdoBoxTransfer);
            this.panelRTASelect.Controls.Add(this.rdoBoxSpectrum);
            this.panelRTASelect.Location = new System.Drawing.Point(726, 9);
            this.panelRTASelect.Name = "panelRTASelect";
            this.panelRTASelect.Size = new System.Drawing.Size(354, 46);
            this.panelRTASelect.TabIndex = 22;
            // 
            // panelRefTrace
            // 
            this.panelRefTrace.borderVisibleBottom = true;
            this.panelRefTrace.borderVisibleLeft = true;
            this.panelRefTrace.borderVisibleRight = true;
            this.panelRefTrace.borderVisibleTop = true;
            this.panelRefTrace.Controls.Add(this.txtTraceComment);
            this.panelRefTrace.Controls.Add(this.panelCapture);
            this.panelRefTrace.Controls.Add(this.traceGroupC);
            this.panelRefTrace.Controls.Add(this.traceGroupE);
            this.panelRefTrace.Controls.Add(this.traceGroupD);
            this.panelRefTrace.Controls.Add(this.traceGroupA);
            this.panelRefTrace.Controls.Add(this.traceGroupB);
            this.panelRefTrace.Controls.Add(this.chkBoxRefTrace);
            this.panelRefTrace.Controls.Add(this.btnDelete);
            this.panelRefTrace.isShowLabel = true;
            this.panelRefTrace.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelRefTrace.Location = new System.Drawing.Point(15, 399);
            this.panelRefTrace.Name = "panelRefTrace";
            this.panelRefTrace.Size = new System.Drawing.Size(1065, 76);
            this.panelRefTrace.TabIndex = 25;
            this.panelRefTrace.Text = "参考曲线";
            // 
            // txtTraceComment
            // 
            this.txtTraceComment.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTraceComment.Location = new System.Drawing.Point(900, 8);
            this.txtTraceComment.Name = "txtTraceComment";
            this.txtTraceComment.Size = new System.Drawing.Size(155, 23);
            this.txtTraceComment.TabIndex = 19;
            this.txtTraceComment.TextChanged += new System.EventHandler(this.txtTraceComment_TextChanged);
            // 
            // panelCapture
            // 
            this.panelCapture.Controls.Add(this.btnCapture);
            this.panelCapture.Enabled = false;
            this.panelCapture.Location = new System.Drawing.Point(892, 39);
            this.panelCapture.Margin = new System.Windows.Forms.Padding(0);
            this.panelCapture.Name = "panelCapture";
            this.panelCapture.Size = new System.Drawing.Size(87, 28);
            this.panelCapture.TabIndex = 18;
            // 
            // btnCapture
            // 
            this.btnCapture.CornerRadius = 3;
            this.btnCapture.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCapture.Image = null;
            this.btnCapture.Location = new System.Drawing.Point(8, 1);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(74, 26);
            this.btnCapture.TabIndex = 14;
            this.btnCapture.Text = "Capture";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.buttonTrace_Click);
            // 
            // traceGroupC
            // 
            this.traceGroupC.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupC.group = RefTraceGroupNum.GroupC;
            this.traceGroupC.isActive = false;
            this.traceGroupC.isShowGroup = false;
            this.traceGroupC.Location = new System.Drawing.Point(415, 37);
            this.traceGroupC.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupC.Name = "traceGroupC";
            this.traceGroupC.Size = new System.Drawing.Size(153, 36);
            this.traceGroupC.TabIndex = 17;
            // 
            // traceGroupE
            // 
            this.traceGroupE.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupE.group = RefTraceGroupNum.GroupE;
            this.traceGroupE.isActive = false;
            this.traceGroupE.isShowGroup = false;
            this.traceGroupE.Location = new System.Drawing.Point(732, 37);
            this.traceGroupE.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupE.Name = "traceGroupE";
            this.traceGroupE.Size = new System.Drawing.Size(153, 36);
            this.traceGroupE.TabIndex = 16;
            // 
            // traceGroupD
            // 
            this.traceGroupD.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupD.group = RefTraceGroupNum.GroupD;
            this.traceGroupD.isActive = false;
            this.traceGroupD.isShowGroup = false;
            this.traceGroupD.Location = new System.Drawing.Point(574, 37);
            this.traceGroupD.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupD.Name = "traceGroupD";
            this.traceGroupD.Size = new System.Drawing.Size(153, 36);
            this.traceGroupD.TabIndex = 16;
            // 
            // traceGroupA
            // 
            this.traceGroupA.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupA.group = RefTraceGroupNum.GroupA;
            this.traceGroupA.isActive = false;
            this.traceGroupA.isShowGroup = false;
            this.traceGroupA.Location = new System.Drawing.Point(90, 37);
            this.traceGroupA.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupA.Name = "traceGroupA";
            this.traceGroupA.Size = new System.Drawing.Size(153, 36);
            this.traceGroupA.TabIndex = 17;
            // 
            // traceGroupB
            // 
            this.traceGroupB.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupB.group = RefTraceGroupNum.GroupB;
            this.traceGroupB.isActive = false;
            this.traceGroupB.isShowGroup = false;
            this.traceGroupB.Location = new System.Drawing.Point(250, 37);
            this.traceGroupB.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupB.Name = "traceGroupB";
            this.traceGroupB.Size = new System.Drawing.Size(153, 36);
            this.traceGroupB.TabIndex = 16;
            // 
            // chkBoxRefTrace
            // 
            this.chkBoxRefTrace.autoCheck = true;
            this.chkBoxRefTrace.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxRefTrace.Checked = false;
            this.chkBoxRefTrace.checkedBack = renbeRen.Properties.Resources.ref_trace_on;
            this.chkBoxRefTrace.CornerRadius = 16;
            this.chkBoxRefTrace.disabledBack = renbeRen.Properties.Resources.ref_trace_disabled;
            this.chkBoxRefTrace.IgnoreDisabled = false;
            this.chkBoxRefTrace.Location = new System.Drawing.Point(8, 36);
            this.chkBoxRefTrace.Name = "chkBoxRefTrace";
            this.chkBoxRefTrace.Size = new System.Drawing.Size(78, 32);
            this.chkBoxRefTrace.TabIndex = 14;
            this.chkBoxRefTrace.Text = "Trace";
            this.chkBoxRefTrace.textAlign = TextAlign.Middle;
            this.chkBoxRefTrace.uncheckedBack = renbeRen.Properties.Resources.ref_trace_off;
            // 
            // btnDelete
            // 
            this.btnDelete.CornerRadius = 3;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDelete.Image = null;
            this.btnDelete.Location = new System.Drawing.Point(982, 39);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(74, 26);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.buttonTrace_Click);
            // 
            // chkBoxPause
            // 
            this.chkBoxPause.autoCheck = true;
            this.chkBoxPause.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxPause.Checked = false;
            this.chkBoxPause.checkedBack = renbeRen.Properties.Resources.pause_checked;
            this.chkBoxPause.CornerRadius = 20;
            this.chkBoxPause.disabledBack = renbeRen.Properties.Resources.pause_disabled;
            this.chkBoxPause.IgnoreDisabled = false;
            this.chkBoxPause.Location = new System.Drawing.Point(647, 7);
            this.chkBoxPause.Name = "chkBoxPause";
            this.chkBoxPause.Size = new System.Drawing.Size(48, 48);
            this.chkBoxPause.TabIndex = 23;
            this.chkBoxPause.Text = "Pause";
            this.chkBoxPause.textAlign = TextAlign.Middle;
            this.chkBoxPause.uncheckedBack = renbeRen.Properties.Resources.pause_normal;
            // 
            // chkRTASwitch
            // 
            this.chkRTASwitch.autoCheck = true;
            this.chkRTASwitch.BackColor = System.Drawing.Color.Transparent;
            this.chkRTASwitch.Checked = false;
            this.chkRTASwitch.checkedBack = renbeRen.Properties.Resources.power_off;
            this.chkRTASwitch.CornerRadius = 20;
            this.chkRTASwitch.disabledBack = null;
            this.chkRTASwitch.IgnoreDisabled = false;
            this.chkRTASwitch.Location = new System.Drawing.Point(572, 7);
            this.chkRTASwitch.Name = "chkRTASwitch";
            this.chkRTASwitch.Size = new System.Drawing.Size(48, 48);
            this.chkRTASwitch.TabIndex = 23;
            this.chkRTASwitch.Text = "RTA";
            this.chkRTASwitch.textAlign = TextAlign.Middle;
            this.chkRTASwitch.uncheckedBack = renbeRen.Properties.Resources.power_on;
            // 
            // rdoBoxTransfer
            // 
            this.rdoBoxTransfer.autoCheck = true;
            this.rdoBoxTransfer.BackColor = System.Drawing.Color.Transparent;
            this.rdoBoxTransfer.Checked = false;
            this.rdoBoxTransfer.checkedBack = renbeRen.Properties.Resources.green_back;
            this.rdoBoxTransfer.CornerRadius = 15;
            this.rdoBoxTransfer.disabledBack = null;
            this.rdoBoxTransfer.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoBoxTransfer.IgnoreDisabled = false;
            this.rdoBoxTransfer.Location = new System.Drawing.Point(184, 6);
            this.rdoBoxTransfer.Name = "rdoBoxTransfer";
            this.rdoBoxTransfer.Size = new System.Drawing.Size(160, 36);
            this.rdoBoxTransfer.TabIndex = 0;
            this.rdoBoxTransfer.Text = "传递函数";
            this.rdoBoxTransfer.textAlign = TextAlign.Middle;
            this.rdoBoxTransfer.uncheckedBack = renbeRen.Properties.Resources.gray_back;
            // 
            // rdoBoxSpectrum
            // 
            this.rdoBoxSpectrum.autoCheck = true;
            this.rdoBoxSpectrum.BackColor = System.Drawing.Color.Transparent;
            this.rdoBoxSpectrum.Checked = false;
            this.rdoBoxSpectrum.checkedBack = renbeRen.Properties.Resources.green_back;
            this.rdoBoxSpectrum.CornerRadius = 15;
            this.rdoBoxSpectrum.disabledBack = null;
            this.rdoBoxSpectrum.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoBoxSpectrum.IgnoreDisabled = false;
            this.rdoBoxSpectrum.Location = new System.Drawing.Point(12, 6);
            this.rdoBoxSpectrum.Name = "rdoBoxSpectrum";
            this.rdoBoxSpectrum.Size = new System.Drawing.Size(160, 36);
            this.rdoBoxSpectrum.TabIndex = 0;
            this.rdoBoxSpectrum.Text = "频谱";
            this.rdoBoxSpectrum.textAlign = TextAlign.Middle;
            this.rdoBoxSpectrum.uncheckedBack = renbeRen.Properties.Resources.gray_back;
            // 
            // panelSignalGenerator
            // 
            this.panelSignalGenerator.borderVisibleBottom = true;
            this.panelSignalGenerator.borderVisibleLeft = true;
            this.panelSignalGenerator.borderVisibleRight = true;
            this.panelSignalGenerator.borderVisibleTop = true;
            this.panelSignalGenerator.Controls.Add(this.labelSignalLevel);
            this.panelSignalGenerator.Controls.Add(this.labelSignalType);
            this.panelSignalGenerator.Controls.Add(this.chkOutputSignal);
            this.panelSignalGenerator.Controls.Add(this.udbSignalLevel);
            this.panelSignalGenerator.Controls.Add(this.cmbOutputSignal);
            this.panelSignalGenerator.isShowLabel = true;
            this.panelSignalGenerator.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelSignalGenerator.Location = new System.Drawing.Point(557, 310);
            this.panelSignalGenerator.Name = "panelSignalGenerator";
            this.panelSignalGenerator.Size = new System.Drawing.Size(523, 81);
            this.panelSignalGenerator.TabIndex = 21;
            this.panelSignalGenerator.Text = "信号发生器";
            // 
            // labelSignalLevel
            // 
            this.labelSignalLevel.AutoSize = true;
            this.labelSignalLevel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSignalLevel.Location = new System.Drawing.Point(347, 43);
            this.labelSignalLevel.Name = "labelSignalLevel";
            this.labelSignalLevel.Size = new System.Drawing.Size(55, 15);
            this.labelSignalLevel.TabIndex = 15;
            this.labelSignalLevel.Text = "Level:";
            // 
            // labelSignalType
            // 
            this.labelSignalType.AutoSize = true;
            this.labelSignalType.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSignalType.Location = new System.Drawing.Point(128, 43);
            this.labelSignalType.Name = "labelSignalType";
            this.labelSignalType.Size = new System.Drawing.Size(63, 15);
            this.labelSignalType.TabIndex = 15;
            this.labelSignalType.Text = "Signal:";
            // 
            // chkOutputSignal
            // 
            this.chkOutputSignal.autoCheck = true;
            this.chkOutputSignal.BackColor = System.Drawing.Color.Transparent;
            this.chkOutputSignal.Checked = false;
            this.chkOutputSignal.checkedBack = renbeRen.Properties.Resources.on;
            this.chkOutputSignal.CornerRadius = 5;
            this.chkOutputSignal.disabledBack = renbeRen.Properties.Resources.off_disabled;
            this.chkOutputSignal.IgnoreDisabled = false;
            this.chkOutputSignal.Location = new System.Drawing.Point(27, 28);
            this.chkOutputSignal.Name = "chkOutputSignal";
            this.chkOutputSignal.Size = new System.Drawing.Size(88, 40);
            this.chkOutputSignal.TabIndex = 14;
            this.chkOutputSignal.Text = "Output";
            this.chkOutputSignal.textAlign = TextAlign.Middle;
            this.chkOutputSignal.uncheckedBack = renbeRen.Properties.Resources.off;
            this.chkOutputSignal.CheckedChanged += new System.EventHandler<System.EventArgs>(this.chkOutputSignal_CheckedChanged);
            // 
            // udbSignalLevel
            // 
            this.udbSignalLevel.BackColor = System.Drawing.Color.White;
            this.udbSignalLevel.currIndex = -1;
            this.udbSignalLevel.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.udbSignalLevel.Location = new System.Drawing.Point(418, 38);
            this.udbSignalLevel.Name = "udbSignalLevel";
            this.udbSignalLevel.SelectedIndex = -1;
            this.udbSignalLevel.Size = new System.Drawing.Size(88, 25);
            this.udbSignalLevel.TabIndex = 11;
            this.udbSignalLevel.SelectedIndexChanged += new System.EventHandler<System.EventArgs>(this.udbSignalLevel_SelectedIndexChanged);
            // 
            // cmbOutputSignal
            // 
            this.cmbOutputSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputSignal.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbOutputSignal.FormattingEnabled = true;
            this.cmbOutputSignal.Location = new System.Drawing.Point(208, 39);
            this.cmbOutputSignal.Name = "cmbOutputSignal";
            this.cmbOutputSignal.Size = new System.Drawing.Size(117, 25);
            this.cmbOutputSignal.TabIndex = 7;
            // 
            // panelLevel
            // 
            this.panelLevel.borderVisibleBottom = true;
            this.panelLevel.borderVisibleLeft = true;
            this.panelLevel.borderVisibleRight = true;
            this.panelLevel.borderVisibleTop = true;
            this.panelLevel.Controls.Add(this.signalLevelPanel);
            this.panelLevel.Controls.Add(this.labelRightChLevel);
            this.panelLevel.Controls.Add(this.labelLeftChLevel);
            this.panelLevel.isShowLabel = true;
            this.panelLevel.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelLevel.Location = new System.Drawing.Point(557, 61);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new System.Drawing.Size(523, 103);
            this.panelLevel.TabIndex = 20;
            this.panelLevel.Text = "信号电平";
            // 
            // signalLevelPanel
            // 
            this.signalLevelPanel.BackColor = System.Drawing.Color.Transparent;
            this.signalLevelPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.signalLevelPanel.Location = new System.Drawing.Point(172, 23);
            this.signalLevelPanel.Margin = new System.Windows.Forms.Padding(2);
            this.signalLevelPanel.Name = "signalLevelPanel";
            this.signalLevelPanel.Size = new System.Drawing.Size(339, 72);
            this.signalLevelPanel.TabIndex = 4;
            // 
            // labelRightChLevel
            // 
            this.labelRightChLevel.AutoSize = true;
            this.labelRightChLevel.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRightChLevel.Location = new System.Drawing.Point(11, 74);
            this.labelRightChLevel.Name = "labelRightChLevel";
            this.labelRightChLevel.Size = new System.Drawing.Size(154, 14);
            this.labelRightChLevel.TabIndex = 3;
            this.labelRightChLevel.Text = "Right Ch(Ref Signal):";
            // 
            // labelLeftChLevel
            // 
            this.labelLeftChLevel.AutoSize = true;
            this.labelLeftChLevel.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelLeftChLevel.Location = new System.Drawing.Point(12, 31);
            this.labelLeftChLevel.Name = "labelLeftChLevel";
            this.labelLeftChLevel.Size = new System.Drawing.Size(154, 14);
            this.labelLeftChLevel.TabIndex = 3;
            this.labelLeftChLevel.Text = "Left Ch(Meas Signal):";
            // 
            // panelDelay
            // 
            this.panelDelay.borderVisibleBottom = true;
            this.panelDelay.borderVisibleLeft = true;
            this.panelDelay.borderVisibleRight = true;
            this.panelDelay.borderVisibleTop = true;
            this.panelDelay.Controls.Add(this.CurrDelayBox);
            this.panelDelay.Controls.Add(this.MeasDelayBox);
            this.panelDelay.Controls.Add(this.buttonDeclineMeasResult);
            this.panelDelay.Controls.Add(this.buttonApplyMeasResult);
            this.panelDelay.Controls.Add(this.buttonDelay);
            this.panelDelay.Controls.Add(this.progressBarMeasDelay);
            this.panelDelay.Controls.Add(this.labelMeasDelayResult);
            this.panelDelay.Controls.Add(this.labelDelay);
            this.panelDelay.Controls.Add(this.lmHSliderDelay);
            this.panelDelay.isShowLabel = true;
            this.panelDelay.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelDelay.Location = new System.Drawing.Point(557, 172);
            this.panelDelay.Name = "panelDelay";
            this.panelDelay.Size = new System.Drawing.Size(523, 125);
            this.panelDelay.TabIndex = 19;
            this.panelDelay.Text = "延时";
            // 
            // CurrDelayBox
            // 
            this.CurrDelayBox.BackColor = System.Drawing.Color.Transparent;
            this.CurrDelayBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CurrDelayBox.Location = new System.Drawing.Point(150, 87);
            this.CurrDelayBox.Name = "CurrDelayBox";
            this.CurrDelayBox.Size = new System.Drawing.Size(175, 28);
            this.CurrDelayBox.TabIndex = 15;
            this.CurrDelayBox.Text = "delayBox1";
            // 
            // MeasDelayBox
            // 
            this.MeasDelayBox.BackColor = System.Drawing.Color.Transparent;
            this.MeasDelayBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MeasDelayBox.Location = new System.Drawing.Point(150, 53);
            this.MeasDelayBox.Name = "MeasDelayBox";
            this.MeasDelayBox.Size = new System.Drawing.Size(175, 28);
            this.MeasDelayBox.TabIndex = 15;
            this.MeasDelayBox.Text = "delayBox1";
            // 
            // buttonDeclineMeasResult
            // 
            this.buttonDeclineMeasResult.CornerRadius = 3;
            this.buttonDeclineMeasResult.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonDeclineMeasResult.Image = null;
            this.buttonDeclineMeasResult.Location = new System.Drawing.Point(427, 54);
            this.buttonDeclineMeasResult.Name = "buttonDeclineMeasResult";
            this.buttonDeclineMeasResult.Size = new System.Drawing.Size(79, 24);
            this.buttonDeclineMeasResult.TabIndex = 14;
            this.buttonDeclineMeasResult.Text = "Decline";
            this.buttonDeclineMeasResult.UseVisualStyleBackColor = true;
            this.buttonDeclineMeasResult.Click += new System.EventHandler(this.buttonDelay_Click);
            // 
            // buttonApplyMeasResult
            // 
            this.buttonApplyMeasResult.CornerRadius = 3;
            this.buttonApplyMeasResult.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonApplyMeasResult.Image = null;
            this.buttonApplyMeasResult.Location = new System.Drawing.Point(342, 54);
            this.buttonApplyMeasResult.Name = "buttonApplyMeasResult";
            this.buttonApplyMeasResult.Size = new System.Drawing.Size(79, 24);
            this.buttonApplyMeasResult.TabIndex = 14;
            this.buttonApplyMeasResult.Text = "Applay";
            this.buttonApplyMeasResult.UseVisualStyleBackColor = true;
            this.buttonApplyMeasResult.Click += new System.EventHandler(this.buttonDelay_Click);
            // 
            // buttonDelay
            // 
            this.buttonDelay.CornerRadius = 3;
            this.buttonDelay.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonDelay.Image = null;
            this.buttonDelay.Location = new System.Drawing.Point(27, 21);
            this.buttonDelay.Name = "buttonDelay";
            this.buttonDelay.Size = new System.Drawing.Size(96, 24);
            this.buttonDelay.TabIndex = 14;
            this.buttonDelay.Text = "Meas Delay";
            this.buttonDelay.UseVisualStyleBackColor = true;
            this.buttonDelay.Click += new System.EventHandler(this.buttonDelay_Click);
            // 
            // progressBarMeasDelay
            // 
            this.progressBarMeasDelay.Location = new System.Drawing.Point(149, 21);
            this.progressBarMeasDelay.MarqueeAnimationSpeed = 0;
            this.progressBarMeasDelay.Name = "progressBarMeasDelay";
            this.progressBarMeasDelay.Size = new System.Drawing.Size(176, 24);
            this.progressBarMeasDelay.TabIndex = 7;
            // 
            // labelMeasDelayResult
            // 
            this.labelMeasDelayResult.AutoSize = true;
            this.labelMeasDelayResult.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelMeasDelayResult.Location = new System.Drawing.Point(46, 66);
            this.labelMeasDelayResult.Name = "labelMeasDelayResult";
            this.labelMeasDelayResult.Size = new System.Drawing.Size(77, 12);
            this.labelMeasDelayResult.TabIndex = 8;
            this.labelMeasDelayResult.Text = "Meas Result:";
            // 
            // labelDelay
            // 
            this.labelDelay.AutoSize = true;
            this.labelDelay.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelDelay.Location = new System.Drawing.Point(82, 94);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(41, 12);
            this.labelDelay.TabIndex = 8;
            this.labelDelay.Text = "Delay:";
            // 
            // lmHSliderDelay
            // 
            this.lmHSliderDelay.BackColor = System.Drawing.Color.Transparent;
            this.lmHSliderDelay.currIndex = 0;
            this.lmHSliderDelay.LargeChange = 1;
            this.lmHSliderDelay.Location = new System.Drawing.Point(337, 94);
            this.lmHSliderDelay.Name = "lmHSliderDelay";
            this.lmHSliderDelay.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSliderDelay.Size = new System.Drawing.Size(173, 16);
            this.lmHSliderDelay.TabIndex = 13;
            this.lmHSliderDelay.TickFrequency = 0;
            this.lmHSliderDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.lmHSliderDelay.Value = 0;
            this.lmHSliderDelay.ValueChanged += new System.EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
            // 
            // panelRTAParams
            // 
            this.panelRTAParams.borderVisibleBottom = true;
            this.panelRTAParams.borderVisibleLeft = true;
            this.panelRTAParams.borderVisibleRight = true;
            this.panelRTAParams.borderVisibleTop = true;
            this.panelRTAParams.Controls.Add(this.panel4);
            this.panelRTAParams.Controls.Add(this.panel3);
            this.panelRTAParams.Controls.Add(this.txtMagOffset);
            this.panelRTAParams.Controls.Add(this.cmbScale);
            this.panelRTAParams.Controls.Add(this.cmbWindowFunction);
            this.panelRTAParams.Controls.Add(this.labelScale);
            this.panelRTAParams.Controls.Add(this.labelWindowFunction);
            this.panelRTAParams.Controls.Add(this.cmbSampleSize);
            this.panelRTAParams.Controls.Add(this.labelSamplingSize);
            this.panelRTAParams.Controls.Add(this.labelFreqResp);
            this.panelRTAParams.Controls.Add(this.labelMagOffset);
            this.panelRTAParams.Controls.Add(this.labelSpectrumGraph);
            this.panelRTAParams.Controls.Add(this.lmHSliderMagOffset);
            this.panelRTAParams.isShowLabel = true;
            this.panelRTAParams.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelRTAParams.Location = new System.Drawing.Point(15, 174);
            this.panelRTAParams.Name = "panelRTAParams";
            this.panelRTAParams.Size = new System.Drawing.Size(529, 217);
            this.panelRTAParams.TabIndex = 18;
            this.panelRTAParams.Text = "实时分析参数";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdoPhaseResp);
            this.panel4.Controls.Add(this.rdoAmpAndPhaseResp);
            this.panel4.Controls.Add(this.rdoAmpResp);
            this.panel4.Location = new System.Drawing.Point(137, 172);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(385, 30);
            this.panel4.TabIndex = 16;
            // 
            // rdoPhaseResp
            // 
            this.rdoPhaseResp.autoCheck = true;
            this.rdoPhaseResp.BackColor = System.Drawing.Color.Transparent;
            this.rdoPhaseResp.Checked = false;
            this.rdoPhaseResp.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdoPhaseResp.CornerRadius = 5;
            this.rdoPhaseResp.disabledBack = null;
            this.rdoPhaseResp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoPhaseResp.IgnoreDisabled = false;
            this.rdoPhaseResp.Location = new System.Drawing.Point(290, 1);
            this.rdoPhaseResp.Name = "rdoPhaseResp";
            this.rdoPhaseResp.Size = new System.Drawing.Size(89, 28);
            this.rdoPhaseResp.TabIndex = 0;
            this.rdoPhaseResp.Text = "Phase Resp";
            this.rdoPhaseResp.textAlign = TextAlign.Middle;
            this.rdoPhaseResp.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdoPhaseResp.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoAmpAndPhaseResp
            // 
            this.rdoAmpAndPhaseResp.autoCheck = true;
            this.rdoAmpAndPhaseResp.BackColor = System.Drawing.Color.Transparent;
            this.rdoAmpAndPhaseResp.Checked = false;
            this.rdoAmpAndPhaseResp.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdoAmpAndPhaseResp.CornerRadius = 5;
            this.rdoAmpAndPhaseResp.disabledBack = null;
            this.rdoAmpAndPhaseResp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoAmpAndPhaseResp.IgnoreDisabled = false;
            this.rdoAmpAndPhaseResp.Location = new System.Drawing.Point(1, 1);
            this.rdoAmpAndPhaseResp.Name = "rdoAmpAndPhaseResp";
            this.rdoAmpAndPhaseResp.Size = new System.Drawing.Size(188, 28);
            this.rdoAmpAndPhaseResp.TabIndex = 0;
            this.rdoAmpAndPhaseResp.Text = "Amp And Phase Resp";
            this.rdoAmpAndPhaseResp.textAlign = TextAlign.Middle;
            this.rdoAmpAndPhaseResp.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdoAmpAndPhaseResp.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoAmpResp
            // 
            this.rdoAmpResp.autoCheck = true;
            this.rdoAmpResp.BackColor = System.Drawing.Color.Transparent;
            this.rdoAmpResp.Checked = false;
            this.rdoAmpResp.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdoAmpResp.CornerRadius = 5;
            this.rdoAmpResp.disabledBack = null;
            this.rdoAmpResp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoAmpResp.IgnoreDisabled = false;
            this.rdoAmpResp.Location = new System.Drawing.Point(195, 1);
            this.rdoAmpResp.Name = "rdoAmpResp";
            this.rdoAmpResp.Size = new System.Drawing.Size(89, 28);
            this.rdoAmpResp.TabIndex = 0;
            this.rdoAmpResp.Text = "Amp Resp";
            this.rdoAmpResp.textAlign = TextAlign.Middle;
            this.rdoAmpResp.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdoAmpResp.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdoRightCh);
            this.panel3.Controls.Add(this.rdoDoubleCh);
            this.panel3.Controls.Add(this.rdoLeftCh);
            this.panel3.Location = new System.Drawing.Point(137, 109);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(385, 30);
            this.panel3.TabIndex = 16;
            // 
            // rdoRightCh
            // 
            this.rdoRightCh.autoCheck = true;
            this.rdoRightCh.BackColor = System.Drawing.Color.Transparent;
            this.rdoRightCh.Checked = false;
            this.rdoRightCh.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdoRightCh.CornerRadius = 5;
            this.rdoRightCh.disabledBack = null;
            this.rdoRightCh.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoRightCh.IgnoreDisabled = false;
            this.rdoRightCh.Location = new System.Drawing.Point(275, 1);
            this.rdoRightCh.Name = "rdoRightCh";
            this.rdoRightCh.Size = new System.Drawing.Size(104, 28);
            this.rdoRightCh.TabIndex = 0;
            this.rdoRightCh.Text = "Right Ch";
            this.rdoRightCh.textAlign = TextAlign.Middle;
            this.rdoRightCh.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdoRightCh.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoDoubleCh
            // 
            this.rdoDoubleCh.autoCheck = true;
            this.rdoDoubleCh.BackColor = System.Drawing.Color.Transparent;
            this.rdoDoubleCh.Checked = false;
            this.rdoDoubleCh.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdoDoubleCh.CornerRadius = 5;
            this.rdoDoubleCh.disabledBack = null;
            this.rdoDoubleCh.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoDoubleCh.IgnoreDisabled = false;
            this.rdoDoubleCh.Location = new System.Drawing.Point(1, 1);
            this.rdoDoubleCh.Name = "rdoDoubleCh";
            this.rdoDoubleCh.Size = new System.Drawing.Size(158, 28);
            this.rdoDoubleCh.TabIndex = 0;
            this.rdoDoubleCh.Text = "Left And Rigth Ch";
            this.rdoDoubleCh.textAlign = TextAlign.Middle;
            this.rdoDoubleCh.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdoDoubleCh.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoLeftCh
            // 
            this.rdoLeftCh.autoCheck = true;
            this.rdoLeftCh.BackColor = System.Drawing.Color.Transparent;
            this.rdoLeftCh.Checked = false;
            this.rdoLeftCh.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdoLeftCh.CornerRadius = 5;
            this.rdoLeftCh.disabledBack = null;
            this.rdoLeftCh.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoLeftCh.IgnoreDisabled = false;
            this.rdoLeftCh.Location = new System.Drawing.Point(165, 1);
            this.rdoLeftCh.Name = "rdoLeftCh";
            this.rdoLeftCh.Size = new System.Drawing.Size(104, 28);
            this.rdoLeftCh.TabIndex = 0;
            this.rdoLeftCh.Text = "Left Ch";
            this.rdoLeftCh.textAlign = TextAlign.Middle;
            this.rdoLeftCh.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdoLeftCh.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // txtMagOffset
            // 
            this.txtMagOffset.BackColor = System.Drawing.Color.White;
            this.txtMagOffset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMagOffset.Location = new System.Drawing.Point(314, 143);
            this.txtMagOffset.Name = "txtMagOffset";
            this.txtMagOffset.Size = new System.Drawing.Size(75, 24);
            this.txtMagOffset.TabIndex = 15;
            // 
            // cmbScale
            // 
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new System.Drawing.Point(138, 79);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(142, 20);
            this.cmbScale.TabIndex = 7;
            // 
            // cmbWindowFunction
            // 
            this.cmbWindowFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWindowFunction.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbWindowFunction.FormattingEnabled = true;
            this.cmbWindowFunction.Location = new System.Drawing.Point(139, 49);
            this.cmbWindowFunction.Name = "cmbWindowFunction";
            this.cmbWindowFunction.Size = new System.Drawing.Size(189, 20);
            this.cmbWindowFunction.TabIndex = 7;
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelScale.Location = new System.Drawing.Point(80, 82);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(49, 14);
            this.labelScale.TabIndex = 3;
            this.labelScale.Text = "Scale:";
            // 
            // labelWindowFunction
            // 
            this.labelWindowFunction.AutoSize = true;
            this.labelWindowFunction.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelWindowFunction.Location = new System.Drawing.Point(10, 53);
            this.labelWindowFunction.Name = "labelWindowFunction";
            this.labelWindowFunction.Size = new System.Drawing.Size(119, 14);
            this.labelWindowFunction.TabIndex = 3;
            this.labelWindowFunction.Text = "Window Function:";
            // 
            // cmbSampleSize
            // 
            this.cmbSampleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleSize.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbSampleSize.FormattingEnabled = true;
            this.cmbSampleSize.Location = new System.Drawing.Point(139, 21);
            this.cmbSampleSize.Name = "cmbSampleSize";
            this.cmbSampleSize.Size = new System.Drawing.Size(99, 20);
            this.cmbSampleSize.TabIndex = 7;
            // 
            // labelSamplingSize
            // 
            this.labelSamplingSize.AutoSize = true;
            this.labelSamplingSize.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSamplingSize.Location = new System.Drawing.Point(59, 25);
            this.labelSamplingSize.Name = "labelSamplingSize";
            this.labelSamplingSize.Size = new System.Drawing.Size(70, 14);
            this.labelSamplingSize.TabIndex = 3;
            this.labelSamplingSize.Text = "FFT Size:";
            // 
            // labelFreqResp
            // 
            this.labelFreqResp.AutoSize = true;
            this.labelFreqResp.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelFreqResp.Location = new System.Drawing.Point(10, 180);
            this.labelFreqResp.Name = "labelFreqResp";
            this.labelFreqResp.Size = new System.Drawing.Size(119, 14);
            this.labelFreqResp.TabIndex = 3;
            this.labelFreqResp.Text = "Freq Resp Graph:";
            // 
            // labelMagOffset
            // 
            this.labelMagOffset.AutoSize = true;
            this.labelMagOffset.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelMagOffset.Location = new System.Drawing.Point(45, 148);
            this.labelMagOffset.Name = "labelMagOffset";
            this.labelMagOffset.Size = new System.Drawing.Size(84, 14);
            this.labelMagOffset.TabIndex = 3;
            this.labelMagOffset.Text = "Amp Offset:";
            // 
            // labelSpectrumGraph
            // 
            this.labelSpectrumGraph.AutoSize = true;
            this.labelSpectrumGraph.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSpectrumGraph.Location = new System.Drawing.Point(17, 117);
            this.labelSpectrumGraph.Name = "labelSpectrumGraph";
            this.labelSpectrumGraph.Size = new System.Drawing.Size(112, 14);
            this.labelSpectrumGraph.TabIndex = 3;
            this.labelSpectrumGraph.Text = "Spectrum Graph:";
            // 
            // lmHSliderMagOffset
            // 
            this.lmHSliderMagOffset.BackColor = System.Drawing.Color.Transparent;
            this.lmHSliderMagOffset.currIndex = 0;
            this.lmHSliderMagOffset.LargeChange = 1;
            this.lmHSliderMagOffset.Location = new System.Drawing.Point(134, 148);
            this.lmHSliderMagOffset.Name = "lmHSliderMagOffset";
            this.lmHSliderMagOffset.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSliderMagOffset.Size = new System.Drawing.Size(173, 16);
            this.lmHSliderMagOffset.TabIndex = 13;
            this.lmHSliderMagOffset.TickFrequency = 0;
            this.lmHSliderMagOffset.TickStyle = System.Windows.Forms.TickStyle.None;
            this.lmHSliderMagOffset.Value = 0;
            this.lmHSliderMagOffset.ValueChanged += new System.EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
            // 
            // panelDevice
            // 
            this.panelDevice.borderVisibleBottom = true;
            this.panelDevice.borderVisibleLeft = true;
            this.panelDevice.borderVisibleRight = true;
            this.panelDevice.borderVisibleTop = true;
            this.panelDevice.Controls.Add(this.btnRefreshOutputDevice);
            this.panelDevice.Controls.Add(this.btnRefreshInputDevice);
            this.panelDevice.Controls.Add(this.cmbWaveInDevice);
            this.panelDevice.Controls.Add(this.labelWaveIn);
            this.panelDevice.Controls.Add(this.panel1);
            this.panelDevice.Controls.Add(this.cmbSamplingRate);
            this.panelDevice.Controls.Add(this.cmbWaveOutDevice);
            this.panelDevice.Controls.Add(this.labelWaveOut);
            this.panelDevice.Controls.Add(this.labelSamplingRate);
            this.panelDevice.Controls.Add(this.labelSamplingAccuracy);
            this.panelDevice.isShowLabel = true;
            this.panelDevice.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelDevice.Location = new System.Drawing.Point(15, 10);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(529, 145);
            this.panelDevice.TabIndex = 17;
            this.panelDevice.Text = "音频输入输出设备";
            // 
            // btnRefreshOutputDevice
            // 
            this.btnRefreshOutputDevice.autoCheck = true;
            this.btnRefreshOutputDevice.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshOutputDevice.Checked = false;
            this.btnRefreshOutputDevice.checkedBack = null;
            this.btnRefreshOutputDevice.CornerRadius = 5;
            this.btnRefreshOutputDevice.disabledBack = renbeRen.Properties.Resources.refresh_disabled;
            this.btnRefreshOutputDevice.IgnoreDisabled = false;
            this.btnRefreshOutputDevice.Location = new System.Drawing.Point(489, 53);
            this.btnRefreshOutputDevice.Name = "btnRefreshOutputDevice";
            this.btnRefreshOutputDevice.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshOutputDevice.TabIndex = 8;
            this.btnRefreshOutputDevice.Text = "↻";
            this.btnRefreshOutputDevice.textAlign = TextAlign.Middle;
            this.btnRefreshOutputDevice.uncheckedBack = renbeRen.Properties.Resources.refresh;
            this.btnRefreshOutputDevice.Click += new System.EventHandler(this.btnRefreshDevice_Click);
            // 
            // btnRefreshInputDevice
            // 
            this.btnRefreshInputDevice.autoCheck = true;
            this.btnRefreshInputDevice.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshInputDevice.Checked = false;
            this.btnRefreshInputDevice.checkedBack = null;
            this.btnRefreshInputDevice.CornerRadius = 5;
            this.btnRefreshInputDevice.disabledBack = renbeRen.Properties.Resources.refresh_disabled;
            this.btnRefreshInputDevice.IgnoreDisabled = false;
            this.btnRefreshInputDevice.Location = new System.Drawing.Point(490, 21);
            this.btnRefreshInputDevice.Name = "btnRefreshInputDevice";
            this.btnRefreshInputDevice.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshInputDevice.TabIndex = 8;
            this.btnRefreshInputDevice.Text = "↻";
            this.btnRefreshInputDevice.textAlign = TextAlign.Middle;
            this.btnRefreshInputDevice.uncheckedBack = renbeRen.Properties.Resources.refresh;
            this.btnRefreshInputDevice.Click += new System.EventHandler(this.btnRefreshDevice_Click);
            // 
            // cmbWaveInDevice
            // 
            this.cmbWaveInDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaveInDevice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbWaveInDevice.FormattingEnabled = true;
            this.cmbWaveInDevice.Location = new System.Drawing.Point(181, 24);
            this.cmbWaveInDevice.Name = "cmbWaveInDevice";
            this.cmbWaveInDevice.Size = new System.Drawing.Size(302, 20);
            this.cmbWaveInDevice.TabIndex = 7;
            // 
            // labelWaveIn
            // 
            this.labelWaveIn.AutoSize = true;
            this.labelWaveIn.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelWaveIn.Location = new System.Drawing.Point(16, 27);
            this.labelWaveIn.Name = "labelWaveIn";
            this.labelWaveIn.Size = new System.Drawing.Size(140, 14);
            this.labelWaveIn.TabIndex = 3;
            this.labelWaveIn.Text = "Audio Input Device:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdo24Bit);
            this.panel1.Controls.Add(this.rdo16Bit);
            this.panel1.Location = new System.Drawing.Point(179, 106);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 30);
            this.panel1.TabIndex = 6;
            // 
            // rdo24Bit
            // 
            this.rdo24Bit.autoCheck = true;
            this.rdo24Bit.BackColor = System.Drawing.Color.Transparent;
            this.rdo24Bit.Checked = false;
            this.rdo24Bit.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdo24Bit.CornerRadius = 5;
            this.rdo24Bit.disabledBack = null;
            this.rdo24Bit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdo24Bit.IgnoreDisabled = false;
            this.rdo24Bit.Location = new System.Drawing.Point(110, 1);
            this.rdo24Bit.Name = "rdo24Bit";
            this.rdo24Bit.Size = new System.Drawing.Size(104, 28);
            this.rdo24Bit.TabIndex = 0;
            this.rdo24Bit.Text = "24 Bit";
            this.rdo24Bit.textAlign = TextAlign.Middle;
            this.rdo24Bit.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdo24Bit.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoAccuracy_CheckedChanged);
            // 
            // rdo16Bit
            // 
            this.rdo16Bit.autoCheck = true;
            this.rdo16Bit.BackColor = System.Drawing.Color.Transparent;
            this.rdo16Bit.Checked = false;
            this.rdo16Bit.checkedBack = renbeRen.Properties.Resources.rdo_back_checked;
            this.rdo16Bit.CornerRadius = 5;
            this.rdo16Bit.disabledBack = null;
            this.rdo16Bit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdo16Bit.IgnoreDisabled = false;
            this.rdo16Bit.Location = new System.Drawing.Point(0, 1);
            this.rdo16Bit.Name = "rdo16Bit";
            this.rdo16Bit.Size = new System.Drawing.Size(104, 28);
            this.rdo16Bit.TabIndex = 0;
            this.rdo16Bit.Text = "16 Bit";
            this.rdo16Bit.textAlign = TextAlign.Middle;
            this.rdo16Bit.uncheckedBack = renbeRen.Properties.Resources.rdo_back_normal;
            this.rdo16Bit.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoAccuracy_CheckedChanged);
            // 
            // cmbSamplingRate
            // 
            this.cmbSamplingRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamplingRate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbSamplingRate.FormattingEnabled = true;
            this.cmbSamplingRate.Location = new System.Drawing.Point(181, 81);
            this.cmbSamplingRate.Name = "cmbSamplingRate";
            this.cmbSamplingRate.Size = new System.Drawing.Size(99, 20);
            this.cmbSamplingRate.TabIndex = 7;
            // 
            // cmbWaveOutDevice
            // 
            this.cmbWaveOutDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaveOutDevice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbWaveOutDevice.FormattingEnabled = true;
            this.cmbWaveOutDevice.Location = new System.Drawing.Point(181, 53);
            this.cmbWaveOutDevice.Name = "cmbWaveOutDevice";
            this.cmbWaveOutDevice.Size = new System.Drawing.Size(302, 20);
            this.cmbWaveOutDevice.TabIndex = 7;
            // 
            // labelWaveOut
            // 
            this.labelWaveOut.AutoSize = true;
            this.labelWaveOut.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelWaveOut.Location = new System.Drawing.Point(9, 55);
            this.labelWaveOut.Name = "labelWaveOut";
            this.labelWaveOut.Size = new System.Drawing.Size(147, 14);
            this.labelWaveOut.TabIndex = 3;
            this.labelWaveOut.Text = "Audio Output Device:";
            // 
            // labelSamplingRate
            // 
            this.labelSamplingRate.AutoSize = true;
            this.labelSamplingRate.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSamplingRate.Location = new System.Drawing.Point(51, 84);
            this.labelSamplingRate.Name = "labelSamplingRate";
            this.labelSamplingRate.Size = new System.Drawing.Size(105, 14);
            this.labelSamplingRate.TabIndex = 3;
            this.labelSamplingRate.Text = "Sampling Rate:";
            // 
            // labelSamplingAccuracy
            // 
            this.labelSamplingAccuracy.AutoSize = true;
            this.labelSamplingAccuracy.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSamplingAccuracy.Location = new System.Drawing.Point(23, 113);
            this.labelSamplingAccuracy.Name = "labelSamplingAccuracy";
            this.labelSamplingAccuracy.Size = new System.Drawing.Size(133, 14);
            this.labelSamplingAccuracy.TabIndex = 3;
            this.labelSamplingAccuracy.Text = "Sampling Accuracy:";
            // 
            // FormAudioAnalysisSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1094, 485);
            this.Controls.Add(this.panelRefTrace);
            this.Controls.Add(this.chkBoxPause);
            this.Controls.Add(this.chkRTASwitch);
            this.Controls.Add(this.panelRTASelect);
            this.Controls.Add(this.panelSignalGenerator);
            this.Controls.Add(this.panelLevel);
            this.Controls.Add(this.panelDelay);
            this.Controls.Add(this.panelRTAParams);
            this.Controls.Add(this.panelDevice);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAudioAnalysisSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Audio RTA Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAudioAnalysisSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormAudioAnalysisSetting_Load);
            this.panelRTASelect.ResumeLayout(false);
            this.panelRefTrace.ResumeLayout(false);
            this.panelRefTrace.PerformLayout();
            this.panelCapture.ResumeLayout(false);
            this.panelSignalGenerator.ResumeLayout(false);
            this.panelSignalGenerator.PerformLayout();
            this.panelLevel.ResumeLayout(false);
            this.panelLevel.PerformLayout();
            this.panelDelay.ResumeLayout(false);
            this.panelDelay.PerformLayout();
            this.panelRTAParams.ResumeLayout(false);
            this.panelRTAParams.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panelDevice.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelSamplingRate;
        private System.Windows.Forms.Label labelWaveIn;
        private System.Windows.Forms.Label labelWindowFunction;
        private System.Windows.Forms.Label labelSpectrumGraph;
        private System.Windows.Forms.Label labelSamplingSize;
        private renbeRen.solvaTor.Controls.lmComboBox cmbWaveInDevice;
        private renbeRen.solvaTor.Controls.lmComboBox cmbWindowFunction;
        private renbeRen.solvaTor.Controls.lmComboBox cmbSampleSize;
        private renbeRen.solvaTor.Controls.lmComboBox cmbSamplingRate;
        private System.Windows.Forms.Label labelSamplingAccuracy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBarMeasDelay;
        private System.Windows.Forms.Label labelMeasDelayResult;
        private System.Windows.Forms.Label labelDelay;
        private System.Windows.Forms.Label labelWaveOut;
        private renbeRen.solvaTor.Controls.lmComboBox cmbWaveOutDevice;
        private renbeRen.solvaTor.Controls.UpDownBox udbSignalLevel;
        private renbeRen.solvaTor.Controls.lmHSlider lmHSliderMagOffset;
        private renbeRen.solvaTor.Controls.lmHSlider lmHSliderDelay;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDevice;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelRTAParams;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDelay;
        private System.Windows.Forms.Label labelFreqResp;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelLevel;
        private System.Windows.Forms.Label labelRightChLevel;
        private System.Windows.Forms.Label labelLeftChLevel;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelSignalGenerator;
        private SignalLevelPanel signalLevelPanel;
        private renbeRen.solvaTor.Controls.lmButton buttonDelay;
        private renbeRen.solvaTor.Controls.lmButton buttonDeclineMeasResult;
        private renbeRen.solvaTor.Controls.lmButton buttonApplyMeasResult;
        private DelayBox MeasDelayBox;
        private DelayBox CurrDelayBox;
        private ChkBox chkOutputSignal;
        private System.Windows.Forms.Label labelSignalType;
        private System.Windows.Forms.Panel panelRTASelect;
        private RdoBox rdoBoxTransfer;
        private RdoBox rdoBoxSpectrum;
        private ChkBox chkRTASwitch;
        private ChkBox chkBoxPause;
        private BtnBase btnRefreshInputDevice;
        private BtnBase btnRefreshOutputDevice;
        private System.Windows.Forms.Label labelMagOffset;
        private renbeRen.solvaTor.Controls.ROTextBox txtMagOffset;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private RdoBox rdoRightCh;
        private RdoBox rdoLeftCh;
        private RdoBox rdoDoubleCh;
        private RdoBox rdoPhaseResp;
        private RdoBox rdoAmpAndPhaseResp;
        private RdoBox rdoAmpResp;
        private RdoBox rdo24Bit;
        private RdoBox rdo16Bit;
        private renbeRen.solvaTor.Controls.lmComboBox cmbScale;
        private System.Windows.Forms.Label labelScale;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelRefTrace;
        private ChkBox chkBoxRefTrace;
        private renbeRen.solvaTor.Controls.lmButton btnDelete;
        private renbeRen.solvaTor.Controls.lmButton btnCapture;
        private TraceGroup traceGroupB;
        private TraceGroup traceGroupA;
        private TraceGroup traceGroupC;
        private TraceGroup traceGroupE;
        private TraceGroup traceGroupD;
        private System.Windows.Forms.Panel panelCapture;
        private renbeRen.solvaTor.Controls.lmComboBox cmbOutputSignal;
        private System.Windows.Forms.Label labelSignalLevel;
        private System.Windows.Forms.TextBox txtTraceComment;
    }
}
