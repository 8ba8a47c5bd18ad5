/*
 * A write-only Stream that receives raw frames of a fixed size and pixel format, rebuilds each
 * complete frame as a Bitmap, and hands it to FormMain for one picture box. Write collects bytes
 * until height times stride bytes have arrived and realigns rows to 4-byte strides when needed. It
 * may skip a frame to hold a low target frame rate, and otherwise stores the bitmap and starts
 * effect processing on a task. Length and Position both report the total bytes written; reading,
 * seeking and resizing throw.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading.Tasks;

namespace ElveLia
{
	public class RtspOutputStream : Stream
	{
		private long _length;
		private byte[] bitmapBuf;
		private byte[] alignedBitmapBuf;
		private int bitmapBufPos;
		private int width;
		private int height;
		private int stride;
		private int alignedStride;
		private PixelFormat pxFormat;
		private FormMain FM;
		private int PicBoxNum;

		private double realFps;
		private int targetFps;
		private DateTime lastPicTimeForReduce;

		public RtspOutputStream()
		{
		}

		public RtspOutputStream(int width, int height, PixelFormat pxFormat, FormMain f, int picBoxNum, int CamID)
		{
			FM = f;
			PicBoxNum = picBoxNum;
			Init(width, height, pxFormat);
			lastPicTimeForReduce = DateTime.Now;
			// The camera entry's Fps must parse as an int, or the constructor throws.
			targetFps = int.Parse(GlobalVar.CamList[CamID].Fps);
		}


		public void Init(int width, int height, PixelFormat pxFormat)
		{
			this.width = width;
			this.height = height;
			this.pxFormat = pxFormat;
			CalcStride(width, pxFormat);

			bitmapBuf = new byte[height * stride];

			// The aligned buffer exists only when rows need padding; otherwise Write uses
			// bitmapBuf directly.
			if (stride != alignedStride)
			{
				alignedBitmapBuf  = new byte[height * alignedStride];
			}
		}

		private void CalcStride(int width, PixelFormat pxFormat)
		{
			int bitPerPixel = Image.GetPixelFormatSize(pxFormat);
			// Stride is the packed row size, and alignedStride rounds it up to a multiple of 4.
			// For example, width 101 at 24 bpp gives 303 and 304.
			stride = width * bitPerPixel / 8;
			int a = stride % 4;
			alignedStride = stride + (a == 0 ? 0 : 4 - a);
		}


		#region Stream Methods

		public override bool CanRead
		{
			get
			{
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override void Flush()
		{
		}

		public override long Length
		{
			get
			{
				return _length;
			}
		}

		public override long Position
		{
			get
			{
				return _length;
			}

			set
			{
				throw new NotSupportedException();
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new InvalidOperationException("Bitmap stream is not initialized");
			}

			// The loop also stops once FormMain sets ApplicationAbortFlag, and the rest of the
			// data is dropped.
			while (count > 0 && FM.ApplicationAbortFlag == false)
			{
				// コピー可能なbyte数
				int available = bitmapBuf.Length - bitmapBufPos;
				// Copies no more than the room left in the current frame. One Write can therefore
				// finish a frame and start the next, and one frame can span several Writes.
				if (count < available)
				{
					available = count;
				}

				// Bitmapバイトエリアにコピー
				Buffer.BlockCopy(buffer, offset, bitmapBuf, bitmapBufPos, available);
				bitmapBufPos += available;
				_length += available;
				offset += available;
				count -= available;

				// 1フレーム分のBitmapイメージが取れたら処理する
				if (bitmapBufPos == bitmapBuf.Length)
				{
					byte[] bits = bitmapBuf;

					// Strideが4の倍数に揃えられていない場合は、揃え直す
					if (stride != alignedStride)
					{
						for (int i = 0; i < height; i++)
						{
							// Moves each packed row to its 4-byte-aligned offset in the second
							// buffer.
							Buffer.BlockCopy(bitmapBuf, i * stride, alignedBitmapBuf, i * alignedStride, stride);
						}
						bits = alignedBitmapBuf;
					}

					// Pinning
					// http://www.atmarkit.co.jp/fdotnet/netmemo/net005/net005.html
					GCHandle h = GCHandle.Alloc(bits, GCHandleType.Pinned);
					try
					{
						bool skipPicFlg = false;

						TimeSpan sinceLastPic = DateTime.Now - lastPicTimeForReduce;
						// Skipping applies only when the target is 10 fps or less. realFps starts
						// at 0, so the first frame takes the else branch and sets it to 1, which
						// enables the check from the next frame on. For example, with a target of
						// 5 fps and 100 ms since the last shown frame, realFps is 10, above 8, so
						// the frame is skipped.
						if (targetFps <= 10 && sinceLastPic.TotalMilliseconds > 0 && realFps > 0)
						{
							realFps = 1000 / sinceLastPic.TotalMilliseconds;
							if (realFps > targetFps * 1.6)
							{
								skipPicFlg = true;
							}
						}
						else
						{
							realFps = 1;
						}

						if (skipPicFlg == false)
						{
							// Mono's libgdiplus misreads a 24bpp bitmap over the caller's buffer, so each row is copied into a bitmap of its own.
							Bitmap bmp = new Bitmap(width, height, pxFormat);
							BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, pxFormat);
							for (int y = 0; y < height; y++) Marshal.Copy(bits, y * alignedStride, bmpData.Scan0 + y * bmpData.Stride, stride);
							bmp.UnlockBits(bmpData);
							// PicBoxNum is 1-based, hence the index minus one.
							FM.formMainProc.PicBoxBmp[PicBoxNum - 1] = bmp;

							Task.Run(() =>
							{
								FM.formMainProc.MakeEffectedPictureAsync(PicBoxNum);
							});

							// Only shown frames reset this time, so skipped frames let the
							// interval grow until a frame passes the check.
							lastPicTimeForReduce = DateTime.Now;
						}

						// Updated for every complete frame, skipped or not, together with the
						// error count reset.
						FM.lastPicTime[PicBoxNum - 1] = DateTime.Now;

						FM.errCount[PicBoxNum - 1] = 0;
					}
					finally
					{
						h.Free();
					}

					// Starts collecting the next frame at the beginning of bitmapBuf.
					bitmapBufPos = 0;
				}
			}
		}

		#endregion
	}
}
