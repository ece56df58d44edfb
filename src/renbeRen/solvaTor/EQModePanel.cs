/*
 * Turns four option buttons into EQ mode events and exposes them as a work mode (Manual or Auto)
 * and a work selection (Sing or Disco). The Load handler wires each button's CheckedChanged to
 * EQModeChanged, which maps the sender to an EQModeOption and raises it to the registered
 * listeners. Manual and Auto go to both the work-mode and EQ-mode listeners, while Sing and Disco
 * go only to the EQ-mode one. Setting workMode also enables the Sing/Disco panel for Manual and
 * disables it for Auto.
 */
using System;
using System.Windows.Forms;
using renleTec;
using norviNo;

namespace renbeRen.solvaTor
{
    public partial class EQModePanel : UserControl
    {
        public EQModePanel()
        {
            this.InitializeComponent();
        }

        public lmWorkMode workMode
        {
            // Any state other than Manual being checked reads as Auto, including when no button is
            // checked.
            get
            {
                if (this.radioButtonManual.Checked)
                    return lmWorkMode.Manual;
                else
                    return lmWorkMode.Auto;
            }

            set
            {
                // Every value other than Manual takes the Auto branch, which also disables the
                // Sing/Disco choice.
                if (value == lmWorkMode.Manual)
                {
                    this.radioButtonManual.Checked = true;
                    this.disabledWorkSelect = false;
                }
                else
                {
                    this.radioButtonAuto.Checked = true;
                    this.disabledWorkSelect = true;
                }
            }
        }

        public lmWorkSelect workSelect
        {
            get
            {
                // As with workMode, Disco is returned whenever Sing is not checked.
                if (this.radioButtonSing.Checked)
                    return lmWorkSelect.Sing;
                else
                    return lmWorkSelect.Disco;
            }

            set
            {
                if (value == lmWorkSelect.Sing)
                    this.radioButtonSing.Checked = true;
                else
                    this.radioButtonDisco.Checked = true;
            }
        }

        /// <summary>
        /// Handlers are attached here rather than in the constructor, so setting workMode or
        /// workSelect before the control loads raises no events.
        /// </summary>
        private void EQModePanel_Load(object sender, EventArgs e)
        {
            this.radioButtonManual.CheckedChanged += new EventHandler(this.EQModeChanged);
            this.radioButtonAuto.CheckedChanged += new EventHandler(this.EQModeChanged);
            this.radioButtonSing.CheckedChanged += new EventHandler(this.EQModeChanged);
            this.radioButtonDisco.CheckedChanged += new EventHandler(this.EQModeChanged);
        }

        /// <summary>
        /// Checked is not tested, so a button that fires CheckedChanged on becoming unchecked also
        /// raises its own option.
        /// </summary>
        private void EQModeChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.radioButtonManual))
            {
                // The same args object goes to both listeners.
                EventArgs args = new EQModeOptionEventArgs(EQModeOption.Manual);
                if (this.WorkModeChangedHandler != null)
                    this.WorkModeChangedHandler(this, args);
                if (this.EQModeChangedHandler != null)
                    this.EQModeChangedHandler(this, args);
            }
            else if (sender.Equals(this.radioButtonAuto))
            {
                EventArgs args = new EQModeOptionEventArgs(EQModeOption.Auto);
                if (this.WorkModeChangedHandler != null)
                    this.WorkModeChangedHandler(this, args);
                if (this.EQModeChangedHandler != null)
                    this.EQModeChangedHandler(this, args);
            }
            else if (sender.Equals(this.radioButtonSing))
            {
                if (this.EQModeChangedHandler != null)
                    this.EQModeChangedHandler(this, new EQModeOptionEventArgs(EQModeOption.Sing));
            }
            else if (sender.Equals(this.radioButtonDisco))
            {
                if (this.EQModeChangedHandler != null)
                    this.EQModeChangedHandler(this, new EQModeOptionEventArgs(EQModeOption.Disco));
            }
        }

        private EventHandler lastEQModeChangedHandler = null;

        /// <summary>
        /// Only the most recently registered handler is kept, because the previous one is removed
        /// before the new one is added.
        /// </summary>
        public void RegisterEQModeChangedHandler(EventHandler handler)
        {
            if (this.lastEQModeChangedHandler != null)
                this.EQModeChangedHandler -= this.lastEQModeChangedHandler;

            this.EQModeChangedHandler += handler;
            this.lastEQModeChangedHandler = handler;
        }

        private EventHandler EQModeChangedHandler;

        /// <summary>
        /// Unlike the EQ-mode registration, handlers accumulate here, so registering the same
        /// handler twice makes it run twice per change.
        /// </summary>
        public void RegisterWorkModeChangedHandler(EventHandler handler)
        {
            this.WorkModeChangedHandler += handler;
        }

        private EventHandler WorkModeChangedHandler;

        /// <summary>
        /// True means the Sing/Disco panel is disabled. The value is read back from
        /// panelEQSelect.Enabled rather than stored separately.
        /// </summary>
        public bool disabledWorkSelect
        {
            get
            {
                return !this.panelEQSelect.Enabled;
            }
            set
            {
                this.panelEQSelect.Enabled = !value;
            }
        }
    }
}
