using System;
using System.IO;
using System.Windows.Forms;
using HPCplApp;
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

        static TestEnv()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Environment.SetEnvironmentVariable("ProgramFiles", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramFiles"));
            Environment.SetEnvironmentVariable("ACCELEROMETER_STATE", DriverState);
        }

        public static void Driver(params string[] lines)
        {
            File.WriteAllLines(DriverState, lines);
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

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
