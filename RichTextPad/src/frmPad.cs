using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using WeCantSpell.Hunspell;

namespace RichTextPad
{
	/// <summary>
	/// A document window: its rich text box, its file, its tab and its printing.
	/// </summary>
	public class frmPad : System.Windows.Forms.Form
	{
		#region Form Variables
		public System.Windows.Forms.RichTextBox txtPad;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Crownwood.Magic.Controls.TabControl m_tabCtrl;
		private Crownwood.Magic.Controls.TabPage m_tabPag;
		private string m_sFilename = string.Empty;
		private int m_iPrintPosition;
		private RegistryKey m_regKey = Registry.LocalMachine.OpenSubKey("Software\\" + 
			Assembly.GetExecutingAssembly().GetName().Name, true);

		/// <summary>
		/// The main window's tab strip
		/// </summary>
		public Crownwood.Magic.Controls.TabControl TabCtrl
		{
			get { return m_tabCtrl; }
			set { m_tabCtrl = value; }
		}

		/// <summary>
		/// This pad's tab in TabCtrl
		/// </summary>
		public Crownwood.Magic.Controls.TabPage TabPag
		{
			get { return m_tabPag; }
			set { m_tabPag = value; }
		}

		/// <summary>
		/// The pad's file, or string.Empty until it has one
		/// </summary>
		public string Filename
		{
			get { return m_sFilename; }
		}
		#endregion

		public frmPad()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadSettings();
		}

		public frmPad(string filename) : this()
		{
			m_sFilename = filename;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtPad = new System.Windows.Forms.RichTextBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.SuspendLayout();
			// 
			// txtPad
			// 
			this.txtPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPad.HideSelection = false;
			this.txtPad.Location = new System.Drawing.Point(0, 0);
			this.txtPad.Name = "txtPad";
			this.txtPad.Size = new System.Drawing.Size(392, 270);
			this.txtPad.TabIndex = 0;
			this.txtPad.Text = "";
			this.txtPad.WordWrap = true;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "rtf";
			this.saveFileDialog1.Filter = "Rich Text Files (*.rtf)|*.rtf|Text files (*.txt)|*.txt";
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.Document = this.printDocument1;
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.Document = this.printDocument1;
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// frmPad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 270);
			this.Controls.Add(this.txtPad);
			this.Name = "frmPad";
			this.Text = "frmPad";
			this.Activated += new System.EventHandler(this.frmPad_Activated);
			this.Closed += new System.EventHandler(this.frmPad_Closed);
			this.Load += new System.EventHandler(this.frmPad_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Files ending in .txt are plain text; all others are rich text.
		/// </summary>
		private static RichTextBoxStreamType StreamType(string sFilename)
		{
			if (Path.GetExtension(sFilename).ToLower() == ".txt")
				return RichTextBoxStreamType.PlainText;
			else
				return RichTextBoxStreamType.RichText;
		}

		private RecentFilesManager RecentFiles
		{
			get { return ((frmMain) this.MdiParent).RecentFilesMan; }
		}

		public void LoadSettings()
		{
			txtPad.DetectUrls = Convert.ToBoolean(m_regKey.GetValue("DetectUrls", true).ToString());
		}

		/// <summary>
		/// Saves to the pad's file; an untitled pad asks for a name first, and saves nothing
		/// when the dialog is cancelled.
		/// </summary>
		public void SaveDocument()
		{
			if (m_sFilename == string.Empty)
			{
				if (saveFileDialog1.ShowDialog() != DialogResult.OK || saveFileDialog1.FileName == string.Empty)
					return;

				m_sFilename = saveFileDialog1.FileName;
				this.Text = new FileInfo(m_sFilename).Name;
				m_tabPag.Title = this.Text;
				RecentFiles.AddRecentFile(m_sFilename);
			}
			txtPad.SaveFile(m_sFilename, StreamType(m_sFilename));
		}

		#region Printing
		public void PageSetup()
		{
			pageSetupDialog1.ShowDialog();
		}

		public void PrintPreview()
		{
			printPreviewDialog1.ShowDialog();
		}

		public void Print()
		{
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				// Mono's print preview leaves its own controller on the document; this one prints.
				printDocument1.PrintController = new StandardPrintController();
				printDocument1.Print();
			}
		}

		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			m_iPrintPosition = 0;
		}

		/// <summary>
		/// Draws as much of the remaining text as fits within the margins, and asks for another
		/// page while text remains.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			int iChars, iLines;
			string sText = txtPad.Text.Substring(m_iPrintPosition);
			StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
			format.Trimming = StringTrimming.Word;
			// The margins are in hundredths of an inch. Drawing in points keeps the measured and
			// the drawn text of the same size on Mono's printer pages.
			e.Graphics.PageUnit = GraphicsUnit.Point;
			RectangleF rcMargins = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);

			e.Graphics.MeasureString(sText, txtPad.Font, rcMargins.Size, format, out iChars, out iLines);
			e.Graphics.DrawString(sText.Substring(0, iChars), txtPad.Font, Brushes.Black, rcMargins, format);
			m_iPrintPosition += iChars;
			e.HasMorePages = iChars > 0 && m_iPrintPosition < txtPad.Text.Length;
		}
		#endregion

		#region Spell Check
		/// <summary>
		/// Checks every word of the pad against the dictionary chosen in Options, and offers
		/// suggestions for each unknown word.
		/// </summary>
		public void SpellCheck()
		{
			string sDictionary = Application.StartupPath + "\\dic\\" + m_regKey.GetValue("DictionaryFile", "en-GB.dic").ToString();
			string sUserFile = Application.StartupPath + "\\user.dic";
			int iMaxSuggestions = Convert.ToInt32(m_regKey.GetValue("MaxSuggestions", 25).ToString());
			bool bIgnoreAllCaps = Convert.ToBoolean(m_regKey.GetValue("IgnoreAllCapsWords", true).ToString());
			bool bIgnoreHtml = Convert.ToBoolean(m_regKey.GetValue("IgnoreHtml", true).ToString());
			bool bIgnoreDigits = Convert.ToBoolean(m_regKey.GetValue("IgnoreWordsWithDigits", true).ToString());
			bool bEnableUserFile = Convert.ToBoolean(m_regKey.GetValue("EnableUserFile", true).ToString());

			WordList wordList;
			// The dictionary is a plain word list, so the affixes hold only the letters tried
			// for suggestions.
			using (Stream dicStream = File.OpenRead(sDictionary))
			using (Stream affStream = new MemoryStream(Encoding.ASCII.GetBytes("SET UTF-8\nTRY esianrtolcdugmphbyfvkwzxjqESIANRTOLCDUGMPHBYFVKWZXJQ'\n")))
			{
				wordList = WordList.CreateFromStreams(dicStream, affStream);
			}
			ArrayList alUserWords = new ArrayList();
			if (bEnableUserFile && File.Exists(sUserFile))
				alUserWords.AddRange(File.ReadAllLines(sUserFile));

			Regex reWords = new Regex(@"<[^>]*>|\w+(?:'\w+)*");
			int iPosition = 0;
			Match match;
			while ((match = reWords.Match(txtPad.Text, iPosition)).Success)
			{
				string sWord = match.Value;
				iPosition = match.Index + match.Length;

				if (sWord.StartsWith("<"))
				{
					// A tag is passed over whole when Html is ignored; otherwise the words inside
					// it are checked.
					if (!bIgnoreHtml)
						iPosition = match.Index + 1;
					continue;
				}
				if ((bIgnoreAllCaps && sWord == sWord.ToUpper() && sWord != sWord.ToLower())
					|| (bIgnoreDigits && Regex.IsMatch(sWord, @"\d"))
					|| alUserWords.Contains(sWord) || wordList.Check(sWord))
					continue;

				txtPad.Select(match.Index, match.Length);
				ArrayList alSuggestions = new ArrayList();
				foreach (string sSuggestion in wordList.Suggest(sWord))
				{
					if (alSuggestions.Count == iMaxSuggestions)
						break;
					alSuggestions.Add(sSuggestion);
				}

				frmSpellCheck dlgSpellCheck = new frmSpellCheck(sWord, (string[]) alSuggestions.ToArray(typeof(string)), bEnableUserFile);
				switch (dlgSpellCheck.ShowDialog(this))
				{
					case DialogResult.OK:
						txtPad.SelectedText = dlgSpellCheck.Suggestion;
						iPosition = match.Index + dlgSpellCheck.Suggestion.Length;
						break;
					case DialogResult.Yes:
						alUserWords.Add(sWord);
						File.AppendAllText(sUserFile, sWord + Environment.NewLine);
						break;
					case DialogResult.Cancel:
						return;
				}
			}

			if (Convert.ToBoolean(m_regKey.GetValue("AlertComplete", true).ToString()))
				MessageBox.Show("The spelling check is complete.", "Check Spelling", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		#endregion

		#region Form Events
		/// <summary>
		/// The file is read once the pad's window exists; Mono's text box drops the formatting
		/// of rich text loaded before then.
		/// </summary>
		private void frmPad_Load(object sender, System.EventArgs e)
		{
			if (m_sFilename != string.Empty)
			{
				txtPad.LoadFile(m_sFilename, StreamType(m_sFilename));
				RecentFiles.AddRecentFile(m_sFilename);
			}
		}

		/// <summary>
		/// Activating the pad, from the Window menu for example, selects its tab.
		/// </summary>
		private void frmPad_Activated(object sender, System.EventArgs e)
		{
			m_tabCtrl.SelectedTab = m_tabPag;
		}

		private void frmPad_Closed(object sender, System.EventArgs e)
		{
			m_tabCtrl.TabPages.Remove(m_tabPag);
		}
		#endregion
	}
}
