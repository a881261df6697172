/*
 * Runs the program's entry point to check that Form1 becomes the main form and that closing it
 * ends the run, then checks that Form1's button shows its text under the typed title or a default
 * one.
 */
using System.Windows.Forms;
using popupmaker;
using Xunit;

namespace PopupMaker.Tests
{
	public class Form1Tests
	{
		[Fact]
		public void ApplicationStartsForm1AsMainFormAndEndsWhenItCloses()
		{
			Form shown = null;
			var timer = new Timer { Interval = 50 };
			// Ticks only arrive while Main's message loop runs, so the form is closed from inside
			// that loop.
			timer.Tick += (s, e) =>
			{
				if (Application.OpenForms.Count == 0) return;
				timer.Stop();
				shown = Application.OpenForms[0];
				shown.Close();
			};
			timer.Start();
			// Returns only once the main form has closed.
			popupmaker.My.MyApplication.Main(new string[0]);
			timer.Dispose();
			Assert.IsType<Form1>(shown);
			Assert.Same(shown, popupmaker.My.MyProject.Forms.m_Form1);
		}

		[Fact]
		public void ShowMessageUsesTheTypedTitleOrDefaultTitle()
		{
			var form = new Form1();
			form.Show();
			form.TextBox1.Text = "My title";
			form.TextBox2.Text = "Hello";
			Assert.Equal(new[] { "My title|Hello" }, Modal.Boxes(form.Button1.PerformClick));
			form.TextBox1.Text = "";
			Assert.Equal(new[] { "default title|Hello" }, Modal.Boxes(form.Button1.PerformClick));
			form.Dispose();
		}
	}
}
