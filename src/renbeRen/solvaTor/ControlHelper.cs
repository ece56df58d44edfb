/*
 * Small shared helpers for drawing text and handling mouse input on controls. GetTextFormatFlags
 * turns a ContentAlignment and a right-to-left flag into TextFormatFlags for text rendering, and
 * BindMouseMoveEvent hooks a MouseDown handler onto a control that releases the capture and drags
 * the control's window, as lmCaption does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using renbeRen.solvaTor;

namespace renbeRen.solvaTor
{
    public class ControlHelper
    {
        public const string NA = "0.0";

        /// <summary>
        /// 转换为TextFormatFlags
        /// </summary>
        /// <param name="alignment">对齐方式</param>
        /// <param name="rightToleft">从右到左</param>
        /// <returns>文本格式</returns>
        public static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
        {
            // Every result starts as single-line with word breaking, and the alignment bits are
            // OR-ed on top.
            TextFormatFlags retVal = TextFormatFlags.SingleLine | TextFormatFlags.WordBreak;

            if (rightToleft)
            {
                // Right is added before the switch, so left alignments also come out
                // right-aligned; for example, MiddleLeft with right-to-left gives SingleLine,
                // WordBreak, Right, RightToLeft and VerticalCenter.
                retVal |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }

            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    retVal |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    retVal |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomRight:
                    retVal |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleCenter:
                    retVal |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    retVal |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    retVal |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.TopCenter:
                    retVal |= TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopLeft:
                    // Default is zero, so top-left adds nothing; Top and Left are also zero in
                    // TextFormatFlags.
                    retVal |= TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopRight:
                    retVal |= TextFormatFlags.Right;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// 绑定拖动事件
        /// </summary>
        public static void BindMouseMoveEvent(Control control)
        {
            // A null control is ignored, and each call adds one more handler, so binding the same
            // control twice starts the drag twice per press.
            if (control != null)
            {
                control.MouseDown += (sender, e) =>
                {
                    Win32.ReleaseCapture();
                    Win32.SendMessage(control.TopLevelControl.Handle, lmCaption.WM_SYSCOMMAND,
                        (IntPtr)(lmCaption.SC_MOVE + lmCaption.HTCAPTION), null);
                };
            }

        }
    }
}
