/*
 * Keeps a slider and an up/down box on the same index into a string list. A change on either side
 * moves the other and raises ValueChanged with the new index. Focus on either part is forwarded
 * through GotFocusHandler with this control as sender. The list comes from BindingList, and until
 * it is bound the slider range is 0..0 and the currIndex setter does nothing.
 */
using renbeRen.solvaTor.Controls;
using norviNo;
using System;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class lmSliderFreq : UserControl
    {
        #region 核心结构

        private EventHandler ValueChanged = null;

        #endregion
        #region 核心结构
        /// <summary>
        /// Public delegate invoked with this control as sender whenever the slider or the up/down
        /// box gains focus.
        /// </summary>
        public EventHandler GotFocusHandler = null;
        #endregion

        #region 构造函数
        public lmSliderFreq()
        {
            this.InitializeComponent();
            this.Init();
            this.Relayout();

            this.lmHSlider.GotFocus += new EventHandler(lmHSlider_GotFocus);
            this.upDownBox.GotFocus += new EventHandler(lmHSlider_GotFocus);
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            this.ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            this.ValueChanged -= handler;
        }
        private void Init()
        {
            this.lmHSlider.Maximum = 0;
            this.lmHSlider.Minimum = 0;
            this.RegisterEvent();
        }

        /// <summary>
        /// Events are detached while the list and range change, so rebinding does not fire the
        /// change handlers. The slider range becomes 0 to length − 1; a 5-item list gives 0..4.
        /// </summary>
        public void BindingList(String[] list)
        {
            this.RemoveEvent();
            this.upDownBox.BindingList(list);
            this.lmHSlider.Minimum = 0;
            this.lmHSlider.Maximum = list.Length - 1;
            this.RegisterEvent();
        }

        private void RegisterEvent()
        {
            // Detaching first guarantees each handler is attached at most once, however often this
            // runs.
            this.RemoveEvent();
            this.lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);
            this.upDownBox.SelectedIndexChanged += new EventHandler<EventArgs>(UpDownBox_SelectedIndexChanged);
        }

        private void RemoveEvent()
        {
            this.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(lmHSlider_ValueChanged);
            this.upDownBox.SelectedIndexChanged -= new EventHandler<EventArgs>(UpDownBox_SelectedIndexChanged);
        }

        private void lmHSlider_GotFocus(object sender, EventArgs e)
        {
            if(GotFocusHandler != null)
            {
                GotFocusHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The slider handler is detached while the slider follows the box, so one user change
        /// raises ValueChanged only once. Indexes outside the slider range are ignored.
        /// </summary>
        private void UpDownBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.upDownBox.SelectedIndex >= this.lmHSlider.Minimum && this.upDownBox.SelectedIndex <= this.lmHSlider.Maximum)
            {
                this.lmHSlider.ValueChanged -= new EventHandler<System.EventArgs>(lmHSlider_ValueChanged);
                this.lmHSlider.currIndex = this.upDownBox.SelectedIndex;
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, new lmSliderValueEventArgs(this.upDownBox.SelectedIndex));
                }
                this.lmHSlider.ValueChanged += new EventHandler<System.EventArgs>(lmHSlider_ValueChanged);
            }
        }

        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            // When the box already shows this index, the slider change is an echo and is not
            // reported again.
            if(this.upDownBox.SelectedIndex != lmHSlider.Value)
            {
                this.upDownBox.currIndex =(short)lmHSlider.Value;
                if(this.ValueChanged != null)
                {
                    this.ValueChanged(this, new lmSliderValueEventArgs(upDownBox.currIndex));
                }
            }
        }
        #endregion

        #region 外部属性

        public short currIndex
        {
            get
            {
                return this.upDownBox.SelectedIndex;
            }
            // With no list bound, the call is ignored. Otherwise the value is passed through
            // ConstrainValue with bounds 0 and the last list index before both parts are set.
            set
            {
                if (this.upDownBox.list == null)
                    return;

                value = norviNo.lmUtility.ConstrainValue(value, 0, (short)(this.upDownBox.list.Length - 1));
                this.upDownBox.currIndex = value;
                this.lmHSlider.currIndex = value;
            }
        }

        public int maxIndex
        {
            get
            {
                return this.lmHSlider.Maximum;
            }
        }

        /// <summary>
        /// True when either inner part has focus. Assigning false does nothing. Assigning true
        /// focuses the slider only if neither part has focus, which raises GotFocusHandler.
        /// </summary>
        public bool Focused
        {
            get
            {
                return this.lmHSlider.Focused || this.upDownBox.Focused;
            }
            set
            {
                if(value && !this.Focused)
                {
                    this.lmHSlider.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Left steps the box down and Right steps it up. The key is marked handled so the box does
        /// not process it again.
        /// </summary>
        private void upDownBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                this.DoDown();
                e.Handled = true;
            }
            else if(e.KeyCode == Keys.Right)
            {
                this.DoUp();
                e.Handled = true;
            }
        }

        private void DoDown()
        {
            this.upDownBox.DoDown();
        }

        private void DoUp()
        {
            this.upDownBox.DoUp();
        }

        /// <summary>
        /// Moves the slider to its last index. Once the events are registered, this also updates
        /// the box and raises ValueChanged.
        /// </summary>
        public void Max()
        {
            this.lmHSlider.Value = this.lmHSlider.Maximum;
        }

        protected void Relayout()
        {
            this.lmHSlider.Width = upDownBox.Location.X - this.lmHSlider.Location.X;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.Relayout();
        }
    }
}
