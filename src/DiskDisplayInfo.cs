/*
 * Holds one disk's number and its supported, solid-state and multi-bay flags. The copy constructor
 * copies another instance's fields, or resets them to 0 and false when given null.
 */
namespace HPCplApp
{
	public class DiskDisplayInfo
	{
		public DiskDisplayInfo (ref DiskDisplayInfo that)
		{
			if (this != that)
			{
				if (null != that)
				{
					this.dwDiskNum = that.dwDiskNum;
					this.bSupported = that.bSupported;
					this.bSolidState = that.bSolidState;
					this.bMultiBay = that.bMultiBay;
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
