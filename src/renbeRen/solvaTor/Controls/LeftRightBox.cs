/*
 * Builds a stepper that shows one string from a bound list between a left and a right arrow
 * button. The arrows, the mouse wheel and the arrow keys all lead to DoDown and DoUp. These step
 * SelectedIndex by one within the list and raise SelectedIndexChanged, while currIndex sets the
 * index without the event. BindingTextList must run before stepping does anything, and Init, which
 * wires the buttons, runs on Load rather than in the constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using renbeRen.Properties;
using System.Drawing;
using norviNo;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 用于选择左右的控件
    /// </summary>
    [DefaultEvent("SelectedIndexChanged")]
    public partial class LeftRightBox : UserControl {

        #region construtor

        public LeftRightBox() {
            InitializeComponent();
        }
        private void LeftRightBox_Load(object sender, EventArgs e) {
            // The Click handlers are attached here, so they exist only once Load has fired,
            // whereas BindingTextList already works before that.
            Init();
        }

        private void Init() {
            //背景
            BackgroundImage = Resources.LeftRightBoxBack;
            BackgroundImageLayout = ImageLayout.Zoom;

            //左按钮
            btnLeft.BackColor = Color.Transparent;
            btnLeft.BackgroundImage = Resources.LeftBtnBack;
            btnLeft.BackgroundImageLayout = ImageLayout.Zoom;
            btnLeft.FlatAppearance.BorderSize = 0;
            btnLeft.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnLeft.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnLeft.FlatStyle = FlatStyle.Flat;
            //清空文字
            btnLeft.Text = string.Empty;
            //事件
            btnLeft.Click += new EventHandler(button_Click);

            //右按钮
            btnRight.BackColor = Color.Transparent;
            btnRight.BackgroundImage = Resources.RightBtnBack;
            btnRight.BackgroundImageLayout = ImageLayout.Zoom;
            btnRight.FlatAppearance.BorderSize = 0;
            btnRight.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnRight.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnRight.FlatStyle = FlatStyle.Flat;
            //清空文字
            btnRight.Text = string.Empty;
            //事件
            btnRight.Click += new EventHandler(button_Click);

            // The text box is read-only, and hiding its caret on focus keeps a blinking cursor out
            // of the displayed value.
            text.GotFocus += new EventHandler(text_GotFocus);
        }

        void text_GotFocus(object sender, EventArgs e) {
            // A failing HideCaret call is ignored, which leaves the caret visible.
            try {
                //通过api的方式隐藏
                Win32.HideCaret(text.Handle);
            }
            catch (Exception) {
            }
        }

        #endregion

        void button_Click(object sender, EventArgs e) {
            if (sender.Equals(btnLeft)) {
                DoDown();
            }
            else if (sender.Equals(btnRight)) {
                DoUp();
            }
        }

        #region handlers

        /// <summary>
        /// 选择Up
        /// </summary>
        public void DoUp() {
            if (textList == null || textList.Length == 0) {
                return;
            }
            // Example: with three texts at index 1, this moves to 2 and raises
            // SelectedIndexChanged. At index 2 the test fails and nothing happens, so the list
            // never wraps around.
            if (selectedIndex < textList.Length - 1) {
                SelectedIndex++;
            }
        }

        /// <summary>
        /// 选择Down
        /// </summary>
        public void DoDown() {
            if (textList == null || textList.Length == 0) {
                return;
            }
            // At index 0 nothing happens, so stepping down also stops at the first text.
            if (selectedIndex > 0) {
                SelectedIndex--;
            }
        }

        /// <summary>
        /// 绑定文本
        /// </summary>
        /// <param name="texts"></param>
        public void BindingTextList(string[] texts) {
            // texts must not be null, because texts.Length is read below. The index is reset
            // through the field, so binding never raises SelectedIndexChanged.
            textList = texts;
            //设置索引
            selectedIndex = 0;
            // With an empty array the index stays 0 and the previous text remains shown, and DoUp,
            // DoDown and both index setters then return early.
            if (selectedIndex >= 0 && selectedIndex < texts.Length) {
                text.Text = textList[selectedIndex];
            }
        }

        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);

            // Takes one step per wheel message whatever the size of Delta, and a Delta of 0 counts
            // as down.
            if (e.Delta > 0)
                DoUp();
            else
                DoDown();
        }

        #endregion

        #region methods

        /// <summary>
        /// 处理键盘事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // keyData includes modifiers, so only the bare arrow keys match. Returning true
            // consumes them, so they don't move focus.
            if (keyData == Keys.Left || keyData == Keys.Down) {
                DoDown();
                return true;
            }
            else if (keyData == Keys.Right || keyData == Keys.Up) {
                DoUp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Stays -1 until BindingTextList runs, so both index getters return -1 before binding.
        /// </summary>
        private short selectedIndex = -1;
        /// <summary>
        /// Assigning this public field directly changes neither the index nor the displayed text.
        /// </summary>
        public String[] textList = null;


        #endregion

        #region Properties

        /// <summary>
        /// 滚动选择的时候不触发change事件
        /// </summary>
        public short currIndex {
            get { return selectedIndex; }
            set {
                if (textList == null || textList.Length == 0) {
                    return;
                }
                // The upper bound is Length-1 cast to short, and the display is updated only when
                // the resulting index differs from the current one.
                value = norviNo.lmUtility.ConstrainValue(value, 0, (short)(textList.Length - 1));
                if (selectedIndex != value) {
                    selectedIndex = value;
                    text.Text = textList[selectedIndex];
                }
            }
        }

        /// <summary>
        /// 索引属性
        /// </summary>
        public short SelectedIndex {
            get { return selectedIndex; }
            set {
                if (textList == null || textList.Length == 0) {
                    return;
                }
                value = norviNo.lmUtility.ConstrainValue(value, 0, (short)(textList.Length - 1));
                if (selectedIndex != value) {
                    selectedIndex = value;
                    text.Text = textList[selectedIndex];
                    //call事件
                    if (SelectedIndexChanged != null) {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        public event EventHandler SelectedIndexChanged;

        #endregion
    }
}
