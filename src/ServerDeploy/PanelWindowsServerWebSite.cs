/*
 * Shows a fixed set of Windows services as rows in a checked list and stops the ones the user
 * checks. GetWindowsServerList enumerates the installed services, keeps those whose display name
 * matches one of its cases, and adds a row holding the name, status text and description; the row
 * is checked when the service is running. The stop handler reads each checked row back, recovers
 * the service name from the row text with GetCheckListBoxItemInWindowsServerName, stops the
 * service if it is running, reports any failures and rebuilds the list. The select-all and clear
 * buttons change only the check marks, while the restore button rebuilds the list so the checks
 * again follow the running state.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;

namespace ServerDeploy
{
    public partial class PanelWindowsServerWebSite : UserControl
    {
        /// <summary>
        /// Controller for the service currently being stopped. Each new controller disposes the
        /// previous one, and the last one stays open until the next stop click replaces it.
        /// </summary>
        private ServiceController _sc;
        public PanelWindowsServerWebSite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list when the control loads. Any exception from enumerating services is
        /// swallowed, so the list can be left empty or partly filled with no message shown.
        /// </summary>
        private void PanelWindowsServerWebSite_Load(object sender, EventArgs e)
        {
            try
            {
                GetWindowsServerList();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks every row, so the next stop click acts on every listed service. Rows whose
        /// service is not running are then skipped by the Running test in the stop handler.
        /// </summary>
        private void BtnAllCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cbWindowsServerList.Items.Count; i++)
            {
                cbWindowsServerList.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every row. Only the check marks change; the services and the row text stay as
        /// they are.
        /// </summary>
        private void BtnClearCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cbWindowsServerList.Items.Count; i++)
            {
                cbWindowsServerList.SetItemChecked(i, false);
            }
        }


        /// <summary>
        /// Rebuilds the list from the current service states, so each row is checked again exactly
        /// when its service is running.
        /// </summary>
        private void BtnDefaultCheckState_Click(object sender, EventArgs e)
        {
            GetWindowsServerList();
        }


        /// <summary>
        /// Stops each checked service that is running and waits up to 30 seconds for it. Failures
        /// are collected instead of ending the loop at the first one. Afterwards one message is
        /// shown and the list is reloaded so the status text and check marks match the new states.
        /// </summary>
        private void BtnStopWindowsServer_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds one line per failed row, made of the name, a full-width colon, the
                // exception message and a newline. If it is still empty after the loop, no row
                // failed.
                String failed = String.Empty;
                for (int i = 0; i < cbWindowsServerList.Items.Count; i++)
                {
                    // Each item has its own try, so a missing service, a refused stop or a
                    // 30-second timeout from WaitForStatus skips only that row and is reported
                    // after the loop.
                    try
                    {
                        if (cbWindowsServerList.GetItemChecked(i))
                        {
                            // For a row such as "Print Spooler   已启动   打印服务" this yields "Print
                            // Spooler", which is then used as the name of the service to control.
                            string windowsServerName = GetCheckListBoxItemInWindowsServerName(cbWindowsServerList.Items[i].ToString());
                            _sc?.Dispose();
                            _sc = new ServiceController(windowsServerName);
                            // A checked service that is stopped, paused or pending is left alone
                            // and counts as a success.
                            if (_sc.Status == ServiceControllerStatus.Running)
                            {
                                _sc.Stop();
                                _sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Example: a 30-second timeout on Print Spooler adds "Print Spooler："
                        // followed by the timeout message and a newline.
                        failed += GetCheckListBoxItemInWindowsServerName(cbWindowsServerList.Items[i].ToString()) + "：" + ex.Message + "\n";
                    }
                }
                // Success is shown only when every checked service could be stopped.
                if (failed == String.Empty)
                {
                    MessageBox.Show("停止系统服务成功！");
                }
                else
                {
                    MessageBox.Show("以下系统服务停止失败：\n" + failed);
                }
                // Reloading clears all rows and check marks, so the user's checks are replaced by
                // the running-state defaults.
                GetWindowsServerList();
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row blocks, such as an error while enumerating
                // services during the reload, and shows the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Recovers the service's display name from a row built by GetWindowsServerList. The lazy
        /// group grows until it is followed by whitespace and a status character, and the result is
        /// then trimmed; for "Telnet     停止   telnet服务" it returns "Telnet". Rows must therefore
        /// keep the name first, then whitespace, then the status text. If nothing matches, the
        /// group value is an empty string.
        /// </summary>
        private string GetCheckListBoxItemInWindowsServerName(string itemText)
        {
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("(?<WindowsServerName>.+?)\\s+[已启动|停止]");
            System.Text.RegularExpressions.Match mc = reg.Match(itemText);
            return mc.Groups["WindowsServerName"].Value.Trim();
        }


        /// <summary>
        /// 获取windows服务列表
        /// </summary>
        private void GetWindowsServerList()
        {
            // Clearing first stops repeated calls (from load, from the restore button and after
            // stopping) from adding duplicate rows.
            cbWindowsServerList.Items.Clear();
            // Returns a controller for every installed service. The switch below keeps only the
            // display names it knows, so a service that is not installed on this machine simply
            // gets no row.
            ServiceController[] services = ServiceController.GetServices();

            foreach (ServiceController sc in services)
            {
                // Matching uses the exact display name; any name not listed as a case produces no
                // row.
                switch (sc.DisplayName)
                {
                    case "Computer Browser":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            // Each row is the display name, a run of spaces, the status text, more
                            // spaces and a description, and the second argument sets the initial
                            // check mark to match the running state. The number of spaces differs
                            // from name to name so that the status texts line up in one column.
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                     已启动        维护网络计算机更新", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                     停止        维护网络计算机更新", false);
                        }
                        break;
                    case "Distributed File System":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "              已启动        局域网管理共享文件", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "              停止        局域网管理共享文件", false);
                        }
                        break;
                    case "Distributed Link Tracking Client":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "     已启动        用于局域网更新连接信息", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "     停止        用于局域网更新连接信息", false);
                        }
                        break;
                    case "Error Reporting Service":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "              已启动        发送错误报告", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "              停止        发送错误报告", false);
                        }
                        break;
                    case "Remote Procedure Call (RPC) Locator":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "  已启动        RpcNs*远程过程调用 (RPC)", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "  停止        RpcNs*远程过程调用 (RPC)", false);
                        }
                        break;
                    case "Remote Registry":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                      已启动        远程修改注册表", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                      停止        远程修改注册表", false);
                        }
                        break;
                    case "Removable Storage":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                    已启动        管理可移动媒体、驱动程序和库", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                    停止        管理可移动媒体、驱动程序和库", false);
                        }
                        break;
                    case "Remote Desktop Help Session Manager":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "  已启动        远程协助", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "  停止        远程协助", false);
                        }
                        break;
                    case "Routing and Remote Access":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "            已启动        在局域网以及广域网环境中为企业提供路由服务", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "            停止        在局域网以及广域网环境中为企业提供路由服务", false);
                        }
                        break;
                    case "Messenger":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                            已启动        消息文件传输服务", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                            停止        消息文件传输服务", false);
                        }
                        break;
                    case "Net Logon":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                            已启动        域控制器通道管理", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                            停止        域控制器通道管理", false);
                        }
                        break;
                    case "NT LM Security Support Provider":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "      已启动        telnet服务和Microsoft Serch用的", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "      停止        telnet服务和Microsoft Serch用的", false);
                        }
                        break;
                    case "Print Spooler":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                        已启动        打印服务", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                        停止        打印服务", false);
                        }
                        break;
                    case "Telnet":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                               已启动        telnet服务", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                               停止        telnet服务", false);
                        }
                        break;
                    case "Workstation":
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                          已启动        泄漏系统用户名列表", true);
                        }
                        else
                        {
                            cbWindowsServerList.Items.Add(sc.DisplayName + "                          停止        泄漏系统用户名列表", false);
                        }
                        break;
                }
                // Disposes every enumerated controller, including those that matched no case, once
                // its DisplayName and Status have been read.
                sc.Dispose();
            }
        }

    }
}
