/*
 * Pairs a volume slider with a read-only text box that shows the slider's current value. The
 * slider is limited to the range 0 to 100 when the control loads.
 */
using System;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using norviNo;
using renleTec;

namespace renbeRen.solvaTor
{
    public partial class lmSliderSysVolume : UserControl
    {
        private  const int minVolume = 0;
        private const int maxVolume = 100;

        public lmSliderSysVolume()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The bounds are set before the handler is attached. The handler is then called once by
        /// hand, so the text box shows the starting value without waiting for a change.
        /// </summary>
        private void lmSliderSysVolume_Load(object sender, EventArgs e)
        {
            lmHSlider.Minimum = minVolume;
            lmHSlider.Maximum = maxVolume;

            lmHSlider.ValueChanged += new EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
            lmHSlider_ValueChanged(this.lmHSlider, EventArgs.Empty);
        }

        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateDisplay();
        }

        public void UpdateDisplay()
        {
            this.textBox.Text = this.lmHSlider.Value.ToString();
            // Update repaints the text box at once rather than waiting for the next paint pass.
            this.textBox.Update();
        }

        public short Value
        {
            get
            {
                return (short)lmHSlider.Value;
            }
            // Before Load, the bounds passed to ConstrainValue are whatever the slider holds by
            // default, not 0 and 100.
            set
            {
                lmHSlider.Value = norviNo.lmUtility.ConstrainValue(value
                    , (short)(lmHSlider.Minimum)
                    , (short)(lmHSlider.Maximum));
            }
        } // atte: value limited by minValue, maxValue

        /// <summary>
        /// Write-only: the limit is forwarded to the slider's own UpperLimit.
        /// </summary>
        public short UpperLimit
        {
            set
            {
                lmHSlider.UpperLimit = value;
            }
        }
    }
}
