/*
 * Shows a value that only code changes: a borderless, centred, read-only text box that is no tab
 * stop and hides its caret when it takes focus, as LeftRightBox does for its own text.
 */
using System;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 只读文本框
    /// </summary>
    public class ROTextBox : TextBox {

        public ROTextBox() {
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
            TextAlign = HorizontalAlignment.Center;
            TabStop = false;
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            //通过api的方式隐藏
            Win32.HideCaret(Handle);
        }
    }
}
