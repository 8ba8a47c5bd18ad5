/*
 * Starts the application. It prepares the shared multi-window tables, switches System.Net's
 * header-parsing setting by reflection, allows one running instance through a named mutex, and
 * runs FormMain until it closes. It also provides a WebClient with a per-request timeout and a
 * reader for the installed .NET Framework 4 version. Logger appends timestamped lines to a file
 * whose name carries the day.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Net;
using System.Net.Configuration;
using System.Reflection;

namespace ElveLia
{
	public class MyWebClient : System.Net.WebClient
	{
		protected override WebRequest GetWebRequest(Uri address)
		{
			WebRequest req = base.GetWebRequest(address);
			// Timeout is in milliseconds, defaults to 5000, and is copied onto each request this
			// client creates.
			req.Timeout = this.Timeout;
			return req;
		}

		public int Timeout
		{
			get;
			set;
		} = 5 * 1000;
	}

	static class Program
	{
		[STAThread]
		static void Main()
		{

			for (int i = 0; i < GlobalVar.MultiWindowMaxMax; i++)
			{
				// Calling Reset through the array element changes the stored struct in place. This
				// gives each window its ImageEffect and FreeCam arrays before any form uses them.
				GlobalVar.MultiWindowList[i].Reset();
			}
			for (int i = 0; i < GlobalVar.MultiWindowMaxMax; i++)
			{
				GlobalVar.MultiWindowFree[i].Reset();
			}

			Assembly asm = Assembly.GetAssembly(typeof(SettingsSection));
			if (asm != null)
			{
				Type type = asm.GetType("System.Net.Configuration.SettingsSectionInternal");
				if (type != null)
				{
					// Reads the internal static Section instance and sets its
					// useUnsafeHeaderParsing field to true. If any lookup finds nothing, the
					// setting is left unchanged.
					object section = type.InvokeMember(
						"Section",
						BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
					if (section != null)
					{
						FieldInfo fi = type.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
						if (fi != null)
							fi.SetValue(section, true);
					}
				}

			}

			//多重起動防止
			string mutexName = "ElveLia.exe";
			bool createdMutex;
			Mutex objMutex = new Mutex(true, mutexName, out createdMutex);
			// A false createdMutex means another instance holds the name, so this one closes its
			// handle and exits without showing a form.
			if (!createdMutex)
			{
				objMutex.Close();
				return;
			}


			// This is captured before the form is created, so it records the modifier keys held
			// while the program was launched.
			GlobalVar.ModifierKey = Control.ModifierKeys;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			FormMain formMain = new FormMain();
			Application.Run(formMain);
			// RtspOutputStream.Write stops copying frame data once this flag is set.
			formMain.ApplicationAbortFlag = true;				// Formがアクティブじゃないときは、Application.Exitが無効になる


			objMutex.ReleaseMutex();
			objMutex.Close();

		}
		public static int CheckDotNetVersion()
		{
			int NetVer = 0;

			// .NET Framework 設定情報レジストリ
			String RK_Net4 = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";

			// 読み込みレジストリキー（HKEY_LOCAL_MACHINE）
			String Version = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\" + RK_Net4, "Version", "").ToString();

			if (!String.IsNullOrEmpty(Version))
			{
				// Takes the first 7 characters and drops the dots, so "4.7.03062" becomes 47030. A
				// version string shorter than 7 characters makes Substring throw.
				NetVer = int.Parse(Version.Substring(0, 7).Replace(".", ""));
			}
			return NetVer;
		}

		public static class Logger
		{
			/// <summary>
			/// ログファイルの出力場所
			/// </summary>
			private static string logFileDirectory = Application.LocalUserAppDataPath.Substring(0, Application.LocalUserAppDataPath.LastIndexOf("\\")) + "\\log\\";

			/// <summary>
			/// ログファイル名の接頭辞
			/// </summary>
			private static string logFilePrefix = "error_log";

			/// <summary>
			/// ログファイルのパス
			/// </summary>
			private static string logFilePath = createLogFileName();

			/// <summary>
			/// エンコーディング情報
			/// </summary>
			private static Encoding enc = Encoding.GetEncoding("utf-8");

			/// <summary>
			/// ログを書き出す
			/// </summary>
			/// <param name="mes">書き出す文字列</param>
			public static void WriteLine(string mes)
			{
				//フォルダが無ければ作る
				if (!Directory.Exists(logFileDirectory))
				{
					try
					{
						Directory.CreateDirectory(logFileDirectory);
					}
					catch (Exception e)
					{
						string oldDir = logFileDirectory;
						// If the folder can't be created, logging falls back to the working
						// directory and recomputes the path. The recursive call then finds that
						// directory present, so it does not recurse again.
						logFileDirectory = ".\\";
						logFilePath = createLogFileName();
						try
						{
							WriteLine(string.Format("{0}の作成に失敗しました。実行ディレクトリに出力します。詳細:{1}", oldDir, e.Message));
						}
						catch
						{ }
					}
				}

				mes = createMessage(mes);

				// The file is opened in append mode for each message, so each call adds one line
				// and releases the file.
				using (StreamWriter w = new StreamWriter(logFilePath, true, enc))
				{
					w.WriteLine(mes);
				}
			}
			public static void WriteLine(string mes1, string mes2)
			{
				// mes1 is a format string, and mes2 fills its {0} placeholder.
				WriteLine(string.Format(mes1, mes2));
			}

			/// <summary>
			/// 書きだす文字列を作る
			/// </summary>
			/// <param name="str">書く情報</param>
			/// <returns>出力する文字列</returns>
			private static string createMessage(string str)
			{
				DateTime dt = DateTime.Now;
				string date = dt.ToString("yyyy/MM/dd HH:mm:ss.fff");

				// Each line is a millisecond timestamp, a comma and a tab, then the message.
				return string.Format("{0},\t{1}", date, str);
			}

			/// <summary>
			/// ログファイルの名前を決める
			/// </summary>
			/// <returns>ログファイルの名前</returns>
			private static string createLogFileName()
			{
				DateTime dt = DateTime.Now;
				string date = dt.ToString("yyyyMMdd");

				// This depends on logFileDirectory and logFilePrefix being initialized first,
				// which their textual order ensures. It runs once at type initialization and again
				// only on fallback, so the date is the day of first use, not of each message.
				return string.Format("{0}{1}_{2}.txt", logFileDirectory, logFilePrefix, date);
			}
		}
	}
}
