namespace HPCplApp
{
	public class DiskDisplayInfo
	{
		/// <summary>
		/// A null source gives the same state as the parameterless constructor: disk 0 and every
		/// flag false.
		/// </summary>
		public DiskDisplayInfo (ref DiskDisplayInfo that)
		{
			DiskDisplayInfo that2 = that;
			if (this != that2)
			{
				if (null != that2)
				{
					this.dwDiskNum = that2.dwDiskNum;
					this.bSupported = that2.bSupported;
					this.bSolidState = that2.bSolidState;
					this.bMultiBay = that2.bMultiBay;
				}
				else
				{
					this.dwDiskNum = 0;
					this.bSupported = false;
					this.bSolidState = false;
					this.bMultiBay = false;
				}
			}
		}
		public DiskDisplayInfo ()
		{
			this.dwDiskNum = 0;
			this.bSupported = false;
			this.bSolidState = false;
			this.bMultiBay = false;
		}

		public uint dwDiskNum;
		public bool bSupported;
		public bool bSolidState;
		public bool bMultiBay;
	}
}
