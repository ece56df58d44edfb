/*
 * Gives lmBtn the shared normal image and a save-specific pressed image by overriding its two
 * image properties; nothing else changes.
 */
using System.Windows.Forms;
using renbeRen.Properties;
using System.Drawing;

namespace renbeRen.solvaTor.Controls {
    public class SaveButton : lmBtn {
        protected override Image NormalImage {
            get {
                return Resources.btn_sys_normal;
            }
        }

        protected override Image PressedImage {
            get {
                return Resources.save_back;
            }
        }
    }
}
