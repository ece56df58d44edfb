/*
 * Changes the keyboard-lock password (4 digits) or the system-authority password (6 digits) of the
 * system module. OK checks the old password against the stored one, then the length of the new
 * one, that both new entries match and that the new one is all digits, and after a last question
 * writes it through the module's setter, which sends it to the device. Each failed check shows its
 * message and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using lmComm;
using norviNo;
using renleTec;

namespace renbeRen
{
    /// <summary>
    /// Selects which stored password the dialog changes and the length it requires: 4 for the
    /// keyboard lock, 6 for system authority.
    /// </summary>
    public enum PasswordType
    {
        KeyboardLock,
        SystemAuthority
    }

    public class FormModifyPassword : Form
    {
        private PasswordType _type;
        /// <summary>
        /// Used as MaxLength for all three boxes, so entries cannot be longer. A shorter entry is
        /// still possible and is rejected in btnOK_Click.
        /// </summary>
        private int _length;
        private lmSystemModule system = lmModules.GetInstance().system;
        private lmResource resource = lmResource.GetInstance();

        public FormModifyPassword(PasswordType type)
        {
            InitializeComponent();
            _type = type;
            _length = type == PasswordType.KeyboardLock
                ? lmSystemModule.KeyLockPasswordLength
                : lmSystemModule.SystemAuthorityPasswordLength;
            textBoxOld.MaxLength = _length;
            textBoxNew.MaxLength = _length;
            textBoxConfirm.MaxLength = _length;
            this.Text = string.Format(resource._strDict[lmResource.ModifyPassword],
                resource._strDict[type == PasswordType.KeyboardLock ? lmResource.KeyboardLock : lmResource.SystemAuth]);
        }

        /// <summary>
        /// Read from the module on each access rather than cached, so the check compares against
        /// whatever is stored at that moment.
        /// </summary>
        private byte[] currentPassword
        {
            get { return _type == PasswordType.KeyboardLock ? system.keyboardLockPassword : system.systemAuthorityPassword; }
        }

        private void ShowTip(string text)
        {
            MessageBox.Show(text, resource._strDict[lmResource.Tip], MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string newPassword = textBoxNew.Text;
            // The old entry goes through the same lmPassword2Binary conversion used to store a new
            // password, so the comparison is made in stored byte form. The checks run in order,
            // and the first one that fails focuses its box and returns.
            if (!norviNo.lmUtility.BinaryIsEqual(lmCommProtocol.lmPassword2Binary(textBoxOld.Text), currentPassword))
            {
                ShowTip(resource._strDict[lmResource.OldPasswordIncorrect]);
                textBoxOld.Focus();
                return;
            }
            if (newPassword.Length != _length)
            {
                // Formatted with _length, so the message carries 4 or 6 according to the password
                // type.
                ShowTip(string.Format(resource._strDict[lmResource.PasswordLengthShouldBe6], _length));
                textBoxNew.Focus();
                return;
            }
            if (newPassword != textBoxConfirm.Text)
            {
                ShowTip(resource._strDict[lmResource.PasswordsIsInconsistent]);
                textBoxConfirm.Focus();
                return;
            }
            // Only the characters '0' to '9' pass. For example, "12a4" is rejected at 'a'.
            foreach (char c in newPassword)
            {
                if (c < '0' || c > '9')
                {
                    ShowTip(resource._strDict[lmResource.NewPasswordsIsInvalid]);
                    textBoxNew.Focus();
                    return;
                }
            }
            // Answering No keeps the dialog open with its entries, and nothing is written.
            if (DialogResult.Yes != MessageBox.Show(resource._strDict[lmResource.IsChangePassword], resource._strDict[lmResource.Ask], MessageBoxButtons.YesNo))
            {
                return;
            }
            // The setter chosen by type receives the converted bytes.
            byte[] password = lmCommProtocol.lmPassword2Binary(newPassword);
            if (_type == PasswordType.KeyboardLock)
                system.keyboardLockPassword = password;
            else
                system.systemAuthorityPassword = password;
            // ShowDialog returns OK only on this path. Cancel and the close button end without a
            // change.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton make Enter run the OK checks and Esc cancel. PasswordChar
        /// masks all three boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelOld = new System.Windows.Forms.Label();
            this.labelNew = new System.Windows.Forms.Label();
            this.labelConfirm = new System.Windows.Forms.Label();
            this.textBoxOld = new System.Windows.Forms.TextBox();
            this.textBoxNew = new System.Windows.Forms.TextBox();
            this.textBoxConfirm = new System.Windows.Forms.TextBox();
            this.btnOK = new renbeRen.solvaTor.Controls.lmButton();
            this.btnCancel = new renbeRen.solvaTor.Controls.lmButton();
            this.SuspendLayout();
            // 
            // labelOld
            // 
            this.labelOld.AutoSize = true;
            this.labelOld.Location = new System.Drawing.Point(20, 23);
            this.labelOld.Name = "labelOld";
            this.labelOld.Size = new System.Drawing.Size(77, 12);
            this.labelOld.TabIndex = 0;
            this.labelOld.Text = "Old Password";
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.Location = new System.Drawing.Point(20, 58);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(77, 12);
            this.labelNew.TabIndex = 2;
            this.labelNew.Text = "New Password";
            // 
            // labelConfirm
            // 
            this.labelConfirm.AutoSize = true;
            this.labelConfirm.Location = new System.Drawing.Point(20, 93);
            this.labelConfirm.Name = "labelConfirm";
            this.labelConfirm.Size = new System.Drawing.Size(101, 12);
            this.labelConfirm.TabIndex = 4;
            this.labelConfirm.Text = "Confirm Password";
            // 
            // textBoxOld
            // 
            this.textBoxOld.Location = new System.Drawing.Point(140, 20);
            this.textBoxOld.Name = "textBoxOld";
            this.textBoxOld.PasswordChar = '*';
            this.textBoxOld.Size = new System.Drawing.Size(120, 21);
            this.textBoxOld.TabIndex = 1;
            // 
            // textBoxNew
            // 
            this.textBoxNew.Location = new System.Drawing.Point(140, 55);
            this.textBoxNew.Name = "textBoxNew";
            this.textBoxNew.PasswordChar = '*';
            this.textBoxNew.Size = new System.Drawing.Size(120, 21);
            this.textBoxNew.TabIndex = 3;
            // 
            // textBoxConfirm
            // 
            this.textBoxConfirm.Location = new System.Drawing.Point(140, 90);
            this.textBoxConfirm.Name = "textBoxConfirm";
            this.textBoxConfirm.PasswordChar = '*';
            this.textBoxConfirm.Size = new System.Drawing.Size(120, 21);
            this.textBoxConfirm.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(60, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormModifyPassword
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 175);
            this.Controls.Add(this.labelOld);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.labelConfirm);
            this.Controls.Add(this.textBoxOld);
            this.Controls.Add(this.textBoxNew);
            this.Controls.Add(this.textBoxConfirm);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelOld;
        private System.Windows.Forms.Label labelNew;
        private System.Windows.Forms.Label labelConfirm;
        private System.Windows.Forms.TextBox textBoxOld;
        private System.Windows.Forms.TextBox textBoxNew;
        private System.Windows.Forms.TextBox textBoxConfirm;
        private renbeRen.solvaTor.Controls.lmButton btnOK;
        private renbeRen.solvaTor.Controls.lmButton btnCancel;
        #endregion
    }
}
