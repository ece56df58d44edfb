#region 导入命名空间
using System;
using System.Windows.Forms;
#endregion

namespace solvaTor
{
    /// <summary>
    /// 界面上的每个EQ段的单元类(ex:250Hz)
    /// </summary>
    public partial class lmEQP : UserControl
    {
        /// <summary>
        /// 该EQ段代表的序号号
        /// </summary>
        public int EQIndex;
        /// <summary>
        /// 该EQ段代表的参数实体(ex:250Hz,0.5,2)
        /// </summary>
        public lmEQ.lmEQ EQ;
        /// <summary>
        /// trackbar和numericupdown的值相差倍数，例如trackbar：255，numericupdown的值为trackbar*10
        /// </summary>
        public static float trackbar2updownScale = 10;
        /// <summary>
        /// 外部值是否进行了修改
        /// </summary>
        public static bool isInitiativeChange =false;

        /// <summary>
        /// 该控件任何值修改(Q值修改)时触发该事件
        /// </summary>
        public EventHandler ValueChanged;

        /// <summary>
        /// 构建函数
        /// </summary>
        public lmEQP()
        {
            this.InitializeComponent();
        }
    }
}
