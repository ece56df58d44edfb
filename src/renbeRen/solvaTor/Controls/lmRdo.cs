/*
 * Builds a mutually exclusive choice on a flat, borderless Button drawn through background images.
 * Selecting one lmRdo unchecks every other lmRdo, subclasses included, that shares the same
 * Parent, so the container defines the group. A click only selects and never deselects, and
 * CheckedChanged fires only for the clicked control. EQRdo colours its text by state, and the MIC
 * group classes only swap the checked image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls {
    public partial class lmRdo : System.Windows.Forms.Button {

        #region constructors

        public lmRdo() {
            InitializeComponent();
            Init();
        }

        private void Init() {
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
            // _checked already starts false, so this set changes nothing, and the btn_normal image
            // assigned just above stays the first look.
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

        #endregion

        #region fields

        private bool _checked;
        public EventHandler CheckedChanged;

        #endregion

        #region Properties

        public virtual bool Checked {
            get { return _checked; }
            set {
                // Acting only on a real change stops sibling clearing from looping, because a
                // sibling set to false never calls UnCheckOtherRadioButton. A disabled control
                // keeps its disabled image, as OnEnabledChanged gives it.
                if (_checked != value) {
                    _checked = value;
                    if (value) {
                        UnCheckOtherRadioButton();
                    }
                    if (!Enabled)
                        BackgroundImage = DisabledImage;
                    else if (value)
                        BackgroundImage = CheckedImage;
                    else
                        BackgroundImage = UnCheckedImage;
                }
            }
        }

        private void UnCheckOtherRadioButton() {
            Control container = Parent;
            if (container != null && container.HasChildren) {
                // Example: three lmRdo sit in one panel with the first checked. Setting the third
                // true sets the first and second to false, and only the first actually changes.
                // Controls in other containers are untouched.
                foreach (Control child in container.Controls) {
                    if (!child.Equals(this) && child is lmRdo) {
                        lmRdo other = child as lmRdo;
                        other.Checked = false;
                    }
                }
            }
        }

        #endregion

        #region Event Handlers

        protected override void OnClick(EventArgs e) {
            // Clicking a control that is already checked doesn't raise CheckedChanged, and the
            // siblings cleared by a selection get no notification.
            if (!Checked) {
                Checked = true;
                if (CheckedChanged != null) {
                    CheckedChanged(this, EventArgs.Empty);
                }
            }

            base.OnClick(e);
        }

        #endregion

        #region Public Functions

        //让子类可以重写type属性
        public virtual Type GetType() {
            // Hides Object.GetType in the same way as lmChk: only calls through an lmRdo-typed
            // reference see typeof(RadioButton).
            return typeof(RadioButton);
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
    /// EQ区域的Radio
    /// </summary>
    public class EQRdo : lmRdo {

        public override bool Checked {
            get {
                return base.Checked;
            }
            set {
                // When a sibling clears this control with other.Checked = false, the call lands in
                // this override, so the text turns black as well.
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
    /// 麦克分组中使用到的Radio
    /// </summary>
    class MICGroupARdo : lmRdo {

        /// <summary>
        /// 选中时的图片 使用grpup_a
        /// </summary>
        public override Image CheckedImage {
            // The grouping only checks for lmRdo, so an A and a B control placed in one container
            // are exclusive with each other.
            get { return Resources.mic_group_a_checked; }
        }
    }

    /// <summary>
    /// 麦克分组中使用到的Radio
    /// </summary>
    class MICGroupBRdo : lmRdo {

        /// <summary>
        /// 选中时的图片 使用grpup_b
        /// </summary>
        public override Image CheckedImage {
            get { return Resources.mic_group_b_checked; }
        }
    }
}
