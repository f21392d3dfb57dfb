/*
 * Tests the registry tab. Each test first calls Harness.ResetRegistry to restore the seeded keys,
 * sets or removes a few values, and opens the main form on its second tab. It then checks which
 * cbReg boxes are ticked and greyed, and what BtnEditReg writes. Both tests share one registry
 * store, so the reset must come before any value is touched.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ServerDeploy.Tests
{
    public class PanelEditRegexControlTests
    {
        private const string ShowAll = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\SHOWALL";
        private const string Tcpip = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";
        private const string LanmanServer = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters";
        private const string Lsa = @"SYSTEM\CurrentControlSet\Control\Lsa";
        /// <summary>
        /// Two interface subkeys of Tcpip; the second test expects PerformRouterDiscovery to be
        /// written under both of them.
        /// </summary>
        private const string Adapter1 = Tcpip + @"\Interfaces\{2f1b5c3e-8d4a-4e6f-9b21-7c0d3a5e6f18}";
        private const string Adapter2 = Tcpip + @"\Interfaces\{9a7e4d21-3c6b-4f85-a1d2-5e8b0c7f4a93}";

        [Fact]
        public void Opening_TicksAndGreysTheSettingsInPlace_LeavesTheOthersFree()
        {
            // Resets first so that values left by the other test cannot tick or untick boxes when
            // the form opens.
            Harness.ResetRegistry();
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + ShowAll, "CheckedValue", 0);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Tcpip, "DefaultTTL", 255);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + LanmanServer, "AutoShareServer", 0);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + LanmanServer, "AutoShareWks", 0);
            // Setting 4 needs both names, so one of them is not enough.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Tcpip, "EnableICMPRedirects", 0);
            // Setting 3 needs every adapter, so one of them is not enough.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Adapter1, "PerformRouterDiscovery", 0);

            // Selects the registry page and runs DoEvents before any box is read.
            using (MainForm form = Harness.OpenMainForm(1))
            {
                foreach (string name in new[] { "cbReg1", "cbReg8", "cbReg9" })
                {
                    CheckBox box = Harness.Find<CheckBox>(form, name);
                    // The box name is passed as the assertion message, so a failure names the box
                    // that was not both ticked and greyed.
                    Assert.True(box.Checked && !box.Enabled, name);
                }
                // These include settings 3 and 4, which were only partly written above, so they
                // must open unticked and enabled.
                foreach (string name in new[] { "cbReg2", "cbReg3", "cbReg4", "cbReg5", "cbReg10" })
                {
                    CheckBox box = Harness.Find<CheckBox>(form, name);
                    Assert.True(!box.Checked && box.Enabled, name);
                }
            }
        }

        [Fact]
        public void Applying_WritesEachTickedSettingAsDword_GreysThem_AndShowsAFailure()
        {
            Harness.ResetRegistry();
            // Deletes the seeded CheckedValue, so the value 1 checked below can only have come
            // from the apply step.
            Registry.LocalMachine.OpenSubKey(ShowAll, true).DeleteValue("CheckedValue");
            using (MainForm form = Harness.OpenMainForm(1))
            {
                // cbReg1 is not ticked here and is checked afterwards to stay enabled.
                string[] boxes = { "cbReg2", "cbReg3", "cbReg4", "cbReg5", "cbReg8", "cbReg9", "cbReg10" };
                foreach (string name in boxes)
                {
                    Harness.Find<CheckBox>(form, name).Checked = true;
                }

                // Clicks BtnEditReg and returns the message box text, closing the box so the click
                // can return.
                string message = Harness.PressAndReadMessage(Harness.Find<Button>(form, "BtnEditReg"));

                Assert.Equal("修改成功！", message);
                // Each tuple is a key, a value name and the number it must hold; for example,
                // KeepAliveTime must read back 300000. PerformRouterDiscovery must be 0 on Tcpip
                // itself and on both adapters.
                var expected = new[]
                {
                    (ShowAll, "CheckedValue", 1),
                    (Tcpip, "SynAttackProtect", 2), (Tcpip, "EnablePMTUDiscovery", 0), (Tcpip, "NoNameReleaseOnDemand", 1),
                    (Tcpip, "EnableDeadGWDetect", 0), (Tcpip, "KeepAliveTime", 300000), (Tcpip, "PerformRouterDiscovery", 0),
                    (Tcpip, "EnableICMPRedirects", 0), (Tcpip, "EnableICMPRedirect", 0), (Tcpip, "IGMPLevel", 0),
                    (Adapter1, "PerformRouterDiscovery", 0), (Adapter2, "PerformRouterDiscovery", 0), (Tcpip, "DefaultTTL", 255),
                    (LanmanServer, "AutoShareServer", 0), (LanmanServer, "AutoShareWks", 0), (Lsa, "restrictanonymous", 1),
                };
                foreach (var (key, name, value) in expected)
                {
                    // If a key were absent, OpenSubKey would return null and the next line would
                    // throw, failing the test.
                    RegistryKey reg = Registry.LocalMachine.OpenSubKey(key);
                    // GetValue returns a boxed object, so this passes only for an equal int;
                    // GetValueKind then confirms the stored type is DWORD.
                    Assert.Equal(value, reg.GetValue(name));
                    Assert.Equal(RegistryValueKind.DWord, reg.GetValueKind(name));
                }
                foreach (string name in boxes)
                {
                    // After a successful apply, every ticked box is greyed.
                    Assert.False(Harness.Find<CheckBox>(form, name).Enabled, name);
                }
                // cbReg1 stays enabled because it was never ticked, even though ShowAll's
                // CheckedValue now reads 1.
                Assert.True(Harness.Find<CheckBox>(form, "cbReg1").Enabled);

                // Without its key a ticked setting can't be written, and that is shown instead of success.
                Registry.LocalMachine.DeleteSubKeyTree(LanmanServer);
                // The failure text must come at the start of the message; anything after it is not
                // checked.
                Assert.StartsWith("修改失败！", Harness.PressAndReadMessage(Harness.Find<Button>(form, "BtnEditReg")));
            }
        }
    }
}
