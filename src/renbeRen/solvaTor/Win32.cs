/*
 * Declares the user32 entry points the controls call directly, and wraps SendMessage to set a text
 * box's cue banner.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public static class Win32
    {
        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        public static extern bool HideCaret(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);
    }

    public static class Win32Utility
    {
        private const int EM_SETCUEBANNER = 0x1501;

        /// <summary>
        /// Shows a grey hint in an empty text box.
        /// </summary>
        public static void SetCueText(TextBox box, string cue)
        {
            // Reading Handle creates the window handle if it doesn't exist yet; CharSet.Unicode
            // marshals the cue as UTF-16.
            Win32.SendMessage(box.Handle, EM_SETCUEBANNER, IntPtr.Zero, cue);
        }
    }
}
