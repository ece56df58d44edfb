using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Shows a delay in ms and metres; its tooltip gives the samples.
    /// </summary>
    public class DelayBox : Label
    {
        private ToolTip toolTip = new ToolTip();

        public DelayBox()
        {
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public void UpdateDelay(Delay d)
        {
            Text = d.ToString();
            toolTip.SetToolTip(this, string.Format("{0} samples @ {1} Hz", d.delay, d.fs));
        }

        public void Clear()
        {
            Text = string.Empty;
            toolTip.SetToolTip(this, string.Empty);
        }
    }
}
