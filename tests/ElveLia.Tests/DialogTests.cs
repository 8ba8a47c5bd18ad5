/*
 * Each test clears the ini files, starts the program and builds a dialog on the UI thread with the
 * main window as owner. It moves one private control, then checks the effect in memory while the
 * program runs and in ElveLia.ini once the program has ended. The licence test runs the register
 * handler through BeginInvoke instead, because its error box is modal and would block app.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElveLia.Tests
{
	// The brightness, opacity and licence dialogs, created as their callers create them.
	public class DialogTests
	{
		/// <summary>
		/// Reads a private field of the dialog by name, through StartTests.Private.
		/// </summary>
		private static T Get<T>(object form, string control)
		{
			return StartTests.Private<T>(form, control);
		}

		[Fact]
		public void ABrightnessChangeReachesTheSelectedBoxAndTheIni()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW0"] = "1x1,1,one";
			using (var app = new App())
			{
				app.Run(() =>
				{
					MainWindowTests.Invoke(app.Form, "SelectPictureBox", 0);
					using (var bright = new FormBright(app.Form))
					{
						bright.Show(app.Form);
						Get<TrackBar>(bright, "trackBarBright").Value = 40;
						bright.Close();
					}
				});
				Assert.Equal(40, GlobalVar.MultiWindowList[0].ImageEffect[0].Brightness);
			}
			// This is read after the using block, when Dispose has closed the program. The layout
			// line has gained the box effects: PIC=0, BR=40 and the rest at 0.
			Assert.Equal("1x1,1,one,PIC=0&BR=40&CT=0&ZM=0&ZX=0&ZY=0", App.Ini["MULTIWINDOW", "MULTIWINDOW0"]);
		}

		[Fact]
		public void AnOpacityChangeReachesTheMainWindowAndTheIni()
		{
			App.Clean();
			using (var app = new App())
			{
				app.Run(() =>
				{
					using (var opacity = new FormOpacity(app.Form))
					{
						opacity.Show(app.Form);
						Get<TrackBar>(opacity, "trackBarOpacity").Value = 60;
						opacity.Close();
					}
				});
				// A track bar value of 60 gives Opacity 0.6, compared to two decimals.
				Assert.Equal(0.6, app.Run(() => app.Form.Opacity), 2);
			}
			Assert.Equal("60", App.Ini["GENERAL", "OPACITY"]);
		}

		[Fact]
		public void AMadeUpLicenceIsRefused()
		{
			App.Clean();
			using (var app = new App())
			{
				FormLicense licence = app.Run(() => new FormLicense(SettingTests.Open(app, 4)));
				app.Run(() => Get<TextBox>(licence, "textBoxLicense").Text = "Product: made up\r\nPersonal User: nobody\r\n0123456789abcdef0123456789abcdef");
				// The refusal is a modal message box: the handler runs on its own, and the box is closed here.
				IAsyncResult regist = app.Form.BeginInvoke((Action)(() => SettingTests.Call(licence, "ButtonRegist_Click")));
				Form box = null;
				App.WaitFor(() => (box = app.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null);
				Assert.Equal("ライセンス登録エラー", app.Run(() => box.Text));
				app.Run(() => box.Close());
				// EndInvoke returns once the handler has finished after its box closed, and
				// rethrows anything the handler threw.
				app.Form.EndInvoke(regist);
				Assert.Equal("Free", GlobalVar.Grade);
				Assert.Equal(4, GlobalVar.CamMax);
				Assert.False(File.Exists(Path.Combine(App.IniPath, "License.txt")));
				// The licence window and the settings window opened for it are closed on the UI
				// thread before Dispose closes the main window.
				app.Run(() =>
				{
					licence.Dispose();
					StartTests.Private<FormSetting>(app.Form, "formSetting").Close();
				});
			}
		}
	}
}
