using System.Drawing;

namespace ColorCoder
{
	/// <summary>
	/// A colour list entry: the name as listed and the colour of that name.
	/// </summary>
	public class ColorEntry
	{
		private string colorName;
		private Color color;

		public ColorEntry(string colorName)
		{
			this.colorName = colorName;
			// A name that is not a known colour, such as the list's header, gives the all-zero
			// colour.
			this.color = Color.FromName(colorName);
		}

		public string ColorName
		{
			get
			{
				return colorName;
			}
		}

		public Color Color
		{
			get
			{
				return color;
			}
		}
	}
}
