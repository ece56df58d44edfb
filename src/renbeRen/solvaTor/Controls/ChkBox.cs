using System;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// A check button: with autoCheck a click flips Checked.
    /// </summary>
    public class ChkBox : BtnBase {
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            if (this.autoCheck) {
                this.Checked = !this.Checked;
            }
        }
    }
}
