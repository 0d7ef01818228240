/*
 * Starts and stops the local server from its tab. The folder holding hfs and iw3mp is put first on
 * PATH, and the test checks the processes and a TCP listener on port 8001. Without a network
 * interface, the start button is expected to stay enabled and the listener is not checked. The
 * finally block kills leftover processes even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Xunit;

namespace OpenWarfare.Tests
{
    public class LocalServerTests
    {
        private static int running(string name)
        {
            return Process.GetProcessesByName(name).Length;
        }

        private static bool listening(string ip)
        {
            // True when some TCP listener is active on the given address at port 8001.
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Contains(new IPEndPoint(IPAddress.Parse(ip), 8001));
        }

        [Fact]
        public void Start_runs_the_commands_and_listens_and_Stop_ends_both()
        {
            Environment.SetEnvironmentVariable("PATH", Game.Stubs + System.IO.Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            using (Game g = new Game())
            {
                try
                {
                    TabPage tab = g.Get<TabPage>("c_tabLocalServer");
                    ComboBox interfaces = g.Get<ComboBox>("c_cmb_interfaces");
                    Button start = g.Get<Button>("c_btn_start");
                    DateTime loaded = DateTime.Now.AddSeconds(3);
                    while (interfaces.Items.Count == 0 && DateTime.Now < loaded) Application.DoEvents();
                    string ip = interfaces.Items.Count > 0 ? (string)interfaces.Items[0] : null;
                    if (ip != null) interfaces.SelectedIndex = 0;

                    // Enter in the commands box must reach the box and not be used up as a dialog
                    // key.
                    Assert.False(Game.Enter(g.Get<TextBox>("c_txt_commands")));
                    g.Click(tab, "c_btn_start");
                    g.Pump(() => running("hfs") == 1 && running("iw3mp") == 1);
                    // Start is disabled while running only when an interface was chosen; with none
                    // it stays enabled.
                    Assert.Equal(ip == null, start.Enabled);
                    Assert.True(ip == null || listening(ip));

                    g.Click(tab, "c_btn_stop");
                    g.Pump(() => running("hfs") == 0 && running("iw3mp") == 0);
                    Assert.True(ip == null || !listening(ip));
                    Assert.True(start.Enabled);
                }
                finally
                {
                    foreach (Process p in Process.GetProcessesByName("hfs").Concat(Process.GetProcessesByName("iw3mp"))) p.Kill();
                }
            }
        }
    }
}
