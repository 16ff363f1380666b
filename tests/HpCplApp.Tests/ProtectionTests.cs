/*
 * Tests the Disable/Enable toggle together with Apply, Cancel and OK. A toggle only changes the
 * window until Apply writes the driver state file and the FreeFallProtectionMode registry value;
 * Cancel and OK are checked for what they leave behind.
 */
using System.IO;
using System.Windows.Forms;
using HPCplApp;
using Xunit;

namespace HpCplApp.Tests
{
    public class ProtectionTests
    {
        [Fact]
        public void ToggleThenApplyReachesTheDriverAndTheRegistry()
        {
            TestEnv.Driver("protection on", "disk 0 supported", "disk 1 supported");
            TestEnv.Policy(true, 1);
            using (Form1 form = TestEnv.Start())
            {
                Button toggle = TestEnv.Find<Button>(form, "DisableEnableButton");
                Button apply = TestEnv.Find<Button>(form, "ApplyButton");
                Assert.True(toggle.Visible && toggle.Enabled);

                toggle.PerformClick();
                Assert.Equal("Disabled", TestEnv.Find<Label>(form, "ProtectionStatusLabel").Text);
                Assert.Equal("Enable", toggle.Text);
                Assert.True(apply.Enabled);

                apply.PerformClick();
                Assert.False(apply.Enabled);
                // The driver puts its protection line first when it rewrites the file, so index 0
                // holds the new state.
                Assert.Equal("protection off", File.ReadAllLines(TestEnv.DriverState)[0]);
                Assert.Equal("False", TestEnv.Setting("FreeFallProtectionMode"));
            }
            // A fresh window reads the state back from the driver file, showing the change
            // outlived the first form.
            using (Form1 form = TestEnv.Start())
            {
                Assert.Equal("Disabled", TestEnv.Find<Label>(form, "ProtectionStatusLabel").Text);
            }
        }

        [Fact]
        public void CancelUndoesAToggleAndStaysOpen()
        {
            TestEnv.Driver("protection on", "disk 0 supported");
            TestEnv.Policy(true, 1);
            using (Form1 form = TestEnv.Start())
            {
                Button toggle = TestEnv.Find<Button>(form, "DisableEnableButton");
                toggle.PerformClick();

                // The answer is queued before the click because Cancel's question is modal and
                // would block the test; Yes undoes the toggle and keeps the window open.
                TestEnv.AnswerDialog(DialogResult.Yes);
                TestEnv.Find<Button>(form, "CancelButton").PerformClick();
                Assert.True(form.Visible);
                Assert.Equal("Enabled", TestEnv.Find<Label>(form, "ProtectionStatusLabel").Text);
                Assert.Equal("Disable", toggle.Text);
                Assert.False(TestEnv.Find<Button>(form, "ApplyButton").Enabled);
                Assert.Equal("protection on", File.ReadAllLines(TestEnv.DriverState)[0]);
            }
        }

        [Fact]
        public void CancelAnsweredNoAndOkWithoutAChangeCloseWritingNothing()
        {
            TestEnv.Driver("protection on", "disk 0 supported");
            TestEnv.Policy(true, 1);
            // No using block here: the form is expected to dispose itself when it closes.
            Form1 form = TestEnv.Start();
            TestEnv.Find<Button>(form, "DisableEnableButton").PerformClick();
            TestEnv.AnswerDialog(DialogResult.No);
            TestEnv.Find<Button>(form, "CancelButton").PerformClick();
            Assert.True(form.IsDisposed);

            form = TestEnv.Start();
            TestEnv.Find<Button>(form, "OKButton").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("protection on", File.ReadAllLines(TestEnv.DriverState)[0]);
            // Policy deleted the whole key, so a null value shows that neither close wrote the
            // mode.
            Assert.Null(TestEnv.Setting("FreeFallProtectionMode"));
        }
    }
}
