/*
 * Provides the output-filter editor: a high-pass group (frequency slider, Q slider, mode combo)
 * and a low-pass group (the same three controls). Init binds each slider to an index list and each
 * combo to a mode list. BindingOutputBase attaches the lmOutputBase that edits are written to, and
 * BindingEQPanel attaches the optional graph. User edits flow from FilterParamChanged and
 * comboBox_SelectedIndexChanged into _output and then refresh the panel. InitUIFormData copies
 * _output back into the controls, and FilterChanged applies a point dragged on the graph. _output
 * is dereferenced without a check, so BindingOutputBase must run before any edit or
 * InitUIFormData.
 */
using renbeRen.solvaTor.Controls;
using renleTec;
using lmEQ;
using norviNo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public class lmOutput2 : UserControl
    {
        #region 核心结构
        private lmOutputBase _output = null;
        private lmEQPanel EQPanel;
        private System.ComponentModel.IContainer components = null;
        public lmSliderFreq lmSliderFreq2;
        public lmSliderFreq lmSliderFreq1;
        public lmSliderFreq lmSliderFreq4;
        public lmSliderFreq lmSliderFreq3;
        private lmComboBox comboBox2;
        private lmComboBox comboBox1;
        private Label labelLPF;
        private Label labelHPF;
        private Label labelHPFMode;
        private Label labelLPFMode;
        private Label labelLPFQ;
        private Label labelHPFQ;
        private lmPanelWithLabel lmPanelWithLabel1;
        /// <summary>
        /// Filter group last touched: 0 for the high-pass controls, 1 for the low-pass controls,
        /// and -1 until the first edit.
        /// </summary>
        public int activeFilterIndex = -1;

        private lmComboBoxDT hpfDT = new hpfDT();
        private lmComboBoxDT lpfDT = new lpfDT();
        /// <summary>
        /// Supplies the mode list that Init binds to comboBox1; lpfModeDT fills comboBox2 the same
        /// way.
        /// </summary>
        private lmComboBoxDT hpfModeDT = new lmFModeDT();
        private lmComboBoxDT lpfModeDT = new lmFModeDT();
        private lmFQValuesDT hpfQDT = new lmFQValuesDT();
        private lmFQValuesDT lpfQDT = new lmFQValuesDT();

        #endregion

        #region 构造函数
        public lmOutput2()
        {
            this.InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            this.lmSliderFreq1.BindingList(lmOutputBase.OUTPUT_HPFFreqs);
            this.lmSliderFreq2.BindingList(lmOutputBase.OUTPUT_FQs);
            this.lmSliderFreq3.BindingList(lmOutputBase.OUTPUT_LPFFreqs);
            // Starts the low-pass frequency at the last entry of its list. No ValueChanged
            // subscriber exists yet, so this does not reach _output.
            this.lmSliderFreq3.Max();
            this.lmSliderFreq4.BindingList(lmOutputBase.OUTPUT_FQs);
            this.hpfModeDT.BindListControl(this.comboBox1);
            this.lpfModeDT.BindListControl(this.comboBox2);
        }

        public void BindingOutputBase(lmOutputBase output)
        {
            this._output = output;
        }
        
        /// <summary>
        /// Handlers are attached here rather than in the constructor, so the slider moves made by
        /// Init never reach FilterParamChanged.
        /// </summary>
        private void lmOutput2_Load(object sender, EventArgs e)
        {
            //EQ
            this.lmSliderFreq1.RegisterValueChanged(FilterParamChanged);
            this.lmSliderFreq2.RegisterValueChanged(FilterParamChanged);
            this.comboBox1.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;
            this.lmSliderFreq3.RegisterValueChanged(FilterParamChanged);
            this.lmSliderFreq4.RegisterValueChanged(FilterParamChanged);
            this.comboBox2.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;

            this.lmSliderFreq1.GotFocusHandler += lmSliderFilter_GotFocus;
            this.lmSliderFreq2.GotFocusHandler += lmSliderFilter_GotFocus;
            this.comboBox1.GotFocus += lmSliderFilter_GotFocus;
            this.lmSliderFreq3.GotFocusHandler += lmSliderFilter_GotFocus;
            this.lmSliderFreq4.GotFocusHandler += lmSliderFilter_GotFocus;
            this.comboBox2.GotFocus += lmSliderFilter_GotFocus;

            this.comboBox1.MouseWheel += comboBox_MouseWheel;
            this.comboBox2.MouseWheel += comboBox_MouseWheel;
        }

        /// <summary>
        /// Marking the event handled stops the combo's own wheel scrolling. Each notch then moves
        /// exactly one item, and the index stops at both ends. A positive Delta (wheel up) moves to
        /// the next item. On a 4-item list, index 3 stays at 3 and index 0 stays at 0 when moved
        /// past the ends.
        /// </summary>
        private void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
            ComboBox cb = sender as ComboBox;
            if (e.Delta > 0)
            {
                if (cb.SelectedIndex < cb.Items.Count - 1)
                {
                    cb.SelectedIndex += 1;
                }
            }
            else if (cb.SelectedIndex > 0)
            {
                cb.SelectedIndex -= 1;
            }
        }

        /// <summary>
        /// Maps a control that gains focus to its filter group and highlights that group on the EQ
        /// panel. The sliders reach here through their GotFocusHandler, which relays focus from
        /// either inner part.
        /// </summary>
        void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel != null)
            {
                if (sender.Equals(this.lmSliderFreq1) || sender.Equals(this.lmSliderFreq2) || sender.Equals(this.comboBox1))
                {
                    EQPanel.ActiveFilter(0);
                }
                else if (sender.Equals(this.lmSliderFreq3) || sender.Equals(this.lmSliderFreq4) || sender.Equals(this.comboBox2))
                {
                    EQPanel.ActiveFilter(1);
                }
            }
        }
        #region 绑定
        public void BindingEQPanel(lmEQPanel panel)
        {
            EQPanel = panel;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// Routes the slider index carried in lmSliderValueEventArgs to the matching _output field.
        /// Setting Focused moves focus to the slider only when neither of its parts already has it,
        /// and that focus raises lmSliderFilter_GotFocus. The EQ panel redraws after every change.
        /// </summary>
        private void FilterParamChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs v = e as lmSliderValueEventArgs;
            if (object.Equals(sender, this.lmSliderFreq1))
            {
                this.lmSliderFreq1.Focused = true;
                this.activeFilterIndex = 0;
                this._output.hpfFreq = v._value;
            }
            else if (object.Equals(sender, this.lmSliderFreq2))
            {
                this.lmSliderFreq2.Focused = true;
                this.activeFilterIndex = 0;
                this._output.hpfQ = v._value;
            }
            else if (object.Equals(sender, this.lmSliderFreq3))
            {
                this.lmSliderFreq3.Focused = true;
                this.activeFilterIndex = 1;
                this._output.lpfFreq = v._value;
            }
            else if (object.Equals(sender, this.lmSliderFreq4))
            {
                this.lmSliderFreq4.Focused = true;
                this.activeFilterIndex = 1;
                this._output.lpfQ = v._value;
            }
            if (EQPanel != null)
            {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }
        /// <summary>
        /// Focusing the combo first makes the EQ panel highlight this group through
        /// lmSliderFilter_GotFocus.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (!cb.Focused)
            {
                cb.Focus();
            }
            if (object.Equals(sender, this.comboBox1))
            {
                // The Q slider is enabled only for modes at or after Variable12dB. The combo index
                // is compared to the enum value, so list position and enum value are treated as
                // the same number.
                this.lmSliderFreq2.Enabled = cb.SelectedIndex >= (int)lmFMode.Variable12dB;
                this.activeFilterIndex = 0;
                this._output.hpfType = (lmFMode)cb.SelectedValue;
            }
            else
            {
                this.lmSliderFreq4.Enabled = cb.SelectedIndex >= (int)lmFMode.Variable12dB;
                this.activeFilterIndex = 1;
                this._output.lpfType = (lmFMode)cb.SelectedValue;
            }
            if (EQPanel != null)
            {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }

        /// <summary>
        /// Each combo's SelectedIndexChanged handler is detached while its index is set. Without
        /// that, loading would refocus the combo, change activeFilterIndex and write the mode
        /// straight back into _output. The Q-slider enable rule is repeated here because the
        /// handler that normally applies it is skipped.
        /// </summary>
        public void InitUIFormData()
        {
            this.lmSliderFreq1.currIndex = this._output.hpfFreq;
            this.lmSliderFreq2.currIndex = this._output.hpfQ;
            this.comboBox1.SelectedIndexChanged -= this.comboBox_SelectedIndexChanged;
            this.comboBox1.SelectedIndex = (int)this._output.hpfType;
            this.lmSliderFreq2.Enabled = this.comboBox1.SelectedIndex >= (int)lmFMode.Variable12dB;
            this.comboBox1.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;

            this.lmSliderFreq3.currIndex = this._output.lpfFreq;
            this.lmSliderFreq4.currIndex = this._output.lpfQ;
            this.comboBox2.SelectedIndexChanged -= this.comboBox_SelectedIndexChanged;
            this.comboBox2.SelectedIndex = (int)this._output.lpfType;
            this.lmSliderFreq4.Enabled = this.comboBox2.SelectedIndex >= (int)lmFMode.Variable12dB;
            this.comboBox2.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Applies a point moved on the EQ graph to the matching frequency slider and to _output.
        /// Only the frequency index is taken from the point.
        /// </summary>
        public void FilterChanged(object sender,EventArgs e)
        {
            FilterChangedEventArgs v = e as FilterChangedEventArgs;

            if (v._fPoint.fType == lmFPointType.Highpass)
            {
                this.lmSliderFreq1.currIndex = v._fPoint.EQ.freqIndex;
                this._output.hpfFreq = v._fPoint.EQ.freqIndex;
                this.lmSliderFreq1.Focused = true;
                this.activeFilterIndex = 0;
            }
            else
            {
                // The graph's low-pass index is shifted by lpfIndexOffset into the low-pass list.
                // For example, freqIndex 25 with an offset of 10 selects slider entry 15.
                short freq = (short)(v._fPoint.EQ.freqIndex - this._output.lpfIndexOffset);
                this.lmSliderFreq3.currIndex = freq;
                this._output.lpfFreq = freq;
                this.lmSliderFreq3.Focused = true;
                this.activeFilterIndex = 1;
            }
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lmPanelWithLabel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.comboBox2 = new renbeRen.solvaTor.Controls.lmComboBox();
            this.lmSliderFreq1 = new renbeRen.solvaTor.lmSliderFreq();
            this.comboBox1 = new renbeRen.solvaTor.Controls.lmComboBox();
            this.lmSliderFreq3 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq2 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelLPF = new System.Windows.Forms.Label();
            this.lmSliderFreq4 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelHPFQ = new System.Windows.Forms.Label();
            this.labelHPFMode = new System.Windows.Forms.Label();
            this.labelLPFQ = new System.Windows.Forms.Label();
            this.labelLPFMode = new System.Windows.Forms.Label();
            this.lmPanelWithLabel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lmPanelWithLabel1.borderVisibleRight = true;
            this.lmPanelWithLabel1.Controls.Add(this.comboBox2);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq1);
            this.lmPanelWithLabel1.Controls.Add(this.comboBox1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq3);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPF);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq2);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPF);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq4);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPFQ);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPFMode);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPFQ);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPFMode);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(0, 0);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(376, 249);
            this.lmPanelWithLabel1.TabIndex = 15;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(197, 150);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 20);
            this.comboBox2.TabIndex = 14;
            // 
            // lmSliderFreq1
            // 
            this.lmSliderFreq1.currIndex = -1;
            this.lmSliderFreq1.Location = new System.Drawing.Point(73, 6);
            this.lmSliderFreq1.Name = "lmSliderFreq1";
            this.lmSliderFreq1.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq1.TabIndex = 10;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(197, 64);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 14;
            // 
            // lmSliderFreq3
            // 
            this.lmSliderFreq3.currIndex = -1;
            this.lmSliderFreq3.Location = new System.Drawing.Point(73, 89);
            this.lmSliderFreq3.Name = "lmSliderFreq3";
            this.lmSliderFreq3.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq3.TabIndex = 11;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Location = new System.Drawing.Point(18, 12);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(23, 12);
            this.labelHPF.TabIndex = 8;
            this.labelHPF.Text = "HPF";
            // 
            // lmSliderFreq2
            // 
            this.lmSliderFreq2.currIndex = -1;
            this.lmSliderFreq2.Enabled = false;
            this.lmSliderFreq2.Location = new System.Drawing.Point(73, 35);
            this.lmSliderFreq2.Name = "lmSliderFreq2";
            this.lmSliderFreq2.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq2.TabIndex = 10;
            // 
            // labelLPF
            // 
            this.labelLPF.AutoSize = true;
            this.labelLPF.Location = new System.Drawing.Point(18, 95);
            this.labelLPF.Name = "labelLPF";
            this.labelLPF.Size = new System.Drawing.Size(23, 12);
            this.labelLPF.TabIndex = 9;
            this.labelLPF.Text = "LPF";
            // 
            // lmSliderFreq4
            // 
            this.lmSliderFreq4.currIndex = -1;
            this.lmSliderFreq4.Enabled = false;
            this.lmSliderFreq4.Location = new System.Drawing.Point(73, 121);
            this.lmSliderFreq4.Name = "lmSliderFreq4";
            this.lmSliderFreq4.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq4.TabIndex = 11;
            // 
            // labelHPFQ
            // 
            this.labelHPFQ.AutoSize = true;
            this.labelHPFQ.Location = new System.Drawing.Point(18, 41);
            this.labelHPFQ.Name = "labelHPFQ";
            this.labelHPFQ.Size = new System.Drawing.Size(35, 12);
            this.labelHPFQ.TabIndex = 8;
            this.labelHPFQ.Text = "HPF Q";
            // 
            // labelHPFMode
            // 
            this.labelHPFMode.AutoSize = true;
            this.labelHPFMode.Location = new System.Drawing.Point(80, 68);
            this.labelHPFMode.Name = "labelHPFMode";
            this.labelHPFMode.Size = new System.Drawing.Size(95, 12);
            this.labelHPFMode.TabIndex = 12;
            this.labelHPFMode.Text = "       HPF Mode";
            // 
            // labelLPFQ
            // 
            this.labelLPFQ.AutoSize = true;
            this.labelLPFQ.Location = new System.Drawing.Point(18, 127);
            this.labelLPFQ.Name = "labelLPFQ";
            this.labelLPFQ.Size = new System.Drawing.Size(35, 12);
            this.labelLPFQ.TabIndex = 9;
            this.labelLPFQ.Text = "LPF Q";
            // 
            // labelLPFMode
            // 
            this.labelLPFMode.AutoSize = true;
            this.labelLPFMode.Location = new System.Drawing.Point(80, 154);
            this.labelLPFMode.Name = "labelLPFMode";
            this.labelLPFMode.Size = new System.Drawing.Size(95, 12);
            this.labelLPFMode.TabIndex = 12;
            this.labelLPFMode.Text = "       LPF Mode";
            // 
            // lmOutput2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "lmOutput2";
            this.Size = new System.Drawing.Size(376, 249);
            this.Load += new System.EventHandler(this.lmOutput2_Load);
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
