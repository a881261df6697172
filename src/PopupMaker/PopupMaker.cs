/*
 * Shows a fixed-size About dialog, keeps a popup project's settings and saves or loads them as
 * XML, and provides string and file helpers. The dialog's controls are public, and the code that
 * opens it fills them; clicking the link hands its text to the shell, and OK closes the form.
 * PTProject stores settings in public fields with default values, and XmlSerializer writes all of
 * them as UTF-8 XML and reads them back. Util's helpers keep no state; they extract or delete text
 * between markers, split on a whole string, join, replace by regex and strip tags. File helpers
 * either show errors in a message box or swallow them and return an empty result.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;

namespace PopupMaker
{
	/// <summary>
	/// Summary description for PTAbout.
	/// </summary>
	public class PTAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// These are public so the code that opens the dialog can set the name, description, link
		/// and picture before showing it; the form never sets their text or image.
		/// </summary>
		public System.Windows.Forms.Label nameL;
		public System.Windows.Forms.Label descrL;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.LinkLabel linkL;
		public System.Windows.Forms.PictureBox aboutP;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PTAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is only created when the designer adds non-visual
			// components, so it may still be null here.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PTAbout));
			this.nameL = new System.Windows.Forms.Label();
			this.aboutP = new System.Windows.Forms.PictureBox();
			this.descrL = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.linkL = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// nameL
			// 
			this.nameL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.nameL.Location = new System.Drawing.Point(120, 8);
			this.nameL.Name = "nameL";
			this.nameL.Size = new System.Drawing.Size(216, 23);
			this.nameL.TabIndex = 0;
			// 
			// aboutP
			// 
			this.aboutP.Location = new System.Drawing.Point(8, 8);
			this.aboutP.Name = "aboutP";
			this.aboutP.Size = new System.Drawing.Size(100, 100);
			this.aboutP.TabIndex = 1;
			this.aboutP.TabStop = false;
			// 
			// descrL
			// 
			this.descrL.Location = new System.Drawing.Point(120, 32);
			this.descrL.Name = "descrL";
			this.descrL.Size = new System.Drawing.Size(216, 51);
			this.descrL.TabIndex = 2;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(144, 120);
			this.button1.Name = "button1";
			this.button1.TabIndex = 3;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// linkL
			// 
			this.linkL.Location = new System.Drawing.Point(120, 88);
			this.linkL.Name = "linkL";
			this.linkL.Size = new System.Drawing.Size(216, 23);
			this.linkL.TabIndex = 4;
			this.linkL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkL_LinkClicked);
			// 
			// PTAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(338, 143);
			this.Controls.Add(this.linkL);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.descrL);
			this.Controls.Add(this.aboutP);
			this.Controls.Add(this.nameL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "PTAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion

		private void linkL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link's visible text is passed to the shell as the target, so it must be a URL or
			// path the shell can open.
			System.Diagnostics.Process.Start(linkL.Text);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}

namespace PopupMaker
{
	/// <summary>
	/// Summary description for PTProject.
	/// </summary>
	[System.Serializable]
	public class PTProject
	{
		public void Save(string filename) { 
			using(Stream s = File.Create(filename)) {
				XmlSerializer ser = new XmlSerializer(typeof(PTProject));
				// The writer is closed inside the using block so its buffered XML is flushed
				// before the stream is disposed.
				XmlWriter xd = new XmlTextWriter(s, new UTF8Encoding());
				ser.Serialize(xd, this);
				xd.Close();
			}
		}

		/// <summary>
		/// Ignores the instance it is called on and returns a new object; returns null after
		/// showing the error if opening or parsing fails, so callers must use the result.
		/// </summary>
		public PTProject Load(string filename) {
			PTProject p = null;
			Stream s = null;
			try 
			{  
				// The finally block closes the stream even when Deserialize throws.
				s = File.Open(filename, FileMode.Open);
				XmlSerializer ser = new XmlSerializer(typeof(PTProject));
				p = (PTProject)ser.Deserialize(s);
				s.Close();
			}
			catch(Exception e)
			{ MessageBox.Show(e.Message); }
			finally{ if(s!=null) s.Close();}
			return p;
		}

		/// <summary>
		/// XmlSerializer writes public fields as elements named after them, so renaming a field
		/// makes older saved projects load that value at its default here.
		/// </summary>
		public ArrayList filesLB = new ArrayList();//data from listboxes
		public ArrayList popupLB = new ArrayList();
		public bool fr1RB = true;//variables for radiobuttons
		public bool fr2RB = false;
		public bool fr3RB = false;
		public int	xCN = 1;//variables for numericupdowns
		public int	yCN = 1;
		public int	zCN = 15;
		public int	nCN = 3;
		public int	widthCN = 670;
		public bool	cacheCB = false;//variables for checkboxes
		public bool	scrollsCB = true;
		public bool	autoHideCB = false;
		public bool	showCB = false;//variables for checkboxes
		public bool	closeCB = true;
		public bool	clearCB = false;
		/// <summary>
		/// Colors are kept as strings, either hex values or names.
		/// </summary>
		public string colorPanel = "#000000";//variables for panelcolorpickers
		public string borderColor = "#222A56";
		public string titleColor  = "white";//variables for labels
		public string titleT = "";//variables for textboxes
		public string outDirT = "";
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to build the object on load.
		/// </summary>
		public PTProject()
		{
		}
	}
}

namespace PopupMaker
{
	/// <summary>
	/// util functions
	/// </summary>
	public class Util
	{
		public void SaveToFile(String path, String content){
			try{
				// The existing file is deleted first, so a failed create leaves no old content
				// behind.
				if(File.Exists(path)) File.Delete(path);
				using(StreamWriter sr = new StreamWriter(File.Create(path)))
					sr.Write(content);
			}
			catch(Exception e)
			{ MessageBox.Show (e.Message); }
		}

		public void SaveToBinFile(String path, byte[] content){
			FileStream fs = null;
			try{
				fs = new FileStream (path, FileMode.Create);
				BinaryWriter bw= new BinaryWriter(fs);
				bw.Write(content);
				bw.Close();
				fs.Close();
			}
			catch(Exception e)
			{ MessageBox.Show (e.Message); }
			finally{ if(fs!=null) fs.Close();}
		}

		/// <summary>
		/// Returns "" when the file is missing or reading fails, so an empty file and an error look
		/// the same.
		/// </summary>
		public String GetFile(String path){
			String res = "";
			try{
				if(File.Exists(path))
				{
					TextReader sr = new StreamReader(path);
					res = sr.ReadToEnd();
					sr.Close();
				}
			}
			catch(Exception){}
			return res;
		}

		/// <summary>
		/// Splits on each whole occurrence of splitter and keeps empty pieces. For "a,,b" with ","
		/// the matches are at 1 and 2, giving {"a","","b"}. Empty input returns {""}.
		/// </summary>
		public String[] SplitByString(string stringToSplit, string splitter) {
			int count = 0;
			int start = 0;
			int[] matchPosition = new int[stringToSplit.Length+1];
			while( start < stringToSplit.Length ) {
				int pos = stringToSplit.IndexOf(splitter,start);
				if (pos != -1) {
					matchPosition[count++] = pos;
					start = pos + splitter.Length;
				} else {
					start = stringToSplit.Length;
				}
			}

			String[] returnVal = new String[count+1];
		
			if (count == 0) { //no matches found
				returnVal[0] = stringToSplit;
			} else {
				// After the decrement, count indexes the last match; the loop fills the pieces
				// between matches.
				count--;
				//part before first match
				returnVal[0] = stringToSplit.Substring(0, matchPosition[0]);
				for(int i = 0; i<count; i++)
					returnVal[i+1] = stringToSplit.Substring(matchPosition[i]+splitter.Length, matchPosition[i+1]- matchPosition[i]-splitter.Length);
				//part after last match
				returnVal[count+1] = stringToSplit.Substring(matchPosition[count]+splitter.Length);
			}
			return returnVal;
		}

		public string StripTags(string text)
		{
			try{
				// Each tag becomes a space, not nothing, so words on either side of a tag stay
				// apart.
				Regex r = new Regex("<[^>]+>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
				text = r.Replace(text, " ");
			}
			catch(Exception){}
			return text;
		}

		/// <summary>
		/// Returns the text after the first start marker up to the next end marker. For "a[b]c",
		/// "[" and "]", startIndex is 2 and endIndex is 3, giving "b". An empty start means from
		/// the beginning, and an empty end means to the end; "" is returned if either marker is
		/// missing.
		/// </summary>
		public string GetBetween(string str, string start, string end){
			int startIndex = 0;
			int endIndex = 0;
			if (start != "") { 
				startIndex = str.IndexOf(start);
				if (startIndex > -1) { 
					startIndex = startIndex + start.Length;
				}

			}
			if (end != "") { 
				if (startIndex >= 0 && str.Length >= startIndex) { 
					endIndex = str.IndexOf(end, startIndex);
				}

			}
			if (startIndex > -1 && endIndex > -1) { 
				if (end != "") { 
					return str.Substring(startIndex, endIndex - startIndex);
				} else { 
					return str.Substring(startIndex);
				}

			} else { 
				return "";
			}

		}

		/// <summary>
		/// Finds markers in lowercased copies but cuts from the original string, so the result
		/// keeps its case.
		/// </summary>
		public string GetUnCaseBetween(string str, string start, string end){
			int startIndex = 0;
			int endIndex = 0;
			if (start != "") {
				startIndex = str.ToLower().IndexOf(start.ToLower());
				if (startIndex > -1) { 
					startIndex = startIndex + start.Length;
				}

			}
			if (end != "") { 
				if (startIndex >= 0 && str.Length >= startIndex) { 
					endIndex = str.ToLower().IndexOf(end.ToLower(), startIndex);
				}

			}
			if (startIndex > -1 && endIndex > -1) { 
				if (end != "") { 
					return str.Substring(startIndex, endIndex - startIndex);
				} else { 
					return str.Substring(startIndex);
				}

			} else { 
				return "";
			}

		}

		/// <summary>
		/// Removes the first start marker, the following end marker and everything between them.
		/// For "x&lt;!--y--&gt;z", start is found at 1 and end at 6, giving "xz". If a marker is
		/// missing, str comes back unchanged.
		/// </summary>
		public string DeleteBetween(string str, string start, string end){
			int startIndex = 0;
			int endIndex = 0;
			if (str.Trim() == "")
				return "";
			if (start != "") { 
				startIndex = str.IndexOf(start);
			}

			if (end != "") { 
				if (startIndex >= 0 && str.Length > startIndex) { 
					endIndex = str.IndexOf(end, startIndex + start.Length);
				}

			}
			if (startIndex > -1 && endIndex > -1) { 
				if (end != "") { 
					return str.Substring(0, startIndex) + str.Substring(endIndex + end.Length);
				} else { 
					return str.Substring(startIndex);
				}

			} else { 
				return str;
			}

		}

		public string DeleteAllBetween(string str, string start, string end){
			string prev = str;
			// Repeats DeleteBetween until a pass leaves the string unchanged, which removes every
			// marked block.
			for(string curr = ""; prev!=curr; curr=prev, prev=DeleteBetween(prev, start, end))
			{}
			return prev;
		}

		//php  function ereg_replace(srchptrn, repl, srchstr)
		public string ereg_replace(String srchptrn, String repl, String text)
		{
			// The pattern is a .NET regex matched case-insensitively, with '.' also matching
			// newlines; repl may use $1-style group references.
			Regex r = new Regex (srchptrn, RegexOptions.Singleline | RegexOptions.IgnoreCase);
			return r.Replace (text, repl);
		}

		//php function implode (o, string[] items)
		public string implode(string clue, ArrayList items)
		{
			string res = "";
			for (int i=0; i<items.Count; i++)
				res+=items[i].ToString()+clue;
			if (res!="")
				res=res.Substring(0, res.Length-clue.Length);
			return res;
		}

		public String GetApplicationPath()
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();            
			System.Reflection.Module[] myModuleArray = myAssembly.GetModules();
			// Gets the directory of the executing assembly's first module; a trailing backslash is
			// then added so callers can append a file name directly.
			string  myApplicationPathString = System.IO.Path.GetDirectoryName(myModuleArray[0].FullyQualifiedName);
			if(myApplicationPathString!="" && myApplicationPathString[myApplicationPathString.Length-1]!='\\')
				myApplicationPathString+='\\';
			return myApplicationPathString;
		}
	}
}
