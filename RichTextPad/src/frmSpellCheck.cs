/*
 * Shows one unknown word, read-only, with its suggestions listed and the first one selected. Each
 * button carries a DialogResult, so a click closes the modal dialog with that result. After OK the
 * caller reads Suggestion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RichTextPad
{
	/// <summary>
	/// Shows a word that is not in the dictionary with its suggestions. The dialog result says
	/// what to do: OK changes it, Ignore passes it, Yes adds it to the user file, Cancel stops.
	/// </summary>
	public class frmSpellCheck : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtWord;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox lstSuggestions;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnIgnore;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSpellCheck(string word, string[] suggestions, bool enableUserFile)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			txtWord.Text = word;
			lstSuggestions.Items.AddRange(suggestions);
			// With no suggestions nothing is selected and Change is disabled, so Suggestion has no
			// item to give.
			if (suggestions.Length > 0)
				lstSuggestions.SelectedIndex = 0;
			btnChange.Enabled = suggestions.Length > 0;
			// Add is disabled when the user word file is turned off.
			btnAdd.Enabled = enableUserFile;
		}

		/// <summary>
		/// The chosen suggestion
		/// </summary>
		public string Suggestion
		{
			// A ListBox's Text is the text of its selected item, or empty when nothing is
			// selected.
			get { return lstSuggestions.Text; }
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
			this.label1 = new System.Windows.Forms.Label();
			this.txtWord = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lstSuggestions = new System.Windows.Forms.ListBox();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnIgnore = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Not in dictionary:";
			// 
			// txtWord
			// 
			this.txtWord.Location = new System.Drawing.Point(8, 24);
			this.txtWord.Name = "txtWord";
			this.txtWord.ReadOnly = true;
			this.txtWord.Size = new System.Drawing.Size(184, 20);
			this.txtWord.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Suggestions:";
			// 
			// lstSuggestions
			// 
			this.lstSuggestions.Location = new System.Drawing.Point(8, 68);
			this.lstSuggestions.Name = "lstSuggestions";
			this.lstSuggestions.Size = new System.Drawing.Size(184, 108);
			this.lstSuggestions.TabIndex = 3;
			// 
			// btnChange
			// 
			this.btnChange.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnChange.Location = new System.Drawing.Point(200, 24);
			this.btnChange.Name = "btnChange";
			this.btnChange.TabIndex = 4;
			this.btnChange.Text = "&Change";
			// 
			// btnIgnore
			// 
			this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnIgnore.Location = new System.Drawing.Point(200, 56);
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.TabIndex = 5;
			this.btnIgnore.Text = "&Ignore";
			// 
			// btnAdd
			// 
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnAdd.Location = new System.Drawing.Point(200, 88);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "&Add";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(200, 152);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// frmSpellCheck
			// 
			this.AcceptButton = this.btnChange;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(282, 184);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnIgnore);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.lstSuggestions);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtWord);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSpellCheck";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check Spelling";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
