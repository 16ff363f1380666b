namespace HPCplApp
{
	/// <summary>
	/// Result of HpCplAppUtil.AttachToDriver.
	/// </summary>
	internal enum DRIVER_ATTACH_STATE
	{
		ATTACH,
		NO_DRIVER
	}

	// Opaque native handle types behind HpCplAppUtil's pointer fields.
	internal struct HICON__
	{
	}

	internal struct HWND__
	{
	}

	internal struct HINSTANCE__
	{
	}

	/// <summary>
	/// The driver's property flags (HpCplAppUtil.Flag); no flag is read by this program.
	/// </summary>
	internal struct _ACCELEROMETER_PROPERTY_FLAGS
	{
	}
}
