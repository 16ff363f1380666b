/*
 * Builds the path of a localized compiled help (.chm) file under the Program Files folder from the
 * current UI culture's LCID, and opens it with Windows Forms Help. The constructor fixes the path
 * once. Show first replaces a hidden parent form that all instances share through a static field.
 * It then opens the help against that form, or against the caller's control if the form is
 * missing. Show returns 0 on success or 1 on failure, and GetLastError then gives the exception
 * message.
 */
namespace HPCplApp
{
	using System;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.Windows.Forms;
	using Microsoft.Win32;

	public class HPHelp
	{
		/// <summary>
		/// Appended straight after the ProgramFiles value, so it must begin with a backslash.
		/// </summary>
		private static string TARGETDIR = "\\MellaDor\\IXVEVO 3D DriveGuard";
		
		/// <summary>
		/// The language code and HELP_FILE_EXT follow this prefix, so LCID 1031 gives the prefix
		/// plus "de.chm".
		/// </summary>
		private static string HELP_FILE_NAME = "HP_3D_DriveGuard_Help_";
		private static string HELP_FILE_EXT = ".chm";

		private string m_sHelpFile;
		private string m_sErrorMsg;

		private StringCollection scLanguages;

		/// <summary>
		/// Static, so every instance shares one parent and each Show replaces it.
		/// </summary>
		private static Form m_HelpParent = null;

		/// <summary>
		/// The help file is the ProgramFiles folder's, in the language of the user interface.
		/// </summary>
		public HPHelp ()
		{
			this.scLanguages = new StringCollection();
			this.InitLanguageCollection();
			// With UI LCID 1036 the path is the ProgramFiles value, TARGETDIR, a backslash, the
			// prefix and "fr.chm". If the variable is unset, GetEnvironmentVariable returns null
			// and the concatenation treats it as empty.
			this.m_sHelpFile = Environment.GetEnvironmentVariable("ProgramFiles") + HPHelp.TARGETDIR + "\\" + HPHelp.HELP_FILE_NAME + this.ResolveHelpLanguage(CultureInfo.CurrentUICulture.LCID) + HPHelp.HELP_FILE_EXT;
		}

		public string HelpFile ()
		{
			return this.m_sHelpFile;
		}

		/// <summary>
		/// Returns a help language code for an LCID. Several LCIDs share one code, while 1046 gives
		/// "pt-br" and 2070 gives "pt-pt".
		/// </summary>
		private string ResolveHelpLanguage (int iLCID)
		{
			string result = string.Empty;
			switch (iLCID)
			{
			case 1025:
			case 2049:
			case 3073:
			case 4097:
			case 5121:
			case 6145:
			case 7169:
			case 8193:
			case 9217:
			case 10241:
			case 11265:
			case 12289:
			case 13313:
			case 14337:
			case 15361:
			case 16385:
				result = "ar";
				break;
			case 1029:
				result = "cs";
				break;
			case 1030:
				result = "da";
				break;
			case 1031:
			case 2055:
			case 3079:
			case 4103:
			case 5127:
				result = "de";
				break;
			case 1032:
				result = "el";
				break;
			case 1034:
			case 2058:
			case 3082:
			case 4106:
			case 5130:
			case 6154:
			case 7178:
			case 8202:
			case 9226:
			case 10250:
			case 11274:
			case 12298:
			case 13322:
			case 14346:
			case 15370:
			case 16394:
			case 17418:
			case 18442:
			case 19466:
			case 20490:
				result = "es";
				break;
			case 1035:
				result = "fi";
				break;
			case 1036:
			case 2060:
			case 3084:
			case 4108:
			case 5132:
				result = "fr";
				break;
			case 1037:
				result = "he";
				break;
			case 1038:
				result = "hu";
				break;
			case 1040:
				result = "it";
				break;
			case 1041:
				result = "ja";
				break;
			case 1042:
				result = "ko";
				break;
			case 1043:
			case 2067:
				result = "nl";
				break;
			case 1044:
			case 2068:
				result = "no";
				break;
			case 1045:
				result = "pl";
				break;
			case 1046:
				result = "pt-br";
				break;
			case 2070:
				result = "pt-pt";
				break;
			case 1049:
			case 2073:
				result = "ru";
				break;
			case 1050:
				result = "hr";
				break;
			case 1051:
				result = "sk";
				break;
			case 1053:
			case 2077:
				result = "sv";
				break;
			case 1055:
				result = "tr";
				break;
			case 1060:
				result = "sl";
				break;
			case 2052:
				result = "zh-chs";
				break;
			case 1028:
			case 3076:
			case 5124:
				result = "zh-tw";
				break;
			// Any LCID not listed above, including neutral or custom cultures, falls back to
			// English.
			default:
				result = "en";
				break;
			}
			return result;
		}

		private void InitLanguageCollection ()
		{
			this.scLanguages.Add("ar");
			this.scLanguages.Add("cs");
			this.scLanguages.Add("da");
			this.scLanguages.Add("de");
			this.scLanguages.Add("el");
			this.scLanguages.Add("en");
			this.scLanguages.Add("es");
			this.scLanguages.Add("fi");
			this.scLanguages.Add("fr");
			this.scLanguages.Add("he");
			this.scLanguages.Add("hr");
			this.scLanguages.Add("hu");
			this.scLanguages.Add("it");
			this.scLanguages.Add("ja");
			this.scLanguages.Add("ko");
			this.scLanguages.Add("nl");
			this.scLanguages.Add("no");
			this.scLanguages.Add("pl");
			this.scLanguages.Add("pt-br");
			this.scLanguages.Add("pt-pt");
			this.scLanguages.Add("ru");
			this.scLanguages.Add("sk");
			this.scLanguages.Add("sl");
			this.scLanguages.Add("sv");
			this.scLanguages.Add("tr");
			this.scLanguages.Add("zh-chs");
			this.scLanguages.Add("zh-tw");
		}

		/// <summary>
		/// Returns 0 when Help.ShowHelp does not throw, or 1 after it throws. The parent is
		/// replaced before the try, so an exception there is not caught.
		/// </summary>
		public int Show (Control ctlParent)
		{
			int result = 0;
			this.CreateHelpParent();
			try
			{
				if (null != HPHelp.m_HelpParent)
				{
					Help.ShowHelp(HPHelp.m_HelpParent, this.m_sHelpFile);
				}
				else
				{
					Help.ShowHelp(ctlParent, this.m_sHelpFile);
				}
				// Cleared on success so GetLastError describes only the latest call.
				this.m_sErrorMsg = string.Empty;
			}
			catch (Exception ex)
			{
				this.m_sErrorMsg = ex.Message;
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Every branch ends with a new Form, so each Show gets a fresh parent; a previous one that is
		/// still alive is disposed first, so its window is released. Hiding it, removing
		/// it from the taskbar and making it a tool window keep it out of view and out of Alt+Tab.
		/// </summary>
		private void CreateHelpParent()
		{
			if (null == HPHelp.m_HelpParent)
			{
				HPHelp.m_HelpParent = new Form();
			}
			else if (HPHelp.m_HelpParent.IsDisposed)
			{
				HPHelp.m_HelpParent = new Form();
			}
			else
			{
				HPHelp.m_HelpParent.Dispose();
				HPHelp.m_HelpParent = new Form();
			}
			if (null != HPHelp.m_HelpParent)
			{
				HPHelp.m_HelpParent.Visible = false;
				HPHelp.m_HelpParent.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				HPHelp.m_HelpParent.ShowInTaskbar = false;
			}
		}

		/// <summary>
		/// Returns null before any Show, an empty string after a successful Show, or the message of
		/// the last failure.
		/// </summary>
		public string GetLastError ()
		{
			return this.m_sErrorMsg;
		}
	}
}
