/*
 * Builds FormMain, shows it and drives it through its own controls, reaching private fields by
 * reflection. Pump keeps the WinForms message loop turning until a condition holds, so queued
 * work, timers and connection jobs move on while the test waits. MessageBoxes answers dialogs from
 * a UI timer that only fires while Pump runs. Tests read and edit the shared lmModules and
 * lmResource singletons directly, and the password test puts its change back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lmComm;
using renbeRen;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using renleTec;
using Xunit;

namespace renbeRen.Tests
{
    /// <summary>
    /// FormMain built and shown as the program does, driven through its own controls against the
    /// processor stand-in.
    /// </summary>
    public class FormMainTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly lmModules modules = lmModules.GetInstance();
        /// <summary>
        /// The expected button and message texts come from the same string table the form uses.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, string> texts = lmResource.GetInstance()._strDict;

        static T Field<T>(object owner, string name)
        {
            // owner.GetType() finds only fields declared on the runtime type itself, not private
            // fields of its base classes.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        static bool Pump(Func<bool> done, int ms = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Application.DoEvents processes pending messages on this thread; the loop exits when
            // done() holds or the timeout passes, and the final check decides the result.
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        static void Click(Control control)
        {
            // Labels have no PerformClick, so the protected OnClick is invoked to raise Click on
            // the tab labels.
            typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Presses Connect (or Disconnect) and waits until FormMain has taken the end of the job.
        /// </summary>
        static void PressConnect(FormMain form, bool connected)
        {
            Field<Button>(form, "btnConnect").PerformClick();
            // The wait needs both conditions: the form enabled again and the connection state as
            // expected.
            Assert.True(Pump(() => form.Enabled && Comm.svc.deviceIsConnected == connected));
            // One more pass handles anything posted as the job ended.
            Application.DoEvents();
        }

        /// <summary>
        /// Answers every message box with Yes while the test pumps, and keeps the last text shown.
        /// </summary>
        class MessageBoxes : IDisposable
        {
            public string last;
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public MessageBoxes()
            {
                timer.Tick += (s, e) =>
                {
                    // A WinForms timer ticks only while messages are pumped, so boxes are answered
                    // only during Pump or a modal loop. Setting DialogResult on a modal form
                    // closes it.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        last = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void CaptionCloseButtonClosesTheMainWindow()
        {
            var form = new FormMain();
            form.Show();
            var caption = (lmCaption)form.Controls.Find("caption", true)[0];
            var close = Field<Button>(caption, "btnClose");

            // Closing a shown, non-modal form disposes it, which is what the assertion checks.
            close.PerformClick();

            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EditsOnTheBarsVolumeAndMICGroupReachTheDeviceAndComeBackOnConnect()
        {
            using (new StandIn())
            {
                var form = new FormMain();
                form.Show();
                try
                {
                    var bars = Field<EQResetAndPassPanel>(form, "eqResetPass");
                    var pass = Field<ChkEQ>(bars, "checkBoxEQPass");
                    var modes = Field<EQModePanel>(form, "eqModePanel");
                    var disco = Field<EQRdo>(modes, "radioButtonDisco");
                    var tabs = Field<Label[]>(form, "tabs");
                    Assert.True(disco.Parent.Left + disco.Right <= modes.Width);           // all four fit
                    PressConnect(form, true);
                    Assert.Equal(texts["BtnDisconnectText"], Field<Button>(form, "btnConnect").Text);

                    pass.PerformClick();                                                    // music
                    Field<EQRdo>(modes, "radioButtonAuto").PerformClick();                  // pages not built yet
                    Field<lmSliderSysVolume>(form, "volMusic").Value = 30;
                    Click(tabs[1]);
                    Field<MICGroupBRdo>(form, "rdoMICGroupB").PerformClick();
                    pass.PerformClick();                                                    // MIC B

                    // After disconnecting, the local values are overwritten, so the checks after
                    // reconnecting pass only if the edited values come back over the connection.
                    PressConnect(form, false);
                    Assert.Equal(texts["BtnConnectText"], Field<Button>(form, "btnConnect").Text);
                    modules.music.isPass = modules.mic.isPass = false;                     // kept here only
                    modules.music.workMode = lmWorkMode.Manual;
                    modules.system.musicVolume = 0;
                    PressConnect(form, true);

                    Assert.True(bars.isPass);                                               // MIC B on show
                    // Switching to MIC group A shows that group's pass state, which was never
                    // pressed. Returning to the music tab shows music's pass again, both on the
                    // bars and in the panel's private flag.
                    Field<MICGroupARdo>(form, "rdoMICGroupA").PerformClick();
                    Assert.False(bars.isPass);
                    Click(tabs[0]);
                    Assert.True(bars.isPass);
                    Assert.True(Field<bool>(form.EQPanel, "_isEQPass"));
                    Assert.Equal(lmWorkMode.Auto, modes.workMode);
                    Assert.Equal(30, Field<lmSliderSysVolume>(form, "volMusic").Value);

                    Field<EQRdo>(modes, "radioButtonManual").PerformClick();
                    Assert.False(modes.disabledWorkSelect);                                 // Sing/Disco again
                    Form[] pages = Field<Form[]>(form, "pages");
                    for (int i = 0; i < tabs.Length; i++)
                    {
                        // Index i of tabs matches index i of pages.
                        Click(tabs[i]);                                                     // each builds on first show
                        Assert.True(pages[i].Visible);
                    }
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void AutoSetOnAnotherPageLocksTheMusicBandsUntilManual()
        {
            var form = new FormMain();
            form.Show();
            try
            {
                var modes = Field<EQModePanel>(form, "eqModePanel");
                var tabs = Field<Label[]>(form, "tabs");
                var bands = Field<Control>(Field<FormMusic>(form, "formMusic"), "panelEQs");
                // Auto is chosen while tab 3 is showing, yet it must still disable the music
                // page's band panel when tab 0 is shown.
                Click(tabs[3]);
                Field<EQRdo>(modes, "radioButtonAuto").PerformClick();
                Click(tabs[0]);
                Assert.False(bands.Enabled);

                Click(tabs[3]);
                Field<EQRdo>(modes, "radioButtonManual").PerformClick();
                Click(tabs[0]);
                Assert.True(bands.Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void StoppingTheDeviceBringsTheConnectionLostMessage()
        {
            var form = new FormMain();
            form.Show();
            try
            {
                using (StandIn device = new StandIn())
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    PressConnect(form, true);
                    // With a condition that never holds, Pump simply runs the message loop for 2
                    // s, proving that no box appears while the device is running.
                    Pump(() => false, 2000);
                    Assert.Null(boxes.last);

                    // Disposing the device ends it inside the using block, and the later dispose
                    // does nothing more here.
                    device.Dispose();
                    Assert.True(Pump(() => boxes.last != null, 15000));

                    Assert.Equal(texts["ConnectionInterruption"], boxes.last);
                    Assert.False(Comm.svc.deviceIsConnected);
                    Assert.Equal(texts["BtnConnectText"], Field<Button>(form, "btnConnect").Text);
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ModeCallAndBackupLoadToDeviceFromTheSystemPageEndTrue()
        {
            using (new StandIn())
            using (var boxes = new MessageBoxes())
            {
                var form = new FormMain();
                form.Show();
                string startup = Program.startupPath;
                // Save writes below startupPath, so pointing it at the temp folder keeps the file
                // out of the program's directory.
                Program.startupPath = Path.GetTempPath();                                   // backups go there
                string path = null;
                try
                {
                    var system = Field<FormSystem>(form, "formSystem");
                    PressConnect(form, true);
                    Click(Field<Label[]>(form, "tabs")[7]);

                    Field<ComboBox>(system, "comboBoxDeviceMode").SelectedIndex = 2;
                    // Comm.Run runs the click under the named process, and its result must be
                    // true.
                    Assert.True(Comm.Run(Field<LoadButton>(system, "btnCallMode").PerformClick, lmCommProcess.CallDeviceMode));
                    Assert.True(Pump(() => form.Enabled));
                    Assert.Equal(2, modules.system._deviceModeCall);

                    Field<TextBox>(system, "textBoxFileName").Text = "FormMainTest";
                    Field<SaveButton>(system, "btnSave").PerformClick();
                    // Single throws unless exactly one matching file exists anywhere under the
                    // Mode folder.
                    path = Directory.GetFiles(Path.GetTempPath() + "Mode", "FormMainTest.*", SearchOption.AllDirectories).Single();
                    Assert.True(Comm.Run(Field<LoadButton>(system, "btnLoad").PerformClick, lmCommProcess.DownloadData));
                    Assert.True(Pump(() => form.Enabled));
                    Assert.True(Comm.svc.deviceIsConnected);
                    // A 300-character name must bring a message box instead of a save; last is
                    // cleared first so the old text cannot satisfy the check.
                    Field<TextBox>(system, "textBoxFileName").Text = new string('a', 300);     // too long: not saved
                    boxes.last = null;
                    Field<SaveButton>(system, "btnSave").PerformClick();
                    Assert.NotNull(boxes.last);
                }
                finally
                {
                    form.Close();
                    Program.startupPath = startup;
                    if (path != null)
                        File.Delete(path);
                }
            }
        }

        [Fact]
        public void PasswordDialogWantsTheOldPasswordThenWritesTheNewOne()
        {
            lmSystemModule system = modules.system;
            byte[] old = system.keyboardLockPassword;
            using (var boxes = new MessageBoxes())
            using (var dialog = new FormModifyPassword(PasswordType.KeyboardLock))
            {
                dialog.Show();
                Field<TextBox>(dialog, "textBoxOld").Text = "9";
                Field<TextBox>(dialog, "textBoxNew").Text = "4321";
                Field<TextBox>(dialog, "textBoxConfirm").Text = "4321";
                Field<Button>(dialog, "btnOK").PerformClick();
                // A wrong old password shows the incorrect-password message and leaves the stored
                // bytes as they were.
                Assert.Equal(texts[lmResource.OldPasswordIncorrect], boxes.last);
                Assert.Equal(old, system.keyboardLockPassword);

                // Each stored byte is turned back into one digit character, giving the old
                // password as typed text.
                Field<TextBox>(dialog, "textBoxOld").Text = string.Concat(old.Select(b => (char)('0' + b)));
                Field<Button>(dialog, "btnOK").PerformClick();
                Assert.Equal(lmCommProtocol.lmPassword2Binary("4321"), system.keyboardLockPassword);
                // The original password is written back so later tests see it unchanged.
                system._keyboardLockPassword = old;
            }
        }
    }
}
