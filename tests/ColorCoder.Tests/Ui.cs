using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One X display and one WinForms message loop: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorCoder.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would: finds controls by name, raises their events
	/// through the controls' own On... methods, and answers modal windows.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>The main window as Main creates it, shown.</summary>
		public static MainForm Start()
		{
			MainForm form = new MainForm();
			form.Show();
			Settle();
			return form;
		}

		public static void Settle()
		{
			for(int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static T Get<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>Turns the Red, Green and Blue spinners to the values, one after another.</summary>
		public static void SetRgb(MainForm form, int red, int green, int blue)
		{
			Get<NumericUpDown>(form, "spnRed").Value = red;
			Get<NumericUpDown>(form, "spnGreen").Value = green;
			Get<NumericUpDown>(form, "spnBlue").Value = blue;
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		public static object Field(object target, string name)
		{
			return target.GetType().GetField(name, Any).GetValue(target);
		}

		/// <summary>Raises the control's event, e.g. "MouseDown", as the control itself does.</summary>
		public static void Raise(Control control, string evt, EventArgs e)
		{
			Call(control, "On" + evt, e);
		}

		public static MouseEventArgs Mouse(MouseButtons button)
		{
			return new MouseEventArgs(button, 1, 0, 0, 0);
		}

		/// <summary>
		/// Runs open, which shows a modal window; answer handles that window and must close it.
		/// Returns the window's title, or null when none was shown.
		/// </summary>
		public static string Modal(Action open, Action<Form> answer)
		{
			string title = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form top = Application.OpenForms[Application.OpenForms.Count - 1];
				if(!top.Modal)
					return;
				timer.Stop();
				title = top.Text;
				answer(top);
			};
			timer.Start();
			try
			{
				open();
			}
			finally
			{
				timer.Dispose();
			}
			return title;
		}

		public static void Click(Control window, string buttonText)
		{
			foreach(Control c in window.Controls)
			{
				if(c is Button && c.Text == buttonText)
				{
					((Button)c).PerformClick();
					return;
				}
			}
			throw new ArgumentException("no button " + buttonText);
		}

		public static int IndexOf(ComboBox list, string colorName)
		{
			for(int i = 0; i < list.Items.Count; i++)
				if(((ColorEntry)list.Items[i]).ColorName == colorName)
					return i;
			return -1;
		}

		public static string Selected(ComboBox list)
		{
			return ((ColorEntry)list.SelectedItem).ColorName;
		}

		public static string ToolTipOf(MainForm form, Control control)
		{
			return ((ToolTip)Field(form, "toolTip")).GetToolTip(control);
		}

		public static int Argb(Control control)
		{
			return control.BackColor.ToArgb();
		}
	}
}
