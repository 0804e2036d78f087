/*
 * Shows a three-tab options dialog whose values are stored under one registry key, and tracks
 * whether the user changed anything. On Load, the three Load methods fill the controls from the
 * key, then the changes flag is cleared. After that, every control's change handler sets the flag,
 * and Closing asks for confirmation while it is set. Save first validates the dictionary choice.
 * It then writes all three groups back through the Save methods, has the calling main form reload
 * its settings, clears the flag and closes. The registry key and the changes flag are the state
 * these methods share.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using VividDesigns;
using Microsoft.Win32;


namespace RichTextPad
{
	/// <summary>
	/// Options dialog for the application's settings.
	/// </summary>
	public class frmOptions : System.Windows.Forms.Form
	{
		private VividDesigns.Buttons.IconButton btnSave;
		private VividDesigns.Buttons.IconButton btnCancel;
		private System.Windows.Forms.TabPage tabStyle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown txtBulletIndent;
		private System.Windows.Forms.NumericUpDown txtTextIndent;
		/// <summary>
		/// Set to true by every change handler below. It is cleared at the end of frmOptions_Load
		/// and after a successful save, and frmOptions_Closing reads it to decide whether to
		/// prompt.
		/// </summary>
		private bool m_bChangesMade;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkDetectUrls;
		/// <summary>
		/// Stays null unless the creator assigns CallingMainForm. btnSave_Click calls methods on it
		/// after writing the settings.
		/// </summary>
		private frmMain m_frmCallingMainForm;
		private System.Windows.Forms.TabControl tabOptions;
		private System.Windows.Forms.TabPage tabSpellChecker;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cboDictionaryFile;
		private System.Windows.Forms.CheckBox chkEnableUserFile;
		private System.Windows.Forms.CheckBox chkAlertComplete;
		private System.Windows.Forms.CheckBox chkIgnoreAllCapsWords;
		private System.Windows.Forms.CheckBox chkIgnoreHtml;
		private System.Windows.Forms.CheckBox chkIgnoreWordsWithDigits;
		private System.Windows.Forms.Label lblMaxSuggestions;
		private System.Windows.Forms.NumericUpDown txtMaxSuggestions;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkAutoSave;
		private System.Windows.Forms.NumericUpDown txtAutoSaveMinutes;
		private System.Windows.Forms.CheckBox chkAutoSaveNew;

		public frmMain CallingMainForm
		{
			get { return m_frmCallingMainForm; }
			set { m_frmCallingMainForm = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The key is opened once, writable, under the local machine hive. It must already exist,
		/// or OpenSubKey returns null and every Load and Save method below fails on it. Writing
		/// there also needs write access to that hive.
		/// </summary>
		private RegistryKey m_regKey = Registry.LocalMachine.OpenSubKey("Software\\" + 
			Assembly.GetExecutingAssembly().GetName().Name, true);

		/// <summary>
		/// The registry key is opened during construction by the field initializer, but no stored
		/// value reaches the controls until the Load event runs.
		/// </summary>
		public frmOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		/// <summary>
		/// Ensures entered information is in fact valid
		/// </summary>
		private bool CheckRequiredInfo()
		{
			// The check colours its control and records a failure here. The warning is shown once,
			// after the checks, and the caller writes nothing when false is returned.
			bool bInvalid = false;

			// This is empty when no dictionary is selected, including when the stored file was not
			// found in the dic folder.
			if (cboDictionaryFile.Text == string.Empty)
			{
				// The colour is reset to white on a later successful check, so a corrected choice
				// loses the mark the next time Save is clicked.
				cboDictionaryFile.BackColor = Color.LightCoral;
				bInvalid = true;
			}
			else
			{
				cboDictionaryFile.BackColor = Color.White;
			}

			if (bInvalid)
			{
				MessageBox.Show("Some required options are not valid.  Please correct and try again.", "Invalid Options", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Each value is read as an object, turned to text and parsed, so a stored string and the
		/// boxed default both work. For example, a missing AutoSave gives false, then "False", then
		/// false. Text that is not "True" or "False" makes Convert.ToBoolean throw.
		/// </summary>
		private void LoadGeneralOptions()
		{
			chkAutoSave.Checked = Convert.ToBoolean(m_regKey.GetValue("AutoSave", false).ToString());
			chkAutoSaveNew.Checked = Convert.ToBoolean(m_regKey.GetValue("AutoSaveNew", false).ToString());
			// The designer limits this control to 5 to 60 in steps of 5. A stored value outside
			// that range makes the Value setter throw.
			txtAutoSaveMinutes.Value = Convert.ToDecimal(m_regKey.GetValue("AutoSaveMinutes", 5).ToString());
		}
		
		private void SaveGeneralOptions()
		{
			// Bools are stored as the strings "True" or "False", and decimals as text such as "5".
			// The Load methods parse them back with Convert.
			m_regKey.SetValue("AutoSave", chkAutoSave.Checked);
			// These are written even while the controls are disabled, so the last chosen interval
			// and new-document choice survive turning auto save off.
			m_regKey.SetValue("AutoSaveNew", chkAutoSaveNew.Checked);
			m_regKey.SetValue("AutoSaveMinutes", txtAutoSaveMinutes.Value);
		}

		/// <summary>
		/// When a value is missing, the text indent defaults to 20, the bullet indent to 10 and URL
		/// detection to on.
		/// </summary>
		private void LoadStyleOptions()
		{
			// These controls keep the NumericUpDown default range of 0 to 100, so a stored indent
			// above 100 throws on load.
			txtTextIndent.Value = Convert.ToDecimal(m_regKey.GetValue("TextIndent", 20).ToString());
			txtBulletIndent.Value = Convert.ToDecimal(m_regKey.GetValue("BulletIndent", 10).ToString());
			chkDetectUrls.Checked = Convert.ToBoolean(m_regKey.GetValue("DetectUrls", true).ToString());
		}
		
		/// <summary>
		/// Writes the same value names that LoadStyleOptions reads. A name changed in only one of
		/// them makes the load fall back to its default.
		/// </summary>
		private void SaveStyleOptions()
		{
			m_regKey.SetValue("TextIndent", txtTextIndent.Value);
			m_regKey.SetValue("BulletIndent", txtBulletIndent.Value);
			m_regKey.SetValue("DetectUrls", chkDetectUrls.Checked);
		}

		/// <summary>
		/// When a value is missing, every check box here defaults to checked, suggestions to 25 and
		/// the dictionary to "en-GB.dic".
		/// </summary>
		private void LoadSpellCheckerOptions()
		{
			// The dic folder under the startup path must exist, or GetFiles throws. Only bare file
			// names are listed, for example "en-GB.dic".
			string[] strDictionaryFiles = Directory.GetFiles(Application.StartupPath + "\\dic\\");
			FileInfo fiDictionaryFile;

			// Items are added without clearing the list first, so running this twice on one form
			// lists each file twice.
			foreach (string strFile in strDictionaryFiles)
			{
				fiDictionaryFile = new FileInfo(strFile);
				cboDictionaryFile.Items.Add(fiDictionaryFile.Name);
			}

			chkAlertComplete.Checked = Convert.ToBoolean(m_regKey.GetValue("AlertComplete", true).ToString());
			chkIgnoreAllCapsWords.Checked = Convert.ToBoolean(m_regKey.GetValue("IgnoreAllCapsWords", true).ToString());
			chkIgnoreHtml.Checked = Convert.ToBoolean(m_regKey.GetValue("IgnoreHtml", true).ToString());
			chkIgnoreWordsWithDigits.Checked = Convert.ToBoolean(m_regKey.GetValue("IgnoreWordsWithDigits", true).ToString());
			// This control also keeps the default range of 0 to 100, so a stored value above 100
			// throws here.
			txtMaxSuggestions.Value = Convert.ToDecimal(m_regKey.GetValue("MaxSuggestions", 25).ToString());
			// The items must be filled before this line. The list is DropDownList, so a stored
			// name with no matching file leaves Text empty, and CheckRequiredInfo then rejects the
			// save.
			cboDictionaryFile.Text = m_regKey.GetValue("DictionaryFile", "en-GB.dic").ToString();
			chkEnableUserFile.Checked = Convert.ToBoolean(m_regKey.GetValue("EnableUserFile", true).ToString());
		}

		private void SaveSpellCheckerOptions()
		{
			m_regKey.SetValue("AlertComplete", chkAlertComplete.Checked);
			m_regKey.SetValue("IgnoreAllCapsWords", chkIgnoreAllCapsWords.Checked);
			m_regKey.SetValue("IgnoreHtml", chkIgnoreHtml.Checked);
			m_regKey.SetValue("IgnoreWordsWithDigits", chkIgnoreWordsWithDigits.Checked);
			m_regKey.SetValue("MaxSuggestions", txtMaxSuggestions.Value);
			// The bare file name shown in the list is stored, which is the form the load step
			// matches against the listed items.
			m_regKey.SetValue("DictionaryFile", cboDictionaryFile.Text);
			m_regKey.SetValue("EnableUserFile", chkEnableUserFile.Checked);
		}

		/// <summary>
		/// Handles the closing of the form
		/// </summary>
		private void frmOptions_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// After loading and after a successful save the flag is false, so an untouched or
			// just-saved dialog closes with no prompt.
			if (m_bChangesMade)
			{
				// Answering No keeps the dialog open. This prompt also runs when closing through
				// the Cancel button.
				if (MessageBox.Show("Changes have been made that have not been saved.\n\nDo you wish to continue?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					e.Cancel = true;
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptions));
			this.tabOptions = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.chkAutoSaveNew = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtAutoSaveMinutes = new System.Windows.Forms.NumericUpDown();
			this.chkAutoSave = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tabStyle = new System.Windows.Forms.TabPage();
			this.chkDetectUrls = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtTextIndent = new System.Windows.Forms.NumericUpDown();
			this.txtBulletIndent = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabSpellChecker = new System.Windows.Forms.TabPage();
			this.txtMaxSuggestions = new System.Windows.Forms.NumericUpDown();
			this.lblMaxSuggestions = new System.Windows.Forms.Label();
			this.chkIgnoreWordsWithDigits = new System.Windows.Forms.CheckBox();
			this.chkIgnoreHtml = new System.Windows.Forms.CheckBox();
			this.chkIgnoreAllCapsWords = new System.Windows.Forms.CheckBox();
			this.chkAlertComplete = new System.Windows.Forms.CheckBox();
			this.chkEnableUserFile = new System.Windows.Forms.CheckBox();
			this.cboDictionaryFile = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSave = new VividDesigns.Buttons.IconButton();
			this.btnCancel = new VividDesigns.Buttons.IconButton();
			this.tabOptions.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAutoSaveMinutes)).BeginInit();
			this.tabStyle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTextIndent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBulletIndent)).BeginInit();
			this.tabSpellChecker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxSuggestions)).BeginInit();
			this.SuspendLayout();
			// 
			// tabOptions
			// 
			this.tabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabOptions.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabOptions.Controls.Add(this.tabGeneral);
			this.tabOptions.Controls.Add(this.tabStyle);
			this.tabOptions.Controls.Add(this.tabSpellChecker);
			this.tabOptions.Location = new System.Drawing.Point(0, 8);
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.SelectedIndex = 0;
			this.tabOptions.Size = new System.Drawing.Size(368, 221);
			this.tabOptions.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.chkAutoSaveNew);
			this.tabGeneral.Controls.Add(this.label8);
			this.tabGeneral.Controls.Add(this.txtAutoSaveMinutes);
			this.tabGeneral.Controls.Add(this.chkAutoSave);
			this.tabGeneral.Controls.Add(this.label7);
			this.tabGeneral.Location = new System.Drawing.Point(4, 25);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(360, 192);
			this.tabGeneral.TabIndex = 2;
			this.tabGeneral.Text = "General";
			// 
			// chkAutoSaveNew
			// 
			this.chkAutoSaveNew.Enabled = false;
			this.chkAutoSaveNew.Location = new System.Drawing.Point(24, 40);
			this.chkAutoSaveNew.Name = "chkAutoSaveNew";
			this.chkAutoSaveNew.Size = new System.Drawing.Size(168, 24);
			this.chkAutoSaveNew.TabIndex = 4;
			this.chkAutoSaveNew.Text = "Auto save new documents?";
			this.chkAutoSaveNew.CheckedChanged += new System.EventHandler(this.chkAutoSaveNew_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(246, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 20);
			this.label8.TabIndex = 3;
			this.label8.Text = "minutes";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAutoSaveMinutes
			// 
			this.txtAutoSaveMinutes.Enabled = false;
			this.txtAutoSaveMinutes.Increment = new System.Decimal(new int[] {
			 5, 0, 0, 0});
			this.txtAutoSaveMinutes.Location = new System.Drawing.Point(204, 24);
			this.txtAutoSaveMinutes.Maximum = new System.Decimal(new int[] {
																			   60,
																			   0,
																			   0,
																			   0});
			this.txtAutoSaveMinutes.Minimum = new System.Decimal(new int[] {
			 5, 0, 0, 0});
			this.txtAutoSaveMinutes.Name = "txtAutoSaveMinutes";
			this.txtAutoSaveMinutes.Size = new System.Drawing.Size(40, 20);
			this.txtAutoSaveMinutes.TabIndex = 2;
			this.txtAutoSaveMinutes.Value = new System.Decimal(new int[] {
			 5, 0, 0, 0});
			this.txtAutoSaveMinutes.ValueChanged += new System.EventHandler(this.txtAutoSaveMinutes_ValueChanged);
			// 
			// chkAutoSave
			// 
			this.chkAutoSave.Location = new System.Drawing.Point(24, 24);
			this.chkAutoSave.Name = "chkAutoSave";
			this.chkAutoSave.Size = new System.Drawing.Size(200, 20);
			this.chkAutoSave.TabIndex = 1;
			this.chkAutoSave.Text = "Autosave open documents every";
			this.chkAutoSave.CheckedChanged += new System.EventHandler(this.chkAutoSave_CheckedChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "Auto Save";
			// 
			// tabStyle
			// 
			this.tabStyle.Controls.Add(this.chkDetectUrls);
			this.tabStyle.Controls.Add(this.label4);
			this.tabStyle.Controls.Add(this.txtTextIndent);
			this.tabStyle.Controls.Add(this.txtBulletIndent);
			this.tabStyle.Controls.Add(this.label3);
			this.tabStyle.Controls.Add(this.label2);
			this.tabStyle.Controls.Add(this.label1);
			this.tabStyle.Location = new System.Drawing.Point(4, 25);
			this.tabStyle.Name = "tabStyle";
			this.tabStyle.Size = new System.Drawing.Size(360, 192);
			this.tabStyle.TabIndex = 0;
			this.tabStyle.Text = "Style";
			// 
			// chkDetectUrls
			// 
			this.chkDetectUrls.Location = new System.Drawing.Point(24, 72);
			this.chkDetectUrls.Name = "chkDetectUrls";
			this.chkDetectUrls.Size = new System.Drawing.Size(168, 16);
			this.chkDetectUrls.TabIndex = 6;
			this.chkDetectUrls.Text = "Detect URLs in documents?";
			this.chkDetectUrls.CheckedChanged += new System.EventHandler(this.chkDetectUrls_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "General";
			// 
			// txtTextIndent
			// 
			this.txtTextIndent.Location = new System.Drawing.Point(248, 24);
			this.txtTextIndent.Name = "txtTextIndent";
			this.txtTextIndent.Size = new System.Drawing.Size(40, 20);
			this.txtTextIndent.TabIndex = 4;
			this.txtTextIndent.ValueChanged += new System.EventHandler(this.txtTextIndent_ValueChanged);
			// 
			// txtBulletIndent
			// 
			this.txtBulletIndent.Location = new System.Drawing.Point(96, 24);
			this.txtBulletIndent.Name = "txtBulletIndent";
			this.txtBulletIndent.Size = new System.Drawing.Size(40, 20);
			this.txtBulletIndent.TabIndex = 3;
			this.txtBulletIndent.ValueChanged += new System.EventHandler(this.txtBulletIndent_ValueChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Indents";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(184, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Text Indent";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Bullet Indent";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabSpellChecker
			// 
			this.tabSpellChecker.Controls.Add(this.txtMaxSuggestions);
			this.tabSpellChecker.Controls.Add(this.lblMaxSuggestions);
			this.tabSpellChecker.Controls.Add(this.chkIgnoreWordsWithDigits);
			this.tabSpellChecker.Controls.Add(this.chkIgnoreHtml);
			this.tabSpellChecker.Controls.Add(this.chkIgnoreAllCapsWords);
			this.tabSpellChecker.Controls.Add(this.chkAlertComplete);
			this.tabSpellChecker.Controls.Add(this.chkEnableUserFile);
			this.tabSpellChecker.Controls.Add(this.cboDictionaryFile);
			this.tabSpellChecker.Controls.Add(this.label6);
			this.tabSpellChecker.Controls.Add(this.label5);
			this.tabSpellChecker.Location = new System.Drawing.Point(4, 25);
			this.tabSpellChecker.Name = "tabSpellChecker";
			this.tabSpellChecker.Size = new System.Drawing.Size(360, 192);
			this.tabSpellChecker.TabIndex = 1;
			this.tabSpellChecker.Text = "Spell Checker";
			// 
			// txtMaxSuggestions
			// 
			this.txtMaxSuggestions.Location = new System.Drawing.Point(304, 24);
			this.txtMaxSuggestions.Name = "txtMaxSuggestions";
			this.txtMaxSuggestions.Size = new System.Drawing.Size(40, 20);
			this.txtMaxSuggestions.TabIndex = 8;
			this.txtMaxSuggestions.ValueChanged += new System.EventHandler(this.txtMaxSuggestions_ValueChanged);
			// 
			// lblMaxSuggestions
			// 
			this.lblMaxSuggestions.Location = new System.Drawing.Point(208, 24);
			this.lblMaxSuggestions.Name = "lblMaxSuggestions";
			this.lblMaxSuggestions.Size = new System.Drawing.Size(96, 20);
			this.lblMaxSuggestions.TabIndex = 9;
			this.lblMaxSuggestions.Text = "Max Suggestions";
			this.lblMaxSuggestions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkIgnoreWordsWithDigits
			// 
			this.chkIgnoreWordsWithDigits.Location = new System.Drawing.Point(24, 64);
			this.chkIgnoreWordsWithDigits.Name = "chkIgnoreWordsWithDigits";
			this.chkIgnoreWordsWithDigits.Size = new System.Drawing.Size(152, 24);
			this.chkIgnoreWordsWithDigits.TabIndex = 7;
			this.chkIgnoreWordsWithDigits.Text = "Ignore words with digits?";
			this.chkIgnoreWordsWithDigits.CheckedChanged += new System.EventHandler(this.chkIgnoreWordsWithDigits_CheckedChanged);
			// 
			// chkIgnoreHtml
			// 
			this.chkIgnoreHtml.Location = new System.Drawing.Point(24, 24);
			this.chkIgnoreHtml.Name = "chkIgnoreHtml";
			this.chkIgnoreHtml.Size = new System.Drawing.Size(88, 24);
			this.chkIgnoreHtml.TabIndex = 6;
			this.chkIgnoreHtml.Text = "Ignore Html?";
			this.chkIgnoreHtml.CheckedChanged += new System.EventHandler(this.chkIgnoreHtml_CheckedChanged);
			// 
			// chkIgnoreAllCapsWords
			// 
			this.chkIgnoreAllCapsWords.Location = new System.Drawing.Point(24, 48);
			this.chkIgnoreAllCapsWords.Name = "chkIgnoreAllCapsWords";
			this.chkIgnoreAllCapsWords.Size = new System.Drawing.Size(136, 16);
			this.chkIgnoreAllCapsWords.TabIndex = 5;
			this.chkIgnoreAllCapsWords.Text = "Ignore words in CAPS?";
			this.chkIgnoreAllCapsWords.CheckedChanged += new System.EventHandler(this.chkIgnoreAllCapsWords_CheckedChanged);
			// 
			// chkAlertComplete
			// 
			this.chkAlertComplete.Location = new System.Drawing.Point(24, 88);
			this.chkAlertComplete.Name = "chkAlertComplete";
			this.chkAlertComplete.Size = new System.Drawing.Size(192, 24);
			this.chkAlertComplete.TabIndex = 4;
			this.chkAlertComplete.Text = "Alert when spell check complete?";
			this.chkAlertComplete.CheckedChanged += new System.EventHandler(this.chkAlertComplete_CheckedChanged);
			// 
			// chkEnableUserFile
			// 
			this.chkEnableUserFile.Location = new System.Drawing.Point(24, 160);
			this.chkEnableUserFile.Name = "chkEnableUserFile";
			this.chkEnableUserFile.Size = new System.Drawing.Size(144, 24);
			this.chkEnableUserFile.TabIndex = 3;
			this.chkEnableUserFile.Text = "Enable user dictionary?";
			this.chkEnableUserFile.CheckedChanged += new System.EventHandler(this.chkEnableUserFile_CheckedChanged);
			// 
			// cboDictionaryFile
			// 
			this.cboDictionaryFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDictionaryFile.Location = new System.Drawing.Point(24, 136);
			this.cboDictionaryFile.Name = "cboDictionaryFile";
			this.cboDictionaryFile.Size = new System.Drawing.Size(80, 21);
			this.cboDictionaryFile.TabIndex = 2;
			this.cboDictionaryFile.SelectedIndexChanged += new System.EventHandler(this.cboDictionaryFile_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(8, 120);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Dictionary";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Spell Checker";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Blur = true;
			this.btnSave.Icon = ((System.Drawing.Bitmap)(resources.GetObject("btnSave.Icon")));
			this.btnSave.IconSize = new System.Drawing.Size(24, 24);
			this.btnSave.Location = new System.Drawing.Point(296, 240);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(30, 30);
			this.btnSave.TabIndex = 1;
			this.btnSave.TooltipText = "";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Blur = true;
			this.btnCancel.Icon = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.Icon")));
			this.btnCancel.IconSize = new System.Drawing.Size(24, 24);
			this.btnCancel.Location = new System.Drawing.Point(336, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(30, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.TooltipText = "";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 274);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tabOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "frmOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RichTextPad Options";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOptions_Closing);
			this.Load += new System.EventHandler(this.frmOptions_Load);
			this.tabOptions.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAutoSaveMinutes)).EndInit();
			this.tabStyle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTextIndent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBulletIndent)).EndInit();
			this.tabSpellChecker.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtMaxSuggestions)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Button Events

		/// <summary>
		/// Cancels all changes made and closes the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, so pending edits still trigger the prompt. Nothing is written
			// to the registry on this path.
			this.Close();
		}

		/// <summary>
		/// Saves my application setup information and closes the form.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// When validation fails, nothing is stored and the dialog stays open.
			if (CheckRequiredInfo())
			{
				// Each group writes straight to the key in this order. An exception partway
				// through leaves the earlier groups already stored.
				SaveGeneralOptions();
				SaveStyleOptions();
				SaveSpellCheckerOptions();

				// CallingMainForm must be set before Save is clicked. The settings are written
				// first, and then the main window is asked to reload them.
				m_frmCallingMainForm.LoadSettings();
				m_frmCallingMainForm.SetMDIChildrenOptions();

				// Everything is stored now, so closing does not ask about unsaved changes.
				m_bChangesMade = false;
				this.Close();
			}
		}

		#endregion

		#region form events

		/// <summary>
		/// Loads the form and fills the controls with the stored options.
		/// </summary>
		private void frmOptions_Load(object sender, System.EventArgs e)
		{
			// The general and style groups are filled before the spell checker group. Only the
			// spell checker group touches the disk, and it throws if the dic folder is missing.
			LoadGeneralOptions();
			LoadStyleOptions();
			LoadSpellCheckerOptions();
            
			// Setting the controls in the Load methods fires their change handlers, which set this
			// flag. It is reset here so that a dialog nobody has touched closes without the
			// unsaved-changes prompt.
			m_bChangesMade = false;
		}

		#endregion	
	
		#region text changed events...used to catch unsaved changes

		/// <summary>
		/// This handler and the ones below only raise the flag. Any change counts as unsaved, even
		/// one set back to its old value, and the flag is only cleared by loading or saving.
		/// </summary>
		private void txtBulletIndent_ValueChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void txtTextIndent_ValueChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void chkDetectUrls_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void chkIgnoreHtml_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void chkIgnoreAllCapsWords_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void chkIgnoreWordsWithDigits_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void chkAlertComplete_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void txtMaxSuggestions_ValueChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void cboDictionaryFile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		private void chkEnableUserFile_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		#endregion

		#region General Tab events

		private void chkAutoSave_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
			// Both controls start disabled in the designer. They are only enabled here, including
			// when loading sets AutoSave to true. A stored false raises no event, so they stay
			// disabled.
			chkAutoSaveNew.Enabled = chkAutoSave.Checked;
			txtAutoSaveMinutes.Enabled = chkAutoSave.Checked;
		}

		/// <summary>
		/// Only reachable once auto save is checked, because this box stays disabled until then.
		/// Loading a stored true still raises it, and frmOptions_Load clears the flag afterwards.
		/// </summary>
		private void chkAutoSaveNew_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		/// <summary>
		/// Fires for each 5-minute step and on load, since the designer sets Increment to 5 and
		/// Load sets the value from the registry.
		/// </summary>
		private void txtAutoSaveMinutes_ValueChanged(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		#endregion

	}
}
