using System.Windows.Forms;

namespace renbeRen
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            this.caption.BindMainForm(this);
        }
    }
}
