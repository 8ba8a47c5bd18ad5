using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElveLia.Tests
{
	// Starts the program through its own Main and hands back the main window. Every start runs on
	// one UI thread: Mono's WindowsFormsSynchronizationContext stays with the first UI thread.
	public sealed class App : IDisposable
	{
		private static readonly BlockingCollection<Action> starts = new BlockingCollection<Action>();

		public static readonly string IniPath = Path.GetDirectoryName(Application.LocalUserAppDataPath);
		public static readonly IniFile Ini = new IniFile(Path.Combine(IniPath, "ElveLia.ini"));
		public static readonly IniFile CamListIni = new IniFile(Path.Combine(IniPath, "CamList.ini"));

		public FormMain Form { get; private set; }
		private readonly ManualResetEventSlim ended = new ManualResetEventSlim();

		static App()
		{
			var uiThread = new Thread(() =>
			{
				foreach (Action start in starts.GetConsumingEnumerable()) start();
			});
			uiThread.IsBackground = true;
			uiThread.SetApartmentState(ApartmentState.STA);
			uiThread.Start();
		}

		// Removes what an earlier start left, so that each test starts from the files it writes.
		public static void Clean()
		{
			foreach (string name in new[] { "ElveLia.ini", "CamList.ini", "custom_button.ini", "License.txt" })
			{
				File.Delete(Path.Combine(IniPath, name));
			}
		}

		public App()
		{
			var earlier = Application.OpenForms.OfType<FormMain>().ToList();
			starts.Add(() =>
			{
				try { typeof(FormMain).Assembly.EntryPoint.Invoke(null, null); }
				finally { ended.Set(); }
			});
			WaitFor(() => (Form = Application.OpenForms.OfType<FormMain>().FirstOrDefault(f => !earlier.Contains(f))) != null && Form.displayMode != null);
			// Mono may run Load inside CreateHandle, before the form knows its UI thread.
			WaitFor(() => Form.InvokeRequired);
		}

		public void Run(Action action)
		{
			Form.Invoke(action);
		}

		public T Run<T>(Func<T> func)
		{
			return (T)Form.Invoke(func);
		}

		public static void WaitFor(Func<bool> condition, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Thread.Sleep(100);
			}
		}

		public void Dispose()
		{
			Run(() => Form.Close());
			Assert.True(ended.Wait(20000), "the program did not end");
		}
	}
}
