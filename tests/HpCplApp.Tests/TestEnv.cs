using System;
using System.IO;
using System.Windows.Forms;
using HPCplApp;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HpCplApp.Tests
{
    /// <summary>
    /// Points the program at a registry folder of this run's own, the stand-in tray applet built
    /// beside the tests, and a driver state file that each test writes.
    /// </summary>
    internal static class TestEnv
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "HpCplAppTests-" + Guid.NewGuid().ToString("N"));
        public static readonly string DriverState = Path.Combine(Folder, "driver-state.txt");
        public static readonly string ProgramFiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramFiles");
        public const string SettingsKey = "Software\\MellaDor\\IXVEVO 3D DriveGuard";

        static TestEnv()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Environment.SetEnvironmentVariable("ProgramFiles", ProgramFiles);
            Environment.SetEnvironmentVariable("ACCELEROMETER_STATE", DriverState);
        }

        public static void Driver(params string[] lines)
        {
            File.WriteAllLines(DriverState, lines);
        }

        /// <summary>
        /// Writes the settings key anew: AllowFreeFallProtectionEdits and SettingsCanChange.
        /// </summary>
        public static void Policy(bool bAllowEdits, int settingsCanChange)
        {
            Registry.LocalMachine.DeleteSubKeyTree(SettingsKey, false);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SettingsKey))
            {
                key.SetValue("AllowFreeFallProtectionEdits", bAllowEdits.ToString());
                key.SetValue("SettingsCanChange", settingsCanChange, RegistryValueKind.DWord);
            }
        }

        public static void SetSetting(string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SettingsKey))
            {
                key.SetValue(name, value);
            }
        }

        public static object Setting(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SettingsKey))
            {
                return key.GetValue(name);
            }
        }

        /// <summary>
        /// Answers the next modal dialog once it shows; inspect sees it first.
        /// </summary>
        public static void AnswerDialog(DialogResult answer, Action<Form> inspect = null)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog.Modal)
                    {
                        timer.Dispose();
                        if (null != inspect)
                        {
                            inspect(dialog);
                        }
                        dialog.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Shows Form1 as Program builds it.
        /// </summary>
        public static Form1 Start()
        {
            Form1 form = new Form1("1.2.3");
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Lets the window's events run until done holds, for at most five seconds.
        /// </summary>
        public static bool Within(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return done();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
