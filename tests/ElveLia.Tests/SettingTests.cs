/*
 * Each test clears the ini files, seeds the keys it needs, starts the program and opens the
 * settings window on the UI thread through Open at a given tab. It sets private controls found by
 * field name and raises their handlers by reflection, as the main window tests do. It then checks
 * ElveLia.ini, CamList.ini and the main window's state. Drags on the layout thumbnail and in the
 * free layout designer use DragEventArgs built here. Modal windows are started with BeginInvoke so
 * the test thread can wait for them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElveLia.Tests
{
	// The settings window, opened from the main window and driven through its own handlers.
	public class SettingTests
	{
		/// <summary>
		/// Handlers get a null sender and EventArgs.Empty, so this suits only handlers that do not
		/// use their sender.
		/// </summary>
		internal static void Call(Form form, string handler)
		{
			MainWindowTests.Invoke(form, handler, null, EventArgs.Empty);
		}

		// Opens the settings window as the Setting button does; call on the UI thread.
		internal static FormSetting Open(App app, int tab)
		{
			// The click leaves the settings window in the main window's private formSetting field,
			// which is read back by name.
			Call(app.Form, "MenuSetting_Click");
			FormSetting setting = StartTests.Private<FormSetting>(app.Form, "formSetting");
			// As the tests below use them, tab 0 holds the camera fields, 1 the layouts, 2 the
			// sequence and 3 the options.
			Get<TabControl>(setting, "tabControlSetting").SelectedIndex = tab;
			return setting;
		}

		private static T Get<T>(FormSetting setting, string control)
		{
			return StartTests.Private<T>(setting, control);
		}

		// Raises a drag event of the layout thumbnail with text over a point of the thumbnail.
		private static void Drag(FormSetting setting, string handler, string text, Point at)
		{
			PictureBox thumbnail = Get<PictureBox>(setting, "pictureBoxMwThumbnail");
			// DragEventArgs carries screen coordinates, so the point on the thumbnail is converted
			// as a real drag would report it. A point such as (60,45) thus stays over the same
			// spot wherever the window is.
			Point screen = thumbnail.PointToScreen(at);
			MainWindowTests.Invoke(setting, handler, thumbnail,
				new DragEventArgs(new DataObject(text), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		[Fact]
		public void ACameraSavedWithOkIsStoredAndItsBoxShowsIt()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW0"] = "1x1,1,one";
			using (var camera = new Camera())
			using (var app = new App())
			{
				string title = app.Run(() =>
				{
					FormSetting setting = Open(app, 0);
					Get<ComboBox>(setting, "comboBoxCamType").Text = "Axis";
					Get<TextBox>(setting, "textBoxURL").Text = "127.0.0.1";
					Get<TextBox>(setting, "textBoxPort").Text = camera.HttpPort.ToString();
					Get<ComboBox>(setting, "comboBoxRes").Text = "320x240(4:3)";
					Get<TextBox>(setting, "textBoxFps").Text = "10";
					// With 320x240 and 10 fps, this codec choice is saved as the MJPEG CGI that
					// the check below expects.
					Get<RadioButton>(setting, "radioButtonCodec1_1").Checked = true;
					Get<TextBox>(setting, "textBoxUser").Text = Camera.User;
					Get<TextBox>(setting, "textBoxPass").Text = Camera.Password;
					Get<TextBox>(setting, "textBoxTitle").Text = "gate";
					Call(setting, "ButtonOK_Click");
					// The box title is read while still on the UI thread: the camera number in
					// brackets, then the title, giving [1]gate.
					return StartTests.Private<string[]>(app.Form, "titleText")[0];
				});
				Assert.StartsWith("CAMTYPE=Axis&URL=127.0.0.1&PORT=" + camera.HttpPort + "&", App.CamListIni["GENERAL", "CAM1"]);
				Assert.Equal("axis-cgi/mjpg/video.cgi?camera=1&fps=10&resolution=320x240", App.CamListIni["GENERAL", "CAM1CGI"]);
				string pass = App.CamListIni["GENERAL", "CAM1PASS"];
				// The password is not stored as typed; Crypto(237), as Camera.Save uses it,
				// decrypts it back.
				Assert.NotEqual(Camera.Password, pass);
				Assert.Equal(Camera.Password, new Crypto(237).DecryptFromBase64(pass));
				// The box that holds camera 1 connects again at once with the saved settings.
				Assert.Equal("[1]gate", title);
				// A frame in box 0 shows the new settings were applied without a restart.
				App.WaitFor(() => app.Form.formMainProc.PicBoxBmp[0] != null);
			}
		}

		[Fact]
		public void ACameraEditClosedWithCancelIsNotSaved()
		{
			App.Clean();
			// Seeded before the start, so camera 1 loads with the title door.
			App.CamListIni["GENERAL", "CAM1TITLE"] = "door";
			using (var app = new App())
			{
				app.Run(() =>
				{
					FormSetting setting = Open(app, 0);
					Get<TextBox>(setting, "textBoxTitle").Text = "gate";
					Call(setting, "ButtonCancel_Click");
				});
				Assert.Equal("door", App.CamListIni["GENERAL", "CAM1TITLE"]);
				// Cancel leaves both the file and the in-memory camera list as they were loaded.
				Assert.Equal("door", GlobalVar.CamList[1].Title);
			}
		}

		[Fact]
		public void ASavedMultiWindowOpensInTheMainWindow()
		{
			App.Clean();
			using (var app = new App())
			{
				app.Run(() =>
				{
					FormSetting setting = Open(app, 1);
					// Slot 2 of the layout list is empty after Clean, so OK saves it as
					// MULTIWINDOW2.
					setting.listBoxMultiWindow.SelectedIndex = 2;
					Get<ListView>(setting, "listViewMwType").Items.Cast<ListViewItem>().First(i => i.Text == "2x1").Selected = true;
					TextBox[] ids = Get<TextBox[]>(setting, "textBoxCamID");
					// With the 2x1 type, box 0 gets camera 3 and box 1 gets camera 1.
					ids[0].Text = "3";
					ids[1].Text = "1";
					Get<TextBox>(setting, "textBoxMwName").Text = "gate";
					Call(setting, "ButtonOK_Click");
				});
				// A layout line is the type, then the camera ids joined by '-', then the name.
				Assert.Equal("2x1,3-1,gate", App.Ini["MULTIWINDOW", "MULTIWINDOW2"]);
				Assert.Equal(2, app.Form.selectedMultiWindow);
				Assert.Equal("2x1", app.Form.displayMode);
				// Box 2 lies beyond the two boxes of a 2x1 layout, so it holds 0 and stays hidden.
				Assert.Equal(new[] { 3, 1, 0 }, StartTests.Private<int[]>(app.Form, "CamIdInPicBox").Take(3));
				Assert.True(app.Run(() => app.Form.pictureBoxs[1].Visible && !app.Form.pictureBoxs[2].Visible));
			}
		}

		[Fact]
		public void PlainTextDroppedOnTheThumbnailLeavesTheBoxes()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW0"] = "2x1,1-2,gate";
			using (var app = new App())
			{
				string id = app.Run(() =>
				{
					FormSetting setting = Open(app, 1);
					setting.listBoxMultiWindow.SelectedIndex = 0;
					// Plain text carries no bracketed id like the [4] cam4 used further down, so
					// box 0 keeps camera 1 from the layout 1-2.
					Drag(setting, "PictureBoxMwThumbnail_DragOver", "gate", new Point(60, 45));
					Drag(setting, "PictureBoxMwThumbnail_DragDrop", "gate", new Point(60, 45));
					return Get<TextBox[]>(setting, "textBoxCamID")[0].Text;
				});
				Assert.Equal("1", id);
			}
		}

		[Fact]
		public void TheFreeTypePickedWithNoSavedLayoutSelectedShowsNoBoxes()
		{
			App.Clean();
			using (var app = new App())
			{
				bool shown = app.Run(() =>
				{
					FormSetting setting = Open(app, 1);
					Get<ListView>(setting, "listViewMwType").Items.Cast<ListViewItem>().First(i => i.Text == "Free").Selected = true;
					// After Clean no saved layout is selected in listBoxMultiWindow, so no camera
					// id box may be visible.
					return Get<TextBox[]>(setting, "textBoxCamID").Any(t => t.Visible);
				});
				Assert.False(shown);
			}
		}

		[Fact]
		public void TheFreeLayoutDesignerIsOfferedOnlyForASelectedLayout()
		{
			App.Clean();
			using (var app = new App())
			{
				bool offered = app.Run(() =>
				{
					FormSetting setting = Open(app, 1);
					Get<ListView>(setting, "listViewMwType").Items.Cast<ListViewItem>().First(i => i.Text == "Free").Selected = true;
					// With no layout selected, the designer button must stay hidden even for the
					// Free type.
					return Get<Button>(setting, "buttonOpenFreeDesign").Visible;
				});
				Assert.False(offered);
			}
		}

		[Fact]
		public void AFreeLayoutBoxPlacedAndMovedInTheDesignerIsSavedOnCloseAndShownByTheMainWindow()
		{
			App.Clean();
			// Without title strips and in the fixed layout, the main window places boxes at the stored pixels.
			App.Ini["GENERAL", "TITLEMODE"] = "0";
			using (var app = new App())
			{
				// The settings window is returned out of the UI thread so that the later calls and
				// the BeginInvoke can reach it.
				FormSetting setting = app.Run(() => Open(app, 1));
				app.Run(() =>
				{
					setting.listBoxMultiWindow.SelectedIndex = 2;
					Get<ListView>(setting, "listViewMwType").Items.Cast<ListViewItem>().First(i => i.Text == "Free").Selected = true;
				});
				// The designer is modal, so it is opened as the button does, without waiting for it.
				setting.BeginInvoke((Action)(() => Call(setting, "ButtonOpenFreeDesign_Click")));
				FormFreeDesign design = null;
				// The designer must be visible, not just listed among the open forms, before its
				// controls are driven.
				App.WaitFor(() => (design = Application.OpenForms.OfType<FormFreeDesign>().FirstOrDefault()) != null && design.Visible);
				Point dropped = app.Run(() =>
				{
					// Picks the designer's first layout mode, saved below as FIX.
					Call(design, "RadioButtonLayout1_CheckedChanged");
					Panel panel = StartTests.Private<Panel>(design, "panelMain");
					// The drop lands at (20,30) in the panel, passed in screen coordinates as
					// DragEventArgs expects.
					Point drop = panel.PointToScreen(new Point(20, 30));
					// The first item of the tool list is the dragged data.
					object tool = StartTests.Private<ListBox>(design, "listBoxFreeTool").Items[0];
					MainWindowTests.Invoke(design, "PanelMain_DragDrop", panel,
						new DragEventArgs(new DataObject(tool), 0, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Copy));
					PictureBox box = StartTests.Private<PictureBox[]>(design, "pictureBoxs")[0];
					// The place right after the drop is returned for the check below. The move to
					// (200,150) then plays the part of a drag in the designer.
					Point at = box.Location;
					box.Location = new Point(200, 150);
					// Closing the designer stores the layout, and the modal call started by
					// BeginInvoke then returns by itself.
					design.Close();
					return at;
				});
				// Waits for the designer to be gone before reading what it saved.
				App.WaitFor(() => design.IsDisposed);
				Assert.Equal(new Point(20, 30), dropped);
				// The free layout line is the box count, the mode and the background colour in
				// hex, then one PIC=index&X&Y&W&H group per box. The test sets only the place, so
				// 140x90 is the size the drop gave the box.
				Assert.Equal("1,FIX,F5F5F5,PIC=0&X=200&Y=150&W=140&H=90", App.Ini["MULTIWINDOW", "MULTIWINDOWFREE2"]);
				app.Run(() => Call(setting, "ButtonOK_Click"));
				// OK applies slot 2, whose type is Free, to the main window.
				Assert.Equal("Free", app.Form.displayMode);
				Assert.True(app.Run(() => app.Form.pictureBoxs[0].Visible && !app.Form.pictureBoxs[1].Visible));
				// With no title strips and FIX mode, box 0 sits exactly at the stored 200,150 with
				// size 140x90.
				Assert.Equal(new Rectangle(200, 150, 140, 90), app.Run(() => app.Form.pictureBoxs[0].Bounds));
			}
		}

		[Fact]
		public void AnIdDroppedOnAFreeLayoutBoxStaysWhenDraggedOverAgain()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW3"] = "Free,1-2,hall";
			// Two 500x500 boxes side by side in STRETCH mode, one group per box, separated by ':'.
			App.Ini["MULTIWINDOW", "MULTIWINDOWFREE3"] = "2,STRETCH,F5F5F5,PIC=0&X=0&Y=0&W=500&H=500:PIC=1&X=500&Y=0&W=500&H=500";
			using (var app = new App())
			{
				string id = app.Run(() =>
				{
					FormSetting setting = Open(app, 1);
					setting.listBoxMultiWindow.SelectedIndex = 3;
					// DragOver comes first, as in a real drag, and the drop then sets box 0 to
					// camera 4.
					Drag(setting, "PictureBoxMwThumbnail_DragOver", "[4] cam4", new Point(60, 45));
					Drag(setting, "PictureBoxMwThumbnail_DragDrop", "[4] cam4", new Point(60, 45));
					// A second drag-over with [5] at another point is never dropped, so box 0 must
					// keep camera 4.
					Drag(setting, "PictureBoxMwThumbnail_DragOver", "[5] cam5", new Point(180, 45));
					return Get<TextBox[]>(setting, "textBoxCamID")[0].Text;
				});
				Assert.Equal("4", id);
			}
		}

		[Fact]
		public void ARegisteredSequenceStepIsSaved()
		{
			App.Clean();
			App.Ini["MULTIWINDOW", "MULTIWINDOW1"] = "2x2,1-2-3-4,all";
			using (var app = new App())
			{
				app.Run(() =>
				{
					FormSetting setting = Open(app, 2);
					// Step 0 of the sequence is set to layout 1, the 2x2 one seeded above, for 12
					// seconds.
					Get<ListBox>(setting, "listBoxSeqList").SelectedIndex = 0;
					Get<ListBox>(setting, "listBoxSeqMultiWindow").SelectedIndex = 1;
					Get<TextBox>(setting, "textBoxSeqSec").Text = "12";
					Call(setting, "buttonSeqRegist_Click");
					// Cancel comes after registering, so the step must already have been saved by
					// the register handler.
					Call(setting, "ButtonCancel_Click");
				});
				// Layout index 1 is saved as 2, because steps number their layouts from 1,
				// followed by the seconds.
				Assert.Equal("2:12", App.Ini["GENERAL", "SEQLIST"]);
				// The in-memory step keeps the same 1-based number.
				Assert.Equal(2, GlobalVar.SeqList[0].MultiWindowIndex);
				Assert.Equal(12, GlobalVar.SeqList[0].SeqSec);
			}
		}

		[Fact]
		public void OptionsSavedWithOkReachTheIniAndTheMainWindow()
		{
			App.Clean();
			using (var app = new App())
			{
				app.Run(() =>
				{
					FormSetting setting = Open(app, 3);
					Get<TextBox>(setting, "textBoxBorderSize").Text = "4";
					Get<TextBox>(setting, "textBoxBorderColor").Text = "FF0000";
					Get<RadioButton>(setting, "radioButtonCustomButton1").Checked = true;
					// The second interpolation choice is checked below as BILINEAR, and the second
					// start-position choice as FIX.
					Get<RadioButton>(setting, "radioButtonInterpolation2").Checked = true;
					Get<RadioButton>(setting, "radioButtonStartDispPosition2").Checked = true;
					Get<TextBox>(setting, "textBoxStartDispPosX").Text = "10";
					Get<TextBox>(setting, "textBoxStartDispPosY").Text = "20";
					Get<TextBox>(setting, "textBoxStartDispPosW").Text = "800";
					Get<TextBox>(setting, "textBoxStartDispPosH").Text = "600";
					Call(setting, "ButtonOK_Click");
				});
				Assert.Equal("4", App.Ini["GENERAL", "BORDERSIZE"]);
				Assert.Equal("FF0000", App.Ini["GENERAL", "BORDERCOLOR"]);
				Assert.Equal("TRUE", App.Ini["GENERAL", "USECUSTOMBUTTON"]);
				Assert.Equal("BILINEAR", App.Ini["GENERAL", "INTERPOLATIONMODE"]);
				Assert.Equal("FIX", App.Ini["GENERAL", "STARTDISPLAYMODE"]);
				Assert.Equal("10,20", App.Ini["GENERAL", "STARTPOSITION"]);
				Assert.Equal("800,600", App.Ini["GENERAL", "STARTSIZE"]);
				// ARGB values are compared because Color equality also compares names, and
				// Color.Red does not equal a colour built from its numbers.
				Assert.Equal(Color.Red.ToArgb(), app.Run(() => app.Form.panelCamMain.BackColor.ToArgb()));
				Assert.True(app.Form.useCustomButton);
				Assert.Equal("BILINEAR", app.Form.interpolationMode);
			}
		}

		[Fact]
		public void ACameraCopiedAndPastedOntoAnotherNumberIsSavedAlike()
		{
			App.Clean();
			// Every field of camera 1 is filled, so a paste that drops any of them shows up in the
			// comparison below.
			App.CamListIni["GENERAL", "CAM1"] = "CAMTYPE=Axis&URL=192.0.2.7&PORT=8080&RES=640x480&RES2=&FPS=5&FPS2=&STREAM=2&STREAM2=&CODEC=H.264"
				+ "&CODEC2=MJPEG&RTSP=UDP&PORTRTSP=8554&USER=admin&";
			App.CamListIni["GENERAL", "CAM1PASS"] = new Crypto(237).EncryptToBase64("secret");
			App.CamListIni["GENERAL", "CAM1TITLE"] = "door";
			App.CamListIni["GENERAL", "CAM1CGI"] = "axis-media/media.amp?videocodec=h264&camera=2&fps=5&resolution=640x480";
			using (var app = new App())
			{
				app.Run(() =>
				{
					FormSetting setting = Open(app, 0);
					Call(setting, "ButtonCopy_Click");
					// Changing the number selects camera 3 for editing before the paste.
					Get<NumericUpDown>(setting, "numericUpDownCamID").Value = 3;
					Call(setting, "ButtonPaste_Click");
					Call(setting, "ButtonOK_Click");
				});
				// The settings line, the title, the CGI and the decrypted password of camera 3
				// must all match camera 1.
				Assert.Equal(App.CamListIni["GENERAL", "CAM1"], App.CamListIni["GENERAL", "CAM3"]);
				Assert.Equal("door", App.CamListIni["GENERAL", "CAM3TITLE"]);
				Assert.Equal(App.CamListIni["GENERAL", "CAM1CGI"], App.CamListIni["GENERAL", "CAM3CGI"]);
				Assert.Equal("secret", new Crypto(237).DecryptFromBase64(App.CamListIni["GENERAL", "CAM3PASS"]));
			}
		}

		[Fact]
		public void ACgiWithACommaIsPastedWhole()
		{
			App.Clean();
			// The CGI holds a comma, in size=640,480.
			App.CamListIni["GENERAL", "CAM1CGI"] = "cgi-bin/video.cgi?size=640,480&fps=5";
			using (var app = new App())
			{
				string cgi = app.Run(() =>
				{
					FormSetting setting = Open(app, 0);
					Call(setting, "ButtonCopy_Click");
					Get<NumericUpDown>(setting, "numericUpDownCamID").Value = 3;
					Call(setting, "ButtonPaste_Click");
					// Read straight from the text box before any OK, so nothing is saved.
					return Get<TextBox>(setting, "textBoxCGI").Text;
				});
				Assert.Equal("cgi-bin/video.cgi?size=640,480&fps=5", cgi);
			}
		}
	}
}
