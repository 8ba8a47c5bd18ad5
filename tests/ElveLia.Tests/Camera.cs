/*
 * Starts the Python camera script with port 0 for both servers and reads its stdout on a
 * background reader. The ports come from its READY line, and each COMMAND line is added to
 * Commands. The constructor returns only once the HTTP port is known, so Save can write that port
 * into CamList.ini.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ElveLia.Tests
{
	// Runs the camera stand-in (stubs/camera) on free loopback ports and keeps the commands it prints.
	public sealed class Camera : IDisposable
	{
		public const string User = "admin";
		public const string Password = "secret";
		public int HttpPort { get; private set; }
		public int RtspPort { get; private set; }
		public readonly List<string> Commands = new List<string>();
		private readonly Process process;

		public Camera()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up one parent per pass from the test binaries' folder until a folder holds
			// stubs/camera.
			while (!Directory.Exists(Path.Combine(dir, "stubs", "camera")))
			{
				dir = Path.GetDirectoryName(dir);
			}
			var info = new ProcessStartInfo("/usr/bin/python3",
				"\"" + Path.Combine(dir, "stubs", "camera", "camera.py") + "\" --http-port 0 --rtsp-port 0 --user " + User + " --password " + Password)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			};
			process = Process.Start(info);
			process.OutputDataReceived += (sender, e) =>
			{
				if (e.Data == null) return;
				if (e.Data.StartsWith("READY"))
				{
					// The words after READY are name=port pairs, so "READY rtsp=8554 http=8080"
					// gives rtsp 8554 and http 8080.
					var ports = e.Data.Split(' ').Skip(1).ToDictionary(p => p.Split('=')[0], p => int.Parse(p.Split('=')[1]));
					RtspPort = ports["rtsp"];
					HttpPort = ports["http"];
				}
				// Output lines arrive on a reader thread, so each add takes the lock on the list.
				if (e.Data.StartsWith("COMMAND")) lock (Commands) Commands.Add(e.Data);
			};
			process.BeginOutputReadLine();
			App.WaitFor(() => HttpPort > 0);
		}

		// Saves camera id in CamList.ini the way the settings window writes it.
		public void Save(int id, string codec, string cgi, string password = Password)
		{
			App.CamListIni["GENERAL", "CAM" + id] = "CAMTYPE=Axis&URL=127.0.0.1&PORT=" + HttpPort + "&RES=320x240&RES2=&FPS=10&FPS2=&STREAM=1&STREAM2=&CODEC=" + codec
				+ "&CODEC2=&RTSP=TCP&PORTRTSP=" + RtspPort + "&USER=" + User + "&";
			// The password is stored encrypted with Crypto(237), the same form the settings tests
			// decrypt.
			App.CamListIni["GENERAL", "CAM" + id + "PASS"] = new Crypto(237).EncryptToBase64(password);
			App.CamListIni["GENERAL", "CAM" + id + "TITLE"] = "cam" + id;
			App.CamListIni["GENERAL", "CAM" + id + "CGI"] = cgi;
		}

		public void Dispose()
		{
			// Kill throws InvalidOperationException once the process has exited. That happens on
			// the second Dispose of a camera that a test has already disposed.
			try { process.Kill(); } catch (InvalidOperationException) { }
			process.WaitForExit(5000);
		}
	}
}
