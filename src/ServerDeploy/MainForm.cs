/*
 * Main window that holds two tab pages, one for system services and one for registry settings,
 * whose layout comes from InitializeComponent.
 */
using System.Windows.Forms;

namespace ServerDeploy
{
    /// <summary>
    /// 主窗口：系统服务与注册表两个面板各占一页。
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }
    }
}
