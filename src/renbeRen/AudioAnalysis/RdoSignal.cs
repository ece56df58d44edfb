/*
 * Owner-drawn radio-style control whose face shows one of four images, chosen by isSignal and
 * isChecked, with a translucent rounded overlay while hovered or pressed. Mouse handlers only
 * track the BtnStatus and request repaints, and OnPaint hands off to Redraw. Checking through
 * Checked, Check or UpdateCheck first clears every other RdoSignal under the same parent, giving
 * radio-group behaviour. Only the Checked setter raises CheckedChanged. A click on an unchecked
 * instance checks it, while a click on an already checked one raises Actived instead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace renbeRen.AudioAnalysis {
    public class RdoSignal : Control {
        static Color borderColor = Color.FromArgb(65, 157, 212);
        static Color disabledColor = Color.FromArgb(204, 204, 204);
        static Color normalColor = Color.FromArgb(225, 225, 225);
        static Color overColor = Color.FromArgb(229, 241, 251);
        static Color pressedColor = Color.FromArgb(204, 228, 247);
        /// <summary>
        /// Static brushes, pen and colors are shared by every instance; the Dispose below does not
        /// touch them.
        /// </summary>
        static Brush disabledBrush = new SolidBrush(disabledColor);
        static Brush normalBrush = new SolidBrush(normalColor);
        static Brush blackBrush = new SolidBrush( Color.Black );
        static Pen borderPen = new Pen( borderColor );
        static StringFormat sf = new StringFormat();
        static Brush overBrush = new SolidBrush( Color.FromArgb( 32, 255, 255, 255 ) );
        static Brush pressedBrush = new SolidBrush( Color.FromArgb( 32, 64, 64, 64 ) );
        /// <summary>
        /// Hover and press state, drawn as an overlay in Redraw; it never changes isChecked.
        /// </summary>
        BtnStatus status = BtnStatus.Normal;

        private System.ComponentModel.IContainer components = null;

        private bool _isChecked = false;
        private bool _isSignal = false;
        /// <summary>
        /// Plain setter: unlike Checked it neither clears sibling controls nor raises
        /// CheckedChanged.
        /// </summary>
        public bool isChecked {
            set {
                if( value != this._isChecked ) {
                    this._isChecked = value;
                    // Invalidate followed by Update repaints synchronously instead of waiting for
                    // the next paint message.
                    this.Invalidate();
                    this.Update();
                }
            }
            get {
                return this._isChecked;
            }
        }

        /// <summary>
        /// Switches Redraw between the signal and nosignal image pairs.
        /// </summary>
        public bool isSignal {
            set {
                if( value != this._isSignal ) {
                    this._isSignal = value;
                    this.Invalidate();
                    this.Update();
                }
            }
            get {
                return this._isSignal;
            }
        }

        /// <summary>
        /// Any of the four images may be null; Redraw then falls back to a filled rectangle with a
        /// border.
        /// </summary>
        public Image nosignal_checked {
            get;
            set;
        }

        public Image nosignal_unchecked {
            get;
            set;
        }

        public Image signal_checked {
            get;
            set;
        }

        public Image signal_unchecked {
            get;
            set;
        }

        public RdoSignal() {
            InitializeComponent();
            this.Init();
        }

        protected override void OnPaint( PaintEventArgs pe ) {
            base.OnPaint( pe );
            this.Redraw( pe.Graphics );
        }

        protected override void OnMouseEnter( EventArgs e ) {
            base.OnMouseEnter( e );
            this.Cursor = Cursors.Hand;
            this.status = BtnStatus.MouseOver;
            this.Invalidate();
        }

        protected override void OnMouseLeave( EventArgs e ) {
            base.OnMouseLeave( e );
            this.Cursor = Cursors.Arrow;
            this.status = BtnStatus.Normal;
            this.Invalidate();
        }

        protected override void OnMouseMove( MouseEventArgs e ) {
            base.OnMouseMove( e );
            if( this.ClientRectangle.Contains( e.Location ) ) {
                this.Cursor = Cursors.Hand;
                // Keeps Pressed while the pointer moves inside the control, so the darker overlay
                // stays until the button is released.
                if( this.status != BtnStatus.Pressed ) {
                    this.status = BtnStatus.MouseOver;
                }
            }
            else {
                this.Cursor = Cursors.Arrow;
                this.status = BtnStatus.Normal;
            }
            this.Invalidate();
        }

        protected override void OnMouseDown( MouseEventArgs e ) {
            base.OnMouseDown( e );
            // Any mouse button sets Pressed.
            this.status = BtnStatus.Pressed;
            this.Invalidate();
        }

        protected override void OnMouseUp( MouseEventArgs e ) {
            base.OnMouseUp( e );
            // Releasing outside the bounds restores Normal and the arrow cursor, so no overlay
            // remains.
            if( this.ClientRectangle.Contains( e.Location ) ) {
                this.Cursor = Cursors.Hand;
                this.status = BtnStatus.MouseOver;
            }
            else {
                this.Cursor = Cursors.Arrow;
                this.status = BtnStatus.Normal;
            }
            this.Invalidate();
            this.Invalidate();
        }

        //---------------------------------------------
        public EventHandler Actived;

        private void Init() {
            // UserPaint with double buffering lets Redraw paint the whole face without flicker.
            // SupportsTransparentBackColor must be set before BackColor can be set to Transparent
            // below.
            this.SetStyle( ControlStyles.UserPaint |
                           ControlStyles.AllPaintingInWmPaint |
                           ControlStyles.DoubleBuffer |
                           ControlStyles.OptimizedDoubleBuffer |
                           ControlStyles.ResizeRedraw |
                           ControlStyles.Selectable |
                           ControlStyles.SupportsTransparentBackColor,
                           true );
            this.BackColor = Color.Transparent;
        }

        private void Redraw( Graphics g ) {
            Rectangle rect = this.ClientRectangle;
            // Shrunk by one pixel because DrawRectangle strokes the right and bottom edges at
            // x+width and y+height, which would otherwise fall outside the client area; e.g. a
            // 100x30 control draws a 99x29 rectangle.
            rect.Width -= 1;
            rect.Height -= 1;

            if( this._isSignal ) {
                if( this._isChecked ) {
                    if( this.signal_checked != null ) {
                        g.DrawImage( this.signal_checked, rect );
                    }
                    else {
                        g.FillRectangle( normalBrush, rect );
                        g.DrawRectangle( borderPen, rect );
                    }
                }
                else {
                    if( this.signal_unchecked != null ) {
                        g.DrawImage( this.signal_unchecked, rect );
                    }
                    else {
                        g.FillRectangle( normalBrush, rect );
                        g.DrawRectangle( borderPen, rect );
                    }
                }
            }
            else {
                if( this._isChecked ) {
                    if( this.nosignal_checked != null ) {
                        g.DrawImage( this.nosignal_checked, rect );
                    }
                    else {
                        g.FillRectangle( normalBrush, rect );
                        g.DrawRectangle( borderPen, rect );
                    }
                }
                else {
                    if( this.nosignal_unchecked != null ) {
                        g.DrawImage( this.nosignal_unchecked, rect );
                    }
                    else {
                        g.FillRectangle( normalBrush, rect );
                        g.DrawRectangle( borderPen, rect );
                    }
                }
            }

            // The overlay is drawn after the face so it tints the image; Normal adds nothing.
            if( this.status == BtnStatus.MouseOver ) {
                this.FillRoundedRect( g, rect, overBrush );
            }
            else if( this.status == BtnStatus.Pressed ) {
                this.FillRoundedRect( g, rect, pressedBrush );
            }
        }

        private void FillRoundedRect( Graphics g, Rectangle rect, Brush brush ) {
            // Reads _CornerRadius at paint time, so a new CornerRadius shows on the next repaint.
            renbeRen.solvaTor.RoundRectangle round_rect = new renbeRen.solvaTor.RoundRectangle( rect, this._CornerRadius );
            // The path is disposed after each fill; only the brush is shared.
            using( GraphicsPath path = round_rect.ToGraphicsBezierPath() ) {
                g.FillPath( brush, path );
            }
        }

        private int _CornerRadius = 5;
        public int CornerRadius {
            get { return this._CornerRadius; }
            set { this._CornerRadius = value; }
        }


        protected override void OnClick( EventArgs e ) {
            base.OnClick( e );
            // A first click checks the control and may raise CheckedChanged; a click on an already
            // checked control raises Actived instead.
            if( !this.Checked ) {
                this.Checked = true;
            }
            else {
                if( Actived != null ) {
                    Actived( this, EventArgs.Empty );
                }
            }
        }

        private void UnCheckOtherRdoBox() {
            // Only direct children of the same parent form a group. Siblings are cleared through
            // _isChecked directly, so their CheckedChanged is not raised.
            Control co = this.Parent;
            if( co != null ) {
                if( co.HasChildren ) {
                    foreach( Control control in co.Controls ) {
                        if( control != this ) {
                            if( control is RdoSignal ) {
                                RdoSignal rdo = control as RdoSignal;
                                rdo._isChecked = false;
                                rdo.Invalidate();
                                rdo.Update();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when already checked, and raises no CheckedChanged.
        /// </summary>
        public void Check() {
            if( this._isChecked ) {
                return;
            }

            this.UnCheckOtherRdoBox();
            this._isChecked = true;

            this.Invalidate();
            this.Update();
        }

        public void Uncheck() {
            if( !this._isChecked ) {
                return;
            }

            this._isChecked = false;
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Like Check but can also clear; only a true value clears siblings, and no CheckedChanged
        /// is raised.
        /// </summary>
        public void UpdateCheck( bool check ) {
            if( check != this._isChecked ) {
                if( check ) {
                    this.UnCheckOtherRdoBox();
                }
                this._isChecked = check;
                this.Invalidate();
                this.Update();
            }
        }

        public bool Checked {
            set {
                if( value ) {
                    this.UnCheckOtherRdoBox();
                }
                // The setter always repaints, but compares old and new values so CheckedChanged
                // fires only on a real change. Setting true on an unchecked control clears
                // siblings, checks it and fires once. Setting true again clears siblings and
                // repaints without firing.
                bool prev_checked = this._isChecked;
                this._isChecked = value;

                this.Invalidate();
                this.Update();

                if( prev_checked != this._isChecked ) {
                    if( this.CheckedChanged != null ) {
                        this.CheckedChanged( this, EventArgs.Empty );
                    }
                }
            }
            get {
                return this._isChecked;
            }
        }

        public event EventHandler<EventArgs> CheckedChanged;

        /// <summary>
        /// Disposes only the container; the static brushes and the assigned images are not released
        /// here.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
