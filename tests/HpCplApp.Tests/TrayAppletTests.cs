/*
 * Tests hiding and showing the tray applet, the program under the ProgramFiles folder that TestEnv
 * sets up, and its DGTrayApp value under the machine's Run key. The button changes only the labels
 * until Apply stops or starts the process and removes or writes the Run value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using HPCplApp;
using Microsoft.Win32;
using Xunit;

namespace HpCplApp.Tests
{
    public class TrayAppletTests
    {
        private static readonly string Applet = Path.Combine(TestEnv.ProgramFiles, "MellaDor", "IXVEVO 3D DriveGuard", "DGTrayApp.exe");

        private static object RunValue()
        {
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                // A missing Run key counts the same as a missing value.
                return null == run ? null : run.GetValue("DGTrayApp");
            }
        }

        private static bool AppletRuns()
        {
            return 0 < Process.GetProcessesByName("DGTrayApp").Length;
        }

        [Fact]
        public void HideThenShowStopsAndStartsTheAppletAndItsRunValue()
        {
            TestEnv.Driver("protection on", "disk 0 supported");
            // Protection edits are off, which the tray controls are expected to ignore.
            TestEnv.Policy(false, 1);
            // Disposing only frees the Process object; the applet keeps running, so the window
            // starts out reporting Visible.
            Process.Start(Applet).Dispose();
            try
            {
                using (Form1 form = TestEnv.Start())
                {
                    Label status = TestEnv.Find<Label>(form, "SysTrayStatusLabel");
                    Button hideShow = TestEnv.Find<Button>(form, "HideShowButton");
                    Button apply = TestEnv.Find<Button>(form, "ApplyButton");
                    Assert.Equal("Visible", status.Text);

                    hideShow.PerformClick();
                    Assert.Equal("Hidden", status.Text);
                    Assert.Equal("Show", hideShow.Text);
                    apply.PerformClick();
                    Assert.True(TestEnv.Within(() => !AppletRuns()));
                    Assert.Null(RunValue());

                    hideShow.PerformClick();
                    apply.PerformClick();
                    Assert.True(AppletRuns());
                    Assert.Contains(Applet, (string)RunValue());
                }
            }
            finally
            {
                // Kills every DGTrayApp process even after a failed assertion so none is left
                // running for later tests.
                foreach (Process applet in Process.GetProcessesByName("DGTrayApp"))
                {
                    applet.Kill();
                }
            }
        }
    }
}
