/*
 * Builds the slider-with-value family of the module pages: an lmHSlider that stretches up to a
 * read-only text box on the right. The text is the slider value times a step, in a number format
 * and a unit. value is the slider value and currIndex the same position counted from the minimum;
 * both set silently, as do the range setters. A user change raises the registered handlers with
 * lmSliderValueEventArgs carrying currIndex, the index the modules store. The subclasses differ in
 * range, step, format and unit only; lmSliderPNP adds a phase toggle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;
using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    public class lmSliderBase : UserControl
    {
        #region 核心结构

        private EventHandler ValueChanged = null;

        #endregion
        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider1;
        protected renbeRen.solvaTor.Controls.ROTextBox textBox;

        /// <summary>
        /// Text = Value × step, written with format, followed by unit.
        /// </summary>
        protected float step = 1;
        protected string format = "0";
        protected string unit = string.Empty;

        #region 构造函数
        public lmSliderBase()
        {
            this.InitializeComponent();
            this.lmHSlider1.Minimum = 0;
            this.lmHSlider1.Maximum = 100;
            this.lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
            this.UpdateUI();
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            this.ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            this.ValueChanged -= handler;
        }

        /// <summary>
        /// The names the limiter and compressor pages register under.
        /// </summary>
        public void RegisterEventHandler(EventHandler handler)
        {
            this.ValueChanged += handler;
        }

        public void RemoveEventHandler(EventHandler handler)
        {
            this.ValueChanged -= handler;
        }

        private void lmHSlider1_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new lmSliderValueEventArgs((short)currIndex));
            }
        }

        protected void UpdateUI()
        {
            this.textBox.Text = (this.lmHSlider1.Value * this.step).ToString(this.format) + this.unit;
        }

        /// <summary>
        /// Runs a code change of the slider without raising the handlers.
        /// </summary>
        private void SetSilently(Action change)
        {
            this.lmHSlider1.ValueChanged -= lmHSlider1_ValueChanged;
            change();
            this.lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
            this.UpdateUI();
        }

        public void SetMinAndMax(int min, int max)
        {
            SetSilently(() =>
            {
                this.lmHSlider1.Minimum = min;
                this.lmHSlider1.Maximum = max;
            });
        }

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
            set { SetSilently(() => this.lmHSlider1.Value = value); }
        }

        public int currIndex
        {
            get { return this.lmHSlider1.currIndex; }
            set { SetSilently(() => this.lmHSlider1.currIndex = value); }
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
            this.lmHSlider1.LargeChange = 5;
            this.lmHSlider1.Location = new System.Drawing.Point(1, 1);
            this.lmHSlider1.Name = "lmHSlider1";
            this.lmHSlider1.Size = new System.Drawing.Size(160, 16);
            this.lmHSlider1.TabIndex = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(150, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(68, 16);
            this.textBox.TabIndex = 1;
            // 
            // lmSliderBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider1);
            this.Name = "lmSliderBase";
            this.Size = new System.Drawing.Size(218, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Time in steps of step ms from 0 to the maximum time (echo and reverb pre-delay, echo delay).
    /// </summary>
    public class lmSliderTime : lmSliderBase
    {
        public lmSliderTime()
        {
            this.unit = " ms";
        }

        public void SetStep(float step)
        {
            this.step = step;
            this.UpdateUI();
        }

        public void SetMaxTime(float maxTime)
        {
            this.SetMinAndMax(0, (int)Math.Round(maxTime / this.step));
        }
    }

    /// <summary>
    /// Reverb time: steps of 62.5 ms, shown with their fraction.
    /// </summary>
    public class DelayTime : lmSliderTime
    {
        public DelayTime()
        {
            this.format = "0.#";
        }
    }

    /// <summary>
    /// Output delay: 0 to 40 ms in steps of 0.05 ms.
    /// </summary>
    public class lmSliderTimems : lmSliderTime
    {
        public lmSliderTimems()
        {
            this.format = "0.00";
            this.SetStep(0.05f);
            this.SetMaxTime(40.0f);
        }
    }

    /// <summary>
    /// A plain number between the minimum and maximum set by the page.
    /// </summary>
    public class lmSliderP : lmSliderBase
    {
    }

    /// <summary>
    /// Limit level or threshold, in the unit the page names.
    /// </summary>
    public class lmSliderTL : lmSliderBase
    {
        public void SetLabel(string label)
        {
            this.unit = " " + label;
            this.UpdateUI();
        }
    }

    /// <summary>
    /// Attack time: 1 to 100 ms.
    /// </summary>
    public class lmSliderAT : lmSliderBase
    {
        public lmSliderAT()
        {
            this.unit = " ms";
            this.SetMinAndMax(1, 100);
        }
    }

    /// <summary>
    /// Release time: 10 to 1000 ms in steps of 10 ms.
    /// </summary>
    public class lmSliderRT : lmSliderBase
    {
        public lmSliderRT()
        {
            this.unit = " ms";
            this.step = 10;
            this.SetMinAndMax(1, 100);
        }
    }

    /// <summary>
    /// Compression ratio: 1:1 to 20:1.
    /// </summary>
    public class lmSliderRatio : lmSliderBase
    {
        public lmSliderRatio()
        {
            this.unit = ":1";
            this.SetMinAndMax(1, 20);
        }
    }

    /// <summary>
    /// A level (0 to 100, or 0 to 100 × scale) with a phase toggle in front of the slider.
    /// </summary>
    public class lmSliderPNP : lmSliderBase
    {
        private const int MaxLevel = 100;

        private EventHandler PhaseValueChanged = null;
        private ChkPhase chkPhase;

        public lmSliderPNP()
        {
            this.chkPhase = new ChkPhase();
            this.chkPhase.Location = new Point(0, 0);
            this.chkPhase.Size = new Size(18, 18);
            this.chkPhase.TabIndex = 2;
            this.chkPhase.RegisterCheckedChangedHandler(chkPhase_CheckedChanged);
            this.Controls.Add(this.chkPhase);
            this.lmHSlider1.Left = this.chkPhase.Right + 2;
            this.Relayout();
        }

        /// <summary>
        /// The output pages pass 2: their levels reach twice the input level.
        /// </summary>
        public void SetScale(int scale)
        {
            this.SetMinAndMax(0, MaxLevel * scale);
        }

        public void RegisterSliderValueChangedHandler(EventHandler handler)
        {
            this.RegisterValueChanged(handler);
        }

        public void RegisterPhaseValueChangedHandler(EventHandler handler)
        {
            this.PhaseValueChanged += handler;
        }

        private void chkPhase_CheckedChanged(object sender, EventArgs e)
        {
            if (this.PhaseValueChanged != null)
            {
                this.PhaseValueChanged(this, new lmPhaseValueEventArgs(this.chkPhase.Checked));
            }
        }

        /// <summary>
        /// false shows Positive, true Negative; a set from code raises nothing.
        /// </summary>
        public bool phase
        {
            get { return this.chkPhase.Checked; }
            set { this.chkPhase.Checked = value; }
        }

        /// <summary>
        /// 相位按钮
        /// </summary>
        private class ChkPhase : lmChk
        {
            public override Image CheckedImage
            {
                get { return Resources.Negative; }
            }
            public override Image UnCheckedImage
            {
                get { return Resources.Positive; }
            }

            /// <summary>
            /// The sign is also drawn over the art, so it shows over blank art.
            /// </summary>
            protected override void OnPaint(PaintEventArgs pevent)
            {
                base.OnPaint(pevent);
                TextRenderer.DrawText(pevent.Graphics, this.Checked ? "-" : "+", this.Font, this.ClientRectangle, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
