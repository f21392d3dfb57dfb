/*
 * Tests the services tab. Each test writes a services file with Harness.UseServices before opening
 * the main form on its first tab, since the list is filled when the form opens. The tests then
 * check the rows of cbWindowsServerList and the states that its buttons write back to the file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ServerDeploy.Tests
{
    public class PanelWindowsServerWebSiteTests
    {
        [Fact]
        public void Listing_ShowsKnownServicesWithStateAndDescription_TickedWhenRunning()
        {
            // DHCP Client is in the file but not among the two rows, so the list shows only
            // services the panel knows.
            Harness.UseServices("Print Spooler\tRunning", "DHCP Client\tRunning", "Telnet\tStopped");
            using (MainForm form = Harness.OpenMainForm())
            {
                CheckedListBox list = Harness.Find<CheckedListBox>(form, "cbWindowsServerList");
                Assert.Equal(2, list.Items.Count);
                // A row is the name, the state text and a description, separated by whitespace;
                // Running shows as 已启动 and Stopped as 停止.
                Assert.Matches(@"^Print Spooler\s+已启动\s+打印服务$", list.Items[0].ToString());
                Assert.True(list.GetItemChecked(0));
                Assert.Matches(@"^Telnet\s+停止\s+telnet服务$", list.Items[1].ToString());
                Assert.False(list.GetItemChecked(1));
            }
        }

        [Fact]
        public void Choosing_AllTicksEveryRow_ClearUnticksThem_DefaultRebuildsTicksFromRunning()
        {
            string file = Harness.UseServices("Print Spooler\tRunning", "Telnet\tStopped", "Workstation\tRunning");
            using (MainForm form = Harness.OpenMainForm())
            {
                CheckedListBox list = Harness.Find<CheckedListBox>(form, "cbWindowsServerList");
                Harness.Find<Button>(form, "BtnAllCheck").PerformClick();
                // BtnAllCheck ticks every row whatever its state, including the stopped Telnet.
                Assert.Equal(new[] { 0, 1, 2 }, list.CheckedIndices.Cast<int>());
                Harness.Find<Button>(form, "BtnClearCheck").PerformClick();
                Assert.Empty(list.CheckedIndices);

                // Flips the states in the file so that BtnDefaultCheckState must reread it: only
                // Telnet and Workstation are now Running, and Print Spooler's row text changes to
                // 停止.
                File.WriteAllLines(file, new[] { "Print Spooler\tStopped", "Telnet\tRunning", "Workstation\tRunning" });
                Harness.Find<Button>(form, "BtnDefaultCheckState").PerformClick();
                Assert.Equal(new[] { 1, 2 }, list.CheckedIndices.Cast<int>());
                Assert.Matches(@"^Print Spooler\s+停止", list.Items[0].ToString());
            }
        }

        [Fact]
        public void Stopping_StopsTickedRunningServices_LeavesTheRest_RebuildsTheList_AndNamesTheFailures()
        {
            string file = Harness.UseServices("Remote Procedure Call (RPC) Locator\tRunning", "Print Spooler\tRunning",
                "Telnet\tStopped", "Workstation\tRunning", "Messenger\tRunning");
            using (MainForm form = Harness.OpenMainForm())
            {
                CheckedListBox list = Harness.Find<CheckedListBox>(form, "cbWindowsServerList");
                // Ticks the stopped Telnet and unticks the running Workstation and Messenger, so
                // only rows 0 to 2 are ticked.
                list.SetItemChecked(2, true);
                list.SetItemChecked(3, false);
                list.SetItemChecked(4, false);
                Button stop = Harness.Find<Button>(form, "BtnStopWindowsServer");

                // Only ticked services that were Running are stopped (RPC Locator and Print
                // Spooler); Telnet was already Stopped and the unticked rows stay Running.
                Assert.Equal("停止系统服务成功！", Harness.PressAndReadMessage(stop));
                Assert.Equal(new[] { "Remote Procedure Call (RPC) Locator\tStopped", "Print Spooler\tStopped",
                    "Telnet\tStopped", "Workstation\tRunning", "Messenger\tRunning" }, File.ReadAllLines(file));
                Assert.Matches(@"^Print Spooler\s+停止", list.Items[1].ToString());
                // After the rebuild, ticks again follow Running, so only Workstation and Messenger
                // are ticked.
                Assert.Equal(new[] { 3, 4 }, list.CheckedIndices.Cast<int>());

                // Messenger leaves the system after listing: its row fails and is named, the rest
                // are still stopped.
                File.WriteAllLines(file, File.ReadAllLines(file).Take(4));
                // Messenger's Status now throws, so the message names it after a header line,
                // while the other ticked row, Workstation, is still stopped.
                Assert.StartsWith("以下系统服务停止失败：\nMessenger：", Harness.PressAndReadMessage(stop));
                Assert.Equal("Workstation\tStopped", File.ReadAllLines(file)[3]);
                // The rebuilt list has four rows because Messenger is no longer in the file.
                Assert.Equal(4, list.Items.Count);
            }
        }
    }
}
