/*
 * A Windows Forms base form that keeps three views of the same equalizer bands in step: an array
 * of EQ objects, a matching array of parameter editors, and an optional graphical panel. On load,
 * Init runs the virtual hooks InitEQs, InitEQParams, BandingPanel and InitEQOption in that order,
 * so a subclass must fill EQs, EQParams and EQNum inside InitEQs before the editors are bound. A
 * point dragged on the panel reaches the editor through EQPointChanged, and an edit in an editor
 * reaches the panel through EQValueChanged. Both paths then push the EQ to the communication
 * service. Mode and operate events are routed to empty virtual methods for subclasses to fill.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using lmEQ;
using norviNo;
using renleTec;
using lmComm;

namespace renbeRen.solvaTor
{
    public class lmFormBase : Form
    {
        public lmEQPanel EQPanel;
        public lmEQ.lmEQ[] EQs;
        public lmEQParam[] EQParams;

        /// <summary>
        /// Backs EQNum. Every loop uses it as its upper bound, so it must not exceed the length of
        /// EQs or EQParams.
        /// </summary>
        private int EQCount;


        /// <summary>
        /// -1 means no band is selected.
        /// </summary>
        private int _activeEQIndex = -1;
        public int _activeFilterIndex = -1;
        private bool _isActive;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Obtained from lmCommService.GetInstance when the form is constructed. UpdateEQ sends
        /// each changed EQ through it.
        /// </summary>
        protected lmCommService commSvc = lmCommService.GetInstance();

        public int currModuleIndex {
            get { return _currModuleIndex; }
        }

        /// <summary>
        /// Stays -1 unless a subclass assigns it, and is passed as the module index on every
        /// UpdateEQ call.
        /// </summary>
        protected int _currModuleIndex = -1;
        public lmFormBase()
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
        }
        public lmFormBase(lmEQPanel panel)
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            EQPanel = panel;
        }

        private void lmFormBase_Load(object sender, EventArgs e)
        {
            // Init runs only when no subclass has built EQs yet, so loading the form twice does
            // not rebuild the bands. InitUIFormData runs on every load.
            if (EQs == null)
            {
                Init();
            }
            InitUIFormData();
        }

        public bool isActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        #region 绑定及各EQ
        public virtual void InitUIFormData()
        {
        }

        /// <summary>
        /// Unlike Init(), this overload binds the given panel and skips InitEQOption.
        /// </summary>
        protected void Init(lmEQPanel panel)
        {
            InitEQs();
            InitEQParams();
            BandingPanel(panel);
        }

        protected void Init()
        {
            InitEQs();
            InitEQParams();
            BandingPanel();
            InitEQOption();
        }

        public virtual void BandingPanel(lmEQPanel panel)
        {
            EQPanel = panel;
            EQPanel.BindingEQs(EQs, false);
            EQPanel.RegisterEQPointChangeEventHandler(EQPointChanged);
        }

        /// <summary>
        /// Does nothing when no panel was supplied, for example after the parameterless
        /// constructor.
        /// </summary>
        public virtual void BandingPanel()
        {
            if (EQPanel != null)
            {
                EQPanel.BindingEQs(EQs, false);
                EQPanel.RegisterEQPointChangeEventHandler(EQPointChanged);
            }
        }

        public int EQNum {
            get
            {
                return EQCount;
            }
            set
            {
                EQCount = value;
            }

        }

        protected virtual void InitEQs()
        {
        }

        /// <summary>
        /// Each handler is removed before it is added, so a repeated call never leaves a handler
        /// attached twice.
        /// </summary>
        protected virtual void InitEQParams()
        {
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i].RemoveFocusChanged(EQGotFocus);
                EQParams[i].RemoveValueChanged(EQValueChanged);
                EQParams[i].BindingEQ(EQs[i]);
                EQParams[i].RegisterValueChanged(EQValueChanged);
                EQParams[i].RegisterFocusChanged(EQGotFocus);
            }
        }

        /// <summary>
        /// Same steps as InitEQParams, but it is not virtual, so a subclass override of
        /// InitEQParams does not change what this does.
        /// </summary>
        protected void ReInitEQParams()
        {
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i].RemoveFocusChanged(EQGotFocus);
                EQParams[i].RemoveValueChanged(EQValueChanged);
                EQParams[i].BindingEQ(EQs[i]);
                EQParams[i].RegisterValueChanged(EQValueChanged);
                EQParams[i].RegisterFocusChanged(EQGotFocus);
            }
        }

        protected virtual void EQPointChanged(object sender, EventArgs e)
        {
            // A null EQ in the event clears the selection by setting activeEQIndex to -1.
            EQChangedEventArgs ea = e as EQChangedEventArgs;
            lmEQ.lmEQ eq = ea.EQ;
            if (eq == null)
            {
                this.activeEQIndex = -1;
                return;
            }
            if (eq.index >= 0 && eq.index < EQNum)
            {
                ActiveEQParam(eq.index, ea.Valuetype);
                // The value-changed handler is detached while the indexes are copied. Otherwise
                // each assignment could raise EQValueChanged and push the EQ back to the panel and
                // the service several times. UpdateEQ sends it once instead.
                EQParams[eq.index].RemoveValueChanged(EQValueChanged);
                EQParams[eq.index].freqIndex = eq.freqIndex;
                EQParams[eq.index].gainIndex = eq.gainIndex;
                EQParams[eq.index].currQIndex = eq.currQValueIndex;
                EQParams[eq.index].RegisterValueChanged(EQValueChanged);

                UpdateEQ(eq);
            }
        }

        protected virtual void UpdateEQ(lmEQ.lmEQ eq)
        {
            commSvc.UpdateModuleEQ(currModuleIndex, eq);
        }

        protected virtual void EQValueChanged(object sender, EventArgs e)
        {
            EQChangedEventArgs ea = e as EQChangedEventArgs;
            // Events for band indexes outside 0 to EQNum-1 are ignored. In range, the panel is
            // redrawn first and then the service is updated.
            if (ea.EQ.index >= 0 && ea.EQ.index < EQNum)
            {
                if (EQPanel != null)
                    EQPanel.UpdateEQ(ea.EQ);
                UpdateEQ(ea.EQ);
            }
        }

        protected virtual void InitEQOption()
        {
        }

        public void ActiveEQParam(int index)
        {
            // A negative index passes this check, so no editor matches, all are deactivated, and
            // the negative index is stored.
            if (EQParams != null && index < EQNum)
            {
                for (int i = 0; i < EQNum; i++)
                {
                    if (i == index)
                    {
                        // The focus handler is detached around ActiveEQ so that focusing the
                        // editor does not re-enter EQGotFocus and set activeEQIndex again.
                        EQParams[i].RemoveFocusChanged(EQGotFocus);
                        EQParams[i].ActiveEQ();
                        EQParams[i].active = true;
                        EQParams[i].RegisterFocusChanged(EQGotFocus);
                    }
                    else
                    {
                        EQParams[i].active = false;
                    }
                }
                this._activeEQIndex = index;
            }
        }

        /// <summary>
        /// Same as the overload above, but it tells the editor which value type to bring forward.
        /// </summary>
        public void ActiveEQParam(int index, EQValueType eqValueType)
        {
            if (EQParams != null && index < EQNum)
            {
                for (int i = 0; i < EQNum; i++)
                {
                    if (i == index)
                    {
                        EQParams[i].RemoveFocusChanged(EQGotFocus);
                        EQParams[i].ActiveEQ(eqValueType);
                        EQParams[i].active = true;
                        EQParams[i].RegisterFocusChanged(EQGotFocus);
                    }
                    else
                    {
                        EQParams[i].active = false;
                    }
                }
                this._activeEQIndex = index;
            }
        }

        /// <summary>
        /// Changes only the active flags. It leaves focus and _activeEQIndex untouched.
        /// </summary>
        private void ActivateEQParam(int index)
        {
            if (EQParams != null && index < EQNum)
            {
                for (int i = 0; i < EQNum; i++)
                {
                    if (i == index)
                    {
                        EQParams[i].active = true;
                    }
                    else
                    {
                        EQParams[i].active = false;
                    }
                }
            }
        }

        private void ActiveEQ(int index)
        {
            ActivateEQParam(index);
            // For -1 the editors are all deactivated, but the panel is not told.
            if (EQPanel != null && index >= 0 && index < EQNum)
            {
                EQPanel.ActiveEQ(index);
            }
        }

        private void EQGotFocus(object sender, EventArgs e)
        {
            EQChangedEventArgs ea = (EQChangedEventArgs)e;
            if (ea.EQ.index >= 0 && ea.EQ.index < EQNum)
            {
                activeEQIndex = ea.EQ.index;
            }
        }

        [System.ComponentModel.DefaultValue(-1)]
        public int activeEQIndex
        {
            get { return _activeEQIndex; }
            // Setting 2 makes editor 2 active and the others inactive, calls the panel's
            // ActiveEQ(2), and then stores 2.
            set
            {
                ActiveEQ(value);
                _activeEQIndex = value;
            }
        }

        [System.ComponentModel.DefaultValue(-1)]
        public int activeFilterIndex
        {
            get { return _activeFilterIndex; }
            set
            {
                // Only stores the value. Nothing in this class reads it.
                _activeFilterIndex = value;
            }
        }

        public void EQModeChanged(object sender, EventArgs e)
        {
            EQModeOptionEventArgs ea = e as EQModeOptionEventArgs;
            // Manual and Auto select a work mode, while Sing and Disco select a work option. Any
            // other option is ignored.
            if (ea.option == EQModeOption.Manual)
            {
                SetWorkMode(lmWorkMode.Manual);
            }
            else if (ea.option == EQModeOption.Auto)
            {
                SetWorkMode(lmWorkMode.Auto);
            }
            else if (ea.option == EQModeOption.Sing)
            {
                SetWorkSelect(lmWorkSelect.Sing);
            }
            else if (ea.option == EQModeOption.Disco)
            {
                SetWorkSelect(lmWorkSelect.Disco);
            }
        }

        public void EQOperate(object sender, EventArgs e)
        {
            EQOperateEventArgs ea = e as EQOperateEventArgs;
            // Reset calls EQReset, Pass calls EQPass(true) and DisPass calls EQPass(false).
            if (ea.operate == norviNo.EQOperate.Reset)
            {
                EQReset();
            }
            else if (ea.operate == norviNo.EQOperate.Pass)
            {
                EQPass(true);
            }
            else if (ea.operate == norviNo.EQOperate.DisPass)
            {
                EQPass(false);
            }
        }

        public virtual void EQReset()
        {
        }

        public virtual void EQPass(bool isPass)
        {
        }

        public virtual void SetWorkMode(lmWorkMode wm)
        {
        }

        public virtual void SetWorkSelect(lmWorkSelect ws)
        {
        }

        #endregion


        /// <summary>
        /// Disposes designer components, if any exist, before the base form.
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
        /// Wires Load to lmFormBase_Load, which triggers the Init sequence. It also makes the form
        /// borderless and turns off automatic scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1080, 263);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "lmFormBase";
            this.Text = "FormBase";
            this.Load += new System.EventHandler(this.lmFormBase_Load);
            this.ResumeLayout(false);
        }
    }
}
