/*
 * Makes a flat, borderless push button whose look is a stretched background image: the normal
 * image, the pressed one while a mouse button is held, and the disabled one while it is disabled.
 * Subclasses change the art by overriding NormalImage and PressedImage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 图片按钮
    /// </summary>
    public class lmBtn : Button {

        public lmBtn() {
            BackColor = Color.Transparent;
            BackgroundImageLayout = ImageLayout.Stretch;

            //不显示边框
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat;

            BackgroundImage = NormalImage;
        }

        protected virtual Image NormalImage {
            get { return Resources.btn_normal; }
        }

        protected virtual Image PressedImage {
            get { return Resources.btn_pressed; }
        }

        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            BackgroundImage = PressedImage;
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            BackgroundImage = NormalImage;
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            BackgroundImage = NormalImage;
        }

        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            BackgroundImage = Enabled ? NormalImage : Resources.btn_disabled;
        }
    }
}
