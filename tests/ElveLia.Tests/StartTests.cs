/*
 * Checks how the main form starts and which camera commands it serves, all through the App helper.
 * App.Clean resets state before each test, and App.Ini presets saved settings before the App is
 * created. App.Run evaluates a lambda and returns its value. Form fields are read directly, and
 * private ones through Private.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ElveLia.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Finds a non-public instance field of the runtime type by name. A wrong name makes
		/// GetField return null, so the test fails with an exception.
		/// </summary>
		internal static T Private<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		[Fact]
		public void FirstStartShowsTheRibbonAndTheWelcomePicture()
		{
			App.Clean();
			using (var app = new App())
			{
				string[] tags = app.Run(() => app.Form.panelRibbon.Controls.OfType<Button>().Select(b => (string)b.Tag).ToArray());
				Assert.Equal(new[] { "MW", "1x1", "2x1", "1x2", "2x2", "1+5", "3x3", "4x4", "Free", "Setting" }, tags);
				Assert.Equal("1x1", app.Form.displayMode);
				Assert.Equal("Welcome to ElveLia!", Private<string[]>(app.Form, "titleText")[0]);
				Assert.NotNull(app.Form.formMainProc.PicBoxBmp[0]);
				Assert.True(app.Run(() => app.Form.pictureBoxs[0].Visible && !app.Form.pictureBoxs[1].Visible));
				// Without a licence the Free limits apply.
				Assert.Equal("Free", GlobalVar.Grade);
				Assert.Equal(4, GlobalVar.CamMax);
			}
		}

		[Fact]
		public void ASavedLayoutOpensInsteadOfTheWelcome()
		{
			App.Clean();
			// SELECTEDMULTIWINDOW "2" points start-up at the MULTIWINDOW2 entry. Its leading "2x1"
			// is the mode asserted below, with two boxes shown and the third hidden.
			App.Ini["MULTIWINDOW", "MULTIWINDOW2"] = "2x1,1-2,two";
			App.Ini["GENERAL", "SELECTEDMULTIWINDOW"] = "2";
			using (var app = new App())
			{
				Assert.Equal("2x1", app.Form.displayMode);
				Assert.True(app.Run(() => app.Form.pictureBoxs[0].Visible && app.Form.pictureBoxs[1].Visible && !app.Form.pictureBoxs[2].Visible));
				Assert.NotEqual("Welcome to ElveLia!", Private<string[]>(app.Form, "titleText")[0]);
			}
		}

		[Fact]
		public void EveryCameraTypeGivesItsCommands()
		{
			App.Clean();
			using (var app = new App())
			{
				FormMainProc proc = app.Form.formMainProc;
				foreach (string type in new[] { "Axis", "Canon", "SONY" })
				{
					Assert.Contains("<FPS>", proc.GetCGi(type, "MJpegCGI"));
					Assert.NotEqual("", proc.GetCGi(type, "PtzLeft_MouseDown"));
					Assert.NotEqual("", proc.GetCGi(type, "PtzHome_MouseDown"));
				}
				// An unknown command gives an empty string, not an exception.
				Assert.Equal("", proc.GetCGi("Axis", "NoSuchCommand"));
				// Every key of the bundled table names a field, so none is dropped on load.
				foreach (string line in ElveLia.Properties.Resources.camTypeList.Split('\n').Where(l => l.Contains("=") && !l.StartsWith(";")))
				{
					// The key is the text before the first '='. GetField without flags matches
					// only public fields, and lines starting with ';' are skipped.
					Assert.NotNull(typeof(StCamTypeList).GetField(line.Substring(0, line.IndexOf('='))));
				}
			}
		}
	}
}
