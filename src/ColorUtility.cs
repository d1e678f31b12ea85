using System;
using System.Drawing;

namespace ColorCoder
{
	/// <summary>
	/// Colour helpers shared by MainForm and ColorPanel.
	/// </summary>
	public class ColorUtility
	{
		/// <summary>
		/// Light highlight of a control under the pointer; it differs from Color.White and
		/// SystemColors.Control, which the rollover handlers test against.
		/// </summary>
		public static readonly Color VSNetRolloverColor = Color.FromArgb(193, 210, 238);

		/// <summary>
		/// Six upper-case hex digits with no "#", e.g. 255, 0, 0 gives "FF0000".
		/// </summary>
		public static string ConvertToHexColor(int red, int green, int blue)
		{
			return red.ToString("X2") + green.ToString("X2") + blue.ToString("X2");
		}

		/// <summary>
		/// The opaque colour whose red, green and blue are the means over all pixels of the bitmap.
		/// </summary>
		public static Color AverageColors(Bitmap bitmap)
		{
			long Red = 0;
			long Grn = 0;
			long Blu = 0;
			for(int y = 0; y < bitmap.Height; y++)
			{
				for(int x = 0; x < bitmap.Width; x++)
				{
					Color pixel = bitmap.GetPixel(x, y);
					Red += pixel.R;
					Grn += pixel.G;
					Blu += pixel.B;
				}
			}
			double Count = bitmap.Width * bitmap.Height;
			return Color.FromArgb(Convert.ToInt32(Red / Count), Convert.ToInt32(Grn / Count), Convert.ToInt32(Blu / Count));
		}
	}
}
