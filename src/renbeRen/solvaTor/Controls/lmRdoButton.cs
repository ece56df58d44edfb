/*
 * Paints a RadioButton as an outer ring of MaxRadius with, when checked, a dot of MinRadius, and
 * its text beside it: after the ring by default, before it with DisplayOrder.TextBox. Exclusivity
 * and CheckedChanged stay the RadioButton's own. With AutoSize the size is the text plus the ring
 * and a gap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// Which comes first: the circle (BoxText) or the text (TextBox).
    /// </summary>
    public enum DisplayOrder {
        /// <summary>
        /// Default order: ring on the left, text after it.
        /// </summary>
        BoxText,
        TextBox
    }

    /// <summary>
    /// 单选按钮
    /// </summary>
    public class lmRdoButton : RadioButton {

        /// <summary>
        /// Pixels between the ring's diameter and the text.
        /// </summary>
        private const int Gap = 3;

        private static readonly Color ringColor = Color.FromArgb(0x33, 0x66, 0x99);

        private DisplayOrder _displayOrder = DisplayOrder.BoxText;
        /// <summary>
        /// Radius of the outer ring. It also sets the space reserved for the ring in layout.
        /// </summary>
        private int _maxRadius = 8;
        /// <summary>
        /// Radius of the checked dot. Nothing checks it against MaxRadius.
        /// </summary>
        private int _minRadius = 4;

        public lmRdoButton() {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region properties

        [DefaultValue(DisplayOrder.BoxText)]
        public DisplayOrder DisplayOrder {
            get { return _displayOrder; }
            set { _displayOrder = value; Invalidate(); }
        }

        [DefaultValue(8)]
        public int MaxRadius {
            get { return _maxRadius; }
            set { _maxRadius = value; Invalidate(); }
        }

        [DefaultValue(4)]
        public int MinRadius {
            get { return _minRadius; }
            set { _minRadius = value; Invalidate(); }
        }

        #endregion

        /// <summary>
        /// Example: text measuring 40x15 with radius 8 gives a width of 40 + 16 + 3 = 59 and a
        /// height of max(15, 18) = 18.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize) {
            Size text = TextRenderer.MeasureText(Text, Font);
            return new Size(text.Width + 2 * _maxRadius + Gap, Math.Max(text.Height, 2 * _maxRadius + 2));
        }

        protected override void OnPaint(PaintEventArgs pevent) {
            Graphics g = pevent.Graphics;
            OnPaintBackground(pevent);

            // The text gets whatever width remains after the ring diameter and the gap.
            int textWidth = Width - 2 * _maxRadius - Gap;
            int cy = Height / 2;
            // With TextBox the ring sits at the right edge, and subtracting one pixel keeps it
            // inside. Width 59 with radius 8 gives cx = 50.
            int cx = _displayOrder == DisplayOrder.TextBox ? Width - _maxRadius - 1 : _maxRadius;
            Rectangle textRect = _displayOrder == DisplayOrder.TextBox
                ? new Rectangle(0, 0, textWidth, Height)
                : new Rectangle(2 * _maxRadius + Gap, 0, textWidth, Height);

            Color color = Enabled ? ringColor : SystemColors.GrayText;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(Color.White))
            using (Pen ring = new Pen(color, 1.5f)) {
                // The ring is inset by one pixel on each side so the 1.5-pixel pen stays inside
                // the control. With radius 8 and cx = 8, x is 1 and the width is 14.
                Rectangle outer = new Rectangle(cx - _maxRadius + 1, cy - _maxRadius + 1, 2 * _maxRadius - 2, 2 * _maxRadius - 2);
                g.FillEllipse(back, outer);
                g.DrawEllipse(ring, outer);
            }
            // The dot is drawn after the white fill and ring, in the ring colour, so disabled
            // buttons show a grey dot.
            if (Checked) {
                using (Brush dot = new SolidBrush(color)) {
                    g.FillEllipse(dot, cx - _minRadius, cy - _minRadius, 2 * _minRadius, 2 * _minRadius);
                }
            }
            // Text is right-aligned in TextBox order so it sits against the ring.
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                (_displayOrder == DisplayOrder.TextBox ? TextFormatFlags.Right : TextFormatFlags.Left));
            // The focus rectangle covers only the text area, and only when focus cues are shown.
            if (Focused && ShowFocusCues) {
                ControlPaint.DrawFocusRectangle(g, textRect);
            }
        }
    }
}
