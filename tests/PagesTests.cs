/*
 * Each sending test starts the device process with StandIn, connects, opens a page through Open
 * and edits it as a user would, by drags, clicks, up-down steps or EQ gain sets. ReadBack then
 * reconnects, so every asserted value is what the device returned rather than what the page wrote
 * locally. The last test stays disconnected and checks that a page opened after module values are
 * set shows them.
 */
using System.Reflection;
using System.Windows.Forms;
using lmComm;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using renleTec;
using Xunit;

namespace renbeRen.Tests
{
    /// <summary>
    /// The module pages as FormMain embeds them: edits on their controls reach the processor
    /// stand-in, and a page shows its module.
    /// </summary>
    public class PagesTests
    {
        /// <summary>
        /// The singleton is shared with the other test classes, so values set here persist into
        /// later tests unless a connect reads them back.
        /// </summary>
        readonly lmModules modules = lmModules.GetInstance();
        static readonly lmEQPanel panel = new lmEQPanel();     // the one panel FormMain hands every page

        /// <summary>
        /// Embeds the page and shows, activates and binds it as FormMain's ShowPage and BindPage do.
        /// </summary>
        static T Open<T>(T page) where T : Form
        {
            // A Form can be added to another control's Controls only after TopLevel is false, so
            // the page becomes a child of this host.
            Form host = new Form();
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            host.Controls.Add(page);
            host.Show();
            page.Show();
            // At most one branch runs; the FormOutput and FormAUX kinds also register the panel
            // for filter changes, and a page of none of the three kinds is only shown.
            lmFormBase basePage = page as lmFormBase;
            FormOutput output = page as FormOutput;
            FormAUX aux = page as FormAUX;
            if (basePage != null)
            {
                basePage.isActive = true;
                basePage.BandingPanel(panel);
                basePage.InitUIFormData();
            }
            else if (output != null)
            {
                output.isActive = true;
                output.BandingPanel(panel);
                output.RegisterFilterChangedHandler(panel);
                output.InitUIFormData();
            }
            else if (aux != null)
            {
                aux.isActive = true;
                aux.BandingPanel(panel);
                aux.RegisterFilterChangedHandler(panel);
                aux.InitUIFormData();
            }
            return page;
        }

        static T Find<T>(Control page, string name) where T : Control
        {
            // Searches all nested controls; a name that is not found leaves an empty array and the
            // indexing fails the test.
            return (T)page.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Moves a slider of the lmSliderBase family the way a drag does.
        /// </summary>
        static void Drag(lmSliderBase slider, int value)
        {
            // The inner lmHSlider1 field declared on lmSliderBase is reached through reflection,
            // and setting its Value is what moves the outer slider.
            ControlsTests.Field<lmHSlider>(slider, typeof(lmSliderBase), "lmHSlider1").Value = value;
        }

        static void Connect()
        {
            Assert.True(Comm.Run(Comm.svc.StartConnect, lmCommProcess.Connect));
        }

        /// <summary>
        /// A new connect reads every module back from the stand-in.
        /// </summary>
        static void ReadBack()
        {
            Comm.Disconnect();
            Connect();
        }

        [Fact]
        public void MusicPageSendsABandAndTheInputPort()
        {
            using (new StandIn())
            {
                // Connected before the page opens, so the edits below are sent rather than only
                // stored.
                Connect();
                FormMusic page = Open(new FormMusic(panel));

                page.EQParams[2].gainIndex = 60;
                Find<RadioButton>(page, "rdoPort2").PerformClick();

                ReadBack();
                Assert.Equal(60, modules.music.EQs[2].gainIndex);
                Assert.Equal(lmMusicInputPort.Port2, modules.system.musicInputPort);
            }
        }

        [Fact]
        public void MICPageSendsItsCompressorAndFeedbackAndAfterASwitchGroupB()
        {
            using (new StandIn())
            {
                Connect();
                FormMIC page = Open(new FormMIC(panel));

                // The slider value -20 comes back from the device as al 16, and one up step as fbe
                // 1; both edits precede the switch and so belong to group A.
                Drag(Find<lmSliderTL>(page, "lmSliderTL1"), -20);
                Find<UpDownBox>(page, "udbFBE").DoUp();
                modules.mic.isGroupB = true;                       // as FormMain's MIC B radio
                // SwitchGroup makes the page show group B, so the band and ratio edits after it go
                // to group B: ratio 4 is read back as 3.
                page.SwitchGroup();
                page.EQParams[4].gainIndex = 30;
                Drag(Find<lmSliderRatio>(page, "lmSliderRatio1"), 4);

                ReadBack();
                Assert.Equal(30, modules.mic.EQs[4].gainIndex);
                Assert.Equal(3, modules.mic.ratio);
                // Back on group A, the values edited before the switch show, and group A's ratio
                // stays 0.
                modules.mic.isGroupB = false;
                Assert.Equal(16, modules.mic.al);
                Assert.Equal(1, modules.mic.fbe);
                Assert.Equal(0, modules.mic.ratio);
            }
        }

        [Fact]
        public void EffectPageSendsEchoAndReverbSliders()
        {
            using (new StandIn())
            {
                Connect();
                FormEffect page = Open(new FormEffect(panel));

                // One page edits both the echo and the reverb module; each of these sliders is
                // read back with the value it was dragged to.
                Drag(Find<lmSliderP>(page, "lmSliderP1"), 42);
                Drag(Find<lmSliderTime>(page, "lmSliderTime4"), 16);
                Drag(Find<lmSliderPNP>(page, "lmSliderPNP5"), 70);
                page.EQParams[1].gainIndex = 20;

                ReadBack();
                Assert.Equal(42, modules.echoEffect.echoRepeat);
                Assert.Equal(16, modules.reverbEffect.reverbTime);
                Assert.Equal(70, modules.reverbEffect.reverbMusicLevel);
                Assert.Equal(20, modules.echoEffect.EQs[1].gainIndex);
            }
        }

        [Fact]
        public void OutputPageSendsLinkedBandMuteDelayLevelAndChannelChoice()
        {
            using (new StandIn())
            {
                Connect();
                FormMainOutput page = Open(new FormMainOutput(panel));

                page.EQForm.EQParams[2].gainIndex = 60;            // L+R: the right channel follows
                Find<ChkMute>(page, "chkLCHMute").PerformClick();
                Drag(Find<lmCHDelay>(page, "lmCHDelay1").lmSliderTime2, 300);
                Drag(Find<lmOutput1>(page, "lmOutput11").lmSliderPNP2, 150);
                // The radios array is a field of lmEnumSelect reached by reflection; the third
                // radio selects RightCh, clicked after the band edit so that edit still ran with
                // the channels linked.
                ControlsTests.Field<EQRdo[]>(Find<lmEQLinkage>(page, "lmEQLinkage"), typeof(lmEnumSelect), "radios")[2].PerformClick();

                ReadBack();
                lmOutput output = modules.mainOutput;
                Assert.Equal(60, output.data.EQs[2].gainIndex);
                // Band 2's right-channel copy sits at index 9, seven bands on.
                Assert.Equal(60, output.data.EQs[9].gainIndex);
                Assert.True(output.leftChMute);
                Assert.False(output.rightChMute);
                Assert.Equal(300, output.rightChDelay);
                Assert.Equal(150, output.micLevel);
                Assert.Equal(lmEQControlMode.RightCh, output.cm);
            }
        }

        [Fact]
        public void AUXPageSendsBandMuteAndDelay()
        {
            using (new StandIn())
            {
                Connect();
                FormAUX2 page = Open(new FormAUX2(panel));

                page.EQForm.EQParams[5].gainIndex = 10;
                Find<ChkMute>(page, "chkMute").PerformClick();
                Drag(Find<lmDelay>(page, "lmDelay1").lmSliderTime1, 500);

                ReadBack();
                Assert.Equal(10, modules.aux2.EQs[5].gainIndex);
                Assert.True(modules.aux2.mute);
                Assert.Equal(500, modules.aux2.delay);
                Assert.False(modules.aux1.mute);
            }
        }

        [Fact]
        public void SystemPageConnectsToTheTypedPortAndSendsItsSettings()
        {
            using (new StandIn())
            {
                // The client port is pointed at 1, so the connect below succeeds only if the page
                // took the port typed into txtPort.
                int port = lmTCPClient.remotePort;
                lmTCPClient.remotePort = 1;
                FormSystem page = Open(new FormSystem());
                TextBox box = Find<TextBox>(page, "txtPort");
                box.Text = port.ToString();
                // OnKeyDown is protected, so it is invoked through reflection with Return to act
                // like pressing Enter in the box.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });

                Connect();
                Find<RadioButton>(page, "rdoON").PerformClick();
                // The inner lmHSlider is reachable directly here; value 33 is read back as
                // micStartVolume 33.
                Find<lmSliderVol>(page, "lmSliderVol3").lmHSlider.Value = 33;

                ReadBack();
                Assert.True(modules.system.isEnableRemote);
                Assert.Equal(33, modules.system.micStartVolume);
            }
        }

        [Fact]
        public void OutputPageShowsItsModule()
        {
            Comm.Disconnect();                                     // the sets below stay here
            lmOutput output = modules.surOutput;
            // These values are set before the page opens, so only InitUIFormData during Open can
            // put them on the controls.
            output.cm = lmEQControlMode.Linkage;
            output.EQs[3].gainIndex = 66;
            output.rightChDelay = 120;
            output.rightChMute = true;
            output.reverbLevel = 90;
            output.hpfFreq = 50;

            FormSUROutput page = Open(new FormSUROutput(panel));

            Assert.Equal(66, page.EQForm.EQParams[3].gainIndex);
            Assert.Equal(120, Find<lmCHDelay>(page, "lmCHDelay1").lmSliderTime2.currIndex);
            Assert.True(Find<ChkMute>(page, "chkRCHMute").Checked);
            Assert.False(Find<ChkMute>(page, "chkLCHMute").Checked);
            Assert.Equal(90, Find<lmOutput1>(page, "lmOutput11").lmSliderPNP4.value);
            Assert.Equal(50, Find<lmSliderFreq>(page, "lmSliderFreq1").currIndex);
        }
    }
}
