/*
 * Draws a rounded, self-painted button whose look depends on Enabled, Checked and mouse state.
 * Mouse events set a private status and invalidate. OnPaint draws the fill and border, then the
 * state image, then the centred text, and last a translucent overlay for hover or press. Checked
 * raises CheckedChanged when the value changes, but UpdateCheck changes it silently. Both call the
 * UnCheckOthers hook before checking, which subclasses such as RdoBox use to clear their siblings.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using renbeRen.AudioAnalysis;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// OnPaint centres the text in every case.
    /// </summary>
    public enum TextAlign {
        Middle
    }

    /// <summary>
    /// A self-drawn button: a rounded back and border (highlighted when checked), over it the image of
    /// the state stretched, then the text; hover and press darken it.
    /// </summary>
    public class BtnBase : Control {
        /// <summary>
        /// Static colours, brushes and pen are created once and shared by every instance.
        /// </summary>
        static Color borderColor = Color.FromArgb(65, 157, 212);
        static Color disabledColor = Color.FromArgb(204, 204, 204);
        static Color normalColor = Color.FromArgb(225, 225, 225);
        static Brush disabledBrush = new SolidBrush(disabledColor);
        static Brush normalBrush = new SolidBrush(normalColor);
        static Brush checkedBrush = new SolidBrush(borderColor);
        static Pen borderPen = new Pen(borderColor);
        /// <summary>
        /// Alpha 32 of 255: a faint white wash on hover and a faint dark one while pressed.
        /// </summary>
        static Brush overBrush = new SolidBrush(Color.FromArgb(32, 255, 255, 255));
        static Brush pressedBrush = new SolidBrush(Color.FromArgb(32, 64, 64, 64));
        /// <summary>
        /// Drives only the overlay drawn last in OnPaint.
        /// </summary>
        BtnStatus status = BtnStatus.Normal;

        /// <summary>
        /// Protected so subclasses can clear a sibling's state directly, with no event and no
        /// UnCheckOthers chain.
        /// </summary>
        protected bool _checked = false;

        public bool autoCheck { get; set; }
        public Image checkedBack { get; set; }
        public Image uncheckedBack { get; set; }
        public Image disabledBack { get; set; }
        /// <summary>
        /// When true, a disabled button is drawn exactly like an enabled one.
        /// </summary>
        public bool IgnoreDisabled { get; set; }
        public TextAlign textAlign { get; set; }

        private int _CornerRadius = 5;
        public int CornerRadius {
            get { return this._CornerRadius; }
            set { this._CornerRadius = value; this.Invalidate(); }
        }

        public event EventHandler<EventArgs> CheckedChanged;

        public BtnBase() {
            // UserPaint with AllPaintingInWmPaint and double buffering avoids flicker.
            // SupportsTransparentBackColor must be on before the transparent BackColor below is
            // set, or WinForms throws.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.SupportsTransparentBackColor,
                          true);
            this.BackColor = Color.Transparent;
            this.autoCheck = true;
            this.textAlign = TextAlign.Middle;
        }

        public bool Checked {
            get { return this._checked; }
            set {
                // Siblings are cleared before this state is stored. Setting the same value again
                // still repaints but raises nothing.
                if (value) {
                    this.UnCheckOthers();
                }
                bool prev_checked = this._checked;
                this._checked = value;
                this.Invalidate();

                // For example, Checked = true on an unchecked button raises CheckedChanged once,
                // and a second Checked = true raises nothing.
                if (prev_checked != this._checked && this.CheckedChanged != null) {
                    this.CheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        public void Check() {
            this.UpdateCheck(true);
        }

        public void Uncheck() {
            this.UpdateCheck(false);
        }

        /// <summary>
        /// Sets the state without raising CheckedChanged.
        /// </summary>
        public void UpdateCheck(bool check) {
            // Does nothing at all when the state already matches.
            if (check != this._checked) {
                if (check) {
                    this.UnCheckOthers();
                }
                this._checked = check;
                this.Invalidate();
            }
        }

        /// <summary>
        /// By default nothing else is unchecked.
        /// </summary>
        protected virtual void UnCheckOthers() {
        }

        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            this.Cursor = Cursors.Hand;
            this.status = BtnStatus.MouseOver;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.Cursor = Cursors.Arrow;
            this.status = BtnStatus.Normal;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            this.status = BtnStatus.Pressed;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            // A release outside the bounds drops back to Normal, so no hover overlay is left
            // behind.
            this.status = this.ClientRectangle.Contains(e.Location) ? BtnStatus.MouseOver : BtnStatus.Normal;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = this.ClientRectangle;
            // Shrinks by one pixel so the right and bottom edges of the border fall inside the
            // control.
            rect.Width -= 1;
            rect.Height -= 1;
            bool disabled = !this.Enabled && !this.IgnoreDisabled;

            using (GraphicsPath path = new RoundRectangle(rect, this._CornerRadius).ToGraphicsBezierPath()) {
                // Fill priority is disabled, then checked, then normal.
                g.FillPath(disabled ? disabledBrush : (this._checked ? checkedBrush : normalBrush), path);
                g.DrawPath(borderPen, path);
            }

            Image back = this._checked ? this.checkedBack : this.uncheckedBack;
            // disabledBack wins only when it is set. Otherwise a disabled button still shows its
            // checked or unchecked image.
            if (disabled && this.disabledBack != null) {
                back = this.disabledBack;
            }
            if (back != null) {
                g.DrawImage(back, rect);
            }

            if (!string.IsNullOrEmpty(this.Text)) {
                Color color = disabled ? Color.Gray : (this._checked ? Color.White : this.ForeColor);
                // The text is laid out in the full client area, not the shrunk rect.
                TextRenderer.DrawText(g, this.Text, this.Font, this.ClientRectangle, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }

            // The overlay is painted last, so it tints the fill, the image and the text alike.
            if (this.status == BtnStatus.MouseOver || this.status == BtnStatus.Pressed) {
                using (GraphicsPath path = new RoundRectangle(rect, this._CornerRadius).ToGraphicsBezierPath()) {
                    g.FillPath(this.status == BtnStatus.MouseOver ? overBrush : pressedBrush, path);
                }
            }
        }
    }
}
