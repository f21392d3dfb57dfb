/*
 * Lets the user apply a set of registry hardening settings under HKEY_LOCAL_MACHINE and shows
 * which ones are already in place. On load the key paths are stored in fields, and Initialize_Load
 * reads the current values with GetRegedit, disabling and checking each box whose setting already
 * matches. The edit button writes the values for every checked box through EditRegedit or
 * AddRegedit. It then runs Initialize_Load again, so newly applied settings become disabled and
 * checked. The paths must be assigned before either Initialize_Load or the edit handler uses them,
 * and the Load handler does this before the user can click.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WindowsFormsControlLibrary
{
    public partial class PanelEditRegexControl : UserControl
    {
        /// <summary>
        /// Key paths relative to HKEY_LOCAL_MACHINE, one for each check box with the matching
        /// number; several of them share the Tcpip Parameters key. They stay null until the Load
        /// handler assigns them.
        /// </summary>
        private String _reg1_openSubKey;
        private String _reg2_openSubKey;
        private String _reg3_openSubKey;
        private String _reg4_openSubKey;
        private String _reg5_openSubKey;
        private String _reg8_openSubKey;
        private String _reg9_openSubKey;
        private String _reg10_openSubKey;
        public PanelEditRegexControl()
        {
            InitializeComponent();
        }
         /// <summary>
         /// Assigns the key paths and then reads the current state. An exception in the first block
         /// of Initialize_Load is caught inside that method, but one from its later checks reaches
         /// this handler and is swallowed, leaving the remaining boxes unchanged.
         /// </summary>
         private void PanelEditRegexControl_Load(object sender, EventArgs e)
        {
            try
            {
                _reg1_openSubKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\SHOWALL";
                _reg2_openSubKey = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";
                _reg3_openSubKey = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces";
                _reg4_openSubKey = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";
                _reg5_openSubKey = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";
                _reg8_openSubKey = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";
                _reg9_openSubKey = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters";
                _reg10_openSubKey = @"SYSTEM\CurrentControlSet\Control\Lsa";
                Initialize_Load();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only ever disables and checks boxes; a box whose setting is not fully in place keeps
        /// whatever state it already had. Each test compares the value's ToString() with decimal
        /// text, so a DWORD of 2 reads as "2".
        /// </summary>
        private void Initialize_Load()
        {
            try
            {
                //更改CheckedValue 为0可以隐藏重要文件夹
                // GetRegedit returns string.Empty for a missing key or value, so a missing setting
                // never compares equal and its box stays editable.
                if (GetRegedit(_reg1_openSubKey, "CheckedValue").ToString() == "0")
                {
                    //更改CheckedValue 为0可以隐藏重要文件夹
                    cbReg1.Enabled = false;
                    cbReg1.Checked = true;
                }
                // All seven values must match for the SYN box to count as applied. One missing or
                // different value leaves the box editable.
                if (GetRegedit(_reg2_openSubKey, "SynAttackProtect").ToString() == "2"
                    && GetRegedit(_reg2_openSubKey, "EnablePMTUDiscovery").ToString() == "0"
                    && GetRegedit(_reg2_openSubKey, "NoNameReleaseOnDemand").ToString() == "1"
                    && GetRegedit(_reg2_openSubKey, "EnableDeadGWDetect").ToString() == "0"
                    && GetRegedit(_reg2_openSubKey, "KeepAliveTime").ToString() == "300000"
                    && GetRegedit(_reg2_openSubKey, "PerformRouterDiscovery").ToString() == "0"
                    && GetRegedit(_reg2_openSubKey, "EnableICMPRedirects").ToString() == "0")
                {
                    cbReg2.Enabled = false;
                    cbReg2.Checked = true;
                }

                //禁止响应ICMP路由通告报文
                // The value belongs in each network adapter's subkey under Interfaces, and every one
                // must hold 0.
                if (GetSubKeyNames(_reg3_openSubKey).All(name => GetRegedit(_reg3_openSubKey + "\\" + name, "PerformRouterDiscovery").ToString() == "0"))
                {
                    cbReg3.Enabled = false;
                    cbReg3.Checked = true;
                }

                //防止ICMP重定向报文的攻击
                // Both the plural and singular value names must be 0.
                if (GetRegedit(_reg4_openSubKey, "EnableICMPRedirects").ToString() == "0"
                    && GetRegedit(_reg4_openSubKey, "EnableICMPRedirect").ToString() == "0")
                {
                    cbReg4.Enabled = false;
                    cbReg4.Checked = true;
                }

                //不支持IGMP协议
                if (GetRegedit(_reg5_openSubKey, "IGMPLevel").ToString() == "0")
                {
                    cbReg5.Enabled = false;
                    cbReg5.Checked = true;
                }
            }
            catch (Exception)
            {
            }

            //更改TTL值
            // DefaultTTL is written as 255, the highest valid value, by the edit button, and only
            // that exact value counts as applied.
            if (GetRegedit(_reg8_openSubKey, "DefaultTTL").ToString() == "255")
            {
                cbReg8.Enabled = false;
                cbReg8.Checked = true;
            }

            //删除默认共享
            if (GetRegedit(_reg9_openSubKey, "AutoShareServer").ToString() == "0"
                && GetRegedit(_reg9_openSubKey, "AutoShareWks").ToString() == "0")
            {
                cbReg9.Enabled = false;
                cbReg9.Checked = true;
            }

            //禁止建立空连接、IPC空连接
            if (GetRegedit(_reg10_openSubKey, "restrictanonymous").ToString() == "1")
            {
                cbReg10.Enabled = false;
                cbReg10.Checked = true;
            }
        }

        /// <summary>
        /// Applies the checked settings in order under HKEY_LOCAL_MACHINE, which needs
        /// administrator rights. The first failure, such as a missing key making OpenSubKey return
        /// null, aborts the remaining writes and is shown in place of the success message.
        /// </summary>
        private void BtnEditReg_Click(object sender, EventArgs e)
        {
            // A disabled box stays checked, so every later click writes its values again along
            // with any newly checked ones.
            try
            {

                // Unlike the other boxes, this setting is written on every click: 0 when the box
                // is checked and 1 when it is not.
                if (cbReg1.Checked == true)
                {
                    //修改隐藏重要文件夹
                    EditRegedit(_reg1_openSubKey, "CheckedValue", 0);
                }
                else
                {
                    EditRegedit(_reg1_openSubKey, "CheckedValue", 1);
                }

                if (cbReg2.Checked == true)
                {
                    //防止SYN洪水攻击
                    AddRegedit(_reg2_openSubKey, "SynAttackProtect", 2, RegistryValueKind.DWord);
                    // EditRegedit and AddRegedit do the same thing, so mixing them here does not
                    // change the result; each value is stored as a DWORD.
                    EditRegedit(_reg2_openSubKey, "EnablePMTUDiscovery", 0);
                    AddRegedit(_reg2_openSubKey, "NoNameReleaseOnDemand", 1);
                    AddRegedit(_reg2_openSubKey, "EnableDeadGWDetect", 0);
                    AddRegedit(_reg2_openSubKey, "KeepAliveTime", 300000);
                    AddRegedit(_reg2_openSubKey, "PerformRouterDiscovery", 0);
                    AddRegedit(_reg2_openSubKey, "EnableICMPRedirects", 0);
                }
                if (cbReg3.Checked == true)
                {
                    //禁止响应ICMP路由通告报文
                    foreach (String name in GetSubKeyNames(_reg3_openSubKey))
                    {
                        // Writes the value into every adapter subkey that exists now. An adapter
                        // subkey added later gets no value, which makes the load-time All test
                        // fail again.
                        AddRegedit(_reg3_openSubKey + "\\" + name, "PerformRouterDiscovery", 0, RegistryValueKind.DWord);
                    }
                }
                if (cbReg4.Checked == true)
                {
                    //防止ICMP重定向报文的攻击
                    EditRegedit(_reg4_openSubKey, "EnableICMPRedirects", 0);
                    EditRegedit(_reg4_openSubKey, "EnableICMPRedirect", 0);
                }
                if (cbReg5.Checked == true)
                {
                    //不支持IGMP协议
                    AddRegedit(_reg5_openSubKey, "IGMPLevel", 0, RegistryValueKind.DWord);
                }

                if (cbReg8.Checked == true)
                {
                    // Example: after this write GetRegedit returns the DWORD 255, whose text "255"
                    // is what Initialize_Load tests for.
                    EditRegedit(_reg8_openSubKey, "DefaultTTL", 255);
                }
                if (cbReg9.Checked == true)
                {
                    //删除默认共享
                    AddRegedit(_reg9_openSubKey, "AutoShareServer", 0);
                    AddRegedit(_reg9_openSubKey, "AutoShareWks", 0);
                }
                if (cbReg10.Checked == true)
                {
                    EditRegedit(_reg10_openSubKey, "restrictanonymous", 1);
                }
                // Reached only if every write succeeded. Initialize_Load then disables the boxes
                // whose settings now match.
                MessageBox.Show("修改成功！");
                Initialize_Load();
            }
            catch (Exception ex)
            {
                // Writes made before the failing one stay in the registry; nothing is rolled back.
                MessageBox.Show("修改失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 添加注册表值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="tovalue"></param>
        private void WTRegedit(string name, string tovalue)
        {
            // Writes a string value under a fixed subkey of Tcpip Parameters, creating that subkey
            // if it does not exist. Passing a string stores the value as REG_SZ.
            RegistryKey rkl = Registry.LocalMachine;
            RegistryKey rks = rkl.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters", true);
            RegistryKey rkm = rks.CreateSubKey("bbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbb");
            rkm.SetValue(name, tovalue);
        }

        /// <summary>
        /// 显示注册表子项名称
        /// </summary>
        /// <param name="name"></param>
        private void ShowSubKeyNames(string name)
        {
            String[] RegistKey;
            RegistryKey rkl = Registry.LocalMachine;
            RegistryKey rks = rkl.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters", true);
            RegistryKey rkm = rks.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters", true);
            RegistKey = rkm.GetSubKeyNames();
            foreach (String MyKey in RegistKey)
            {
                MessageBox.Show(MyKey + " " + name);
            }
        }

        /// <summary>
        /// 获取注册表值
        /// </summary>
        /// <param name="openSubKey">打开注册表位置</param>
        /// <param name="getValues">要获取值名字</param>
        /// <returns>返回取到的值</returns>
        private object GetRegedit(string openSubKey,string getValues)
        {
            // Opens the key read-only, so reading needs no write access. A missing key and a
            // missing value both yield string.Empty, which never equals the digit strings the
            // callers compare with; a DWORD value comes back as a boxed int.
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(openSubKey);
            if (reg == null)
            {
                return string.Empty;
            }
            object resultKey = reg.GetValue(getValues, string.Empty);
            reg.Close();
            return resultKey;
        }

        /// <summary>
        /// 修改注册表值
        /// </summary>
        /// <param name="openSubKey">打开注册表位置</param>
        /// <param name="setName">要修改的值名字</param>
        /// <param name="setValue">要修改的值</param>
        /// <param name="registryValueKind">修改类型</param>
        private void EditRegedit(string openSubKey, string setName,Object setValue, RegistryValueKind registryValueKind = RegistryValueKind.DWord)
        {
            // Throws NullReferenceException if the key does not exist, because the key is not
            // created. By default the value is stored as DWORD.
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(openSubKey, true);
            // Replaces any existing value with this name, including one of a different kind.
            reg.SetValue(setName, setValue,registryValueKind);// 修改值
            reg.Close();
        }

        /// <summary>
        /// 增加注册表的值
        /// </summary>
        /// <param name="openSubKey">打开注册表位置</param>
        /// <param name="setName">要增加值的名字</param>
        /// <param name="setValue">要增加的值</param>
        /// <param name="registryValueKind">存储类型</param>
        private void AddRegedit(string openSubKey, string setName, object setValue, RegistryValueKind registryValueKind = RegistryValueKind.DWord)
         {
             // Same behaviour as EditRegedit: the key must already exist and the value is stored
             // as DWORD by default.
             RegistryKey reg = Registry.LocalMachine.OpenSubKey(openSubKey, true);
             reg.SetValue(setName, setValue, registryValueKind);
             reg.Close();
         }

        /// <summary>
        /// 创建注册表的子项
        /// </summary>
        /// <param name="openSubKey">打开的位置</param>
        /// <param name="createSubKey">创建的子项</param>
        private void CreateSubKey(string openSubKey, string createSubKey)
        {
            // Opens the parent key for writing and creates the child, or opens it if it already
            // exists. Both handles are closed before returning.
            Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(openSubKey, true);
            reg.CreateSubKey(createSubKey).Close();
            reg.Close();
        }

        /// <summary>
        /// 获取注册表子项名称
        /// </summary>
        /// <param name="openSubKey">打开注册表位置</param>
        /// <returns>子项名称</returns>
        private String[] GetSubKeyNames(string openSubKey)
        {
            // A missing key leaves reg null, so the next call throws. Initialize_Load catches
            // this, and in the edit handler it becomes the failure message.
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(openSubKey);
            String[] names = reg.GetSubKeyNames();
            reg.Close();
            return names;
        }
    }
}
