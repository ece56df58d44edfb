/*
 * Gives lmBtn the shared normal image and a load-specific pressed image by overriding its two
 * image properties; nothing else changes.
 */
using System.Windows.Forms;
using renbeRen.Properties;
using System.Drawing;

namespace renbeRen.solvaTor.Controls {
    public class LoadButton : lmBtn {
        protected override Image NormalImage {
            get {
                return Resources.btn_sys_normal;
            }
        }

        protected override Image PressedImage {
            get {
                return Resources.load_back;
            }
        }
    }
}
