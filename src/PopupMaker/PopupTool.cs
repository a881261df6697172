/*
 * Turns a set of chosen HTML pages into a folder that shows a random popup page over each source
 * page. The PopupTool form holds every setting in its own controls. SaveProject and LoadProject
 * copy those controls to and from a PTProject, which is what gets written to and read from .ptp
 * files. The constructor reads the branding text and images from data.dll next to the program;
 * Main runs the form only if that read did not set error. "Create Pages" needs a saved or loaded
 * project, then writes pt_popupbox.js (from makeJS), pt_popupbox.css (from makeCSS) and copies of
 * every page into a new time-stamped subfolder.
 */
namespace PopupMaker
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Diagnostics;
	using System.Resources;

	/// <summary>
	/// The form is the only live store of project settings: no separate model is kept while
	/// editing, so every generator method reads the controls directly at the moment it runs.
	/// </summary>
	public class PopupTool:System.Windows.Forms.Form
	{
		
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private MenuItem menuItem4;
		private MenuItem menuItem5;
		private MenuItem menuItem6;
		private MenuItem menuItem7;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button browseB;
		private System.Windows.Forms.Button delB;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox outDirT;
		private System.Windows.Forms.Button browseOtputDirB;
		private System.Windows.Forms.Button execB;
		private System.Windows.Forms.Button delPopupB;
		private System.Windows.Forms.ListBox popupLB;
		private System.Windows.Forms.Button browsePopupB;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton fr1RB;
		private System.Windows.Forms.RadioButton fr2RB;
		private System.Windows.Forms.RadioButton fr3RB;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox cacheCB;
		private System.Windows.Forms.CheckBox scrollsCB;
		private System.Windows.Forms.CheckBox autoHideCB;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown xCN;
		private System.Windows.Forms.NumericUpDown yCN;
		private System.Windows.Forms.NumericUpDown zCN;
		private System.Windows.Forms.CheckBox closeCB;
		private System.Windows.Forms.OpenFileDialog openFileDialog2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button colorB;
		private System.Windows.Forms.Panel colorPanel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown widthCN;
		private System.Windows.Forms.Panel borderColor;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button borderColorB;
		private System.Windows.Forms.ListBox filesLB;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox titleT;
		private System.Windows.Forms.NumericUpDown nCN;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox showCB;
		private System.Windows.Forms.Button saveB;
		private System.Windows.Forms.Button newPrB;
		private System.Windows.Forms.Button loadB;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Raw image bytes decoded from the base64 parts of data.dll; aboutImage feeds the About
		/// dialog and bannerImage feeds bannerP.
		/// </summary>
		private byte[] aboutImage;
		private byte[] bannerImage;
		private System.Windows.Forms.PictureBox bannerP;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel titleColor;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// Name, description and url are the first three parts of data.dll; url is the banner's
		/// tooltip and the target that bannerP_Click opens.
		/// </summary>
		private string url = "";
		private string name = "";
		private string descr = "";
		/// <summary>
		/// Set by the constructor when data.dll is missing, so that Main can skip Application.Run
		/// for a form that was never fully set up.
		/// </summary>
		public bool error = false;
		/// <summary>
		/// Path of the .ptp file last loaded or saved; it is empty for a new project, and
		/// execB_Click refuses to build pages while it is empty.
		/// </summary>
		public string project_name = "";

		/// <summary>
		/// The order matters: controls must exist before menuItem2_Click fills them from a default
		/// PTProject, and that call passes a null sender so that no save prompt appears while the
		/// form is still being built.
		/// </summary>
		public PopupTool()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// start new project
			this.menuItem2_Click(null, null);
			// Util is created fresh wherever it is needed in this form; no instance is kept
			// between calls.
			Util u = new Util();
			// read file from dll
			if (!File.Exists(u.GetApplicationPath() + "data.dll"))
			{
				// The form closes itself here; Main reads error afterwards and does not run it.
				MessageBox.Show("Can not  find  data.dll.");
				error = true;
				this.Close();
			}
			else
			{
				// read data information file
				string f_data = u.GetFile(u.GetApplicationPath() + "data.dll");
				// data.dll is expected to hold at least five parts split by this marker: name,
				// description, url, about image and banner image, the last two as base64. With
				// fewer parts, the indexing below throws.
				string[] parse_data = u.SplitByString(f_data, "#==S=E=P=A=R=A=T=O=R==#");
				// The first three parts are kept as plain text.
				name = parse_data[0];
				descr = parse_data[1];
				url = parse_data[2];
				// about image
				aboutImage = Convert.FromBase64String(parse_data[3]);
				// banner image
				bannerImage = Convert.FromBase64String(parse_data[4]);
				// show banner
				string tmp = System.IO.Path.GetTempFileName();
				// The bytes are written to a temporary file so that Image.FromFile can load them
				// into the picture box.
				u.SaveToBinFile(tmp, bannerImage);
				bannerP.Image = System.Drawing.Image.FromFile(tmp);
				// The box is shrunk to the image and moved by half the spare space, so the image
				// stays centred where the box was. For example, a 400x50 image in the 460x68 box
				// at (23,6) gives dh = 9, height 50 and y = 15.
				int dh;
				// image lower than the box
				if (bannerP.Image.Height < bannerP.Height)
				{
					// new y = old y + (h - new h) /2
					dh = (bannerP.Height - bannerP.Image.Height) / 2;
					// new height
					bannerP.Height = bannerP.Image.Height;
					// new location
					bannerP.Location = new Point(bannerP.Location.X, bannerP.Location.Y + dh);
				}
				// Same centring across the width: in the 460-wide box with a 400-wide image, dw =
				// 30, the width becomes 400 and x moves from 23 to 53. An image larger than the
				// box leaves the box unchanged.
				int dw;
				// image narrower than the box
				if (bannerP.Image.Width < bannerP.Width)
				{
					// new x = old x + (w - new w) /2
					dw = (bannerP.Width - bannerP.Image.Width) / 2;
					// new width
					bannerP.Width = bannerP.Image.Width;
					// new location
					bannerP.Location = new Point(bannerP.Location.X + dw, bannerP.Location.Y);
				}
				// set title
				this.Text = name;
				// add tool tip
				this.toolTip1.SetToolTip(bannerP, url);
			}

		}

		/// <summary>
		/// 	<para> Clean up any resources being used.</para>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container owns the ToolTip; disposing it with the form releases it.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls on the three tabs and wires the events. The New, Load and Save
		/// buttons reuse the handlers of the matching Project menu items. The NumericUpDown
		/// controls get their values between BeginInit and EndInit. widthCN is limited to 20–1000
		/// in steps of 10; the other counters keep the default range of 0–100.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new ResourceManager(typeof(PopupTool));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.browseB = new System.Windows.Forms.Button();
			this.filesLB = new System.Windows.Forms.ListBox();
			this.delB = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label2 = new System.Windows.Forms.Label();
			this.outDirT = new System.Windows.Forms.TextBox();
			this.browseOtputDirB = new System.Windows.Forms.Button();
			this.execB = new System.Windows.Forms.Button();
			this.delPopupB = new System.Windows.Forms.Button();
			this.popupLB = new System.Windows.Forms.ListBox();
			this.browsePopupB = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.yCN = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.fr3RB = new System.Windows.Forms.RadioButton();
			this.fr2RB = new System.Windows.Forms.RadioButton();
			this.xCN = new System.Windows.Forms.NumericUpDown();
			this.fr1RB = new System.Windows.Forms.RadioButton();
			this.cacheCB = new System.Windows.Forms.CheckBox();
			this.scrollsCB = new System.Windows.Forms.CheckBox();
			this.autoHideCB = new System.Windows.Forms.CheckBox();
			this.zCN = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.closeCB = new System.Windows.Forms.CheckBox();
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.label7 = new System.Windows.Forms.Label();
			this.colorPanel = new System.Windows.Forms.Panel();
			this.colorB = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.widthCN = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.borderColorB = new System.Windows.Forms.Button();
			this.borderColor = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.titleT = new System.Windows.Forms.TextBox();
			this.nCN = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.showCB = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.titleColor = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.saveB = new System.Windows.Forms.Button();
			this.loadB = new System.Windows.Forms.Button();
			this.newPrB = new System.Windows.Forms.Button();
			this.bannerP = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			((System.ComponentModel.ISupportInitialize) (this.yCN)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.xCN)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.zCN)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.widthCN)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nCN)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			//
			// mainMenu1
			//
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem1, this.menuItem5});
			//
			// menuItem1
			//
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem2,
				this.menuItem3,
				this.menuItem4, this.menuItem8});
			this.menuItem1.Text = "Project";
			//
			// menuItem2
			//
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "New Project";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			//
			// menuItem3
			//
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "Load Project";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			//
			// menuItem4
			//
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "Save Project";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			//
			// menuItem8
			//
			this.menuItem8.Index = 3;
			this.menuItem8.Text = "Exit";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			//
			// menuItem5
			//
			this.menuItem5.Index = 1;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem6, this.menuItem7});
			this.menuItem5.Text = "Help";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			//
			// menuItem6
			//
			this.menuItem6.Index = 0;
			this.menuItem6.Text = "Help";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			//
			// menuItem7
			//
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "About";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select Source HTM/HTML File:";
			//
			// browseB
			//
			this.browseB.Image = ((System.Drawing.Bitmap) (resources.GetObject("browseB.Image")));
			this.browseB.Location = new System.Drawing.Point(416, 8);
			this.browseB.Name = "browseB";
			this.browseB.Size = new System.Drawing.Size(21, 21);
			this.browseB.TabIndex = 2;
			this.browseB.Click += new System.EventHandler(this.browseB_Click);
			//
			// filesLB
			//
			this.filesLB.HorizontalScrollbar = true;
			this.filesLB.Location = new System.Drawing.Point(16, 32);
			this.filesLB.Name = "filesLB";
			this.filesLB.Size = new System.Drawing.Size(456, 43);
			this.filesLB.TabIndex = 4;
			this.filesLB.DoubleClick += new System.EventHandler(this.filesLB_DoubleClick);
			this.filesLB.SelectedIndexChanged += new System.EventHandler(this.filesLB_SelectedIndexChanged);
			//
			// delB
			//
			this.delB.Enabled = false;
			this.delB.Image = ((System.Drawing.Bitmap) (resources.GetObject("delB.Image")));
			this.delB.Location = new System.Drawing.Point(448, 8);
			this.delB.Name = "delB";
			this.delB.Size = new System.Drawing.Size(21, 21);
			this.delB.TabIndex = 3;
			this.delB.Click += new System.EventHandler(this.delB_Click);
			//
			// openFileDialog1
			//
			this.openFileDialog1.Filter = "HTML files|*.html|HTM files|*.htm|All files|*.*";
			this.openFileDialog1.Multiselect = true;
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(16, 352);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "Destination Folder:";
			//
			// outDirT
			//
			this.outDirT.Location = new System.Drawing.Point(152, 352);
			this.outDirT.Name = "outDirT";
			this.outDirT.ReadOnly = true;
			this.outDirT.Size = new System.Drawing.Size(280, 20);
			this.outDirT.TabIndex = 5;
			this.outDirT.TabStop = false;
			this.outDirT.Text = "";
			//
			// browseOtputDirB
			//
			this.browseOtputDirB.Image = ((System.Drawing.Bitmap) (resources.GetObject("browseOtputDirB.Image")));
			this.browseOtputDirB.Location = new System.Drawing.Point(440, 352);
			this.browseOtputDirB.Name = "browseOtputDirB";
			this.browseOtputDirB.Size = new System.Drawing.Size(24, 24);
			this.browseOtputDirB.TabIndex = 27;
			this.browseOtputDirB.Click += new System.EventHandler(this.browseOtputDirB_Click);
			//
			// execB
			//
			this.execB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.execB.Image = ((System.Drawing.Bitmap) (resources.GetObject("execB.Image")));
			this.execB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.execB.Location = new System.Drawing.Point(368, 400);
			this.execB.Name = "execB";
			this.execB.Size = new System.Drawing.Size(128, 32);
			this.execB.TabIndex = 32;
			this.execB.Text = " Create Pages";
			this.execB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.execB.Click += new System.EventHandler(this.execB_Click);
			//
			// delPopupB
			//
			this.delPopupB.Enabled = false;
			this.delPopupB.Image = ((System.Drawing.Bitmap) (resources.GetObject("delPopupB.Image")));
			this.delPopupB.Location = new System.Drawing.Point(448, 80);
			this.delPopupB.Name = "delPopupB";
			this.delPopupB.Size = new System.Drawing.Size(21, 21);
			this.delPopupB.TabIndex = 6;
			this.delPopupB.Click += new System.EventHandler(this.delPopupB_Click);
			//
			// popupLB
			//
			this.popupLB.HorizontalScrollbar = true;
			this.popupLB.Location = new System.Drawing.Point(16, 104);
			this.popupLB.Name = "popupLB";
			this.popupLB.Size = new System.Drawing.Size(456, 82);
			this.popupLB.TabIndex = 7;
			this.popupLB.DoubleClick += new System.EventHandler(this.popupLB_DoubleClick);
			this.popupLB.SelectedIndexChanged += new System.EventHandler(this.popupLB_SelectedIndexChanged);
			//
			// browsePopupB
			//
			this.browsePopupB.Image = ((System.Drawing.Bitmap) (resources.GetObject("browsePopupB.Image")));
			this.browsePopupB.Location = new System.Drawing.Point(416, 80);
			this.browsePopupB.Name = "browsePopupB";
			this.browsePopupB.Size = new System.Drawing.Size(21, 21);
			this.browsePopupB.TabIndex = 5;
			this.browsePopupB.Click += new System.EventHandler(this.browsePopupB_Click);
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(16, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(339, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "Select Your Pre-Made HTM/HTML Popup Page(s):";
			//
			// yCN
			//
			this.yCN.Location = new System.Drawing.Point(248, 62);
			this.yCN.Name = "yCN";
			this.yCN.Size = new System.Drawing.Size(56, 20);
			this.yCN.TabIndex = 14;
			this.yCN.Value = new System.Decimal(new int[] {
				1,
				0,
				0, 0});
			//
			// label5
			//
			this.label5.Location = new System.Drawing.Point(216, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "Y = ";
			//
			// fr3RB
			//
			this.fr3RB.Location = new System.Drawing.Point(16, 64);
			this.fr3RB.Name = "fr3RB";
			this.fr3RB.Size = new System.Drawing.Size(264, 16);
			this.fr3RB.TabIndex = 13;
			this.fr3RB.Text = "Once Every Y Days:";
			//
			// fr2RB
			//
			this.fr2RB.Location = new System.Drawing.Point(16, 40);
			this.fr2RB.Name = "fr2RB";
			this.fr2RB.Size = new System.Drawing.Size(208, 16);
			this.fr2RB.TabIndex = 12;
			this.fr2RB.Text = "Once Per Browser Session";
			//
			// xCN
			//
			this.xCN.Location = new System.Drawing.Point(248, 16);
			this.xCN.Name = "xCN";
			this.xCN.Size = new System.Drawing.Size(56, 20);
			this.xCN.TabIndex = 11;
			this.xCN.Value = new System.Decimal(new int[] {
				1,
				0,
				0, 0});
			//
			// fr1RB
			//
			this.fr1RB.Location = new System.Drawing.Point(16, 16);
			this.fr1RB.Name = "fr1RB";
			this.fr1RB.Size = new System.Drawing.Size(264, 16);
			this.fr1RB.TabIndex = 10;
			this.fr1RB.Text = "Show Randomly (1 = Show Every Time):";
			//
			// cacheCB
			//
			this.cacheCB.Location = new System.Drawing.Point(16, 16);
			this.cacheCB.Name = "cacheCB";
			this.cacheCB.Size = new System.Drawing.Size(224, 24);
			this.cacheCB.TabIndex = 16;
			this.cacheCB.Text = "Do Not Cache Popup Box Contents";
			//
			// scrollsCB
			//
			this.scrollsCB.Location = new System.Drawing.Point(16, 40);
			this.scrollsCB.Name = "scrollsCB";
			this.scrollsCB.Size = new System.Drawing.Size(200, 21);
			this.scrollsCB.TabIndex = 17;
			this.scrollsCB.Text = "Disable Scrollbars";
			//
			// autoHideCB
			//
			this.autoHideCB.Location = new System.Drawing.Point(16, 86);
			this.autoHideCB.Name = "autoHideCB";
			this.autoHideCB.Size = new System.Drawing.Size(224, 24);
			this.autoHideCB.TabIndex = 18;
			this.autoHideCB.Text = "Close Popup Box After Z Seconds:";
			//
			// zCN
			//
			this.zCN.Location = new System.Drawing.Point(272, 88);
			this.zCN.Name = "zCN";
			this.zCN.Size = new System.Drawing.Size(56, 20);
			this.zCN.TabIndex = 19;
			this.zCN.Value = new System.Decimal(new int[] {
				15,
				0,
				0, 0});
			//
			// label6
			//
			this.label6.Location = new System.Drawing.Point(240, 91);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 23);
			this.label6.TabIndex = 16;
			this.label6.Text = "Z = ";
			//
			// closeCB
			//
			this.closeCB.Location = new System.Drawing.Point(16, 114);
			this.closeCB.Name = "closeCB";
			this.closeCB.Size = new System.Drawing.Size(216, 16);
			this.closeCB.TabIndex = 22;
			this.closeCB.Text = "Display the \'Close\' Link";
			//
			// openFileDialog2
			//
			this.openFileDialog2.DefaultExt = "ptp";
			this.openFileDialog2.Filter = "Popup Tool Project|*.ptp";
			//
			// saveFileDialog1
			//
			this.saveFileDialog1.DefaultExt = "ptp";
			this.saveFileDialog1.Filter = "Popup Tool Project|*.ptp";
			//
			// label7
			//
			this.label7.Location = new System.Drawing.Point(16, 144);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(144, 16);
			this.label7.TabIndex = 19;
			this.label7.Text = "Popup Background Color:";
			//
			// colorPanel
			//
			this.colorPanel.BackColor = System.Drawing.Color.Black;
			this.colorPanel.Location = new System.Drawing.Point(160, 144);
			this.colorPanel.Name = "colorPanel";
			this.colorPanel.Size = new System.Drawing.Size(24, 20);
			this.colorPanel.TabIndex = 20;
			//
			// colorB
			//
			this.colorB.Location = new System.Drawing.Point(192, 144);
			this.colorB.Name = "colorB";
			this.colorB.Size = new System.Drawing.Size(56, 20);
			this.colorB.TabIndex = 24;
			this.colorB.Text = "color ...";
			this.colorB.Click += new System.EventHandler(this.colorB_Click);
			//
			// label8
			//
			this.label8.Location = new System.Drawing.Point(16, 178);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 16);
			this.label8.TabIndex = 22;
			this.label8.Text = "Popup Box Width:";
			//
			// widthCN
			//
			this.widthCN.Increment = new System.Decimal(new int[] {
				10,
				0,
				0, 0});
			this.widthCN.Location = new System.Drawing.Point(120, 176);
			this.widthCN.Maximum = new System.Decimal(new int[] {
				1000,
				0,
				0, 0});
			this.widthCN.Minimum = new System.Decimal(new int[] {
				20,
				0,
				0, 0});
			this.widthCN.Name = "widthCN";
			this.widthCN.Size = new System.Drawing.Size(56, 20);
			this.widthCN.TabIndex = 26;
			this.widthCN.Value = new System.Decimal(new int[] {
				670,
				0,
				0, 0});
			//
			// label9
			//
			this.label9.Location = new System.Drawing.Point(184, 178);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 16);
			this.label9.TabIndex = 24;
			this.label9.Text = "px";
			//
			// borderColorB
			//
			this.borderColorB.Location = new System.Drawing.Point(416, 144);
			this.borderColorB.Name = "borderColorB";
			this.borderColorB.Size = new System.Drawing.Size(56, 20);
			this.borderColorB.TabIndex = 25;
			this.borderColorB.Text = "color ...";
			this.borderColorB.Click += new System.EventHandler(this.borderColorB_Click);
			//
			// borderColor
			//
			this.borderColor.BackColor = System.Drawing.Color.Black;
			this.borderColor.Location = new System.Drawing.Point(384, 144);
			this.borderColor.Name = "borderColor";
			this.borderColor.Size = new System.Drawing.Size(24, 20);
			this.borderColor.TabIndex = 26;
			//
			// label10
			//
			this.label10.Location = new System.Drawing.Point(272, 144);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(112, 20);
			this.label10.TabIndex = 25;
			this.label10.Text = "Popup Border Color:";
			//
			// label11
			//
			this.label11.Location = new System.Drawing.Point(16, 192);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 23);
			this.label11.TabIndex = 29;
			this.label11.Text = "Title Bar Text:";
			//
			// titleT
			//
			this.titleT.Location = new System.Drawing.Point(96, 192);
			this.titleT.Name = "titleT";
			this.titleT.Size = new System.Drawing.Size(232, 20);
			this.titleT.TabIndex = 8;
			this.titleT.Text = "";
			//
			// nCN
			//
			this.nCN.Location = new System.Drawing.Point(272, 64);
			this.nCN.Name = "nCN";
			this.nCN.Size = new System.Drawing.Size(56, 20);
			this.nCN.TabIndex = 21;
			this.nCN.Value = new System.Decimal(new int[] {
				15,
				0,
				0, 0});
			//
			// label12
			//
			this.label12.Location = new System.Drawing.Point(240, 64);
			this.label12.Name = "label12";
			this.label12.TabIndex = 32;
			this.label12.Text = "N = ";
			//
			// showCB
			//
			this.showCB.Location = new System.Drawing.Point(16, 62);
			this.showCB.Name = "showCB";
			this.showCB.Size = new System.Drawing.Size(224, 24);
			this.showCB.TabIndex = 20;
			this.showCB.Text = "Delay Popup for N Seconds:";
			//
			// button1
			//
			this.button1.Location = new System.Drawing.Point(424, 192);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(48, 20);
			this.button1.TabIndex = 34;
			this.button1.Text = "color ...";
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			//
			// titleColor
			//
			this.titleColor.BackColor = System.Drawing.Color.Black;
			this.titleColor.Location = new System.Drawing.Point(392, 192);
			this.titleColor.Name = "titleColor";
			this.titleColor.Size = new System.Drawing.Size(24, 20);
			this.titleColor.TabIndex = 35;
			//
			// label13
			//
			this.label13.Location = new System.Drawing.Point(336, 192);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(64, 23);
			this.label13.TabIndex = 33;
			this.label13.Text = "Title color:";
			//
			// saveB
			//
			this.saveB.Image = ((System.Drawing.Bitmap) (resources.GetObject("saveB.Image")));
			this.saveB.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.saveB.Location = new System.Drawing.Point(216, 400);
			this.saveB.Name = "saveB";
			this.saveB.Size = new System.Drawing.Size(104, 32);
			this.saveB.TabIndex = 31;
			this.saveB.Text = "Save Project";
			this.saveB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.saveB.Click += new System.EventHandler(this.menuItem4_Click);
			//
			// loadB
			//
			this.loadB.Image = ((System.Drawing.Bitmap) (resources.GetObject("loadB.Image")));
			this.loadB.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.loadB.Location = new System.Drawing.Point(112, 400);
			this.loadB.Name = "loadB";
			this.loadB.Size = new System.Drawing.Size(104, 32);
			this.loadB.TabIndex = 30;
			this.loadB.Text = "Load Project";
			this.loadB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.loadB.Click += new System.EventHandler(this.menuItem3_Click);
			//
			// newPrB
			//
			this.newPrB.Image = ((System.Drawing.Bitmap) (resources.GetObject("newPrB.Image")));
			this.newPrB.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.newPrB.Location = new System.Drawing.Point(8, 400);
			this.newPrB.Name = "newPrB";
			this.newPrB.Size = new System.Drawing.Size(104, 32);
			this.newPrB.TabIndex = 29;
			this.newPrB.Text = "New Project";
			this.newPrB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.newPrB.Click += new System.EventHandler(this.menuItem2_Click);
			//
			// bannerP
			//
			this.bannerP.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bannerP.Location = new System.Drawing.Point(23, 6);
			this.bannerP.Name = "bannerP";
			this.bannerP.Size = new System.Drawing.Size(460, 68);
			this.bannerP.TabIndex = 39;
			this.bannerP.TabStop = false;
			this.bannerP.Click += new System.EventHandler(this.bannerP_Click);
			//
			// tabControl1
			//
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabPage1,
				this.tabPage2,
				this.tabPage3});
			this.tabControl1.Location = new System.Drawing.Point(5, 88);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(496, 248);
			this.tabControl1.TabIndex = 40;
			//
			// tabPage1
			//
			this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.button1,
				this.filesLB,
				this.titleColor,
				this.label13,
				this.label11,
				this.delB,
				this.titleT,
				this.browsePopupB,
				this.label1,
				this.browseB,
				this.label3,
				this.delPopupB,
				this.popupLB});
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(488, 222);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = " HTML Options";
			//
			// tabPage2
			//
			this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.xCN,
				this.fr2RB,
				this.yCN,
				this.fr1RB,
				this.label5,
				this.fr3RB});
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(488, 222);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = " Popup Display Frequency Options";
			//
			// tabPage3
			//
			this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label8,
				this.widthCN,
				this.label9,
				this.borderColorB,
				this.borderColor,
				this.scrollsCB,
				this.label10,
				this.cacheCB,
				this.autoHideCB,
				this.zCN,
				this.closeCB,
				this.nCN,
				this.label12,
				this.showCB,
				this.label7,
				this.colorPanel,
				this.colorB,
				this.label6});
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(488, 222);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = " Popup Options";
			//
			// PopupTool
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(506, 435);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabControl1,
				this.bannerP,
				this.newPrB,
				this.loadB,
				this.saveB,
				this.execB,
				this.browseOtputDirB,
				this.outDirT,
				this.label2});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "PopupTool";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Popup Tool";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PopupTool_Closing);
			((System.ComponentModel.ISupportInitialize) (this.yCN)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.xCN)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.zCN)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.widthCN)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.nCN)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		// main entry point
		[STAThread]
		static void Main()
		{
			// Constructing the form runs the whole data.dll read, so error is already final when
			// it is tested.
			PopupTool PTool = new PopupTool();
			if (!PTool.error)
				Application.Run(PTool);
		}


		/// <summary>
		/// The Help top-level menu has a Click handler that does nothing; its sub-items carry the
		/// actions.
		/// </summary>
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
		}

		/*event handlers*/
		private void browseB_Click(object sender, System.EventArgs e)
		{
			// show file dialog
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// openFileDialog1 allows several files to be picked, so each chosen path is added.
				// The list does not check for a path that is already there.
				for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
					filesLB.Items.Add(openFileDialog1.FileNames[i]);
			}

		}

		// source html list box selection (enables removing the page)

		private void filesLB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// delB is enabled only while a source page is selected, so delB_Click normally sees a
			// valid index.
			if (filesLB.SelectedIndices.Count > 0)
				// enable delete button
				delB.Enabled = true;
			else delB.Enabled = false;
		}

		/// <summary>
		/// outDirT is read-only, so this dialog is the only way to set the destination from the
		/// form; LoadProject also sets it.
		/// </summary>
		private void browseOtputDirB_Click(object sender, System.EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				outDirT.Text = folderBrowserDialog1.SelectedPath;
		}

		// Delete icon click
		private void delB_Click(object sender, System.EventArgs e)
		{
			// remove selected 
			if (filesLB.SelectedIndices.Count > 0 && filesLB.Items.Count > filesLB.SelectedIndices[0])
				filesLB.Items.RemoveAt(filesLB.SelectedIndices[0]);
		}

		// Delete icon click
		private void delPopupB_Click(object sender, System.EventArgs e)
		{
			// remove selected 
			if (popupLB.SelectedIndex >= 0)
				popupLB.Items.RemoveAt(popupLB.SelectedIndex);
		}

		// Add icon click - select files for popup boxes
		private void browsePopupB_Click(object sender, System.EventArgs e)
		{
			// show file dialog
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// browsePopupB shares openFileDialog1 with browseB, so both lists use the same
				// filter and multiselect setting.
				for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
					popupLB.Items.Add(openFileDialog1.FileNames[i]);
			}
		}

		// double click
		private void popupLB_DoubleClick(object sender, System.EventArgs e)
		{
			// Process.Start opens the path with whatever program Windows associates with it; any
			// failure is shown as a message instead of ending the program.
			try
			{
				if (popupLB.SelectedIndex >= 0)
					// last oper - show this file 
					Process.Start(popupLB.SelectedItem.ToString());
			}
			catch (Exception ex)
			{
				MessageBox.Show("Can not open file. " + ex.Message);
			}
		}

		// double click
		private void filesLB_DoubleClick(object sender, System.EventArgs e)
		{
			// Same preview behaviour as popupLB_DoubleClick, but for the source page list.
			try
			{
				if (filesLB.SelectedIndex >= 0)
					// last oper - show this file 
					Process.Start(filesLB.SelectedItem.ToString());
			}
			catch (Exception ex)
			{
				MessageBox.Show("Can not open file. " + ex.Message);
			}
		}


		// popup list box selection
		private void popupLB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Mirrors filesLB_SelectedIndexChanged for the popup list and its delete button.
			if (popupLB.SelectedIndex >= 0)
				// enable delete button
				delPopupB.Enabled = true;
			else delPopupB.Enabled = false;

		}



		/// <summary>
		/// Resets every control to the defaults of a new PTProject. A null sender means an internal
		/// call from the constructor, which skips the save question.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Answering Yes runs the save handler with a null sender, so the "Project Was Saved."
			// message is suppressed.
			if (sender != null)
				// ask whether to save
				if (MessageBox.Show(this, "Save Current Project?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
					this.menuItem4_Click(null, null);

			// empty path to project
			project_name = "";
			// new project
			PTProject project = new PTProject();
			// project_name is cleared before loading, so the new project must be saved again
			// before pages can be created.
			LoadProject(project);
		}

		/// <summary>
		/// Copies every PTProject field into its control; SaveProject does the exact reverse, so
		/// any field added to one method needs a match in the other.
		/// </summary>
		private void LoadProject(PTProject project)
		{
			// source file list
			filesLB.Items.Clear();
			// Lists are cleared first so that loading replaces the earlier project instead of
			// appending to it.
			filesLB.Items.AddRange(project.filesLB.ToArray());
			// popup file list
			popupLB.Items.Clear();
			popupLB.Items.AddRange(project.popupLB.ToArray());
			// radio btn checked
			fr1RB.Checked = project.fr1RB;
			fr2RB.Checked = project.fr2RB;
			fr3RB.Checked = project.fr3RB;
			// x n t c
			xCN.Value = project.xCN;
			// NumericUpDown.Value throws ArgumentOutOfRangeException for values outside the
			// control's Minimum–Maximum, so stored numbers must fit those ranges (0–100, or
			// 20–1000 for width).
			yCN.Value = project.yCN;
			zCN.Value = project.zCN;
			nCN.Value = project.nCN;
			// chk box
			cacheCB.Checked = project.cacheCB;
			scrollsCB.Checked = project.scrollsCB;
			autoHideCB.Checked = project.autoHideCB;
			closeCB.Checked = project.closeCB;
			// The check boxes map one to one onto generator options: no-cache, no-scrollbars,
			// auto-hide, close link and delayed show.
			showCB.Checked = project.showCB;
			// width 
			widthCN.Value = project.widthCN;
			// color panel 
			colorPanel.BackColor = ColorTranslator.FromHtml(project.colorPanel);
			// border
			borderColor.BackColor = ColorTranslator.FromHtml(project.borderColor);
			// titlebar color
			titleColor.BackColor = ColorTranslator.FromHtml(project.titleColor);
			// dest dir
			outDirT.Text = project.outDirT;
			// title
			titleT.Text = project.titleT;

		}

		/// <summary>
		/// Builds a fresh PTProject from the current controls; the form keeps no other copy of the
		/// settings, so this snapshot is what menuItem4_Click writes to disk.
		/// </summary>
		private PTProject SaveProject()
		{
			// The list items are added as a whole collection, so the project keeps the paths in
			// on-screen order.
			PTProject project = new PTProject();
			// source file list
			project.filesLB.AddRange(filesLB.Items);
			// popup file list
			project.popupLB.AddRange(popupLB.Items);
			// radio btn checked
			project.fr1RB = fr1RB.Checked;
			project.fr2RB = fr2RB.Checked;
			project.fr3RB = fr3RB.Checked;
			// x n t c
			project.xCN = Convert.ToInt32(xCN.Value);
			// The counters have no decimal places, so converting their decimal values to int keeps
			// the numbers shown.
			project.yCN = Convert.ToInt32(yCN.Value);
			project.zCN = Convert.ToInt32(zCN.Value);
			project.nCN = Convert.ToInt32(nCN.Value);
			// chk box
			project.cacheCB = cacheCB.Checked;
			project.scrollsCB = scrollsCB.Checked;
			project.autoHideCB = autoHideCB.Checked;
			project.closeCB = closeCB.Checked;
			project.showCB = showCB.Checked;
			// width 
			project.widthCN = Convert.ToInt32(widthCN.Value);
			// color panel 
			project.colorPanel = ColorTranslator.ToHtml(colorPanel.BackColor);
			// border
			project.borderColor = ColorTranslator.ToHtml(borderColor.BackColor);
			// titlebar color
			project.titleColor = ColorTranslator.ToHtml(titleColor.BackColor);
			// dest dir
			project.outDirT = outDirT.Text;
			// title
			project.titleT = titleT.Text;

			// Colours were stored with ColorTranslator.ToHtml, giving a name such as "Black" for
			// known colours or "#RRGGBB" otherwise; FromHtml in LoadProject reads either form.
			return project;
		}

		/// <summary>
		/// Loads a .ptp file through PTProject.Load and applies it only when Load returns a
		/// project. On null, the controls and project_name stay as they were.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// Open Project
			if (openFileDialog2.ShowDialog() == DialogResult.OK)
			{
				PTProject project = new PTProject();
				// The first PTProject exists only so that Load can be called on it; the returned
				// object replaces it.
				project = project.Load(openFileDialog2.FileName);
				if (project != null)
				{
					LoadProject(project);
					MessageBox.Show("Done");
					project_name = openFileDialog2.FileName;
				}
			}
		}

		/// <summary>
		/// Saves to a file picked by the user every time, even if project_name already holds a
		/// path. Cancelling the dialog leaves project_name unchanged.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			// save project
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				PTProject project = SaveProject();
				if (project != null)
				{
					project.Save(saveFileDialog1.FileName);
					// Internal calls (new project, closing the form) pass a null sender and get no
					// confirmation box.
					if (sender != null)
						MessageBox.Show("Project Was Saved.");
				}
				// Recording the path here is what later allows execB_Click to go past its first
				// check.
				project_name = saveFileDialog1.FileName;
			}
		}

		// help
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			// help.html is looked up in the program folder and opened with the default program.
			Util u = new Util();
			// run help file
			Process.Start(u.GetApplicationPath() + "help.html");
		}

		// about
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			// form
			PTAbout f = new PTAbout();
			// show info
			f.nameL.Text = name;
			f.descrL.Text = descr;
			f.linkL.Text = url;
			// show  banner
			string tmp = System.IO.Path.GetTempFileName();
			// The About image goes through a temporary file in the same way as the banner in the
			// constructor.
			Util u = new Util();
			u.SaveToBinFile(tmp, aboutImage);
			f.aboutP.Image = System.Drawing.Image.FromFile(tmp);
			// Same centring as the banner: the picture box shrinks to the image and moves by half
			// the spare height and width.
			int dh;
			// image lower than the box
			if (f.aboutP.Image.Height < f.aboutP.Height)
			{
				// new y = old y + (h - new h) /2
				dh = (f.aboutP.Height - f.aboutP.Image.Height) / 2;
				// new height
				f.aboutP.Height = f.aboutP.Image.Height;
				// new location
				f.aboutP.Location = new Point(f.aboutP.Location.X, f.aboutP.Location.Y + dh);
			}
			int dw;
			// image narrower than the box
			if (f.aboutP.Image.Width < f.aboutP.Width)
			{
				// new x = old x + (w - new w) /2
				dw = (f.aboutP.Width - f.aboutP.Image.Width) / 2;
				// new width
				f.aboutP.Width = f.aboutP.Image.Width;
				// new location
				f.aboutP.Location = new Point(f.aboutP.Location.X + dw, f.aboutP.Location.Y);
			}
			// The dialog is modal, so cleanup starts only after the user closes it.
			f.ShowDialog();
			// Image.FromFile keeps its file open, so the image is disposed before the temporary
			// file is deleted.
			f.aboutP.Image.Dispose();
			f.Dispose();
			File.Delete(tmp);
		}

		/// <summary>
		/// Checks run in order, and only the first failure is reported: project saved, source pages
		/// present, popup pages present, destination folder exists. Each message also moves focus
		/// to the control that fixes it.
		/// </summary>
		private void execB_Click(object sender, System.EventArgs e)
		{
			// check project for enough data
			if (project_name == "")
			{
				// A project must be saved (or loaded) first, which sets project_name.
				MessageBox.Show("Please Save Project Before  Pages Creation.");
				saveB.Focus();
			}
			else if (filesLB.Items.Count <= 0)
			{
				// first list empty
				MessageBox.Show("Please Select Source HTM/HTML File.");
				browseB.Focus();
			}
			else if (popupLB.Items.Count <= 0)
			{
				// second list item
				MessageBox.Show("Please Select One or More HTM/HTML File(s).");
				browsePopupB.Focus();
			}
			else if (!Directory.Exists(outDirT.Text))
			{
				// output dir
				MessageBox.Show("Please Select A Destination Folder.");
				browseOtputDirB.Focus();
			}
			else
			{
				// All output goes into a new subfolder of the destination, so earlier runs are not
				// overwritten.
				Util u = new Util();
				// create new directory
				string new_dir = outDirT.Text + "\\"
					+ DateTime.Now.ToShortDateString().Replace("/", ".").Replace("\\", ".").Replace(":", ".")
					+ " " + DateTime.Now.ToLongTimeString().Replace("/", ".").Replace("\\", ".").Replace(":", ".");
				// The date and time have "/", "\" and ":" turned into "." because Windows folder
				// names cannot contain them; a time shown as 14:05:09 becomes 14.05.09. The exact
				// text follows the current culture's formats.
				if (!Directory.Exists(new_dir))
					Directory.CreateDirectory(new_dir);

				// create js file
				string js_text = makeJS();
				// Both generated files use fixed names, and the block inserted into each source
				// page refers to exactly these names.
				u.SaveToFile(new_dir + "\\pt_popupbox.js", js_text);

				// create css
				string css_text = makeCSS();
				u.SaveToFile(new_dir + "\\pt_popupbox.css", css_text);

				// create htm files and copy
				foreach (string src_html in filesLB.Items)
				{
					// get content
					string content = u.GetFile(src_html);
					// delete indute css and js
					content = u.DeleteBetween(content, "<LINK href=\"pt_popupbox", "</SCRIPT>");

					// add css and js
					if (content.ToLower().IndexOf("</head>") >= 0)
						content = u.ereg_replace("</head>",
							"<LINK href=\"pt_popupbox.css\" type=\"text/css\" rel=\"stylesheet\"><SCRIPT src=\"pt_popupbox.js\" type=\"text/javascript\" ></SCRIPT></head>", content);
					else if (content.ToLower().IndexOf("</html>") >= 0)
						content = u.ereg_replace("</html>",
							"<LINK href=\"pt_popupbox.css\" type=\"text/css\" rel=\"stylesheet\"><SCRIPT src=\"pt_popupbox.js\" type=\"text/javascript\" ></SCRIPT></html>", content);
					else content =
						 "<LINK href=\"pt_popupbox.css\" type=\"text/css\" rel=\"stylesheet\"><SCRIPT src=\"pt_popupbox.js\" type=\"text/javascript\" ></SCRIPT>"
						 + content;
					// get name
					string new_file_path = Path.GetFileName(src_html);
					// save to new
					u.SaveToFile(new_dir + "/" + new_file_path, content);
				}

				// copy popup pages
				foreach (string src_html in popupLB.Items)
				{
					// get content
					string content = u.GetFile(src_html);
					// get name
					string new_file_path = Path.GetFileName(src_html);
					// save to new
					u.SaveToFile(new_dir + "/" + new_file_path, content);
				}

				// Source pages and popup pages are written side by side with their bare file
				// names, which is why makeJS lists only file names.
				MessageBox.Show("Job Complete! Copy All Files From Destination Folder To Your Website Folder!");
			}
		}

		/// <summary>
		/// Builds the whole popup script as one string. The popupboxBox object holds the options
		/// read from the controls plus fixed browser code. A trailer then decides with a random
		/// chance or a cookie whether to set launch and call initialize.
		/// </summary>
		private string makeJS()
		{
			Util u = new Util();
			// content
			string content = "";
			// addresses of popup boxes
			ArrayList arr = new ArrayList();
			// name of file
			string filePath;
			foreach (string popup in popupLB.Items)
			{
				// Only the file name is kept because popup pages are copied next to the script. A
				// single quote is escaped because each name sits inside '...' in the script, so
				// a'b.html becomes 'a\'b.html'.
				filePath = Path.GetFileName(popup).Replace("'", "\\'");
				arr.Add("'" + filePath + "'");
			}

			// The quoted names are passed to u.implode with a comma to build the displayfiles
			// array, from which initialize picks one at random.
			content +=
			"var popupboxBox={\n"
			+
			"//1) list of files on server to randomly pick from and display\n"
			+
			// добавляем список html страничек
			"displayfiles: [" + u.implode(",", arr) + "],\n"
			+
			"\n"
			+
			"//2) display freqency: [\"frequency_type\", \"frequency_value\"]\n";

			// записываем способ генерации popup box
			// с каждым показом
			if (fr1RB.Checked)
				content +=
				"displayfrequency: [\"chance\", \"" + xCN.Value + "\"],\n";
			// раз за сессию
			if (fr2RB.Checked)
				content +=
				"displayfrequency: [\"cookie\", \"session\"],\n";
			// раз в у дней
			if (fr3RB.Checked)
				content +=
				"displayfrequency: [\"cookie\", \"" + yCN.Value + "\"],\n";

			// The header HTML goes into a single-quoted script string, which is why the title is
			// escaped for that kind of string.
			content +=
			"\n"
			+
			"//3) HTML for the header bar portion of the popupbox box\n";

			// The title goes into a quoted script string, so its backslashes, quotes and line
			// breaks are escaped.
			string title = titleT.Text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
			// закрывающая ссылка
			if (closeCB.Checked)
				content +=
				"defineheader: '<div class=\"headerbar\"><table width=\"100%\" border=\"0\" ><tr><td><b>"
				+ title
				+ "</b></td><td align=\"right\" style=\"text-align: right;\">&nbsp;<a href=\"#\" onClick=\"javascript:popupboxBox.closeit(); return false\">Close</a></td></tr></table></div>',\n";
			else
				content +=
				"defineheader: '<div class=\"headerbar\"><table width=\"100%\" border=\"0\" ><tr><td><b>"
				+ title
				+ "</b></td></tr></table></div>',\n";

			// One fixed cookie name is used for every generated site. Session mode appends "_s" to
			// it, so the two cookie modes never read each other's cookie.
			content +=
			"\n"
			+
			"//4) cookie setting: [\"cookie_name\", \"cookie_path\"]\n"
			+
			"cookiesetting: [\"stitialcookie\", \"path=/\"],\n"
			+
			"\n"
			+
			"//5) bust caching of pages fetched via Ajax?\n";

			// кеширование
			if (cacheCB.Checked)
				content +=
				"ajaxbustcache: true,\n";
			else
				content +=
				"ajaxbustcache: false,\n";

			// The option is emitted as a literal true or false taken straight from the check box.
			content +=
			"\n"
			+
			"//6) Disable browser scrollbars while popupbox is shown (Only applicable in IE7/Firefox/Opera8+. IE6 will just auto scroll page to top)?\n";

			// листалки бразуера
			if (scrollsCB.Checked)
				content +=
				"disablescrollbars: true,\n";
			else
				content +=
				"disablescrollbars: false,\n";

			// With auto-hide unchecked the timer is 0. The script starts a close timer only when
			// the value is above 0, for example Z = 15 gives a 15000 ms timeout.
			content +=
			"\n"
			+
			"//7) Auto hide Interstitial Box after x seconds (0 for no)?\n";

			// автоочищение 
			if (autoHideCB.Checked)
				content +=
				"autohidetimer: " + zCN.Value + ",\n";
			else
				content +=
				"autohidetimer: 0,\n";

			// Fixed part of the script, the same for every project. In chance mode,
			// floor(random*X)==0 shows the popup with chance 1/X: X = 1 always shows, X = 4 about
			// once in four visits, and X = 0 also always shows because random*0 is 0. In days
			// mode, the cookie stores Y itself, so changing Y on a later build resets the cookie
			// and shows the popup again.
			content +=
			"\n"
			+
			"////No need to edit beyond here//////////////////////////////////\n"
			+
			"\n"
			+
			"ie7: window.XMLHttpRequest && document.all && !window.opera,\n"
			+
			"ie7offline: this.ie7 && window.location.href.indexOf(\"http\")==-1, //check for IE7 and offline\n"
			+
			"launch:false,\n"
			+
			"scrollbarwidth: 16,\n"
			+
			"\n"
			+
			"ajaxconnect:function(url, thediv){\n"
			+
			"var page_request = false\n"
			+
			"var bustcacheparameter=\"\"\n"
			+
			"if (window.XMLHttpRequest && !this.ie7offline) // if Mozilla, IE7 online, Safari etc\n"
			+
			"page_request = new XMLHttpRequest()\n"
			+
			"else if (window.ActiveXObject){ // if IE6 or below, or IE7 offline (for testing purposes)\n"
			+
			"try {\n"
			+
			"page_request = new ActiveXObject(\"Msxml2.XMLHTTP\")\n"
			+
			"} \n"
			+
			"catch (e){\n"
			+
			"try{\n"
			+
			"page_request = new ActiveXObject(\"Microsoft.XMLHTTP\")\n"
			+
			"}\n"
			+
			"catch (e){}\n"
			+
			"}\n"
			+
			"}\n"
			+
			"else\n"
			+
			"return false\n"
			+
			"page_request.onreadystatechange=function(){\n"
			+
			"popupboxBox.loadpage(page_request, thediv)\n"
			+
			"}\n"
			+
			"if (this.ajaxbustcache) //if bust caching of external page\n"
			+
			"bustcacheparameter=(url.indexOf(\"?\")!=-1)? \"&\"+new Date().getTime() : \"?\"+new Date().getTime()\n"
			+
			"page_request.open('GET', url+bustcacheparameter, true)\n"
			+
			"page_request.send(null)\n"
			+
			"},\n"
			+
			"\n"
			+
			"loadpage:function(page_request, thediv){\n"
			+
			"if (page_request.readyState == 4 && (page_request.status==200 || window.location.href.indexOf(\"http\")==-1)){\n"
			+
			"document.getElementById(\"interContent\").innerHTML=page_request.responseText\n"
			+
			"}\n"
			+
			"},\n"
			+
			"\n"
			+
			"createcontainer:function(){\n"
			+
			"//write out entire HTML for Interstitial Box:\n"
			+
			"document.write('<div id=\"interContainer\">'+this.defineheader+'<div id=\"interContent\"></div></div><div id=\"interVeil\"></div>')\n"
			+
			"this.interContainer=document.getElementById(\"interContainer\") //reference popupbox container\n"
			+
			"this.interVeil=document.getElementById(\"interVeil\") //reference veil\n"
			+
			"this.standardbody=(document.compatMode==\"CSS1Compat\")? document.documentElement : document.body //create reference to common \"body\" across doctypes\n"
			+
			"},\n"
			+
			"\n"
			+
			"\n"
			+
			"showcontainer:function(){\n"
			+
			"if (this.interContainer.style.display==\"none\") return //if popupbox box has already closed, just exit (window.onresize event triggers function)\n"
			+
			"var ie=document.all && !window.opera\n"
			+
			"var dom=document.getElementById\n"
			+
			"var scroll_top=(ie)? this.standardbody.scrollTop : window.pageYOffset\n"
			+
			"var scroll_left=(ie)? this.standardbody.scrollLeft : window.pageXOffset\n"
			+
			"var docwidth=(ie)? this.standardbody.clientWidth : window.innerWidth-this.scrollbarwidth\n"
			+
			"var docheight=(ie)? this.standardbody.clientHeight: window.innerHeight\n"
			+
			"var docheightcomplete=(this.standardbody.offsetHeight>this.standardbody.scrollHeight)? this.standardbody.offsetHeight : this.standardbody.scrollHeight\n"
			+
			"var objwidth=this.interContainer.offsetWidth\n"
			+
			"var objheight=this.interContainer.offsetHeight\n"
			+
			"this.interVeil.style.width=docwidth+\"px\" //set up veil over page\n"
			+
			"this.interVeil.style.height=docheightcomplete+\"px\" //set up veil over page\n"
			+
			"this.interVeil.style.left=0 //Position veil over page\n"
			+
			"this.interVeil.style.top=0 //Position veil over page\n"
			+
			"this.interVeil.style.visibility=\"visible\" //Show veil over page\n"
			+
			"this.interContainer.style.left=docwidth/2-objwidth/2+\"px\" //Position popupbox box\n"
			+
			"var topposition=(docheight>objheight)? scroll_top+docheight/2-objheight/2+\"px\" : scroll_top+5+\"px\" //Position popupbox box\n"
			+
			"this.interContainer.style.top=Math.floor(parseInt(topposition))+\"px\"\n"
			+
			"this.interContainer.style.visibility=\"visible\" //Show popupbox box\n"
			+
			"if (this.autohidetimer && parseInt(this.autohidetimer)>0 && typeof this.timervar==\"undefined\")\n"
			+
			"this.timervar=setTimeout(\"popupboxBox.closeit()\", this.autohidetimer*1000)\n"
			+
			"},\n"
			+
			"\n"
			+
			"\n"
			+
			"closeit:function(){\n"
			+
			"this.interVeil.style.display=\"none\"\n"
			+
			"this.interContainer.style.display=\"none\"\n"
			+
			"if (this.disablescrollbars && window.XMLHttpRequest) //if disablescrollbars enabled and modern browsers- IE7, Firefox, Safari, Opera 8+ etc\n"
			+
			"this.standardbody.style.overflow=\"auto\"\n"
			+
			"if (typeof this.timervar!=\"undefined\") clearTimeout(this.timervar)\n"
			+
			"},\n"
			+
			"\n"
			+
			"getscrollbarwidth:function(){\n"
			+
			"var scrollbarwidth=window.innerWidth-(this.interVeil.offsetLeft+this.interVeil.offsetWidth) //http://www.scriptnotes.example/emails/contributor.html\n"
			+
			"this.scrollbarwidth=(typeof scrollbarwidth==\"number\")? scrollbarwidth : this.scrollbarwidth\n"
			+
			"},\n"
			+
			"\n"
			+
			"hidescrollbar:function(){\n"
			+
			"if (this.disablescrollbars){ //if disablescrollbars enabled\n"
			+
			"if (window.XMLHttpRequest) //if modern browsers- IE7, Firefox, Safari, Opera 8+ etc\n"
			+
			"this.standardbody.style.overflow=\"hidden\"\n"
			+
			"else //if IE6 and below, just scroll to top of page to ensure popupbox is in focus\n"
			+
			"window.scrollTo(0,0)\n"
			+
			"}\n"
			+
			"},\n"
			+
			"\n"
			+
			"dotask:function(target, functionref, tasktype){ //assign a function to execute to an event handler (ie: onunload)\n"
			+
			"var tasktype=(window.addEventListener)? tasktype : \"on\"+tasktype\n"
			+
			"if (target.addEventListener)\n"
			+
			"target.addEventListener(tasktype, functionref, false)\n"
			+
			"else if (target.attachEvent)\n"
			+
			"target.attachEvent(tasktype, functionref)\n"
			+
			"},\n"
			+
			"\n"
			+
			"initialize:function(){\n"
			+
			"this.createcontainer() //write out popupbox container\n"
			+
			"this.ajaxconnect(this.displayfiles[Math.floor(Math.random()*this.displayfiles.length)], this.interContainer) //load page into content via ajax\n";

			// For a delayed popup the container starts with display none. The load handler's
			// showcontainer call 100 ms later then returns early, because it exits when display is
			// "none".
			if (showCB.Checked)
				content += "this.interContainer.style.display= \"none\";\n";

			// js код
			content +=
			"this.dotask(window, function(){popupboxBox.hidescrollbar(); popupboxBox.getscrollbarwidth(); setTimeout(\"popupboxBox.showcontainer()\", 100)}, \"load\")\n"
			+
			"this.dotask(window, function(){popupboxBox.showcontainer()}, \"resize\")\n"
			+
			"}\n"
			+
			"}\n"
			+
			"\n"
			+
			"/////////////End of popupboxBox object declaration here ////////////////////////////////\n"
			+
			"\n"
			+
			"function getCookie(Name){\n"
			+
			"var re=new RegExp(Name+\"=[^;]+\", \"i\"); //construct RE to search for target name/value pair\n"
			+
			"if (document.cookie.match(re)) //if cookie found\n"
			+
			"return document.cookie.match(re)[0].split(\"=\")[1] //return its value\n"
			+
			"return null\n"
			+
			"}\n"
			+
			"\n"
			+
			"function setCookie(name, value, days){\n"
			+
			"var expireDate = new Date()\n"
			+
			"//set \"expstring\" to either an explicit date (past or future)\n"
			+
			"if (typeof days!=\"undefined\"){ //if set persistent cookie\n"
			+
			"var expstring=expireDate.setDate(expireDate.getDate()+parseInt(days))\n"
			+
			"document.cookie = name+\"=\"+value+\"; expires=\"+expireDate.toGMTString()+\"; \"+popupboxBox.cookiesetting[1]\n"
			+
			"}\n"
			+
			"else //else if this is a session only cookie setting\n"
			+
			"document.cookie = name+\"=\"+value+\"; \"+popupboxBox.cookiesetting[1]\n"
			+
			"}\n"
			+
			"\n"
			+
			"\n"
			+
			"var stitialvars=new Object() //temporary object to reference/ shorthand certain popupboxBox properties\n"
			+
			"stitialvars.freqtype=popupboxBox.displayfrequency[0] //\"chance\" or \"cookie\"\n"
			+
			"stitialvars.cookieduration=popupboxBox.displayfrequency[1] //\"session\" or int (integer specifying number of days)\n"
			+
			"stitialvars.cookiename=popupboxBox.cookiesetting[0] //name of cookie to use\n"
			+
			"\n"
			+
			"\n"
			+
			"if (stitialvars.freqtype==\"chance\"){ //IF CHANCE MODE\n"
			+
			"if (Math.floor(Math.random()*popupboxBox.displayfrequency[1])==0)\n"
			+
			"popupboxBox.launch=true\n"
			+
			"}\n"
			+
			"else if (stitialvars.freqtype==\"cookie\" && stitialvars.cookieduration==\"session\"){ //IF \"SESSION COOKIE\" MODE\n"
			+
			"if (getCookie(stitialvars.cookiename+\"_s\")==null){ //if session cookie is empty\n"
			+
			"setCookie(stitialvars.cookiename+\"_s\", \"loaded\")\n"
			+
			"popupboxBox.launch=true\n"
			+
			"}\n"
			+
			"}\n"
			+
			"else if (stitialvars.freqtype==\"cookie\" && typeof parseInt(stitialvars.cookieduration)==\"number\"){ //IF \"PERSISTENT COOKIE\" MODE\n"
			+
			"if (getCookie(stitialvars.cookiename)==null || parseInt(getCookie(stitialvars.cookiename))!=parseInt(stitialvars.cookieduration)){ //if persistent cookie is empty or admin has changed number of days to persist from that of the stored value (meaning, reset it)\n"
			+
			"setCookie(stitialvars.cookiename, stitialvars.cookieduration, stitialvars.cookieduration)\n"
			+
			"popupboxBox.launch=true\n"
			+
			"} \n"
			+
			"}\n"
			+
			"\n"
			+
			"if (popupboxBox.launch){\n";

			// Only in delayed mode is initialize followed by a timer that switches the container
			// back to block and positions it.
			if (showCB.Checked)
			{
				content +=
				"popupboxBox.initialize()\n";
				// The delay is written as N*1000 milliseconds in the script, for example N = 15
				// gives 15*1000.
				content +=
				"setTimeout('popupboxBox.interContainer.style.display= \"block\"; popupboxBox.showcontainer();'," + nCN.Value + "*1000);\n";
			}
			else content +=
			"popupboxBox.initialize()\n";

			content +=
			"}";

			return content;
		}

		/// <summary>
		/// Builds the stylesheet from the width and the three colour panels, which are written as
		/// HTML colour text. The container sits at z-index 6 above the veil at 5, and both start
		/// hidden until the script's showcontainer makes them visible.
		/// </summary>
		private string makeCSS()
		{
			// content
			string content = "";

			// The value of the borderColor panel becomes the container's background, while the
			// colorPanel value colours the page-covering veil, which is drawn at 80% opacity.
			content +=
			"#interContainer{\n"
			+
			"position: absolute;\n"
			+
			"width: " + widthCN.Value + "px; /*Width of popupbox box*/\n"
			+
			"left: 0;\n"
			+
			"top: 0;\n"
			+
			"padding: 15px;\n"
			+
			"padding-top: 0;\n"
			+
			"background-color: " + ColorTranslator.ToHtml(borderColor.BackColor) + ";\n"
			+
			"border: 1px solid black;\n"
			+
			"visibility: hidden;\n"
			+
			"z-index: 6;\n"
			+
			"}\n"
			+
			"\n"
			+
			"#interContainer .headerbar td{ /*CSS for header bar of popupbox box*/\n"
			+
			"color: " + ColorTranslator.ToHtml(titleColor.BackColor) + ";\n"
			+
			"font-size: 120%;\n"
			+
			"padding: 5px 0;\n"
			+
			"}\n"
			+
			"\n"
			+
			"#interContainer .headerbar td a{ /*CSS for header bar links of popupbox box*/\n"
			+
			"color: " + ColorTranslator.ToHtml(titleColor.BackColor) + ";\n"
			+
			"text-decoration: none;\n"
			+
			"}\n"
			+
			"\n"
			+
			"\n"
			+
			"#interContent{ /*CSS for div that holds the content to show*/\n"
			+
			"border: 1px solid gray;\n"
			+
			"\n"
			+
			"background-color: white;\n"
			+
			"}\n"
			+
			"\n"
			+
			"#interVeil{ /*CSS for background veil that covers entire page while popupbox box is visible*/\n"
			+
			"position: absolute;\n"
			+
			"background-color: " + ColorTranslator.ToHtml(colorPanel.BackColor) + ";\n"
			+
			"right: 0;\n"
			+
			"width: 10px;\n"
			+
			"top: 0;\n"
			+
			"z-index: 5;\n"
			+
			"visibility: hidden;\n"
			+
			"filter:progid:DXImageTransform.Microsoft.alpha(opacity=80);\n"
			+
			"opacity: 0.8;\n"
			+
			"}\n";
			return content;
		}

		/// <summary>
		/// The three colour buttons share colorDialog1, so the dialog opens on whichever colour was
		/// picked last, not on the panel's current one.
		/// </summary>
		private void colorB_Click(object sender, System.EventArgs e)
		{
			// colors
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				colorPanel.BackColor = colorDialog1.Color;
		}

		/// <summary>
		/// Sets the colour that makeCSS writes as the #interContainer background.
		/// </summary>
		private void borderColorB_Click(object sender, System.EventArgs e)
		{
			// colors
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				borderColor.BackColor = colorDialog1.Color;
		}

		/// <summary>
		/// Opens the url from data.dll with the default handler for that address.
		/// </summary>
		private void bannerP_Click(object sender, System.EventArgs e)
		{
			Process.Start(url);
		}

		/// <summary>
		/// Close goes through PopupTool_Closing, so exiting from the menu also asks about saving.
		/// </summary>
		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The question is asked on every close. The close is never cancelled, so choosing No, or
		/// cancelling the save dialog, still closes the form.
		/// </summary>
		private void PopupTool_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// save project
			if (MessageBox.Show(this, "Save Current Project?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
				this.menuItem4_Click(null, null);
		}

		/// <summary>
		/// Sets the colour that makeCSS uses for the header text and the Close link.
		/// </summary>
		private void button1_Click_1(object sender, System.EventArgs e)
		{
			// colors
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				titleColor.BackColor = colorDialog1.Color;
		}
	}
}
