/*
 * Turns the button text dark green while a mouse button is held and back to black on release or
 * when the pointer leaves; each handler first runs lmBtn's own handling.
 */
using System;
using System.Windows.Forms;
using renbeRen.Properties;
using System.Drawing;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// EQ区域的按钮
    /// </summary>
    public class EQButton : lmBtn {
        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            //按下时为绿色
            this.ForeColor = Color.FromArgb(0x00, 0x66, 0x33);
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            this.ForeColor = Color.Black;
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.ForeColor = Color.Black;
        }
    }
}
