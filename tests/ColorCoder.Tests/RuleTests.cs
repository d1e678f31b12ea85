/*
 * Checks the colour rules the job tests rely on, each by itself: hex formatting, pixel averaging,
 * how list entries resolve names, and the hue order of the HTML list.
 */
using System.Drawing;
using Xunit;

namespace ColorCoder.Tests
{
	/// <summary>
	/// The rules the jobs rest on.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void HexCodeIsSixUpperCaseDigitsWithLeadingZeros()
		{
			Assert.Equal("0AABFF", ColorUtility.ConvertToHexColor(10, 171, 255));
		}

		[Fact]
		public void AverageColourIsTheOpaqueMeanOfAllPixels()
		{
			using(Bitmap bitmap = new Bitmap(2, 2))
			{
				bitmap.SetPixel(0, 0, Color.FromArgb(255, 0, 0));
				bitmap.SetPixel(1, 0, Color.FromArgb(0, 0, 255));
				bitmap.SetPixel(0, 1, Color.FromArgb(255, 0, 0));
				bitmap.SetPixel(1, 1, Color.FromArgb(0, 40, 255));
				// Red sums to 510 / 4 = 127.5, which Convert.ToInt32 rounds to the even 128; green
				// is 40 / 4 = 10; blue, like red, gives 128; alpha is 255 because the result is
				// built from three channels.
				Assert.Equal(Color.FromArgb(255, 128, 10, 128), ColorUtility.AverageColors(bitmap));
			}
		}

		[Fact]
		public void ListHeaderHasTheAllZeroColourAndNamesTheirOwnColour()
		{
			Assert.Equal(0, new ColorEntry("Select A Color . . .").Color.ToArgb());
			Assert.Equal(SystemColors.Desktop.ToArgb(), new ColorEntry("Desktop").Color.ToArgb());
		}

		[Fact]
		public void HueSortKeepsTheHeaderFirstAndPutsGreysBeforeTheReds()
		{
			HtmlColorList byHue = new HtmlColorList(true);
			Assert.Equal("Select A Color . . .", byHue[0]);
			Assert.True(byHue.IndexOf("Gray") < byHue.IndexOf("Red"));
			Assert.True(byHue.IndexOf("White") < byHue.IndexOf("Red"));
			// The loop starts at 2 so that the header at index 0 is never compared; ties are
			// allowed because greys and reds all have hue 0.
			for(int i = 2; i < byHue.Count; i++)
				Assert.True(Hue(byHue[i - 1]) <= Hue(byHue[i]), byHue[i - 1] + " before " + byHue[i]);
		}

		/// <summary>
		/// Rounds to whole degrees, so hues that differ by less than half a degree count as equal.
		/// </summary>
		static int Hue(object name)
		{
			return (int)System.Math.Round(Color.FromName((string)name).GetHue());
		}
	}
}
