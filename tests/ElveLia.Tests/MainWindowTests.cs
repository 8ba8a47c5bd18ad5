using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ElveLia.Tests
{
	// The main window's own jobs, driven through its handlers.
	public class MainWindowTests
	{
		private static void Invoke(FormMain form, string method, params object[] args)
		{
			typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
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
					object[] message = { Message.Create(icon.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero) };
					typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, message);
					return GlobalVar.MultiWindowList[0].ImageEffect[0].ZoomMagnification;
				});
				// One step is 0.2 at 1x.
				Assert.Equal(0.2f, zoom, 3);
			}
		}
	}
}
