/*
 * Edits one microphone module taken from the shared `lmModules` instance: its EQ bands, its
 * high-pass frequency, its frequency-shift step and four dynamics values (threshold, attack,
 * release, ratio). User edits flow from the controls through `MICValueChanged` into `micModule`
 * fields, and EQ changes reach the device through `commSvc.UpdateModuleEQ`. The other direction
 * runs through `UpdateMIC`, which copies module values back into the controls with the change
 * handlers detached so the copy is not written back. `SwitchGroup` and `InitUIFormData` re-read
 * the whole module after it changes under the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renleTec;
using lmEQ;
using norviNo;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;

namespace renbeRen
{
    public partial class FormMIC : lmFormBase
    {
        /// <summary>
        /// One slot only: registering a second handler replaces the first. It is raised at the end
        /// of `SwitchGroup`.
        /// </summary>
        EventHandler UpdateEQPassStateHandler;
        /// <summary>
        /// Resolved at field initialisation, before the constructor body runs, so every later read
        /// and write goes to the same module object.
        /// </summary>
        public lmMICModule micModule = lmModules.GetInstance().mic;
        micfsDT micfs_dt = new micfsDT();
        noiseGateDT noisegate_dt = new noiseGateDT();
        micHPFDT michpf_dt = new micHPFDT();

        /// <summary>
        /// `InitializeComponent` must run first because it creates every control used below. The
        /// lists are bound before `RegisterMICChangedHandler`, so change events raised while
        /// binding never reach `MICValueChanged`.
        /// </summary>
        public FormMIC(lmEQPanel panel)
            : base()
        {
            InitializeComponent();

            Init(panel);
            lmSliderTL1.SetLabel("dBu");
            // The threshold slider spans -36 to 0, shown in dBu.
            lmSliderTL1.SetMinAndMax(-36, 0);
            udbFBE.BindingList(lmMICModule.MIC_FBEs);
            lmSliderFreq.BindingList(lmMICModule.MIC_HPFFreqs);
            _currModuleIndex = micModule.ModuleIndex;
            RegisterMICChangedHandler();
        }
        private void FormMIC_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            lmSliderFreq.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
        }    
        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            UpdateEQPassStateHandler = handler;
        }
        /// <summary>
        /// Calls `base.InitEQParams` rather than this class's override, so the existing EQ controls
        /// are reused and only refilled from the module.
        /// </summary>
        public void SwitchGroup()
        {
            InitEQs();
            base.InitEQParams();
            ActiveEQParam(currEQIndex);
            UpdateEQControlPanel();
            EQPanel.BindingMICModule(micModule);
            EQPanel.ActiveEQ(activeEQIndex);
            UpdateMIC();
            if (UpdateEQPassStateHandler != null)
            {
                UpdateEQPassStateHandler(this, System.EventArgs.Empty);
            }
        }
        #region Property
        public int currEQIndex
        {
            get
            {
                return micModule._currEQIndex;
            }
        }
        bool MicEQIsPass
        {
            get
            {
                return micModule.isPass;
            }
            set
            {
                micModule.isPass = value;
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// Must stay paired with `RemoveMICChangedHandler`: same controls, same handler.
        /// `UpdateMIC` relies on the pair to suspend write-back.
        /// </summary>
        void RegisterMICChangedHandler()
        {
            udbFBE.SelectedIndexChanged += new EventHandler<EventArgs>(MICValueChanged);
            lmSliderFreq.RegisterValueChanged(new EventHandler(MICValueChanged));
            lmSliderTL1.RegisterEventHandler(new EventHandler(MICValueChanged));
            lmSliderAT1.RegisterEventHandler(new EventHandler(MICValueChanged));
            lmSliderRT1.RegisterEventHandler(new EventHandler(MICValueChanged));
            lmSliderRatio1.RegisterEventHandler(new EventHandler(MICValueChanged));
        }
        void RemoveMICChangedHandler()
        {
            udbFBE.SelectedIndexChanged -= new EventHandler<EventArgs>(MICValueChanged);
            lmSliderFreq.RemoveValueChanged(new EventHandler(MICValueChanged));
            lmSliderTL1.RemoveEventHandler(new EventHandler(MICValueChanged));
            lmSliderAT1.RemoveEventHandler(new EventHandler(MICValueChanged));
            lmSliderRT1.RemoveEventHandler(new EventHandler(MICValueChanged));
            lmSliderRatio1.RemoveEventHandler(new EventHandler(MICValueChanged));
        }
        /// <summary>
        /// Marks the wheel event handled so the default scrolling does not also move the selection.
        /// Steps one item and clamps at both ends. For example, with 5 items at index 4 a positive
        /// delta leaves it at 4.
        /// </summary>
        void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;
            if (handledArgs != null)
                handledArgs.Handled = true;
            ComboBox cmb = sender as ComboBox;
            if (e.Delta > 0)
            {
                if (cmb.SelectedIndex < cmb.Items.Count - 1)
                    cmb.SelectedIndex += 1;

            }
            else if (cmb.SelectedIndex > 0)
            {
                cmb.SelectedIndex -= 1;
            }

        }
        #endregion      
        #region Method
        /// <summary>
        /// Focusing the high-pass slider selects filter 0 in the EQ graph, the point that
        /// `FilterChanged` maps back to that slider.
        /// </summary>
        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel != null)
            {
                EQPanel.ActiveFilter(0);
            }
        }
        /// <summary>
        /// Dispatches on the sender; each branch writes exactly one module field and returns. The
        /// four dynamics sliders are narrowed to `short`. The high-pass branch also makes filter 0
        /// active and redraws the graph so its filter point follows the slider.
        /// </summary>
        void MICValueChanged(object sender, EventArgs e)
        {
            #region 硬件操作对属性赋值
            if (object.Equals(sender, udbFBE))
            {
                micModule.fbe = udbFBE.SelectedIndex;
                return;
            }
            if (object.Equals(sender, lmSliderFreq))
            {
                lmSliderFreq.Focused = true;
                activeFilterIndex = 0;
                micModule.hpf = lmSliderFreq.currIndex;
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
                return;
            }
            if (object.Equals(sender, lmSliderTL1))
            {
                micModule.al = (short)lmSliderTL1.currIndex;
                return;
            }
            if (object.Equals(sender, lmSliderAT1))
            {
                micModule.at = (short)lmSliderAT1.currIndex;
                return;
            }
            if (object.Equals(sender, lmSliderRT1))
            {
                micModule.rt = (short)lmSliderRT1.currIndex;
                return;
            }
            if (object.Equals(sender, lmSliderRatio1))
            {
                micModule.ratio = (short)lmSliderRatio1.currIndex;
                return;
            }
            #endregion
        }
        protected override void InitEQs()
        {
            EQNum = micModule.EQCount;
            EQs = micModule.EQs;            
        }
        /// <summary>
        /// Places each EQ control one width plus 6 pixels to the right of the previous one. With
        /// width 40 they sit at x = 0, 46, 92. The panel is cleared first so repeated calls do not
        /// stack duplicates. `EQNum` must be at least 1, since the scroll steps read `EQParams[0]`.
        /// </summary>
        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                this.EQParams[i] = new renbeRen.solvaTor.lmEQParam();
                System.Drawing.Point location = new System.Drawing.Point((this.EQParams[i].Width + 6) * i, 0);                         

                this.EQParams[i].Location = location;
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                this.EQParams[i].TabIndex = 1;
            }
            if (panelEQ.Controls.Count > 0)
                panelEQ.Controls.Clear();
            panelEQ.Controls.AddRange(EQParams);

            panelEQ.HorizontalScroll.LargeChange = this.EQParams[0].Width + 6;
            panelEQ.HorizontalScroll.SmallChange = this.EQParams[0].Width + 6;
            base.InitEQParams();
        }
        //初始化Form数据
        public override void InitUIFormData()
        {
            // Module data and controls are refreshed every time. The graph is rebound only while
            // this form is active, to skip drawing a hidden view.
            InitEQs();
            base.InitEQParams();
            ActiveEQParam(this.micModule._currEQIndex);
            UpdateEQControlPanel();
            //切换到当前界面时才更新图形界面
            if (this.isActive)
            {
                EQPanel.BindingMICModule(micModule);
                EQPanel.ActiveEQ(this.activeEQIndex);
            }
            UpdateMIC();
        }
        /// <summary>
        /// Routes an edited EQ to the device under this module's index.
        /// </summary>
        protected override void UpdateEQ(lmEQ.lmEQ eq)
        {
            commSvc.UpdateModuleEQ(this.micModule.ModuleIndex, eq);
        }
        /// <summary>
        /// After the module resets its own values, the parameter controls and every graph point are
        /// re-read from it.
        /// </summary>
        public override void EQReset()
        {
            micModule.Reset();
            base.InitEQParams();
            EQPanel.UpdateAllEQPoints();
            EQPanel.ActiveEQ(this.activeEQIndex);
        }
        /// <summary>
        /// Stores the bypass in the module and in the graph, and locks the band controls while
        /// bypassed.
        /// </summary>
        public override void EQPass(bool isPass)
        {
            micModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            this.panelEQ.Enabled = !isPass;
        }
        public void UpdateEQControlPanel()
        {
            panelEQ.Enabled = !micModule.isPass;
        }
        public void UpdateEQPanel()
        {
            EQPanel.BindingMICModule(micModule);
        }
        /// <summary>
        /// Handlers are removed first so that assigning `currIndex` does not fire `MICValueChanged`
        /// and echo the same values back to the module.
        /// </summary>
        public void UpdateMIC()
        {
            RemoveMICChangedHandler();
            lmSliderFreq.currIndex = micModule.hpf;
            udbFBE.currIndex = micModule.fbe;
            lmSliderTL1.currIndex = micModule.al;
            lmSliderAT1.currIndex = micModule.at;
            lmSliderRT1.currIndex = micModule.rt;
            lmSliderRatio1.currIndex = micModule.ratio;
            RegisterMICChangedHandler();
        }
        #endregion
        /// <summary>
        /// Reverse of the slider path: dragging filter 0 in the graph sets both the slider and
        /// `micModule.hpf` to the point's frequency index. `e` must be a `FilterChangedEventArgs`;
        /// otherwise `arg` is null and the access fails.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            FilterChangedEventArgs arg = e as FilterChangedEventArgs;
            lmSliderFreq.Focused = true;
            activeFilterIndex = 0;
            lmSliderFreq.currIndex = arg._fPoint.EQ.freqIndex;
            micModule.hpf = arg._fPoint.EQ.freqIndex;
        }
        public void LoadLanguage()
        {
            string errMsg = "";
            // On failure, shows the returned message followed by the localized failure text in an
            // error box; the form stays open.
            if (!lmMultiLanguage.LoadLanguage(this, out errMsg))
            {
                MessageBox.Show(errMsg + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"],
            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #region Property
        public bool isPass
        {
            get
            {
                return micModule.isPass;
            }
        }
        #endregion
    }
}
