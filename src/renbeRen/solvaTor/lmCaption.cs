/*
 * Acts as a custom title bar for the main form bound through BindMainForm. Dragging the bar or its
 * label moves that form, and the three buttons minimize it, maximize or restore it, and close it.
 * Until a form is bound, each of these actions does nothing. Mouse enter and leave swap each
 * button's image between its pressed and normal resource, and the caption text lives in the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Runtime.InteropServices;
using renbeRen;

namespace renbeRen.solvaTor
{
    public partial class lmCaption : UserControl
    {
        public lmCaption()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// ReleaseCapture and SendMessage come from user32 and are used only by the drag handler
        /// below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        private void lmCaption_Load(object sender, EventArgs e)
        {
            // Both the bar and the label need the handler, because a press on the label goes to
            // the label and not to the bar.
            this.MouseDown += new MouseEventHandler(this.lmCaption_MouseDown);
            this.labelCaption.MouseDown += new MouseEventHandler(this.lmCaption_MouseDown);
        }

        private void lmCaption_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.mainForm != null)
            {
                ReleaseCapture();
                // SC_MOVE + HTCAPTION is 0xF010 + 0x0002 = 0xF012. Sending it as WM_SYSCOMMAND
                // starts a move of the form as if its own caption were dragged. Capture is
                // released first so this control stops holding the mouse.
                SendMessage(this.mainForm.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.btnClose))
                this.Close();

            else if (sender.Equals(this.btnMax))
                this.Maximize();

            else if (sender.Equals(this.btnMin))
                this.Minimize();
        }

        private void Minimize()
        {
            if (this.mainForm != null)
                this.mainForm.WindowState = FormWindowState.Minimized;
        }

        private void Maximize()
        {
            if (this.mainForm != null)
            {
                // From Normal, the form's MaximumSize is first capped to the working area of the
                // screen showing this caption, so maximizing cannot grow it past that area. Any
                // other state, including Minimized, restores to Normal.
                if (this.mainForm.WindowState == FormWindowState.Normal)
                {
                    Screen scr = Screen.FromControl(this);
                    this.mainForm.MaximumSize = scr.WorkingArea.Size;
                    this.mainForm.WindowState = FormWindowState.Maximized;
                }
                else
                    this.mainForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Closes the bound form, not this control.
        /// </summary>
        private void Close()
        {
            if (this.mainForm != null)
                this.mainForm.Close();
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {
            // Only the three caption buttons are wired to this handler in InitializeComponent, so
            // the cast to Button succeeds for them.
            Button btn = sender as Button;
            if (btn.Equals(this.btnMin))
                btn.BackgroundImage = Properties.Resources.min_pressed;
            else if (btn.Equals(this.btnMax))
                btn.BackgroundImage = Properties.Resources.max_pressed;
            else if (btn.Equals(this.btnClose))
                btn.BackgroundImage = Properties.Resources.close_pressed;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn.Equals(this.btnMin))
                btn.BackgroundImage = Properties.Resources.min_normal;
            else if (btn.Equals(this.btnMax))
                btn.BackgroundImage = Properties.Resources.max_normal;
            else if (btn.Equals(this.btnClose))
                btn.BackgroundImage = Properties.Resources.close_normal;
        }

        /// <summary>
        /// Reads and writes the label, so setting Text has the same effect as calling SetCaption.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.labelCaption.Text;
            }
            set
            {
                this.labelCaption.Text = value;
            }
        }

        public void SetCaption(string caption)
        {
            this.labelCaption.Text = caption;
        }

        /// <summary>
        /// Must be called before the caption can move, resize or close anything.
        /// </summary>
        public void BindMainForm(FormMain form)
        {
            this.mainForm = form;
        }
        private FormMain mainForm = null;
    }
}
