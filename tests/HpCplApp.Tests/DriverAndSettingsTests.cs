/*
 * Checks how the window reacts to the driver's state file and to the SettingsCanChange registry
 * value. Each test writes the driver file and the settings key first, then opens a fresh Form1, so
 * every Start reads the state as it stands at that moment.
 */
using System.IO;
using System.Windows.Forms;
using HPCplApp;
using Microsoft.Win32;
using Xunit;

namespace HpCplApp.Tests
{
    public class DriverAndSettingsTests
    {
        [Fact]
        public void AMissingDriverShowsNoDisksAndAllSolidStateDisksNeedNoProtection()
        {
            TestEnv.Policy(true, 1);
            // With no state file the driver cannot be opened, so the window must show no disk
            // panels and keep the toggle disabled even though the policy allows edits.
            File.Delete(TestEnv.DriverState);
            using (Form1 form = TestEnv.Start())
            {
                Assert.Equal(0, TestEnv.Find<FlowLayoutPanel>(form, "DiskPanelAll").Controls.Count);
                Assert.False(TestEnv.Find<Button>(form, "DisableEnableButton").Enabled);
            }

            TestEnv.Driver("protection on", "disk 0 supported ssd", "disk 1 supported ssd");
            using (Form1 form = TestEnv.Start())
            {
                Assert.Equal(2, TestEnv.Find<FlowLayoutPanel>(form, "DiskPanelAll").Controls.Count);
                Assert.Equal("Not needed: every drive is solid state", TestEnv.Find<Label>(form, "ProtectionStatusLabel").Text);
            }
        }

        [Fact]
        public void SettingsCanChangeIsReadAsOneOrTrueAndAbsentMeansNo()
        {
            TestEnv.Driver("protection on", "disk 0 supported");
            TestEnv.Policy(true, 1);
            // The string "TRUE" replaces the DWORD 1 that Policy wrote, so the window must accept
            // either form.
            TestEnv.SetSetting("SettingsCanChange", "TRUE");
            using (Form1 form = TestEnv.Start())
            {
                Assert.True(TestEnv.Find<CheckBox>(form, "USecControlSetttingsCheckBox").Checked);
                Assert.True(TestEnv.Find<Button>(form, "DisableEnableButton").Enabled);
            }

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(TestEnv.SettingsKey))
            {
                key.DeleteValue("SettingsCanChange");
            }
            using (Form1 form = TestEnv.Start())
            {
                Assert.False(TestEnv.Find<CheckBox>(form, "USecControlSetttingsCheckBox").Checked);
                Assert.False(TestEnv.Find<Button>(form, "DisableEnableButton").Enabled);
            }
        }
    }
}
