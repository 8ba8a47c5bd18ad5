/*
 * Reads and writes values in one INI file through the Windows profile-string API, addressed by
 * section and key through an indexer.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ElveLia
{
	public class IniFile
	{
		[DllImport("kernel32.dll")]
		private static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
		[DllImport("kernel32.dll")]
		private static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);
		private string filePath;
		public IniFile(string filePath)
		{
			this.filePath = filePath;
		}

		public string this[string section, string key]
		{
			get
			{
				StringBuilder buffer = new StringBuilder(2048);
				// A missing key yields an empty string, and a longer value is cut to fit the
				// 2048-character buffer.
				GetPrivateProfileString(section, key, string.Empty, buffer, buffer.Capacity, filePath);
				return buffer.ToString();
			}
			set
			{
				if (value == null)
				{
					// Null becomes an empty string, so the key is written with an empty value
					// instead of being removed.
					value = "";
				}
				WritePrivateProfileString(section, key, value, filePath);
			}
		}

	}
}
