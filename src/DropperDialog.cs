/*
 * Modal dialog that lets the user choose the dropper's sample width, with the upper limit worked
 * out from the owner's colour panel and zoom factor. The constructor builds a label, a spinner and
 * OK and Cancel buttons; OK hands the chosen width back through the owner's SetDropperSize and
 * closes the dialog, while Cancel closes it without calling the owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorCoder
{
	/// <summary>
	/// Modal dialog, opened by a right click on the dropper, that sets the width of the square the
	/// dropper samples.
	/// </summary>
	public class DropperDialog : System.Windows.Forms.Form
	{
		private MainForm owner;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.NumericUpDown spnWidth;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public DropperDialog(MainForm owner, int width)
		{
			this.owner = owner;
			// The preview draws the sample box, ZoomFactor times the width, below and left of the
			// colour panel's centre; the largest width is the one whose box still fits the panel.
			Control pnlColor = owner.Controls["pnlColor"];
			// Integer division truncates: a 200 by 151 panel with ZoomFactor 4 gives Min(100, 151
			// - 75) / 4 = 76 / 4 = 19.
			int MaxWidth = Math.Min(pnlColor.Width / 2, pnlColor.Height - pnlColor.Height / 2) / owner.ZoomFactor;

			this.lblWidth = new System.Windows.Forms.Label();
			this.lblWidth.Location = new System.Drawing.Point(12, 15);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(160, 20);
			this.lblWidth.Text = "Dropper size (1 to " + MaxWidth + " pixels):";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.spnWidth = new System.Windows.Forms.NumericUpDown();
			this.spnWidth.Location = new System.Drawing.Point(175, 15);
			this.spnWidth.Minimum = 1;
			// Minimum and Maximum are set before Value, so Value is checked against this range and
			// not the default one.
			this.spnWidth.Maximum = MaxWidth;
			this.spnWidth.Name = "spnWidth";
			this.spnWidth.Size = new System.Drawing.Size(45, 20);
			// NumericUpDown throws ArgumentOutOfRangeException when width is outside 1 to
			// MaxWidth.
			this.spnWidth.Value = width;

			this.btnOK = new System.Windows.Forms.Button();
			// This DialogResult makes the modal dialog close with OK once btnOK_Click has
			// returned.
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(64, 50);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(145, 50);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(234, 85);
			this.Controls.AddRange(new Control[] { this.lblWidth, this.spnWidth, this.btnOK, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dropper Size";
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The spinner's Value is a decimal.
			owner.SetDropperSize(Convert.ToInt32(spnWidth.Value));
		}
	}
}
