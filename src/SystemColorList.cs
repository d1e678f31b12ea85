/*
 * Holds a prompt string followed by the names of 26 SystemColors entries, in the order they are
 * added and unsorted. GetColorVersion builds a new list with a ColorEntry for each of these
 * strings, prompt included.
 */
using System.Collections;
using System.Drawing;

namespace ColorCoder
{
	/// <summary>
	/// Summary description for SystemColorList.
	/// </summary>
	public class SystemColorList: ArrayList
	{
		/// <summary>
		/// The prompt is added first, so the color names start at index 1.
		/// </summary>
		public SystemColorList()
		{
	
			this.Add("Select A Color . . .");
	
			// statement to populate combo box with system colors
			this.Add(SystemColors.ActiveBorder.Name);
			this.Add(SystemColors.ActiveCaption.Name);
			this.Add(SystemColors.ActiveCaptionText.Name);
			this.Add(SystemColors.AppWorkspace.Name);
			this.Add(SystemColors.Control.Name);
			this.Add(SystemColors.ControlDark.Name);
			this.Add(SystemColors.ControlDarkDark.Name);
			this.Add(SystemColors.ControlLight.Name);
			this.Add(SystemColors.ControlLightLight.Name);
			this.Add(SystemColors.ControlText.Name);
			this.Add(SystemColors.Desktop.Name);
			this.Add(SystemColors.GrayText.Name);
			this.Add(SystemColors.Highlight.Name);
			this.Add(SystemColors.HighlightText.Name);
			this.Add(SystemColors.HotTrack.Name);
			this.Add(SystemColors.InactiveBorder.Name);
			this.Add(SystemColors.InactiveCaption.Name);
			this.Add(SystemColors.InactiveCaptionText.Name);
			this.Add(SystemColors.Info.Name);
			this.Add(SystemColors.InfoText.Name);
			this.Add(SystemColors.Menu.Name);
			this.Add(SystemColors.MenuText.Name);
			this.Add(SystemColors.ScrollBar.Name);
			this.Add(SystemColors.Window.Name);
			this.Add(SystemColors.WindowFrame.Name);
			this.Add(SystemColors.WindowText.Name);
		}


		// call this in order to get an object list
		public ArrayList GetColorVersion()
		{
			ArrayList colorList = new ArrayList();
			// Each element is cast to string, so a non-string element in the list would throw
			// InvalidCastException here.
			foreach (string colorName in this)
			{
				colorList.Add(new ColorEntry(colorName));
			}
			return colorList;
		}

	}
}
