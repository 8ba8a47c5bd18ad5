/*
 * Each test clears the ini files, seeds ElveLia.ini and starts the program. On the UI thread,
 * through app.Run, it calls private handlers by reflection with the arguments a control would
 * pass. Results are read from the form's fields and controls, or for settings from ElveLia.ini
 * after the program has ended. One test then starts the program a second time to see the saved
 * values take effect.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ElveLia.Tests
{
	// The main window's own jobs, driven through its handlers.
	public class MainWindowTests
	{
		// Calls one of the main window's private methods, as its controls do; call on the UI thread.
		internal static void Invoke(Form form, string method, params object[] args)
		{
			// Only non-public instance methods are searched. A name that matches none gives null,
			// and the call then fails with a NullReferenceException; an overloaded name throws
			// AmbiguousMatchException.
			form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		[Fact]
		public void OneWheelNotchOnAControlInTheWindowZoomsTheSelectedBoxOneStep()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW0"] = "1x1,1,one";
			using (var app = new App())
			{
				float zoom = app.Run(() =>
				{
					Invoke(app.Form, "SelectPictureBox", 0);
					// The wheel message goes to the focused control, here a mini icon, and up its parents.
					Button icon = StartTests.Private<Button[]>(app.Form, "buttonsMiniIcon")[3];
					// 0x020A is WM_MOUSEWHEEL. The wheel delta sits in the high word of wParam,
					// and 120 << 16 is one forward notch.
					object[] message = { Message.Create(icon.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero) };
					// Calling the protected WndProc by reflection handles the message at once, as
					// if the icon had received it, with no real mouse.
					typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, message);
					return GlobalVar.MultiWindowList[0].ImageEffect[0].ZoomMagnification;
				});
				// One step is 0.2 at 1x.
				Assert.Equal(0.2f, zoom, 3);
			}
		}

		[Fact]
		public void TheMiniIconShowsTheSelectedBoxAloneAndThenTheLayoutAgain()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW0"] = "2x2,1-2-3-4,four";
			using (var app = new App())
			{
				Button toOne = app.Run(() => StartTests.Private<Button[]>(app.Form, "buttonsMiniIcon")[0]);
				app.Run(() =>
				{
					Invoke(app.Form, "SelectPictureBox", 2);
					Invoke(app.Form, "ButtonsMiniIcon_Click", toOne, EventArgs.Empty);
				});
				Assert.Equal("1x1", app.Form.displayMode);
				// Box 2 is the third box of 1-2-3-4, so the single view shows camera 3.
				Assert.Equal(3, app.Form.tempDisplayCamID);
				// Box 2 keeps its camera and takes the whole view.
				Assert.True(app.Run(() => app.Form.pictureBoxs[2].Visible && !app.Form.pictureBoxs[0].Visible && !app.Form.pictureBoxs[1].Visible
					&& app.Form.pictureBoxs[2].Width > app.Form.panelCamMain.ClientSize.Width * 3 / 4));
				app.Run(() => Invoke(app.Form, "ButtonsMiniIcon_Click", toOne, EventArgs.Empty));
				Assert.Equal("2x2", app.Form.displayMode);
				// The second click on the same icon restores the stored layout: boxes 0 to 3 hold
				// cameras 1 to 4 again.
				Assert.Equal(new[] { 1, 2, 3, 4 }, StartTests.Private<int[]>(app.Form, "CamIdInPicBox").Take(4));
				Assert.True(app.Run(() => Enumerable.Range(0, 4).All(i => app.Form.pictureBoxs[i].Visible)));
			}
		}

		[Fact]
		public void MenuTogglesAreKeptInTheIniAndInForceAtTheNextStart()
		{
			App.Clean();
			using (var app = new App())
			{
				app.Run(() =>
				{
					foreach (string handler in new[] { "MenuTitle_Click", "MenuCamAspectRatio_Click", "MenuRibbon_Click", "MenuPtzPanel_Click", "MenuTopMost_Click" })
					{
						SettingTests.Call(app.Form, handler);
					}
				});
			}
			// Each handler ran once, and these values are read after the first program has ended
			// and written them.
			Assert.Equal("0", App.Ini["GENERAL", "TITLEMODE"]);
			Assert.Equal("ORIGINAL", App.Ini["GENERAL", "CAMASPECTRATIOMODE"]);
			Assert.Equal("0", App.Ini["GENERAL", "RIBBONMODE"]);
			Assert.Equal("TRUE", App.Ini["GENERAL", "DISPPTZCONTROL"]);
			Assert.Equal("TRUE", App.Ini["GENERAL", "TOPMOST"]);
			using (var app = new App())
			{
				// The second start reads the same ini. Ribbon mode 0 leaves the ribbon panel 1
				// pixel high, and DISPPTZCONTROL TRUE is checked as Panel1 of splitContainerMain
				// not collapsed.
				Assert.Equal("ORIGINAL", app.Form.camAspectRatioMode);
				Assert.False(app.Run(() => StartTests.Private<PictureBox[]>(app.Form, "titlePicBoxs")[0].Visible));
				Assert.True(app.Run(() => app.Form.TopMost));
				Assert.False(app.Run(() => app.Form.splitContainerMain.Panel1Collapsed));
				Assert.Equal(1, app.Run(() => app.Form.panelRibbon.Height));
			}
		}

		[Fact]
		public void TheSequenceShowsItsLayoutsInTurnAndWrapsAround()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW0"] = "1x1,1,one";
			App.Ini["MULTIWINDOW", "MULTIWINDOW1"] = "2x1,1-2,two";
			// Steps name their layout from 1: layout 0 for a second, then layout 1 for a second.
			App.Ini["GENERAL", "SEQLIST"] = "1:1,2:1";
			App.Ini["GENERAL", "SEQUENCEMODE"] = "1";
			using (var app = new App())
			{
				Assert.Equal("1x1", app.Form.displayMode);
				// Each wait allows 10 s for a one-second step. The return to 1x1 after the last
				// step shows the list wrapping to its first step.
				App.WaitFor(() => app.Form.displayMode == "2x1", 10);
				Assert.Equal(1, app.Form.selectedMultiWindow);
				App.WaitFor(() => app.Form.displayMode == "1x1", 10);
				Assert.Equal(0, app.Form.selectedMultiWindow);
			}
		}

		[Fact]
		public void FixForceStartsAtTheSavedPlaceAndSlidesBackAfterAMove()
		{
			App.Clean();
			App.Ini["GENERAL", "STARTDISPLAYMODE"] = "FIXFORCE";
			App.Ini["GENERAL", "STARTPOSITION"] = "100,80";
			App.Ini["GENERAL", "STARTSIZE"] = "700,500";
			// The expected bounds combine STARTPOSITION 100,80 with STARTSIZE 700,500.
			var saved = new Rectangle(100, 80, 700, 500);
			using (var app = new App())
			{
				Assert.Equal(saved, app.Run(() => app.Form.Bounds));
				// Only Left changes, giving bounds of 300,80,700,500 until the program slides the
				// window back. The 30 s wait leaves room for several checks.
				app.Run(() => app.Form.Left = 300);
				// The place is checked every five seconds; the first check only learns the screen size.
				App.WaitFor(() => app.Run(() => app.Form.Bounds) == saved, 30);
			}
		}
	}
}
