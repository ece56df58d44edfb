/*
 * Reports clicks on the Reset button and changes to the Pass check box to one registered listener
 * as EQOperateEventArgs carrying Reset, Pass or DisPass. Both controls are wired when the panel
 * loads.
 */
using System;
using System.Windows.Forms;
using norviNo;

namespace renbeRen.solvaTor
{
    public partial class EQResetAndPassPanel : UserControl
    {
        public EQResetAndPassPanel()
        {
            this.InitializeComponent();
        }

        private void EQResetAndPassPanel_Load(object sender, EventArgs e)
        {
            this.buttonEQReset.Click += new EventHandler(this.EQControlHandler);
            this.checkBoxEQPass.CheckedChanged += new EventHandler(this.EQControlHandler);
        }

        /// <summary>
        /// If the check box raises CheckedChanged for a change made here after Load, the listener
        /// gets Pass or DisPass just as for a user click.
        /// </summary>
        public bool isPass
        {
            get
            {
                return checkBoxEQPass.Checked;
            }
            set
            {
                this.checkBoxEQPass.Checked = value;
            }
        }

        /// <summary>
        /// True disables the whole panel, both the button and the check box.
        /// </summary>
        public bool disabled
        {
            get
            {
                return !this.Enabled;
            }
            set
            {
                this.Enabled = !value;
            }
        }

        private void EQControlHandler(object sender, EventArgs e)
        {
            // Without a listener the event is dropped, not queued.
            if (this.EQOperateHandler == null)
                return;

            if (sender.Equals(this.buttonEQReset))
                this.EQOperateHandler(this, new EQOperateEventArgs(EQOperate.Reset));
            else if (sender.Equals(this.checkBoxEQPass))
            {
                // The operation follows the check box state after the change: checked gives Pass
                // and unchecked gives DisPass.
                if (this.isPass)
                    this.EQOperateHandler(this, new EQOperateEventArgs(EQOperate.Pass));
                else
                    this.EQOperateHandler(this, new EQOperateEventArgs(EQOperate.DisPass));
            }
        }

        private EventHandler lastEQOperateHandler = null;

        /// <summary>
        /// Keeps a single listener, because the previously registered one is removed before the new
        /// one is added.
        /// </summary>
        public void RegisterEQOperateHandler(EventHandler handler)
        {
            if (this.lastEQOperateHandler != null)
                this.EQOperateHandler -= this.lastEQOperateHandler;

            this.EQOperateHandler += handler;
            this.lastEQOperateHandler = handler;
        }
        private EventHandler EQOperateHandler;
    }
}
