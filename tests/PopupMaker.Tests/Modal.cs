using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PopupMaker.Tests
{
	/// <summary>
	/// Runs a call that opens modal forms (message boxes, dialogs) and hands each one, once, to
	/// answer, which reads it and closes it. Also reads the forms' private fields.
	/// </summary>
	static class Modal
	{
		public static void While(Action action, Action<Form> answer)
		{
			var handled = new HashSet<Form>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f.Modal && f.Visible && handled.Add(f))
						answer(f);
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
		}

		/// <summary>
		/// Answers every message box with reply and returns "caption|message" for each. A file
		/// dialog takes the FileName set on it beforehand through its Open or Save button.
		/// </summary>
		public static List<string> Boxes(Action action, DialogResult reply = DialogResult.OK)
		{
			var seen = new List<string>();
			While(action, f =>
			{
				if (Text(f) == null)
					Accept(f);
				else
				{
					seen.Add(f.Text + "|" + Text(f));
					f.DialogResult = reply;
				}
			});
			return seen;
		}

		static bool Accept(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is Button b && (b.Text.Contains("Open") || b.Text.Contains("Save")))
				{
					b.PerformClick();
					return true;
				}
				if (Accept(c))
					return true;
			}
			return false;
		}

		public static string Text(Form box) =>
			(string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);

		public static T Get<T>(object o, string name) =>
			(T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}
}
