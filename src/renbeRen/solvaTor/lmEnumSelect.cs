/*
 * Builds a row of EQRdo radios, one per member of an enum, in member order. A click on a radio
 * raises the registered handlers with this control as sender; setting the choice from code raises
 * nothing, because lmRdo reports clicks only. lmDModeSelect chooses the limiter mode and
 * lmEQLinkage the channel an output page edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using renleTec;
using norviNo;

namespace renbeRen.solvaTor
{
    public class lmEnumSelect : UserControl
    {
        private EventHandler SelectChanged = null;
        private EQRdo[] radios;

        /// <summary>
        /// Lays the radios out across the current size; the first one starts checked.
        /// </summary>
        protected void Init(string[] texts)
        {
            this.radios = new EQRdo[texts.Length];
            int width = this.Width / texts.Length;
            for (int i = 0; i < texts.Length; i++)
            {
                this.radios[i] = new EQRdo();
                this.radios[i].Text = texts[i];
                this.radios[i].Location = new Point(i * width, 1);
                this.radios[i].Size = new Size(width - 2, this.Height - 2);
                this.radios[i].TabIndex = i;
                this.radios[i].CheckedChanged += new EventHandler(radio_CheckedChanged);
                this.Controls.Add(this.radios[i]);
            }
            this.radios[0].Checked = true;
        }

        protected void AddSelectChangedHandler(EventHandler handler)
        {
            this.SelectChanged += handler;
        }

        protected virtual EventArgs SelectChangedArgs()
        {
            return EventArgs.Empty;
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectChanged != null)
            {
                this.SelectChanged(this, SelectChangedArgs());
            }
        }

        protected int selectedIndex
        {
            get { return Array.FindIndex(this.radios, r => r.Checked); }
            set { this.radios[value].Checked = true; }
        }
    }

    /// <summary>
    /// 限幅模式
    /// </summary>
    public class lmDModeSelect : lmEnumSelect
    {
        public lmDModeSelect()
        {
            this.Size = new Size(181, 25);
            this.Init(Enum.GetNames(typeof(lmMode)));
        }

        public lmMode dMode
        {
            get { return (lmMode)this.selectedIndex; }
            set { this.selectedIndex = (int)value; }
        }

        public void RegisterDMChangedHandler(EventHandler handler)
        {
            this.AddSelectChangedHandler(handler);
        }

        protected override EventArgs SelectChangedArgs()
        {
            return new ModeSelectEventArgs(this.dMode);
        }
    }

    /// <summary>
    /// EQ声道联动
    /// </summary>
    public class lmEQLinkage : lmEnumSelect
    {
        public lmEQLinkage()
        {
            this.Size = new Size(141, 25);
            this.Init(new string[] { "L+R", "L", "R" });
        }

        public lmEQControlMode currMode
        {
            get { return (lmEQControlMode)this.selectedIndex; }
            set { this.selectedIndex = (int)value; }
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            this.AddSelectChangedHandler(handler);
        }
    }
}
