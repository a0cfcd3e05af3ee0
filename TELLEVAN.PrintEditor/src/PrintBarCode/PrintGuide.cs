using System;
using System.Windows.Forms;

namespace TELLEVAN.PrintEditor.PrintBarCode
{
    /// <summary>
    /// 标签打印机配置说明
    /// </summary>
    public partial class PrintGuide : Form
    {
        public PrintGuide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
