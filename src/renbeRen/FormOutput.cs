/*
 * Hosts an EQ child form and two output controls that are all bound to one lmOutput, and keeps
 * that output object and its widgets in step. The constructor builds EQForm and binds lmOutput11
 * and lmOutput21. The Load handler embeds EQForm in panel1, hooks the delay sliders, mute boxes
 * and linkage control, then fills the UI and loads language text. UI edits write to _output, and
 * InitUIFormData reads it back into every control. Work mode and work selection go to the shared
 * music module, then lmOutput11 refreshes its level parameters. FormMainOutput binds the same form
 * to the main output.
 */
using System;
using System.Windows.Forms;
using renleTec;
using norviNo;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;

namespace renbeRen
{
    public partial class FormOutput : Form
    {
        public lmOutput7BandEQ EQForm;
        private lmOutput _output;

        /// <summary>
        /// 更新 均衡器 透明或不透明
        /// </summary>
        private EventHandler UpdateEQPassStateHandler;

        /// <summary>
        /// One music module, fetched when the form is created; the option handlers below write its
        /// workMode and workSelect.
        /// </summary>
        private lmMusicModule _music = lmModules.GetInstance().music;

        public FormOutput(lmEQPanel panel, lmOutput output)
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            _output = output;
            EQForm = new lmOutput7BandEQ(panel, output);
            // A work-select change inside EQForm only makes lmOutput11 recompute its level
            // parameters.
            EQForm.RegisterWorkSelectChangedHandler(WorkSelectChanged);
            lmOutput11.BindingOutputBase(output);
            lmOutput21.BindingOutputBase(output);
        }

        private void FormOutput_Load(object sender, EventArgs e)
        {
            EQForm.FormBorderStyle = FormBorderStyle.None;
            // A Form must have TopLevel false before it can go into another control's Controls;
            // WinForms throws otherwise.
            EQForm.TopLevel = false;
            EQForm.Dock = DockStyle.Fill;
            
            panel1.Controls.Add(EQForm);
            EQForm.Show();

            lmCHDelay1.lmSliderTime1.RegisterValueChanged(SliderValueChanged);
            lmCHDelay1.lmSliderTime2.RegisterValueChanged(SliderValueChanged);

            chkLCHMute.RegisterCheckedChangedHandler(checkBox_CheckedChanged);
            chkRCHMute.RegisterCheckedChangedHandler(checkBox_CheckedChanged);

            lmEQLinkage.RegisterEventHandler(EQControlModeChanged);

            // Runs after EQForm is embedded and every handler is hooked, so the first fill of the
            // controls reaches a complete UI.
            InitUIFormData();

            LoadLanguage();
        }

        private void WorkSelectChanged(object sender, EventArgs e)
        {
            lmOutput11.UpdateLevelParams(); 
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves both mute boxes; the sender picks the channel, and any other
            // sender changes nothing.
            if (object.Equals(sender, chkLCHMute))
            {
                _output.leftChMute = chkLCHMute.Checked;
            }
            else if (object.Equals(sender, chkRCHMute))
            {
                _output.rightChMute = chkRCHMute.Checked;
            }
        }

        private void SliderValueChanged(object sender, EventArgs e)
        {
            // Expects lmSliderValueEventArgs; the sender decides whether the value is the left or
            // the right delay.
            lmSliderValueEventArgs args = e as lmSliderValueEventArgs;
            if (object.Equals(sender, lmCHDelay1.lmSliderTime1))
            {
                _output.leftChDelay = args._value;
            }
            else if (object.Equals(sender, lmCHDelay1.lmSliderTime2))
            {
                _output.rightChDelay = args._value;
            }
        }

        private void EQControlModeChanged(object sender, EventArgs e)
        {
            // The linkage control is the source of the new mode. The output stores it, EQForm
            // redraws from it, and then the one registered listener is told.
            lmEQLinkage linkage = sender as lmEQLinkage;
            _output.cm = linkage.currMode;
            EQForm.InitUIFormData();
            if (UpdateEQPassStateHandler != null)
            {
                UpdateEQPassStateHandler(this, EventArgs.Empty);
            }
        }

        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            // Plain assignment: a second registration replaces the first instead of adding to it.
            UpdateEQPassStateHandler = handler;
        }


        private void OptionChanged(object sender, EventArgs e)
        {
            EQOptionEventArgs arg = e as EQOptionEventArgs;
            // Manual and Auto set workMode, and Sing and Disco set workSelect, so both can be
            // active at once. lmOutput11 refreshes after every call, even for an option no case
            // matches.
            switch (arg.option)
            {
                case lmEQOptions.Manual:
                    _music.workMode = lmWorkMode.Manual;
                    break;
                case lmEQOptions.Auto:
                    _music.workMode = lmWorkMode.Auto;
                    break;
                case lmEQOptions.Sing:
                    _music.workSelect = lmWorkSelect.Sing;
                    break;
                case lmEQOptions.Disco:
                    _music.workSelect = lmWorkSelect.Disco;
                    break;
            }
            lmOutput11.UpdateLevelParams();
        }

        public void EQModeChanged(object sender, EventArgs e)
        {
            EQModeOptionEventArgs arg = e as EQModeOptionEventArgs;
            // Same mapping as OptionChanged, for EQModeOptionEventArgs.
            if (arg.option == EQModeOption.Manual)
            {
                _music.workMode = lmWorkMode.Manual;
            }
            else if (arg.option == EQModeOption.Auto)
            {
                _music.workMode = lmWorkMode.Auto;
            }
            else if (arg.option == EQModeOption.Sing)
            {
                _music.workSelect = lmWorkSelect.Sing;
            }
            else if (arg.option == EQModeOption.Disco)
            {
                _music.workSelect = lmWorkSelect.Disco;
            }
            lmOutput11.UpdateLevelParams();
        }

        public void BandingPanel(lmEQPanel panel)
        {
            EQForm.BandingPanel(panel);
        }

        public bool isActive
        {
            get { return EQForm.isActive; }
            set { EQForm.isActive = value; }
        }

        /// <summary>
        /// Refreshes the children first, then this form's own delay, mute and linkage controls from
        /// _output.
        /// </summary>
        public void InitUIFormData()
        {
            EQForm.InitUIFormData();
            lmOutput11.InitUIFormData();
            lmOutput21.InitUIFormData();
            UpdateOutputUI();
        }

        private void UpdateOutputUI()
        {
            // The reverse of the handlers above: it copies _output's values into the controls.
            lmCHDelay1.lmSliderTime1.currIndex = _output.leftChDelay;
            lmCHDelay1.lmSliderTime2.currIndex = _output.rightChDelay;

            chkLCHMute.isMute = _output.leftChMute;
            chkRCHMute.isMute = _output.rightChMute;

            lmEQLinkage.currMode = _output.cm;
        }

        public void UpdateWorkStatus()
        {
            lmOutput11.UpdateLevelParams();
           EQForm.InitUIFormData();
        }

        public void RegisterFilterChangedHandler(lmEQPanel panel)
        {
            lmOutput21.BindingEQPanel(panel);
            // lmOutput21 learns which panel it serves before it starts getting that panel's filter
            // changes.
            panel.RegisterFilterChangeEventHandler(lmOutput21.FilterChanged);
        }

        public void LoadLanguage()
        {
            string errInfo = "";
            // A failure here only shows a message; EQForm's text is still loaded afterwards.
            if (!lmMultiLanguage.LoadLanguage(this, out errInfo))
            {
                MessageBox.Show(errInfo + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (!lmMultiLanguage.LoadLanguage(EQForm, out errInfo))
            {
                MessageBox.Show(errInfo + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public int activeFilterIndex
        {
            get { return lmOutput21.activeFilterIndex; }
        }

        private void rdoTone_CheckedChanged(object sender, EventArgs e)
        {
            lmRdoButton radioButton = sender as lmRdoButton;
            if (radioButton.Checked)
            {
            }
        }
    }

    /// <summary>
    /// The only difference from FormOutput is that it binds to the module's main output.
    /// </summary>
    public class FormMainOutput : FormOutput
    {
        public FormMainOutput(lmEQPanel panel)
            : base(panel, lmModules.GetInstance().mainOutput)
        {
        }
    }
}
