/*
 * Exercises the program end to end through a shown main window, one job per test. Each test starts
 * a window with Ui.Start, finds controls by name, and changes them or raises their events through
 * the Ui helpers. It then asserts on the colour panel's BackColor, the hex box, the two lists and
 * the tooltips. Modal windows are answered from a timer inside Ui.Modal, which returns the title
 * that the asserts check. Some tests move the real pointer or read the screen, so they need a
 * visible display and a Ui.Settle between a change and the check that depends on it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ColorCoder.Tests
{
	/// <summary>
	/// One test a job of the program, each through the main window as Main creates it.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void StartShowsDesktopColourWithBothListsFilledAndDrawn()
		{
			// The window is expected to start on the Desktop system colour, with each list holding
			// exactly as many entries as its list class, header included.
			using(MainForm form = Ui.Start())
			{
				ComboBox html = Ui.Get<ComboBox>(form, "cbHtmlColors");
				ComboBox system = Ui.Get<ComboBox>(form, "cbSystemColors");
				Assert.Equal(SystemColors.Desktop.ToArgb(), Ui.Argb(Ui.Get<Panel>(form, "pnlColor")));
				Assert.Equal(new HtmlColorList().Count, html.Items.Count);
				Assert.Equal(new SystemColorList().Count, system.Items.Count);
				Assert.Equal("Desktop", Ui.Selected(system));

				using(Bitmap row = new Bitmap(130, 16))
				using(Graphics g = Graphics.FromImage(row))
				{
					// Draws the Red entry into a 130 by 16 bitmap through the combo box's draw
					// handler; the pixel at 10, 8, near the row's left end, is expected to be that
					// entry's colour swatch.
					DrawItemEventArgs item = new DrawItemEventArgs(g, html.Font, new Rectangle(0, 0, 130, 16), Ui.IndexOf(html, "Red"), DrawItemState.None);
					Ui.Call(form, "DrawComboBoxItems", html, item);
					Assert.Equal(Color.Red.ToArgb(), row.GetPixel(10, 8).ToArgb());
				}
			}
		}

		[Fact]
		public void RgbSpinnersSetTheColourAndTheRestFollows()
		{
			using(MainForm form = Ui.Start())
			{
				// 255, 0, 0 should give hex FF0000 and the HTML entry Red, and in HSL a hue of 0,
				// saturation 100 and lightness (255 + 0) / 2 / 255 = 50%.
				Ui.SetRgb(form, 255, 0, 0);

				Assert.Equal("FF0000", Ui.Get<TextBox>(form, "txtHex").Text);
				Assert.Equal(Color.Red.ToArgb(), Ui.Argb(Ui.Get<Panel>(form, "pnlColor")));
				Assert.Equal("Red", Ui.Selected(Ui.Get<ComboBox>(form, "cbHtmlColors")));
				Assert.Equal(0, Ui.Get<TrackBar>(form, "tbHue").Value);
				Assert.Equal("100", Ui.Get<TextBox>(form, "txtSat").Text);
				Assert.Equal("50", Ui.Get<TextBox>(form, "txtLit").Text);

				// A colour that no list holds selects both lists' header.
				Ui.Get<NumericUpDown>(form, "spnBlue").Value = 1;
				Assert.Equal(0, Ui.Get<ComboBox>(form, "cbHtmlColors").SelectedIndex);
				Assert.Equal(0, Ui.Get<ComboBox>(form, "cbSystemColors").SelectedIndex);
			}
		}

		[Fact]
		public void HexCodeSetsTheColourAndRejectsBadCodes()
		{
			using(MainForm form = Ui.Start())
			{
				TextBox hex = Ui.Get<TextBox>(form, "txtHex");
				Panel color = Ui.Get<Panel>(form, "pnlColor");
				// Hex mode is selected first, and the hex box is expected to be enabled in it.
				Ui.Get<RadioButton>(form, "rbHex").Checked = true;
				Assert.True(hex.Enabled);

				// Lower-case input is accepted and rewritten in upper case; the middle pair 90 hex
				// is the green spinner's 144.
				hex.Text = "1e90ff";
				Assert.Equal(Color.DodgerBlue.ToArgb(), Ui.Argb(color));
				Assert.Equal("1E90FF", hex.Text);
				Assert.Equal(144m, Ui.Get<NumericUpDown>(form, "spnGreen").Value);
				Assert.Equal("DodgerBlue", Ui.Selected(Ui.Get<ComboBox>(form, "cbHtmlColors")));

				// A non-hex digit and a seventh digit each bring up the error box, and the colour
				// is checked only after both boxes are closed, so neither entry may have changed
				// it.
				Assert.Equal("Hexadecimal Input Error", Ui.Modal(delegate { hex.Text = "1E90FG"; }, d => Ui.Click(d, "OK")));
				Assert.Equal("Hexadecimal Input Error", Ui.Modal(delegate { hex.Text = "1E90FF0"; }, d => Ui.Click(d, "OK")));
				Assert.Equal(Color.DodgerBlue.ToArgb(), Ui.Argb(color));
			}
		}

		[Fact]
		public void HtmlColourPickSetsTheColourAndTheListSortsByHueAndBack()
		{
			using(MainForm form = Ui.Start())
			{
				ComboBox html = Ui.Get<ComboBox>(form, "cbHtmlColors");
				Ui.Get<RadioButton>(form, "rbHtmlColors").Checked = true;
				// Teal's hex 008080 also shows that leading zeros are kept.
				html.SelectedIndex = Ui.IndexOf(html, "Teal");
				Assert.Equal(Color.Teal.ToArgb(), Ui.Argb(Ui.Get<Panel>(form, "pnlColor")));
				Assert.Equal("008080", Ui.Get<TextBox>(form, "txtHex").Text);

				MouseEventArgs right = Ui.Mouse(MouseButtons.Right);
				// A right-button press on the list opens the sort dialog; after OK the entries
				// must match HtmlColorList(true) one for one, the Teal selection must survive the
				// reordering, and the tooltip must report the hue order.
				Assert.Equal("Sort HTML Color List", Ui.Modal(() => Ui.Raise(html, "MouseDown", right), d => Ui.Click(d, "OK")));
				HtmlColorList byHue = new HtmlColorList(true);
				for(int i = 0; i < byHue.Count; i++)
					Assert.Equal(byHue[i], ((ColorEntry)html.Items[i]).ColorName);
				Assert.Equal("Teal", Ui.Selected(html));
				Assert.Contains("Sorted by hue", Ui.ToolTipOf(form, html));

				// A second right-click switches back to name order, where AliceBlue is the first
				// entry after the header at index 0.
				Ui.Modal(() => Ui.Raise(html, "MouseDown", right), d => Ui.Click(d, "OK"));
				Assert.Equal("AliceBlue", ((ColorEntry)html.Items[1]).ColorName);
				Assert.Equal("Teal", Ui.Selected(html));
			}
		}

		[Fact]
		public void SystemColourPickSetsTheColour()
		{
			using(MainForm form = Ui.Start())
			{
				ComboBox system = Ui.Get<ComboBox>(form, "cbSystemColors");
				Ui.Get<RadioButton>(form, "rbSystemColors").Checked = true;
				// System colours depend on the desktop theme, so the expected panel colour and hex
				// are read from SystemColors.Highlight instead of being fixed.
				system.SelectedIndex = Ui.IndexOf(system, "Highlight");
				Color highlight = SystemColors.Highlight;
				Assert.Equal(highlight.ToArgb(), Ui.Argb(Ui.Get<Panel>(form, "pnlColor")));
				Assert.Equal(ColorUtility.ConvertToHexColor(highlight.R, highlight.G, highlight.B), Ui.Get<TextBox>(form, "txtHex").Text);
			}
		}

		[Fact]
		public void HslSlidersAndBoxesSetTheColourAndBadEntriesAreRefused()
		{
			using(MainForm form = Ui.Start())
			{
				Panel color = Ui.Get<Panel>(form, "pnlColor");
				TrackBar hue = Ui.Get<TrackBar>(form, "tbHue");
				TextBox txtHue = Ui.Get<TextBox>(form, "txtHue");
				TextBox txtSat = Ui.Get<TextBox>(form, "txtSat");
				TextBox txtLit = Ui.Get<TextBox>(form, "txtLit");
				Ui.Get<RadioButton>(form, "rbHSL").Checked = true;

				string[] sliders = { "tbHue", "tbSat", "tbLit" };
				int[] values = { 240, 100, 50 };
				// Each slider is set and then given a Scroll event, because setting Value from
				// code raises ValueChanged but not Scroll; hue 240 with saturation 100 and
				// lightness 50 is 0, 0, 255.
				for(int i = 0; i < 3; i++)
				{
					TrackBar slider = Ui.Get<TrackBar>(form, sliders[i]);
					slider.Value = values[i];
					Ui.Raise(slider, "Scroll", EventArgs.Empty);
				}
				Assert.Equal(Color.Blue.ToArgb(), Ui.Argb(color));
				Assert.Equal("240", txtHue.Text);

				// A typed hue is committed by Return: 120 at the same saturation and lightness is
				// 0, 255, 0, which is Color.Lime, and the hue slider follows the box.
				txtHue.Text = "120";
				Ui.Raise(txtHue, "KeyDown", new KeyEventArgs(Keys.Return));
				Assert.Equal(Color.Lime.ToArgb(), Ui.Argb(color));
				Assert.Equal(120, hue.Value);

				// Lightness is committed on leaving the box: 25 halves the green channel to 255 x
				// 0.5 = 127.5, which the test expects as Color.Green's 128.
				txtLit.Text = "25";
				Ui.Raise(txtLit, "Leave", EventArgs.Empty);
				Assert.Equal(Color.Green.ToArgb(), Ui.Argb(color));

				// A non-numeric entry and a saturation above 100 are each refused with a message
				// box, and the colour stays green.
				Assert.Equal("Data Entry Error", Ui.Modal(delegate { txtSat.Text = "1x"; Ui.Raise(txtSat, "Leave", EventArgs.Empty); }, d => Ui.Click(d, "OK")));
				Assert.Equal("Data Entry Error", Ui.Modal(delegate { txtSat.Text = "101"; Ui.Raise(txtSat, "Leave", EventArgs.Empty); }, d => Ui.Click(d, "OK")));
				Assert.Equal(Color.Green.ToArgb(), Ui.Argb(color));
			}
		}

		[Fact]
		public void CopyButtonsPutTheCodesOnTheClipboard()
		{
			using(MainForm form = Ui.Start())
			{
				// 255, 128, 0 has hue 60 x 128 / 255 = 30.1, shown as 30, with saturation 100% and
				// lightness 50%.
				Ui.SetRgb(form, 255, 128, 0);
				Label copyHex = Ui.Get<Label>(form, "lblCopyHexCode");

				// The left button copies the hex code and the right button the decimal channels,
				// each replacing the clipboard text.
				Ui.Raise(copyHex, "MouseDown", Ui.Mouse(MouseButtons.Left));
				Assert.Equal("FF8000", Clipboard.GetText());
				Ui.Raise(copyHex, "MouseDown", Ui.Mouse(MouseButtons.Right));
				Assert.Equal("255, 128, 0", Clipboard.GetText());
				Ui.Raise(Ui.Get<Label>(form, "lblCopyHslCode"), "MouseDown", Ui.Mouse(MouseButtons.Left));
				Assert.Equal("30, 100%, 50%", Clipboard.GetText());
			}
		}

		[Fact]
		public void ColourChartPickBecomesTheColourInRgbMode()
		{
			using(MainForm form = Ui.Start())
			{
				Panel color = Ui.Get<Panel>(form, "pnlColor");
				// Hex mode is chosen first so that the last assert shows the chart pick switching
				// the mode to RGB.
				Ui.Get<RadioButton>(form, "rbHex").Checked = true;
				Color picked = Color.Empty;
				// The dialog's swatches are not public controls, so the answer finds them by type
				// name and reads each colour through reflection; skipping the current colour makes
				// sure the pick is a real change.
				string title = Ui.Modal(() => Ui.Raise(Ui.Get<Label>(form, "lblColorChart"), "Click", EventArgs.Empty), delegate(Form dialog)
				{
					// Clicks the first of the dialog's swatches whose colour differs from the current one.
					Control swatches = null;
					foreach(Control c in dialog.Controls)
						if(c.GetType().Name == "BaseColorControl")
							swatches = c;
					foreach(Control swatch in swatches.Controls)
					{
						Color c = (Color)swatch.GetType().GetProperty("InternalColor").GetValue(swatch, null);
						if(c.ToArgb() == Ui.Argb(color))
							continue;
						picked = c;
						Ui.Raise(swatch, "Click", EventArgs.Empty);
						break;
					}
					Ui.Click(dialog, "OK");
				});
				// A null title would mean that no modal window was seen and the answer never ran.
				Assert.NotNull(title);
				Assert.Equal(picked.ToArgb(), Ui.Argb(color));
				Assert.Equal(ColorUtility.ConvertToHexColor(picked.R, picked.G, picked.B), Ui.Get<TextBox>(form, "txtHex").Text);
				Assert.True(Ui.Get<RadioButton>(form, "rbRGB").Checked);
			}
		}

		[Fact]
		public void DropperReadsTheScreenAndPicksTheColourUnderIt()
		{
			using(MainForm form = Ui.Start())
			using(Form other = new Form())
			{
				Panel color = Ui.Get<Panel>(form, "pnlColor");
				Label dropper = Ui.Get<Label>(form, "lblDropper");

				// A known colour in the colour panel reads back from the screen, at full size and scaled.
				Ui.SetRgb(form, 20, 160, 70);
				// Refresh and Settle let the panel paint the new colour before the screen is read.
				color.Refresh();
				Ui.Settle();
				Point inside = color.PointToScreen(new Point(20, 20));
				// A 5 by 5 area at 20, 20 inside the panel holds one colour, so it averages to
				// itself; so does the 4 by 4 area scaled eightfold to 32 by 32.
				Assert.Equal(Color.FromArgb(20, 160, 70), ColorUtility.AverageColors(ScreenCapture.CaptureScreen(inside.X, inside.Y, new Size(5, 5))));
				Bitmap zoomed = ScreenCapture.CaptureScreen(inside.X, inside.Y, new Size(4, 4), new Size(32, 32));
				Assert.Equal(Color.FromArgb(20, 160, 70), ColorUtility.AverageColors(zoomed));

				// Held down and moved over another window, the dropper previews and then picks that window's colour.
				other.BackColor = Color.FromArgb(200, 30, 90);
				other.StartPosition = FormStartPosition.Manual;
				// The second window is placed 20 pixels right of the main window, level with its
				// top, and the pointer is later moved to its centre at 100, 100.
				other.Bounds = new Rectangle(form.Right + 20, form.Top, 200, 200);
				other.Show();
				Ui.Settle();
				// The mouse events carry position 0, 0, so the preview can match the other window
				// only by reading the real pointer, which is moved between the press and the first
				// move.
				Ui.Raise(dropper, "MouseDown", Ui.Mouse(MouseButtons.Left));
				Cursor.Position = other.PointToScreen(new Point(100, 100));
				Ui.Settle();
				Ui.Raise(dropper, "MouseMove", Ui.Mouse(MouseButtons.Left));
				Assert.Equal(other.BackColor.ToArgb(), ((Bitmap)color.BackgroundImage).GetPixel(5, 5).ToArgb());
				// Each preview is disposed once the next one, or the pick, replaces it.
				Image preview = color.BackgroundImage;
				Ui.Raise(dropper, "MouseMove", Ui.Mouse(MouseButtons.Left));
				// Reading Width from a disposed System.Drawing image throws ArgumentException,
				// which is how these asserts detect the disposal.
				Assert.Throws<ArgumentException>(() => preview.Width);
				preview = color.BackgroundImage;
				Ui.Raise(dropper, "MouseUp", Ui.Mouse(MouseButtons.Left));
				Assert.Throws<ArgumentException>(() => preview.Width);

				// After release the preview is removed and the picked colour 200, 30, 90 becomes
				// the colour, hex C81E5A.
				Assert.Null(color.BackgroundImage);
				Assert.Equal(other.BackColor.ToArgb(), Ui.Argb(color));
				Assert.Equal("C81E5A", Ui.Get<TextBox>(form, "txtHex").Text);
			}
		}

		[Fact]
		public void DropperSizeIsChosenInItsDialog()
		{
			using(MainForm form = Ui.Start())
			{
				Label dropper = Ui.Get<Label>(form, "lblDropper");
				MouseEventArgs right = Ui.Mouse(MouseButtons.Right);
				decimal largest = 0;
				// A right-button press opens the dropper size dialog; the width spinner's maximum
				// is recorded while the dialog is open.
				string title = Ui.Modal(() => Ui.Raise(dropper, "MouseDown", right), delegate(Form dialog)
				{
					NumericUpDown width = Ui.Get<NumericUpDown>(dialog, "spnWidth");
					largest = width.Maximum;
					width.Value = 3;
					Ui.Click(dialog, "OK");
				});
				Assert.Equal("Dropper Size", title);
				// Setting only the width to 3 is expected to give a 3 by 3 dropper and a tooltip
				// naming 3 pixels.
				Assert.Equal(new Size(3, 3), form.DropperSize);
				Assert.Contains("Current size: 3 pixels", Ui.ToolTipOf(form, dropper));
				// 6 x ZoomFactor 8 = 48 fits below the centre of the 110 pixel high panel; 7 x 8 would not.
				Assert.Equal(6m, largest);

				// Cancel must leave the size from the previous OK unchanged.
				Ui.Modal(() => Ui.Raise(dropper, "MouseDown", right), delegate(Form dialog)
				{
					Ui.Get<NumericUpDown>(dialog, "spnWidth").Value = 5;
					Ui.Click(dialog, "Cancel");
				});
				Assert.Equal(new Size(3, 3), form.DropperSize);
			}
		}

		[Fact]
		public void HelpFileIsWhereTheHelpButtonLooksAndItsAbsenceIsReported()
		{
			string start = Directory.GetCurrentDirectory();
			string path = Environment.GetEnvironmentVariable("PATH");
			// A folder without the help file, holding an xdg-open that records its arguments.
			string tools = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string opened = Path.Combine(tools, "opened");
			Directory.CreateDirectory(tools);
			File.WriteAllText(Path.Combine(tools, "xdg-open"), "#!/bin/sh\necho \"$@\" > \"$0.tmp\" && mv \"$0.tmp\" " + opened + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(tools, "xdg-open")).WaitForExit();
			// Prepending the folder to PATH makes this script the first xdg-open found, so the
			// help launch runs it instead of a viewer.
			Environment.SetEnvironmentVariable("PATH", tools + ":" + path);
			try
			{
				// The start command runs the program from its own folder.
				Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(MainForm).Assembly.Location));
				// The help file must be present under Help in the program's folder and must begin
				// with the four bytes checked here.
				byte[] chm = File.ReadAllBytes("Help/ColorCoderHelp.chm");
				Assert.Equal("ITSF", Encoding.ASCII.GetString(chm, 0, 4));
				using(MainForm form = Ui.Start())
				{
					Ui.Raise(Ui.Get<Label>(form, "lblHelp"), "Click", EventArgs.Empty);
					// The script runs as a separate process, so the test polls up to 50 times,
					// each Settle waiting about 200 ms, for the recorded arguments.
					for(int i = 0; i < 50 && !File.Exists(opened); i++)
						Ui.Settle();
					// The program passes a relative path, so whether it finds the file depends on
					// the current directory, and the main window is expected to stay open.
					Assert.Equal("Help/ColorCoderHelp.chm\n", File.ReadAllText(opened));
					Assert.True(form.Visible);
				}

				// From the temp folder the relative path finds no help file, which is expected to
				// be reported in a modal box.
				Directory.SetCurrentDirectory(tools);
				using(MainForm form = Ui.Start())
				{
					Label help = Ui.Get<Label>(form, "lblHelp");
					Assert.Equal("Cannot Find File", Ui.Modal(() => Ui.Raise(help, "Click", EventArgs.Empty), d => Ui.Click(d, "OK")));
				}
			}
			finally
			{
				// PATH and the current directory are process-wide, so they are restored in every
				// case to keep them from leaking into later tests.
				Environment.SetEnvironmentVariable("PATH", path);
				Directory.SetCurrentDirectory(start);
				Directory.Delete(tools, true);
			}
		}

		[Fact]
		public void ToolButtonHighlightFollowsThePointerAndTheyHaveTooltips()
		{
			using(MainForm form = Ui.Start())
			{
				Label help = Ui.Get<Label>(form, "lblHelp");
				Assert.Equal("Help and Information", Ui.ToolTipOf(form, help));

				// 13, 12 lies inside the Help label and 13, -40 lies above it; the handler is
				// called several times and only the resulting state is checked.
				Cursor.Position = help.PointToScreen(new Point(13, 12));
				Ui.Settle();
				for(int i = 0; i < 3; i++)
					Ui.Call(form, "ChangeBackground", help, EventArgs.Empty);
				Assert.Equal(ColorUtility.VSNetRolloverColor, help.BackColor);
				Assert.Equal(BorderStyle.FixedSingle, help.BorderStyle);

				Cursor.Position = help.PointToScreen(new Point(13, -40));
				Ui.Settle();
				for(int i = 0; i < 3; i++)
					Ui.Call(form, "ChangeBackground", help, EventArgs.Empty);
				// Away from the pointer the label is expected back on the control colour, with no
				// border.
				Assert.Equal(SystemColors.Control, help.BackColor);
				Assert.Equal(BorderStyle.None, help.BorderStyle);
			}
		}

		[Fact]
		public void ColorPanelShowsItsColourAndHighlightsWhileThePointerIsOverIt()
		{
			using(Form host = new Form())
			{
				// The panel is built from a colour name and a number, and is expected to take the
				// colour of that name and show the name in its second child control.
				ColorPanel panel = new ColorPanel("Tomato", 4);
				host.Controls.Add(panel);
				host.Show();
				Ui.Settle();
				Assert.Equal(Color.Tomato.ToArgb(), panel.Color.ToArgb());
				Label name = (Label)panel.Controls[1];
				Assert.Equal("Tomato", name.Text);

				// Over the label, which lies inside the panel, the panel stays highlighted.
				Cursor.Position = panel.PointToScreen(new Point(60, 8));
				Ui.Settle();
				panel.ChangeBackground(name, EventArgs.Empty);
				panel.ChangeBackground(panel, EventArgs.Empty);
				Assert.Equal(ColorUtility.VSNetRolloverColor, panel.BackColor);
				Assert.Equal(ColorUtility.VSNetRolloverColor, name.BackColor);

				// The test expects 60, 60 to fall outside the panel, which then goes back to white
				// with no border.
				Cursor.Position = panel.PointToScreen(new Point(60, 60));
				Ui.Settle();
				panel.ChangeBackground(panel, EventArgs.Empty);
				panel.ChangeBackground(panel, EventArgs.Empty);
				Assert.Equal(Color.White, panel.BackColor);
				Assert.Equal(BorderStyle.None, panel.BorderStyle);
			}
		}
	}
}
