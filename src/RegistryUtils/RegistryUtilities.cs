using Microsoft.Win32;

namespace RegistryUtils
{
	/// <summary>
	/// Changes two settings of the current user for the time the program runs and puts them back
	/// afterwards: the printing of background colours and images by the browser control, and the
	/// click sound the shell plays when a browser control navigates. Read first, then change, and
	/// restore on exit; restore only writes a value that was read before.
	/// </summary>
	public static class RegistryUtilities
	{
		private const string KeyPageSetup = @"Software\Microsoft\Internet Explorer\PageSetup";
		private const string ValuePrintBackground = "Print_Background";
		private const string KeyNavigatingSound = @"AppEvents\Schemes\Apps\Explorer\Navigating\.Current";

		private static bool m_PrintBackgroundRead = false;
		private static object m_PrintBackground = null;

		private static bool m_NavigatingRead = false;
		private static object m_Navigating = null;

		public static void ReadSetting_IE_Print_Background()
		{
			m_PrintBackground = ReadValue(KeyPageSetup, ValuePrintBackground);
			m_PrintBackgroundRead = true;
		}

		/// <summary>
		/// The browser reads "yes" or "no".
		/// </summary>
		public static void ChangeSetting_IE_Print_Background(bool PrintBackground)
		{
			WriteValue(KeyPageSetup, ValuePrintBackground, PrintBackground ? "yes" : "no");
		}

		public static void RestoreSetting_IE_Print_Background()
		{
			if (m_PrintBackgroundRead)
			{
				WriteValue(KeyPageSetup, ValuePrintBackground, m_PrintBackground);
			}
		}

		public static void ReadSetting_Explorer_Navigating()
		{
			m_Navigating = ReadValue(KeyNavigatingSound, "");
			m_NavigatingRead = true;
		}

		/// <summary>
		/// An empty sound file name turns the click sound off.
		/// </summary>
		public static void ChangeSetting_Explorer_Navigating()
		{
			WriteValue(KeyNavigatingSound, "", "");
		}

		public static void RestoreSetting_Explorer_Navigating()
		{
			if (m_NavigatingRead)
			{
				WriteValue(KeyNavigatingSound, "", m_Navigating);
			}
		}

		private static object ReadValue(string KeyName, string ValueName)
		{
			using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(KeyName))
			{
				if (Key == null)
				{
					return null;
				}
				return Key.GetValue(ValueName);
			}
		}

		/// <summary>
		/// A null value removes the value, so a setting that did not exist before is gone again.
		/// </summary>
		private static void WriteValue(string KeyName, string ValueName, object Value)
		{
			using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(KeyName))
			{
				if (Value == null)
				{
					Key.DeleteValue(ValueName, false);
				}
				else
				{
					Key.SetValue(ValueName, Value);
				}
			}
		}
	}
}
