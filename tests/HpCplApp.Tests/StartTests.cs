/*
 * Checks the first view: one panel per disk line in the driver file, with the panel's picture at
 * index 0 and its text at index 1.
 */
using System.Windows.Forms;
using HPCplApp;
using Xunit;

namespace HpCplApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsAPanelPerDiskAndTheReportedProtectionState()
        {
            TestEnv.Driver("protection on", "disk 0 supported", "disk 3 multibay");
            using (Form1 form = TestEnv.Start())
            {
                Control.ControlCollection disks = TestEnv.Find<FlowLayoutPanel>(form, "DiskPanelAll").Controls;
                Assert.Equal(2, disks.Count);
                Assert.Equal("Hard drive 0: supported", disks[0].Controls[1].Text);
                // Disk 3 lacks the supported word, so its line reads not supported and its picture
                // must differ from disk 0's.
                Assert.Equal("Hard drive 3: not supported", disks[1].Controls[1].Text);
                Assert.NotSame(((PictureBox)disks[0].Controls[0]).Image, ((PictureBox)disks[1].Controls[0]).Image);
                Assert.Equal("Enabled", TestEnv.Find<Label>(form, "ProtectionStatusLabel").Text);
                Assert.Equal("Disable", TestEnv.Find<Button>(form, "DisableEnableButton").Text);
            }
        }
    }
}
