/*
 * Draws its own Text, centred in white over the control background, and places itself at the top
 * of its parent, either at the left edge or centred across it. The shared drawing objects are
 * created once in the static constructor, Init turns on user painting with double buffering, and
 * placement runs on Load and whenever layout changes. Subclasses can set isFitSize to make the
 * control resize to its text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 可贴图的label
    /// </summary>
    public class lmLabel : UserControl {

        #region internal 静态常量

        private const int DEF_HEIGHT = 18;
        private static Brush textBrush;
        /// <summary>
        /// The brush and the StringFormat are static, so all lmLabel instances share one of each.
        /// </summary>
        static lmLabel() {
            textBrush = new SolidBrush(Color.White);

            #region 文字格式
            //用于设置文字位置的东西
            sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            #endregion
        }
        #endregion

        #region constructor

        public lmLabel() {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Runs after InitializeComponent, so its height of 18 replaces the designer's 27, and a
        /// new label starts at 117 by 18.
        /// </summary>
        private void Init() {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            //可选择
            SetStyle(ControlStyles.Selectable, true);

            //高度
            Height = DEF_HEIGHT;
        }

        #endregion

        #region 属性重定义 Override

        /// <summary>
        /// UserControl hides Text from the designer; these attributes expose it again so it can be
        /// set and saved from the Properties window.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public override string Text {
            get {
                return base.Text;
            }
            set {
                base.Text = value;
            }
        }
        #endregion

        #region fields

        private lmLabelLayout _layout;
        private bool _isFitSize;

        #endregion

        #region property definitions

        /// <summary>
        /// 是否适应大小
        /// </summary>
        [DefaultValue(false)]
        protected bool isFitSize {
            get { return _isFitSize; }
            set { _isFitSize = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public lmLabelLayout layout {
            get { return _layout; }
            set {
                // Placement is redone only on an actual change. Centring uses Parent.Width, so a
                // parent is needed here unless the value is Left.
                if (_layout != value) {
                    _layout = value;
                    InitLabelLoc();
                }
            }
        }

        #endregion

        #region event handlers

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Render(e.Graphics);
        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            // Example: text measured at 40.3 by 13.7 rounds up to 41 by 14, is widened to 43 by 14
            // and becomes the client size.
            if (isFitSize) {
                //调整Label的大小
                Graphics g = CreateGraphics();
                Size size = Size.Ceiling(g.MeasureString(Text, Font));
                g.Dispose();
                //微调
                size.Width += 2;
                ClientSize = size;
            }
        }

        #endregion

        #region methods

        protected void Render(Graphics g) {

            //文字
            if (!Visible) {
                return;
            }
            //使用居中绘制
            g.DrawString(Text, Font, textBrush, ClientRectangle, sf);
        }

        #endregion

        private static StringFormat sf;

        //初始化位置
        private void lmLabel_Load(object sender, EventArgs e) {
            if (Parent != null) {
                InitLabelLoc();
            }
        }
        /// <summary>
        /// 初始化Label的位置
        /// </summary>
        private void InitLabelLoc() {
            // InitLabelLoc is called only from Load and the layout setter, so later resizes of the
            // label or its parent don't move it. Any value other than Left falls through to
            // centring.
            switch (_layout) {
                case lmLabelLayout.Left:
                    Location = new Point(0, 0);
                    break;
                default:
                case lmLabelLayout.Center:
                    // Example: a parent 200 wide and a label 117 wide give x = 83 / 2 = 41 by
                    // integer division. The top edge is always 0.
                    Location = new Point((Parent.Width - Width) / 2, 0);
                    break;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is never created in this class, so Dispose only reaches the base class.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // lmLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.Name = "lmLabel";
            this.Size = new System.Drawing.Size(117, 27);
            this.Load += new System.EventHandler(this.lmLabel_Load);
            this.ResumeLayout(false);
        }
    }
}
