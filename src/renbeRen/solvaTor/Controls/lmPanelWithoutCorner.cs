/*
 * Draws a one-pixel border for a Panel, either a full rectangle or an outline with a 150 by 30
 * notch cut out of the lower-right corner, as hasCorner chooses. The border is drawn after the
 * base panel on every OnPaint, using one pen shared by all instances.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 带有右下角切口的Panel容器
    /// </summary>
    public class lmPanelWithoutCorner : Panel {

        private const int cornerWidth = 150;
        private const int cornerHeight = 30;

        /// <summary>
        /// 是否有拐角
        /// </summary>
        private bool _hasCorner;

        public lmPanelWithoutCorner() {
            InitializeComponent();
            // A resize repaints the whole panel, so the old border and notch don't stay behind.
            ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
            Render(pe.Graphics);
        }

        #region properties

        [DefaultValue(false)]
        public bool hasCorner {
            get { return _hasCorner; }
            set {
                _hasCorner = value;
                // Invalidate makes the new outline appear without waiting for some other repaint.
                Invalidate();
            }
        }

        #endregion

        #region methods

        protected void Render(Graphics g) {
            if (!Visible) {
                return;
            }
            //画线的方式，得到一个几何路径
            Point[] points;
            if (_hasCorner) {
                // Example: a 400 by 200 panel gives (0,0), (399,0), (399,169), (249,169),
                // (249,199), (0,199) and back to (0,0). A panel narrower than 151 pixels puts the
                // notch's x below 0.
                points = new Point[7];
                points[0] = new Point(0, 0);
                points[1] = new Point(Width - 1, 0);
                points[2] = new Point(Width - 1, Height - 1 - cornerHeight);
                points[3] = new Point(Width - 1 - cornerWidth, Height - 1 - cornerHeight);
                points[4] = new Point(Width - 1 - cornerWidth, Height - 1);
                points[5] = new Point(0, Height - 1);
                points[6] = new Point(0, 0);
                g.DrawLines(pen, points);
            }
            else {
                Rectangle rect = ClientRectangle;
                // DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
                // right and bottom edges inside the client area.
                rect.Width -= 1;
                rect.Height -= 1;
                g.DrawRectangle(pen, rect);
            }
        }

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// 提出来作为静态成员
        /// </summary>
        private static Pen pen = new Pen(Color.FromArgb(0x33, 0x66, 0x99));
    }
}
