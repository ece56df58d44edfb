using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.AudioAnalysis;

namespace renbeRen.solvaTor
{
    public enum DisplayMode
    {
        EQ,
        RTA_SPECTRUM,
        RTA_TRANSFER
    }

    /// <summary>
    /// The plot shared by the EQ editor and the audio analyser: a log frequency axis, the dB axis of
    /// the mode on show, and the coordinate maps the analyser draws with.
    /// </summary>
    public class lmPlotPanel : UserControl
    {
        // top strip for the analyser's cursor read-out
        public const int gapYTop = 30;
        public const int SPECTRUM_MIN_GAIN = -120;
        private const int SPECTRUM_MAX_GAIN = 0;
        private const int TRANSFER_MAX_GAIN = 30;
        private const int MAX_ANGLE = 180;

        protected const int gapLeft = 40;
        protected const int gapRight = 40;
        protected const int gapBottom = 20;

        protected const float MinFreq = lmEQ.lmEQBaseData.minFreq;
        protected const float MaxFreq = lmEQ.lmEQBaseData.maxFreq;

        private static readonly float[] labelFreqs = { 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000 };

        protected static readonly Pen gridPen = new Pen(Color.FromArgb(48, 48, 48), 1f);
        protected static readonly Pen labelGridPen = new Pen(Color.FromArgb(96, 96, 96), 1f);
        protected static readonly Brush labelBrush = new SolidBrush(Color.Silver);
        protected static readonly Font labelFont = new Font("Arial", 8f, FontStyle.Regular);

        private DisplayMode _displayMode = DisplayMode.EQ;
        private RTAMode _rtaMode = RTAMode.Spectrum;

        public lmPlotPanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.Black;
        }

        public DisplayMode displayMode
        {
            get { return _displayMode; }
            set
            {
                _displayMode = value;
                Invalidate();
            }
        }

        public RTAMode rtaMode
        {
            get { return _rtaMode; }
            set
            {
                _rtaMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// x of the plot's right edge.
        /// </summary>
        public int SpectrumRectRight
        {
            get { return Width - gapRight; }
        }

        #region 坐标换算
        public float CalcXFreq2Panel(float hz)
        {
            return gapLeft + (float)(Math.Log(hz / MinFreq) / Math.Log(MaxFreq / MinFreq)) * (SpectrumRectRight - gapLeft);
        }

        public float CalcPanle2Freq(float x)
        {
            return MinFreq * (float)Math.Pow(MaxFreq / MinFreq, (x - gapLeft) / (SpectrumRectRight - gapLeft));
        }

        /// <summary>
        /// dB of the analyser's axis (spectrum or transfer) to y.
        /// </summary>
        public float CalcYdB2Panle(float dB)
        {
            if (_rtaMode == RTAMode.Spectrum)
                return CalcY(dB, SPECTRUM_MIN_GAIN, SPECTRUM_MAX_GAIN);
            return CalcY(dB, -TRANSFER_MAX_GAIN, TRANSFER_MAX_GAIN);
        }

        public float CalcYAngle2Panle(float deg)
        {
            return CalcY(deg, -MAX_ANGLE, MAX_ANGLE);
        }

        /// <summary>
        /// A value of the range [min, max] to y, max at the top of the plot.
        /// </summary>
        protected float CalcY(float v, float min, float max)
        {
            return gapYTop + (max - v) / (max - min) * (Height - gapYTop - gapBottom);
        }
        #endregion

        /// <summary>
        /// Raised by the analyser, also from its display thread: repaint on the UI thread.
        /// </summary>
        public void UpdateRTADisplay(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
        }

        #region 绘制
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawFreqAxis(g);
            if (_displayMode == DisplayMode.EQ)
            {
                DrawEQ(g);
                return;
            }
            if (_rtaMode == RTAMode.Spectrum)
            {
                DrawYAxis(g, SPECTRUM_MIN_GAIN, SPECTRUM_MAX_GAIN, 20, "dB", false);
            }
            else
            {
                DrawYAxis(g, -TRANSFER_MAX_GAIN, TRANSFER_MAX_GAIN, 10, "dB", false);
                DrawYAxis(g, -MAX_ANGLE, MAX_ANGLE, 90, "°", true);
            }
            AudioAnalysis.AudioAnalysis.GetInstance().DrawRTAMap(g);
        }

        /// <summary>
        /// The EQ view; the EQ editor draws it.
        /// </summary>
        protected virtual void DrawEQ(Graphics g)
        {
        }

        private void DrawFreqAxis(Graphics g)
        {
            int top = gapYTop;
            int bottom = Height - gapBottom;
            for (float decade = 10; decade < MaxFreq; decade *= 10)
            {
                for (int m = 1; m < 10; m++)
                {
                    float f = m * decade;
                    if (f >= MinFreq && f <= MaxFreq)
                    {
                        float x = CalcXFreq2Panel(f);
                        g.DrawLine(gridPen, x, top, x, bottom);
                    }
                }
            }
            foreach (float f in labelFreqs)
            {
                float x = CalcXFreq2Panel(f);
                g.DrawLine(labelGridPen, x, top, x, bottom);
                string s = f >= 1000 ? (f / 1000) + "k" : f.ToString();
                SizeF size = g.MeasureString(s, labelFont);
                g.DrawString(s, labelFont, labelBrush, x - size.Width / 2, bottom + 3);
            }
        }

        /// <summary>
        /// Lines and labels of a y axis from min to max; the labels at the left or right of the plot.
        /// </summary>
        protected void DrawYAxis(Graphics g, int min, int max, int step, string unit, bool right)
        {
            for (int v = min; v <= max; v += step)
            {
                float y = CalcY(v, min, max);
                if (!right)
                {
                    g.DrawLine(v == 0 ? labelGridPen : gridPen, gapLeft, y, SpectrumRectRight, y);
                }
                string s = v + unit;
                SizeF size = g.MeasureString(s, labelFont);
                float x = right ? SpectrumRectRight + 3 : gapLeft - 3 - size.Width;
                g.DrawString(s, labelFont, labelBrush, x, y - size.Height / 2);
            }
        }
        #endregion
    }
}
