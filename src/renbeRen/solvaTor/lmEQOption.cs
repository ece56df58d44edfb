/*
 * Presents an EQ option bar with a reset button, a pass toggle, a Manual/Auto mode pair and a
 * Sing/Disco pair. Every button's Click goes to buttonClick, which identifies the sender, updates
 * state through the isPass, workMode and workSelect properties, and passes the matching
 * lmEQOptions value to the one registered handler. The property setters keep the buttons' Checked
 * and Enabled states in step with the private backing fields. On Load the control resets to pass
 * off, Manual and Sing, and two write-only flags hide button groups when the bar is embedded
 * elsewhere.
 */
#region 导入命名空间
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using norviNo;
using renbeRen.solvaTor.Controls;
#endregion

namespace renbeRen.solvaTor
{
    /// <summary>
    /// EQOptionPanel，包含:
    /// EQ Reset
    /// EQ Pass
    /// Manual/Auto
    /// Sing/Disco
    /// </summary>
    public partial class lmEQOption : UserControl
    {
        #region 定义事件
        /// <summary>
        /// 事件定义:每个事情对应着EQOptions里面不同的选定值，EQReset并非按钮的状态
        /// </summary>
        private EventHandler EQOptionChanged;
        private renleTec.lmWorkMode _workMode;

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // The setter discards every assigned value, so BackColor always reports whatever the
            // base control holds.
            set
            {
            }
        }



        /// <summary>
        /// 只允许显示EQ Reset和EQ Pass
        /// 对嵌入在lmConferenceMonitorPanel和lmConferenceManagerPanel中的EQOptionPanel设置
        /// </summary>
        [Browsable(true)]//可视见
        public bool onlyShowResetAndPass
        {
            // Write-only: true hides the Manual/Auto and Sing/Disco buttons, and false makes them
            // visible again.
            set
            {
                OnlyShowResetAndPass(value);
            }
        }

        /// <summary>
        /// 只允许显示EQ Pass
        ///对将嵌入在monitorform.cs中的EQOptionPanel设置
        /// </summary>
        [Browsable(true)]//可视见
        public bool onlyShowPass
        {
            // Write-only: true also hides EQ Reset, so only EQ Pass stays visible; false restores
            // all of them.
            set
            {
                OnlyShowPass(value);
            }
        }
        #endregion

        public bool isPass
        {
            set
            {
                // Setting this only mirrors the value onto checkBoxEQPass.Checked; it never raises
                // EQOptionChanged.
                _isPass = value;
                if (_isPass)
                {
                    checkBoxEQPass.Checked = true;
                }
                else
                {
                    checkBoxEQPass.Checked = false;
                }
            }
            get
            {
                return _isPass;
            }
        }


        /// <summary>
        /// 对站台进行打开监听时，EQReset和EQPass应该是可用的
        /// </summary>
        public bool autoModeEnableEQResetAndEQPass
        {
            set
            {
                // workMode reads this flag only at the moment workMode is assigned, so set it
                // first for it to affect the Reset and Pass buttons.
                _autoModeEnableEQResetAndEQPass = value;
            }
        }

        public renleTec.lmWorkMode workMode
        {
            set
            {
                _workMode = value;
                // Manual enables Sing/Disco and checks Manual, while Auto disables them and checks
                // Auto. Reset and Pass follow the mode only while _autoModeEnableEQResetAndEQPass
                // is false; when it is true, their Enabled state is left as it was.
                if (_workMode == renleTec.lmWorkMode.Manual)
                {
                    if (!_autoModeEnableEQResetAndEQPass)
                    {
                        buttonEQReset.Enabled = true;
                        checkBoxEQPass.Enabled = true;
                    }
                    radioButtonSing.Enabled = true;
                    radioButtonDisco.Enabled = true;
                    radioButtonManual.Checked = true;
                }
                else
                {
                    if (!_autoModeEnableEQResetAndEQPass)
                    {
                        buttonEQReset.Enabled = false;
                        checkBoxEQPass.Enabled = false;
                    }
                    radioButtonSing.Enabled = false;
                    radioButtonDisco.Enabled = false;
                    radioButtonAuto.Checked = true;
                }
            }
            get
            {
                return _workMode;
            }
        }

        public renleTec.lmWorkSelect workSelect
        {
            set
            {
                _workSelect = value;
                // Any value other than Sing checks the Disco button.
                if (_workSelect == renleTec.lmWorkSelect.Sing)
                {
                    radioButtonSing.Checked = true;
                }
                else
                {
                    radioButtonDisco.Checked = true;
                }
            }
            get
            {
                return _workSelect;
            }
        }

        private renleTec.lmWorkSelect _workSelect;
        private bool _isPass;
        /// <summary>
        /// 当工作模式是Auto时EQReset和EQPass也是可用的，该变量默认是false。
        /// </summary>
        private bool _autoModeEnableEQResetAndEQPass;


        public lmEQOption()
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            // Child buttons only exist after this call, so every property setter that touches them
            // must run later.
            InitializeComponent();
        }



        /// <summary>
        /// 组件载入
        /// </summary>
        private void lmEQOption_Load(object sender, EventArgs e)
        {
            this.InitStatus();
        }

        private void InitStatus()
        {
            // Going through the properties rather than the fields keeps the buttons' checked and
            // enabled states consistent with the reset values.
            this.isPass = false;
            this.workMode = renleTec.lmWorkMode.Manual;
            this.workSelect = renleTec.lmWorkSelect.Sing;
        }

        public void RegisterEvent(EventHandler handler)
        {
            // Assignment replaces any earlier handler, so only the last registered listener is
            // notified.
            EQOptionChanged = handler;
        }

        private void OnlyShowResetAndPass(bool flag)
        {
            //显示EQReset和EQPass，隐藏Manual/Auto & Sing/Disco
            this.radioButtonManual.Visible = !flag;
            this.radioButtonAuto.Visible = !flag;
            this.radioButtonSing.Visible = !flag;
            this.radioButtonDisco.Visible = !flag;
        }

        private void OnlyShowPass(bool flag)
        {
            //只显示EQPass，隐藏EQReset、Manual/Auto及Sing/Disco
            this.buttonEQReset.Visible = !flag;
            this.radioButtonManual.Visible = !flag;
            this.radioButtonAuto.Visible = !flag;
            this.radioButtonSing.Visible = !flag;
            this.radioButtonDisco.Visible = !flag;
        }


        /// <summary>
        /// 对点击按钮的响应
        /// 每个选项代表了内部操作类型：EQReset、EQPass、Auto/Manual、Sing/Disco
        /// 每个选项对应着EQOptions里不同的选择
        /// </summary>
        private void buttonClick(object sender, EventArgs e)
        {
            // The option starts as EQReset, so a sender that matches none of the branches below is
            // reported as EQReset.
            EQOptionEventArgs arg = new EQOptionEventArgs(lmEQOptions.EQReset);
            if (sender.Equals(this.buttonEQReset))
            {
                arg.option = lmEQOptions.EQReset;
            }
            else if (sender.Equals(this.checkBoxEQPass))
            {
                // The check state is flipped here and then copied into isPass, whose setter writes
                // the same value back to the button.
                this.checkBoxEQPass.Checked = !this.checkBoxEQPass.Checked;
                arg.option = lmEQOptions.EQPass;
                isPass = this.checkBoxEQPass.Checked;

            }
            else if (sender.Equals(this.radioButtonManual))
            {
                arg.option = lmEQOptions.Manual;
                // Clicking the mode that is already active returns early, so no event fires; the
                // same guard applies to Auto, Sing and Disco.
                if (workMode == renleTec.lmWorkMode.Manual)
                {
                    return;
                }
                workMode = renleTec.lmWorkMode.Manual;
            }
            else if (sender.Equals(this.radioButtonAuto))
            {
                arg.option = lmEQOptions.Auto;
                if (workMode == renleTec.lmWorkMode.Auto)
                {
                    return;
                }
                workMode = renleTec.lmWorkMode.Auto;
            }
            else if (sender.Equals(this.radioButtonSing))
            {
                arg.option = lmEQOptions.Sing;
                if (workSelect == renleTec.lmWorkSelect.Sing)
                {
                    return;
                }
                workSelect = renleTec.lmWorkSelect.Sing;
            }
            else if (sender.Equals(this.radioButtonDisco))
            {
                arg.option = lmEQOptions.Disco;
                if (workSelect == renleTec.lmWorkSelect.Disco)
                {
                    return;
                }
                workSelect = renleTec.lmWorkSelect.Disco;
            }

            // The handler runs after the state change, so it sees the new workMode, workSelect or
            // isPass values; EQ Reset and EQ Pass fire on every click.
            if (EQOptionChanged != null)
            {
                EQOptionChanged(this, arg);
            }
        }

        public void LoadLanguage()
        {
            renleTec.lmConfig.GetInstance();
        }

    }
}
