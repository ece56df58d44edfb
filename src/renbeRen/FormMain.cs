/*
 * Runs the main window: eight page forms sit inside pageHost and are switched by a row of tab
 * labels. One EQ panel and the two EQ bars (eqModePanel, eqResetPass) are shared, and each time an
 * EQ page is shown they are handed to that page. Device work goes through the lmCommService
 * singleton. Every report it sends back is run on the UI thread through OnUIThread. Each job
 * disables the window until OnConnectEnd, which refills the pages from lmModules and restarts
 * online mode. The constructor also starts the audio analyser and wires its progress reports to
 * the RTA settings form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renleTec;
using lmComm;
using norviNo;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using renbeRen.AudioAnalysis;

namespace renbeRen
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Position of formSystem in the pages array built in the constructor, where it sits at
        /// index 7. It has to change if that array is reordered. That page gets neither the EQ
        /// panel nor the bars, and its host fills the space they would use.
        /// </summary>
        private const int SystemPageIndex = 7;

        /// <summary>
        /// The one EQ panel every page and the analyser draw on.
        /// </summary>
        public lmEQPanel EQPanel;

        /// <summary>
        /// Each page is built once and kept. Switching tabs only hides and shows a page, so its
        /// state lives on between visits.
        /// </summary>
        private FormMusic formMusic;
        private FormMIC formMIC;
        private FormEffect formEffect;
        private FormMainOutput formMainOutput;
        private FormAUX1 formAUX1;
        private FormAUX2 formAUX2;
        private FormSUROutput formSUROutput;
        private FormSystem formSystem;
        private FormShowInfo showInfo;
        /// <summary>
        /// pages and tabs are parallel arrays: tabs[i] shows pages[i], and each label's Tag holds
        /// i.
        /// </summary>
        private Form[] pages;
        private Label[] tabs;
        /// <summary>
        /// Null until the first ShowPage call, which happens in FormMain_Load.
        /// </summary>
        private Form currPage;

        /// <summary>
        /// Process-wide singletons. Pages and dialogs that call GetInstance work on the same
        /// objects.
        /// </summary>
        private lmCommService comm = lmCommService.GetInstance();
        private lmModules modules = lmModules.GetInstance();
        private lmResource resource = lmResource.GetInstance();
        private AudioAnalysis.AudioAnalysis audioAnalysis;
        private FormAudioAnalysisSetting formFFTSetting;

        public FormMain()
        {
            InitializeComponent();
            this.caption.BindMainForm(this);
            // Mono widens the EQ bars' buttons by its font as they are built; they get back the Designer's
            // widths to fit the row and keep the height their text needs.
            foreach (ContainerControl bar in new ContainerControl[] { eqModePanel, eqResetPass })
                foreach (Control part in bar.Controls)
                    part.Scale(new SizeF(6f / bar.AutoScaleDimensions.Width, 1f));
            lmConfig.GetInstance();

            EQPanel = new lmEQPanel();
            // The panel covers y 85 to 435 (85 + 350). ShowPage puts pageHost for EQ pages at y
            // 435, directly below it, so the two sets of numbers must change together.
            EQPanel.Bounds = new Rectangle(0, 85, 1280, 350);
            this.Controls.Add(EQPanel);

            // Only the seven EQ pages get the shared panel. The system page and the info window
            // are built without it.
            formMusic = new FormMusic(EQPanel);
            formMIC = new FormMIC(EQPanel);
            formEffect = new FormEffect(EQPanel);
            formMainOutput = new FormMainOutput(EQPanel);
            formAUX1 = new FormAUX1(EQPanel);
            formAUX2 = new FormAUX2(EQPanel);
            formSUROutput = new FormSUROutput(EQPanel);
            formSystem = new FormSystem();
            showInfo = new FormShowInfo();
            // The order here fixes each tab's index, the header text taken from _headerDict[i],
            // and SystemPageIndex.
            pages = new Form[] { formMusic, formMIC, formEffect, formMainOutput, formAUX1, formAUX2, formSUROutput, formSystem };

            tabs = new Label[pages.Length];
            for (int i = 0; i < pages.Length; i++)
            {
                // A form can be added to another control's Controls only when it is not top-level.
                // Otherwise WinForms throws on the Add below.
                pages[i].TopLevel = false;
                pages[i].FormBorderStyle = FormBorderStyle.None;
                pageHost.Controls.Add(pages[i]);

                tabs[i] = new Label();
                tabs[i].Name = "tab" + i;
                // Header texts are looked up by tab index, so _headerDict needs an entry for each
                // index from 0 to 7.
                tabs[i].Text = resource._headerDict[i];
                tabs[i].TextAlign = ContentAlignment.MiddleCenter;
                // Tab i starts at x = 4 + 96·i and is 92 wide, which leaves a 4-pixel gap. For
                // example, tab 7 spans x 676 to 768.
                tabs[i].Bounds = new Rectangle(4 + i * 96, 32, 92, 24);
                tabs[i].Tag = i;
                tabs[i].Click += new EventHandler(this.tab_Click);
                this.Controls.Add(tabs[i]);
            }

            // Of the pages, only these four are given a handler to report that their pass state
            // changed. For the others, the reset/pass bar is read from the modules when the page
            // is shown or refreshed.
            formMusic.RegisterUpdateEQPassStateHandler(this.UpdateEQPassState);
            formMIC.RegisterUpdateEQPassStateHandler(this.UpdateEQPassState);
            formMainOutput.RegisterUpdateEQPassStateHandler(this.UpdateEQPassState);
            formSUROutput.RegisterUpdateEQPassStateHandler(this.UpdateEQPassState);
            formSystem.RegisterCallDeviceMode(this.CallDeviceMode);
            formSystem.RegisterDownloadDataToDevice(this.DownloadDataToDevice);
            formSystem.RegisterSetKeyLockPasswordModeHandler(this.SetKeyLockPasswordMode);
            formSystem.BindingVolumes(volMusic, volMIC, volEffect);
            eqModePanel.RegisterWorkModeChangedHandler(this.WorkModeChanged);

            // These callbacks come from the comm service. Each handler below passes its work
            // through OnUIThread before touching controls.
            comm.RegisterConnectEnd(this.ConnectEnd);
            comm.RegisterOutputInfoHandler(this.OutputInfo);
            comm.RegisterOfflineHandler(this.Offline);

            // Slider moves are written straight into modules.system. RefreshPages unhooks these
            // handlers while it loads values from the device, so those values are not written
            // back.
            volMusic.lmHSlider.ValueChanged += new EventHandler<EventArgs>(this.volume_ValueChanged);
            volMIC.lmHSlider.ValueChanged += new EventHandler<EventArgs>(this.volume_ValueChanged);
            volEffect.lmHSlider.ValueChanged += new EventHandler<EventArgs>(this.volume_ValueChanged);
            // Assigned with = rather than +=, so this handler replaces any earlier one on the two
            // radios. Both radios share it, and it reads only rdoMICGroupB.
            rdoMICGroupA.CheckedChanged = this.MICGroup_CheckedChanged;
            rdoMICGroupB.CheckedChanged = this.MICGroup_CheckedChanged;

            // The analyser is set up and started here, before the window is shown: Init, then
            // binding to this form, then Start. FormMain_FormClosing stops it.
            audioAnalysis = AudioAnalysis.AudioAnalysis.GetInstance();
            audioAnalysis.Init();
            audioAnalysis.BindEQPanel(this);
            audioAnalysis.Start();
            formFFTSetting = new FormAudioAnalysisSetting(EQPanel);
            // Kept in a static field of AudioAnalysis. The settings form below also receives the
            // analyser's signal level, delay measurement and receive-progress reports.
            AudioAnalysis.AudioAnalysis.formFFTSetting = formFFTSetting;
            audioAnalysis._audioBuffer.RegisterUpdateSignalLevelUIHandler(formFFTSetting.UpdateSignalLevelUI);
            audioAnalysis._delay.RegisterMeasDelayCompleteHandler(formFFTSetting.MeasDelayComplete);
            audioAnalysis._audioBuffer.RegisterRecvMeasDelayDataProgressHandler(formFFTSetting.UpdateRecvDataProgressUI);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Shows the Music page first. The language is loaded after that page exists, so its
            // controls get the loaded texts too.
            ShowPage(0);
            LoadLanguage();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shutdown order: stop the analyser, leave online mode, then stop the comm service.
            audioAnalysis.Stop();
            comm.StopOnline();
            comm.StopService();
        }

        private void LoadLanguage()
        {
            string errMsg;
            // A failed load only shows an error. The state texts below are set either way.
            if (!lmMultiLanguage.LoadLanguage(this, out errMsg))
            {
                MessageBox.Show(errMsg + Environment.NewLine + resource._strDict["LoadLanguageFailed"], resource._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Set after the language load, so these two buttons show the current connection and
            // analyser state and not whatever text the load put on them.
            UpdateConnectText();
            UpdateFFTStatus();
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // Any sender other than btnChinese selects English. The system page switches the
            // language and reloads its own texts first, then this form reloads.
            formSystem.ChangeLanguage(sender == btnChinese ? "Chinese" : "English");
            formSystem.LoadLanguage();
            LoadLanguage();
        }

        #region pages

        private void tab_Click(object sender, EventArgs e)
        {
            // Tag is the boxed page index set in the constructor.
            ShowPage((int)((Label)sender).Tag);
        }

        private void ShowPage(int index)
        {
            // The outgoing page is deactivated and hidden first. On the first call there is no
            // page to hide.
            if (currPage != null)
            {
                SetPageActive(currPage, false);
                currPage.Hide();
            }
            currPage = pages[index];
            for (int i = 0; i < tabs.Length; i++)
            {
                // The selected tab gets a dark blue back colour, white text and the active image.
                // Every other tab goes back to the normal look.
                tabs[i].BackColor = i == index ? Color.FromArgb(0x33, 0x66, 0x99) : Color.LightSteelBlue;
                tabs[i].ForeColor = i == index ? Color.White : Color.Black;
                tabs[i].Image = i == index ? Properties.Resources.label_active_back : Properties.Resources.label_normal_back;
            }

            bool isSystem = index == SystemPageIndex;
            EQPanel.Visible = !isSystem;
            eqResetPass.Visible = !isSystem;
            // The mode bar is shown only on EQ pages other than MIC and Effect. On the system page
            // the panel and both bars are hidden.
            eqModePanel.Visible = !isSystem && currPage != formMIC && currPage != formEffect;
            // EQ pages are hosted at y 435 with height 275, under the panel. The system page takes
            // y 59 with height 650, covering the area of the hidden panel and bars.
            pageHost.Bounds = isSystem ? new Rectangle(0, 59, 1280, 650) : new Rectangle(0, 435, 1280, 275);
            if (!isSystem)
                SetPageActive(currPage, true);
            // a page builds its EQ parts when first shown, so it is bound to the panel and bars after
            currPage.Show();
            currPage.BringToFront();
            // The bars are filled after BindPage. The mode bar always reflects modules.music,
            // whichever EQ page is shown.
            if (!isSystem)
            {
                BindPage();
                eqResetPass.isPass = CurrentModuleIsPass();
                eqModePanel.workMode = modules.music.workMode;
                eqModePanel.workSelect = modules.music.workSelect;
            }
            // The Music page re-checks permissions every time it is shown.
            if (currPage == formMusic)
                formMusic.CheckPermissions();
        }

        /// <summary>
        /// The three page families each have their own isActive. A page of none of these types is
        /// left unchanged.
        /// </summary>
        private void SetPageActive(Form page, bool active)
        {
            if (page is lmFormBase)
                ((lmFormBase)page).isActive = active;
            else if (page is FormOutput)
                ((FormOutput)page).isActive = active;
            else if (page is FormAUX)
                ((FormAUX)page).isActive = active;
        }

        /// <summary>
        /// Hands the shared panel and the EQ bars to the page on show.
        /// </summary>
        private void BindPage()
        {
            // Must be called only for a page of one of these three types; ShowPage never calls it
            // for the system page. Exactly one of the three casts succeeds.
            lmFormBase page = currPage as lmFormBase;
            FormOutput output = currPage as FormOutput;
            FormAUX aux = currPage as FormAUX;
            if (page != null)
            {
                page.BandingPanel(EQPanel);
                // The filter handler is chosen by page identity. Any lmFormBase page other than
                // Music or MIC is routed to formEffect.
                if (page == formMusic)
                    EQPanel.RegisterFilterChangeEventHandler(formMusic.FilterChanged);
                else if (page == formMIC)
                    EQPanel.RegisterFilterChangeEventHandler(formMIC.FilterChanged);
                else
                    EQPanel.RegisterFilterChangeEventHandler(formEffect.FilterChanged);
                // The page loads its data after it holds the panel, and only then are the bars
                // pointed at its handlers.
                page.InitUIFormData();
                eqModePanel.RegisterEQModeChangedHandler(page.EQModeChanged);
                eqResetPass.RegisterEQOperateHandler(page.EQOperate);
            }
            else if (output != null)
            {
                output.BandingPanel(EQPanel);
                output.RegisterFilterChangedHandler(EQPanel);
                output.InitUIFormData();
                eqModePanel.RegisterEQModeChangedHandler(output.EQModeChanged);
                // Output and AUX pages send reset/pass operations to their inner EQForm rather
                // than to the page.
                eqResetPass.RegisterEQOperateHandler(output.EQForm.EQOperate);
            }
            else
            {
                aux.BandingPanel(EQPanel);
                aux.RegisterFilterChangedHandler(EQPanel);
                aux.InitUIFormData();
                eqModePanel.RegisterEQModeChangedHandler(aux.EQModeChanged);
                eqResetPass.RegisterEQOperateHandler(aux.EQForm.EQOperate);
            }
        }

        /// <summary>
        /// The MIC page holds its own pass flag, while the other pages read their module. Any page
        /// not matched above falls through to aux2, so callers skip this for the system page.
        /// </summary>
        private bool CurrentModuleIsPass()
        {
            if (currPage == formMusic)
                return modules.music.isPass;
            if (currPage == formMIC)
                return formMIC.isPass;
            if (currPage == formEffect)
                return modules.echoEffect.isPass;
            if (currPage == formMainOutput)
                return modules.mainOutput.isPass;
            if (currPage == formSUROutput)
                return modules.surOutput.isPass;
            if (currPage == formAUX1)
                return modules.aux1.isPass;
            return modules.aux2.isPass;
        }

        /// <summary>
        /// Raised by the four pages registered in the constructor. It re-reads the flag of
        /// whichever page is currently shown.
        /// </summary>
        private void UpdateEQPassState(object sender, EventArgs e)
        {
            eqResetPass.isPass = CurrentModuleIsPass();
        }

        private void WorkModeChanged(object sender, EventArgs e)
        {
            // Any option other than Manual becomes Auto.
            EQModeOptionEventArgs args = e as EQModeOptionEventArgs;
            modules.music.workMode = args.option == EQModeOption.Manual ? lmWorkMode.Manual : lmWorkMode.Auto;
            eqModePanel.workMode = modules.music.workMode;      // Sing/Disco only in Manual
            // a page not built yet reads the mode when it loads
            formMusic.UpdateWorkStatus();
            if (formMainOutput.Created)
                formMainOutput.UpdateWorkStatus();
            if (formSUROutput.Created)
                formSUROutput.UpdateWorkStatus();
            if (formAUX1.Created)
                formAUX1.UpdateWorkStatus();
            if (formAUX2.Created)
                formAUX2.UpdateWorkStatus();
        }

        private void MICGroup_CheckedChanged(object sender, EventArgs e)
        {
            // The group is stored in the module at once. The MIC page switches its view only while
            // it is the page being shown.
            modules.mic.isGroupB = rdoMICGroupB.Checked;
            if (currPage == formMIC)
                formMIC.SwitchGroup();
        }

        private void volume_ValueChanged(object sender, EventArgs e)
        {
            // Chosen by sender identity. Any sender that is not the music or MIC slider writes the
            // effect volume.
            if (sender == volMusic.lmHSlider)
                modules.system.musicVolume = volMusic.Value;
            else if (sender == volMIC.lmHSlider)
                modules.system.micVolume = volMIC.Value;
            else
                modules.system.effectVolume = volEffect.Value;
        }

        /// <summary>
        /// Fills every page, the volume sliders and the bars from the modules; a page not built yet
        /// fills itself when it loads.
        /// </summary>
        private void RefreshPages(bool isInitDeviceModeData)
        {
            // Pages never shown are skipped. isInitDeviceModeData reaches only the branch for the
            // system page.
            foreach (Form page in pages)
            {
                if (!page.Created)
                    continue;
                if (page is lmFormBase)
                    ((lmFormBase)page).InitUIFormData();
                else if (page is FormOutput)
                    ((FormOutput)page).InitUIFormData();
                else if (page is FormAUX)
                    ((FormAUX)page).InitUIFormData();
                else
                    formSystem.InitUIFormData(isInitDeviceModeData);
            }
            formMusic.CheckPermissions();

            lmSystemModule system = modules.system;
            // Unhooked so that loading device values into the sliders does not run
            // volume_ValueChanged and write them straight back into modules.system.
            volMusic.lmHSlider.ValueChanged -= this.volume_ValueChanged;
            volMIC.lmHSlider.ValueChanged -= this.volume_ValueChanged;
            volEffect.lmHSlider.ValueChanged -= this.volume_ValueChanged;
            volMusic.UpperLimit = system.musicMaxVolume;
            volMIC.UpperLimit = system.micMaxVolume;
            volEffect.UpperLimit = system.effectMaxVolume;
            volMusic.Value = system.musicVolume;
            volMIC.Value = system.micVolume;
            volEffect.Value = system.effectVolume;
            volMusic.lmHSlider.ValueChanged += this.volume_ValueChanged;
            volMIC.lmHSlider.ValueChanged += this.volume_ValueChanged;
            volEffect.lmHSlider.ValueChanged += this.volume_ValueChanged;

            // The bars are hidden on the system page, so they are refreshed only when an EQ page
            // is current.
            if (currPage != formSystem)
            {
                eqResetPass.isPass = CurrentModuleIsPass();
                eqModePanel.workMode = modules.music.workMode;
                eqModePanel.workSelect = modules.music.workSelect;
            }
        }

        #endregion

        #region device

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // A disconnect finishes here, and the button text changes at once. A connect runs as a
            // job, and its result arrives in OnConnectEnd.
            if (comm.deviceIsConnected)
            {
                comm.StopOnline();
                comm.Disconnect();
                UpdateConnectText();
            }
            else
            {
                StartProcess(lmCommProcess.Connect);
                comm.StartConnect();
            }
        }

        /// <summary>
        /// Shows the progress window and keeps the pages off the port while a job runs.
        /// </summary>
        private void StartProcess(lmCommProcess process)
        {
            // The window stays disabled until OnConnectEnd, the only place in this form that
            // enables it again.
            showInfo.currProcess = process;
            showInfo.ShowInfo();
            this.Enabled = false;
        }

        private void CallDeviceMode(object sender, EventArgs e)
        {
            // Online mode is stopped for the job. OnConnectEnd restarts it if the device is still
            // connected.
            comm.StopOnline();
            StartProcess(lmCommProcess.CallDeviceMode);
            comm.StartCallDeviceMode(((DeviceModeEventArgs)e).index);
        }

        private void DownloadDataToDevice(object sender, EventArgs e)
        {
            comm.StopOnline();
            StartProcess(lmCommProcess.DownloadData);
            comm.StartDownloadData2Device();
        }

        private void SetKeyLockPasswordMode(object sender, EventArgs e)
        {
            // While the key-lock password is being entered, the tabs are disabled so the user
            // cannot leave the system page.
            bool isInputMode = ((InputKeyLockPasswordModeEventArgs)e).isInputMode;
            formSystem.SetInputKeyLockPasswordMode(isInputMode);
            SetTabsEnabled(!isInputMode);
        }

        private void SetTabsEnabled(bool enabled)
        {
            foreach (Label tab in tabs)
                tab.Enabled = enabled;
        }

        /// <summary>
        /// Runs a report of lmCommService on the UI thread; a closed window takes no more reports
        /// (the service keeps its handlers).
        /// </summary>
        private void OnUIThread(Action action)
        {
            // Reports that arrive before the window handle exists, or after it is destroyed, are
            // dropped. BeginInvoke queues the action without waiting, so the calling thread is not
            // blocked.
            if (IsHandleCreated)
                BeginInvoke(action);
        }

        private void OutputInfo(string info)
        {
            OnUIThread(() => showInfo.AppendInfo(info));
        }

        private void ConnectEnd(bool isConnect, lmCommProcess process)
        {
            OnUIThread(() => OnConnectEnd(isConnect, process));
        }

        /// <summary>
        /// Worked cases: a successful Connect calls RefreshPages(true), while a successful
        /// CallDeviceMode calls RefreshPages(false), so the system page does not reload its
        /// device-mode data. After a Connect with auto lock set, the window ends in the same state
        /// as SetKeyLockPasswordMode(true): system page shown, password input mode, tabs disabled.
        /// Online mode restarts whenever the device is still connected, even after a failed job.
        /// </summary>
        private void OnConnectEnd(bool isConnect, lmCommProcess process)
        {
            this.Enabled = true;
            showInfo.ShowConfirmBtn();
            if (isConnect)
            {
                RefreshPages(process != lmCommProcess.CallDeviceMode);
                if (process == lmCommProcess.Connect && modules.system.isAutoLockKeyboard)
                {
                    ShowPage(SystemPageIndex);
                    formSystem.SetInputKeyLockPasswordMode(true);
                    SetTabsEnabled(false);
                }
            }
            if (comm.deviceIsConnected)
                comm.StartOnline();
            UpdateConnectText();
        }

        /// <summary>
        /// Updates the button first, then shows a modal tip on the UI thread.
        /// </summary>
        private void Offline()
        {
            OnUIThread(() =>
            {
                UpdateConnectText();
                MessageBox.Show(resource._strDict["ConnectionInterruption"], resource._strDict["Tip"]);
            });
        }

        private void UpdateConnectText()
        {
            // Text and image follow the live connection state, not the last action taken.
            btnConnect.Text = resource._strDict[comm.deviceIsConnected ? "BtnDisconnectText" : "BtnConnectText"];
            btnConnect.Image = comm.deviceIsConnected ? Properties.Resources.Disconnect : Properties.Resources.Connect;
        }

        #endregion

        #region audio analysis

        private void btnRTA_Click(object sender, EventArgs e)
        {
            // TurnOn reads the combos the settings form fills in its Load; its RTA switch decides the
            // panel's view, so it is set before and brought in line after.
            if (!formFFTSetting.Created)
                formFFTSetting.ShowSetting();
            bool turnOn = !audioAnalysis.isON;
            formFFTSetting.UpdateRTAState(turnOn);
            if (turnOn)
                formFFTSetting.TurnOn();
            else
                formFFTSetting.TurnOff();
            // The switch is read back from isON, so it shows the analyser's real state even if
            // TurnOn left it off.
            formFFTSetting.UpdateRTAState(audioAnalysis.isON);
        }

        private void btnRTASetting_Click(object sender, EventArgs e)
        {
            formFFTSetting.ShowSetting();
        }

        public void UpdateFFTStatus()
        {
            // The button shows the action it will perform: the OFF text while the analyser runs,
            // the ON text while it is stopped.
            btnRTA.Text = audioAnalysis.isON ? formFFTSetting.FFTOFFState : formFFTSetting.FFTONState;
        }

        #endregion
    }
}
