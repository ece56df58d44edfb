/*
 * Hosts an lmAUX7BandEQ form inside panel1, plus two output controls, a delay slider and a mute
 * toggle, all bound to one lmAUX; FormAUX1 and FormAUX2 pick aux1 or aux2 from lmModules. The
 * constructor creates the EQ form and binds both outputs. Load then embeds the EQ form, wires the
 * slider and mute, copies the lmAUX values into the controls and applies the language. Mute and
 * delay edits are written straight to the lmAUX. Mode and work-select changes are written to the
 * shared music module, and lmOutput11's level parameters are then refreshed.
 */
using System;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renleTec;
using norviNo;
using renbeRen.solvaTor.Controls;

namespace renbeRen
{
    public class FormAUX : Form
    {
        public lmAUX7BandEQ EQForm;
        private lmAUX _aux;
        /// <summary>
        /// This is the object returned by lmModules.GetInstance(), so workMode and workSelect
        /// written here reach every other user of that instance.
        /// </summary>
        private lmMusicModule _music = lmModules.GetInstance().music;

        private System.ComponentModel.IContainer components = null;
        private lmOutput1 lmOutput11;
        private lmOutput2 lmOutput21;
        private System.Windows.Forms.Panel panel1;
        private lmDelay lmDelay1;
        private ChkMute chkMute;
        private lmPanelWithLabel lmPanelWithLabel1;

        public FormAUX(lmEQPanel panel, lmAUX aux)
        {
            // Set before InitializeComponent; the designer code sets no form BackColor, so the
            // skin colour stays in effect.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;

            InitializeComponent();
            _aux = aux;
            // The EQ form shares the same panel and lmAUX; its work-select changes arrive at
            // WorkSelectChanged, which refreshes lmOutput11.
            EQForm = new lmAUX7BandEQ(panel, aux);
            EQForm.RegisterWorkSelectChangedHandler(WorkSelectChanged);
            lmOutput11.BindingOutputBase(aux);
            lmOutput21.BindingOutputBase(aux);
        }

        private void FormAUX_Load(object sender, EventArgs e)
        {
            //加载EQ控制模块
            EQForm.FormBorderStyle = FormBorderStyle.None;
            // A Form must have TopLevel false before it can be added to another control's Controls
            // collection.
            EQForm.TopLevel = false;
            EQForm.Dock = DockStyle.Fill;
            panel1.Controls.Add(EQForm);
            EQForm.Show();

            lmDelay1.lmSliderTime1.RegisterValueChanged(SliderValueChanged);
            chkMute.CheckedChanged += checkBox_CheckedChanged;
            // The slider and mute handlers are attached before the controls are loaded from the
            // lmAUX.
            InitUIFormData();
            LoadLanguage();
        }

        void OptionChanged(object sender, EventArgs e)
        {
            // Manual and Auto set workMode, Sing and Disco set workSelect, and any other option
            // changes nothing but still refreshes the level parameters.
            EQOptionEventArgs arg = e as EQOptionEventArgs;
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
                default:
                    break;
            }
            lmOutput11.UpdateLevelParams();   
        }

        public void EQModeChanged(object sender, EventArgs e)
        {
            // Maps EQModeOptionEventArgs the same way OptionChanged maps EQOptionEventArgs.
            EQModeOptionEventArgs arg = e as EQModeOptionEventArgs;
            switch (arg.option)
            {
                case EQModeOption.Manual:
                    _music.workMode = lmWorkMode.Manual;
                    break;
                case EQModeOption.Auto:
                    _music.workMode = lmWorkMode.Auto;
                    break;
                case EQModeOption.Sing:
                    _music.workSelect = lmWorkSelect.Sing;
                    break;
                case EQModeOption.Disco:
                    _music.workSelect = lmWorkSelect.Disco;
                    break;
                default:
                    break;
            }
            lmOutput11.UpdateLevelParams();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            //mute
            if (object.Equals(sender, chkMute))
            {
                _aux.mute = chkMute.Checked;
            }
        }

        //时间滑块值改变
        private void SliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs arg = e as lmSliderValueEventArgs;
            //延时
            if (object.Equals(sender, lmDelay1.lmSliderTime1))
            {
                // The slider value is stored as the delay unchanged, and UpdateAUXUI writes it
                // back as the slider's currIndex, so both use the same units.
                _aux.delay = arg._value;
            }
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

        public void InitUIFormData()
        {
            EQForm.InitUIFormData();
            lmOutput11.InitUIFormData();
            lmOutput21.InitUIFormData();
            UpdateAUXUI();
        }

        private void UpdateAUXUI()
        {
            // Copies the lmAUX values into the controls, the reverse of what the mute and slider
            // handlers do.
            lmDelay1.lmSliderTime1.currIndex = _aux.delay;
            chkMute.isMute = _aux.mute;
        }


        void WorkSelectChanged(object sender, EventArgs e)
        {
            lmOutput11.UpdateLevelParams();
        }

        public void UpdateWorkStatus()
        {
            lmOutput11.UpdateLevelParams();
            // Reloads the EQ form's values after a work-status change made outside this form.
            EQForm.InitUIFormData();   
        }

        public void RegisterFilterChangedHandler(lmEQPanel panel)
        {
            // lmOutput21 is bound to the panel and subscribed to its filter changes;
            // activeFilterIndex below reads from the same control.
            lmOutput21.BindingEQPanel(panel);
            panel.RegisterFilterChangeEventHandler(lmOutput21.FilterChanged);
        }

        public void LoadLanguage()
        {
            string info = "";
            // The EQ form is a separate Form, so it is translated separately; each failure shows
            // its own message box and does not stop the other load.
            if (!lmMultiLanguage.LoadLanguage(this, out info))
                MessageBox.Show(info + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Hand);
            if (!lmMultiLanguage.LoadLanguage(EQForm, out info))
                MessageBox.Show(info + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public int activeFilterIndex
        {
            get { return lmOutput21.activeFilterIndex; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAUX));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lmDelay1 = new renbeRen.solvaTor.lmDelay();
            this.lmOutput21 = new renbeRen.solvaTor.lmOutput2();
            this.lmOutput11 = new renbeRen.solvaTor.lmOutput1();
            this.chkMute = new renbeRen.solvaTor.Controls.ChkMute();
            this.lmPanelWithLabel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 276);
            this.panel1.TabIndex = 2;
            // 
            // lmDelay1
            // 
            this.lmDelay1.BackColor = System.Drawing.Color.White;
            this.lmDelay1.Location = new System.Drawing.Point(901, 181);
            this.lmDelay1.Name = "lmDelay1";
            this.lmDelay1.Size = new System.Drawing.Size(323, 22);
            this.lmDelay1.TabIndex = 3;
            // 
            // lmOutput21
            // 
            this.lmOutput21.BackColor = System.Drawing.Color.White;
            this.lmOutput21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lmOutput21.Location = new System.Drawing.Point(881, 0);
            this.lmOutput21.Name = "lmOutput21";
            this.lmOutput21.Size = new System.Drawing.Size(379, 265);
            this.lmOutput21.TabIndex = 1;
            // 
            // lmOutput11
            // 
            this.lmOutput11.BackColor = System.Drawing.Color.White;
            this.lmOutput11.Location = new System.Drawing.Point(570, 0);
            this.lmOutput11.Name = "lmOutput11";
            this.lmOutput11.Size = new System.Drawing.Size(308, 265);
            this.lmOutput11.TabIndex = 0;
            // 
            // chkMute
            // 
            this.chkMute.BackColor = System.Drawing.Color.Transparent;
            this.chkMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMute.BackgroundImage")));
            this.chkMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkMute.Checked = false;
            this.chkMute.FlatAppearance.BorderSize = 0;
            this.chkMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMute.isMute = false;
            this.chkMute.Location = new System.Drawing.Point(1029, 212);
            this.chkMute.Name = "chkMute";
            this.chkMute.Size = new System.Drawing.Size(75, 25);
            this.chkMute.TabIndex = 26;
            this.chkMute.Text = "Mute";
            this.chkMute.UseVisualStyleBackColor = false;
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.borderVisibleRight = true;
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(568, 0);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(2, 266);
            this.lmPanelWithLabel1.TabIndex = 30;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // FormAUX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 260);
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Controls.Add(this.chkMute);
            this.Controls.Add(this.lmDelay1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lmOutput21);
            this.Controls.Add(this.lmOutput11);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAUX";
            this.Text = "FormAUX";
            this.Load += new System.EventHandler(this.FormAUX_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Binds the form to aux1 from lmModules.
    /// </summary>
    public class FormAUX1 : FormAUX
    {
        public FormAUX1(lmEQPanel panel) : base(panel, lmModules.GetInstance().aux1)
        {
        }
    }    

    public class FormAUX2 : FormAUX
    {
        /// <summary>
        /// Binds the form to aux2 from lmModules.
        /// </summary>
        public FormAUX2(lmEQPanel panel)
            : base(panel, lmModules.GetInstance().aux2)
        {
        }
    }
}
