/*
 * Exercises the custom WinForms controls directly, counting their change events and checking
 * clamping, and reaches private fields and protected methods by reflection. Several tests rely on
 * the rule that setting a value from code raises an event only when the stored value actually
 * changes. The last test loads designer resources for several forms and builds two panels, so
 * resource names inside the assembly are checked too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using lmEQ;
using norviNo;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using Xunit;

namespace renbeRen.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// The declaring type is passed explicitly because GetField on a derived type does not
        /// return private fields declared on a base class, such as lmHSlider1 on lmSliderBase.
        /// </summary>
        internal static T Field<T>(object owner, Type type, string name)
        {
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void SliderRaisesValueChangedOnCodeSetsAndClamps()
        {
            var slider = new lmHSlider { Minimum = -10, Maximum = 10 };
            var values = new List<int>();
            slider.ValueChanged += (s, e) => values.Add(slider.Value);

            // 50 is clamped to the maximum of 10, raising one event. Setting 50 again stores 10
            // again, so no event is raised.
            slider.Value = 50;
            slider.Value = 50;
            // currIndex counts from Minimum, so index 5 with Minimum -10 is Value -5. Lowering
            // Maximum to 0 leaves -5 valid and raises nothing.
            slider.currIndex = 5;
            slider.Maximum = 0;

            Assert.Equal(new[] { 10, -5 }, values);
            Assert.Equal(-5, slider.Value);
            // A maximum below the current value pulls the value down to -8 and raises the third
            // event.
            slider.Maximum = -8;
            Assert.Equal(new[] { 10, -5, -8 }, values);
        }

        [Fact]
        public void VolumeSliderStaysUnderItsUpperLimit()
        {
            var slider = new VolumeSlider();
            var values = new List<int>();
            // This is set before the handler is attached, so the starting value of 80 is never
            // recorded.
            slider.Value = 80;
            slider.ValueChanged += (s, e) => values.Add(slider.Value);

            // Lowering the limit below 80 clamps the value to 60. The next set of 70 also ends at
            // 60, so it adds no event.
            slider.UpperLimit = 60;
            slider.Value = 70;
            // Raising the limit leaves the value at 60; only the explicit set of 85 produces the
            // second event.
            slider.UpperLimit = 90;
            slider.Value = 85;

            Assert.Equal(new[] { 60, 85 }, values);
        }

        [Fact]
        public void UpDownBoxIndexesAreOneValueAndClampWithoutWrap()
        {
            var box = new UpDownBox();
            box.currIndex = 2;
            // Before any list is bound, setting currIndex leaves SelectedIndex at -1.
            Assert.Equal(-1, box.SelectedIndex);
            box.BindingList(new[] { "a", "b", "c" });
            int raised = 0;
            box.SelectedIndexChanged += (s, e) => raised++;

            // With three items, 7 is clamped to the last index, 2, and DoUp at the end stays at 2
            // instead of wrapping to 0. Likewise -4 clamps to 0, and DoDown at 0 stays there.
            box.currIndex = 7;
            Assert.Equal(2, box.SelectedIndex);
            box.DoUp();
            Assert.Equal(2, box.currIndex);
            box.SelectedIndex = -4;
            Assert.Equal(0, box.currIndex);
            box.DoDown();

            // Across all five moves, only one SelectedIndexChanged is raised.
            Assert.Equal(1, raised);
        }

        [Fact]
        public void NudSnapsTypedTextToTheNearestTableEntry()
        {
            var nud = new lmNudFreq();
            float[] freqs = lmEQData.GetInstance().freqs;
            int raised = 0;
            nud.lmValueChaned += (s, e) => raised++;

            // Typed text 0.3 above table entry 150, formatted to one decimal, should snap back to
            // entry 150.
            nud.Text = (freqs[150] + 0.3f).ToString("0.0");
            // ValidateEditText is NumericUpDown's protected step that commits typed text; invoking
            // it stands in for the user leaving the box.
            typeof(NumericUpDown).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nud, null);

            short expected = 150;
            Assert.Equal(expected, nud.currIndex);
            Assert.Equal((decimal)freqs[expected], nud.Value);
            Assert.Equal(1, raised);
            // UpButton steps one table entry to 151 and raises the second event.
            nud.UpButton();
            Assert.Equal(expected + 1, nud.currIndex);
            Assert.Equal(2, raised);
        }

        [Fact]
        public void EQParamArrowKeyStepsFrequencyWithOneValueChanged()
        {
            var param = new lmEQParam();
            var band = new lmEQ.lmEQ(0, 100);
            param.BindingEQ(band);
            int raised = 0;
            param.RegisterValueChanged((s, e) => raised++);

            var msg = new Message();
            object[] args = { msg, Keys.Right };
            // Keys.Right through ProcessCmdKey steps the band's frequency index from 100 to 101
            // and raises exactly one value-changed event.
            typeof(lmEQParam).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(param, args);

            Assert.Equal(101, band.freqIndex);
            Assert.Equal(1, raised);
        }

        [Fact]
        public void TimeSliderValueIndexAndEventAreOneNumber()
        {
            var slider = new lmSliderTime();
            slider.SetStep(2);
            slider.SetMaxTime(350);
            var sent = new List<short>();
            slider.RegisterValueChanged((s, e) => sent.Add(((lmSliderValueEventArgs)e)._value));

            // A value set from code updates currIndex but raises no event.
            slider.value = 100;
            Assert.Empty(sent);
            Assert.Equal(100, slider.currIndex);

            var inner = Field<lmHSlider>(slider, typeof(lmSliderBase), "lmHSlider1");
            // 400 lies past the range set by SetMaxTime(350) and SetStep(2). The outer slider
            // reports 175 as its value, as its currIndex and as the single event value.
            inner.Value = 400;

            Assert.Equal(new short[] { 175 }, sent);
            Assert.Equal(175, slider.value);
            Assert.Equal(175, slider.currIndex);
        }

        [Fact]
        public void ModeSelectReportsClicksOnlyAndKeepsOneChoice()
        {
            var select = new lmDModeSelect();
            var modes = new List<renleTec.lmMode>();
            select.RegisterDMChangedHandler((s, e) => modes.Add(((ModeSelectEventArgs)e).mode));

            select.dMode = renleTec.lmMode.Slow;
            // radios is declared on the base lmEnumSelect, hence the explicit type.
            var radios = Field<EQRdo[]>(select, typeof(lmEnumSelect), "radios");
            Assert.False(radios[0].Checked);
            // Only this click reaches the handler; the earlier dMode set from code adds nothing.
            // The click also unchecks the other radio.
            radios[0].PerformClick();

            Assert.Equal(renleTec.lmMode.Fast, Assert.Single(modes));
            Assert.Equal(renleTec.lmMode.Fast, select.dMode);
            Assert.False(radios[1].Checked);
        }

        [Fact]
        public void DesignerResourcesOfEachFormLoad()
        {
            Assembly asm = typeof(lmHSlider).Assembly;
            var keys = new Dictionary<string, string>
            {
                { "renbeRen.FormOutput", "chkLCHMute.BackgroundImage" },
                { "renbeRen.FormAUX", "chkMute.BackgroundImage" },
                { "renbeRen.FormSystem", "btnConfirm.BackgroundImage" },
                { "renbeRen.FormShowInfo", "$this.Icon" },
                { "renbeRen.AudioAnalysis.FormAudioAnalysisSetting", "$this.Icon" },
                { "renbeRen.solvaTor.lmEQOption", "checkBoxEQPass.BackgroundImage" },
            };
            foreach (var pair in keys)
            {
                // ResourceManager.GetObject returns null for a missing key, so NotNull checks that
                // each form's resources contain the named entry.
                Assert.NotNull(new ResourceManager(pair.Key, asm).GetObject(pair.Value));
            }
            Assert.IsType<Icon>(new ResourceManager("renbeRen.FormShowInfo", asm).GetObject("$this.Icon"));
            // Building and disposing the panels runs their constructors, including any resource
            // lookups in them.
            new EQModePanel().Dispose();
            new EQResetAndPassPanel().Dispose();
        }
    }
}
