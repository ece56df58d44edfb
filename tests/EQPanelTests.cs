/*
 * Drives lmEQPanel through its public conversions and, by reflection, its private sumCurve field,
 * CalcYGain2Panel and protected mouse handlers. The curve is read at 2 * table index, so each
 * frequency-table entry checked here sits at an even curve position. Binding bands or an output's
 * filter fills sumCurve, and dragging a point on the panel changes the bound lmEQ and raises the
 * registered change event.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using lmEQ;
using norviNo;
using renbeRen.solvaTor;
using renleTec;
using Xunit;

namespace renbeRen.Tests
{
    public class EQPanelTests
    {
        private static object Call(lmEQPanel panel, string method, params object[] args)
        {
            // GetMethod with NonPublic also finds protected handlers such as OnMouseDown, so the
            // panel sees the same calls a real mouse would cause.
            return typeof(lmEQPanel).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args);
        }

        private static float[] SumCurve(lmEQPanel panel)
        {
            return (float[])typeof(lmEQPanel).GetField("sumCurve", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        }

        /// <summary>
        /// A drag is one press, a single move by (dx, dy) and a release, all with the left button.
        /// </summary>
        private static void Drag(lmEQPanel panel, int x, int y, int dx, int dy)
        {
            Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Call(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x + dx, y + dy, 0));
            Call(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x + dx, y + dy, 0));
        }

        [Fact]
        public void APeakingBandReadsItsGainAtItsCentreAndNothingFarFromIt()
        {
            var panel = new lmEQPanel();
            var eq = new lmEQ.lmEQ(0, 120);
            // Twelve steps above zero gain should read 6 dB at the band's centre, index 120, and
            // about 0 dB at both ends of the curve.
            eq.gainIndex = lmEQBaseData.zeroGainIndex + 12;

            panel.BindingEQs(new[] { eq }, false);

            float[] sum = SumCurve(panel);
            Assert.Equal(6, sum[2 * 120], 2);
            Assert.Equal(0, sum[0], 1);
            Assert.Equal(0, sum[sum.Length - 1], 1);
        }

        [Fact]
        public void AnOutputsHighPassFilterCutsBelowItsFrequency()
        {
            var panel = new lmEQPanel();
            var output = new lmOutput(lmModules.MainOutputIndex);
            output.hpfFreq = 100;
            output.hpfType = lmFMode.Butterworth24dB;

            panel.BindingOutputModule(output);

            float[] sum = SumCurve(panel);
            // A Butterworth high-pass reads -3 dB at its cutoff. Far below the cutoff, at index
            // 40, it must cut more than 40 dB, and at index 170 the curve is flat.
            Assert.Equal(-3, sum[2 * 100], 1);
            Assert.True(sum[2 * 40] < -40);
            Assert.Equal(0, sum[2 * 170], 1);
        }

        [Fact]
        public void FrequencyToPanelXAndBackGivesTheFrequency()
        {
            var panel = new lmEQPanel { Width = 800, Height = 300 };

            foreach (float hz in new[] { 20f, 1000f, 20000f })
            {
                // The tolerance is relative, 1e-4 of the frequency, so 20 kHz may be off by 2 Hz
                // and 20 Hz by 0.002 Hz.
                Assert.Equal(hz, panel.CalcPanle2Freq(panel.CalcXFreq2Panel(hz)), hz * 1e-4);
            }
        }

        [Fact]
        public void DraggingABandPointMovesTheBandAndTellsOnlyTheLastRegisteredPage()
        {
            var panel = new lmEQPanel { Width = 800, Height = 300 };
            var eq = new lmEQ.lmEQ(0, 120);
            panel.BindingEQs(new[] { eq }, false);
            bool firstCalled = false;
            EQChangedEventArgs got = null;
            panel.RegisterEQPointChangeEventHandler((s, e) => firstCalled = true);
            // The second registration is the one called; the first handler must stay silent, as
            // checked below.
            panel.RegisterEQPointChangeEventHandler((s, e) => got = (EQChangedEventArgs)e);
            int x = (int)Math.Round(panel.CalcXFreq2Panel(eq.freq));
            int y = (int)Math.Round((float)Call(panel, "CalcYGain2Panel", 0f));

            // Moving right raises the frequency, and moving up (a smaller y) raises the gain from
            // zero.
            Drag(panel, x, y, 100, -40);

            Assert.True(eq.freqIndex > 120);
            Assert.True(eq.gainIndex > lmEQBaseData.zeroGainIndex);
            Assert.Same(eq, got.EQ);
            Assert.Equal(EQValueType.Freq, got.Valuetype);
            Assert.False(firstCalled);
        }

        [Fact]
        public void DraggingAFilterPointMovesItAndRaisesTheFilterEvent()
        {
            var panel = new lmEQPanel { Width = 800, Height = 300 };
            var output = new lmOutput(lmModules.MainOutputIndex);
            output.hpfFreq = 100;
            output.hpfType = lmFMode.Butterworth24dB;
            panel.BindingOutputModule(output);
            FilterChangedEventArgs got = null;
            panel.RegisterFilterChangeEventHandler((s, e) => got = (FilterChangedEventArgs)e);
            int x = (int)Math.Round(panel.CalcXFreq2Panel(lmEQData.GetInstance().freqs[100]));
            // The high-pass point is grabbed at its cutoff frequency and at -3 dB, where the
            // filter curve crosses that frequency.
            int y = (int)Math.Round((float)Call(panel, "CalcYGain2Panel", -3f));

            // Dragging left must lower the filter's frequency index below 100 and report a
            // high-pass point in the filter event.
            Drag(panel, x, y, -100, 30);

            Assert.Equal(lmFPointType.Highpass, got._fPoint.fType);
            Assert.True(got._fPoint.EQ.freqIndex < 100);
        }
    }
}
