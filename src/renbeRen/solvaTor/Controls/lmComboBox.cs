/*
 * The combo box of the pages; lmComboBoxDT binds its lists to it.
 */
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls {
    public class lmComboBox : ComboBox {
    }
}
