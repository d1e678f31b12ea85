using System;
using System.Windows.Forms;
using System.Drawing;

namespace ColorCoder {	
	public class ColorPanel : System.Windows.Forms.Panel {
		
		#region Private Member Variables
		private string    colorName;
		private int       sortNum;
		/// <summary>
		/// Panel and label start with this value and return to it when the pointer leaves.
		/// </summary>
		private Color     DefaultBackColor = System.Drawing.Color.White;
		private Color     RolloverColor;
		private Panel     ClrPanel;
		private Label     ClrLabel;
		#endregion
		
		public ColorPanel(string ColorName, int SortNumber) {
			colorName = ColorName;
			sortNum = SortNumber;
			//Size
			this.Size = new Size(130, 17);
			//Back
			this.BackColor = DefaultBackColor;
			//Clr panel
			ClrPanel = new Panel();
			ClrPanel.Width = 10;
			ClrPanel.Height = 10;
			ClrPanel.BorderStyle = BorderStyle.FixedSingle;
			// An unrecognised name yields an all-zero ARGB colour, which Color then returns.
			ClrPanel.BackColor = Color.FromName(colorName);
			ClrPanel.Location = new Point(3, 3);
			//Clr label
			ClrLabel = new Label();
			ClrLabel.Width = 115;
			ClrLabel.Height = 16;
			ClrLabel.BackColor = DefaultBackColor;
			ClrLabel.ForeColor = Color.Black;
			ClrLabel.Text = colorName;
			ClrLabel.TextAlign = ContentAlignment.MiddleLeft;
			// The swatch spans x 3 to 13; the label ends at 129, inside the 130 width.
			ClrLabel.Location = new Point(14, 0);
			//colors
			RolloverColor = ColorUtility.VSNetRolloverColor;
			//events
			this.MouseEnter+= new EventHandler(ChangeBackground);
			this.MouseLeave+= new EventHandler(ChangeBackground);
			// Moving onto a child raises this panel's MouseLeave, so children share the handler to
			// keep the highlight.
			ClrLabel.MouseEnter += new EventHandler(ChangeBackground);
			ClrLabel.MouseLeave += new EventHandler(ChangeBackground);
			ClrPanel.MouseEnter += new EventHandler(ChangeBackground);
			ClrPanel.MouseLeave += new EventHandler(ChangeBackground);
			//add
			this.Controls.AddRange(new Control[] { ClrPanel, ClrLabel });
		}
		
		
		#region Public Properties
		public string ColorName {
			get {
				return colorName;
			}
		}
		public int SortNum {
			get {
				return sortNum;
			}
		}
		public Color Color {
			get {
				return ClrPanel.BackColor;
			}
		}
		#endregion
				
				
		#region Internal Event Handlers
		/// <summary>
		/// Highlights while the pointer is over the panel, its swatch or its label; the pointer
		/// decides, so the order and number of enters and leaves do not matter.
		/// </summary>
		internal void ChangeBackground(object sender, EventArgs e) {
			if(this.ClientRectangle.Contains(this.PointToClient(Cursor.Position))) {
				this.BackColor = RolloverColor;
				ClrLabel.BackColor = RolloverColor;
				BorderStyle = BorderStyle.FixedSingle;
			}
			else {
				this.BackColor = DefaultBackColor;
				ClrLabel.BackColor = DefaultBackColor;
				BorderStyle = BorderStyle.None;
			}
		}
		#endregion
	}
}
