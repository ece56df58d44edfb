/*
 * The image buttons of the EQ option strip. EQPassButton is an lmChk with the EQ Pass art that a
 * click leaves as it is, because its owner flips Checked in its own Click handler; isPass is the
 * same state as Checked. EQAuto, EQManual, EQSing and EQDisco are lmRdo radios that only swap art.
 */
using System;
using System.Drawing;
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// Channel kinds of the EQ channel radios (EQChRdo).
    /// </summary>
    public enum EQChType {
        EQLeftCh,
        EQRightCh,
        EQLeftRightCh
    }

    /// <summary>
    /// EQ Pass 按钮
    /// </summary>
    public class EQPassButton : lmChk {

        protected override void OnClick(EventArgs e) {
            // lmChk flips the state on a click; flipping it first leaves it as it was.
            Checked = !Checked;
            base.OnClick(e);
        }

        public bool isPass {
            get { return Checked; }
            set { Checked = value; }
        }

        public override Image CheckedImage {
            get { return Resources.EQPassChecked; }
        }
        public override Image UnCheckedImage {
            get { return Resources.EQPassUnchecked; }
        }
        public override Image DisabledImage {
            get { return Resources.EQPassDisabled; }
        }
    }

    public class EQAuto : lmRdo {
        public override Image CheckedImage {
            get { return Resources.EQAutoChecked; }
        }
        public override Image UnCheckedImage {
            get { return Resources.EQAutoUnchecked; }
        }
    }

    public class EQManual : lmRdo {
        public override Image CheckedImage {
            get { return Resources.EQManualChecked; }
        }
        public override Image UnCheckedImage {
            get { return Resources.EQManualUnchecked; }
        }
    }

    public class EQSing : lmRdo {
        public override Image CheckedImage {
            get { return Resources.EQSingChecked; }
        }
        public override Image UnCheckedImage {
            get { return Resources.EQSingUnchecked; }
        }
        public override Image DisabledImage {
            get { return Resources.EQSingDisabled; }
        }
    }

    public class EQDisco : lmRdo {
        public override Image CheckedImage {
            get { return Resources.EQDiscoChecked; }
        }
        public override Image UnCheckedImage {
            get { return Resources.EQDiscoUnchecked; }
        }
        public override Image DisabledImage {
            get { return Resources.EQDiscoDisabled; }
        }
    }
}
