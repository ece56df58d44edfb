/*
 * Backs a borderless settings page that reads and writes one shared system module: the key lock
 * and authority passwords, auto key lock, the user level, the infrared remote, named device modes,
 * the TCP endpoint and XML backups kept in a per-model folder. Text boxes and buttons are wired in
 * InitializeComponent, and the radio buttons and mode combo in the constructor, to a few shared
 * handlers that branch on the sender, so a new control needs a new branch there. FormSystem_Load
 * fills the backup grid, copies module state into the controls and then applies the language.
 * While controls are filled from data, the radio and combo handlers are detached so the copy does
 * not write back into the module. Switching modes, loading a backup and unlocking the key lock
 * only raise events that the owner registers through the Register methods.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using renleTec;
using lmComm;
using norviNo;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;


namespace renbeRen
{
    public partial class FormSystem : Form
    {
        /// <summary>
        /// Extension used both as the search pattern when listing backups and as the suffix added
        /// to the typed name when saving or loading.
        /// </summary>
        private const string BackupFileExtensionName = ".xml";

        /// <summary>
        /// Module instance that every setting on this page is read from and written to.
        /// </summary>
        private lmSystemModule system = renleTec.lmModules.GetInstance().system;
        /// <summary>
        /// String resources; _strDict supplies the localized titles and messages for the tooltips
        /// and message boxes.
        /// </summary>
        private lmResource resource = lmResource.GetInstance();
        /// <summary>
        /// Shared by all validation hints, so each caller sets ToolTipTitle again before calling
        /// Show.
        /// </summary>
        private ToolTip tooltip = new ToolTip();                // one for the page's hints
        /// <summary>
        /// Sets the skin colour after InitializeComponent, whose own BackColor assignment would
        /// otherwise win, then attaches the radio and combo handlers that InitializeComponent does
        /// not wire.
        /// </summary>
        public FormSystem()
        {
            InitializeComponent();
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            RegisterRaidoCheckedChanged();
            RegisterCommboxSelectedIndexChanged();
        }

        /// <summary>
        /// Order matters: the grid first, then the control values from the module, then the
        /// language; LoadLanguage runs last because it rewrites the mode label and the grid headers
        /// after the language texts are applied.
        /// </summary>
        private void FormSystem_Load(object sender, EventArgs e)
        {
            InitBackupFilesGridView();
            InitUIFormData();
            LoadLanguage();
        }

        /// <summary>
        /// 初始化备份文件名称列表
        /// </summary>
        private void InitBackupFilesGridView()
        {
            // Cleared first because this runs again after each save, and the rows would otherwise
            // be added a second time.
            dgvFile.Rows.Clear();
            
            // defDir creates the folder when it is missing, so the check below normally fails only
            // if that creation failed.
            string path = defDir;

            if (Directory.Exists(path))
            {
                // Any error while listing or filling leaves the grid as far as it got, with no
                // message.
                try
                {
                    string[] files = System.IO.Directory.GetFiles(path, @"*" + BackupFileExtensionName);
                    // Sorted oldest first by last write time, so the newest backup lands in the
                    // last row; for example, files written at 10:00, 09:00 and 11:00 are listed as
                    // 09:00, 10:00, 11:00.
                    Array.Sort(files, new TimeComparer());
                    int index;
                    foreach (string file in files)
                    {
                        // Rows.Add returns the new row's index, so the Number column runs from 1
                        // for the first row to n for the last.
                        index = dgvFile.Rows.Add();
                        dgvFile.Rows[index].Cells[0].Value = (index + 1).ToString();
                        dgvFile.Rows[index].Cells[1].Value = System.IO.Path.GetFileNameWithoutExtension(file);
                    }

                    // With at least one file, the last row, which is the newest, is selected and
                    // its name goes into the file name box, ready for Save or Load; with an empty
                    // folder the box keeps its previous text.
                    if (files.Length > 0)
                    {
                        int selectedIndex = files.Length - 1;
                        dgvFile.Rows[selectedIndex].Selected = true;
                        this.textBoxFileName.Text = dgvFile.Rows[selectedIndex].Cells[1].Value.ToString();
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 更新固件中存储的模式名称
        /// </summary>
        public void InitDeviceModeFromData()
        { 
            // Detached while the list is rebuilt and the selection is set from data, so
            // comboBox_SelectedIndexChanged does not run for these programmatic changes.
            RemoveCommboxSelectedIndexChanged();
            this.comboBoxDeviceMode.Items.Clear();
            for (int i = 0; i < lmSystemModule.DEVICE_MODE_NUMBER; i++)
            {
                string modeName = system._deviceModeNames[i].Trim();
                // Items read as number-name; for example, index 2 with the stored name "Live  "
                // becomes "3-Live" after the trim.
                string name = (i + 1).ToString() + "-" + modeName;
                this.comboBoxDeviceMode.Items.Add(name);
            }
            // deviceModeCall is used as a 0-based index into the items just added, so it must lie
            // between 0 and DEVICE_MODE_NUMBER-1 or the ComboBox rejects the assignment.
            this.comboBoxDeviceMode.SelectedIndex = system.deviceModeCall;
            RegisterCommboxSelectedIndexChanged();

            // Set directly because the handler that normally fills the name box was detached when
            // the selection changed above.
            this.textBoxModeName.Text = system._deviceModeNames[system.deviceModeCall].Trim();
        }

        /// <summary>
        /// Shows the 0-based deviceModeCall as a 1-based number, so 2 gives "Current Mode:3", with
        /// a Chinese prefix when the config says so; because the text is built here, LoadLanguage
        /// runs this again after applying the language.
        /// </summary>
        public void UpdateCurrentDeviceModeLabel()
        {
            string labelName = "Current Mode:";
            if (lmConfig.GetInstance().isChinese)
            {
                labelName = "当前模式:";
            }
            this.labelCurrDeviceMode.Text = labelName + (system.deviceModeCall + 1).ToString();
        }

        /// <summary>
        /// 初始化其它控件的选项
        /// </summary>
        public void InitUIFormData(bool isInitDeviceModeData = true)
        {
            //volume slider control
            this.lmVolMgt1.InitUIFromData();

            // Radio handlers are detached while Checked is set from module state, so that
            // restoring the display does not write the same values back through
            // radioButton_CheckedChanged; they are attached again once all three groups are set.
            RemoveRaidoCheckedChanged();
            //Auto Key Lock                
            if (system._isAutoLockKeyboard)
            {
                this.rdoEnableAutoKeyLock.Checked = true;
            }
            else
            {
                this.rdoDisableAutoKeyLock.Checked = true;
            }
            //user or administrator
            if (system._user == renleTec.lmUser.User)
            {
                this.rdoUser.Checked = true;
            }
            else
            {
                this.rdoAdmin.Checked = true;
            }
            // Administrator stays disabled until CheckAuthorityPassword accepts the authority
            // password, even when the module already reports Admin.
            this.rdoAdmin.Enabled = false;

            //Remote Control
            if (system.isEnableRemote)
            {
                this.rdoON.Checked = true;
            }
            else
            {
                this.rdoOFF.Checked = true;
            }
            RegisterRaidoCheckedChanged();

            //Device ID
            this.textBoxDeviceID.Text = norviNo.lmUtility.ByteToHexStr(system._deviceId);

            // Passing false skips rebuilding the mode list and leaves the combo selection and the
            // name box as they are; the current-mode label is still refreshed below.
            if(isInitDeviceModeData)
            {
                InitDeviceModeFromData();
            }

            UpdateCurrentDeviceModeLabel();

            // Reads the endpoint from lmTCPClient's static members, the same ones that
            // CheckIPAddress and CheckPort write back.
            this.txtIPAddress.Text = lmTCPClient.remoteIpAddress.ToString();
            this.txtPort.Text = lmTCPClient.remotePort.ToString();
        }

        /// <summary>
        /// Pairs with the Remove method below; calling this twice without a Remove in between
        /// attaches the handler twice.
        /// </summary>
        private void RegisterCommboxSelectedIndexChanged()
        {
            comboBoxDeviceMode.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Removal with a new delegate works because delegates to the same method on the same
        /// instance compare equal.
        /// </summary>
        private void RemoveCommboxSelectedIndexChanged()
        {
            comboBoxDeviceMode.SelectedIndexChanged -= new EventHandler(comboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// SelectedIndex cast to short; it is -1 when nothing is selected.
        /// </summary>
        private short deviceModeIndex
        {
            get
            {
                return (short)this.comboBoxDeviceMode.SelectedIndex;
            }
        }
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indexes from 0 to DEVICE_MODE_NUMBER-1 are looked up, so -1 (no selection)
            // leaves the name box unchanged.
            if ((deviceModeIndex >= 0) && (deviceModeIndex < lmSystemModule.DEVICE_MODE_NUMBER))
            { 
                //修改模式名称
                this.textBoxModeName.Text = system.GetDeviceModeName(deviceModeIndex).Trim();
            }
        }

        /// <summary>
        /// 自动键盘锁
        /// 设备管理员
        /// </summary>
        private void RegisterRaidoCheckedChanged()
        {
            // All six buttons share one handler, which tells them apart by sender.
            this.rdoEnableAutoKeyLock.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            this.rdoDisableAutoKeyLock.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            this.rdoUser.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            this.rdoAdmin.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            this.rdoON.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            this.rdoOFF.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
        }

        private void RemoveRaidoCheckedChanged()
        {
            this.rdoEnableAutoKeyLock.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            this.rdoDisableAutoKeyLock.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            this.rdoUser.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            this.rdoAdmin.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            this.rdoON.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            this.rdoOFF.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the old key lock password empties and relocks the new and confirm boxes,
            // so the old password must be checked again with Enter before a new one can be typed;
            // the authority boxes follow the same rule.
            if (sender.Equals(textBoxOldKeyLockPassword))//输入键盘密码
            {
                //清空新密码框
                this.textBoxNewKeyLockPassword.Clear();
                this.textBoxConfirmKeyLockPassword.Clear();
                this.textBoxNewKeyLockPassword.Enabled = false;
                this.textBoxConfirmKeyLockPassword.Enabled = false;
            }
            else if (sender.Equals(textBoxOldSystemPassword))//设置系统权限密码
            {
                //清空新密码框
                this.textBoxNewSystemPassword.Clear();
                this.textBoxConfirmSystemPassword.Clear();
                this.textBoxNewSystemPassword.Enabled = false;
                this.textBoxConfirmSystemPassword.Enabled = false;
            }
            else if (sender.Equals(textBoxModeName))//模式名称,限制中文输入
            {
                // Keeps only characters below 127, dropping non-ASCII input from the mode name;
                // for example, a typed "Ab中1" becomes "Ab1".
                string str = textBoxModeName.Text;
                string newText = string.Empty;
                for (int n = 0; n < str.Length; n++)
                {
                    if (str[n] < 127)
                    {
                        newText += str[n];
                    }
                }
                // Detached while the filtered text is written back, otherwise the assignment would
                // raise TextChanged and run this filter again on its own output.
                textBoxModeName.TextChanged -= new EventHandler(textBox_TextChanged);
                textBoxModeName.Text = newText;
                textBoxModeName.TextChanged += new EventHandler(textBox_TextChanged);
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; the rest of the method dispatches by which box sent the key.
            if (e.KeyCode != Keys.Enter) return;

            if (sender.Equals(textBoxOldKeyLockPassword))//输入键盘密码
            {
                // The typed text is converted with lmPassword2Binary and compared as bytes with
                // the module's key lock password; a match unlocks the new and confirm boxes and
                // moves focus to the new one.
                byte[] oldPassword = lmCommProtocol.lmPassword2Binary(this.textBoxOldKeyLockPassword.Text);
                if (norviNo.lmUtility.BinaryIsEqual(oldPassword, system.keyboardLockPassword))
                {
                    //允许输入新密码
                    this.textBoxNewKeyLockPassword.Enabled = true;
                    this.textBoxConfirmKeyLockPassword.Enabled = true;
                    this.textBoxNewKeyLockPassword.Focus();
                }
                else
                {
                    //输入密码不正确，禁止输入新密码
                    this.textBoxNewKeyLockPassword.Clear();
                    this.textBoxConfirmKeyLockPassword.Clear();
                    this.textBoxNewKeyLockPassword.Enabled = false;
                    this.textBoxConfirmKeyLockPassword.Enabled = false;
                }
            }
            else if (sender.Equals(textBoxNewKeyLockPassword))//新密码
            {
                // Enter in the new box saves only when both boxes hold KeyLockPasswordLength
                // characters; if only the new box is full, focus moves to the confirm box instead.
                // The confirm box branch mirrors this and sends focus back to the new box.
                if (textBoxConfirmKeyLockPassword.Text.Length == lmSystemModule.KeyLockPasswordLength)
                {
                    if (textBoxNewKeyLockPassword.Text.Length == lmSystemModule.KeyLockPasswordLength)
                    {
                        ModifyKeyLockPassword();
                    }
                }
                else
                {
                    if (textBoxNewKeyLockPassword.Text.Length == lmSystemModule.KeyLockPasswordLength)
                    {
                        this.textBoxConfirmKeyLockPassword.Focus();
                    }
                }
            }
            else if (sender.Equals(textBoxConfirmKeyLockPassword))//确认新密码
            {
                if (textBoxNewKeyLockPassword.Text.Length == lmSystemModule.KeyLockPasswordLength)
                {
                    if (textBoxConfirmKeyLockPassword.Text.Length == lmSystemModule.KeyLockPasswordLength)
                    {
                        ModifyKeyLockPassword();
                    }
                }
                else
                {
                    if (textBoxConfirmKeyLockPassword.Text.Length == lmSystemModule.KeyLockPasswordLength)
                    {
                        this.textBoxNewKeyLockPassword.Focus();
                    }
                }
            }
            else if (sender.Equals(textBoxSystemPassword))//系统权限密码
            {
                // Enter in the login box does the same as btnOK, and in the unlock box the same as
                // btnConfirm.
                CheckAuthorityPassword();
            }
            else if (sender.Equals(textBoxKeyLockPassword))//键盘锁密码
            {
                CheckKeyLockPassword();
            }
            else if (sender.Equals(textBoxOldSystemPassword))//输入系统权限密码
            {
                // Same unlock step for the authority password, checked against
                // systemAuthorityPassword.
                byte[] oldPassword = lmComm.lmCommProtocol.lmPassword2Binary(this.textBoxOldSystemPassword.Text);
                if (norviNo.lmUtility.BinaryIsEqual(oldPassword, system.systemAuthorityPassword))
                {
                    //允许输入新密码
                    this.textBoxNewSystemPassword.Enabled = true;
                    this.textBoxConfirmSystemPassword.Enabled = true;
                    this.textBoxNewSystemPassword.Focus();
                }
                else
                {
                    //输入密码不正确，禁止输入新密码
                    this.textBoxNewSystemPassword.Clear();
                    this.textBoxConfirmSystemPassword.Clear();
                    this.textBoxNewSystemPassword.Enabled = false;
                    this.textBoxConfirmSystemPassword.Enabled = false;
                }
            }
            else if (sender.Equals(textBoxNewSystemPassword))//新密码
            {
                // Same save-or-move-focus rule as the key lock boxes, using
                // SystemAuthorityPasswordLength.
                if (textBoxConfirmSystemPassword.Text.Length == lmSystemModule.SystemAuthorityPasswordLength)
                {
                    if (textBoxNewSystemPassword.Text.Length == lmSystemModule.SystemAuthorityPasswordLength)
                    {
                        ModifySystemPassword();
                    }
                }
                else
                {
                    if (textBoxNewSystemPassword.Text.Length == lmSystemModule.SystemAuthorityPasswordLength)
                    {
                        this.textBoxConfirmSystemPassword.Focus();
                    }
                }
            }
            else if (sender.Equals(textBoxConfirmSystemPassword))//确认新密码
            {
                if (textBoxNewSystemPassword.Text.Length == lmSystemModule.SystemAuthorityPasswordLength)
                {
                    if (textBoxConfirmSystemPassword.Text.Length == lmSystemModule.SystemAuthorityPasswordLength)
                    {
                        ModifySystemPassword();
                    }
                }
                else
                {
                    if (textBoxConfirmSystemPassword.Text.Length == lmSystemModule.SystemAuthorityPasswordLength)
                    {
                        this.textBoxNewSystemPassword.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by every password box and by txtPort: only digits and Backspace pass, and marking
        /// any other key Handled keeps it out of the box.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The IP box also accepts '.', so dotted addresses can be typed; the full check waits for
        /// CheckIPAddress.
        /// </summary>
        private void textBoxIPAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar)
                && e.KeyChar != '.'
                && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }



        /// <summary>
        /// Accepts letters, digits and Backspace, and swallows every other key.
        /// </summary>
        private void deviceModeNametextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsLetterOrDigit(e.KeyChar)
                && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        //修改自动键盘锁密码
        private bool ModifyKeyLockPassword()
        {
            // Rejects the change unless both boxes hold exactly KeyLockPasswordLength characters
            // and match, showing the hint on the confirm box for 1500 ms; for example, a new
            // "1234" with a confirm of "1243" stops here.
            if (this.textBoxNewKeyLockPassword.Text.Length != lmSystemModule.KeyLockPasswordLength
                || this.textBoxConfirmKeyLockPassword.Text.Length != lmSystemModule.KeyLockPasswordLength
                || this.textBoxNewKeyLockPassword.Text != this.textBoxConfirmKeyLockPassword.Text)
            {
                tooltip.ToolTipTitle = resource._strDict["InvalidInput"];
                tooltip.Show(resource._strDict["InvalidPassword"], this.textBoxConfirmKeyLockPassword, 1500);
                return false;
            }
            // The converted password must also come out at KeyLockPasswordLength bytes; otherwise
            // the method returns false with no message.
            byte[] newPassword = lmComm.lmCommProtocol.lmPassword2Binary(this.textBoxNewKeyLockPassword.Text);
            if (newPassword.Length != lmSystemModule.KeyLockPasswordLength)
            {
                return false;
            }
            // On Yes the new bytes replace the module's password. Yes and No run the same reset,
            // so either way the three boxes are emptied, the new and confirm boxes are relocked
            // and focus returns to the old box; only Yes returns true.
            if (DialogResult.Yes == MessageBox.Show(resource._strDict["IsModifyKeyLockPassword"], resource._strDict["Ask"], MessageBoxButtons.YesNo))
            {
                system.keyboardLockPassword = newPassword;
                this.textBoxOldKeyLockPassword.Clear();
                this.textBoxNewKeyLockPassword.Clear();
                this.textBoxConfirmKeyLockPassword.Clear();
                this.textBoxOldKeyLockPassword.Focus();
                this.textBoxNewKeyLockPassword.Enabled = false;
                this.textBoxConfirmKeyLockPassword.Enabled = false;
                return true;
            }
            else
            {
                this.textBoxOldKeyLockPassword.Clear();
                this.textBoxNewKeyLockPassword.Clear();
                this.textBoxConfirmKeyLockPassword.Clear();
                this.textBoxOldKeyLockPassword.Focus();
                this.textBoxNewKeyLockPassword.Enabled = false;
                this.textBoxConfirmKeyLockPassword.Enabled = false;
                return false;
            }
        }

        //修改系统权限密码
        private bool ModifySystemPassword()
        {
            // Same checks, silent length test and confirmation as ModifyKeyLockPassword, for the
            // authority password and SystemAuthorityPasswordLength.
            if (this.textBoxNewSystemPassword.Text.Length != lmSystemModule.SystemAuthorityPasswordLength
                || this.textBoxConfirmSystemPassword.Text.Length != lmSystemModule.SystemAuthorityPasswordLength
                || this.textBoxNewSystemPassword.Text != this.textBoxConfirmSystemPassword.Text)
            {
                tooltip.ToolTipTitle = resource._strDict["InvalidInput"];
                tooltip.Show(resource._strDict["InvalidPassword"], this.textBoxConfirmSystemPassword, 1500);
                return false;
            }
            byte[] newPassword = lmComm.lmCommProtocol.lmPassword2Binary(this.textBoxNewSystemPassword.Text);
            if (newPassword.Length != lmSystemModule.SystemAuthorityPasswordLength)
            {
                return false;
            }
            if (DialogResult.Yes == MessageBox.Show(resource._strDict["IsModifySystemPassword"], resource._strDict["Ask"], MessageBoxButtons.YesNo))
            {
                system.systemAuthorityPassword = newPassword;
                this.textBoxOldSystemPassword.Clear();
                this.textBoxNewSystemPassword.Clear();
                this.textBoxConfirmSystemPassword.Clear();
                this.textBoxOldSystemPassword.Focus();
                this.textBoxNewSystemPassword.Enabled = false;
                this.textBoxConfirmSystemPassword.Enabled = false;
                return true;
            }
            else
            {
                this.textBoxOldSystemPassword.Clear();
                this.textBoxNewSystemPassword.Clear();
                this.textBoxConfirmSystemPassword.Clear();
                this.textBoxOldSystemPassword.Focus();
                this.textBoxNewSystemPassword.Enabled = false;
                this.textBoxConfirmSystemPassword.Enabled = false;
                return false;
            }
        }

        /// <summary>
        /// One click handler for all six buttons, dispatched by sender; a button wired here but not
        /// matched below does nothing.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnConfirm))
            {
                CheckKeyLockPassword();
            }
            else if (sender.Equals(btnOK))
            {
                CheckAuthorityPassword();
            }
            else if (sender.Equals(btnCallMode))
            {
                CallMode();       
            }
            else if (sender.Equals(btnSaveMode))
            {
                SaveModeName();
            }
            else if (sender.Equals(btnSave))
            {
                SaveDataToLocalFile();
            }
            else if (sender.Equals(btnLoad))
            {
                LoadDataToDevice();
            }
        }

        /// <summary>
        /// Check keylock password
        /// </summary>
        private bool CheckKeyLockPassword()
        {
            // Converted before the box is cleared, because the Clear below erases the text the
            // comparison needs.
            byte[] inputPassword = lmComm.lmCommProtocol.lmPassword2Binary(this.textBoxKeyLockPassword.Text);
            // Empty input shows a hint and leaves the page in its current mode; nothing is
            // compared.
            if (textBoxKeyLockPassword.Text.Length == 0)
            {
                tooltip.ToolTipTitle = resource._strDict["Error"];
                tooltip.Show(resource._strDict["PasswordCannotBeEmpty"],
                            textBoxKeyLockPassword,
                            1500);
                return false;
            }
            this.textBoxKeyLockPassword.Clear();

            // On a match the registered handler is raised with
            // InputKeyLockPasswordModeEventArgs(false); this method does not leave input mode
            // itself, which is left to whoever handles the event.
            if (norviNo.lmUtility.BinaryIsEqual(inputPassword, system.keyboardLockPassword))
            {
                if (this.SetKeyLockPasswordModeHandler != null)
                {
                    SetKeyLockPasswordModeHandler(this, new InputKeyLockPasswordModeEventArgs(false));
                }
                return true;
            }
            else
            {
                tooltip.ToolTipTitle = resource._strDict["Error"];
                tooltip.Show(resource._strDict["PasswordIsIncorrect"],
                             textBoxKeyLockPassword,
                             1500);
                this.textBoxKeyLockPassword.Clear();
                return false;
            }
        }

        /// <summary>
        /// Check authority password
        /// </summary>
        private bool CheckAuthorityPassword()
        {
            // As in CheckKeyLockPassword, the text is converted first and the box is cleared
            // before the comparison, so the box ends up empty after both a match and a mismatch.
            byte[] inputPassword = lmComm.lmCommProtocol.lmPassword2Binary(this.textBoxSystemPassword.Text);
            if (textBoxSystemPassword.Text.Length == 0)
            {
                tooltip.ToolTipTitle = resource._strDict["Error"];
                tooltip.Show(resource._strDict["PasswordCannotBeEmpty"]
                            , textBoxSystemPassword
                            , 1500);
                return false;
            }
            this.textBoxSystemPassword.Clear();
            if (norviNo.lmUtility.BinaryIsEqual(inputPassword, system.systemAuthorityPassword))
            {
                // A correct password only enables the Administrator radio; choosing that radio is
                // what sets the module to Admin.
                this.rdoAdmin.Enabled = true;
                return true;
            }
            else
            {
                tooltip.ToolTipTitle = resource._strDict["Error"];
                tooltip.Show(resource._strDict["PasswordIsIncorrect"]
                             , textBoxSystemPassword
                             , 1500);
                return false;
            }
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // Each switch raises CheckedChanged twice, once for the button being unchecked and
            // once for the one being checked; only the checked one is acted on.
            if (!rdo.Checked) return;

            // Writes the chosen option straight to the module; there is no separate apply step.
            if (sender.Equals(this.rdoEnableAutoKeyLock))
            {
                system.isAutoLockKeyboard = true;
            }
            else if (sender.Equals(this.rdoDisableAutoKeyLock))
            {
                system.isAutoLockKeyboard = false;
            }
            else if (sender.Equals(this.rdoUser))
            {
                system.user = lmUser.User;
            }
            else if (sender.Equals(this.rdoAdmin))//管理员
            {
                // Disabled right after being chosen, so switching back to Admin later needs the
                // authority password again.
                system.user = lmUser.Admin;
                this.rdoAdmin.Enabled = false;
            }
            else if (sender.Equals(this.rdoON))
            {
                    system.isEnableRemote = true;      
            }
            else
            {
                // Any sender not matched above is treated as OFF; rdoOFF is the only registered
                // button left for this branch.
                system.isEnableRemote = false;
            }

        }

        /// <summary>
        /// set to input keylock password mode
        /// </summary>
        public void SetInputKeyLockPasswordMode(bool isInputMode)
        {
            // True disables every panel except the auto key lock panel and shows the unlock box
            // inside it. panelAutoKeyLock stays enabled because disabling a container disables its
            // children, which include the password box, so only its two radios are disabled.
            lmVolMgt1.Enabled = !isInputMode;
            this.panelModifySystemPassword.Enabled = !isInputMode;
            this.panelDeviceModeManagement.Enabled = !isInputMode;
            this.panelDataBackupManagement.Enabled = !isInputMode;
            this.panelRemote.Enabled = !isInputMode;
            this.rdoEnableAutoKeyLock.Enabled = !isInputMode;
            this.rdoDisableAutoKeyLock.Enabled = !isInputMode;
            this.panelModifyKeyLockPassword.Enabled = !isInputMode;
            this.panelKeyLockPassword.Visible = isInputMode;
            this.textBoxKeyLockPassword.Focus();
            // The timer drives the blinking label in timer_Tick and runs only in input mode;
            // stopping it leaves the label in the colour the last tick set.
            this.timer.Enabled = isInputMode;
            panelUser.Enabled = !isInputMode;
            this.panelIPAddress.Enabled = !isInputMode;
            this.panelDeviceID.Enabled = !isInputMode;

        }

        /// <summary>
        /// register SetInputKeyLockPasswordMode Handler
        /// </summary>
        public void RegisterSetKeyLockPasswordModeHandler(EventHandler handler)
        {
            // Only the first handler is kept; later registrations are ignored while one is
            // attached.
            if (SetKeyLockPasswordModeHandler == null)
            {
                SetKeyLockPasswordModeHandler += handler;
            }
        }

        /// <summary>
        /// Set Effect Mode
        /// </summary>
        private void CallMode()
        {
            // The index comes from the combo's current selection. The prompt shows it 1-based with
            // the trimmed stored name, so index 0 named "Live" gives "… 1:Live ?" after the two
            // localized words.
            short index = (short)comboBoxDeviceMode.SelectedIndex;
            string deviceModeName = system.GetDeviceModeName(index);
            string strMessage = string.Format("{0} {1}{2}:{3} ?", resource._strDict["IsSwitchMode"], resource._strDict["DeviceMode"], index + 1, deviceModeName.Trim());
            DialogResult result = MessageBox.Show(strMessage,
                                  resource._strDict["Ask"], //title
                                  MessageBoxButtons.YesNoCancel);
            // Only Yes goes on; No, Cancel and closing the box all return.
            if (result != DialogResult.Yes)
            {
                return;
            }
            // The module's current mode is updated only when a CallDeviceMode handler exists, and
            // that handler receives the index in DeviceModeEventArgs.
            if (this.CallDeviceMode != null)
            {
                system._deviceModeCall = index;
                this.CallDeviceMode(this, new DeviceModeEventArgs(index));
            }
        }

        /// <summary>
        /// register CallDeviceMode Handler
        /// </summary>
        public void RegisterCallDeviceMode(EventHandler handler)
        { 
                // Unlike the key lock handler, every registration is added, so registering the
                // same handler twice runs it twice.
                CallDeviceMode += handler;
        }

        /// <summary>
        /// Delegate fields used as events and filled only through the Register methods.
        /// </summary>
        System.EventHandler SetKeyLockPasswordModeHandler;
        System.EventHandler CallDeviceMode;

        /// <summary>
        /// 模式名称
        /// </summary>
        private void SaveModeName()
        {
            //普通用户只可以查看，不能保存
            if (system._user == lmUser.User)
            {
                // Plain users get a message and nothing changes; any other user level may rename.
                string error = resource._strDict["UserCannotSaveMode"];
                System.Windows.Forms.MessageBox.Show(error, resource._strDict["Tip"], MessageBoxButtons.OK);
                return;
            }
            string modeName = this.textBoxModeName.Text;
            // For example, the third mode named "Live" is confirmed as "3-Live". Only the prompt
            // text is trimmed; modeName is saved as typed, already limited to ASCII and 20
            // characters by the name box.
            string name = (this.deviceModeIndex + 1).ToString() + "-" + modeName;
            string strMessage = string.Format("{0}:{1}?", resource._strDict["IsSaveMode"], name.Trim());
            DialogResult result = MessageBox.Show(strMessage,
                                  resource._strDict["Ask"],
                                  MessageBoxButtons.YesNoCancel);
            if (result != DialogResult.Yes)
            {
                return;
            }
            // The combo item is rewritten in place, so the list shows the new name without a
            // rebuild, and SetDeviceModeName passes the name to the module.
            int i = comboBoxDeviceMode.SelectedIndex;
            comboBoxDeviceMode.Items[i] = (i + 1).ToString() + "-" + modeName;
            this.textBoxModeName.Text = modeName;
            //保存模式名称并更新Mode Combobox
            system.SetDeviceModeName((short)i, modeName);
        }
        #region 音量管理
        /// <summary>
        /// 音量控制句柄绑定
        /// </summary>
        public void BindingVolumes(lmSliderSysVolume music, lmSliderSysVolume mic, lmSliderSysVolume effect)
        {
            // Forwards the three sliders to the embedded volume control.
            lmVolMgt1.BindingVolumes(music, mic, effect);
        }

        #endregion 音量管理

        public void ModifyKeyboardLockPassword()
        {
            // Opens the separate modal password dialog, which blocks until it is closed and does
            // not use this page's password boxes.
            FormModifyPassword form = new FormModifyPassword(PasswordType.KeyboardLock);
            form.ShowDialog();
        }

        public void ModifyAuthPassword()
        {
            FormModifyPassword form = new FormModifyPassword(PasswordType.SystemAuthority);
            form.ShowDialog();
        }

        private string defDir
        {
            get
            {        
                // The folder is <startup path>Mode\<model>\, falling back to the app domain base
                // directory when the startup path does not exist; the parts are joined directly,
                // so the base path must end with a separator.
                string path = Program.startupPath;
                if (!System.IO.Directory.Exists(path))
                {
                    path = AppDomain.CurrentDomain.BaseDirectory;
                }
                string defaultPath = path + "Mode\\" + lmModules.model + "\\";
                // Creation errors are swallowed and the path is returned anyway, in which case
                // InitBackupFilesGridView finds no directory and leaves the grid empty.
                try
                {
                    if (!System.IO.Directory.Exists(defaultPath))
                    {
                        System.IO.Directory.CreateDirectory(defaultPath);
                    }
                }
                catch
                { }
                return defaultPath;
            }
        }

        private string defFilter
        {
            get
            {
                // Filter string in the format used by the file dialogs: XML files first, then all
                // files.
                return @"XML File|*.xml|All Files|*.*";
            }
        }

        private void SaveDataToLocalFile()
        {
            // An empty file name box does nothing and shows no message.
            if (this.textBoxFileName.TextLength > 0)
            {
                // For example, the name "show1" becomes <defDir>show1.xml.
                string path = defDir + this.textBoxFileName.Text + BackupFileExtensionName;
                if (File.Exists(path))
                {
                    // Overwriting needs Yes; No and Cancel leave the existing file alone.
                    DialogResult result = MessageBox.Show(resource._strDict["FileAlreadyExists"], resource._strDict["Ask"], MessageBoxButtons.YesNoCancel);
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                }
                try
                {
                    // lmDataStorage.Save writes the current data. The grid is refreshed only if
                    // the file now exists, and then the saved name is found again and selected.
                    lmDataStorage.Save(path);
                    if (File.Exists(path))
                    {
                        InitBackupFilesGridView();
                        string backupFileName = System.IO.Path.GetFileNameWithoutExtension(path);
                        for (int i = 0; i < this.dgvFile.Rows.Count; i++)
                        {
                            if (this.dgvFile.Rows[i].Cells[1].Value.ToString() == backupFileName)
                            {
                                this.dgvFile.Rows[i].Selected = true;
                                this.textBoxFileName.Text = backupFileName;
                                break;
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Save errors appear as the exception text under the FailedSaveFile title.
                    MessageBox.Show(e.Message, resource._strDict["FailedSaveFile"]);
                }
                
            }
        }
        private void LoadDataToDevice()
        {
            // Same path rule as saving; a missing file is ignored with no message.
            string path = defDir + textBoxFileName.Text + BackupFileExtensionName;
            if (File.Exists(path))
            {
                string error;
                // Only a successful load raises DownloadDataToDevice, which leaves the transfer to
                // the registered handlers; a failed load shows the error it reported instead.
                if (lmDataStorage.Load(path, out error))
                {
                    if (DownloadDataToDevice != null)
                    {
                        DownloadDataToDevice(this, EventArgs.Empty);
                    }
                }
                else
                {
                    MessageBox.Show(error, resource._strDict["FailedLoadFile"]);
                }
            }
        }

        public void RegisterDownloadDataToDevice(EventHandler handler)
        {
            DownloadDataToDevice += handler;
        }
        /// <summary>
        /// Raised after a backup file loads; RegisterDownloadDataToDevice adds handlers with no
        /// limit.
        /// </summary>
        System.EventHandler DownloadDataToDevice;

        /// <summary>
        /// Orders file paths by last write time, oldest first; equal times compare as 0, and
        /// Array.Sort is not stable, so such files have no fixed order.
        /// </summary>
        private class TimeComparer : IComparer
        {
            public int Compare(object info1, object info2)
            {
                // Each comparison reads both files' times from disk again through new FileInfo
                // objects.
                DateTime time1 = new FileInfo((string)info1).LastWriteTime;
                DateTime time2 = new FileInfo((string)info2).LastWriteTime;
                if (time1 < time2)
                {
                    return -1;
                }
                else if (time1 > time2)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        public void LoadLanguage()
        {
            string errorMessage = "";
            // A failure is reported but does not stop the label and headers below from being
            // refreshed.
            if(!lmMultiLanguage.LoadLanguage(this, out errorMessage))
            {
                MessageBox.Show(errorMessage + Environment.NewLine + resource._strDict["LoadLanguageFailed"] ,//加载语言文件失败
                                resource._strDict["LoadLanguage"],
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //更新当前模式标签
            UpdateCurrentDeviceModeLabel();
            UpdateFilesGridViewHeader();
        }

        public void UpdateFilesGridViewHeader()
        {
            // The grid headers are set here in either language, replacing the "Number" and "Name"
            // texts set in InitializeComponent.
            var config = lmConfig.GetInstance();
            if (config.isChinese)
            {
                dgvFile.Columns[0].HeaderCell.Value = "序号";
                dgvFile.Columns[1].HeaderCell.Value = "(电脑)数据名称";
            }
            else
            { 
                dgvFile.Columns[0].HeaderCell.Value = "Number";
                dgvFile.Columns[1].HeaderCell.Value = "(PC)Data Name";
            }
        }

        public void ChangeLanguage(string language)
        {
            string errorMessage = "";
            // The default language is set first; only on success is the dictionary reloaded and
            // the texts applied again to every open form, and each form that fails gets its own
            // error box.
            if (lmMultiLanguage.SetDefaultLanguage(language, out errorMessage))
            {
                //加载语言字典
                lmMultiLanguage.LoadDict();

                foreach (Form form in Application.OpenForms)
                {
                    //重新加载语言文件
                    if (!lmMultiLanguage.LoadLanguage(form, out errorMessage))
                    {
                        MessageBox.Show(errorMessage + Environment.NewLine+ lmResource.GetInstance()._strDict["LoadLanguageFailed"],//加载语言文件失败
                                        lmResource.GetInstance()._strDict["LoadLanguage"],
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else//打开语言文件失败
            {
                MessageBox.Show(errorMessage,
                   lmResource.GetInstance()._strDict["DefaultLanguage"],
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tick counter for the blink; it is never reset, so only whether it is odd or even
        /// matters.
        /// </summary>
        private int timer_count = 0;
        private void timer_Tick(object sender, EventArgs e)
        {
            timer_count++;
            // Odd ticks paint the label red and even ticks black; with the 1000 ms interval it
            // changes colour every second, so ticks 1, 2 and 3 give red, black, red.
            if (timer_count % 2 != 0)
            {
                lblKeyboardPassword.ForeColor = Color.Red;
            }
            else
            {
                lblKeyboardPassword.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Leaving either box runs the same check that Enter triggers in txtIPAddress_KeyDown.
        /// </summary>
        private void txtIPAddress_Leave(object sender, EventArgs e)
        {
            if (sender.Equals(txtIPAddress))
            {
                CheckIPAddress();
            }
            else if (sender.Equals(txtPort))
            {
                CheckPort();
            }
        }

        private void CheckIPAddress()
        {
            IPAddress ip;
            // A parsable address is written to lmTCPClient at once; an invalid one shows an 800 ms
            // hint and pulls focus back, leaving the stored address unchanged.
            if (IPAddress.TryParse(txtIPAddress.Text, out ip))
            {
                lmTCPClient.remoteIpAddress = ip;
            }
            else
            {
                tooltip.ToolTipTitle = resource._strDict["InvalidInput"];
                tooltip.Show(resource._strDict["IPAddressError"],
                           txtIPAddress,
                           800);
                txtIPAddress.Focus();
            }
        }

        private void CheckPort()
        {
            int port = 0;
            // Accepts 1 to 65535, so "16800" is stored while "0" and "70000" both show the hint
            // and keep the previous port.
            if (Int32.TryParse(txtPort.Text, out port) && (port >0 && port <= 65535))
            {
                lmTCPClient.remotePort = port;
            }
            else
            {
                tooltip.ToolTipTitle = resource._strDict["InvalidInput"];
                tooltip.Show(resource._strDict["IPPortError"],
                            txtPort,
                            800);
                txtPort.Focus();
            }
        }
        private void txtIPAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter are the same value, so this is the same test as the Enter
            // check in textBox_KeyDown.
            if (e.KeyCode != Keys.Return) return;

            if (sender.Equals(txtIPAddress))
            {
                CheckIPAddress();
            }
            else if (sender.Equals(txtPort))
            {
                CheckPort();
            }
        }

        private void dgvFile_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //left mouse click
            if (e.Button == MouseButtons.Left)
            {
                //RowIndex starts from 0,-1 means the column header
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < dgvFile.Rows.Count)
                {
                    // Clicks on the header row (-1) are excluded above. A click on a data cell
                    // copies that row's name into the file name box, which Save and Load then use;
                    // any error reading the cell is swallowed.
                    try
                    {
                        string name = dgvFile.Rows[e.RowIndex].Cells[1].Value.ToString();
                        this.textBoxFileName.Text = name;
                    }
                    catch
                    { }
                }
            }
        }
    }
}
