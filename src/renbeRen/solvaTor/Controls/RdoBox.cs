using System;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// A radio button: with autoCheck a click checks it; checking it silently unchecks the other RdoBoxes
    /// of its parent.
    /// </summary>
    public class RdoBox : BtnBase {
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            if (this.autoCheck && !this.Checked) {
                this.Checked = true;
            }
        }

        protected override void UnCheckOthers() {
            if (this.Parent != null) {
                foreach (Control control in this.Parent.Controls) {
                    RdoBox rdo = control as RdoBox;
                    if (rdo != null && rdo != this && rdo._checked) {
                        rdo._checked = false;
                        rdo.Invalidate();
                    }
                }
            }
        }
    }
}
