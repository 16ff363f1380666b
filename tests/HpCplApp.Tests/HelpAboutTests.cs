/*
 * Tests the Help and About buttons of Form1. HelpFileFor points the help call at a small shell
 * script that writes the path it is given into a file, clicks Help under a chosen UI culture and
 * returns that path; the About test reads the dialog's version line before closing it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using HPCplApp;
using Xunit;

namespace HpCplApp.Tests
{
    public class HelpAboutTests
    {
        private static string HelpFileFor(Form1 form, string culture)
        {
            string asked = Path.Combine(TestEnv.Folder, "help-asked.txt");
            string viewer = Path.Combine(TestEnv.Folder, "viewer.sh");
            // The script writes its first argument into help-asked.txt; chmod makes it executable,
            // and the old answer file is deleted so a stale path cannot pass.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > '" + asked + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            File.Delete(asked);
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                TestEnv.Find<Button>(form, "HelpButton").PerformClick();
            }
            finally
            {
                // Restoring the culture in finally keeps a failed click from leaving later tests
                // in another UI language.
                Thread.CurrentThread.CurrentUICulture = before;
            }
            // The viewer runs as a separate process, so this waits up to five seconds for a
            // non-empty answer.
            Assert.True(TestEnv.Within(() => File.Exists(asked) && 0 < new FileInfo(asked).Length));
            return File.ReadAllText(asked).Trim();
        }

        [Fact]
        public void HelpOpensTheFileForTheUiLanguageOrEnglish()
        {
            TestEnv.Driver("protection on", "disk 0 supported");
            using (Form1 form = TestEnv.Start())
            {
                // Mono hands the viewer the path with its separators.
                string folder = Path.Combine(TestEnv.ProgramFiles, "MellaDor", "IXVEVO 3D DriveGuard");
                string portuguese = HelpFileFor(form, "pt-BR");
                Assert.Equal(folder, Path.GetDirectoryName(portuguese));
                Assert.EndsWith("_pt-br.chm", portuguese);
                // Icelandic is expected to fall back to the English help file.
                string english = HelpFileFor(form, "is-IS");
                Assert.Equal(folder, Path.GetDirectoryName(english));
                Assert.EndsWith("_en.chm", english);
            }
        }

        [Fact]
        public void AboutShowsTheProgramsVersion()
        {
            TestEnv.Driver("protection on", "disk 0 supported");
            using (Form1 form = TestEnv.Start())
            {
                string version = null;
                TestEnv.AnswerDialog(DialogResult.OK, dialog => version = dialog.Controls.Find("labelLineText2", true)[0].Text);
                TestEnv.Find<Button>(form, "AboutButton").PerformClick();
                Assert.Equal("Version 1.2.3", version);
            }
        }
    }
}
