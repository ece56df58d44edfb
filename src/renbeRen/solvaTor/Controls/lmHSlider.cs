/*
 * Builds the image sliders: a custom-painted track and thumb that a click, a drag, the wheel and the
 * arrow keys move. Value always stays within Minimum and the upper bound, and every change, by the
 * user or by code, raises ValueChanged; callers detach their handler around code sets. currIndex is
 * the same position counted from Minimum. A plain track and thumb are painted under the art, so the
 * slider shows even with blank images. VolumeSlider adds an UpperLimit the value never passes, and
 * lmSliderGain stands upright for the EQ gain index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;
using lmEQ;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 水平滑块
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class lmHSlider : Control {

        #region fields

        private const int ThumbLength = 16;
        private const int TrackThickness = 4;

        private static readonly Image backImage = Resources.HSliderBackground;
        private static readonly Image backDisabledImage = Resources.HSliderBackgroundDisabled;
        private static readonly Image thumbImage = Resources.HSliderThumbBtn;
        private static readonly Image thumbHotImage = Resources.HSliderThumbBtnHot;
        private static readonly Image thumbDisabledImage = Resources.HSliderThumbBtnDisabled;

        private static readonly Color trackColor = Color.FromArgb(0xc8, 0xc8, 0xc8);
        private static readonly Color fillColor = Color.FromArgb(0x33, 0x66, 0x99);

        private int _minimum = 0;
        private int _maximum = 10;
        private int _value = 0;
        private bool _dragging;

        public event EventHandler<EventArgs> ValueChanged;

        #endregion

        #region constructors

        public lmHSlider() {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //可选择
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            SmallChange = 1;
            LargeChange = 5;
        }

        #endregion

        #region Properties

        public int Minimum {
            get { return _minimum; }
            set {
                _minimum = value;
                if (_maximum < value)
                    _maximum = value;
                // Re-clamps the value, which raises ValueChanged when it moves.
                Value = _value;
                Invalidate();
            }
        }

        public int Maximum {
            get { return _maximum; }
            set {
                _maximum = value;
                if (_minimum > value)
                    _minimum = value;
                Value = _value;
                Invalidate();
            }
        }

        public int SmallChange { get; set; }
        public int LargeChange { get; set; }

        /// <summary>
        /// Accepted from the Designers, which set Vertical on horizontal sliders; the drawing
        /// direction belongs to the class, not to this value.
        /// </summary>
        public Orientation Orientation { get; set; }
        public int TickFrequency { get; set; }
        public TickStyle TickStyle { get; set; }

        public int Value {
            get { return _value; }
            set {
                value = Math.Max(_minimum, Math.Min(UpperBound, value));
                if (_value != value) {
                    _value = value;
                    Invalidate();
                    if (ValueChanged != null) {
                        ValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The position counted from Minimum; setting it raises ValueChanged like Value does.
        /// </summary>
        public int currIndex {
            get { return _value - _minimum; }
            set { Value = value + _minimum; }
        }

        /// <summary>
        /// Highest value the slider may take.
        /// </summary>
        protected virtual int UpperBound {
            get { return _maximum; }
        }

        protected virtual bool isVertical {
            get { return false; }
        }

        protected bool isHot { get; private set; }

        protected virtual Image BackImage {
            get { return Enabled ? backImage : backDisabledImage; }
        }

        protected virtual Image ThumbImage {
            get {
                if (!Enabled)
                    return thumbDisabledImage;
                return isHot ? thumbHotImage : thumbImage;
            }
        }

        #endregion

        #region methods

        private int AxisLength {
            get { return isVertical ? Height : Width; }
        }

        /// <summary>
        /// Offset of the thumb along the axis; the minimum sits at the left or at the bottom.
        /// </summary>
        private int ThumbOffset {
            get {
                int travel = AxisLength - ThumbLength;
                int range = _maximum - _minimum;
                int pos = range > 0 ? (int)((long)(_value - _minimum) * travel / range) : 0;
                return isVertical ? travel - pos : pos;
            }
        }

        private Rectangle ThumbRect {
            get {
                if (isVertical)
                    return new Rectangle(0, ThumbOffset, Width, ThumbLength);
                return new Rectangle(ThumbOffset, 0, ThumbLength, Height);
            }
        }

        private int ValueAt(Point p) {
            int travel = AxisLength - ThumbLength;
            if (travel <= 0)
                return _minimum;
            int pos = (isVertical ? Height - p.Y : p.X) - ThumbLength / 2;
            return _minimum + (int)Math.Round((double)pos * (_maximum - _minimum) / travel);
        }

        protected void Step(int delta) {
            Value = _value + delta;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle thumb = ThumbRect;
            Rectangle track;
            Rectangle fill;
            if (isVertical) {
                track = new Rectangle((Width - TrackThickness) / 2, ThumbLength / 2, TrackThickness, Height - ThumbLength);
                fill = new Rectangle(track.X, thumb.Y + ThumbLength / 2, TrackThickness, track.Bottom - thumb.Y - ThumbLength / 2);
            }
            else {
                track = new Rectangle(ThumbLength / 2, (Height - TrackThickness) / 2, Width - ThumbLength, TrackThickness);
                fill = new Rectangle(track.X, track.Y, thumb.X, TrackThickness);
            }
            // The plain track and thumb keep the slider visible whatever the art holds.
            using (Brush trackBrush = new SolidBrush(trackColor))
            using (Brush fillBrush = new SolidBrush(Enabled ? fillColor : trackColor)) {
                g.FillRectangle(trackBrush, track);
                g.FillRectangle(fillBrush, fill);
            }
            g.DrawImage(BackImage, ClientRectangle);

            Rectangle knob = Rectangle.Inflate(thumb, isVertical ? -2 : -4, isVertical ? -4 : -2);
            using (Brush knobBrush = new SolidBrush(isHot || _dragging ? Color.LightSkyBlue : Color.White))
            using (Pen knobPen = new Pen(Enabled ? fillColor : Color.Gray)) {
                g.FillRectangle(knobBrush, knob);
                g.DrawRectangle(knobPen, knob);
            }
            g.DrawImage(ThumbImage, thumb);
            if (Focused) {
                ControlPaint.DrawFocusRectangle(g, knob);
            }
        }

        #endregion

        #region Event Handlers

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            Focus();
            // A click away from the thumb jumps it there; either way the drag starts.
            if (!ThumbRect.Contains(e.Location))
                Value = ValueAt(e.Location);
            _dragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (_dragging)
                Value = ValueAt(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            _dragging = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            isHot = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            isHot = false;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            // One step per wheel message, as LeftRightBox does; handled, so no parent steps again.
            Step(e.Delta > 0 ? SmallChange : -SmallChange);
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null)
                handled.Handled = true;
        }

        protected override bool IsInputKey(Keys keyData) {
            switch (keyData) {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            switch (e.KeyCode) {
                case Keys.Left:
                case Keys.Down:
                    Step(-SmallChange);
                    break;
                case Keys.Right:
                case Keys.Up:
                    Step(SmallChange);
                    break;
                case Keys.PageDown:
                    Step(-LargeChange);
                    break;
                case Keys.PageUp:
                    Step(LargeChange);
                    break;
                case Keys.Home:
                    Value = _minimum;
                    break;
                case Keys.End:
                    Value = _maximum;
                    break;
            }
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        #endregion
    }

    /// <summary>
    /// 音量滑块: never passes UpperLimit
    /// </summary>
    public class VolumeSlider : lmHSlider {

        private static readonly Image backImage = Resources.VolumeSliderBack;
        private static readonly Image thumbImage = Resources.VolumeSliderThumbBtn;
        private static readonly Image thumbHotImage = Resources.VolumeSliderThumbBtnHot;

        private short _upperLimit = short.MaxValue;

        public VolumeSlider() {
            Minimum = 0;
            Maximum = 100;
        }

        /// <summary>
        /// A limit below the value pulls the value down to it and raises ValueChanged.
        /// </summary>
        public short UpperLimit {
            get { return _upperLimit; }
            set {
                _upperLimit = value;
                Value = Value;
            }
        }

        protected override int UpperBound {
            get { return Math.Min(Maximum, _upperLimit); }
        }

        protected override Image BackImage {
            get { return backImage; }
        }

        protected override Image ThumbImage {
            get { return isHot ? thumbHotImage : thumbImage; }
        }
    }

    /// <summary>
    /// EQ增益滑块: upright, index 0 (-24 dB) at the bottom
    /// </summary>
    public class lmSliderGain : lmHSlider {

        private static readonly Image backImage = Resources.GainSliderBackground;
        private static readonly Image thumbImage = Resources.GainSliderThumb;
        private static readonly Image thumbHotImage = Resources.GainSliderThumbHot;

        public lmSliderGain() {
            Minimum = 0;
            Maximum = lmEQBaseData.maxGainIndex;
            LargeChange = 2;
        }

        public new short currIndex {
            get { return (short)base.currIndex; }
            set { base.currIndex = value; }
        }

        /// <summary>
        /// lmEQParam hands on the wheel turns it receives while this slider has focus.
        /// </summary>
        public void lmSliderGain_MouseWheel(object sender, MouseEventArgs e) {
            Step(e.Delta > 0 ? SmallChange : -SmallChange);
        }

        /// <summary>
        /// Takes no step of its own: the turn goes on to the lmEQParam around it, as for lmNud.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
        }

        protected override bool isVertical {
            get { return true; }
        }

        protected override Image BackImage {
            get { return backImage; }
        }

        protected override Image ThumbImage {
            get { return isHot ? thumbHotImage : thumbImage; }
        }
    }
}
