/*
 * Draws a Panel's one-pixel border on the sides that are switched on, in the pen colour of
 * lmPanelWithoutCorner, and, when isShowLabel is on, shows Text as a caption in an lmLabel at the
 * top left or top centre. The caption is sized to its text and placed again whenever the text, the
 * layout or the panel's size changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// Caption placement; lmLabel understands Left and Center, the panel TopLeft and TopCenter.
    /// </summary>
    public enum lmLabelLayout {
        Left,
        Center,
        TopLeft,
        TopCenter
    }

    /// <summary>
    /// 带标题的Panel容器
    /// </summary>
    public class lmPanelWithLabel : Panel {

        private static Pen pen = new Pen(Color.FromArgb(0x33, 0x66, 0x99));

        private lmLabel label;
        private bool _isShowLabel;
        private lmLabelLayout _labelLayout = lmLabelLayout.TopLeft;
        private bool _borderVisibleTop;
        private bool _borderVisibleLeft;
        private bool _borderVisibleRight;
        private bool _borderVisibleBottom;

        public lmPanelWithLabel() {
            SetStyle(ControlStyles.ResizeRedraw, true);
            label = new lmLabel();
            label.Visible = false;
            Controls.Add(label);
        }

        #region properties

        [DefaultValue(false)]
        public bool borderVisibleTop {
            get { return _borderVisibleTop; }
            set { _borderVisibleTop = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool borderVisibleLeft {
            get { return _borderVisibleLeft; }
            set { _borderVisibleLeft = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool borderVisibleRight {
            get { return _borderVisibleRight; }
            set { _borderVisibleRight = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool borderVisibleBottom {
            get { return _borderVisibleBottom; }
            set { _borderVisibleBottom = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool isShowLabel {
            get { return _isShowLabel; }
            set { _isShowLabel = value; RelayoutLabel(); }
        }

        public lmLabelLayout LabelLayout {
            get { return _labelLayout; }
            set { _labelLayout = value; RelayoutLabel(); }
        }

        /// <summary>
        /// The caption; Panel hides Text from the designer, these attributes show it again.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public override string Text {
            get { return base.Text; }
            set { base.Text = value; RelayoutLabel(); }
        }

        #endregion

        #region methods

        private void RelayoutLabel() {
            label.Visible = _isShowLabel;
            if (!_isShowLabel) {
                return;
            }
            bool center = _labelLayout == lmLabelLayout.TopCenter || _labelLayout == lmLabelLayout.Center;
            label.Text = Text;
            label.Width = TextRenderer.MeasureText(Text, label.Font).Width + 10;
            // lmLabel places itself the same way on its Load.
            label.layout = center ? lmLabelLayout.Center : lmLabelLayout.Left;
            label.Location = new Point(center ? (Width - label.Width) / 2 : 0, 0);
            label.BringToFront();
        }

        protected override void OnResize(EventArgs eventargs) {
            base.OnResize(eventargs);
            RelayoutLabel();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int right = ClientSize.Width - 1;
            int bottom = ClientSize.Height - 1;
            if (_borderVisibleTop)
                g.DrawLine(pen, 0, 0, right, 0);
            if (_borderVisibleLeft)
                g.DrawLine(pen, 0, 0, 0, bottom);
            if (_borderVisibleRight)
                g.DrawLine(pen, right, 0, right, bottom);
            if (_borderVisibleBottom)
                g.DrawLine(pen, 0, bottom, right, bottom);
        }

        #endregion
    }
}
