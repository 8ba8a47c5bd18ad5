// Stand-in for the Angel.VideoConverter library, which no package registry serves.
// Only the members that the program calls; the work itself is handed to Debian's ffmpeg.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Angel.VideoConverter
{
	public class ConvertSettings
	{
		public string CustomInputArgs;
		public string CustomOutputArgs;
		public int? VideoFrameRate;
	}

	public class FFMpegLogEventArgs : EventArgs
	{
		public FFMpegLogEventArgs(string data) { Data = data; }
		public string Data { get; private set; }
	}

	public class FFMpegConverter
	{
		public string FFMpegToolPath = "ffmpeg";

		public event EventHandler<FFMpegLogEventArgs> LogReceived;

		public ConvertLiveMediaTask ConvertLiveMedia(string inputSource, string inputFormat, Stream outputStream, string outputFormat, ConvertSettings settings)
		{
			var args = new StringBuilder("-hide_banner -nostdin ");
			// FFmpeg 5 renamed the RTSP socket timeout option -stimeout to -timeout.
			args.Append((settings.CustomInputArgs ?? "").Replace("-stimeout ", "-timeout ")).Append(' ');
			if (!string.IsNullOrEmpty(inputFormat)) args.Append("-f ").Append(inputFormat).Append(' ');
			args.Append("-i \"").Append(inputSource).Append("\" ");
			args.Append(settings.CustomOutputArgs ?? "").Append(' ');
			if (settings.VideoFrameRate.HasValue) args.Append("-r ").Append(settings.VideoFrameRate.Value).Append(' ');
			args.Append("-f ").Append(outputFormat).Append(" -");
			return new ConvertLiveMediaTask(this, args.ToString(), outputStream);
		}

		internal void OnLog(string line)
		{
			LogReceived?.Invoke(this, new FFMpegLogEventArgs(line));
		}
	}

	public class ConvertLiveMediaTask
	{
		private readonly FFMpegConverter converter;
		private readonly string arguments;
		private readonly Stream output;
		private Process process;
		private readonly object outputLock = new object();
		private bool aborted;

		internal ConvertLiveMediaTask(FFMpegConverter converter, string arguments, Stream output)
		{
			this.converter = converter;
			this.arguments = arguments;
			this.output = output;
		}

		public void Start()
		{
			var info = new ProcessStartInfo(converter.FFMpegToolPath, arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				CreateNoWindow = true,
			};
			process = Process.Start(info);
			var stdout = process.StandardOutput.BaseStream;
			var stderr = process.StandardError;
			new Thread(() => CopyOutput(stdout)) { IsBackground = true }.Start();
			new Thread(() => ReadLog(stderr)) { IsBackground = true }.Start();
		}

		private void CopyOutput(Stream stdout)
		{
			var buffer = new byte[65536];
			try
			{
				int n;
				while ((n = stdout.Read(buffer, 0, buffer.Length)) > 0)
				{
					// No output is delivered once Abort has returned.
					lock (outputLock)
					{
						if (aborted) return;
						output.Write(buffer, 0, n);
					}
				}
			}
			catch (Exception)
			{
				// the output stream was closed or the process ended
			}
		}

		private void ReadLog(StreamReader stderr)
		{
			// Progress lines end in '\r', the others in '\n': either ends a log line.
			var line = new StringBuilder();
			int c;
			try
			{
				while ((c = stderr.Read()) >= 0)
				{
					if (c == '\r' || c == '\n')
					{
						if (line.Length > 0) converter.OnLog(line.ToString());
						line.Clear();
					}
					else
					{
						line.Append((char)c);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public void Abort()
		{
			lock (outputLock) aborted = true;
			try
			{
				if (process != null && !process.HasExited) process.Kill();
			}
			catch (Exception)
			{
			}
		}
	}
}
