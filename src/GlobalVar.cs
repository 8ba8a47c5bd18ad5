/*
 * Holds process-wide settings and shared tables that other classes read, plus small string and
 * control helpers. The ...Max limits start at their ...MaxMax values and CheckLicense overwrites
 * them. The tables are sized once from the ...MaxMax constants. CheckLicense reads a license text,
 * decrypts its hex-encoded block with Crypto, and sets Grade, UserName, LicenseNum and the limits
 * from it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
 
namespace ElveLia
{
	public static class GlobalVar
	{
		public static int CamMax = 64;							// カメラの最大数
		public static int MultiWindowMax = 64;						// マルチウィンドウの最大数
		public static int PicBoxMax = 16;								// マルチウィンドウのピクチャーボックスの最大数
		public static int CustomButtonMax = 20;					// カスタムボタンの最大数
		public static int MaxExe = 1;										// 最大起動数
		public static int CamMaxMax = 64;								// 追加可能なカメラの最大数
		public static int MultiWindowMaxMax = 64;					// 追加可能なマルチウィンドウの最大数
		public static int PicBoxMaxMax = 16;							// 追加可能なマルチウィンドウのピクチャーボックスの最大数
		public static int CustomButtonMaxMax = 64;				// 追加可能なカスタムボタンの最大数

		public static int BorderSize = 2;
		public static string Grade;
		public static string UserName;
		public static string LicenseNum;
		public static Keys ModifierKey;
		public static StStartPosition StartPosition;

		/// <summary>
		/// These tables are sized from the ...MaxMax fields when the class is first used, so later
		/// changes to those fields do not resize them. CamList has one spare slot beyond CamMaxMax.
		/// </summary>
		public static StCamList[] CamList = new StCamList[CamMaxMax + 1];								// index番号 = (カメラ登録番号) - 1
		public static StCamTypeList[] CamTypeList = new StCamTypeList[100];					// index番号 0スタート 表示上は 1スタート
		public static StMultiWindowList[] MultiWindowList = new StMultiWindowList[MultiWindowMaxMax];	// index番号 = (マルチウィンドウ登録番号) - 1
		public static StMultiWindowFree[] MultiWindowFree = new StMultiWindowFree[MultiWindowMaxMax];
		public static StSeqList[] SeqList = new StSeqList[MultiWindowMaxMax];								// index番号 = (マルチウィンドウ登録番号) - 1
		public static StCustomButton[] CustomButton = new StCustomButton[CustomButtonMaxMax];					// index番号 0スタート 表示上は 1スタート


		public static void EnableDoubleBuffering(Control control)
		{
			// DoubleBuffered is protected on Control, hence reflection with NonPublic to set it
			// from outside the control's class.
			control.GetType().InvokeMember(
				"DoubleBuffered",
				BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic,
				null,
				control,
				new object[] { true } );
		}

		public static string RemoveCtrlCharacter(string str)
		{
			return new string(str.Where(c => !char.IsControl(c)).ToArray());
		}
		public static string RemoveCtrlAndSomeCharacters(string str)
		{
			str = new string(str.Where(c => !char.IsControl(c)).ToArray());
			// Besides control characters, this strips every '&', '=' and ','.
			str = str.Replace("&", "").Replace("=", "").Replace(",", "");

			return str;
		}

		public static string PaddingInBytes(string value, int byteCount)
		{
			if (value == null) value = "";
			Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

			// 文字数あふれ防止
			if (byteCount < sjisEnc.GetByteCount(value))
			{
				byte[] oldVal = sjisEnc.GetBytes(value); 
				value = sjisEnc.GetString(oldVal, 0, byteCount);
			}
			// ブランク挿入
			return value.PadRight(byteCount - (sjisEnc.GetByteCount(value) - value.Length));
		}
		public static string CheckLicense(string strKey = "")
		{
			string License = "";
			string strProduct = "";
			string strUID = "";
			string strUID2 = "";
			string str2WayKey = "";
			string str2WayKeyForDec = "";
			string str2WayUID = "";
			string result = "Invalid";
			// The Free grade and limits are set first. They stay unless a decrypted Func line or a
			// matching license changes them.
			Grade = "Free";
			CamMax = 4;
			MultiWindowMax = 9;
			PicBoxMax = 9;
			CustomButtonMax = 10;
			MaxExe = 1;

			if (strKey != "")
			{
				License = strKey;
			}
			else
			{
				// The license file sits in the parent of the per-user data folder. A read failure
				// leaves License empty.
				string path = Application.LocalUserAppDataPath;
				path = Path.GetDirectoryName(path);
				path += "\\License.txt";

				try
				{
					using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
					{
						License = sr.ReadToEnd();
					}
				}
				catch (Exception)
				{
				}
			}

			String[] separator = { "\r\n" };
			String[] lines = License.Split(separator, StringSplitOptions.None);
			// Lines are split on CRLF only. Text without a line break is treated as no license, so
			// the result stays "Invalid".
			if (lines.Length > 1)
			{
				for (int i = 0; i < lines.Length; i++)
				{
					string line = lines[i];
					// ライセンスUIDチェック
					if (line.IndexOf("User:") >= 0)
					{
						UserName = line.Trim();
						strUID = UserName.Substring(UserName.IndexOf("User:")).Replace("User:", "").Trim();
					}
					// ライセンス種別
					else if (line.IndexOf("Product:") >= 0)
					{
						strProduct = line.Trim();
					}
					else if (line.Length >= 32)
					{
						// Any other line of 32 or more characters is taken as part of the
						// hex-encoded encrypted block. Spaces are removed and the lines are joined
						// in order.
						str2WayKey += line.Replace(" ", "");
					}
				}

				// 16進数文字列をbyte[](2元データ)に変換
				byte[] str2wayKeyByte = new byte[str2WayKey.Length / 2];
				for (int i = 0; i < str2WayKey.Length; i += 2)
				{
					// An odd trailing hex digit is dropped, and a pair that fails to parse leaves
					// its byte at zero.
					if (i < str2WayKey.Length - 1)
					{
						string b = str2WayKey.Substring(i, 2);
						try
						{
							str2wayKeyByte[i / 2] = Convert.ToByte(b, 16);
						}
						catch
						{
						}
					}
				}

                Crypto Crypto2Way = new Crypto();
				// The bytes are re-encoded to Base64 only because DecryptFromBase64 takes Base64.
				// A decryption failure yields an empty string, so no User or Product line is
				// found.
				str2WayKeyForDec = Crypto2Way.DecryptFromBase64(Convert.ToBase64String(str2wayKeyByte));
				Console.WriteLine(str2WayKeyForDec);
				str2WayKeyForDec.Replace("\r", "");
				String[] separator2 = { "\n" };
				String[] lines2 = str2WayKeyForDec.Split(separator2, StringSplitOptions.None);
				for (int i = 0; i < lines2.Length; i++)
				{
					// ユーザー名チェック
					if (lines2[i].IndexOf("User:") >= 0)
					{
						str2WayUID = lines2[i];
						str2WayUID = str2WayUID.Substring(str2WayUID.IndexOf("User:")).Replace("User:", "").Trim();
					}
					// ライセンス種別
					else if (lines2[i].IndexOf("Product:") >= 0)
					{
						strUID2 = lines2[i].Trim();
					}
					// 機能の有効化
					else if (lines2[i].IndexOf("Func:") >= 0)
					{
						// Func entries are comma-separated key=value pairs. For example,
						// "Func:CM=8,MW=16" sets CamMax to 8 and MultiWindowMax to 16. Entries
						// without '=' are ignored.
						string[] funcs = lines2[i].Replace("Func:", "").Trim().Split(',');

						foreach (var func in funcs)
						{
							string[] values = func.Split('=');
							if (values.Length < 2) continue;
							string key = values[0];
							string val = values[1];
							if (key == "CM")
								int.TryParse(val, out CamMax);
							if (key == "MW")
								int.TryParse(val, out MultiWindowMax);
							if (key == "PB")
								int.TryParse(val, out PicBoxMax);
							if (key == "CB")
								int.TryParse(val, out CustomButtonMax);
							if (key == "ME")
								int.TryParse(val, out MaxExe);
						}
					}
				}


				// The plain User and Product lines must equal those inside the encrypted block,
				// and the user ID must not be empty. Product lines are compared whole, including
				// the prefix.
				if (strUID == str2WayUID && strProduct == strUID2 && strUID.Length > 0)
				{
					string tmp = strProduct.Replace("Product:", "");
					if (tmp.Length >= 4)
					{
						// Characters 3 and 4 after the Product: prefix give the grade code: "01"
						// is Standard and "02" is Professional. Any other code keeps Free, which
						// is then returned as the result, and LicenseNum is still set.
						tmp = tmp.Substring(3, 2);
					}
					if (tmp == "01")
						Grade = "Standard";
					if (tmp == "02")
						Grade = "Professional";
					LicenseNum = strProduct.Replace("Product:", "").Trim();
					result = Grade;
				}
			}
			return result;

		}
	}

	public struct StMultiWindowList
	{
		public string MultiWindowType;
		public string CameraList;
		public string Name;
		public StImageEffect[] ImageEffect;

		public void Reset()
		{
			// Gives every picture box slot an entry. Call Reset on the array element in place, as
			// Program.Main does, because on a copy of the struct the new array never reaches the
			// table.
			ImageEffect = new StImageEffect[GlobalVar.PicBoxMaxMax];
		}
	}
	public struct StMultiWindowFree
	{
		public int CamAmount;
		public string LayoutMode;
		public string BackColor;
		public StFreeCam[] FreeCam;
		public void Reset()
		{
			FreeCam = new StFreeCam[GlobalVar.PicBoxMaxMax];
		}
	}

}
