/*
 * Draws the band number (EQIndex + 1) centred on a small badge whose art shows whether the band is
 * the active one. A plain filled circle goes under the art, so the badge shows with blank images.
 * The control is selectable, so focusing it reports its band through GotFocus.
 */
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// EQ序号标签
    /// </summary>
    public class lmEQIndexLabel : Control {

        private static readonly Image activeImage = Resources.label_active_back;
        private static readonly Image normalImage = Resources.label_normal_back;
        private static StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        private bool _active;
        private int _eqIndex;

        public lmEQIndexLabel() {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //可选择
            SetStyle(ControlStyles.Selectable, true);
            BackColor = Color.Transparent;
        }

        public bool active {
            get { return _active; }
            set {
                _active = value;
                Invalidate();
            }
        }

        public int EQIndex {
            get { return _eqIndex; }
            set {
                _eqIndex = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush back = new SolidBrush(_active ? Color.FromArgb(0x33, 0x66, 0x99) : Color.DarkGray)) {
                g.FillEllipse(back, rect);
            }
            g.DrawImage(_active ? activeImage : normalImage, ClientRectangle);
            g.DrawString((_eqIndex + 1).ToString(), Font, Brushes.White, ClientRectangle, sf);
        }
    }
}
