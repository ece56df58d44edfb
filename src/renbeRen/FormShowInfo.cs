using System;
using System.Windows.Forms;

using renleTec;
using norviNo;
using lmComm;
using renbeRen.solvaTor;

namespace renbeRen
{
    /// <summary>
    /// FormShowInfo
    /// </summary>
    public partial class FormShowInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormShowInfo"/> class.
        /// </summary>
        public FormShowInfo()
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;

            this.InitializeComponent();

            this.Init();
        }

        /// <summary>
        /// Init.
        /// </summary>
        private void Init()
        {
            this.textBox.Clear();

            this.btnConfirm.Visible = false;
        }

        /// <summary>
        /// Shows the confirm button.
        /// </summary>
        public void ShowConfirmBtn()
        {
            this.btnConfirm.Visible = true;
        }

        /// <summary>
        /// Shows the info.
        /// </summary>
        public void ShowInfo()
        {
            this.Init();

            this.Visible = true;
        }

        /// <summary>
        /// Handles the Click event of the btnConfirm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Init();

            this.Hide();
        }

        /// <summary>
        /// Appends the info.
        /// </summary>
        /// <param name="info">The info.</param>
        public void AppendInfo(string info)
        {
            this.textBox.AppendText(info + System.Environment.NewLine);
        }

        /// <summary>
        /// Sets the current process.
        /// </summary>
        /// <value>The <see cref="lmCommProcess"/> instance containing 
        /// the current process.</value>
        public lmCommProcess currProcess
        {
            set
            {
                switch (value)
                {
                    case lmCommProcess.Connect:
                        this.Text = lmResource.GetInstance()._strDict["ConnectStatus"];
                        break;
                    case lmCommProcess.CallDeviceMode:
                        this.Text = lmResource.GetInstance()._strDict["LoadDeviceMode"];                       
                        break;
                    case lmCommProcess.DownloadData:
                        this.Text = lmResource.GetInstance()._strDict["DownloadData"];                       
                        break;
                }
            }
        }
    }
}
