namespace renbeRen
{
    partial class FormSystem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelModifySystemPassword = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelModifySystemPassword = new System.Windows.Forms.Label();
            this.textBoxConfirmSystemPassword = new System.Windows.Forms.TextBox();
            this.textBoxOldSystemPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmNewPassword2 = new System.Windows.Forms.Label();
            this.textBoxNewSystemPassword = new System.Windows.Forms.TextBox();
            this.lblNewPassword2 = new System.Windows.Forms.Label();
            this.lblOldPassword2 = new System.Windows.Forms.Label();
            this.panelDeviceID = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelDeviceID = new System.Windows.Forms.Label();
            this.textBoxDeviceID = new System.Windows.Forms.TextBox();
            this.panelModifyKeyLockPassword = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelModifyKeyLockPassword = new System.Windows.Forms.Label();
            this.textBoxConfirmKeyLockPassword = new System.Windows.Forms.TextBox();
            this.textBoxOldKeyLockPassword = new System.Windows.Forms.TextBox();
            this.textBoxNewKeyLockPassword = new System.Windows.Forms.TextBox();
            this.lblOldPassword1 = new System.Windows.Forms.Label();
            this.lblNewPassword1 = new System.Windows.Forms.Label();
            this.lblConfirmNewPassword1 = new System.Windows.Forms.Label();
            this.panelIPAddress = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelTCPIPAddress = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.panelRemote = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelRemote = new System.Windows.Forms.Label();
            this.rdoOFF = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoON = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.panelDeviceModeManagement = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnCallMode = new renbeRen.solvaTor.Controls.LoadButton();
            this.btnSaveMode = new renbeRen.solvaTor.Controls.SaveButton();
            this.labelDeviceModeManagement = new System.Windows.Forms.Label();
            this.labelCurrDeviceMode = new System.Windows.Forms.Label();
            this.textBoxModeName = new System.Windows.Forms.TextBox();
            this.comboBoxDeviceMode = new System.Windows.Forms.ComboBox();
            this.lblModeName = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.panelDataBackupManagement = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnLoad = new renbeRen.solvaTor.Controls.LoadButton();
            this.btnSave = new renbeRen.solvaTor.Controls.SaveButton();
            this.labelDataBackupManagement = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.labelBackupFileName = new System.Windows.Forms.Label();
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelUser = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelUser = new System.Windows.Forms.Label();
            this.btnOK = new renbeRen.solvaTor.Controls.lmBtn();
            this.rdoAdmin = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoUser = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.lblSystemPassword = new System.Windows.Forms.Label();
            this.textBoxSystemPassword = new System.Windows.Forms.TextBox();
            this.panelAutoKeyLock = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelAutoKeyLock = new System.Windows.Forms.Label();
            this.rdoDisableAutoKeyLock = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoEnableAutoKeyLock = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.panelKeyLockPassword = new System.Windows.Forms.Panel();
            this.btnConfirm = new renbeRen.solvaTor.Controls.lmBtn();
            this.panelKeyLockPasswordLabel = new System.Windows.Forms.Panel();
            this.lblKeyboardPassword = new System.Windows.Forms.Label();
            this.textBoxKeyLockPassword = new System.Windows.Forms.TextBox();
            this.lmVolMgt1 = new renbeRen.solvaTor.lmVolMgt();
            this.panelModifySystemPassword.SuspendLayout();
            this.panelDeviceID.SuspendLayout();
            this.panelModifyKeyLockPassword.SuspendLayout();
            this.panelIPAddress.SuspendLayout();
            this.panelRemote.SuspendLayout();
            this.panelDeviceModeManagement.SuspendLayout();
            this.panelDataBackupManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.panelUser.SuspendLayout();
            this.panelAutoKeyLock.SuspendLayout();
            this.panelKeyLockPassword.SuspendLayout();
            this.panelKeyLockPasswordLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panelModifySystemPassword
            // 
            this.panelModifySystemPassword.borderVisibleBottom = true;
            this.panelModifySystemPassword.borderVisibleRight = true;
            this.panelModifySystemPassword.Controls.Add(this.labelModifySystemPassword);
            this.panelModifySystemPassword.Controls.Add(this.textBoxConfirmSystemPassword);
            this.panelModifySystemPassword.Controls.Add(this.textBoxOldSystemPassword);
            this.panelModifySystemPassword.Controls.Add(this.lblConfirmNewPassword2);
            this.panelModifySystemPassword.Controls.Add(this.textBoxNewSystemPassword);
            this.panelModifySystemPassword.Controls.Add(this.lblNewPassword2);
            this.panelModifySystemPassword.Controls.Add(this.lblOldPassword2);
            this.panelModifySystemPassword.isShowLabel = false;
            this.panelModifySystemPassword.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelModifySystemPassword.Location = new System.Drawing.Point(270, 447);
            this.panelModifySystemPassword.Name = "panelModifySystemPassword";
            this.panelModifySystemPassword.Size = new System.Drawing.Size(253, 172);
            this.panelModifySystemPassword.TabIndex = 9;
            this.panelModifySystemPassword.Text = "Modify System Password";
            // 
            // labelModifySystemPassword
            // 
            this.labelModifySystemPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelModifySystemPassword.AutoSize = true;
            this.labelModifySystemPassword.Location = new System.Drawing.Point(52, 18);
            this.labelModifySystemPassword.Name = "labelModifySystemPassword";
            this.labelModifySystemPassword.Size = new System.Drawing.Size(137, 12);
            this.labelModifySystemPassword.TabIndex = 8;
            this.labelModifySystemPassword.Text = "Modify System Password";
            // 
            // textBoxConfirmSystemPassword
            // 
            this.textBoxConfirmSystemPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxConfirmSystemPassword.Enabled = false;
            this.textBoxConfirmSystemPassword.Location = new System.Drawing.Point(132, 102);
            this.textBoxConfirmSystemPassword.MaxLength = 6;
            this.textBoxConfirmSystemPassword.Name = "textBoxConfirmSystemPassword";
            this.textBoxConfirmSystemPassword.PasswordChar = '●';
            this.textBoxConfirmSystemPassword.Size = new System.Drawing.Size(102, 21);
            this.textBoxConfirmSystemPassword.TabIndex = 3;
            this.textBoxConfirmSystemPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxConfirmSystemPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxConfirmSystemPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBoxOldSystemPassword
            // 
            this.textBoxOldSystemPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOldSystemPassword.Location = new System.Drawing.Point(132, 52);
            this.textBoxOldSystemPassword.MaxLength = 6;
            this.textBoxOldSystemPassword.Name = "textBoxOldSystemPassword";
            this.textBoxOldSystemPassword.PasswordChar = '●';
            this.textBoxOldSystemPassword.Size = new System.Drawing.Size(102, 21);
            this.textBoxOldSystemPassword.TabIndex = 1;
            this.textBoxOldSystemPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxOldSystemPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxOldSystemPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblConfirmNewPassword2
            // 
            this.lblConfirmNewPassword2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfirmNewPassword2.AutoSize = true;
            this.lblConfirmNewPassword2.Location = new System.Drawing.Point(7, 105);
            this.lblConfirmNewPassword2.Name = "lblConfirmNewPassword2";
            this.lblConfirmNewPassword2.Size = new System.Drawing.Size(101, 12);
            this.lblConfirmNewPassword2.TabIndex = 0;
            this.lblConfirmNewPassword2.Text = "Confirm Password";
            // 
            // textBoxNewSystemPassword
            // 
            this.textBoxNewSystemPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewSystemPassword.Enabled = false;
            this.textBoxNewSystemPassword.Location = new System.Drawing.Point(132, 77);
            this.textBoxNewSystemPassword.MaxLength = 6;
            this.textBoxNewSystemPassword.Name = "textBoxNewSystemPassword";
            this.textBoxNewSystemPassword.PasswordChar = '●';
            this.textBoxNewSystemPassword.Size = new System.Drawing.Size(102, 21);
            this.textBoxNewSystemPassword.TabIndex = 2;
            this.textBoxNewSystemPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxNewSystemPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxNewSystemPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblNewPassword2
            // 
            this.lblNewPassword2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewPassword2.AutoSize = true;
            this.lblNewPassword2.Location = new System.Drawing.Point(31, 83);
            this.lblNewPassword2.Name = "lblNewPassword2";
            this.lblNewPassword2.Size = new System.Drawing.Size(77, 12);
            this.lblNewPassword2.TabIndex = 0;
            this.lblNewPassword2.Text = "New Password";
            // 
            // lblOldPassword2
            // 
            this.lblOldPassword2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOldPassword2.AutoSize = true;
            this.lblOldPassword2.Location = new System.Drawing.Point(31, 58);
            this.lblOldPassword2.Name = "lblOldPassword2";
            this.lblOldPassword2.Size = new System.Drawing.Size(77, 12);
            this.lblOldPassword2.TabIndex = 0;
            this.lblOldPassword2.Text = "Old Password";
            // 
            // panelDeviceID
            // 
            this.panelDeviceID.borderVisibleBottom = true;
            this.panelDeviceID.borderVisibleRight = true;
            this.panelDeviceID.borderVisibleTop = true;
            this.panelDeviceID.Controls.Add(this.labelDeviceID);
            this.panelDeviceID.Controls.Add(this.textBoxDeviceID);
            this.panelDeviceID.isShowLabel = false;
            this.panelDeviceID.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDeviceID.Location = new System.Drawing.Point(1045, 519);
            this.panelDeviceID.Name = "panelDeviceID";
            this.panelDeviceID.Size = new System.Drawing.Size(196, 100);
            this.panelDeviceID.TabIndex = 8;
            this.panelDeviceID.Text = "Device Management Code";
            // 
            // labelDeviceID
            // 
            this.labelDeviceID.AutoSize = true;
            this.labelDeviceID.Location = new System.Drawing.Point(30, 13);
            this.labelDeviceID.Name = "labelDeviceID";
            this.labelDeviceID.Size = new System.Drawing.Size(137, 12);
            this.labelDeviceID.TabIndex = 8;
            this.labelDeviceID.Text = "Device Management Code";
            // 
            // textBoxDeviceID
            // 
            this.textBoxDeviceID.BackColor = System.Drawing.Color.White;
            this.textBoxDeviceID.Font = new System.Drawing.Font("Arial", 12F);
            this.textBoxDeviceID.Location = new System.Drawing.Point(34, 45);
            this.textBoxDeviceID.Name = "textBoxDeviceID";
            this.textBoxDeviceID.ReadOnly = true;
            this.textBoxDeviceID.Size = new System.Drawing.Size(129, 26);
            this.textBoxDeviceID.TabIndex = 7;
            // 
            // panelModifyKeyLockPassword
            // 
            this.panelModifyKeyLockPassword.borderVisibleBottom = true;
            this.panelModifyKeyLockPassword.borderVisibleRight = true;
            this.panelModifyKeyLockPassword.Controls.Add(this.labelModifyKeyLockPassword);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBoxConfirmKeyLockPassword);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBoxOldKeyLockPassword);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBoxNewKeyLockPassword);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblOldPassword1);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblNewPassword1);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblConfirmNewPassword1);
            this.panelModifyKeyLockPassword.isShowLabel = false;
            this.panelModifyKeyLockPassword.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelModifyKeyLockPassword.Location = new System.Drawing.Point(270, 287);
            this.panelModifyKeyLockPassword.Name = "panelModifyKeyLockPassword";
            this.panelModifyKeyLockPassword.Size = new System.Drawing.Size(253, 160);
            this.panelModifyKeyLockPassword.TabIndex = 9;
            this.panelModifyKeyLockPassword.Text = "Modify Key Lock Password";
            // 
            // labelModifyKeyLockPassword
            // 
            this.labelModifyKeyLockPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelModifyKeyLockPassword.AutoSize = true;
            this.labelModifyKeyLockPassword.Location = new System.Drawing.Point(31, 11);
            this.labelModifyKeyLockPassword.Name = "labelModifyKeyLockPassword";
            this.labelModifyKeyLockPassword.Size = new System.Drawing.Size(179, 12);
            this.labelModifyKeyLockPassword.TabIndex = 8;
            this.labelModifyKeyLockPassword.Text = "Modify Auto Key Lock Password";
            // 
            // textBoxConfirmKeyLockPassword
            // 
            this.textBoxConfirmKeyLockPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxConfirmKeyLockPassword.Enabled = false;
            this.textBoxConfirmKeyLockPassword.Location = new System.Drawing.Point(132, 96);
            this.textBoxConfirmKeyLockPassword.MaxLength = 4;
            this.textBoxConfirmKeyLockPassword.Name = "textBoxConfirmKeyLockPassword";
            this.textBoxConfirmKeyLockPassword.PasswordChar = '●';
            this.textBoxConfirmKeyLockPassword.Size = new System.Drawing.Size(102, 21);
            this.textBoxConfirmKeyLockPassword.TabIndex = 3;
            this.textBoxConfirmKeyLockPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxConfirmKeyLockPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxConfirmKeyLockPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBoxOldKeyLockPassword
            // 
            this.textBoxOldKeyLockPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOldKeyLockPassword.Location = new System.Drawing.Point(132, 46);
            this.textBoxOldKeyLockPassword.MaxLength = 4;
            this.textBoxOldKeyLockPassword.Name = "textBoxOldKeyLockPassword";
            this.textBoxOldKeyLockPassword.PasswordChar = '●';
            this.textBoxOldKeyLockPassword.Size = new System.Drawing.Size(102, 21);
            this.textBoxOldKeyLockPassword.TabIndex = 1;
            this.textBoxOldKeyLockPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxOldKeyLockPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxOldKeyLockPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBoxNewKeyLockPassword
            // 
            this.textBoxNewKeyLockPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewKeyLockPassword.Enabled = false;
            this.textBoxNewKeyLockPassword.Location = new System.Drawing.Point(132, 71);
            this.textBoxNewKeyLockPassword.MaxLength = 4;
            this.textBoxNewKeyLockPassword.Name = "textBoxNewKeyLockPassword";
            this.textBoxNewKeyLockPassword.PasswordChar = '●';
            this.textBoxNewKeyLockPassword.Size = new System.Drawing.Size(102, 21);
            this.textBoxNewKeyLockPassword.TabIndex = 2;
            this.textBoxNewKeyLockPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxNewKeyLockPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxNewKeyLockPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblOldPassword1
            // 
            this.lblOldPassword1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOldPassword1.AutoSize = true;
            this.lblOldPassword1.Location = new System.Drawing.Point(31, 51);
            this.lblOldPassword1.Name = "lblOldPassword1";
            this.lblOldPassword1.Size = new System.Drawing.Size(77, 12);
            this.lblOldPassword1.TabIndex = 0;
            this.lblOldPassword1.Text = "Old Password";
            // 
            // lblNewPassword1
            // 
            this.lblNewPassword1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewPassword1.AutoSize = true;
            this.lblNewPassword1.Location = new System.Drawing.Point(31, 78);
            this.lblNewPassword1.Name = "lblNewPassword1";
            this.lblNewPassword1.Size = new System.Drawing.Size(77, 12);
            this.lblNewPassword1.TabIndex = 0;
            this.lblNewPassword1.Text = "New Password";
            // 
            // lblConfirmNewPassword1
            // 
            this.lblConfirmNewPassword1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfirmNewPassword1.AutoSize = true;
            this.lblConfirmNewPassword1.Location = new System.Drawing.Point(7, 102);
            this.lblConfirmNewPassword1.Name = "lblConfirmNewPassword1";
            this.lblConfirmNewPassword1.Size = new System.Drawing.Size(101, 12);
            this.lblConfirmNewPassword1.TabIndex = 0;
            this.lblConfirmNewPassword1.Text = "Confirm Password";
            // 
            // panelIPAddress
            // 
            this.panelIPAddress.borderVisibleBottom = true;
            this.panelIPAddress.borderVisibleRight = true;
            this.panelIPAddress.borderVisibleTop = true;
            this.panelIPAddress.Controls.Add(this.labelTCPIPAddress);
            this.panelIPAddress.Controls.Add(this.txtPort);
            this.panelIPAddress.Controls.Add(this.labelIPAddress);
            this.panelIPAddress.Controls.Add(this.labelPort);
            this.panelIPAddress.Controls.Add(this.txtIPAddress);
            this.panelIPAddress.isShowLabel = false;
            this.panelIPAddress.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelIPAddress.Location = new System.Drawing.Point(819, 519);
            this.panelIPAddress.Name = "panelIPAddress";
            this.panelIPAddress.Size = new System.Drawing.Size(227, 100);
            this.panelIPAddress.TabIndex = 8;
            this.panelIPAddress.Text = "TCP";
            // 
            // labelTCPIPAddress
            // 
            this.labelTCPIPAddress.AutoSize = true;
            this.labelTCPIPAddress.Location = new System.Drawing.Point(96, 13);
            this.labelTCPIPAddress.Name = "labelTCPIPAddress";
            this.labelTCPIPAddress.Size = new System.Drawing.Size(23, 12);
            this.labelTCPIPAddress.TabIndex = 8;
            this.labelTCPIPAddress.Text = "TCP";
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Arial", 12F);
            this.txtPort.Location = new System.Drawing.Point(154, 55);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(57, 26);
            this.txtPort.TabIndex = 3;
            this.txtPort.Text = "16800";
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIPAddress_KeyDown);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtPort.Leave += new System.EventHandler(this.txtIPAddress_Leave);
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(9, 34);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(65, 12);
            this.labelIPAddress.TabIndex = 1;
            this.labelIPAddress.Text = "IP Address";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(152, 34);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(29, 12);
            this.labelPort.TabIndex = 1;
            this.labelPort.Text = "Port";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Font = new System.Drawing.Font("Arial", 12F);
            this.txtIPAddress.Location = new System.Drawing.Point(11, 55);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(137, 26);
            this.txtIPAddress.TabIndex = 3;
            this.txtIPAddress.Text = "192.168.168.168";
            this.txtIPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIPAddress_KeyDown);
            this.txtIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIPAddress_KeyPress);
            this.txtIPAddress.Leave += new System.EventHandler(this.txtIPAddress_Leave);
            // 
            // panelRemote
            // 
            this.panelRemote.borderVisibleBottom = true;
            this.panelRemote.borderVisibleLeft = true;
            this.panelRemote.borderVisibleRight = true;
            this.panelRemote.borderVisibleTop = true;
            this.panelRemote.Controls.Add(this.labelRemote);
            this.panelRemote.Controls.Add(this.rdoOFF);
            this.panelRemote.Controls.Add(this.rdoON);
            this.panelRemote.isShowLabel = false;
            this.panelRemote.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelRemote.Location = new System.Drawing.Point(545, 519);
            this.panelRemote.Name = "panelRemote";
            this.panelRemote.Size = new System.Drawing.Size(275, 100);
            this.panelRemote.TabIndex = 7;
            this.panelRemote.Text = "Infrared Remote Control Management";
            // 
            // labelRemote
            // 
            this.labelRemote.AutoSize = true;
            this.labelRemote.Location = new System.Drawing.Point(21, 13);
            this.labelRemote.Name = "labelRemote";
            this.labelRemote.Size = new System.Drawing.Size(209, 12);
            this.labelRemote.TabIndex = 8;
            this.labelRemote.Text = "Infrared Remote Control Management";
            // 
            // rdoOFF
            // 
            this.rdoOFF.AutoSize = true;
            this.rdoOFF.Location = new System.Drawing.Point(156, 49);
            this.rdoOFF.MaxRadius = 8;
            this.rdoOFF.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoOFF.MinRadius = 4;
            this.rdoOFF.Name = "rdoOFF";
            this.rdoOFF.Size = new System.Drawing.Size(41, 22);
            this.rdoOFF.TabIndex = 4;
            this.rdoOFF.TabStop = true;
            this.rdoOFF.Text = "OFF";
            this.rdoOFF.UseVisualStyleBackColor = true;
            // 
            // rdoON
            // 
            this.rdoON.AutoSize = true;
            this.rdoON.Location = new System.Drawing.Point(68, 49);
            this.rdoON.MaxRadius = 8;
            this.rdoON.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoON.MinRadius = 4;
            this.rdoON.Name = "rdoON";
            this.rdoON.Size = new System.Drawing.Size(35, 22);
            this.rdoON.TabIndex = 4;
            this.rdoON.TabStop = true;
            this.rdoON.Text = "ON";
            this.rdoON.UseVisualStyleBackColor = true;
            // 
            // panelDeviceModeManagement
            // 
            this.panelDeviceModeManagement.borderVisibleBottom = true;
            this.panelDeviceModeManagement.borderVisibleLeft = true;
            this.panelDeviceModeManagement.borderVisibleRight = true;
            this.panelDeviceModeManagement.borderVisibleTop = true;
            this.panelDeviceModeManagement.Controls.Add(this.btnCallMode);
            this.panelDeviceModeManagement.Controls.Add(this.btnSaveMode);
            this.panelDeviceModeManagement.Controls.Add(this.labelDeviceModeManagement);
            this.panelDeviceModeManagement.Controls.Add(this.labelCurrDeviceMode);
            this.panelDeviceModeManagement.Controls.Add(this.textBoxModeName);
            this.panelDeviceModeManagement.Controls.Add(this.comboBoxDeviceMode);
            this.panelDeviceModeManagement.Controls.Add(this.lblModeName);
            this.panelDeviceModeManagement.Controls.Add(this.lblMode);
            this.panelDeviceModeManagement.isShowLabel = false;
            this.panelDeviceModeManagement.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDeviceModeManagement.Location = new System.Drawing.Point(545, 392);
            this.panelDeviceModeManagement.Name = "panelDeviceModeManagement";
            this.panelDeviceModeManagement.Size = new System.Drawing.Size(696, 112);
            this.panelDeviceModeManagement.TabIndex = 6;
            this.panelDeviceModeManagement.Text = "Device Mode Management";
            // 
            // btnCallMode
            // 
            this.btnCallMode.BackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCallMode.BackgroundImage")));
            this.btnCallMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCallMode.FlatAppearance.BorderSize = 0;
            this.btnCallMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCallMode.Location = new System.Drawing.Point(534, 30);
            this.btnCallMode.Name = "btnCallMode";
            this.btnCallMode.Size = new System.Drawing.Size(138, 26);
            this.btnCallMode.TabIndex = 10;
            this.btnCallMode.Text = "Load Data to Device";
            this.btnCallMode.UseVisualStyleBackColor = false;
            this.btnCallMode.Click += new System.EventHandler(this.button_Click);
            // 
            // btnSaveMode
            // 
            this.btnSaveMode.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveMode.BackgroundImage")));
            this.btnSaveMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveMode.FlatAppearance.BorderSize = 0;
            this.btnSaveMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveMode.Location = new System.Drawing.Point(534, 67);
            this.btnSaveMode.Name = "btnSaveMode";
            this.btnSaveMode.Size = new System.Drawing.Size(138, 26);
            this.btnSaveMode.TabIndex = 9;
            this.btnSaveMode.Text = "Save Data to File";
            this.btnSaveMode.UseVisualStyleBackColor = false;
            this.btnSaveMode.Click += new System.EventHandler(this.button_Click);
            // 
            // labelDeviceModeManagement
            // 
            this.labelDeviceModeManagement.AutoSize = true;
            this.labelDeviceModeManagement.Location = new System.Drawing.Point(254, 14);
            this.labelDeviceModeManagement.Name = "labelDeviceModeManagement";
            this.labelDeviceModeManagement.Size = new System.Drawing.Size(137, 12);
            this.labelDeviceModeManagement.TabIndex = 8;
            this.labelDeviceModeManagement.Text = "Device Mode Management";
            // 
            // labelCurrDeviceMode
            // 
            this.labelCurrDeviceMode.AutoSize = true;
            this.labelCurrDeviceMode.Location = new System.Drawing.Point(436, 14);
            this.labelCurrDeviceMode.Name = "labelCurrDeviceMode";
            this.labelCurrDeviceMode.Size = new System.Drawing.Size(71, 12);
            this.labelCurrDeviceMode.TabIndex = 4;
            this.labelCurrDeviceMode.Text = "(Current:1)";
            // 
            // textBoxModeName
            // 
            this.textBoxModeName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxModeName.Location = new System.Drawing.Point(372, 43);
            this.textBoxModeName.MaxLength = 20;
            this.textBoxModeName.Name = "textBoxModeName";
            this.textBoxModeName.Size = new System.Drawing.Size(116, 21);
            this.textBoxModeName.TabIndex = 3;
            this.textBoxModeName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // comboBoxDeviceMode
            // 
            this.comboBoxDeviceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceMode.FormattingEnabled = true;
            this.comboBoxDeviceMode.Location = new System.Drawing.Point(116, 43);
            this.comboBoxDeviceMode.Name = "comboBoxDeviceMode";
            this.comboBoxDeviceMode.Size = new System.Drawing.Size(126, 20);
            this.comboBoxDeviceMode.TabIndex = 3;
            // 
            // lblModeName
            // 
            this.lblModeName.AutoSize = true;
            this.lblModeName.Location = new System.Drawing.Point(290, 48);
            this.lblModeName.Name = "lblModeName";
            this.lblModeName.Size = new System.Drawing.Size(59, 12);
            this.lblModeName.TabIndex = 1;
            this.lblModeName.Text = "Mode Name";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(21, 48);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(71, 12);
            this.lblMode.TabIndex = 1;
            this.lblMode.Text = "Device Mode";
            // 
            // panelDataBackupManagement
            // 
            this.panelDataBackupManagement.borderVisibleBottom = true;
            this.panelDataBackupManagement.borderVisibleLeft = true;
            this.panelDataBackupManagement.borderVisibleRight = true;
            this.panelDataBackupManagement.borderVisibleTop = true;
            this.panelDataBackupManagement.Controls.Add(this.btnLoad);
            this.panelDataBackupManagement.Controls.Add(this.btnSave);
            this.panelDataBackupManagement.Controls.Add(this.labelDataBackupManagement);
            this.panelDataBackupManagement.Controls.Add(this.textBoxFileName);
            this.panelDataBackupManagement.Controls.Add(this.labelBackupFileName);
            this.panelDataBackupManagement.Controls.Add(this.dgvFile);
            this.panelDataBackupManagement.isShowLabel = false;
            this.panelDataBackupManagement.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDataBackupManagement.Location = new System.Drawing.Point(545, 11);
            this.panelDataBackupManagement.Name = "panelDataBackupManagement";
            this.panelDataBackupManagement.Size = new System.Drawing.Size(696, 370);
            this.panelDataBackupManagement.TabIndex = 5;
            this.panelDataBackupManagement.Text = "Computer Data Backup Management";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnLoad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLoad.BackgroundImage")));
            this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoad.FlatAppearance.BorderSize = 0;
            this.btnLoad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLoad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(520, 24);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(150, 26);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load Data to Device";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.button_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(520, 330);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 26);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save Data to File";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.button_Click);
            // 
            // labelDataBackupManagement
            // 
            this.labelDataBackupManagement.AutoSize = true;
            this.labelDataBackupManagement.Location = new System.Drawing.Point(254, 9);
            this.labelDataBackupManagement.Name = "labelDataBackupManagement";
            this.labelDataBackupManagement.Size = new System.Drawing.Size(137, 12);
            this.labelDataBackupManagement.TabIndex = 8;
            this.labelDataBackupManagement.Text = "Data Backup Management";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(142, 331);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(351, 21);
            this.textBoxFileName.TabIndex = 7;
            // 
            // labelBackupFileName
            // 
            this.labelBackupFileName.AutoSize = true;
            this.labelBackupFileName.Location = new System.Drawing.Point(25, 337);
            this.labelBackupFileName.Name = "labelBackupFileName";
            this.labelBackupFileName.Size = new System.Drawing.Size(101, 12);
            this.labelBackupFileName.TabIndex = 6;
            this.labelBackupFileName.Text = "Backup File Name";
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.AllowUserToDeleteRows = false;
            this.dgvFile.AllowUserToResizeColumns = false;
            this.dgvFile.AllowUserToResizeRows = false;
            this.dgvFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFile.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.FileName});
            this.dgvFile.EnableHeadersVisualStyles = false;
            this.dgvFile.GridColor = System.Drawing.Color.Black;
            this.dgvFile.Location = new System.Drawing.Point(25, 56);
            this.dgvFile.MultiSelect = false;
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.RowHeadersVisible = false;
            this.dgvFile.RowTemplate.Height = 23;
            this.dgvFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFile.Size = new System.Drawing.Size(647, 254);
            this.dgvFile.TabIndex = 5;
            this.dgvFile.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFile_CellMouseDown);
            // 
            // Number
            // 
            this.Number.HeaderText = "Number";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileName
            // 
            this.FileName.FillWeight = 800F;
            this.FileName.HeaderText = "Name";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelUser
            // 
            this.panelUser.borderVisibleBottom = true;
            this.panelUser.Controls.Add(this.labelUser);
            this.panelUser.Controls.Add(this.btnOK);
            this.panelUser.Controls.Add(this.rdoAdmin);
            this.panelUser.Controls.Add(this.rdoUser);
            this.panelUser.Controls.Add(this.lblSystemPassword);
            this.panelUser.Controls.Add(this.textBoxSystemPassword);
            this.panelUser.isShowLabel = false;
            this.panelUser.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelUser.Location = new System.Drawing.Point(0, 447);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(271, 172);
            this.panelUser.TabIndex = 4;
            this.panelUser.Text = "Choose:User/Administator";
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(54, 18);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(155, 12);
            this.labelUser.TabIndex = 8;
            this.labelUser.Text = "Choose:User/Administrator";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(197, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(50, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.button_Click);
            // 
            // rdoAdmin
            // 
            this.rdoAdmin.AutoSize = true;
            this.rdoAdmin.Location = new System.Drawing.Point(126, 100);
            this.rdoAdmin.MaxRadius = 8;
            this.rdoAdmin.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoAdmin.MinRadius = 4;
            this.rdoAdmin.Name = "rdoAdmin";
            this.rdoAdmin.Size = new System.Drawing.Size(95, 22);
            this.rdoAdmin.TabIndex = 4;
            this.rdoAdmin.TabStop = true;
            this.rdoAdmin.Text = "Administator";
            this.rdoAdmin.UseVisualStyleBackColor = true;
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new System.Drawing.Point(38, 100);
            this.rdoUser.MaxRadius = 8;
            this.rdoUser.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoUser.MinRadius = 4;
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(47, 22);
            this.rdoUser.TabIndex = 4;
            this.rdoUser.TabStop = true;
            this.rdoUser.Text = "User";
            this.rdoUser.UseVisualStyleBackColor = true;
            // 
            // lblSystemPassword
            // 
            this.lblSystemPassword.AutoSize = true;
            this.lblSystemPassword.Location = new System.Drawing.Point(7, 55);
            this.lblSystemPassword.Name = "lblSystemPassword";
            this.lblSystemPassword.Size = new System.Drawing.Size(77, 12);
            this.lblSystemPassword.TabIndex = 1;
            this.lblSystemPassword.Text = "Sys Password";
            // 
            // textBoxSystemPassword
            // 
            this.textBoxSystemPassword.Location = new System.Drawing.Point(107, 51);
            this.textBoxSystemPassword.MaxLength = 6;
            this.textBoxSystemPassword.Name = "textBoxSystemPassword";
            this.textBoxSystemPassword.PasswordChar = '●';
            this.textBoxSystemPassword.Size = new System.Drawing.Size(84, 21);
            this.textBoxSystemPassword.TabIndex = 1;
            this.textBoxSystemPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxSystemPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxSystemPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // panelAutoKeyLock
            // 
            this.panelAutoKeyLock.borderVisibleBottom = true;
            this.panelAutoKeyLock.Controls.Add(this.labelAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.rdoDisableAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.rdoEnableAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.panelKeyLockPassword);
            this.panelAutoKeyLock.isShowLabel = false;
            this.panelAutoKeyLock.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelAutoKeyLock.Location = new System.Drawing.Point(0, 287);
            this.panelAutoKeyLock.Name = "panelAutoKeyLock";
            this.panelAutoKeyLock.Size = new System.Drawing.Size(271, 160);
            this.panelAutoKeyLock.TabIndex = 3;
            this.panelAutoKeyLock.Text = "Auto Key Lock";
            // 
            // labelAutoKeyLock
            // 
            this.labelAutoKeyLock.AutoSize = true;
            this.labelAutoKeyLock.Location = new System.Drawing.Point(73, 11);
            this.labelAutoKeyLock.Name = "labelAutoKeyLock";
            this.labelAutoKeyLock.Size = new System.Drawing.Size(83, 12);
            this.labelAutoKeyLock.TabIndex = 8;
            this.labelAutoKeyLock.Text = "Auto Key Lock";
            // 
            // rdoDisableAutoKeyLock
            // 
            this.rdoDisableAutoKeyLock.AutoSize = true;
            this.rdoDisableAutoKeyLock.Location = new System.Drawing.Point(126, 39);
            this.rdoDisableAutoKeyLock.MaxRadius = 8;
            this.rdoDisableAutoKeyLock.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoDisableAutoKeyLock.MinRadius = 4;
            this.rdoDisableAutoKeyLock.Name = "rdoDisableAutoKeyLock";
            this.rdoDisableAutoKeyLock.Size = new System.Drawing.Size(65, 22);
            this.rdoDisableAutoKeyLock.TabIndex = 4;
            this.rdoDisableAutoKeyLock.TabStop = true;
            this.rdoDisableAutoKeyLock.Text = "Disable";
            this.rdoDisableAutoKeyLock.UseVisualStyleBackColor = true;
            // 
            // rdoEnableAutoKeyLock
            // 
            this.rdoEnableAutoKeyLock.AutoSize = true;
            this.rdoEnableAutoKeyLock.Location = new System.Drawing.Point(38, 39);
            this.rdoEnableAutoKeyLock.MaxRadius = 8;
            this.rdoEnableAutoKeyLock.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoEnableAutoKeyLock.MinRadius = 4;
            this.rdoEnableAutoKeyLock.Name = "rdoEnableAutoKeyLock";
            this.rdoEnableAutoKeyLock.Size = new System.Drawing.Size(59, 22);
            this.rdoEnableAutoKeyLock.TabIndex = 4;
            this.rdoEnableAutoKeyLock.TabStop = true;
            this.rdoEnableAutoKeyLock.Text = "Enable";
            this.rdoEnableAutoKeyLock.UseVisualStyleBackColor = true;
            // 
            // panelKeyLockPassword
            // 
            this.panelKeyLockPassword.Controls.Add(this.btnConfirm);
            this.panelKeyLockPassword.Controls.Add(this.panelKeyLockPasswordLabel);
            this.panelKeyLockPassword.Controls.Add(this.textBoxKeyLockPassword);
            this.panelKeyLockPassword.Location = new System.Drawing.Point(20, 73);
            this.panelKeyLockPassword.Name = "panelKeyLockPassword";
            this.panelKeyLockPassword.Size = new System.Drawing.Size(196, 71);
            this.panelKeyLockPassword.TabIndex = 3;
            this.panelKeyLockPassword.Visible = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfirm.BackgroundImage")));
            this.btnConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Location = new System.Drawing.Point(106, 36);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(50, 23);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.button_Click);
            // 
            // panelKeyLockPasswordLabel
            // 
            this.panelKeyLockPasswordLabel.BackColor = System.Drawing.Color.Yellow;
            this.panelKeyLockPasswordLabel.Controls.Add(this.lblKeyboardPassword);
            this.panelKeyLockPasswordLabel.Location = new System.Drawing.Point(12, 6);
            this.panelKeyLockPasswordLabel.Name = "panelKeyLockPasswordLabel";
            this.panelKeyLockPasswordLabel.Size = new System.Drawing.Size(156, 26);
            this.panelKeyLockPasswordLabel.TabIndex = 3;
            // 
            // lblKeyboardPassword
            // 
            this.lblKeyboardPassword.AutoSize = true;
            this.lblKeyboardPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyboardPassword.Location = new System.Drawing.Point(4, 7);
            this.lblKeyboardPassword.Name = "lblKeyboardPassword";
            this.lblKeyboardPassword.Size = new System.Drawing.Size(149, 12);
            this.lblKeyboardPassword.TabIndex = 1;
            this.lblKeyboardPassword.Text = "Input Key Lock Password:";
            // 
            // textBoxKeyLockPassword
            // 
            this.textBoxKeyLockPassword.Location = new System.Drawing.Point(12, 38);
            this.textBoxKeyLockPassword.MaxLength = 4;
            this.textBoxKeyLockPassword.Name = "textBoxKeyLockPassword";
            this.textBoxKeyLockPassword.PasswordChar = '●';
            this.textBoxKeyLockPassword.Size = new System.Drawing.Size(83, 21);
            this.textBoxKeyLockPassword.TabIndex = 0;
            this.textBoxKeyLockPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxKeyLockPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxKeyLockPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lmVolMgt1
            // 
            this.lmVolMgt1.Location = new System.Drawing.Point(0, 0);
            this.lmVolMgt1.Margin = new System.Windows.Forms.Padding(0);
            this.lmVolMgt1.Name = "lmVolMgt1";
            this.lmVolMgt1.Size = new System.Drawing.Size(523, 287);
            this.lmVolMgt1.TabIndex = 0;
            // 
            // FormSystem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1280, 650);
            this.Controls.Add(this.panelModifySystemPassword);
            this.Controls.Add(this.panelDeviceID);
            this.Controls.Add(this.panelModifyKeyLockPassword);
            this.Controls.Add(this.panelIPAddress);
            this.Controls.Add(this.panelRemote);
            this.Controls.Add(this.panelDeviceModeManagement);
            this.Controls.Add(this.panelDataBackupManagement);
            this.Controls.Add(this.panelUser);
            this.Controls.Add(this.panelAutoKeyLock);
            this.Controls.Add(this.lmVolMgt1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSystem";
            this.Text = "FormSystem";
            this.Load += new System.EventHandler(this.FormSystem_Load);
            this.panelModifySystemPassword.ResumeLayout(false);
            this.panelModifySystemPassword.PerformLayout();
            this.panelDeviceID.ResumeLayout(false);
            this.panelDeviceID.PerformLayout();
            this.panelModifyKeyLockPassword.ResumeLayout(false);
            this.panelModifyKeyLockPassword.PerformLayout();
            this.panelIPAddress.ResumeLayout(false);
            this.panelIPAddress.PerformLayout();
            this.panelRemote.ResumeLayout(false);
            this.panelRemote.PerformLayout();
            this.panelDeviceModeManagement.ResumeLayout(false);
            this.panelDeviceModeManagement.PerformLayout();
            this.panelDataBackupManagement.ResumeLayout(false);
            this.panelDataBackupManagement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.panelAutoKeyLock.ResumeLayout(false);
            this.panelAutoKeyLock.PerformLayout();
            this.panelKeyLockPassword.ResumeLayout(false);
            this.panelKeyLockPassword.PerformLayout();
            this.panelKeyLockPasswordLabel.ResumeLayout(false);
            this.panelKeyLockPasswordLabel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private renbeRen.solvaTor.lmVolMgt lmVolMgt1;
        private System.Windows.Forms.TextBox textBoxConfirmKeyLockPassword;
        private System.Windows.Forms.TextBox textBoxNewKeyLockPassword;
        private System.Windows.Forms.TextBox textBoxOldKeyLockPassword;
        private System.Windows.Forms.Label lblConfirmNewPassword1;
        private System.Windows.Forms.Label lblNewPassword1;
        private System.Windows.Forms.Label lblOldPassword1;
        private System.Windows.Forms.Label lblSystemPassword;
        private System.Windows.Forms.TextBox textBoxSystemPassword;
        private System.Windows.Forms.Label lblModeName;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox comboBoxDeviceMode;
        private System.Windows.Forms.TextBox textBoxModeName;
        private System.Windows.Forms.Label lblKeyboardPassword;
        private System.Windows.Forms.TextBox textBoxKeyLockPassword;
        private System.Windows.Forms.Panel panelKeyLockPassword;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel panelKeyLockPasswordLabel;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.TextBox txtPort;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelAutoKeyLock;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelUser;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDataBackupManagement;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDeviceModeManagement;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelRemote;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelIPAddress;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDeviceID;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoDisableAutoKeyLock;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoEnableAutoKeyLock;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoOFF;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoON;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoAdmin;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoUser;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelModifySystemPassword;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelModifyKeyLockPassword;
        private System.Windows.Forms.TextBox textBoxConfirmSystemPassword;
        private System.Windows.Forms.TextBox textBoxOldSystemPassword;
        private System.Windows.Forms.Label lblConfirmNewPassword2;
        private System.Windows.Forms.TextBox textBoxNewSystemPassword;
        private System.Windows.Forms.Label lblNewPassword2;
        private System.Windows.Forms.Label lblOldPassword2;
        private System.Windows.Forms.Label labelCurrDeviceMode;
        private System.Windows.Forms.DataGridView dgvFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.Label labelBackupFileName;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.TextBox textBoxDeviceID;
        private renbeRen.solvaTor.Controls.lmBtn btnOK;
        private renbeRen.solvaTor.Controls.lmBtn btnConfirm;
        private System.Windows.Forms.Label labelModifySystemPassword;
        private System.Windows.Forms.Label labelDeviceID;
        private System.Windows.Forms.Label labelModifyKeyLockPassword;
        private System.Windows.Forms.Label labelTCPIPAddress;
        private System.Windows.Forms.Label labelRemote;
        private System.Windows.Forms.Label labelDeviceModeManagement;
        private System.Windows.Forms.Label labelDataBackupManagement;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.Label labelAutoKeyLock;
        private renbeRen.solvaTor.Controls.LoadButton btnCallMode;
        private renbeRen.solvaTor.Controls.SaveButton btnSaveMode;
        private renbeRen.solvaTor.Controls.LoadButton btnLoad;
        private renbeRen.solvaTor.Controls.SaveButton btnSave;
    }
}
