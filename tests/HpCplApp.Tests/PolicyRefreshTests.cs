/*
 * Checks that an open window picks up registry changes without a restart: values are written while
 * the form is shown, and Within pumps its events until the expected state appears.
 */
using System.Windows.Forms;
using HPCplApp;
using Xunit;

namespace HpCplApp.Tests
{
    public class PolicyRefreshTests
    {
        [Fact]
        public void AnOpenWindowFollowsThePolicyInTheRegistry()
        {
            TestEnv.Driver("protection off", "disk 0 supported");
            TestEnv.Policy(false, 1);
            using (Form1 form = TestEnv.Start())
            {
                Button toggle = TestEnv.Find<Button>(form, "DisableEnableButton");
                Button userControl = TestEnv.Find<Button>(form, "UserControlButton");
                Label caution = TestEnv.Find<Label>(form, "CautionLabel");
                Label status = TestEnv.Find<Label>(form, "ProtectionStatusLabel");
                Assert.False(toggle.Visible || userControl.Visible || caution.Visible);

                TestEnv.SetSetting("AllowFreeFallProtectionEdits", "True");
                Assert.True(TestEnv.Within(() => toggle.Visible && userControl.Visible && caution.Visible));
                Assert.Equal("Disabled", status.Text);

                TestEnv.SetSetting("FreeFallProtectionMode", "True");
                Assert.True(TestEnv.Within(() => "Enabled" == status.Text));
                // A mode change that arrives from the registry is not a pending edit, so Apply
                // stays disabled.
                Assert.False(TestEnv.Find<Button>(form, "ApplyButton").Enabled);

                toggle.PerformClick();
                // Asserting false means the status stays Disabled for the full five seconds: the
                // registry value still says True, yet the unapplied toggle is not overwritten.
                Assert.False(TestEnv.Within(() => "Disabled" != status.Text));

            }
        }
    }
}
