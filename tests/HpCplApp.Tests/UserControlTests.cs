/*
 * Checks the all-users setting from a SettingsCanChange of 0, through the restart notice, to the
 * value read at the next start.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using HPCplApp;
using Xunit;

namespace HpCplApp.Tests
{
    public class UserControlTests
    {
        [Fact]
        public void AllUsersSavedCheckedReadsBackCheckedAtTheNextStart()
        {
            TestEnv.Driver("protection on", "disk 0 supported");
            TestEnv.Policy(true, 0);
            using (Form1 form = TestEnv.Start())
            {
                TestEnv.Find<Button>(form, "UserControlButton").PerformClick();
                Assert.Equal(1, TestEnv.Find<TabControl>(form, "tabControl1").SelectedIndex);
                CheckBox allUsers = TestEnv.Find<CheckBox>(form, "USecControlSetttingsCheckBox");
                Assert.False(allUsers.Checked);
                Assert.True(allUsers.Enabled);

                // OnClick is protected, so reflection calls it; this goes through the click
                // handling a user would trigger rather than only setting Checked.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(allUsers, new object[] { EventArgs.Empty });
                Assert.True(TestEnv.Find<Button>(form, "SecurityButton").Visible);

                Type restartDialog = null;
                // Apply shows a modal dialog, so the answer and the record of its type are queued
                // first.
                TestEnv.AnswerDialog(DialogResult.OK, dialog => restartDialog = dialog.GetType());
                TestEnv.Find<Button>(form, "ApplyButton").PerformClick();
                Assert.Equal(typeof(HpCplApp.RebootBox), restartDialog);
            }
            // The form is disposed by now; the setting is stored as the number 1.
            Assert.Equal(1, TestEnv.Setting("SettingsCanChange"));
            using (Form1 form = TestEnv.Start())
            {
                Assert.True(TestEnv.Find<CheckBox>(form, "USecControlSetttingsCheckBox").Checked);
            }
        }
    }
}
