/*
 * Edits one equalizer band held in an lmEQ object through gain, frequency, Q and S spin boxes, a
 * gain slider, a type selector and an index label. BindingEQ loads the band's indices into the
 * controls with their change handlers detached. Later edits run through EQValueChanged, which
 * keeps the gain spin box and slider in step, writes all four indices back to EQ and raises
 * ValueChanged. Focus entering a sub-control raises FocusChanged, and a type change swaps the Q
 * box for the S box. EQ must be bound before edits, because the handlers and ActiveEQ read it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using lmEQ;
using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    public partial class lmEQParam : UserControl
    {
        /// <summary>
        /// The band being edited, set by BindingEQ; every edit copies its indices back into it
        /// while a ValueChanged listener exists.
        /// </summary>
        public lmEQ.lmEQ EQ = null;

        public lmEQParam()
        {
            InitializeComponent();            
            BackColor = System.Drawing.Color.Transparent;
            // Handlers are attached once here. BindingEQ detaches and reattaches them, so each
            // control keeps a single subscription.
            RegisterEvent();
            lmEQTypeSelect.RegisterEQTypeChangedHandler(EQTypeChanged);
            // Wheel turns over the panel itself are routed to whichever child holds focus.
            MouseWheel += new MouseEventHandler(lmEQParam_MouseWheel);
        }

        void lmEQParam_MouseWheel(object sender, MouseEventArgs e)
        {
            // When no child has focus, gain takes it first, so the wheel turn edits gain rather
            // than being lost.
            if (!isFocused)
            {
                NudGain.Focus();
            }
            if (NudGain.Focused)
            {
                // Only one control steps per wheel event, hence the early returns.
                NudGain.lmNud_MouseWheel(sender, e);
                return;
            }
            else if (NudFreq.Focused)
            {
                NudFreq.lmNud_MouseWheel(sender, e);
                return;
            }
            else if (NudQValue.Focused)
            {
                NudQValue.lmNud_MouseWheel(sender, e);
                return;
            }
            else if (NudSValue.Focused)
            {
                NudSValue.lmNud_MouseWheel(sender, e);
                return;
            }
            else if (SliderGain.Focused)
            {
                SliderGain.lmSliderGain_MouseWheel(sender, e);
                return;
            }
        }

        private void lmEQParam_Load(object sender, EventArgs e)
        {
            // Focus entering a sub-control reports this band to FocusChanged listeners. A click on
            // the empty panel or on the index label moves focus to gain.
            RegisterGotFocus(EQGotFocus);
            Click += new EventHandler(lmEQParam_Click);
            labelIndex.Click += new EventHandler(lmEQParam_Click);
        }

        /// <summary>
        /// Checks only direct children, so focus nested inside a child's own sub-controls is not
        /// counted.
        /// </summary>
        bool isFocused
        {
            get
            {
                foreach (Control subCtrl in Controls)
                {
                    if (subCtrl.Focused)
                        return true;
                }
                return false;
            }
        }

        void lmEQParam_Click(object sender, EventArgs e)
        {
            if (!isFocused)
            {
                NudGain.Focus();
            }
        }

        public void RegisterFocusChanged(EventHandler handler)
        {
            FocusChanged += handler;
        }

        public void RemoveFocusChanged(EventHandler handler)
        {
            FocusChanged -= handler;
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }
        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        event EventHandler ValueChanged;
        event EventHandler FocusChanged;

        void EQGotFocus(object sender, EventArgs e)
        {
            // Listeners receive the bound band in EQChangedEventArgs, which tells them which band
            // took focus.
            if (FocusChanged != null)
                FocusChanged(this, new EQChangedEventArgs(EQ));
        }

        void EQTypeChanged(object sender, EventArgs e)
        {
            lmEQTypeSelect tempEQTypeSelect = sender as renbeRen.solvaTor.lmEQTypeSelect;

            // Peaking filters are edited by Q and other types by S. Focus moves to whichever box
            // becomes visible.
            if (tempEQTypeSelect.type == lmEQType.Peaking)
            {
                NudQValue.Visible = true;
                NudQValue.Focus();
                NudSValue.Visible = false;
            }
            else
            {
                NudSValue.Visible = true;
                NudSValue.Focus();
                NudQValue.Visible = false;
            }

            // Both events fire although no index changed here, so listeners hear of the type
            // switch as an edit and as a focus change.
            if (ValueChanged != null)
                ValueChanged(this, new EQChangedEventArgs(EQ));

            if (FocusChanged != null)
                FocusChanged(this, new EQChangedEventArgs(EQ));
        }

        void EQLostFocus(object sender, EventArgs e)
        {
        }

        void RegisterGotFocus(EventHandler handler)
        {
            NudGain.GotFocus += handler;
            NudFreq.GotFocus += handler;
            NudQValue.GotFocus += handler;
            NudSValue.GotFocus += handler;
            SliderGain.GotFocus += handler;
            labelIndex.GotFocus += handler;
        }
        void RemoveGotFocus(EventHandler handler)
        {
            NudGain.GotFocus -= handler;
            NudFreq.GotFocus -= handler;
            NudQValue.GotFocus -= handler;
            NudSValue.GotFocus -= handler;
            SliderGain.GotFocus -= handler;
            labelIndex.GotFocus -= handler;
        }

        void RegisterLostFocus(EventHandler handler)
        {
            NudGain.LostFocus += handler;
            NudFreq.LostFocus += handler;
            NudQValue.LostFocus += handler;
            NudSValue.LostFocus += handler;
            SliderGain.LostFocus += handler;
            labelIndex.LostFocus += handler;
        }
        void RemoveLostFocus(EventHandler handler)
        {
            NudGain.LostFocus -= handler;
            NudFreq.LostFocus -= handler;
            NudQValue.LostFocus -= handler;
            NudSValue.LostFocus -= handler;
            SliderGain.LostFocus -= handler;
            labelIndex.LostFocus -= handler;
        }


        public bool active
        {
            set
            {
                // Write-only; it only forwards to the index label's active state.
                labelIndex.active = value;
            }
        }
        public void ActiveEQ()
        {
            NudGain.Focus();
        }

        public void ActiveEQ(EQValueType eqValueType)
        {
            switch (eqValueType)
            {
                case EQValueType.Gain:
                    NudGain.Focus();
                    break;
                case EQValueType.Freq:
                    NudFreq.Focus();
                    break;
                // Any value type other than Gain or Freq focuses the Q or S box that matches the
                // bound band's type.
                default:
                    if (EQ.type == lmEQType.Peaking)
                    {
                        NudQValue.Focus();
                    }
                    else
                    {
                        NudSValue.Focus();
                    }
                    break;
            }
        }

        public void BindingEQ(lmEQ.lmEQ eq)
        {
            EQ = eq;
            // Handlers stay detached while the currIndex values are loaded, so a load cannot run
            // EQValueChanged, write back to EQ or raise ValueChanged.
            RemoveEvnet();
            NudFreq.currIndex = eq.freqIndex;
            NudGain.currIndex = eq.gainIndex;
            // Slider and gain box both take gainIndex so they start in step.
            SliderGain.currIndex = eq.gainIndex;
            NudQValue.currIndex = eq.QIndex;
            NudSValue.currIndex = eq.SIndex;
            lmEQTypeSelect.BindingEQ(eq);
            RegisterEvent();
            // Visibility is set directly rather than through EQTypeChanged, so binding raises no
            // events and moves no focus.
            if (eq.type == lmEQType.Peaking)
            {
                NudSValue.Visible = false;
                NudQValue.Visible = true;
            }
            else
            {
                NudSValue.Visible = true;
                NudQValue.Visible = false;
            }
            labelIndex.EQIndex = eq.index;
       }

        void RegisterEvent()
        {
            NudGain.lmValueChaned += EQValueChanged;
            SliderGain.ValueChanged += EQValueChanged;
            NudFreq.lmValueChaned += EQValueChanged;
            NudQValue.lmValueChaned += EQValueChanged;
            NudSValue.lmValueChaned += EQValueChanged;
        }

        void RemoveEvnet()
        {
            NudGain.lmValueChaned -= EQValueChanged;
            SliderGain.ValueChanged -= EQValueChanged;
            NudFreq.lmValueChaned -= EQValueChanged;
            NudQValue.lmValueChaned -= EQValueChanged;
            NudSValue.lmValueChaned -= EQValueChanged;
        }

        // 当EQ中的Gain值发生改变时,同时改变nudGain及SliderGain的显示
        void EQValueChanged(object sender, EventArgs e)
        {
            // The target control is unsubscribed while the index is copied, so its own change
            // event cannot rerun this handler and copy back. For example, the slider moves to
            // index 10, NudGain is set to 10 silently, and then EQ is updated once.
            if (sender == SliderGain)
            {
                NudGain.lmValueChaned -= EQValueChanged;
                NudGain.currIndex = SliderGain.currIndex;
                NudGain.lmValueChaned += EQValueChanged;
            }
            else if (sender == NudGain)
            {
                SliderGain.ValueChanged -= EQValueChanged;
                SliderGain.currIndex = NudGain.currIndex;
                SliderGain.ValueChanged += EQValueChanged;
            }
            if (ValueChanged != null)
            {
                // All four indices are copied, including those of the hidden Q or S box, so EQ
                // keeps both values whatever the type.
                EQ.freqIndex = NudFreq.currIndex;
                EQ.gainIndex = NudGain.currIndex;
                EQ.QIndex = NudQValue.currIndex;
                EQ.SIndex = NudSValue.currIndex;
                ValueChanged(this, new EQChangedEventArgs(EQ));
            }
        }

        public short freqIndex
        {
            get
            {
                return NudFreq.currIndex;
            }
            set
            {
                // The value is constrained to the range 0 to maxFreqIndex before it reaches the
                // box. The other setters use their own maximums.
                value = norviNo.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxFreqIndex);
                NudFreq.currIndex = value;
            }
        }

        public short gainIndex
        {
            get
            {
                return NudGain.currIndex;
            }
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxGainIndex);
                NudGain.currIndex = value;
                // Setting gain updates both the spin box and the slider, with handlers attached.
                SliderGain.currIndex = value;
            }
        }

        public short QIndex
        {
            get
            {
                return NudQValue.currIndex;
            }
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxQValueIndex);
                NudQValue.currIndex = value;
            }
        }

        public short SIndex
        {
            get
            {
                return NudSValue.currIndex;
            }
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxSValueIndex);
                NudSValue.currIndex = value;
            }
        }

        public short currQIndex
        {
            get
            {
                // Reads or writes Q for peaking bands and S otherwise. It returns 0 when no band
                // is bound, and writes are then ignored.
                if (EQ != null)
                {
                    if (EQ.type != lmEQType.Peaking)
                    {
                        return NudSValue.currIndex;
                    }
                    else
                    {
                        return NudQValue.currIndex;
                    }
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (EQ == null)
                {
                    return;
                }
                if (EQ.type != lmEQType.Peaking)
                {
                    value = norviNo.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxSValueIndex);
                    NudSValue.currIndex = value;
                }
                else
                {
                    value = norviNo.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxQValueIndex);
                    NudQValue.currIndex = value;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Left and Right step frequency by one index anywhere in the panel before children see
            // the key. They are consumed even at the limit or with no listener, so at index 0 Left
            // does nothing and moves no caret.
            if (keyData == Keys.Left)
            {
                if (NudFreq.currIndex > 0 && ValueChanged != null)
                {
                    // The step raises lmValueChaned, so EQValueChanged updates EQ and raises
                    // ValueChanged once.
                    NudFreq.currIndex--;
                }
                return true;
            }
            else if (keyData == Keys.Right)
            {
                if (NudFreq.currIndex < lmEQBaseData.maxFreqIndex && ValueChanged != null)
                {
                    NudFreq.currIndex++;
                }
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Passes straight through to the index label's visibility.
        /// </summary>
        [DefaultValue(true)]
        [Description("是否显示索引标签")]
        [Browsable(true)]
        public bool ShowIndexLabel
        {
            get
            {
                return labelIndex.Visible;
            }
            set
            {
                labelIndex.Visible = value;
            }
        }
    }
}
