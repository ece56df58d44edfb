/*
 * Shows fixed captions for the band editor's gain, frequency, Q and filter type rows. The DEQ work
 * mode caption starts hidden and is toggled through isShowDEQWorkMode.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace renbeRen.solvaTor
{
    public partial class lmEQParamLabel : UserControl
    {
        public lmEQParamLabel()
        {
            InitializeComponent();
            isShowDEQWorkMode = false;
        }

        [DefaultValue(false)]
        public bool isShowDEQWorkMode
        {
            set
            {
                labelDEQWorkMode.Visible = value;
            }
            get
            {
                return labelDEQWorkMode.Visible;
            }

        }
    }
}
