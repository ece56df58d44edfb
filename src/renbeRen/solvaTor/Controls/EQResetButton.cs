/*
 * Makes a flat, borderless reset button whose background image tracks its state. The Enabled
 * property chooses the normal or disabled image, a held mouse button shows the pressed image, and
 * release or leaving the button brings back the normal one.
 */
using System;
using System.Windows.Forms;
using renbeRen.Properties;
using System.Drawing;
using System.ComponentModel;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 区域下的Reset按钮
    /// </summary>
    public class EQResetButton : Button {
        public EQResetButton() {
            InitializeComponent();
            Init();
        }

        private void Init() {
            BackColor = Color.Transparent;
            //填充
            BackgroundImageLayout = ImageLayout.Stretch;

            //不显示边框
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat;

            // Goes through the new Enabled property, so the normal image is already set at
            // construction.
            Enabled = true;
        }

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
        }

        [DefaultValue(true)]
        public new bool Enabled {
            get {
                return base.Enabled; 
            }
            set {
                base.Enabled = value;
                // Reads back base.Enabled, which is also false while a parent is disabled, so
                // setting true under a disabled parent shows the disabled image.
                if (base.Enabled) {
                    BackgroundImage = Resources.eq_btn_normal_back;
                }
                else {
                    BackgroundImage = Resources.eq_btn_disabled_back;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            BackgroundImage = Resources.eq_btn_pressed_back;
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            BackgroundImage = Resources.eq_btn_normal_back;
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            BackgroundImage = Resources.eq_btn_normal_back;
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// components is created but nothing is added to it, so Dispose has nothing of its own to
        /// release.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

    }
}
