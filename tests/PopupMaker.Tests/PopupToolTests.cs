/*
 * Drives the PopupTool window through its private controls, read by reflection, covering start-up,
 * the About box, new, save and load of projects, deleting pages and page creation. Each test gets
 * its own temporary folder and tool, and both are disposed afterwards. Clicks go through
 * Modal.Boxes, so every message box is answered and recorded as caption|message. Controls and
 * Stored turn the window and a PTProject into the same shape, so defaults and save/load round
 * trips compare field by field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace PopupMaker.Tests
{
	public class PopupToolTests : IDisposable
	{
		/// <summary>
		/// The stylesheet and script tags that page creation adds; the expected pages below hold
		/// them in three places: left alone, before &lt;/html&gt;, or at the start.
		/// </summary>
		const string Tags = "<LINK href=\"pt_popupbox.css\" type=\"text/css\" rel=\"stylesheet\"><SCRIPT src=\"pt_popupbox.js\" type=\"text/javascript\" ></SCRIPT>";
		/// <summary>
		/// xUnit builds a new instance for each test, so each test writes into its own fresh
		/// folder.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		readonly PopupTool tool;

		public PopupToolTests()
		{
			Directory.CreateDirectory(dir);
			tool = new PopupTool();
		}

		public void Dispose()
		{
			tool.Dispose();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Reads a private field of the tool by name; a wrong name fails with an exception instead
		/// of giving null.
		/// </summary>
		T Get<T>(string name) => Modal.Get<T>(tool, name);

		/// <summary>Showing the window, as a click needs, scales it to the font.</summary>
		List<string> Click(string button, DialogResult reply = DialogResult.OK)
		{
			tool.Show();
			// Returns caption|message for each box the click opens, in order, each answered with
			// reply.
			return Modal.Boxes(Get<Button>(button).PerformClick, reply);
		}

		string File(string name, string content)
		{
			string path = Path.Combine(dir, name);
			System.IO.File.WriteAllText(path, content);
			return path;
		}

		/// <summary>
		/// Each public field of PTProject that the tool keeps is named after the control that it
		/// stores (clearCB has no control).
		/// </summary>
		static IEnumerable<FieldInfo> Kept => typeof(PTProject).GetFields().Where(f => f.Name != "clearCB");

		/// <summary>
		/// Turns each kept control into a plain value: list items joined with ';', Checked for
		/// check and radio buttons, a numeric box's value as int, a panel's colour as ARGB, else
		/// Text; filesLB holding a.html and b.html gives "a.html;b.html".
		/// </summary>
		Dictionary<string, object> Controls() => Kept.ToDictionary(f => f.Name, f =>
		{
			Control c = Get<Control>(f.Name);
			return c is ListBox l ? string.Join(";", l.Items.Cast<object>()) : c is CheckBox b ? b.Checked
				: c is RadioButton r ? r.Checked : c is NumericUpDown n ? (int)n.Value
				: c is Panel p ? p.BackColor.ToArgb() : (object)c.Text;
		});

		/// <summary>
		/// Gives the same shape from a project: ArrayLists joined with ';', and colour strings in
		/// colorPanel and fields ending in Color parsed as HTML colours to ARGB, so a stored "Red"
		/// equals a panel set to Color.Red.
		/// </summary>
		static Dictionary<string, object> Stored(PTProject project) => Kept.ToDictionary(f => f.Name, f =>
		{
			object v = f.GetValue(project);
			return v is ArrayList a ? string.Join(";", a.ToArray())
				: f.Name == "colorPanel" || f.Name.EndsWith("Color") ? ColorTranslator.FromHtml((string)v).ToArgb() : v;
		});

		/// <summary>
		/// Sets every kept control; the page test finds these values in the output, e.g. yCN 7 in
		/// the cookie frequency, zCN 20 as autohidetimer, nCN 4 in the 4*1000 delay and widthCN 500
		/// as width: 500px.
		/// </summary>
		void Fill(string[] sources, string[] popups)
		{
			Get<ListBox>("filesLB").Items.AddRange(sources);
			Get<ListBox>("popupLB").Items.AddRange(popups);
			Get<RadioButton>("fr3RB").Checked = true;
			Get<NumericUpDown>("xCN").Value = 5;
			Get<NumericUpDown>("yCN").Value = 7;
			Get<NumericUpDown>("zCN").Value = 20;
			Get<NumericUpDown>("nCN").Value = 4;
			Get<NumericUpDown>("widthCN").Value = 500;
			Get<CheckBox>("cacheCB").Checked = true;
			Get<CheckBox>("scrollsCB").Checked = false;
			Get<CheckBox>("autoHideCB").Checked = true;
			Get<CheckBox>("closeCB").Checked = false;
			Get<CheckBox>("showCB").Checked = true;
			// In the stylesheet 0x12, 0x34, 0x56 becomes #123456, (1, 2, 3) becomes #010203, and
			// Color.Red keeps its name.
			Get<Panel>("colorPanel").BackColor = Color.FromArgb(0x12, 0x34, 0x56);
			Get<Panel>("borderColor").BackColor = Color.Red;
			Get<Panel>("titleColor").BackColor = Color.FromArgb(1, 2, 3);
			Get<TextBox>("outDirT").Text = dir;
			Get<TextBox>("titleT").Text = "Hello";
		}

		[Fact]
		public void StartTakesTitleAndCentredBannerFromDataFile()
		{
			PictureBox banner = Get<PictureBox>("bannerP");
			Assert.False(tool.error);
			Assert.Equal("Popup Tool", tool.Text);
			// The 400x50 banner centred in the 460x68 box at (23, 6).
			Assert.Equal(new Rectangle(53, 15, 400, 50), banner.Bounds);
			Assert.Equal("help.html", Get<ToolTip>("toolTip1").GetToolTip(banner));
		}

		[Fact]
		public void StartWithoutDataFileShowsMessageAndSetsError()
		{
			// Moving data.dll away from beside the program makes the next constructor miss it;
			// finally moves it back for the other tests.
			string data = Path.Combine(Path.GetDirectoryName(typeof(PopupTool).Assembly.Location), "data.dll");
			System.IO.File.Move(data, data + ".away");
			try
			{
				PopupTool without = null;
				// The box comes up inside the constructor, so the construction itself runs under
				// Modal.Boxes.
				Assert.Equal(new[] { "|Can not  find  data.dll." }, Modal.Boxes(() => without = new PopupTool()));
				Assert.True(without.error);
			}
			finally { System.IO.File.Move(data + ".away", data); }
		}

		[Fact]
		public void AboutShowsNameDescriptionLinkAndCentredImage()
		{
			PTAbout about = null;
			Rectangle image = Rectangle.Empty;
			// The About form must be read while it is still open, then closed with its OK button
			// so the click can return.
			Modal.While(Get<MenuItem>("menuItem7").PerformClick, f =>
			{
				about = (PTAbout)f;
				image = about.aboutP.Bounds;
				about.button1.PerformClick();
			});
			Assert.Equal("Popup Tool", about.nameL.Text);
			Assert.StartsWith("Turns HTML pages and popup pages into a site", about.descrL.Text);
			Assert.Equal("help.html", about.linkL.Text);
			// The 80x60 image centred in the 100x100 box at (8, 8), then scaled across with the
			// box's font like the OK button, 75 wide before.
			double sx = about.button1.Width / 75.0;
			Assert.Equal(new Rectangle((int)Math.Round(18 * sx), 28, (int)Math.Round(80 * sx), 60), image);
			Assert.False(about.Visible);
		}

		[Fact]
		public void NewProjectAsksThenRestoresDefaults()
		{
			Fill(new[] { "a.html" }, new[] { "p.html" });
			tool.project_name = "old.ptp";
			// Answering No to the save prompt skips saving, so only the reset is tested.
			Assert.Equal(new[] { "Popup Tool|Save Current Project?" }, Click("newPrB", DialogResult.No));
			Assert.Equal(Stored(new PTProject()), Controls());
			Assert.Equal("", tool.project_name);
		}

		[Fact]
		public void SaveThenLoadGivesBackEveryControl()
		{
			string path = Path.Combine(dir, "site.ptp");
			Fill(new[] { "a.html", "b.html" }, new[] { "p.html" });
			var saved = Controls();
			Get<SaveFileDialog>("saveFileDialog1").FileName = path;
			Assert.Equal(new[] { "|Project Was Saved." }, Click("saveB"));
			Assert.Equal(path, tool.project_name);
			// Resetting in between, shown by NotEqual, proves that the load really writes the
			// controls back.
			Click("newPrB", DialogResult.No);
			Assert.NotEqual(saved, Controls());
			Get<OpenFileDialog>("openFileDialog2").FileName = path;
			Assert.Equal(new[] { "|Done" }, Click("loadB"));
			Assert.Equal(saved, Controls());
			Assert.Equal(path, tool.project_name);
		}

		[Fact]
		public void LoadingAFileThatIsNotAProjectShowsTheReadersMessage()
		{
			string path = File("bad.ptp", "not a project");
			string message = null;
			// The expected text comes from the same serializer on the same content, so the test
			// does not rest on its wording.
			try { new XmlSerializer(typeof(PTProject)).Deserialize(new StringReader("not a project")); }
			catch (Exception e) { message = e.Message; }
			Fill(new[] { "a.html" }, new[] { "p.html" });
			var before = Controls();
			Get<OpenFileDialog>("openFileDialog2").FileName = path;
			Assert.Equal(new[] { "|" + message }, Click("loadB"));
			Assert.Equal(before, Controls());
		}

		[Fact]
		public void DeleteButtonsRemoveTheSelectedPage()
		{
			foreach (string list in new[] { "filesLB", "popupLB" })
			{
				ListBox box = Get<ListBox>(list);
				box.Items.AddRange(new[] { "a.html", "b.html", "c.html" });
				box.SelectedIndex = 1;
				Click(list == "filesLB" ? "delB" : "delPopupB");
				Assert.Equal(new object[] { "a.html", "c.html" }, box.Items.Cast<object>());
				// New Project empties the list while an item is selected; delete then has nothing
				// to remove.
				box.SelectedIndex = 0;
				Click("newPrB", DialogResult.No);
				Click(list == "filesLB" ? "delB" : "delPopupB");
				Assert.Empty(box.Items);
			}
		}

		[Fact]
		public void CreatePagesWritesScriptStylesheetAndPages()
		{
			// a.html already holds the tags, b.html has no head, and c.txt has no HTML at all, so
			// each takes the tags a different way.
			string head = File("a.html", "<html><head><title>A</title>" + Tags + "</head><body>A</body></html>");
			string html = File("b.html", "<html><body>B</body></html>");
			string plain = File("c.txt", "plain");
			string[] popups = { File("p1.html", "<p>one</p>"), File("it's.html", "<p>two</p>") };
			string output = Path.Combine(dir, "out");
			Directory.CreateDirectory(output);
			Fill(new[] { head, html, plain }, popups);
			Get<TextBox>("outDirT").Text = output;
			// The apostrophes here and in it's.html, and the newline, check escaping inside the
			// script's quoted strings.
			Get<TextBox>("titleT").Text = "Tom's\nnews";

			// Without a project name nothing is written, not even the output subfolder.
			Assert.Equal(new[] { "|Please Save Project Before  Pages Creation." }, Click("execB"));
			Assert.Empty(Directory.GetDirectories(output));

			tool.project_name = Path.Combine(dir, "site.ptp");
			Assert.StartsWith("|Job Complete!", Click("execB").Single());
			string made = Directory.GetDirectories(output).Single();
			Func<string, string> read = name => System.IO.File.ReadAllText(Path.Combine(made, name));
			string js = read("pt_popupbox.js");
			Assert.Contains("displayfiles: ['p1.html','it\\'s.html'],", js);
			Assert.Contains("displayfrequency: [\"cookie\", \"7\"],", js);
			Assert.DoesNotContain("displayfrequency: [\"chance\"", js);
			Assert.Contains("<b>Tom\\'s\\nnews</b></td></tr></table>", js);
			Assert.Contains("ajaxbustcache: true,", js);
			Assert.Contains("disablescrollbars: false,", js);
			Assert.Contains("autohidetimer: 20,", js);
			Assert.Contains("this.interContainer.style.display= \"none\";", js);
			Assert.Contains("popupboxBox.showcontainer();',4*1000);", js);
			string css = read("pt_popupbox.css");
			Assert.Contains("width: 500px;", css);
			Assert.Contains("background-color: Red;", css);
			Assert.Contains("color: #010203;", css);
			Assert.Contains("background-color: #123456;", css);
			// a.html keeps its tags unchanged, b.html gets them before </html>, c.txt at its
			// start, and popup pages are copied as they are.
			Assert.Equal("<html><head><title>A</title>" + Tags + "</head><body>A</body></html>", read("a.html"));
			Assert.Equal("<html><body>B</body>" + Tags + "</html>", read("b.html"));
			Assert.Equal(Tags + "plain", read("c.txt"));
			Assert.Equal("<p>one</p>", read("p1.html"));
			Assert.Equal("<p>two</p>", read("it's.html"));
		}
	}
}
