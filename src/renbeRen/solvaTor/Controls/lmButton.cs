/*
 * Paints a push button as a rounded rectangle in the colours of the current skin: the default
 * gradient at rest, the highlight gradient under the mouse, the focused gradient while pressed or
 * focused, and the useless colour when disabled, with the skin's border and inner border and the
 * text centred in ForeColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 圆角按钮
    /// </summary>
    public class lmButton : Button {

        /// <summary>
        /// Radius used for both the outer and the inner rounded outline. The setter accepts any int
        /// without clamping and repaints right away.
        /// </summary>
        private int _cornerRadius = 3;
        /// <summary>
        /// Set on mouse enter and cleared on leave. It picks the highlight colour only when the
        /// button is enabled and neither pressed nor focused.
        /// </summary>
        private bool _hover;
        /// <summary>
        /// True only while the left button is held. Leaving the button clears it, so dragging off
        /// drops the pressed look even with the mouse still down.
        /// </summary>
        private bool _pressed;

        public lmButton() {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // SupportsTransparentBackColor allows this value, so the area outside the rounded path
            // shows the parent.
            BackColor = Color.Transparent;
        }

        [DefaultValue(3)]
        public int CornerRadius {
            get { return _cornerRadius; }
            set {
                _cornerRadius = value;
                Invalidate();
            }
        }

        #region Event Handlers

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            _hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            _hover = false;
            _pressed = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            // Only a left press sets the flag. A right press clears it.
            _pressed = mevent.Button == MouseButtons.Left;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            _pressed = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent) {
            Graphics g = pevent.Graphics;
            // With UserPaint and AllPaintingInWmPaint set, the background is painted here before
            // the shape.
            OnPaintBackground(pevent);

            SkinTheme skin = SkinManager.CurrentSkin;
            GradientColor color;
            // Disabled wins over pressed or focused, which wins over hover. For example, a focused
            // button under the mouse still uses FocusedControlColor.
            if (!Enabled)
                color = new GradientColor(skin.UselessColor, skin.UselessColor, null, null);
            else if (_pressed || Focused)
                color = skin.FocusedControlColor;
            else if (_hover)
                color = skin.HeightLightControlColor;
            else
                color = skin.DefaultControlColor;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Width - 1 and Height - 1 keep the right and bottom border lines inside the client
            // area. A 75x23 button spans 0..74 by 0..22.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = new RoundRectangle(rect, _cornerRadius).ToGraphicsBezierPath())
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, color.First, color.Second, LinearGradientMode.Vertical)) {
                // A custom blend is set only when there are factors and they pair one-to-one with
                // positions. Otherwise the brush runs a plain vertical gradient from First to
                // Second.
                if (color.Factors.Length > 0 && color.Factors.Length == color.Positions.Length) {
                    Blend blend = new Blend(color.Factors.Length);
                    blend.Factors = color.Factors;
                    blend.Positions = color.Positions;
                    brush.Blend = blend;
                }
                g.FillPath(brush, path);
                using (Pen border = new Pen(skin.BorderColor)) {
                    g.DrawPath(border, path);
                }
            }
            // The inner outline is the outer rectangle shrunk by one pixel on each side, keeping
            // the same radius. It is drawn after the fill so it stays visible.
            using (GraphicsPath inner = new RoundRectangle(Rectangle.Inflate(rect, -1, -1), _cornerRadius).ToGraphicsBezierPath())
            using (Pen innerBorder = new Pen(skin.InnerBorderColor)) {
                g.DrawPath(innerBorder, inner);
            }
            // Text is centred on one line across the whole client area. When disabled it is drawn
            // in the system grey instead of ForeColor.
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        #endregion
    }
}
