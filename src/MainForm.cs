/*
 * Windows Forms color picker that keeps several views of one color in step: RGB spinners, a hex
 * text box, HTML and system named-color combo boxes, and HSL trackbars with text boxes, with the
 * preview panel's BackColor holding the current color. Each input handler ends in a SetColor
 * overload. It detaches the control event handlers, writes every view from the new color, then
 * reattaches them, so its own writes do not fire more handlers. Radio buttons decide which input
 * group is enabled. The form also has a screen eyedropper with a zoomed live preview, the standard
 * color dialog, clipboard copying and a help file launcher.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace ColorCoder
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private const bool TESTING = false;
		internal static  string PRODUCT_NAME = "Color Coder II";
		internal static  string COPYRIGHT = "© 2006 Garneria";
		internal static  string PRODUCT_VERSION = "1.2";
		internal static  string URL = "www.cyralio.example";
		internal static  string COMPANY_NAME = "Cyralio Software";
		private const string HelpFileName = @"ColorCoderHelp.chm";
		private System.Drawing.Size SAMPLE_BOX = new System.Drawing.Size(10,10);
		private System.Windows.Forms.RadioButton rbRGB;
		private System.Windows.Forms.Label lblRed;
		private System.Windows.Forms.Label lblGreen;
		private System.Windows.Forms.Label lblBlue;
		private System.Windows.Forms.NumericUpDown spnRed;
		private System.Windows.Forms.NumericUpDown spnGreen;
		private System.Windows.Forms.NumericUpDown spnBlue;
		private System.Windows.Forms.RadioButton rbHex;
		private System.Windows.Forms.TextBox txtHex;
		private System.Windows.Forms.Label lblCopyHexCode;
		private System.Windows.Forms.Panel pnlColor;
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.Label lblColorChart;
		private System.Windows.Forms.Label lblDropper;
		/// <summary>
		/// Highlight color shared by the toolbar labels on mouse rollover and by the highlighted
		/// row in the owner-drawn combo boxes.
		/// </summary>
		private Color LabelRolloverColor;
		private System.Windows.Forms.RadioButton rbHtmlColors;
		private System.Windows.Forms.ComboBox cbHtmlColors;
		private System.Windows.Forms.RadioButton rbSystemColors;
		private System.Windows.Forms.ComboBox cbSystemColors;
		/// <summary>
		/// ColorEntry items whose index 0 is a header row rather than a color; the list lookups and
		/// the combo handlers skip that index.
		/// </summary>
		ArrayList HtmlColorsList;
		ArrayList SystemColorsList;
		Cursor DropperCursor;
		/// <summary>
		/// True from a left mouse-down on the dropper label until the following mouse-up; while
		/// set, mouse moves refresh the zoomed preview.
		/// </summary>
		bool UsingDropper;
		/// <summary>
		/// Square sampling area in screen pixels, replaced through SetDropperSize.
		/// </summary>
		internal Size DropperSize = new System.Drawing.Size(1,1);
		/// <summary>
		/// Pixels the sample point is shifted left and down from the reported cursor position, used
		/// the same way by the preview and the final pick.
		/// </summary>
		private int DropperCursorOffset = 7;
		/// <summary>
		/// Rectangle outlined on the zoomed preview to show the pixels that a mouse-up will sample;
		/// it is recomputed on every preview refresh.
		/// </summary>
		Rectangle SampleArea;
		internal int ZoomFactor = 8;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.RadioButton rbHSL;
		private System.Windows.Forms.Panel pnlHSL;
		private System.Windows.Forms.TrackBar tbHue;
		private System.Windows.Forms.TextBox txtHue;
		private System.Windows.Forms.TrackBar tbSat;
		private System.Windows.Forms.TrackBar tbLit;
		private System.Windows.Forms.TextBox txtSat;
		private System.Windows.Forms.TextBox txtLit;
		private System.Windows.Forms.Label lblHue;
		private System.Windows.Forms.Label lblSat;
		private System.Windows.Forms.Label lblLit;
		private System.Windows.Forms.Label lblPer1;
		private System.Windows.Forms.Label lblPer2;
		private System.Windows.Forms.Label lblCopyHslCode;
		/// <summary>
		/// Chooses which HtmlColorList ordering is loaded: true uses the parameterless constructor,
		/// false the true overload, matching the name and hue choices offered in SortList.
		/// </summary>
		private bool cbHtmlSortedByAlpha = true;

		private System.ComponentModel.Container components = null;


		#region Constructors and Destructor
		/// <summary>
		/// Order matters here: the controls must exist before the cursor and lists are set up, and
		/// both color lists must be filled before InitializeForm, because SetColor searches them to
		/// sync the combo boxes.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			//Custom code begins here
			//
			DropperCursor = new Cursor(this.GetType(), "resources.RedDropper3.cur");

			// Set label rollover color
			LabelRolloverColor = ColorUtility.VSNetRolloverColor;

			// Get Html color list and update comboBox
			if(cbHtmlSortedByAlpha)
				HtmlColorsList = new HtmlColorList().GetColorVersion();
			else
				HtmlColorsList = new HtmlColorList(true).GetColorVersion();

			// UpdateColorList selects the header entry; the resulting SelectedIndexChanged does
			// nothing because the handlers ignore index 0.
			UpdateColorList(cbHtmlColors, HtmlColorsList);

			// Get System color list and update comboBox
			SystemColorsList = new SystemColorList().GetColorVersion();
			UpdateColorList(cbSystemColors, SystemColorsList);

			CreateToolTips();

			InitializeForm();
		}

		/// <summary>
		/// Set up form with default color display.
		/// </summary>
		private void InitializeForm()
		{
			// The form opens showing the desktop system color; SetColor(Color) fills the spinners,
			// hex box, lists and HSL controls from it.
			Color Color = System.Drawing.SystemColors.Desktop;
			SetColor(Color);
		}

		/// <summary>
		/// Clean up when done.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; finalizer calls go
			// straight to the base class.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Color Picker
		/// <summary>
		/// Spinner-driven path: the three spinner values become the panel color, then the hex text,
		/// both combo boxes and the HSL controls are rewritten while handlers are detached, so the
		/// writes do not fire SpinnerChanged again.
		/// </summary>
		private void SetColors()
		{
			// Disable color component event handlers
			EnableEventHandlers(false); 

			// Spinner Maximum is 255 and the minimum is the NumericUpDown default, so each value
			// fits Int16 and Color.FromArgb.
			int Red = Convert.ToInt16(spnRed.Value);
			int Grn = Convert.ToInt16(spnGreen.Value);
			int Blu = Convert.ToInt16(spnBlue.Value);
			txtHex.Text = ColorUtility.ConvertToHexColor(Red, Grn, Blu);

			pnlColor.BackColor = Color.FromArgb(Red, Grn, Blu);
			SetColorLists(pnlColor.BackColor, "BOTH");

			// Set HSL components, values are sent directly to trackbar to avoid unnecessary processing
			txtHue.Text = System.Convert.ToString(Math.Round(pnlColor.BackColor.GetHue(),0));
			// GetHue returns a value from 0 up to but not including 360; Convert.ToInt32 rounds,
			// so 359.7 becomes 360, still within the trackbar's 360 maximum.
			tbHue.Value = Convert.ToInt32(pnlColor.BackColor.GetHue());

			SetHslComponents(pnlColor.BackColor);

			// Reconnect color component event handlers
			EnableEventHandlers(true); 
		}


		/// <summary>
		/// Set color; will send Argb value and name of listbox that originated request (or "" for neither).
		/// </summary>
		/// <param name="red"></param>
		/// <param name="grn"></param>
		/// <param name="blue"></param>
		/// <param name="listname"></param>
		private void SetColor(int red, int grn, int blue, string listname)
		{
			// Used by the combo box handlers; listname names the one combo box to resync, so the
			// box the user just picked from keeps its own selection.
			EnableEventHandlers(false); 

			spnRed.Value = Convert.ToInt16(red);
			spnGreen.Value = Convert.ToInt16(grn);
			spnBlue.Value = Convert.ToInt16(blue);
			txtHex.Text = ColorUtility.ConvertToHexColor(red, grn, blue);

			pnlColor.BackColor = Color.FromArgb(red, grn, blue);
			SetColorLists(pnlColor.BackColor, listname);
			SetHslComponents(pnlColor.BackColor);

			EnableEventHandlers(true); 
		}

		/// <summary>
		/// Set color with text box, spinners and combo boxes; for use when hex entered into text box;
		/// includes event checking parameters to insure that default color boxes are not cleared
		/// </summary>
		/// <param name="HexCode"></param>
		/// <returns></returns>
		private bool SetColor(string HexCode)
		{
			// Handlers are detached first so assigning the spinners and txtHex.Text below does not
			// re-enter SpinnerChanged or txtHex_TextChanged; every return path reattaches them
			// exactly once.
			EnableEventHandlers(false); 

			string Red, Green, Blue;
			bool retVal;

			// Test to see if the length is right
			int Length = HexCode.Length;

			// Only six-character codes are parsed. For example "1E90FF" splits into "1E", "90" and
			// "FF", giving red 30, green 144 and blue 255.
			if(Length.Equals(6))
			{
				try
				{
					Red = HexCode.Substring(0,2);
					Green = HexCode.Substring(2,2);
					Blue = HexCode.Substring(4,2);

					// Convert.ToInt16 with base 16 throws FormatException on a non-hex pair such
					// as "GG", which lands in the catch below; two hex digits can reach at most
					// 255, the spinner maximum.
					spnRed.Value = Convert.ToInt16(Red, 16);
					spnGreen.Value = Convert.ToInt16(Green, 16);
					spnBlue.Value = Convert.ToInt16(Blue, 16);
					// The box is rewritten in upper case; TextChanged is detached here, so this
					// assignment does not parse the code a second time.
					txtHex.Text = HexCode.ToUpper();

					// Change color
					pnlColor.BackColor = Color.FromArgb(Convert.ToInt16(Red, 16), Convert.ToInt16(Green, 16), Convert.ToInt16(Blue, 16));
					SetColorLists(pnlColor.BackColor, "BOTH");
					SetHslComponents(pnlColor.BackColor);

					EnableEventHandlers(true); 
					retVal = true;
				}
				catch
				{
					// On a parse failure the spinners may already hold the pairs that converted
					// before the failing one, while the panel keeps its previous color.
					GiveHexCodeWarning(HexCode);
					EnableEventHandlers(true); 
					retVal = false;
				}
			}
			else
			{
				GiveHexCodeWarning(HexCode);
				EnableEventHandlers(true); 
				return false;
			}
			return retVal;
		}

		/// <summary>
		/// Set color with color object; called when color picker is opened and color is selected
		/// </summary>
		/// <param name="color"></param>
		private void SetColor(Color color)
		{
			// spinnerChanged event will be activated when each spinner control is changed. Since spinners are being changed in sequence, this causes several events to fire 
			// which results in several color changes before the final one desired is displayed. To get around this problem, the event handler were disabled for all 
			// three color spinners and then a new color event will be fired.
			EnableEventHandlers(false); 

			// Used by the initial setup, the color dialog and the dropper; every view, including
			// the HSL controls, is rebuilt from the Color's R, G and B.
			int Red = color.R;
			int Grn = color.G;
			int Blu = color.B;

			// Set RBG value (spinner) controls
			spnRed.Value = Red;
			spnGreen.Value = Grn;
			spnBlue.Value = Blu;

			// Set hex color code
			txtHex.Text = ColorUtility.ConvertToHexColor(Red, Grn, Blu);

			// Set backcolor of colo panel
			pnlColor.BackColor = color;
			SetColorLists(pnlColor.BackColor, "BOTH");
			SetHslComponents(pnlColor.BackColor);

			// Reconnect controls to event handlers 
			EnableEventHandlers(true); 
		}

		/// <summary>
		/// Set color with HSL values; called by track bar change event.
		/// </summary>
		/// <param name="Hue"></param>
		/// <param name="Sat"></param>
		/// <param name="Lit"></param>
		private void SetColor(int Hue, double Sat, double Lit)
		{
			// Convert from HSL to standard color object
			Color col = ColorFromHsl(Hue, Sat, Lit);

			// spinnerChanged event will be activated when each spinner control is changed. Since spinners are being changed in sequence, this causes several events to fire 
			// which results in several color changes before the final one desired is displayed. To get around this problem, the event handler were disabled for all 
			// three color spinners and then a new color event will be fired.
			EnableEventHandlers(false); 

			// The HSL trackbars already hold the user's values, so unlike the other overloads this
			// one does not call SetHslComponents and the sliders are not moved by the RGB round
			// trip.
			int Red = col.R;
			int Grn = col.G;
			int Blu = col.B;

			// Set RBG value (spinner) controls
			spnRed.Value = Red;
			spnGreen.Value = Grn;
			spnBlue.Value = Blu;

			// Set hex color code
			txtHex.Text = ColorUtility.ConvertToHexColor(Red, Grn, Blu);

			// Set backcolor of colo panel
			pnlColor.BackColor = col;
			SetColorLists(pnlColor.BackColor, "BOTH");

			// Reconnect controls to event handlers 
			EnableEventHandlers(true); 
		}

		/// <summary>
		/// Set HSL component values and text boxes
		/// </summary>
		/// <param name="color"></param>
		private void SetHslComponents(Color color)
		{
			// GetSaturation and GetBrightness return 0 to 1, so multiplying by 100 and rounding
			// matches the 0 to 100 trackbars; each text box is copied from its trackbar after
			// rounding.
			tbHue.Value = Convert.ToInt32(Math.Round(color.GetHue(),0));
			txtHue.Text = Convert.ToString(tbHue.Value);

			tbSat.Value = Convert.ToInt32(Math.Round(color.GetSaturation()*100,0));
			txtSat.Text = Convert.ToString(tbSat.Value);

			tbLit.Value = Convert.ToInt32(Math.Round(color.GetBrightness()*100,0));
			txtLit.Text = Convert.ToString(tbLit.Value);
		}

		/// <summary>
		/// Convert Hue, Saturation and Lightness values to RBG (in standard RGB/Hex .NET Color object)
		/// </summary>
		/// <param name="Hue"></param>
		/// <param name="Sat"></param>
		/// <param name="Lit"></param>
		/// <returns></returns>
		private Color ColorFromHsl(int Hue, double Sat, double Lit)
		{
			// Standard HSL to RGB conversion. Example: hue 0, saturation 100, lightness 50 gives
			// m2 = 0.5 * 2 = 1 and m1 = 0; red samples at H = 1/3 (plateau, 1), green at 0 (ramp
			// start, 0) and blue wraps to 2/3 (m1, 0), giving 255, 0, 0.
			int Red = 0;
			int Green = 0;
			int Blue = 0;
			double m1 = 0.0f;
			double m2 = 0.0f;
			double MyHue = Hue/360.0000;

			// A hue of 360 would sit exactly one turn around, so it is folded to 0 and gives the
			// same color as hue 0.
			if( MyHue == 1)
				MyHue = 0;

			Sat = Sat/100;
			Lit = Lit/100;

			// m2 is the top of the channel range and m1 the bottom; lightness 100 gives m2 = m1 =
			// 1 (white) and lightness 0 gives both 0 (black) whatever the saturation.
			if(Lit <= 0.5)
				m2 = Lit * (Sat + 1);
			else
				m2 = Lit + Sat - Lit * Sat;

			m1 = Lit * 2 - m2;

			// Each channel reads the same piecewise curve at a hue shifted by a third of a turn;
			// the result in 0 to 1 is scaled to 0 to 255 and rounded by Convert.ToInt32.
			Red =	Convert.ToInt32( this.GetRgbFromHue(m1,m2, MyHue + 0.3333333333333333) * 255);
			Green = Convert.ToInt32( this.GetRgbFromHue(m1,m2, MyHue) * 255);
			Blue = Convert.ToInt32( this.GetRgbFromHue(m1,m2, MyHue - 0.3333333333333333) * 255);

			return Color.FromArgb(Red, Green, Blue);
		}

		/// <summary>
		/// Helper for ColorFromHsl above
		/// </summary>
		/// <param name="m1"></param>
		/// <param name="m2"></param>
		/// <param name="H"></param>
		/// <returns></returns>
		private double GetRgbFromHue(double m1, double m2, double H)
		{
			// H arrives between -1/3 and 4/3 from ColorFromHsl, so a single wrap of plus or minus
			// one brings it into 0 to 1.
			double retVal = m1;
			if(H < 0)
				H += 1;
			else if(H > 1)
				H -= 1;
			
			// The curve rises from m1 to m2 over the first sixth, holds m2 up to one half, falls
			// back to m1 by two thirds, and stays at m1 for the rest, which is the initial value
			// of retVal.
			if((H * 6) < 1)
				retVal = m1 +(m2 - m1) * H * 6;
			else if( (H * 2) < 1)
				retVal = m2;
			else if((H *3) < 2)
				retVal = m1 + (m2 - m1) * (0.6666666666666666 - H) * 6;

			return retVal;
		}
		#endregion

		#region Color Lists
		/// <summary>
		/// Find list box selection that matches the color.
		/// </summary>
		/// <param name="color"></param>
		/// <param name="listname"></param>
		private void SetColorLists(Color color, string listname)
		{
			// "HTML" or "SYSTEM" resyncs only that combo box, "BOTH" resyncs both, and any other
			// string leaves both unchanged; the comparison ignores case and surrounding spaces.
			if(listname.Trim().ToUpper().Equals("HTML"))
				SetHtmlColorList(color);
			else if(listname.Trim().ToUpper().Equals("SYSTEM"))
				SetSystemColorList(color);
			else if(listname.Trim().ToUpper().Equals("BOTH"))
			{
				SetHtmlColorList(color);
				SetSystemColorList(color);
			}
		}

		private void SetHtmlColorList(Color color)
		{
			// Scans from index 1 to skip the header. The first entry whose ARGB matches is
			// selected, so among duplicate colors the earliest wins; each non-matching entry
			// resets the selection to the header, so a color missing from the list leaves the
			// header shown.
			for(int index = 1;index<HtmlColorsList.Count;index++)
			{
				int ListVal = ((ColorEntry) HtmlColorsList[index]).Color.ToArgb();
				if(color.ToArgb().Equals(ListVal))
				{
					cbHtmlColors.SelectedIndex = index;
					return;
				}
				else
					cbHtmlColors.SelectedIndex = 0;
			}
		}

		private void SetSystemColorList(Color color)
		{
			// Same search as SetHtmlColorList, over the system color list.
			for(int index = 1;index<SystemColorsList.Count;index++)
			{
				int ListVal = ((ColorEntry) SystemColorsList[index]).Color.ToArgb();
				if(color.ToArgb().Equals(ListVal))
				{
					cbSystemColors.SelectedIndex = index;
					return;
				}
				else
					cbSystemColors.SelectedIndex = 0;
			}
		}
		#endregion

		/// <summary>
		/// Helper method for setting color event handlers on and off
		/// </summary>
		/// <param name="on"></param>
		private void EnableEventHandlers(bool on)
		{
			// Adding a handler already attached would make it run twice per event, so every call
			// with true must follow a call with false; removing a handler that is not attached is
			// a no-op, which is why the first call with false in SetColor is harmless.
			if(on)
			{
				spnRed.ValueChanged += new EventHandler(SpinnerChanged);
				spnRed.Leave += new EventHandler(SpinnerChanged);
				// SpinnerTextChanged is attached only through this method, not by
				// InitializeComponent, so it is first wired on the first SetColor call.
				spnRed.TextChanged += new EventHandler(SpinnerTextChanged);

				spnGreen.ValueChanged += new EventHandler(SpinnerChanged);
				spnGreen.Leave += new EventHandler(SpinnerChanged);
				spnGreen.TextChanged += new EventHandler(SpinnerTextChanged);

				spnBlue.ValueChanged += new EventHandler(SpinnerChanged);
				spnBlue.Leave += new EventHandler(SpinnerChanged);
				spnBlue.TextChanged += new EventHandler(SpinnerTextChanged);

				txtHex.TextChanged += new System.EventHandler(txtHex_TextChanged);
				txtHex.Leave +=new EventHandler(txtHex_Leave);

				cbHtmlColors.SelectedIndexChanged +=new EventHandler(cbHtmlColors_SelectedIndexChanged);

				cbSystemColors.SelectedIndexChanged +=new EventHandler(cbSystemColors_SelectedIndexChanged);

				tbHue.Scroll +=new EventHandler(TrackBarHandler);
				tbSat.Scroll +=new EventHandler(TrackBarHandler);
				tbLit.Scroll +=new EventHandler(TrackBarHandler);

				txtHue.Leave += new EventHandler(txtHsl_Leave);
				txtSat.Leave += new EventHandler(txtHsl_Leave);
				txtLit.Leave += new EventHandler(txtHsl_Leave);
			}
			else
			{
				spnRed.ValueChanged -= new EventHandler(SpinnerChanged);
				spnRed.Leave -= new EventHandler(SpinnerChanged);
				spnRed.TextChanged -= new EventHandler(SpinnerTextChanged);

				spnGreen.ValueChanged -= new EventHandler(SpinnerChanged);
				spnGreen.Leave -= new EventHandler(SpinnerChanged);
				spnGreen.TextChanged -= new EventHandler(SpinnerTextChanged);
				
				spnBlue.ValueChanged -= new EventHandler(SpinnerChanged);
				spnBlue.Leave -= new EventHandler(SpinnerChanged);
				spnBlue.TextChanged -= new EventHandler(SpinnerTextChanged);

				txtHex.TextChanged -= new System.EventHandler(txtHex_TextChanged);
				txtHex.Leave -=new EventHandler(txtHex_Leave);

				cbHtmlColors.SelectedIndexChanged -=new EventHandler(cbHtmlColors_SelectedIndexChanged);

				cbSystemColors.SelectedIndexChanged -=new EventHandler(cbSystemColors_SelectedIndexChanged);

				tbHue.Scroll -=new EventHandler(TrackBarHandler);
				tbSat.Scroll -=new EventHandler(TrackBarHandler);
				tbLit.Scroll -=new EventHandler(TrackBarHandler);

				txtHue.Leave -= new EventHandler(txtHsl_Leave);
				txtSat.Leave -= new EventHandler(txtHsl_Leave);
				txtLit.Leave -= new EventHandler(txtHsl_Leave);
			}
		}

		/// <summary>
		/// Enable RGB components, as needed by radio buttons for color coding system
		/// </summary>
		private void EnableRgbComponents()
		{
			// Exactly one input group is enabled, matching the checked radio button; the color
			// panel and the toolbar labels are never disabled.
			if(rbRGB.Checked)
			{
				spnRed.Enabled = true;
				spnGreen.Enabled = true;
				spnBlue.Enabled = true;
				txtHex.Enabled = false;
				cbHtmlColors.Enabled = false;
				cbSystemColors.Enabled = false;
				EnableHslComponents(false);
			}
			else if(rbHex.Checked)
			{
				spnRed.Enabled = false;
				spnGreen.Enabled = false;
				spnBlue.Enabled = false;
				txtHex.Enabled = true;
				cbHtmlColors.Enabled = false;
				cbSystemColors.Enabled = false;
				EnableHslComponents(false);
			}
			else if(rbHtmlColors.Checked)
			{
				spnRed.Enabled = false;
				spnGreen.Enabled = false;
				spnBlue.Enabled = false;
				txtHex.Enabled = false;
				cbHtmlColors.Enabled = true;
				cbSystemColors.Enabled = false;
				EnableHslComponents(false);
			}
			else if(rbSystemColors.Checked)
			{
				spnRed.Enabled = false;
				spnGreen.Enabled = false;
				spnBlue.Enabled = false;
				txtHex.Enabled = false;
				cbHtmlColors.Enabled = false;
				cbSystemColors.Enabled = true;
				EnableHslComponents(false);
			}
			else if(rbHSL.Checked)
			{
				spnRed.Enabled = false;
				spnGreen.Enabled = false;
				spnBlue.Enabled = false;
				txtHex.Enabled = false;
				cbHtmlColors.Enabled = false;
				cbSystemColors.Enabled = false;
				EnableHslComponents(true);
			}
		}

		private void EnableHslComponents(bool Enable)
		{
			tbHue.Enabled = Enable;
			tbSat.Enabled = Enable;
			tbLit.Enabled = Enable;

			txtHue.Enabled = Enable;
			txtSat.Enabled = Enable;
			txtLit.Enabled = Enable;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager res = new System.Resources.ResourceManager(typeof(MainForm));
			this.rbRGB = new System.Windows.Forms.RadioButton();
			this.lblRed = new System.Windows.Forms.Label();
			this.lblGreen = new System.Windows.Forms.Label();
			this.lblBlue = new System.Windows.Forms.Label();
			this.rbHex = new System.Windows.Forms.RadioButton();
			this.txtHex = new System.Windows.Forms.TextBox();
			this.pnlColor = new System.Windows.Forms.Panel();
			this.spnRed = new System.Windows.Forms.NumericUpDown();
			this.spnGreen = new System.Windows.Forms.NumericUpDown();
			this.spnBlue = new System.Windows.Forms.NumericUpDown();
			this.cbHtmlColors = new System.Windows.Forms.ComboBox();
			this.rbHtmlColors = new System.Windows.Forms.RadioButton();
			this.rbSystemColors = new System.Windows.Forms.RadioButton();
			this.cbSystemColors = new System.Windows.Forms.ComboBox();
			this.lblDropper = new System.Windows.Forms.Label();
			this.lblColorChart = new System.Windows.Forms.Label();
			this.lblCopyHexCode = new System.Windows.Forms.Label();
			this.lblHelp = new System.Windows.Forms.Label();
			this.rbHSL = new System.Windows.Forms.RadioButton();
			this.pnlHSL = new System.Windows.Forms.Panel();
			this.lblPer2 = new System.Windows.Forms.Label();
			this.lblPer1 = new System.Windows.Forms.Label();
			this.lblLit = new System.Windows.Forms.Label();
			this.lblSat = new System.Windows.Forms.Label();
			this.lblHue = new System.Windows.Forms.Label();
			this.txtLit = new System.Windows.Forms.TextBox();
			this.txtSat = new System.Windows.Forms.TextBox();
			this.tbLit = new System.Windows.Forms.TrackBar();
			this.tbSat = new System.Windows.Forms.TrackBar();
			this.txtHue = new System.Windows.Forms.TextBox();
			this.tbHue = new System.Windows.Forms.TrackBar();
			this.lblCopyHslCode = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.spnRed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnGreen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnBlue)).BeginInit();
			this.pnlHSL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbLit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHue)).BeginInit();
			this.SuspendLayout();
			// 
			// rbRGB
			// 
			this.rbRGB.Checked = true;
			this.rbRGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbRGB.Location = new System.Drawing.Point(20, 15);
			this.rbRGB.Name = "rbRGB";
			this.rbRGB.Size = new System.Drawing.Size(120, 20);
			this.rbRGB.TabIndex = 0;
			this.rbRGB.TabStop = true;
			this.rbRGB.Text = "RGB Codes";
			this.rbRGB.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
			// 
			// lblRed
			// 
			this.lblRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRed.Location = new System.Drawing.Point(35, 38);
			this.lblRed.Name = "lblRed";
			this.lblRed.Size = new System.Drawing.Size(40, 20);
			this.lblRed.TabIndex = 1;
			this.lblRed.Text = "Red";
			this.lblRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblGreen
			// 
			this.lblGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGreen.Location = new System.Drawing.Point(35, 63);
			this.lblGreen.Name = "lblGreen";
			this.lblGreen.Size = new System.Drawing.Size(40, 20);
			this.lblGreen.TabIndex = 2;
			this.lblGreen.Text = "Green";
			this.lblGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBlue
			// 
			this.lblBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBlue.Location = new System.Drawing.Point(35, 88);
			this.lblBlue.Name = "lblBlue";
			this.lblBlue.Size = new System.Drawing.Size(40, 20);
			this.lblBlue.TabIndex = 3;
			this.lblBlue.Text = "Blue";
			this.lblBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbHex
			// 
			this.rbHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbHex.Location = new System.Drawing.Point(20, 118);
			this.rbHex.Name = "rbHex";
			this.rbHex.Size = new System.Drawing.Size(75, 20);
			this.rbHex.TabIndex = 4;
			this.rbHex.TabStop = true;
			this.rbHex.Text = "Hex Code";
			this.rbHex.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
			// 
			// txtHex
			// 
			this.txtHex.AutoSize = false;
			this.txtHex.BackColor = System.Drawing.Color.White;
			this.txtHex.Enabled = false;
			this.txtHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHex.Location = new System.Drawing.Point(21, 138);
			this.txtHex.Name = "txtHex";
			this.txtHex.Size = new System.Drawing.Size(75, 20);
			this.txtHex.TabIndex = 5;
			this.txtHex.Text = "";
			this.txtHex.TextChanged += new System.EventHandler(this.txtHex_TextChanged);
			this.txtHex.Leave += new System.EventHandler(this.txtHex_Leave);
			// 
			// pnlColor
			// 
			this.pnlColor.BackColor = System.Drawing.Color.White;
			this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlColor.Location = new System.Drawing.Point(170, 15);
			this.pnlColor.Name = "pnlColor";
			this.pnlColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.pnlColor.Size = new System.Drawing.Size(130, 110);
			this.pnlColor.TabIndex = 10;
			// 
			// spnRed
			// 
			this.spnRed.BackColor = System.Drawing.Color.White;
			this.spnRed.Location = new System.Drawing.Point(90, 38);
			this.spnRed.Maximum = new System.Decimal(new int[] {
																												 255,
																												 0,
																												 0,
																												 0});
			this.spnRed.Name = "spnRed";
			this.spnRed.Size = new System.Drawing.Size(50, 20);
			this.spnRed.TabIndex = 1;
			this.spnRed.Value = new System.Decimal(new int[] {
																											 255,
																											 0,
																											 0,
																											 0});
			this.spnRed.Enter += new System.EventHandler(this.SelectSpinnerValue);
			this.spnRed.ValueChanged += new System.EventHandler(this.SpinnerChanged);
			this.spnRed.Leave += new System.EventHandler(this.SpinnerChanged);
			// 
			// spnGreen
			// 
			this.spnGreen.BackColor = System.Drawing.Color.White;
			this.spnGreen.Location = new System.Drawing.Point(90, 63);
			this.spnGreen.Maximum = new System.Decimal(new int[] {
																														 255,
																														 0,
																														 0,
																														 0});
			this.spnGreen.Name = "spnGreen";
			this.spnGreen.Size = new System.Drawing.Size(50, 20);
			this.spnGreen.TabIndex = 2;
			this.spnGreen.Value = new System.Decimal(new int[] {
																													 255,
																													 0,
																													 0,
																													 0});
			this.spnGreen.Enter += new System.EventHandler(this.SelectSpinnerValue);
			this.spnGreen.ValueChanged += new System.EventHandler(this.SpinnerChanged);
			this.spnGreen.Leave += new System.EventHandler(this.SpinnerChanged);
			// 
			// spnBlue
			// 
			this.spnBlue.BackColor = System.Drawing.Color.White;
			this.spnBlue.Location = new System.Drawing.Point(90, 88);
			this.spnBlue.Maximum = new System.Decimal(new int[] {
																														255,
																														0,
																														0,
																														0});
			this.spnBlue.Name = "spnBlue";
			this.spnBlue.Size = new System.Drawing.Size(50, 20);
			this.spnBlue.TabIndex = 3;
			this.spnBlue.Value = new System.Decimal(new int[] {
																													255,
																													0,
																													0,
																													0});
			this.spnBlue.Enter += new System.EventHandler(this.SelectSpinnerValue);
			this.spnBlue.ValueChanged += new System.EventHandler(this.SpinnerChanged);
			this.spnBlue.Leave += new System.EventHandler(this.SpinnerChanged);
			// 
			// cbHtmlColors
			// 
			this.cbHtmlColors.BackColor = System.Drawing.Color.White;
			this.cbHtmlColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbHtmlColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbHtmlColors.DropDownWidth = 145;
			this.cbHtmlColors.Enabled = false;
			this.cbHtmlColors.ItemHeight = 16;
			this.cbHtmlColors.Location = new System.Drawing.Point(21, 189);
			this.cbHtmlColors.MaxDropDownItems = 10;
			this.cbHtmlColors.Name = "cbHtmlColors";
			this.cbHtmlColors.Size = new System.Drawing.Size(130, 22);
			this.cbHtmlColors.TabIndex = 7;
			this.cbHtmlColors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SortList);
			this.cbHtmlColors.SelectedIndexChanged += new System.EventHandler(this.cbHtmlColors_SelectedIndexChanged);
			this.cbHtmlColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboBoxItems);
			// 
			// rbHtmlColors
			// 
			this.rbHtmlColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbHtmlColors.Location = new System.Drawing.Point(20, 170);
			this.rbHtmlColors.Name = "rbHtmlColors";
			this.rbHtmlColors.Size = new System.Drawing.Size(130, 20);
			this.rbHtmlColors.TabIndex = 6;
			this.rbHtmlColors.TabStop = true;
			this.rbHtmlColors.Text = "HTML Colors";
			this.rbHtmlColors.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
			// 
			// rbSystemColors
			// 
			this.rbSystemColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbSystemColors.Location = new System.Drawing.Point(170, 170);
			this.rbSystemColors.Name = "rbSystemColors";
			this.rbSystemColors.Size = new System.Drawing.Size(130, 20);
			this.rbSystemColors.TabIndex = 8;
			this.rbSystemColors.TabStop = true;
			this.rbSystemColors.Text = "System Colors";
			this.rbSystemColors.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
			// 
			// cbSystemColors
			// 
			this.cbSystemColors.BackColor = System.Drawing.Color.White;
			this.cbSystemColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbSystemColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSystemColors.DropDownWidth = 140;
			this.cbSystemColors.Enabled = false;
			this.cbSystemColors.ItemHeight = 16;
			this.cbSystemColors.Location = new System.Drawing.Point(170, 189);
			this.cbSystemColors.MaxDropDownItems = 10;
			this.cbSystemColors.Name = "cbSystemColors";
			this.cbSystemColors.Size = new System.Drawing.Size(130, 22);
			this.cbSystemColors.TabIndex = 9;
			this.cbSystemColors.SelectedIndexChanged += new System.EventHandler(this.cbSystemColors_SelectedIndexChanged);
			this.cbSystemColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboBoxItems);
			// 
			// lblDropper
			// 
			this.lblDropper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblDropper.Image = ((System.Drawing.Image)(res.GetObject("lblDropper.Image")));
			this.lblDropper.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblDropper.Location = new System.Drawing.Point(274, 136);
			this.lblDropper.Name = "lblDropper";
			this.lblDropper.Size = new System.Drawing.Size(26, 24);
			this.lblDropper.TabIndex = 15;
			this.lblDropper.UseMnemonic = false;
			this.lblDropper.MouseEnter += new System.EventHandler(this.ChangeBackground);
			this.lblDropper.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropperButton_MouseUp);
			this.lblDropper.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CaptureScreenInfo);
			this.lblDropper.MouseLeave += new System.EventHandler(this.ChangeBackground);
			this.lblDropper.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DropperButton_MouseDown);
			// 
			// lblColorChart
			// 
			this.lblColorChart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblColorChart.Image = ((System.Drawing.Image)(res.GetObject("lblColorChart.Image")));
			this.lblColorChart.Location = new System.Drawing.Point(239, 136);
			this.lblColorChart.Name = "lblColorChart";
			this.lblColorChart.Size = new System.Drawing.Size(26, 24);
			this.lblColorChart.TabIndex = 16;
			this.lblColorChart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblColorChart.UseMnemonic = false;
			this.lblColorChart.Click += new System.EventHandler(this.btnFindColor_Click);
			this.lblColorChart.MouseEnter += new System.EventHandler(this.ChangeBackground);
			this.lblColorChart.MouseLeave += new System.EventHandler(this.ChangeBackground);
			// 
			// lblCopyHexCode
			// 
			this.lblCopyHexCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblCopyHexCode.Image = ((System.Drawing.Image)(res.GetObject("lblCopyHexCode.Image")));
			this.lblCopyHexCode.Location = new System.Drawing.Point(204, 136);
			this.lblCopyHexCode.Name = "lblCopyHexCode";
			this.lblCopyHexCode.Size = new System.Drawing.Size(26, 24);
			this.lblCopyHexCode.TabIndex = 17;
			this.lblCopyHexCode.UseMnemonic = false;
			this.lblCopyHexCode.MouseEnter += new System.EventHandler(this.ChangeBackground);
			this.lblCopyHexCode.MouseLeave += new System.EventHandler(this.ChangeBackground);
			this.lblCopyHexCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CopyCode);
			// 
			// lblHelp
			// 
			this.lblHelp.Image = ((System.Drawing.Image)(res.GetObject("lblHelp.Image")));
			this.lblHelp.Location = new System.Drawing.Point(170, 136);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(26, 24);
			this.lblHelp.TabIndex = 18;
			this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
			this.lblHelp.MouseEnter += new System.EventHandler(this.ChangeBackground);
			this.lblHelp.MouseLeave += new System.EventHandler(this.ChangeBackground);
			// 
			// rbHSL
			// 
			this.rbHSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.rbHSL.Location = new System.Drawing.Point(20, 228);
			this.rbHSL.Name = "rbHSL";
			this.rbHSL.Size = new System.Drawing.Size(237, 21);
			this.rbHSL.TabIndex = 19;
			this.rbHSL.Text = "HSL (Hue, Saturation, Lightness) Values";
			this.rbHSL.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
			// 
			// pnlHSL
			// 
			this.pnlHSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHSL.Controls.Add(this.lblPer2);
			this.pnlHSL.Controls.Add(this.lblPer1);
			this.pnlHSL.Controls.Add(this.lblLit);
			this.pnlHSL.Controls.Add(this.lblSat);
			this.pnlHSL.Controls.Add(this.lblHue);
			this.pnlHSL.Controls.Add(this.txtLit);
			this.pnlHSL.Controls.Add(this.txtSat);
			this.pnlHSL.Controls.Add(this.tbLit);
			this.pnlHSL.Controls.Add(this.tbSat);
			this.pnlHSL.Controls.Add(this.txtHue);
			this.pnlHSL.Controls.Add(this.tbHue);
			this.pnlHSL.Location = new System.Drawing.Point(20, 249);
			this.pnlHSL.Name = "pnlHSL";
			this.pnlHSL.Size = new System.Drawing.Size(280, 137);
			this.pnlHSL.TabIndex = 20;
			// 
			// lblPer2
			// 
			this.lblPer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPer2.Location = new System.Drawing.Point(256, 92);
			this.lblPer2.Name = "lblPer2";
			this.lblPer2.Size = new System.Drawing.Size(16, 20);
			this.lblPer2.TabIndex = 10;
			this.lblPer2.Text = "%";
			this.lblPer2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPer1
			// 
			this.lblPer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPer1.Location = new System.Drawing.Point(256, 51);
			this.lblPer1.Name = "lblPer1";
			this.lblPer1.Size = new System.Drawing.Size(16, 20);
			this.lblPer1.TabIndex = 9;
			this.lblPer1.Text = "%";
			this.lblPer1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLit
			// 
			this.lblLit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblLit.Location = new System.Drawing.Point(-1, 92);
			this.lblLit.Name = "lblLit";
			this.lblLit.Size = new System.Drawing.Size(23, 21);
			this.lblLit.TabIndex = 8;
			this.lblLit.Text = "L";
			this.lblLit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSat
			// 
			this.lblSat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblSat.Location = new System.Drawing.Point(-1, 51);
			this.lblSat.Name = "lblSat";
			this.lblSat.Size = new System.Drawing.Size(23, 21);
			this.lblSat.TabIndex = 7;
			this.lblSat.Text = "S";
			this.lblSat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHue
			// 
			this.lblHue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblHue.Location = new System.Drawing.Point(-1, 12);
			this.lblHue.Name = "lblHue";
			this.lblHue.Size = new System.Drawing.Size(23, 21);
			this.lblHue.TabIndex = 6;
			this.lblHue.Text = "H";
			this.lblHue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLit
			// 
			this.txtLit.BackColor = System.Drawing.Color.White;
			this.txtLit.Enabled = false;
			this.txtLit.Location = new System.Drawing.Point(225, 92);
			this.txtLit.MaxLength = 3;
			this.txtLit.Name = "txtLit";
			this.txtLit.Size = new System.Drawing.Size(30, 20);
			this.txtLit.TabIndex = 6;
			this.txtLit.Text = "";
			this.txtLit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtLit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHsl_KeyDown);
			this.txtLit.Leave += new System.EventHandler(this.txtHsl_Leave);
			// 
			// txtSat
			// 
			this.txtSat.BackColor = System.Drawing.Color.White;
			this.txtSat.Enabled = false;
			this.txtSat.Location = new System.Drawing.Point(225, 51);
			this.txtSat.MaxLength = 3;
			this.txtSat.Name = "txtSat";
			this.txtSat.Size = new System.Drawing.Size(30, 20);
			this.txtSat.TabIndex = 5;
			this.txtSat.Text = "";
			this.txtSat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHsl_KeyDown);
			this.txtSat.Leave += new System.EventHandler(this.txtHsl_Leave);
			// 
			// tbLit
			// 
			this.tbLit.Enabled = false;
			this.tbLit.Location = new System.Drawing.Point(17, 90);
			this.tbLit.Maximum = 100;
			this.tbLit.Name = "tbLit";
			this.tbLit.Size = new System.Drawing.Size(210, 45);
			this.tbLit.TabIndex = 3;
			this.tbLit.TickFrequency = 5;
			this.tbLit.Scroll += new System.EventHandler(this.TrackBarHandler);
			// 
			// tbSat
			// 
			this.tbSat.Enabled = false;
			this.tbSat.LargeChange = 10;
			this.tbSat.Location = new System.Drawing.Point(17, 49);
			this.tbSat.Maximum = 100;
			this.tbSat.Name = "tbSat";
			this.tbSat.Size = new System.Drawing.Size(210, 45);
			this.tbSat.TabIndex = 2;
			this.tbSat.TickFrequency = 5;
			this.tbSat.Scroll += new System.EventHandler(this.TrackBarHandler);
			// 
			// txtHue
			// 
			this.txtHue.BackColor = System.Drawing.Color.White;
			this.txtHue.Enabled = false;
			this.txtHue.Location = new System.Drawing.Point(225, 12);
			this.txtHue.MaxLength = 3;
			this.txtHue.Name = "txtHue";
			this.txtHue.Size = new System.Drawing.Size(30, 20);
			this.txtHue.TabIndex = 4;
			this.txtHue.Text = "";
			this.txtHue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtHue.WordWrap = false;
			this.txtHue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHsl_KeyDown);
			this.txtHue.Leave += new System.EventHandler(this.txtHsl_Leave);
			// 
			// tbHue
			// 
			this.tbHue.Enabled = false;
			this.tbHue.LargeChange = 15;
			this.tbHue.Location = new System.Drawing.Point(17, 10);
			this.tbHue.Maximum = 360;
			this.tbHue.Name = "tbHue";
			this.tbHue.Size = new System.Drawing.Size(210, 45);
			this.tbHue.TabIndex = 1;
			this.tbHue.TickFrequency = 15;
			this.tbHue.Scroll += new System.EventHandler(this.TrackBarHandler);
			// 
			// lblCopyHslCode
			// 
			this.lblCopyHslCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblCopyHslCode.Image = ((System.Drawing.Image)(res.GetObject("lblCopyHslCode.Image")));
			this.lblCopyHslCode.Location = new System.Drawing.Point(274, 226);
			this.lblCopyHslCode.Name = "lblCopyHslCode";
			this.lblCopyHslCode.Size = new System.Drawing.Size(26, 24);
			this.lblCopyHslCode.TabIndex = 21;
			this.lblCopyHslCode.UseMnemonic = false;
			this.lblCopyHslCode.MouseEnter += new System.EventHandler(this.ChangeBackground);
			this.lblCopyHslCode.MouseLeave += new System.EventHandler(this.ChangeBackground);
			this.lblCopyHslCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CopyCode);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(319, 406);
			this.Controls.Add(this.pnlHSL);
			this.Controls.Add(this.rbHSL);
			this.Controls.Add(this.lblHelp);
			this.Controls.Add(this.lblCopyHexCode);
			this.Controls.Add(this.lblColorChart);
			this.Controls.Add(this.lblDropper);
			this.Controls.Add(this.cbHtmlColors);
			this.Controls.Add(this.cbSystemColors);
			this.Controls.Add(this.rbSystemColors);
			this.Controls.Add(this.rbHtmlColors);
			this.Controls.Add(this.spnBlue);
			this.Controls.Add(this.spnGreen);
			this.Controls.Add(this.spnRed);
			this.Controls.Add(this.pnlColor);
			this.Controls.Add(this.txtHex);
			this.Controls.Add(this.rbHex);
			this.Controls.Add(this.lblBlue);
			this.Controls.Add(this.lblGreen);
			this.Controls.Add(this.lblRed);
			this.Controls.Add(this.rbRGB);
			this.Controls.Add(this.lblCopyHslCode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = " Color Coder II";
			((System.ComponentModel.ISupportInitialize)(this.spnRed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnGreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnBlue)).EndInit();
			this.pnlHSL.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbLit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHue)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Events Handlers

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// STAThread on Main is needed because the clipboard and the color dialog use COM,
			// which requires a single-threaded apartment.
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Event handler for color code radio buttons
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioButtonChanged(object sender, System.EventArgs e)
		{
			// All five radio buttons share this handler, which runs for the button being unchecked
			// as well as the one being checked; both calls give the same result.
			EnableRgbComponents();
		}

		/// <summary>
		/// Event handler for color choosing (RGB) spinners
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SpinnerChanged(object sender, System.EventArgs e)
		{
			// Runs on ValueChanged and on Leave, so leaving a spinner rebuilds the other views
			// even when its value did not change.
			SetColors();
		}

		/// <summary>
		/// Attached and detached with the other handlers but performs no action.
		/// </summary>
		private void SpinnerTextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Select value event handler - highlights numeric spinner value when cursor is placed in spinner field.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectSpinnerValue(object sender, System.EventArgs e)
		{
			((NumericUpDown)sender).Select(0, 3);
		}

		/// <summary>
		/// Hexadecimal color text box event handler - does color conversion as hex code is entered
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtHex_TextChanged(object sender, System.EventArgs e)
		{
			// Shorter text does nothing, so partial codes can be typed; six characters parse
			// immediately and anything longer warns on each further keystroke.
			if(txtHex.Text.Length == 6)
			{
				SetColor(txtHex.Text);
			}
			else if(txtHex.Text.Length > 6)
			{
				GiveHexCodeWarning(txtHex.Text);
			}
		}

		/// <summary>
		/// Reapplies a six-character code on leaving the box; other lengths are left as typed
		/// without a warning.
		/// </summary>
		private void txtHex_Leave(object sender, System.EventArgs e)
		{
			if(txtHex.Text.Length == 6)
			{
				SetColor(txtHex.Text);
			}
		}

		/// <summary>
		/// Copy hex color to clipboard event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CopyCode(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Left click on the hex label re-parses the box through SetColor(string) and copies
			// only if it is valid; the second argument keeps the data on the clipboard after the
			// program exits.
			if(sender.Equals(lblCopyHexCode) && e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
			{
				if(SetColor(txtHex.Text))
				{
					// Copy value to clipboard
					Clipboard.SetDataObject(txtHex.Text, true);
				}
			}
			else if(sender.Equals(lblCopyHexCode) && e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
			{
				// Right click copies the spinner values as text, for example "30, 144, 255".
				Clipboard.SetDataObject(Convert.ToString(spnRed.Value) + ", " + Convert.ToString(spnGreen.Value) + ", " + Convert.ToString(spnBlue.Value));
			}
			else if(sender.Equals(lblCopyHslCode) && e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
			{
				// Copies the HSL text boxes with percent signs, for example "210, 100%, 56%".
				Clipboard.SetDataObject(txtHue.Text + ", " + txtSat.Text + "%, " + txtLit.Text + "%");
			}
		}

		/// <summary>
		/// Color chart event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFindColor_Click(object sender, System.EventArgs e)
		{
			// The dialog opens on the current color and its result is not checked; on Cancel the
			// Color property keeps that starting color, so the current color is simply reapplied.
			ColorDialog ColorDialog = new ColorDialog();
			ColorDialog.ShowHelp = true;
			ColorDialog.Color = pnlColor.BackColor;

			ColorDialog.ShowDialog();
			Color colorSelected = ColorDialog.Color;

			// Checking the RGB radio button fires RadioButtonChanged, which enables the spinners
			// before the new color is written to them.
			rbRGB.Checked = true;
			SetColor(colorSelected);
		}

		/// <summary>
		/// HTML color combo box event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbHtmlColors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is the header row, so selecting it, including the selection made by
			// UpdateColorList, leaves the color unchanged.
			if(((ComboBox)sender).SelectedIndex != 0)
			{
				Color ColorSelected  = ((ColorEntry)cbHtmlColors.SelectedItem).Color;
				// Passing "SYSTEM" resyncs only the system list; the HTML box keeps the entry the
				// user just picked.
				SetColor(ColorSelected.R, ColorSelected.G, ColorSelected.B, "SYSTEM");
			}
		}

		/// <summary>
		/// System colors combo box event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbSystemColors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(((ComboBox)sender).SelectedIndex != 0)
			{
				Color ColorSelected  = ((ColorEntry)cbSystemColors.SelectedItem).Color;
				// Passing "HTML" resyncs only the HTML list so this box keeps its own selection.
				SetColor(ColorSelected.R, ColorSelected.G, ColorSelected.B, "HTML");
			}
		}

		/// <summary>
		/// TrackBar event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TrackBarHandler(object sender, System.EventArgs e)
		{
			// All three trackbars feed the conversion; only the text box of the slider that moved
			// is updated, since the other two already match their sliders.
			SetColor(tbHue.Value, Convert.ToDouble(tbSat.Value), Convert.ToDouble(tbLit.Value));
			// Update field that triggered event
			if(sender.Equals(tbHue))
				txtHue.Text = System.Convert.ToString(tbHue.Value);
			else if(sender.Equals(tbSat))
				txtSat.Text = System.Convert.ToString(tbSat.Value);
			else if(sender.Equals(tbLit))
				txtLit.Text = System.Convert.ToString(tbLit.Value);
		}

		private void txtHsl_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// All three boxes are parsed whichever one was left, so a non-integer in any box
				// raises the FormatException below, reported against the box that raised the
				// event.
				int Hue = System.Convert.ToInt32(txtHue.Text);
				int Sat = Convert.ToInt32(txtSat.Text);
				int Lit = Convert.ToInt32(txtLit.Text);
				// Only the box that was left is range-checked and copied to its trackbar; hue
				// accepts 0 to 360, saturation and lightness 0 to 100.
				bool OkayToUpdate = false;

				// Test to see if text box values are within valid range and, if not, send warning
				if(sender.Equals(txtHue))
				{
					if((Hue >= 0) && (Hue <= 360))
					{
						tbHue.Value = Hue;
						OkayToUpdate = true;
					}
					else
					{
						// Focus goes back to the rejected box with its text selected, so the user
						// can correct it straight away.
						MessageBox.Show(this, "You must enter an integer between 0 and 360. You entered: " + ((TextBox)sender).Text, "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						((TextBox)sender).Focus();
						((TextBox)sender).SelectAll();
						OkayToUpdate = false; // do not update color
					}
				}
				else if(sender.Equals(txtSat))
				{
					if((Sat >= 0) && (Sat <= 100))
					{
						tbSat.Value = Sat;
						OkayToUpdate = true;
					}
					else
					{
						MessageBox.Show(this, "You must enter an integer between 0 and 100. You entered: " + ((TextBox)sender).Text, "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						((TextBox)sender).Focus();
						((TextBox)sender).SelectAll();
						OkayToUpdate = false; // do not update color
					}
				}
				else if(sender.Equals(txtLit))
				{
					if((Lit >= 0) && (Lit <= 100))
					{
						tbLit.Value = Lit;
						OkayToUpdate = true;
					}
					else
					{
						MessageBox.Show(this, "You must enter an integer between 0 and 100. You entered: " + ((TextBox)sender).Text, "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						((TextBox)sender).Focus();
						((TextBox)sender).SelectAll();
						OkayToUpdate = false; // do not update color
					}
				}
				// The color is rebuilt from the text box values, not the trackbars, so the other
				// two boxes apply as typed even if their trackbars were not updated.
				if(OkayToUpdate)
					SetColor(Hue, Convert.ToDouble(Sat), Convert.ToDouble(Lit));

			}
			catch(FormatException)
			{
				MessageBox.Show(this, "You must enter integers only. You entered: " + ((TextBox)sender).Text, "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				((TextBox)sender).Focus();
				((TextBox)sender).SelectAll();
			}
		}

		private void txtHsl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return applies the value without leaving the box; the handler ignores the event
			// arguments, so null is passed.
			if(e.KeyCode.Equals(System.Windows.Forms.Keys.Return))
				txtHsl_Leave(sender, null);
		}

		/// <summary>
		/// Sort HTML color combo box list event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SortList(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right-clicking the HTML combo box offers a switch between name order and hue order.
			// DrawItem is detached while the items are rebuilt and reattached after, followed by
			// Invalidate to repaint.
			if(e.Button.Equals(MouseButtons.Right) && ((ComboBox)sender).Equals(cbHtmlColors))
			{
				// Disable control drawing
				cbHtmlColors.DrawItem -= new DrawItemEventHandler(DrawComboBoxItems);
			
				// Sort list with right click
				if(cbHtmlSortedByAlpha)
				{
					DialogResult retVal = MessageBox.Show(this, "Do you want to sort the HTML colors by hue?", "Sort HTML Color List", MessageBoxButtons.OKCancel);
					if(retVal == DialogResult.OK)
					{
						// UpdateColorList resets the box to the header, cbHtmlSortedByAlpha
						// records the new order, the tooltip is updated, and SetHtmlColorList
						// reselects the current color at its new index; that selection raises
						// SelectedIndexChanged, which reapplies the same color.
						HtmlColorsList = new HtmlColorList(true).GetColorVersion();
						UpdateColorList(cbHtmlColors, HtmlColorsList);
						cbHtmlSortedByAlpha = false;
						cbHtmlColors.Refresh();
						toolTip.SetToolTip(cbHtmlColors, "Sorted by hue. Right \nclick to change.");
						SetHtmlColorList(pnlColor.BackColor);
					}
				}
				else
				{
					DialogResult retVal = MessageBox.Show(this, "Do you want to sort the HTML colors by name?", "Sort HTML Color List", MessageBoxButtons.OKCancel);
					if(retVal == DialogResult.OK)
					{
						HtmlColorsList = new HtmlColorList().GetColorVersion();
						UpdateColorList(cbHtmlColors, HtmlColorsList);
						cbHtmlSortedByAlpha = true;
						cbHtmlColors.Refresh();
						toolTip.SetToolTip(cbHtmlColors, "Sorted by name. Right \nclick to change.");
						SetHtmlColorList(pnlColor.BackColor);
					}
				}
				
				// Reconnect control drawing
				cbHtmlColors.DrawItem += new DrawItemEventHandler(DrawComboBoxItems);
				cbHtmlColors.Invalidate();
			}
		}

		private void DropperButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A left press arms the dropper and shows the dropper cursor. The label keeps
			// receiving MouseMove and MouseUp during the drag, which drives the preview and the
			// final pick.
			if(e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
			{
				UsingDropper = true; 
				Cursor.Current = DropperCursor;
			}
			else if(e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
			{
				// Right click opens the dropper size dialog, passing this form and the current
				// size.
				DropperDialog DropperDialog = new DropperDialog(this, this.DropperSize.Width);
				DropperDialog.ShowDialog(this);
			}
		}

		private void DropperButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(UsingDropper)
			{
				// The zoomed preview image is disposed and cleared so the panel shows the picked
				// color as its BackColor.
				if(pnlColor.BackgroundImage != null)
					pnlColor.BackgroundImage.Dispose();
				pnlColor.BackgroundImage = null;
				Point MousePosition = Cursor.Position;
				Point TopLeft = new Point(MousePosition.X - DropperCursorOffset, Cursor.Position.Y + DropperCursorOffset);
				Cursor.Current = Cursors.Default;

				UsingDropper = false; 
				// Captures a DropperSize square whose right edge is the shifted sample point,
				// matching the rectangle outlined in the preview; ColorUtility.AverageColors
				// reduces it to a single color and the bitmap is disposed straight after.
				Bitmap UnmagnifiedBitmap = ScreenCapture.CaptureScreen(TopLeft.X - DropperSize.Width, TopLeft.Y, DropperSize);
				Color colorSelected = ColorUtility.AverageColors(UnmagnifiedBitmap);
				UnmagnifiedBitmap.Dispose();
				SetColor(colorSelected);
			}
		}
	
		/// <summary>
		/// Function for capturing screen information with dropper
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CaptureScreenInfo(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(UsingDropper)
			{
				Point MousePosition = Cursor.Position;
				// Origin is the cursor position shifted 7 pixels left and down, the same sample
				// point MouseUp uses.
				Point UpperLeft = new Point(MousePosition.X - DropperCursorOffset- DropperSize.Width, Cursor.Position.Y + DropperCursorOffset);
				Size PanelSize = new Size(pnlColor.Width, pnlColor.Height);
				Point Origin = new Point(UpperLeft.X + DropperSize.Width, UpperLeft.Y);

				// Define dimensions for zoomed image area
				int SampleX = (int)Math.Floor(PanelSize.Width/2.0/ZoomFactor);
				int SampleY = (int)Math.Floor(PanelSize.Height/2.0/ZoomFactor);

				Point NewUpperLeft = new Point(Origin.X - SampleX, Origin.Y - SampleY);
				Size NewSampleSize = new Size(2 * SampleX, 2 * SampleY);

				// Capture and zoom image
				Bitmap ZoomedBitmap = ScreenCapture.CaptureScreen(NewUpperLeft.X, NewUpperLeft.Y, NewSampleSize, PanelSize);
				Point Center = new Point(pnlColor.Width/2, pnlColor.Height/2);
				Graphics G = Graphics.FromImage(ZoomedBitmap);
				Pen pen = new Pen(System.Drawing.Color.Red, 1);
				Pen pen2 = new Pen(System.Drawing.Color.Blue, 1);

				int Distance = 10;
				// With a 1 pixel dropper and a centre of (65, 55), the outline is 8 by 8 at (57,
				// 55): one screen pixel scaled by the zoom factor, left of and below the
				// crosshair, matching the area MouseUp samples.
				SampleArea = new Rectangle(Center.X - ZoomFactor * DropperSize.Width, Center.Y, ZoomFactor * DropperSize.Width, ZoomFactor * DropperSize.Height);
				G.DrawRectangle(pen2, SampleArea);
				G.DrawLine(pen, Center.X, Center.Y - Distance, Center.X, Center.Y + Distance);
				G.DrawLine(pen, Center.X - Distance, Center.Y, Center.X + Distance, Center.Y);
				G.Dispose();
				pen.Dispose();
				pen2.Dispose();
				// The previous preview is disposed before it is replaced, since a new bitmap is
				// created on every mouse move.
				if(pnlColor.BackgroundImage != null)
					pnlColor.BackgroundImage.Dispose();
				pnlColor.BackgroundImage = ZoomedBitmap;
			}
		}
	
		private void ChangeBackground(object sender, System.EventArgs e)
		{
			// MouseEnter and MouseLeave share this handler, which highlights the label while the
			// pointer is over it. A BorderStyle change can raise the two events again, so the
			// pointer decides, not the current back colour.
			if(((Label)sender).ClientRectangle.Contains(((Label)sender).PointToClient(Cursor.Position)))
			{
				((Label)sender).BackColor = LabelRolloverColor;
				((Label)sender).BorderStyle = BorderStyle.FixedSingle;
			}
			else
			{
				((Label)sender).BackColor = System.Drawing.SystemColors.Control;
				((Label)sender).BorderStyle = BorderStyle.None;
			}
		}

		private void lblHelp_Click(object sender, System.EventArgs e)
		{
			// Relative paths resolve against the current working directory, and the Help subfolder
			// is tried first. OpenHelpFile opens the file in its viewer.
			if (System.IO.File.Exists("Help/ColorCoderHelp.chm"))
			{
				// A help file in the Help subfolder takes priority over one beside the working
				// directory.
				OpenHelpFile("Help/ColorCoderHelp.chm");
			}
			else if (System.IO.File.Exists(HelpFileName))
			{
				OpenHelpFile(HelpFileName);
			}
			else
			{
				MessageBox.Show(this, "Cannot find help file (ColorCoderHelp.chm)", "Cannot Find File", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The path is wrapped in quotes so a path with spaces reaches xdg-open as one argument.
		/// </summary>
		private static void OpenHelpFile(string file)
		{
			// On Unix xdg-open starts the desktop's CHM viewer; elsewhere Process.Start opens the
			// file with its associated viewer.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", "\"" + file + "\"");
			else
				System.Diagnostics.Process.Start(file);
		}

		/// <summary>
		/// Owner-draw handler for both color combo boxes, run once per visible item. Index 0 is
		/// drawn as plain header text; other rows get a color swatch of SAMPLE_BOX size and the
		/// entry name, and disabled boxes draw their text in the system gray.
		/// </summary>
		private void DrawComboBoxItems(System.Object obj, System.Windows.Forms.DrawItemEventArgs e)
		{
			ComboBox cbx = (ComboBox)obj;
			System.Drawing.Graphics g = e.Graphics;
			System.Drawing.Rectangle DrawRectangle = e.Bounds;
			
			int PAD_FROM_LEFT = 5;
			int PAD_FROM_TOP = 3;

			// Set color based on color name selected in first two constructors
			ColorEntry colorObj = (ColorEntry)cbx.Items[e.Index];
			System.Drawing.Brush b0 = new System.Drawing.SolidBrush(colorObj.Color);
			System.Drawing.Brush b1 = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlText);
			System.Drawing.Brush b2 = new System.Drawing.SolidBrush(System.Drawing.SystemColors.GrayText);
			System.Drawing.Brush b3 = new System.Drawing.SolidBrush(LabelRolloverColor);
			System.Drawing.Font font = new Font(FontFamily.GenericSansSerif,8.5f);

			// Repaint combox box items
			if(cbx.Enabled)
			{
				// Header label
				if(e.Index==0)
				{
					g.DrawString(colorObj.ColorName, font, b1,PAD_FROM_LEFT - 2,DrawRectangle.Top+PAD_FROM_TOP -1, StringFormat.GenericDefault);
				}
				else
				{
					// Repaint selected item
					if((e.State & DrawItemState.ComboBoxEdit) > 0)
					{
						g.FillRectangle(System.Drawing.Brushes.White, DrawRectangle);
						g.DrawRectangle(System.Drawing.Pens.White, DrawRectangle);
					}
					// Repaint highlighted item
					else if((e.State & DrawItemState.Selected) > 0)
					{
						g.FillRectangle(b3, DrawRectangle);
						g.DrawRectangle(System.Drawing.Pens.Black, DrawRectangle);
					}
					// Repaint everything else
					else
					{
						g.FillRectangle(System.Drawing.Brushes.White, DrawRectangle);
						g.DrawRectangle(System.Drawing.Pens.White, DrawRectangle);
					}

					// Draw normal color box
					g.FillRectangle(b0, PAD_FROM_LEFT, DrawRectangle.Top+PAD_FROM_TOP, SAMPLE_BOX.Width, SAMPLE_BOX.Height);
					g.DrawRectangle(System.Drawing.Pens.Black, PAD_FROM_LEFT, DrawRectangle.Top+PAD_FROM_TOP, SAMPLE_BOX.Width, SAMPLE_BOX.Height);
					g.DrawString(colorObj.ColorName, font, b1,PAD_FROM_LEFT + SAMPLE_BOX.Width + 3,DrawRectangle.Top+PAD_FROM_TOP - 1, StringFormat.GenericDefault);
				}
			}
			// Repaint combox box items
			else
			{
				// Header label
				if(e.Index==0)
				{
					g.DrawString(colorObj.ColorName, font, b2,PAD_FROM_LEFT - 2,DrawRectangle.Top + 1, StringFormat.GenericDefault);
				}
				else
				{
					// Draw disabled actual color
					g.FillRectangle(b0, PAD_FROM_LEFT, DrawRectangle.Top+PAD_FROM_TOP, SAMPLE_BOX.Width, SAMPLE_BOX.Height);
					g.DrawRectangle(System.Drawing.Pens.Black, PAD_FROM_LEFT, DrawRectangle.Top+PAD_FROM_TOP, SAMPLE_BOX.Width, SAMPLE_BOX.Height);
					g.DrawString(colorObj.ColorName, font, b2,PAD_FROM_LEFT + SAMPLE_BOX.Width + 3,DrawRectangle.Top+PAD_FROM_TOP - 1, StringFormat.GenericDefault);
				}
			}
			// The font and brushes are created for each item and released here, since this runs on
			// every repaint.
			font.Dispose();
			b0.Dispose(); b1.Dispose(); b2.Dispose(); b3.Dispose();
		}
		#endregion

		/// <summary>
		/// Method for changing size of dropper; called by form opened from Settings menu item.
		/// </summary>
		/// <param name="width"></param>
		internal void SetDropperSize(int width)
		{
			// Both sides take the same width; the tooltip text is rebuilt so it reports the new
			// size, with "pixel" for a width of 1.
			DropperSize = new System.Drawing.Size(width ,width) ;
			toolTip.SetToolTip(lblDropper, "Use dropper to pick up any color on screen. \nCurrent size: " + DropperSize.Width + ((DropperSize.Width>1) ? " pixels" : " pixel") + ".  Zoom factor = " + ZoomFactor + ".\nRight click to change.");
		}

		private void UpdateColorList(ComboBox cbx, ArrayList list)
		{
			// Expects the list to start with the header entry; with an empty list, the Items[0]
			// lookup below throws ArgumentOutOfRangeException.
			cbx.Items.Clear();
			cbx.BeginUpdate();
			foreach(ColorEntry Entry in list)
			{
				cbx.Items.Add(Entry);
			}
			cbx.SelectedItem = cbx.Items[0];
			cbx.EndUpdate();
		}

		private void CreateToolTips()
		{
			// Create the ToolTip and associate with the Form container.
			toolTip = new ToolTip();

			// Set up the delays for the ToolTip.
			toolTip.AutoPopDelay = 7000;
			// Delays are in milliseconds: tips appear after half a second and close after seven.
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 500;
			// Display the ToolTip text only while the form is active.
			toolTip.ShowAlways = false;

			// Set up the ToolTip text for the labels and combo box.
			toolTip.SetToolTip(lblCopyHexCode, "Copy hex color code to clipboard. \n(Right click to copy RGB values.)");
			toolTip.SetToolTip(lblCopyHslCode, "Copy HSL values to clipboard.");
			toolTip.SetToolTip(lblDropper, "Use dropper to pick up any color on screen. \nCurrent size: " + DropperSize.Width + ((DropperSize.Width>1) ? " pixels" : " pixel") + ".  Zoom factor = " + ZoomFactor + ".\nRight click to change.");
			toolTip.SetToolTip(lblColorChart, "Open Windows color \nchart.");
			toolTip.SetToolTip(lblHelp, "Help and Information");
			// Matches the initial name order; SortList replaces this text whenever the order
			// changes.
			toolTip.SetToolTip(cbHtmlColors, "Sorted by name. Right \nclick to change.");
		}

		private void GiveHexCodeWarning(string HexEntered)
		{
			string FirstPart = "";
			string Invalid = "";
			// For codes longer than six characters the message says so; otherwise it lists the
			// characters that sort after "F" in a culture-sensitive comparison, so "1G2H34"
			// reports "GH".
			if(HexEntered.Length > 6)
			{
				FirstPart = " The code you entered is too long.";
			}
			else
			{
				foreach(char c in HexEntered)
				{
					if(c.ToString().CompareTo("F") > 0)
						Invalid = Invalid + c.ToString();
				}
				FirstPart = " The code you entered contains \"" + Invalid + ".\"";
			}

			MessageBox.Show(this, "The hex color code you entered (" + HexEntered + ") is not valid.  It must be six characters in length \n and consist only of digits from 0-9 and/or letters from A-F." + FirstPart, "Hexadecimal Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Selecting the text lets the user overwrite the rejected code directly.
			txtHex.SelectAll();
		}
	}
}
