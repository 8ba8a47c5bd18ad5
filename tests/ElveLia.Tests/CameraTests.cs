using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ElveLia.Tests
{
	// The live views and the PTZ commands, against the camera stand-in.
	public class CameraTests
	{
		private const string MJpegCgi = "axis-cgi/mjpg/video.cgi?camera=1&fps=10&resolution=320x240";
		private const string H264Cgi = "axis-media/media.amp?videocodec=h264&camera=1&fps=10&resolution=640x480";

		private static void ShowLayout(string layout)
		{
			App.Ini["MULTIWINDOW", "MULTIWINDOW0"] = layout;
			App.Ini["GENERAL", "SELECTEDMULTIWINDOW"] = "0";
		}

		private static void WaitForFrames(App app, int box)
		{
			App.WaitFor(() => app.Form.formMainProc.PicBoxBmp[box] != null);
			Bitmap first = app.Form.formMainProc.PicBoxBmp[box];
			// Each new frame replaces the picture, and the box shows the camera's light parts.
			App.WaitFor(() => app.Form.formMainProc.PicBoxBmp[box] != null && app.Form.formMainProc.PicBoxBmp[box] != first);
			Assert.True(app.Run(() => Lit((Bitmap)app.Form.pictureBoxs[box].Image)));
		}

		private static bool Lit(Bitmap frame)
		{
			bool lit = false;
			for (int y = 0; y < frame.Height && !lit; y += 2)
			{
				for (int x = 0; x < frame.Width && !lit; x += 2)
				{
					lit = frame.GetPixel(x, y).GetBrightness() > 0.5f;
				}
			}
			return lit;
		}

		[Fact]
		public void MJpegAndRtspCamerasShowTheirFramesSideBySide()
		{
			App.Clean();
			using (var camera = new Camera())
			{
				camera.Save(1, "MJPEG", MJpegCgi);
				camera.Save(2, "H.264", H264Cgi);
				ShowLayout("2x1,1-2,both");
				using (var app = new App())
				{
					WaitForFrames(app, 0);
					WaitForFrames(app, 1);
					Assert.StartsWith("H.264", app.Form.cCodec[1]);
					Assert.Equal("", app.Form.msgPicBox[0]);
					// The picture that the next frame replaces is released.
					Image shown = app.Run(() => app.Form.pictureBoxs[0].Image);
					App.WaitFor(() => app.Run(() => { try { return shown.Width < 0; } catch (ArgumentException) { return true; } }));
					// A stream that the camera ends is a connection error at once, not at the 15 s reconnect.
					camera.Dispose();
					App.WaitFor(() => app.Form.msgPicBox[0] == "接続エラー", 5);
				}
			}
		}

		[Fact]
		public void AWrongPasswordShowsTheAuthenticationError()
		{
			App.Clean();
			using (var camera = new Camera())
			{
				camera.Save(1, "MJPEG", MJpegCgi, "wrong");
				ShowLayout("1x1,1,one");
				using (var app = new App())
				{
					App.WaitFor(() => app.Form.msgPicBox[0] == "接続エラー：認証エラー");
					Assert.Null(app.Form.formMainProc.PicBoxBmp[0]);
				}
			}
		}

		[Fact]
		public void APtzPressReachesTheCameraAsItsTypesCommand()
		{
			App.Clean();
			using (var camera = new Camera())
			{
				camera.Save(1, "MJPEG", MJpegCgi);
				ShowLayout("1x1,1,one");
				using (var app = new App())
				{
					app.Run(() => app.Form.formMainProc.SendCgiAsync(1, "PtzLeft_MouseDown"));
					app.Run(() => app.Form.formMainProc.SendCgiAsync(1, "PtzPreset_MouseDown", "3"));
					// An area zoom less than one pixel wide in the 640x480 frame zooms as one pixel does.
					app.Run(() => app.Form.formMainProc.SendCgiAsync(1, "PtzAreaZoom", "", 320, 240, 320, 200, 320, 280));
					App.WaitFor(() => camera.Commands.Count >= 3);
					Assert.Contains("COMMAND GET /axis-cgi/com/ptz.cgi?camera=1&continuouspantiltmove=-50,0", camera.Commands);
					Assert.Contains("COMMAND GET /axis-cgi/com/ptz.cgi?camera=1&gotoserverpresetno=3", camera.Commands);
					Assert.Contains("COMMAND GET /axis-cgi/com/ptz.cgi?camera=1&areazoom=320,240,64000&imagewidth=640&imageheight=480", camera.Commands);
				}
			}
		}

		[Theory]
		[InlineData("H.264", H264Cgi)]
		[InlineData("MJPEG", MJpegCgi)]
		public void ABoxSwitchedToACameraThatRefusesThePasswordKeepsNoPictureOfTheEarlierCamera(string codec, string cgi)
		{
			App.Clean();
			using (var camera = new Camera())
			{
				camera.Save(1, codec, cgi);
				camera.Save(2, "MJPEG", MJpegCgi, "wrong");
				ShowLayout("1x1,1,one");
				App.Ini["MULTIWINDOW", "MULTIWINDOW1"] = "1x1,2,two";
				using (var app = new App())
				{
					WaitForFrames(app, 0);
					app.Run(() =>
					{
						app.Form.selectedMultiWindow = 1;
						app.Form.ChangeMultiWindow();
					});
					// Before the 15 s reconnect could show it again.
					App.WaitFor(() => app.Form.msgPicBox[0] == "接続エラー：認証エラー", 10);
					// A redraw of the box, as after a resize, draws what the box holds.
					app.Run(() => app.Form.formMainProc.MakeEffectedPictureAsync(1));
					System.Threading.Thread.Sleep(500);
					Assert.Null(app.Form.formMainProc.PicBoxBmp[0]);
					Assert.False(app.Run(() => Lit((Bitmap)app.Form.pictureBoxs[0].Image)));
					Assert.Equal("接続エラー：認証エラー", app.Form.msgPicBox[0]);
				}
			}
		}

		[Fact]
		public void MiniIconOneSavesTheSelectedBoxsFrameAsAJpegInPictures()
		{
			App.Clean();
			// Windows always has a Pictures folder; Mono names it even where it does not exist.
			string pictures = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)).FullName;
			string[] before = Directory.GetFiles(pictures, "*_Cam1.jpg");
			using (var camera = new Camera())
			{
				camera.Save(1, "MJPEG", MJpegCgi);
				ShowLayout("1x1,1,one");
				using (var app = new App())
				{
					WaitForFrames(app, 0);
					Button snapShot = StartTests.Private<Button[]>(app.Form, "buttonsMiniIcon")[1];
					app.Run(() => MainWindowTests.Invoke(app.Form, "SelectPictureBox", 0));
					app.Run(() => MainWindowTests.Invoke(app.Form, "ButtonsMiniIcon_Click", snapShot, EventArgs.Empty));
					// The JPEG is written beside the UI thread; the flag drops once it is done.
					App.WaitFor(() => !StartTests.Private<bool>(app.Form, "snapShottingFlag"));
				}
			}
			string[] made = Directory.GetFiles(pictures, "*_Cam1.jpg").Except(before).ToArray();
			try
			{
				Assert.Single(made);
				using (Image jpeg = Image.FromFile(made[0]))
				{
					Assert.Equal(ImageFormat.Jpeg.Guid, jpeg.RawFormat.Guid);
					Assert.Equal(new Size(320, 240), jpeg.Size);
				}
			}
			finally
			{
				foreach (string file in made) File.Delete(file);
			}
		}

		[Fact]
		public void CustomButtonsShowPerCameraAndSendTheirCgiToTheSelectedCamera()
		{
			App.Clean();
			// Read through the ANSI INI functions (Shift-JIS on Windows, UTF-8 here): plain ASCII, no byte order mark.
			File.WriteAllText(Path.Combine(App.IniPath, "custom_button.ini"),
				"[BUTTON1]\r\nTEXT=Wiper\r\nLEFT=0.05\r\nTOP=0.15\r\nWIDTH=0.9\r\nHEIGHT=0.18\r\nCAMID=2\r\nACTIONCGI=http://<CAM>/axis-cgi/io/port.cgi?action=wiper\r\n"
				+ "[BUTTON2]\r\nTEXT=Home\r\nLEFT=0.05\r\nTOP=0.35\r\nWIDTH=0.9\r\nHEIGHT=0.18\r\nCAMID=0\r\nACTIONCGI=http://<CAM>/axis-cgi/com/ptz.cgi?move=home\r\n",
				Encoding.ASCII);
			App.Ini["GENERAL", "USECUSTOMBUTTON"] = "TRUE";
			App.Ini["GENERAL", "DISPPTZCONTROL"] = "TRUE";
			// Two cameras on two ports: two live streams from one address hold both HTTP connections
			// allowed per address by default (ServicePointManager), and a command to it times out queued.
			using (Camera camera = new Camera(), other = new Camera())
			{
				camera.Save(1, "MJPEG", MJpegCgi);
				other.Save(2, "MJPEG", MJpegCgi);
				ShowLayout("2x1,1-2,two");
				using (var app = new App())
				{
					WaitForFrames(app, 0);
					WaitForFrames(app, 1);
					Button[] buttons = app.Form.buttonsCustom;
					Func<int, bool[]> shownFor = box => app.Run(() =>
					{
						MainWindowTests.Invoke(app.Form, "SelectPictureBox", box);
						return new[] { buttons[0].Visible, buttons[1].Visible };
					});
					Assert.Equal(new[] { true, true }, shownFor(1));
					Assert.Equal(new[] { false, true }, shownFor(0));
					app.Run(() => MainWindowTests.Invoke(app.Form, "ButtonsCustom_Click", buttons[1], EventArgs.Empty));
					App.WaitFor(() => camera.Commands.Count >= 1);
					Assert.Equal(new[] { "COMMAND GET /axis-cgi/com/ptz.cgi?move=home" }, camera.Commands);
					Assert.Empty(other.Commands);
				}
			}
		}
	}
}
