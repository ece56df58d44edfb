/*
 * Builds the vertical twin of LeftRightBox: one string from a bound list beside an up and a down
 * button. The buttons, the mouse wheel and the arrow keys lead to DoUp and DoDown, which step
 * SelectedIndex by one within the list, without wrapping, and raise SelectedIndexChanged.
 * currIndex is the same index set without the event. Index sets before BindingList are ignored.
 * The buttons are wired in the constructor and draw their arrows themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 用于选择上下的控件
    /// </summary>
    [DefaultEvent("SelectedIndexChanged")]
    public class UpDownBox : UserControl {

        #region construtor

        public UpDownBox() {
            // Init must follow InitializeComponent because it uses btnUp, btnDown and text.
            InitializeComponent();
            Init();
        }

        private void Init() {
            //背景
            BackgroundImage = Resources.UpDownBoxBack;
            BackgroundImageLayout = ImageLayout.Stretch;

            InitButton(btnUp, Resources.UpBtnBack);
            InitButton(btnDown, Resources.DownBtnBack);

            text.GotFocus += new EventHandler(text_GotFocus);
        }

        /// <summary>
        /// Both buttons share the same flat transparent style and the same Click and Paint
        /// handlers. TabStop false keeps keyboard focus off them, so the arrow keys reach
        /// ProcessCmdKey.
        /// </summary>
        private void InitButton(Button btn, Image image) {
            btn.BackColor = Color.Transparent;
            btn.BackgroundImage = image;
            btn.BackgroundImageLayout = ImageLayout.Stretch;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.FlatStyle = FlatStyle.Flat;
            btn.TabStop = false;
            btn.Click += new EventHandler(button_Click);
            btn.Paint += new PaintEventHandler(button_Paint);
        }

        void text_GotFocus(object sender, EventArgs e) {
            //通过api的方式隐藏
            Win32.HideCaret(text.Handle);
        }

        #endregion

        #region handlers

        void button_Click(object sender, EventArgs e) {
            // Any sender other than btnUp counts as the down button.
            if (sender.Equals(btnUp)) {
                DoUp();
            }
            else {
                DoDown();
            }
        }

        /// <summary>
        /// A small arrow over the button art, so the buttons show under blank art too.
        /// </summary>
        void button_Paint(object sender, PaintEventArgs e) {
            Button btn = sender as Button;
            // On a 16x10 button, cx is 8 and cy is 5, so the up arrow is (4,7), (12,7), (8,3),
            // pointing up.
            int cx = btn.Width / 2;
            int cy = btn.Height / 2;
            Point[] arrow;
            if (btn == btnUp)
                arrow = new Point[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) };
            else
                arrow = new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            // The colour follows the UpDownBox's own Enabled state, not the button's.
            e.Graphics.FillPolygon(Enabled ? Brushes.DimGray : Brushes.Silver, arrow);
        }

        public void DoUp() {
            if (list == null || list.Length == 0) {
                return;
            }
            // There is no wrap: at the last entry, up does nothing and raises no event.
            if (selectedIndex < list.Length - 1) {
                SelectedIndex++;
            }
        }

        public void DoDown() {
            if (list == null || list.Length == 0) {
                return;
            }
            // At index 0, down does nothing.
            if (selectedIndex > 0) {
                SelectedIndex--;
            }
        }

        /// <summary>
        /// 绑定文本; the index goes back to the first entry without the event
        /// </summary>
        public void BindingList(string[] texts) {
            // texts must not be null. The index is reset directly, so SelectedIndexChanged is not
            // raised, and with an empty list the shown text is left as it was.
            list = texts;
            selectedIndex = 0;
            if (texts.Length > 0) {
                text.Text = list[selectedIndex];
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            // Away from the user (Delta > 0) steps up; any other delta, zero included, steps down.
            if (e.Delta > 0)
                DoUp();
            else
                DoDown();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Left acts as Down and Right as Up. Returning true consumes the key, so focus does
            // not move.
            if (keyData == Keys.Down || keyData == Keys.Left) {
                DoDown();
                return true;
            }
            else if (keyData == Keys.Up || keyData == Keys.Right) {
                DoUp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// -1 until BindingList; SetIndex ignores every set while the list is empty.
        /// </summary>
        private short selectedIndex = -1;
        /// <summary>
        /// Assigning this field directly neither resets the index nor updates the shown text.
        /// </summary>
        public string[] list = null;

        #endregion

        #region Properties

        /// <summary>
        /// 滚动选择的时候不触发change事件
        /// </summary>
        public short currIndex {
            get { return selectedIndex; }
            set { SetIndex(value, false); }
        }

        public short SelectedIndex {
            get { return selectedIndex; }
            set { SetIndex(value, true); }
        }

        private void SetIndex(short value, bool raise) {
            if (list == null || list.Length == 0) {
                return;
            }
            // Out-of-range values are clamped, not rejected: with three entries, 7 becomes 2 and
            // -5 becomes 0.
            value = norviNo.lmUtility.ConstrainValue(value, 0, (short)(list.Length - 1));
            // Setting the current index again updates nothing and raises no event.
            if (selectedIndex != value) {
                selectedIndex = value;
                text.Text = list[selectedIndex];
                if (raise && SelectedIndexChanged != null) {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler<EventArgs> SelectedIndexChanged;

        #endregion

        #region Component Designer generated code

        private void InitializeComponent() {
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.text = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(64, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(16, 10);
            this.btnUp.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(64, 11);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(16, 10);
            this.btnDown.TabIndex = 1;
            // 
            // text
            // 
            this.text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text.BackColor = System.Drawing.Color.White;
            this.text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text.Location = new System.Drawing.Point(2, 3);
            this.text.Name = "text";
            this.text.ReadOnly = true;
            this.text.Size = new System.Drawing.Size(60, 16);
            this.text.TabIndex = 2;
            this.text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UpDownBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.text);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Name = "UpDownBox";
            this.Size = new System.Drawing.Size(82, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.TextBox text;
    }
}
