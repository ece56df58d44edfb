/*
 * Lets the user pick one of three EQ types for a bound lmEQ.lmEQ object through three stacked
 * image buttons. A click maps the button to Peaking, LowShelf or HighShelf and writes that type
 * through the type property into the bound object. It then redraws the buttons so only the
 * matching one shows its checked image, and raises the registered change handler only if the type
 * actually changed. Until BindingEQ is called the type reads as Peaking and writes are dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmEQ;

namespace renbeRen.solvaTor
{
    public class lmEQTypeSelect : UserControl
    {
        private static Color selectedColor = Color.LightGreen;
        private static Color normalColor = Color.LightGray;
          
        /// <summary>
        /// Shared with the caller: the type property reads and writes this object's type directly,
        /// so the control keeps no copy of the type.
        /// </summary>
        private lmEQ.lmEQ _eq = null;
        /// <summary>
        /// Multicast delegate raised with this control as sender and EventArgs.Empty, so listeners
        /// read the type property to learn the new value.
        /// </summary>
        private EventHandler EQTypeChangedHandler;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonP;
        private System.Windows.Forms.Button buttonLS;
        private System.Windows.Forms.Button buttonHS;

        public lmEQTypeSelect()
        {
            InitializeComponent();
        }

        private void lmEQTypeSelect_Load(object sender, EventArgs e)
        {
            buttonP.Click += new System.EventHandler(this.button_Click);
            buttonLS.Click += new System.EventHandler(this.button_Click);
            buttonHS.Click += new System.EventHandler(this.button_Click);

            buttonP.MouseEnter += new EventHandler(this.button_MouseEnter);
            buttonLS.MouseEnter += new EventHandler(this.button_MouseEnter);
            buttonHS.MouseEnter += new EventHandler(this.button_MouseEnter);

            buttonP.MouseLeave += new EventHandler(this.button_MouseLeave);
            buttonLS.MouseLeave += new EventHandler(this.button_MouseLeave);
            buttonHS.MouseLeave += new EventHandler(this.button_MouseLeave);

            buttonP.MouseMove += new MouseEventHandler(this.button_MouseMove);
            buttonLS.MouseMove += new MouseEventHandler(this.button_MouseMove);
            buttonHS.MouseMove += new MouseEventHandler(this.button_MouseMove);

            buttonP.MouseDown += new MouseEventHandler(this.button_MouseDown);
            buttonLS.MouseDown += new MouseEventHandler(this.button_MouseDown);
            buttonHS.MouseDown += new MouseEventHandler(this.button_MouseDown);
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void button_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void button_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// UpdateBtnBackColor reads _eq.type without a null check, so eq must not be null here.
        /// </summary>
        public void BindingEQ(lmEQ.lmEQ eq)
        {
            _eq = eq;
            UpdateBtnBackColor();
        }

        public void RegisterEQTypeChangedHandler(EventHandler handler)
        {
            this.EQTypeChangedHandler += handler;
        }

        /// <summary>
        /// The same delegate is attached to all three buttons, so it fires whichever button takes
        /// focus; RemoveGotFocusHandler detaches it only when given that same delegate.
        /// </summary>
        public void RegisterGotFocusHandler(EventHandler handler)
        {
            buttonP.GotFocus += handler;
            buttonLS.GotFocus += handler;
            buttonHS.GotFocus += handler;
        }
        public void RemoveGotFocusHandler(EventHandler handler)
        {
            buttonP.GotFocus -= handler;
            buttonLS.GotFocus -= handler;
            buttonHS.GotFocus -= handler;
        }
        private void button_Click(object sender, EventArgs e)
        {
            // Peaking is both the default and the result for buttonP, so a sender matching none of
            // the three buttons also ends up as Peaking.
            lmEQType a_type = lmEQType.Peaking;
            if (Object.Equals(sender, buttonP))
            {
                a_type = lmEQType.Peaking;
            }
            else if (Object.Equals(sender, buttonLS))
            {
                a_type = lmEQType.LowShelf;
            }
            else if (Object.Equals(sender, buttonHS))
            {
                a_type = lmEQType.HighShelf;
            }

            // Comparing old and new values keeps the event quiet on repeated clicks. Example: with
            // no object bound, old is Peaking, the setter does nothing and the getter still
            // returns Peaking, so clicking buttonHS raises no event.
            lmEQType oldValue = type;
            type = a_type;
            if (oldValue != type && EQTypeChangedHandler != null)
            {
                EQTypeChangedHandler.Invoke(this, EventArgs.Empty);

            }

        }

        public lmEQType type
        {
            get
            {
                if (_eq != null)
                    return _eq.type;
                return lmEQType.Peaking;
            }
            set
            {
                if (_eq != null)
                {
                    _eq.type = value;
                    UpdateBtnBackColor();
                }
            }
        }

        /// <summary>
        /// Sets exactly one checked image for the matching type; a type other than the three listed
        /// leaves every image as it was.
        /// </summary>
        private void UpdateBtnBackColor()
        {
            if (_eq.type == lmEQType.Peaking)
            {
                buttonP.BackgroundImage = Properties.Resources.PeakChecked;
                buttonLS.BackgroundImage = Properties.Resources.LowShelfUnchecked;
                buttonHS.BackgroundImage = Properties.Resources.HighShelfUnchecked;

            }
            else if (_eq.type == lmEQType.LowShelf)
            {
                buttonP.BackgroundImage = Properties.Resources.PeakUnchecked;
                buttonLS.BackgroundImage = Properties.Resources.LowShelfChecked;
                buttonHS.BackgroundImage = Properties.Resources.HighShelfUnchecked;
            }
            else if (_eq.type == lmEQType.HighShelf)
            {
                buttonP.BackgroundImage = Properties.Resources.PeakUnchecked;
                buttonLS.BackgroundImage = Properties.Resources.LowShelfUnchecked;
                buttonHS.BackgroundImage = Properties.Resources.HighShelfChecked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons start with unchecked images, each 21x17 at y = 0, 20 and 40 inside the 21x57
        /// control; the Load event wired here is what attaches the click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonHS = new System.Windows.Forms.Button();
            this.buttonLS = new System.Windows.Forms.Button();
            this.buttonP = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonHS
            // 
            this.buttonHS.BackColor = System.Drawing.Color.Transparent;
            this.buttonHS.BackgroundImage = Properties.Resources.HighShelfUnchecked;
            this.buttonHS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonHS.FlatAppearance.BorderSize = 0;
            this.buttonHS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonHS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonHS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHS.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHS.Location = new System.Drawing.Point(0, 40);
            this.buttonHS.Margin = new System.Windows.Forms.Padding(0);
            this.buttonHS.Name = "buttonHS";
            this.buttonHS.Size = new System.Drawing.Size(21, 17);
            this.buttonHS.TabIndex = 15;
            this.buttonHS.UseVisualStyleBackColor = false;
            // 
            // buttonLS
            // 
            this.buttonLS.BackColor = System.Drawing.Color.Transparent;
            this.buttonLS.BackgroundImage = Properties.Resources.LowShelfUnchecked;
            this.buttonLS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonLS.FlatAppearance.BorderSize = 0;
            this.buttonLS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonLS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLS.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLS.Location = new System.Drawing.Point(0, 20);
            this.buttonLS.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLS.Name = "buttonLS";
            this.buttonLS.Size = new System.Drawing.Size(21, 17);
            this.buttonLS.TabIndex = 15;
            this.buttonLS.UseVisualStyleBackColor = false;
            // 
            // buttonP
            // 
            this.buttonP.BackColor = System.Drawing.Color.Transparent;
            this.buttonP.BackgroundImage = Properties.Resources.PeakUnchecked;
            this.buttonP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonP.FlatAppearance.BorderSize = 0;
            this.buttonP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonP.Location = new System.Drawing.Point(0, 0);
            this.buttonP.Margin = new System.Windows.Forms.Padding(0);
            this.buttonP.Name = "buttonP";
            this.buttonP.Size = new System.Drawing.Size(21, 17);
            this.buttonP.TabIndex = 15;
            this.buttonP.UseVisualStyleBackColor = false;
            // 
            // lmEQTypeSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonHS);
            this.Controls.Add(this.buttonLS);
            this.Controls.Add(this.buttonP);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "lmEQTypeSelect";
            this.Size = new System.Drawing.Size(21, 57);
            this.Load += new System.EventHandler(this.lmEQTypeSelect_Load);
            this.ResumeLayout(false);
        }
    }
}
