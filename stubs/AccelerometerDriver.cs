// Stand-in for the accelerometer driver, a device outside this program. The real driver reports the
// disks it protects and holds free-fall protection on or off. Here its state is a plain text file
// named by the ACCELEROMETER_STATE environment variable (driver-state.txt beside this file is a
// sample), one line each:
//   protection on|off
//   disk <number> [supported] [ssd] [multibay]
// Without that file the driver counts as not installed. SetProtection writes the file back.
namespace HPCplApp
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	internal class AccelerometerDriver
	{
		public bool ProtectionEnabled;
		public List<DiskDisplayInfo> Disks = new List<DiskDisplayInfo>();
		private string m_sStateFile;

		/// <summary>
		/// Returns null when the driver cannot be opened.
		/// </summary>
		public static AccelerometerDriver Open ()
		{
			string sStateFile = Environment.GetEnvironmentVariable("ACCELEROMETER_STATE");
			if (string.IsNullOrEmpty(sStateFile) || !File.Exists(sStateFile))
			{
				return null;
			}
			AccelerometerDriver driver = new AccelerometerDriver();
			driver.m_sStateFile = sStateFile;
			foreach (string sLine in File.ReadAllLines(sStateFile))
			{
				List<string> words = new List<string>(sLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
				if (2 <= words.Count && "protection" == words[0])
				{
					driver.ProtectionEnabled = "on" == words[1];
				}
				else if (2 <= words.Count && "disk" == words[0])
				{
					DiskDisplayInfo disk = new DiskDisplayInfo();
					disk.dwDiskNum = uint.Parse(words[1]);
					disk.bSupported = words.Contains("supported");
					disk.bSolidState = words.Contains("ssd");
					disk.bMultiBay = words.Contains("multibay");
					driver.Disks.Add(disk);
				}
			}
			return driver;
		}

		public void SetProtection (bool bEnabled)
		{
			List<string> lines = new List<string>(File.ReadAllLines(this.m_sStateFile));
			lines.RemoveAll(delegate (string sLine) { return sLine.TrimStart().StartsWith("protection"); });
			lines.Insert(0, bEnabled ? "protection on" : "protection off");
			File.WriteAllLines(this.m_sStateFile, lines.ToArray());
			this.ProtectionEnabled = bEnabled;
		}
	}
}
