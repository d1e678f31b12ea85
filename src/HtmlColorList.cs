/*
 * Builds a list of named web color strings with a prompt string at index 0, and can reorder
 * everything after the prompt by hue, saturation and brightness. The constructors fill the list
 * through AddColors, and the Boolean overload then passes the list to SortListByHue, which sorts
 * with HueSorter. HueSorter turns each name back into a Color with Color.FromName and compares
 * rounded HSB values. GetColorVersion builds a separate list with a ColorEntry for every string,
 * prompt included, and leaves this list unchanged.
 */
using System;
using System.Collections;
using System.Drawing;

namespace ColorCoder
{
	/// <summary>
	/// Summary description for HtmlColorList.
	/// </summary>

	// this is a dumb way to do it
	public class HtmlColorList: ArrayList
	{
		/// <summary>
		/// Leaves the list unsorted, in the order AddColors adds them: the prompt, then 140 color
		/// names, 141 entries in all.
		/// </summary>
		public HtmlColorList()
		{

			AddColors();
		}

		/// <summary>
		/// The argument's value is never read, so passing false still sorts. AddColors must run
		/// before SortListByHue, because sorting an empty list would ask for a count of -1 and
		/// throw ArgumentOutOfRangeException.
		/// </summary>
		public HtmlColorList(Boolean SortByHue)
		{
			Clear();
			AddColors();
			SortListByHue(this);
		}

		private void AddColors()
		{
			this.Add("Select A Color . . .");

			this.Add(Color.AliceBlue.Name); 
			this.Add(Color.AntiqueWhite.Name); 
			this.Add(Color.Aqua.Name); 
			this.Add(Color.Aquamarine.Name); 
			this.Add(Color.Azure.Name); 
			this.Add(Color.Beige.Name); 
			this.Add(Color.Bisque.Name); 
			this.Add(Color.Black.Name); 
			this.Add(Color.BlanchedAlmond.Name); 
			this.Add(Color.Blue.Name); 
			this.Add(Color.BlueViolet.Name); 
			this.Add(Color.Brown.Name); 
			this.Add(Color.BurlyWood.Name); 
			this.Add(Color.CadetBlue.Name); 
			this.Add(Color.Chartreuse.Name); 
			this.Add(Color.Chocolate.Name); 
			this.Add(Color.Coral.Name); 
			this.Add(Color.CornflowerBlue.Name); 
			this.Add(Color.Cornsilk.Name); 
			this.Add(Color.Crimson.Name); 
			this.Add(Color.Cyan.Name); 
			this.Add(Color.DarkBlue.Name); 
			this.Add(Color.DarkCyan.Name); 
			this.Add(Color.DarkGoldenrod.Name); 
			this.Add(Color.DarkGray.Name); 
			this.Add(Color.DarkGreen.Name); 
			this.Add(Color.DarkKhaki.Name); 
			this.Add(Color.DarkMagenta.Name); 
			this.Add(Color.DarkOliveGreen.Name); 
			this.Add(Color.DarkOrange.Name); 
			this.Add(Color.DarkOrchid.Name); 
			this.Add(Color.DarkRed.Name); 
			this.Add(Color.DarkSalmon.Name); 
			this.Add(Color.DarkSeaGreen.Name); 
			this.Add(Color.DarkSlateBlue.Name); 
			this.Add(Color.DarkSlateGray.Name); 
			this.Add(Color.DarkTurquoise.Name); 
			this.Add(Color.DarkViolet.Name); 
			this.Add(Color.DeepPink.Name); 
			this.Add(Color.DeepSkyBlue.Name); 
			this.Add(Color.DimGray.Name); 
			this.Add(Color.DodgerBlue.Name); 
			this.Add(Color.Firebrick.Name); 
			this.Add(Color.FloralWhite.Name); 
			this.Add(Color.ForestGreen.Name); 
			this.Add(Color.Fuchsia.Name); 
			this.Add(Color.Gainsboro.Name); 
			this.Add(Color.GhostWhite.Name); 
			this.Add(Color.Gold.Name); 
			this.Add(Color.Goldenrod.Name); 
			this.Add(Color.Gray.Name); 
			this.Add(Color.Green.Name); 
			this.Add(Color.GreenYellow.Name); 
			this.Add(Color.Honeydew.Name); 
			this.Add(Color.HotPink.Name); 
			this.Add(Color.IndianRed.Name); 
			this.Add(Color.Indigo.Name); 
			this.Add(Color.Ivory.Name); 
			this.Add(Color.Khaki.Name); 
			this.Add(Color.Lavender.Name); 
			this.Add(Color.LavenderBlush.Name); 
			this.Add(Color.LawnGreen.Name); 
			this.Add(Color.LemonChiffon.Name); 
			this.Add(Color.LightBlue.Name); 
			this.Add(Color.LightCoral.Name); 
			this.Add(Color.LightCyan.Name); 
			this.Add(Color.LightGoldenrodYellow.Name); 
			this.Add(Color.LightGray.Name); 
			this.Add(Color.LightGreen.Name); 
			this.Add(Color.LightPink.Name); 
			this.Add(Color.LightSalmon.Name); 
			this.Add(Color.LightSeaGreen.Name); 
			this.Add(Color.LightSkyBlue.Name); 
			this.Add(Color.LightSlateGray.Name); 
			this.Add(Color.LightSteelBlue.Name); 
			this.Add(Color.LightYellow.Name); 
			this.Add(Color.Lime.Name); 
			this.Add(Color.LimeGreen.Name); 
			this.Add(Color.Linen.Name); 
			this.Add(Color.Magenta.Name); 
			this.Add(Color.Maroon.Name); 
			this.Add(Color.MediumAquamarine.Name); 
			this.Add(Color.MediumBlue.Name); 
			this.Add(Color.MediumOrchid.Name); 
			this.Add(Color.MediumPurple.Name); 
			this.Add(Color.MediumSeaGreen.Name); 
			this.Add(Color.MediumSlateBlue.Name); 
			this.Add(Color.MediumSpringGreen.Name); 
			this.Add(Color.MediumTurquoise.Name); 
			this.Add(Color.MediumVioletRed.Name); 
			this.Add(Color.MidnightBlue.Name); 
			this.Add(Color.MintCream.Name); 
			this.Add(Color.MistyRose.Name); 
			this.Add(Color.Moccasin.Name); 
			this.Add(Color.NavajoWhite.Name); 
			this.Add(Color.Navy.Name); 
			this.Add(Color.OldLace.Name); 
			this.Add(Color.Olive.Name); 
			this.Add(Color.OliveDrab.Name); 
			this.Add(Color.Orange.Name); 
			this.Add(Color.OrangeRed.Name); 
			this.Add(Color.Orchid.Name); 
			this.Add(Color.PaleGoldenrod.Name); 
			this.Add(Color.PaleGreen.Name); 
			this.Add(Color.PaleTurquoise.Name); 
			this.Add(Color.PaleVioletRed.Name); 
			this.Add(Color.PapayaWhip.Name); 
			this.Add(Color.PeachPuff.Name); 
			this.Add(Color.Peru.Name); 
			this.Add(Color.Pink.Name); 
			this.Add(Color.Plum.Name); 
			this.Add(Color.PowderBlue.Name); 
			this.Add(Color.Purple.Name); 
			this.Add(Color.Red.Name); 
			this.Add(Color.RosyBrown.Name); 
			this.Add(Color.RoyalBlue.Name); 
			this.Add(Color.SaddleBrown.Name); 
			this.Add(Color.Salmon.Name); 
			this.Add(Color.SandyBrown.Name); 
			this.Add(Color.SeaGreen.Name); 
			this.Add(Color.SeaShell.Name); 
			this.Add(Color.Sienna.Name); 
			this.Add(Color.Silver.Name); 
			this.Add(Color.SkyBlue.Name); 
			this.Add(Color.SlateBlue.Name); 
			this.Add(Color.SlateGray.Name); 
			this.Add(Color.Snow.Name); 
			this.Add(Color.SpringGreen.Name); 
			this.Add(Color.SteelBlue.Name); 
			this.Add(Color.Tan.Name); 
			this.Add(Color.Teal.Name); 
			this.Add(Color.Thistle.Name); 
			this.Add(Color.Tomato.Name); 
			this.Add(Color.Turquoise.Name); 
			this.Add(Color.Violet.Name); 
			this.Add(Color.Wheat.Name); 
			this.Add(Color.White.Name); 
			this.Add(Color.WhiteSmoke.Name); 
			this.Add(Color.Yellow.Name); 
			this.Add(Color.YellowGreen.Name); 
		}

		/// <summary>
		/// Sorts from index 1 so the prompt stays first. The count comes from this list's own
		/// length, and that matches when this list is passed, as the constructor does.
		/// ArrayList.Sort is not stable, so colors that compare equal may end up in either order.
		/// </summary>
		public void SortListByHue(ArrayList ColorList)
		{
			ColorList.Sort(1,this.Count-1,new HueSorter());
		}

		// CALL THIS TO GET A Colorentry list.
		public ArrayList GetColorVersion()
		{
			ArrayList colorList = new ArrayList();
			// The foreach casts each element to string, so a non-string element would throw
			// InvalidCastException.
			foreach (string colorName in this)
			{
				colorList.Add(new ColorEntry(colorName));
			}
			return colorList;
		}
	}

	// Comparer for HTML Colors. Returns a list sorted by Hue
	public class HueSorter: IComparer
	{
		/// <summary>
		/// Hue, saturation and brightness are each rounded to whole numbers, with saturation and
		/// brightness first scaled to 0 to 100. For example, Black, Gray and Red all have hue 0.
		/// Black and Gray have saturation 0 and Red has 100, so both come before Red. Black, with
		/// brightness 0, then precedes Gray, with brightness 50.
		/// </summary>
		int IComparer.Compare(Object x, Object y)
		{
			Color c1 = Color.FromName(Convert.ToString(x));
			Color c2 = Color.FromName(Convert.ToString(y));
			Boolean useToleranceValue = false; // ---- change this and subsequent tolerance variable for small variations
			int toleranceValue = 15;

			// Color.GetHue returns 0 when red, green and blue are equal, so black, white and grays
			// share hue 0 with the reds.
			int hue1 = Convert.ToInt32(c1.GetHue());
			int hue2 = Convert.ToInt32(c2.GetHue());
			// While useToleranceValue is false, hues compare exactly. If it is set to true, hues
			// are floored into 15-degree bands: 37 and 44 both become 30, and the comparison falls
			// through to saturation.
			if (useToleranceValue)
			{
				hue1 = RoundHue(hue1, toleranceValue);
				hue2 = RoundHue(hue2, toleranceValue);
			}

			int sat1 = Convert.ToInt32(c1.GetSaturation()*100);
			int sat2 = Convert.ToInt32(c2.GetSaturation()*100);

			int brt1 = Convert.ToInt32(c1.GetBrightness()*100);
			int brt2 = Convert.ToInt32(c2.GetBrightness()*100);

			if (hue1 < hue2)	{return -1;}
			if (hue1 > hue2)	{return 1;}
				
			// hues are equal, so let's go to saturation.
			if (sat1 == 0 && sat2 > 0) { return -1;}
			if (sat2 == 0 && sat1 > 0) { return 1;}

			// if I'm here, I've ruled out white, black and grey so no need to 
			// check for special cases. Simple comparison from here.
			if (sat1 < sat2)	{return -1;}
			if (sat1 > sat2)	{return 1;}
	
			// hues and saturation equal so let's compare brightness
			if (brt1 < brt2)	{return -1;}
			if (brt1 > brt2)	{return 1;}
			return 0;
		}

		/// <summary>
		/// Scans bands of width ToNearest and floors HueIn to the start of its band, so 37 with 15
		/// gives 30. A hue past the last whole band matches nothing and returns 0, for example 360,
		/// or 358 with a width of 7. A ToNearest of 0 throws DivideByZeroException.
		/// </summary>
		private int RoundHue(int HueIn, int ToNearest)
		{
			// returns value from zero to 360
			int NC = ToNearest;
			int Nv = 0;
			for (int i=0; i<(360/NC); i++)
			{
				if ((HueIn >= i*NC) && (HueIn < ((i+1)*NC)))
				{
						Nv = i*NC;
						break;
				}
			}
			return Nv;
		}

		/// <summary>
		/// The loop runs one extra band, so 100 with a width of 10 gives 100 rather than 0. A value
		/// of 57 with 10 gives 50.
		/// </summary>
		private int RoundNum(int NumIn, int ToNearest)
		{
			// returns values from zero to 100
			int NC = ToNearest;
			int Nv = 0;
			for (int i=0; i<(100/NC)+1; i++)
			{
				if ((NumIn >= i*NC) && (NumIn < ((i+1)*NC)))
				{
					Nv = i*NC;
					break;
				}
			}
			return Nv;
		}

	}
}
