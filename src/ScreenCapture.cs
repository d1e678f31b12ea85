/*
 * Copies pixels from the display into new Bitmap objects through GDI calls. Each CaptureScreen
 * overload opens a display device context with CreateDC, wraps it and a new bitmap in Graphics
 * objects, and copies with BitBlt or StretchBlt. It then releases the handles, disposes the
 * Graphics objects and deletes the device context, in that order. The caller owns the returned
 * Bitmap and should dispose it.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;


namespace ColorCoder
{
	///<summary>
	/// Summary description for ScreenCapture.
	///</summary>
	public class ScreenCapture
	{
		[DllImportAttribute(@"gdi32.dll")]
		private static extern bool BitBlt(IntPtr hdcDest, int nXDest,
			int nYDest, int nWidth, int nHeight, IntPtr hdcSrc,
			int nXSrc, int nYSrc, int dwRop);

		[DllImportAttribute("gdi32.dll")]
		private static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, 
			int nYOriginDest, int nWidthDest, int nHeightDest, 
			IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, 
			int nWidthSrc, int nHeightSrc, int dwRop);

		[DllImportAttribute("gdi32.dll")]
		public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice,
			string lpszOutput, IntPtr lpInitData);

		[DllImportAttribute("gdi32.dll")]
		private static extern bool DeleteDC(IntPtr hdc);

		[DllImportAttribute("gdi32.dll")]
		public static extern int GetStretchBltMode(IntPtr hdc);

		[DllImportAttribute("gdi32.dll")]
		public static extern int SetStretchBltMode(IntPtr hdc, int iStretchMode);

		public ScreenCapture()
		{


		}

		/// <summary>
		/// Captures the whole primary screen, at the size of its bounds, starting from the
		/// display's top-left corner.
		/// </summary>
		public static Bitmap CaptureScreen() 
		{
			// The display DC is created here and deleted once the copy is done.
			IntPtr hDisplayDC = CreateDC("DISPLAY",null,null,IntPtr.Zero);
			Graphics gfxScreen = Graphics.FromHdc(hDisplayDC);

			Bitmap bmp;
			Graphics g;
			// Passing gfxScreen makes the bitmap take its resolution from the screen.
			bmp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, gfxScreen);
			IntPtr hScreenDC = gfxScreen.GetHdc();

			g = Graphics.FromImage(bmp);
			IntPtr hDestDC = g.GetHdc();

			// bitblt over
			const Int32 SRCCOPY = 13369376;
			BitBlt(
				hDestDC,
				0,0,                                // xdest,ydest
				Screen.PrimaryScreen.Bounds.Width,Screen.PrimaryScreen.Bounds.Height, // width,height
				hScreenDC,
				0,0,                                // xscr,yscr
				SRCCOPY);

			// ReleaseHdc has to come before Dispose for each Graphics object. DeleteDC comes last
			// because gfxScreen wraps hDisplayDC.
			gfxScreen.ReleaseHdc(hScreenDC);
			g.ReleaseHdc(hDestDC);
			g.Dispose();
			gfxScreen.Dispose();
			DeleteDC(hDisplayDC);
			return bmp;
		}

		/// <summary>
		/// Copies the region of size srcSize whose top-left corner is at x,y on the display, pixel
		/// for pixel, into a bitmap of the same size.
		/// </summary>
		public static Bitmap CaptureScreen(int x, int y, Size srcSize) 
		{
			IntPtr hDisplayDC = CreateDC("DISPLAY",null,null,IntPtr.Zero);
			Graphics gfxScreen = Graphics.FromHdc(hDisplayDC);

			Bitmap bmp;
			Graphics g;
			bmp = new Bitmap(srcSize.Width, srcSize.Height, gfxScreen);
			IntPtr hScreenDC = gfxScreen.GetHdc();

			g = Graphics.FromImage(bmp);
			IntPtr hDestDC = g.GetHdc();

			// bitblt over
			const Int32 SRCCOPY = 13369376;
			BitBlt(
				hDestDC,
				0,0,                        // xdest,ydest
				srcSize.Width, srcSize.Height, // width,height
				hScreenDC,
				x,y,                        // xscr,yscr
				SRCCOPY);

			gfxScreen.ReleaseHdc(hScreenDC);
			g.ReleaseHdc(hDestDC);
			g.Dispose();
			gfxScreen.Dispose();
			DeleteDC(hDisplayDC);
			return bmp;			
		}

		/// <summary>
		/// Scales the srcSize region at x,y into a bitmap of size destSize. For example, a 100 by
		/// 100 source with a 200 by 200 destination doubles each dimension, and a smaller
		/// destination shrinks the region.
		/// </summary>
		public static Bitmap CaptureScreen(int x, int y, Size srcSize, Size destSize) 
		{
			IntPtr hDisplayDC = CreateDC("DISPLAY",null,null,IntPtr.Zero);
			Graphics gfxScreen = Graphics.FromHdc(hDisplayDC);

			Bitmap bmp;
			Graphics g;         
			bmp = new Bitmap(destSize.Width, destSize.Height, gfxScreen);
			IntPtr hScreenDC = gfxScreen.GetHdc();

			g = Graphics.FromImage(bmp);
			IntPtr hDestDC = g.GetHdc();

			// Stretchblt over
			const Int32 SRCCOPY = 13369376;
			StretchBlt(
				hDestDC,
				0,0,                        // xdest,ydest
				destSize.Width, destSize.Height, // width,height
				hScreenDC,
				x,y,                        // xscr,yscr     
				srcSize.Width, srcSize.Height, // width,height
				SRCCOPY);

			gfxScreen.ReleaseHdc(hScreenDC);
			g.ReleaseHdc(hDestDC);
			g.Dispose();
			gfxScreen.Dispose();
			DeleteDC(hDisplayDC);
			return bmp;			
		}		

	}
}
