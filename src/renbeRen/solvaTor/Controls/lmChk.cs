/*
 * Builds a two-state toggle on a flat, borderless Button whose whole look is a stretched
 * background image. The Checked setter and OnEnabledChanged pick that image from three virtual
 * properties, so subclasses change appearance by overriding them. A click flips the state and then
 * notifies listeners. ChkEQ also turns its text green when checked, and ChkMute swaps the checked
 * image and exposes the state as isMute.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using renbeRen.Properties;
using norviNo;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// checkbox
    /// </summary>
    public partial class lmChk : System.Windows.Forms.Button {

        #region fields

        /// <summary>
        /// Holds the state; OnEnabledChanged reads it to choose the image when Enabled flips.
        /// </summary>
        private bool _checked;
        /// <summary>
        /// A public delegate field rather than an event. Only OnClick raises it, never a Checked
        /// set in code, and RegisterCheckedChangedHandler adds handlers to it.
        /// </summary>
        public EventHandler CheckedChanged;

        #endregion

        #region constructors

        public lmChk() {
            InitializeComponent();
            Init();
        }

        protected virtual void Init() {
            BackColor = Color.Transparent;
            //背景图片拉伸显示
            BackgroundImage = Resources.rdo_back;
            BackgroundImageLayout = ImageLayout.Stretch;

            //不显示边框
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat;

            // 设置为未点击状态
            BackgroundImage = Resources.btn_normal;
            // Goes through the virtual setter, so a subclass's Checked or image override already
            // runs here, before the subclass constructor body.
            Checked = false;
        }

        /// <summary>
        /// 重写Enable的问题
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            if (Enabled) {
                if (_checked)
                    BackgroundImage = CheckedImage;
                else
                    BackgroundImage = UnCheckedImage;
            }
            else
                BackgroundImage = DisabledImage;
        }

        public virtual bool Checked {
            get { return _checked; }
            // Refreshes the image on every set, even when the value is unchanged. While disabled,
            // the stored value changes but DisabledImage stays shown until OnEnabledChanged runs.
            set {
                _checked = value;
                if (Enabled) {
                    if (_checked)
                        BackgroundImage = CheckedImage;
                    else
                        BackgroundImage = UnCheckedImage;
                }
                else
                    BackgroundImage = DisabledImage;
            }
        }

        #endregion

        #region Event Handlers

        protected override void OnClick(EventArgs e) {
            // The state flips before CheckedChanged fires and before base.OnClick raises Click, so
            // both see the new value.
            Checked = !Checked;
            if (CheckedChanged != null) {
                CheckedChanged(this, EventArgs.Empty);
            }
            base.OnClick(e);
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// 注册checked改变发生的处理事件
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterCheckedChangedHandler(EventHandler handler) {
            CheckedChanged += handler;
        }

        //让子类可以重写type属性
        public virtual Type GetType() {
            // Hides Object.GetType: calls through an lmChk-typed reference get typeof(CheckBox),
            // while calls through object or Control still get the real type.
            return typeof(CheckBox);
        }

        #endregion

        #region Properties

        public virtual Image UnCheckedImage {
            get { return renbeRen.Properties.Resources.btn_normal; }
        }
        public virtual Image CheckedImage {
            get { return renbeRen.Properties.Resources.btn_pressed; }
        }

        public virtual Image DisabledImage {
            get { return renbeRen.Properties.Resources.btn_disabled; }
        }


        #endregion
    }

    /// <summary>
    /// EQ区域的checkBox
    /// </summary>
    public class ChkEQ : lmChk {

        public override bool Checked {
            get {
                return base.Checked;
            }
            set {
                // Because the text colour follows base.Checked, the Checked = false call in Init
                // already makes the text of a new ChkEQ black.
                base.Checked = value;
                if (base.Checked) {
                    //选中时为绿色
                    this.ForeColor = Color.FromArgb(0x00, 0x66, 0x33);
                }
                else {
                    this.ForeColor = Color.Black;
                }
            }
        }
    }

    /// <summary>
    /// Mic Mute 按钮
    /// </summary>
    public class ChkMute : lmChk {

        /// <summary>
        /// 覆盖选中状态时的图片
        /// </summary>
        public override Image CheckedImage {
            get { return Resources.mute_checked; }
        }

        /// <summary>
        /// Mic的Mute状态
        /// </summary>
        public bool isMute {
            get {
                // Reads and writes the same state as Checked, so setting isMute refreshes the
                // image but doesn't raise CheckedChanged.
                return base.Checked;
            }
            set {
                base.Checked = value;
            }
        }
    }
}
