/*
 * Draws the frequency response of a module's EQ bands and high/low-pass filters on the log
 * frequency axis of lmPlotPanel, and turns mouse drags into new frequency and gain indices. A
 * Binding method stores the module's band array, builds Filter entries and sets a readFilters
 * delegate that loads the module's filter settings into them. Recalc then evaluates every band and
 * filter as a biquad at PointCount log-spaced frequencies and adds their dB into the sum curve.
 * DrawEQ only reads those cached curves, so any change must go through Recalc (via the Update
 * methods) before Invalidate. The mouse handlers edit the bound lmEQ objects directly and report
 * changes through the single registered handler of each kind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using lmEQ;
using norviNo;
using renleTec;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The EQ editor every page shares: draws the bound module's bands and high/low-pass filters with
    /// their combined response, and lets the user drag band and filter points.
    /// </summary>
    public class lmEQPanel : lmPlotPanel
    {
        /// <summary>
        /// Fixed y range of the EQ view in dB; values outside it are clamped to the plot edges, and
        /// a drag maps y back through the same range.
        /// </summary>
        private const int EQ_MIN_GAIN = -30;
        private const int EQ_MAX_GAIN = 18;
        /// <summary>
        /// Turns Hz into the normalised angle of the biquad formulas, e.g. 1 kHz becomes
        /// 2π·1000/96000 ≈ 0.065 rad per sample.
        /// </summary>
        private const double SampleRate = 96000;
        // curve points, log-spaced and twice as dense as the frequency table: point 2*i is freqs[i]
        private const int PointCount = 2 * lmEQBaseData.maxFreqIndex + 1;
        /// <summary>
        /// Half the side of a drawn marker and also the hit tolerance of IsNear, so a marker is 14
        /// px square both to the eye and to the mouse.
        /// </summary>
        private const int PointRadius = 7;
        /// <summary>
        /// 1/√2, the Q of a second-order Butterworth section; the default filter Q and the Q of the
        /// 12 dB and Linkwitz-Riley modes.
        /// </summary>
        private const double ButterworthQ = 0.7071;

        private static readonly Pen bandPen = new Pen(Color.FromArgb(0x33, 0x99, 0xCC), 1f);
        private static readonly Pen activeBandPen = new Pen(Color.Orange, 1f);
        private static readonly Pen sumPen = new Pen(Color.Gold, 2f);
        private static readonly Pen greyPen = new Pen(Color.DimGray, 1f);
        private static readonly Pen greySumPen = new Pen(Color.Gray, 2f);
        private static readonly Brush pointBrush = new SolidBrush(Color.FromArgb(0x33, 0x66, 0x99));
        private static readonly Brush activePointBrush = new SolidBrush(Color.Orange);
        private static readonly Brush filterBrush = new SolidBrush(Color.MediumOrchid);
        private static readonly Brush greyBrush = new SolidBrush(Color.DimGray);
        private static readonly Font pointFont = new Font("Arial", 7f, FontStyle.Bold);

        /// <summary>
        /// A high- or low-pass filter on show: its point, the index range of its list, its mode and Q.
        /// </summary>
        private class Filter
        {
            public lmEQFilterPoint point;
            /// <summary>
            /// Inclusive bounds of freqIndex for a drag; for a low-pass filter they are shifted by
            /// the module's lpfIndexOffset.
            /// </summary>
            public short minIndex;
            public short maxIndex;
            /// <summary>
            /// These defaults hold until readFilters changes them; only the output binding sets
            /// mode and Q.
            /// </summary>
            public lmFMode mode = lmFMode.Butterworth12dB;
            public double Q = ButterworthQ;
        }

        /// <summary>
        /// Empty until bound, so Recalc and DrawEQ also run before any binding.
        /// </summary>
        private lmEQ.lmEQ[] EQs = new lmEQ.lmEQ[0];
        private List<Filter> filters = new List<Filter>();
        /// <summary>
        /// bandCurves[b] holds band b's dB at each curve point; sumCurve keeps length PointCount
        /// and is overwritten on every Recalc.
        /// </summary>
        private float[][] bandCurves = new float[0][];
        private float[] sumCurve = new float[PointCount];
        // re-reads the filters from the bound module
        private MethodInvoker readFilters;

        private bool _isEQPass;
        private bool _isAuto;
        /// <summary>
        /// -1 means none; every method that sets one resets the other, so at most one marker is
        /// highlighted.
        /// </summary>
        private int activeEQIndex = -1;
        private int activeFilterIndex = -1;

        /// <summary>
        /// Set by OnMouseDown and cleared by OnMouseUp; at most one of the two is non-null.
        /// </summary>
        private lmEQ.lmEQ dragEQ;
        private Filter dragFilter;
        /// <summary>
        /// OnMouseMove compares against this to tell a frequency drag from a gain drag.
        /// </summary>
        private Point downPoint;

        // one handler each: only the page on show gets the drags
        private EventHandler EQPointChangeHandler;
        private EventHandler FilterChangeHandler;

        #region 绑定
        /// <summary>
        /// Shows this EQ set, passed or not, without filters.
        /// </summary>
        public void BindingEQs(lmEQ.lmEQ[] eqs, bool isPass)
        {
            // Everything of the previous module is reset here; the module bindings add their
            // filters after this call, and BindingMusicModule sets _isAuto again.
            EQs = eqs;
            _isEQPass = isPass;
            _isAuto = false;
            filters.Clear();
            readFilters = null;
            dragEQ = null;
            dragFilter = null;
            activeEQIndex = -1;
            activeFilterIndex = -1;
            Recalc();
            Invalidate();
        }

        public void RegisterEQPointChangeEventHandler(EventHandler handler)
        {
            EQPointChangeHandler = handler;
        }

        public void RegisterFilterChangeEventHandler(EventHandler handler)
        {
            FilterChangeHandler = handler;
        }

        public void BindingMusicModule(lmMusicModule m)
        {
            BindingEQs(m.EQs, m.isPass);
            _isAuto = m.isAuto;
            Filter hpf = AddFilter(lmFPointType.Highpass, 0, lmMusicModule.MUSIC_HPFFreqs.Length);
            // Unlike the other bindings, this reader takes the module's first filter point itself
            // rather than writing only a frequency index into the panel's own point.
            readFilters = delegate { hpf.point = m.FilterPoints[0]; };
            // Runs readFilters once so the filter starts at the module's value, then recomputes
            // and repaints.
            UpdateFilterPoint();
        }

        public void BindingMICModule(lmMICModule m)
        {
            BindingEQs(m.EQs, m.isPass);
            Filter hpf = AddFilter(lmFPointType.Highpass, 0, lmMICModule.MIC_HPFFreqs.Length);
            readFilters = delegate { hpf.point.EQ.freqIndex = m.hpf; };
            UpdateFilterPoint();
        }

        /// <summary>
        /// The echo's EQ and filters; the reverb has neither, so nothing of it is drawn.
        /// </summary>
        public void BindingEffectModule(lmEchoEffect e, lmReverbEffect r)
        {
            BindingEQs(e.EQs, e.isPass);
            Filter hpf = AddFilter(lmFPointType.Highpass, 0, lmEchoEffect.EFFECT_HPFFreqs.Length);
            // The low-pass list starts at lpfIndexOffset in the shared frequency table, so its
            // range is offset to offset + Length − 1.
            Filter lpf = AddFilter(lmFPointType.Lowpass, e.lpfIndexOffset, lmEchoEffect.EFFECT_LPFFreqs.Length);
            readFilters = delegate
            {
                hpf.point.EQ.freqIndex = e.echoHPF;
                // echoLPF counts within the low-pass list; adding the offset gives the table
                // index, e.g. offset 40 and echoLPF 3 give 43.
                lpf.point.EQ.freqIndex = (short)(e.echoLPF + e.lpfIndexOffset);
            };
            UpdateFilterPoint();
        }

        public void BindingOutputModule(lmOutputBase o)
        {
            BindingEQs(o.EQs, o.isPass);
            Filter hpf = AddFilter(lmFPointType.Highpass, 0, lmOutputBase.OUTPUT_HPFFreqs.Length);
            Filter lpf = AddFilter(lmFPointType.Lowpass, o.lpfIndexOffset, lmOutputBase.OUTPUT_LPFFreqs.Length);
            readFilters = delegate
            {
                hpf.point.EQ.freqIndex = o.hpfFreq;
                hpf.mode = o.hpfType;
                // hpfQ and lpfQ index the OUTPUT_FQs text table; the invariant culture parses a
                // decimal point whatever the system locale.
                hpf.Q = double.Parse(lmOutputBase.OUTPUT_FQs[o.hpfQ], CultureInfo.InvariantCulture);
                lpf.point.EQ.freqIndex = (short)(o.lpfFreq + o.lpfIndexOffset);
                lpf.mode = o.lpfType;
                lpf.Q = double.Parse(lmOutputBase.OUTPUT_FQs[o.lpfQ], CultureInfo.InvariantCulture);
            };
            UpdateFilterPoint();
        }

        public void BindingAUXModule(lmAUX a)
        {
            // An lmAUX is bound exactly like an output module.
            BindingOutputModule(a);
        }

        private Filter AddFilter(lmFPointType fType, int minIndex, int count)
        {
            Filter f = new Filter();
            // The point starts at the bottom of its range until readFilters sets it.
            f.point = new lmEQFilterPoint(fType, (short)minIndex);
            f.minIndex = (short)minIndex;
            // Inclusive upper bound, e.g. minIndex 0 and count 31 give 30.
            f.maxIndex = (short)(minIndex + count - 1);
            filters.Add(f);
            return f;
        }
        #endregion

        #region 更新
        public bool isEQPass
        {
            set
            {
                // Only colouring and band editability depend on this, so no Recalc is needed.
                _isEQPass = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Music in auto mode: the bands can't be edited.
        /// </summary>
        public bool isAuto
        {
            set
            {
                _isAuto = value;
                Invalidate();
            }
        }

        public void UpdateEQ(lmEQ.lmEQ eq)
        {
            // All curves are recomputed, since the sum curve depends on every band.
            Recalc();
            Invalidate();
        }

        public void UpdateAllEQ()
        {
            Recalc();
            Invalidate();
        }

        public void UpdateAllEQPoints()
        {
            UpdateAllEQ();
        }

        public void UpdateFilterPoint()
        {
            if (readFilters != null)
            {
                // Loads the module's current filter values first, so the drawn filters follow
                // changes made elsewhere.
                readFilters();
            }
            Recalc();
            Invalidate();
        }

        public void UpdateDisplay()
        {
            Invalidate();
        }

        public void ActiveEQ(int index)
        {
            activeEQIndex = index;
            activeFilterIndex = -1;
            Invalidate();
        }

        /// <summary>
        /// 0 the high-pass, 1 the low-pass filter.
        /// </summary>
        public void ActiveFilter(int index)
        {
            activeFilterIndex = index;
            activeEQIndex = -1;
            Invalidate();
        }
        #endregion

        #region 响应计算
        private void Recalc()
        {
            // Reallocated each time, so rebinding with a different band count gets matching
            // curves.
            bandCurves = new float[EQs.Length][];
            for (int b = 0; b < EQs.Length; b++)
            {
                bandCurves[b] = new float[PointCount];
                for (int p = 0; p < PointCount; p++)
                {
                    bandCurves[b][p] = BandGain(EQs[b], p);
                }
            }
            for (int p = 0; p < PointCount; p++)
            {
                float sum = 0;
                foreach (float[] curve in bandCurves)
                {
                    sum += curve[p];
                }
                // Cascaded biquads multiply in magnitude, so their dB values add; filters appear
                // only in the sum, not as curves of their own.
                foreach (Filter f in filters)
                {
                    sum += FilterGain(f, p);
                }
                sumCurve[p] = sum;
            }
        }

        private static double PointW(int p)
        {
            // Point 0 is MinFreq, the last point MaxFreq and the middle one their geometric mean,
            // spaced like the log x axis; the result is that frequency in radians per sample.
            double freq = MinFreq * Math.Pow(MaxFreq / MinFreq, (double)p / (PointCount - 1));
            return 2 * Math.PI * freq / SampleRate;
        }

        /// <summary>
        /// dB of a biquad at curve point p.
        /// </summary>
        private static float BiquadGain(double b0, double b1, double b2, double a0, double a1, double a2, int p)
        {
            double w = PointW(p);
            // Evaluates the numerator and denominator polynomials at e^jw; the sign of the
            // imaginary parts doesn't matter, because only squared magnitudes are used.
            double nr = b0 + b1 * Math.Cos(w) + b2 * Math.Cos(2 * w);
            double ni = b1 * Math.Sin(w) + b2 * Math.Sin(2 * w);
            double dr = a0 + a1 * Math.Cos(w) + a2 * Math.Cos(2 * w);
            double di = a1 * Math.Sin(w) + a2 * Math.Sin(2 * w);
            // 10·log10 of the power ratio equals 20·log10|H|; a zero numerator gives negative
            // infinity, which CalcYGain2Panel pins to the bottom edge.
            return (float)(10 * Math.Log10((nr * nr + ni * ni) / (dr * dr + di * di)));
        }

        /// <summary>
        /// Peaking band with Q, shelves with slope S (RBJ).
        /// </summary>
        private static float BandGain(lmEQ.lmEQ eq, int p)
        {
            double A = Math.Pow(10, eq.gain / 40);
            double w0 = 2 * Math.PI * eq.freq / SampleRate;
            double c = Math.Cos(w0);
            if (eq.type == lmEQType.Peaking)
            {
                double alpha = Math.Sin(w0) / (2 * eq.QValue);
                // Standard RBJ peaking form: numerator and denominator differ only in multiplying
                // or dividing alpha by A.
                return BiquadGain(1 + alpha * A, -2 * c, 1 - alpha * A, 1 + alpha / A, -2 * c, 1 - alpha / A, p);
            }
            // 2·sqrt(A)·alpha; k = 1 high shelf, -1 low shelf
            double beta = Math.Sqrt(A) * Math.Sin(w0) * Math.Sqrt((A + 1 / A) * (1 / eq.SValue - 1) + 2);
            // Every type other than Peaking and HighShelf is drawn as a low shelf; with S = 1 the
            // slope term under the root is 2, the steepest shelf without overshoot.
            double k = eq.type == lmEQType.HighShelf ? 1 : -1;
            return BiquadGain(A * ((A + 1) + k * (A - 1) * c + beta), -2 * k * A * ((A - 1) + k * (A + 1) * c),
                A * ((A + 1) + k * (A - 1) * c - beta), (A + 1) - k * (A - 1) * c + beta,
                2 * k * ((A - 1) - k * (A + 1) * c), (A + 1) - k * (A - 1) * c - beta, p);
        }

        private static float PassGain(bool highpass, double freq, double Q, int p)
        {
            double w0 = 2 * Math.PI * freq / SampleRate;
            double c = Math.Cos(w0);
            double alpha = Math.Sin(w0) / (2 * Q);
            // RBJ low/high-pass: b1 is 1 − cos w0 or −(1 + cos w0), neither ever positive-signed
            // wrongly, so b0 = b2 = |b1|/2; at w0 the magnitude equals Q, e.g. Q 0.7071 gives
            // about −3 dB.
            double b1 = highpass ? -(1 + c) : 1 - c;
            return BiquadGain(Math.Abs(b1) / 2, b1, Math.Abs(b1) / 2, 1 + alpha, -2 * c, 1 - alpha, p);
        }

        private static float FilterGain(Filter f, int p)
        {
            bool hp = f.point.fType == lmFPointType.Highpass;
            double freq = f.point.EQ.freq;
            switch (f.mode)
            {
                case lmFMode.Butterworth24dB:
                    // Two sections with the fourth-order Butterworth Qs; at the corner they give
                    // about −5.33 + 2.32 ≈ −3 dB.
                    return PassGain(hp, freq, 0.5412, p) + PassGain(hp, freq, 1.3066, p);
                case lmFMode.LinkwitzRiley24dB:
                    // The 12 dB Butterworth section applied twice, so about −6 dB at the corner.
                    return 2 * PassGain(hp, freq, ButterworthQ, p);
                case lmFMode.Variable12dB:
                    // Only this mode uses the Q read from the module.
                    return PassGain(hp, freq, f.Q, p);
                default:
                    return PassGain(hp, freq, ButterworthQ, p);
            }
        }
        #endregion

        #region 绘制
        private float CalcYGain2Panel(float dB)
        {
            // Clamps before mapping, e.g. 24 dB is drawn on the top line at gapYTop.
            return CalcY(Math.Max(EQ_MIN_GAIN, Math.Min(EQ_MAX_GAIN, dB)), EQ_MIN_GAIN, EQ_MAX_GAIN);
        }

        private PointF BandPoint(lmEQ.lmEQ eq)
        {
            return new PointF(CalcXFreq2Panel(eq.freq), CalcYGain2Panel(eq.gain));
        }

        private PointF FilterPoint(Filter f)
        {
            // The marker's height is the filter's own response, not the sum, at curve point
            // 2·freqIndex, so a 12 dB Butterworth marker sits near −3 dB.
            return new PointF(CalcXFreq2Panel(f.point.EQ.freq), CalcYGain2Panel(FilterGain(f, 2 * f.point.EQ.freqIndex)));
        }

        private PointF[] CurvePoints(float[] curve)
        {
            PointF[] pts = new PointF[PointCount];
            for (int p = 0; p < PointCount; p++)
            {
                // Even x spacing matches CalcXFreq2Panel, because the curve points are log-spaced
                // over the same MinFreq..MaxFreq range.
                pts[p] = new PointF(gapLeft + p * (SpectrumRectRight - gapLeft) / (PointCount - 1f), CalcYGain2Panel(curve[p]));
            }
            return pts;
        }

        protected override void DrawEQ(Graphics g)
        {
            // Labels every 6 dB from −30 to 18, nine lines, with the 0 dB line highlighted.
            DrawYAxis(g, EQ_MIN_GAIN, EQ_MAX_GAIN, 6, "dB", false);
            // Bands and curves turn grey when passed, in auto mode or when disabled; filter
            // markers turn grey only when disabled, since in the other two cases they can still be
            // dragged.
            bool grey = _isEQPass || _isAuto || !Enabled;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int b = 0; b < EQs.Length; b++)
            {
                g.DrawLines(grey ? greyPen : (b == activeEQIndex ? activeBandPen : bandPen), CurvePoints(bandCurves[b]));
            }
            g.DrawLines(grey ? greySumPen : sumPen, CurvePoints(sumCurve));

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            for (int b = 0; b < EQs.Length; b++)
            {
                PointF pt = BandPoint(EQs[b]);
                RectangleF rect = new RectangleF(pt.X - PointRadius, pt.Y - PointRadius, 2 * PointRadius, 2 * PointRadius);
                g.FillEllipse(grey ? greyBrush : (b == activeEQIndex ? activePointBrush : pointBrush), rect);
                g.DrawString((b + 1).ToString(), pointFont, Brushes.White, rect, sf);
            }
            // Filters are drawn after the bands, so a filter square covers a band circle at the
            // same spot.
            for (int i = 0; i < filters.Count; i++)
            {
                PointF pt = FilterPoint(filters[i]);
                RectangleF rect = new RectangleF(pt.X - PointRadius, pt.Y - PointRadius, 2 * PointRadius, 2 * PointRadius);
                g.FillRectangle(!Enabled ? greyBrush : (i == activeFilterIndex ? activePointBrush : filterBrush), rect);
                g.DrawString(filters[i].point.fType == lmFPointType.Highpass ? "H" : "L", pointFont, Brushes.White, rect, sf);
            }
            sf.Dispose();
        }
        #endregion

        #region 鼠标
        private static bool IsNear(Point a, PointF b)
        {
            // Square hit test: ±7 px on each axis.
            return Math.Abs(a.X - b.X) <= PointRadius && Math.Abs(a.Y - b.Y) <= PointRadius;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only left-button presses in EQ mode start a drag; the analyser modes ignore clicks
            // here.
            if (displayMode != DisplayMode.EQ || e.Button != MouseButtons.Left)
            {
                return;
            }
            downPoint = e.Location;
            dragEQ = null;
            dragFilter = null;
            if (!_isEQPass && !_isAuto)
            {
                // There is no break, so with overlapping markers the highest index wins, which is
                // the one drawn last.
                for (int b = 0; b < EQs.Length; b++)
                {
                    if (IsNear(e.Location, BandPoint(EQs[b])))
                    {
                        dragEQ = EQs[b];
                        activeEQIndex = b;
                        activeFilterIndex = -1;
                    }
                }
            }
            // A band hit takes precedence over a filter at the same spot.
            if (dragEQ == null)
            {
                for (int i = 0; i < filters.Count; i++)
                {
                    if (IsNear(e.Location, FilterPoint(filters[i])))
                    {
                        dragFilter = filters[i];
                        activeFilterIndex = i;
                        activeEQIndex = -1;
                    }
                }
            }
            if (dragEQ == null && dragFilter == null)
            {
                activeEQIndex = -1;
                activeFilterIndex = -1;
            }
            Invalidate();
            // Raised on every press that grabs no filter, including one on empty space, where the
            // event carries a null EQ; a filter press raises nothing until the filter moves.
            if (dragFilter == null && EQPointChangeHandler != null)
            {
                EQPointChangeHandler(this, new EQChangedEventArgs(dragEQ));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // There is no button check here: a drag continues until OnMouseUp clears dragEQ or
            // dragFilter.
            if (dragEQ != null)
            {
                short freqIndex = lmEQBaseData.FreqToIndex(CalcPanle2Freq(e.X));
                // Inverse of CalcY over −30..18 dB: with Height 250 the plot is 200 px tall, so y
                // 130 gives 18 − 100·48/200 = −6 dB.
                float dB = EQ_MAX_GAIN - (e.Y - gapYTop) * (EQ_MAX_GAIN - EQ_MIN_GAIN) / (float)(Height - gapYTop - gapBottom);
                short gainIndex = norviNo.lmUtility.ConstrainValue((short)Math.Round((dB - lmEQBaseData.minGain) / lmEQBaseData.gainStep),
                    0, lmEQBaseData.maxGainIndex);
                // Only an index change recomputes and notifies, so moves within one step raise no
                // event.
                if (freqIndex != dragEQ.freqIndex || gainIndex != dragEQ.gainIndex)
                {
                    dragEQ.freqIndex = freqIndex;
                    dragEQ.gainIndex = gainIndex;
                    UpdateAllEQ();
                    // The dominant direction since the press decides which value is reported, e.g.
                    // 40 px right and 10 px down reports Freq.
                    EQValueType t = Math.Abs(e.X - downPoint.X) >= Math.Abs(e.Y - downPoint.Y) ? EQValueType.Freq : EQValueType.Gain;
                    if (EQPointChangeHandler != null)
                    {
                        EQPointChangeHandler(this, new EQChangedEventArgs(dragEQ, t));
                    }
                }
            }
            else if (dragFilter != null)
            {
                // A filter drag uses only x, clamped to the filter's own index range.
                short freqIndex = norviNo.lmUtility.ConstrainValue(lmEQBaseData.FreqToIndex(CalcPanle2Freq(e.X)), dragFilter.minIndex, dragFilter.maxIndex);
                if (freqIndex != dragFilter.point.EQ.freqIndex)
                {
                    dragFilter.point.EQ.freqIndex = freqIndex;
                    UpdateAllEQ();
                    if (FilterChangeHandler != null)
                    {
                        FilterChangeHandler(this, new FilterChangedEventArgs(dragFilter.point));
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The selection stays highlighted after release; only the drag ends.
            dragEQ = null;
            dragFilter = null;
        }
        #endregion
    }
}
