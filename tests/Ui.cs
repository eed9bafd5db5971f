using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Finds a form's controls by name and drives a control as a user would.</summary>
	static class Ui
	{
		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>A dialog's own control, found by its text.</summary>
		public static T Labelled<T>(Form dialog, string text) where T : Control
		{
			return dialog.Controls.OfType<T>().First(c => c.Text == text);
		}

		/// <summary>Does what a user would do in the next dialog that opens over this form.</summary>
		public static void Answer(Form owner, Action<Form> answer)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form dialog in Application.OpenForms)
					if (dialog != owner)
					{
						timer.Dispose();
						answer(dialog);
						return;
					}
			};
			timer.Start();
		}

		static void Raise(Control control, string handler, EventArgs e)
		{
			typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		/// <summary>A left press at (x, y), as its own click or the second of a double-click.</summary>
		public static void Press(Control control, int x, int y, int clicks = 1)
		{
			Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0));
		}

		/// <summary>The release: Windows Forms raises Click before MouseUp.</summary>
		public static void Release(Control control, int x, int y)
		{
			Raise(control, "OnClick", EventArgs.Empty);
			Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		public static void Click(Control control, int x, int y)
		{
			Press(control, x, y);
			Release(control, x, y);
		}

		public static void DoubleClick(Control control, int x, int y)
		{
			Click(control, x, y);
			Press(control, x, y, 2);
			Release(control, x, y);
		}

		public static void Drag(Control control, int x1, int y1, int x2, int y2)
		{
			Press(control, x1, y1);
			Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
			Release(control, x2, y2);
		}
	}
}
