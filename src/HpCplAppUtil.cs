namespace HPCplApp
{
	using System;
	using System.IO;
	using System.Security.Principal;
	using System.Windows.Forms;
	using Microsoft.Win32;	// for accessing the Windows Registry

	internal class HpCplAppUtil : IDisposable
	{
        public static uint ApplicationExitMessage;
        public unsafe HICON__* icon;

		public bool bIsDataDirty;
		
		public bool bRunsOnStartup;
		public string trayAppletFilename;
		public string accelerometerRunRegKey;
		 
		public string accelerometerRegKey;
		
		public string settingsRegKey;
		public string settingsCanChangeRegKey;

		public int m_DiskProtectedCount;
		public int m_DiskUnprotectedCount;
		public int m_lNoSolidStateDisks;
		public int m_AccelerometerEnabled;

		public int m_lNoteBookDrive;
		public int m_bNoteBookDriveSupported;
		public int m_lMultiBayDrive;
		public int m_bMultiBayDriveSupported;
		public int m_bDrivesSupported;

		public int m_TrayAppletEnabled;

		public HpCplAppUtil ()
		{
			this.settingsRegKey = "Software\\MellaDor\\IXVEVO 3D DriveGuard";
			this.settingsCanChangeRegKey = "SettingsCanChange";
			this.accelerometerRunRegKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
			this.accelerometerRegKey = "SYSTEM\\CurrentControlSet\\Services\\Accelerometer";
			this.trayAppletFilename = "DGTrayApp.exe";
			this.trayAppletProcess = "DGTrayApp";
			this.programFilesFolder = Environment.GetEnvironmentVariable("ProgramFiles");
			this.HP3DDGfolder = Path.Combine(this.programFilesFolder, "MellaDor", "IXVEVO 3D DriveGuard");
			this.trayAppletExe = Path.Combine(this.HP3DDGfolder, this.trayAppletFilename);
			this.m_SettingsCanChange = this.GetSettingsCanChange();
		}

		/// <summary>
		/// Non-zero when this process runs elevated: under UAC only an elevated token holds the
		/// Administrators role.
		/// </summary>
		public static int IsProcessElevated ()
		{
			return IsAdmin() ? 1 : 0;
		}

		public static bool IsAdmin ()
		{
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}

		/// <summary>
		/// Opens the driver and fills one DiskDisplayInfo per disk it reports, at most diskInfo's
		/// length. Safe mode is read even when the driver cannot be opened.
		/// </summary>
		public unsafe DRIVER_ATTACH_STATE AttachToDriver (IntPtr hModule, ref DiskDisplayInfo[] diskInfo, ref bool bInSafeMode, ref bool bAllDisksSSD)
		{
			this.hInst = (HINSTANCE__*)hModule.ToPointer();
			bInSafeMode = BootMode.Normal != SystemInformation.BootMode;
			AccelerometerDriver driver = AccelerometerDriver.Open();
			if (null == driver)
			{
				return DRIVER_ATTACH_STATE.NO_DRIVER;
			}
			int count = Math.Min(driver.Disks.Count, diskInfo.Length);
			this.m_bDrivesSupported = 0;
			bAllDisksSSD = 0 < count;
			for (int i = 0; i < count; i++)
			{
				diskInfo[i] = driver.Disks[i];
				if (diskInfo[i].bSupported)
				{
					this.m_bDrivesSupported = 1;
				}
				if (!diskInfo[i].bSolidState)
				{
					bAllDisksSSD = false;
				}
			}
			this.m_ProtectionEnabled = driver.ProtectionEnabled;
			return DRIVER_ATTACH_STATE.ATTACH;
		}

		public bool EnableDriveGuard ()
		{
			return this.SetDriveGuard(true);
		}

		public bool DisableDriveGuard ()
		{
			return this.SetDriveGuard(false);
		}

		/// <summary>
		/// Turns the driver's protection on or off; false when the driver cannot be opened.
		/// </summary>
		private bool SetDriveGuard (bool bEnabled)
		{
			AccelerometerDriver driver = AccelerometerDriver.Open();
			if (null == driver)
			{
				return false;
			}
			driver.SetProtection(bEnabled);
			return true;
		}

		/// <summary>
		/// The tray applet runs on startup when its value stands under the Run key.
		/// </summary>
		public bool GetRunsOnStartup ()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(this.accelerometerRunRegKey, false))
			{
				this.bRunsOnStartup = null != key && null != key.GetValue(this.trayAppletProcess);
			}
			return this.bRunsOnStartup;
		}

		/// <summary>
		/// Writes the applet's path under the Run key, or deletes it; a failure is reported as false.
		/// </summary>
		public bool SaveRunsOnStartup (bool bRuns)
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(this.accelerometerRunRegKey))
				{
					if (bRuns)
					{
						key.SetValue(this.trayAppletProcess, "\"" + this.trayAppletExe + "\"");
					}
					else
					{
						key.DeleteValue(this.trayAppletProcess, false);
					}
				}
				this.bRunsOnStartup = bRuns;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		// returns true if the IXVEVO 3D DriveGuard protection settings are allowing
        // us to modify our protection levels...
		public virtual bool GetSettingsCanChange ()
		{
			// A missing key means settings may not change.
			RegistryKey key = Registry.LocalMachine.OpenSubKey(this.settingsRegKey, false);
			if (null == key)
			{
				return false;
			}
			try
			{
				// A missing value makes GetValue return null, so ToString throws and the empty
				// catch yields false. The finally closes the key on every path.
				string sValue = key.GetValue(this.settingsCanChangeRegKey).ToString();
				// Accepts the DWORD 1 that SaveSettingsCanChange writes, any text containing the
				// digit 1 (so "10" also passes), or "true" in any letter case.
				if (sValue.Trim().Contains("1"))
				{
					return true;
				}
				if (sValue.Trim().ToLower().CompareTo("true") == 0)
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				key.Close();
			}
			return false;
		}

		public virtual bool SaveSettingsCanChange ()
		{
			RegistryKey key = null;
			bool bSaved = false;
			try
			{
				// Opens or creates the key under HKLM; any failure, such as denied access, is
				// reported as false rather than thrown.
				key = Registry.LocalMachine.CreateSubKey(this.settingsRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
				if (null == key)
				{
					bSaved = false;
				}
				else
				{
					// With the DWord kind the bool is stored as 1 or 0, the form
					// GetSettingsCanChange reads back.
					key.SetValue(this.settingsCanChangeRegKey, this.m_SettingsCanChange, RegistryValueKind.DWord);
					bSaved = true;
				}
			}
			catch (Exception)
			{
				bSaved = false;
			}
			// The key is closed on both the success and the failure path.
			if (null != key)
			{
				key.Close();
			}
			return bSaved;
		}

		public bool ProtectionButtonState ()
		{
			// The button is enabled only when a drive is supported and the settings may change.
			if (0 != this.m_bDrivesSupported)
			{
				return this.m_SettingsCanChange;
			}
			return false;
		}

		protected virtual void Dispose (bool disposing)
		{
		}
		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe void *m_AccelerometerDeviceHandle;
		public unsafe void *m_DiskCountChangeEvent;
		public unsafe void *m_HelpProcHandle;
		public bool m_SettingsCanChange;
		public bool m_ProtectionEnabled;
		public bool m_IsSystrayVisible;

		public unsafe HWND__ *m_hWnd;
		public unsafe HINSTANCE__ *hInst;
		public _ACCELEROMETER_PROPERTY_FLAGS Flag;

		public string programFilesFolder;
		public string HP3DDGfolder;
		public string trayAppletProcess;
		public string trayAppletExe;
		public string m_sNbDriveSupported;
		public string m_sNbDriveNotSupported;

	}
}
