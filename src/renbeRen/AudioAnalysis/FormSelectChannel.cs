/*
 * Modal chooser that asks the user to pick the left or right audio channel and returns the choice
 * as a SelectChannel. On load it localizes the texts and colors the two channel buttons. It also
 * starts a one-second timer that counts the Cancel caption down from 10 and closes the dialog at
 * zero. Moving the mouse onto the panel stops that countdown. The Left Ch and Right Ch buttons are
 * the only way to get a result other than None.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using renleTec;
using renbeRen.solvaTor;

namespace renbeRen.AudioAnalysis {
    public class FormSelectChannel : Form {
        //-------------------  Control --------------------
        private Control owner_control;
        private System.ComponentModel.IContainer components;
        private lmButton btnRightCh;
        private lmButton btnLeftCh;
        private lmButton btnCancel;
        private Timer timer;
        private Panel panel1;

        //-------------------  Data  ----------------------
        private SelectChannel curr_ch = SelectChannel.None;
        private String cancel_text = String.Empty;
        private int count_down = 10;

        public FormSelectChannel( Control owner ) {
            owner_control = owner;
            InitializeComponent();
        }

        private void FormSelectChannel_Load( object sender, EventArgs e ) {
            LoadLanguage();
            // Captured after LoadLanguage so the countdown suffix is appended to the localized
            // caption, e.g. "Cancel  (10 s)".
            cancel_text = btnCancel.Text;
            UpdateCountDown();
            timer.Start();

            btnLeftCh.ForeColor = Display.leftChColor;
            btnRightCh.ForeColor = Display.rightChColor;
        }

        private void LoadLanguage() {
            String info;
            if( lmMultiLanguage.LoadLanguage( this, out info ) == false ) {
                MessageBox.Show( info + Environment.NewLine + lmResource.GetInstance()._strDict[ "LoadLanguageFailed" ],
                                lmResource.GetInstance()._strDict[ "LoadLanguage" ],
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error );
            }
        }

        private void btn_Click( object sender, EventArgs e ) {
            // The Cancel button shares this handler; it matches neither branch, so the result
            // stays None and the form just closes.
            if( sender.Equals( btnLeftCh ) ) {
                curr_ch = SelectChannel.LeftCh;
            }
            else if( sender.Equals( btnRightCh ) ) {
                curr_ch = SelectChannel.RightCh;
            }
            this.Close();
        }

        /// <summary>
        /// Hides Form.ShowDialog: it blocks until the form closes, then returns whatever choice was
        /// stored.
        /// </summary>
        public SelectChannel ShowDialog() {
            base.ShowDialog();
            return curr_ch;
        }

        private void timer_Tick( object sender, EventArgs e ) {
            // Decrement first: starting from 10 the caption shows 9 down to 1 on later ticks, and
            // the tenth tick, about 10 s after load, closes the form.
            count_down--;
            if( count_down > 0 ) {
                UpdateCountDown();
            }
            else {
                this.Close();
            }
        }

        private void UpdateCountDown() {
            btnCancel.Text = String.Format( "{0}  ({1} s)", cancel_text, count_down );
        }

        //----------------------------------------------------
        private void panel_MouseEnter( object sender, EventArgs e ) {
            timer.Stop();
            // Restores the caption without the seconds suffix, since the countdown will not
            // resume.
            btnCancel.Text = cancel_text;
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnRightCh = new lmButton();
            this.btnLeftCh = new lmButton();
            this.btnCancel = new lmButton();
            this.timer = new Timer( this.components );
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRightCh
            // 
            this.btnRightCh.CornerRadius = 3;
            this.btnRightCh.Font = new Font( "宋体", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ( (byte)( 134 ) ) );
            this.btnRightCh.Image = null;
            this.btnRightCh.Location = new Point( 194, 21 );
            this.btnRightCh.Name = "btnRightCh";
            this.btnRightCh.Size = new Size( 156, 32 );
            this.btnRightCh.TabIndex = 15;
            this.btnRightCh.Text = "Right Ch";
            this.btnRightCh.UseVisualStyleBackColor = true;
            this.btnRightCh.Click += new EventHandler( this.btn_Click );
            // 
            // btnLeftCh
            // 
            this.btnLeftCh.CornerRadius = 3;
            this.btnLeftCh.Font = new Font( "宋体", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ( (byte)( 134 ) ) );
            this.btnLeftCh.Image = null;
            this.btnLeftCh.Location = new Point( 22, 21 );
            this.btnLeftCh.Name = "btnLeftCh";
            this.btnLeftCh.Size = new Size( 156, 32 );
            this.btnLeftCh.TabIndex = 16;
            this.btnLeftCh.Text = "Left Ch";
            this.btnLeftCh.UseVisualStyleBackColor = true;
            this.btnLeftCh.Click += new EventHandler( this.btn_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.CornerRadius = 3;
            this.btnCancel.Font = new Font( "宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ( (byte)( 134 ) ) );
            this.btnCancel.Image = null;
            this.btnCancel.Location = new Point( 236, 70 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size( 114, 26 );
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler( this.btn_Click );
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler( this.timer_Tick );
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.btnCancel );
            this.panel1.Controls.Add( this.btnRightCh );
            this.panel1.Controls.Add( this.btnLeftCh );
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point( 0, 0 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size( 371, 118 );
            this.panel1.TabIndex = 17;
            this.panel1.MouseEnter += new EventHandler( this.panel_MouseEnter );
            // 
            // FormSelectChannel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size( 371, 118 );
            this.Controls.Add( this.panel1 );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectChannel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Please select one channel";
            this.TopMost = true;
            this.Load += new EventHandler( this.FormSelectChannel_Load );
            this.panel1.ResumeLayout( false );
            this.ResumeLayout( false );
        }
    }
}
