/*
 * Pairs a slider ranged 0..10 with a read-only text box. The box shows "Off" at 0 and the negated
 * value otherwise. User moves notify subscribers registered through RegisterValueChanged. The
 * value and currIndex setters update the display without notifying anyone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public class lmSliderDamp : UserControl
    {
        #region 核心结构

        private EventHandler ValueChanged = null;

        #endregion
        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider1;
        private renbeRen.solvaTor.Controls.ROTextBox textBox;

        #region 构造函数
        public lmSliderDamp()
        {
            this.InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            this.lmHSlider1.Minimum = 0;
            this.lmHSlider1.Maximum = 10;
            this.lmHSlider1.SmallChange = 1;
            this.lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
            // The direct call below fills the text box and notifies from the starting value
            // whether or not this assignment raised an event.
            this.lmHSlider1.Value = this.lmHSlider1.Minimum;
            this.lmHSlider1_ValueChanged(lmHSlider1, EventArgs.Empty);
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            this.ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            this.ValueChanged -= handler;
        }
        
        protected virtual void lmHSlider1_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
            if (this.ValueChanged != null)
            {
                // Reports the position relative to Minimum as a short. With Minimum 0, this is the
                // slider value itself.
                this.ValueChanged(this, new norviNo.lmSliderValueEventArgs((short)currIndex));
            }
        }

        private void UpdateUI()
        {
            if(this.lmHSlider1.Value == 0)
            {
                this.textBox.Text = "Off";
            }
            else
            {
                // Shows the setting as a negative number: slider 3 displays "-3".
                this.textBox.Text = (-this.lmHSlider1.Value).ToString();
            }
        }

        /// <summary>
        /// Stretches the slider up to the text box's left edge. The box is anchored right, so on
        /// resize the slider absorbs the width change.
        /// </summary>
        protected void Relayout()
        {
            this.lmHSlider1.Width = textBox.Location.X - this.lmHSlider1.Location.X;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.Relayout();
        }
        #endregion

        #region 外部属性
        public int value
        {
            get { return this.lmHSlider1.Value; }
            // Out-of-range values are ignored silently. The slider handler is detached so a
            // programmatic set refreshes the text but never raises ValueChanged.
            set
            {
                if (value >= this.lmHSlider1.Minimum && value <= this.lmHSlider1.Maximum)
                {
                    this.lmHSlider1.ValueChanged -= lmHSlider1_ValueChanged;
                    this.lmHSlider1.Value = value;
                    this.lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
                    UpdateUI();
                }
            }
        }

        public int currIndex
        {
            get { return this.lmHSlider1.Value - this.lmHSlider1.Minimum; }
            set
            {
                // The range check is made on the raw value before Minimum is added. Both agree
                // while Minimum is 0.
                if (value >= this.lmHSlider1.Minimum && value <= this.lmHSlider1.Maximum)
                {
                    this.lmHSlider1.ValueChanged -= lmHSlider1_ValueChanged;
                    this.lmHSlider1.Value = value + this.lmHSlider1.Minimum;
                    this.lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
                    UpdateUI();
                }
            }
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lmHSlider1 = new renbeRen.solvaTor.Controls.lmHSlider();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // lmHSlider1
            // 
            this.lmHSlider1.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider1.currIndex = 0;
            this.lmHSlider1.LargeChange = 1;
            this.lmHSlider1.Location = new System.Drawing.Point(1, 0);
            this.lmHSlider1.Name = "lmHSlider1";
            this.lmHSlider1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider1.Size = new System.Drawing.Size(186, 16);
            this.lmHSlider1.TabIndex = 5;
            this.lmHSlider1.TickFrequency = 0;
            this.lmHSlider1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider1.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(188, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 16);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "0";
            // 
            // lmSliderDamp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider1);
            this.Name = "lmSliderDamp";
            this.Size = new System.Drawing.Size(253, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
