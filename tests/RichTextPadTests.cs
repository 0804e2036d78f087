/*
 * Drives RichTextPad's main form inside the test process. Each test gets a fresh frmMain shown
 * over a cleared RichTextPad registry key, with the shipped dictionaries copied beside the
 * program. Dispose closes the form and removes what was copied, along with user.dic. Tests reach
 * private controls, fields and handlers by name through Ui. They click toolbar buttons by calling
 * the toolbar's ButtonClick handler. They answer modal dialogs with timers queued before the
 * action that shows them. The registry and Application.StartupPath are shared, so tests must not
 * overlap, and the assembly disables parallel runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TabControl = Crownwood.Magic.Controls.TabControl;
using RichTextPad;
using Xunit;

namespace Tests
{
	public class RichTextPadTests : IDisposable
	{
		private frmMain main;
		private Microsoft.Win32.RegistryKey settings;
		/// <summary>
		/// A field initializer runs before the constructor body, so the dictionaries are in place
		/// before frmMain is created. The flag records whether this test made the dic folder.
		/// </summary>
		private bool copiedDictionaries = Ui.CopyDictionaries();

		public RichTextPadTests()
		{
			settings = Ui.Settings("RichTextPad");
			main = Ui.Show(new frmMain());
		}

		/// <summary>
		/// xUnit builds a new instance for each test and disposes it afterwards. The dic folder is
		/// deleted only when this instance made it, so a folder that was already there stays.
		/// File.Delete does nothing when user.dic does not exist.
		/// </summary>
		public void Dispose()
		{
			main.Close();
			main.Dispose();
			if (copiedDictionaries)
				Directory.Delete(Path.Combine(Application.StartupPath, "dic"), true);
			File.Delete(Path.Combine(Application.StartupPath, "user.dic"));
		}

		private frmPad ActivePad
		{
			// Gives null when no pad is open, since casting a null form gives null.
			get { return (frmPad) main.ActiveMdiChild; }
		}

		private TabControl Tabs
		{
			get { return (TabControl) Ui.Get(main, "tabMain"); }
		}

		private static string TempFile(string name, string text)
		{
			// Files go into the run's own temp folder and overwrite any earlier file of the same
			// name.
			string path = Path.Combine(Ui.Temp, name);
			File.WriteAllText(path, text);
			return path;
		}

		private void ClickTool(string toolBar, string button)
		{
			// The toolbar field and its handler share a name pattern: toolBar "ToolBar_Main" is
			// clicked through "ToolBar_Main_ButtonClick", with the button field wrapped in the
			// event arguments. DoEvents lets whatever the click posted be handled before the test
			// checks.
			ToolBar bar = (ToolBar) Ui.Get(main, toolBar);
			Ui.Call(main, toolBar + "_ButtonClick", bar, new ToolBarButtonClickEventArgs((ToolBarButton) Ui.Get(main, button)));
			Application.DoEvents();
		}

		/// <summary>
		/// Closes the pads one by one with the tab strip's close button.
		/// </summary>
		private void CloseEveryPad()
		{
			// Each close through the tab strip's handler is expected to remove one pad.
			// Assert.Empty then checks that the tabs went with the pads.
			while (main.MdiChildren.Length > 0)
				Ui.Call(main, "OnClosePressed", Tabs, EventArgs.Empty);
			Application.DoEvents();
			Assert.Empty(Tabs.TabPages);
		}

		[Fact]
		public void StartOpensOneUntitledPadWithItsTab()
		{
			// A fresh main form starts with exactly one pad, and its tab and the font box match
			// that pad.
			Assert.Single(main.MdiChildren);
			Assert.Equal("Untitled_1", ActivePad.Text);
			Assert.Single(Tabs.TabPages);
			Assert.Equal("Untitled_1", Tabs.SelectedTab.Title);
			Assert.Equal(ActivePad.txtPad.Font.FontFamily.Name, ((ComboBox) Ui.Get(main, "cboFont")).Text);
		}

		[Fact]
		public void NewAddsANumberedPadAndTab()
		{
			// The toolbar button and the menu item both add a pad. The names count on from the
			// first pad, 1, 2, 3, and the new pad's tab becomes the selected one.
			ClickTool("ToolBar_Main", "btnNew");
			Ui.Raise(main, "mnuFile_New_Click");

			Assert.Equal(3, main.MdiChildren.Length);
			Assert.Equal("Untitled_3", ActivePad.Text);
			Assert.Equal(new[] { "Untitled_1", "Untitled_2", "Untitled_3" }, Tabs.TabPages.Select(t => t.Title));
			Assert.Same(ActivePad.TabPag, Tabs.SelectedTab);
		}

		[Fact]
		public void OpenReadsTextAndRichTextIntoPadsNamedAfterTheFiles()
		{
			// A .txt file whose text looks like RTF must come in literally, which shows that text
			// files are not parsed as rich text.
			string txt = TempFile("plain.txt", "{\\rtf1 not rich}");
			// \fs24 is in RTF half-points, so the size box should read 12.
			string rtf = TempFile("rich.rtf", "{\\rtf1\\ansi{\\fonttbl{\\f0 Arial;}}{\\colortbl;\\red255\\green0\\blue0;}\\f0\\fs24 Hello \\b bold\\b0  and \\cf1 red\\cf0  text.\\par}");

			Ui.AnswerFile(txt);
			Ui.Raise(main, "mnuFile_Open_Click");
			Assert.Equal("plain.txt", ActivePad.Text);
			Assert.Equal("{\\rtf1 not rich}", ActivePad.txtPad.Text);

			Ui.AnswerFile(rtf);
			ClickTool("ToolBar_Main", "btnOpen");
			Assert.Equal("rich.rtf", ActivePad.Text);
			Assert.Equal("rich.rtf", Tabs.SelectedTab.Title);
			Assert.Equal(rtf, ActivePad.Filename);
			Assert.StartsWith("Hello bold and red text.", ActivePad.txtPad.Text);
			// The pad shows the file's formatting, and the size box its size.
			Assert.Equal("12", ((ComboBox) Ui.Get(main, "cboFontSize")).Text);
			// "Hello " is six characters, so Select(6, 4) covers "bold".
			ActivePad.txtPad.Select(6, 4);
			Assert.True(ActivePad.txtPad.SelectionFont.Bold);
			Assert.Equal(12f, ActivePad.txtPad.SelectionFont.Size);
			// Offset 15 is 6 for "Hello " plus 4 for "bold" plus 5 for " and ", so Select(15, 3)
			// covers "red", which \cf1 colours from the colour table's first entry.
			ActivePad.txtPad.Select(15, 3);
			Assert.Equal(Color.Red.ToArgb(), ActivePad.txtPad.SelectionColor.ToArgb());
			Assert.False(ActivePad.txtPad.SelectionFont.Bold);
		}

		[Fact]
		public void SaveAsksUntitledPadsForANameAndWritesTextOrRichText()
		{
			string txt = Path.Combine(Ui.Temp, "named.txt");
			ActivePad.txtPad.Text = "plain words";
			Ui.AnswerFile(txt);
			// An untitled pad has no file, so Save must ask through the file dialog that
			// AnswerFile answers. Afterwards the pad and its tab take the chosen file's name.
			ClickTool("ToolBar_Main", "btnSave");
			// TrimEnd drops the line end the saved text may carry.
			Assert.Equal("plain words", File.ReadAllText(txt).TrimEnd('\n'));
			Assert.Equal("named.txt", ActivePad.Text);
			Assert.Equal("named.txt", ActivePad.TabPag.Title);

			string rtf = TempFile("save.rtf", "{\\rtf1 old\\par}");
			// OpenRecentFile opens a path without a dialog, and this test uses it that way.
			main.OpenRecentFile(rtf);
			ActivePad.txtPad.Text = "rich text";
			ActivePad.txtPad.Select(0, 4);
			ClickTool("ToolBar_Style", "btnStyle_Bold");
			Ui.Raise(main, "mnuFile_Save_Click");
			Assert.StartsWith("{\\rtf", File.ReadAllText(rtf));
			// Closing and reopening proves the bold run was written to the file, not only kept in
			// the control.
			ActivePad.Close();

			// Reopened, the pad shows the bold word again.
			main.OpenRecentFile(rtf);
			Assert.StartsWith("rich text", ActivePad.txtPad.Text);
			ActivePad.txtPad.Select(0, 4);
			Assert.True(ActivePad.txtPad.SelectionFont.Bold);
			ActivePad.txtPad.Select(5, 4);
			Assert.False(ActivePad.txtPad.SelectionFont.Bold);
		}

		[Fact]
		public void RecentFilesAreKeptNewestFirstAndReopen()
		{
			string first = TempFile("first.txt", "one");
			string second = TempFile("second.txt", "two");
			// Opening first again moves it ahead of second rather than adding a duplicate.
			main.OpenRecentFile(first);
			main.OpenRecentFile(second);
			main.OpenRecentFile(first);
			main.Close();

			// The new main form must rebuild the recent list from what the old one stored.
			main = Ui.Show(new frmMain());
			MenuItem recent = (MenuItem) Ui.Get(main, "mnuFile_RecentFiles");
			Assert.Equal(new[] { first, second }, recent.MenuItems.Cast<MenuItem>().Select(m => m.Text));

			// Reopening second moves it to the front, giving second, first. The four new files
			// then give file6, file5, file4, file3, second, first. Trimming that to five drops
			// first, which the last assert checks.
			recent.MenuItems[1].PerformClick();
			Assert.Equal("second.txt", ActivePad.Text);
			Assert.Equal("two", ActivePad.txtPad.Text);

			// Only the five newest are kept.
			for (int i = 3; i <= 6; i++)
				main.OpenRecentFile(TempFile("file" + i + ".txt", "more"));
			Assert.Equal(5, recent.MenuItems.Count);
			Assert.EndsWith("file6.txt", recent.MenuItems[0].Text);
			Assert.DoesNotContain(first, recent.MenuItems.Cast<MenuItem>().Select(m => m.Text));
		}

		[Fact]
		public void TabsBringTheirPadForwardAndCloseTheActivePad()
		{
			Ui.Raise(main, "mnuFile_New_Click");
			frmPad first = (frmPad) main.MdiChildren[0];
			// The selection font is changed so that bringing this pad forward can be seen in the
			// font and size boxes.
			first.txtPad.SelectionFont = new Font(FontFamily.GenericSerif, 14);

			// Selecting the first pad's tab must activate that pad.
			Tabs.SelectedTab = first.TabPag;
			Application.DoEvents();
			Assert.Same(first, ActivePad);
			Assert.Equal(FontFamily.GenericSerif.Name, ((ComboBox) Ui.Get(main, "cboFont")).Text);
			Assert.Equal("14", ((ComboBox) Ui.Get(main, "cboFontSize")).Text);

			// The close button closes the active pad, the first one, leaving only Untitled_2 and
			// its tab.
			Ui.Call(main, "OnClosePressed", Tabs, EventArgs.Empty);
			Application.DoEvents();
			Assert.Single(main.MdiChildren);
			Assert.Equal(new[] { "Untitled_2" }, Tabs.TabPages.Select(t => t.Title));
			Assert.Equal("Untitled_2", Tabs.SelectedTab.Title);
		}

		[Fact]
		public void EditToolBarActsOnTheActivePad()
		{
			RichTextBox pad = ActivePad.txtPad;
			pad.Text = "cut me";
			// Select(0, 4) covers "cut ", so cutting leaves "me". Undo and redo then go back and
			// forth between the two texts.
			pad.Select(0, 4);
			ClickTool("ToolBar_Main", "btnCut");
			Assert.Equal("me", pad.Text);
			ClickTool("ToolBar_Main", "btnUndo");
			Assert.Equal("cut me", pad.Text);
			ClickTool("ToolBar_Main", "btnRedo");
			Assert.Equal("me", pad.Text);

			// A paste at offset 2, after "me", puts the cut text at the end.
			pad.Select(2, 0);
			ClickTool("ToolBar_Main", "btnPaste");
			// Mono pastes the cut rich text as a paragraph, with its line end.
			Assert.Equal("mecut ", pad.Text.TrimEnd('\n'));
			pad.SelectAll();
			ClickTool("ToolBar_Main", "btnCopy");
			Assert.Contains("mecut", Clipboard.GetText());

			// With every pad closed, the edit buttons do nothing.
			CloseEveryPad();
			// Because handler exceptions are thrown rather than shown, these clicks fail the test
			// if a button touches a pad that is not there.
			foreach (string button in new[] { "btnCut", "btnCopy", "btnPaste", "btnUndo", "btnRedo" })
				ClickTool("ToolBar_Main", button);
		}

		[Fact]
		public void StyleToolBarChangesTheSelection()
		{
			RichTextBox pad = ActivePad.txtPad;
			pad.Text = "styled";
			pad.SelectAll();

			// Bold toggles: the second click removes it and leaves underline.
			ClickTool("ToolBar_Style", "btnStyle_Bold");
			ClickTool("ToolBar_Style", "btnStyle_Underline");
			Assert.Equal(FontStyle.Bold | FontStyle.Underline, pad.SelectionFont.Style);
			ClickTool("ToolBar_Style", "btnStyle_Bold");
			Assert.Equal(FontStyle.Underline, pad.SelectionFont.Style);

			ClickTool("ToolBar_Style", "btnStyle_AlignCenter");
			Assert.Equal(HorizontalAlignment.Center, pad.SelectionAlignment);

			// Mono's RichTextBox keeps no indent or bullet of a selection; the bullet indent set
			// before the toggle is what can be seen.
			ClickTool("ToolBar_Style", "btnStyle_IndentIncrease");
			ClickTool("ToolBar_Style", "btnStyle_IndentDecrease");
			ClickTool("ToolBar_Style", "btnStyle_Bullets");
			Assert.Equal(10, pad.BulletIndent);

			pad.Select(0, 3);
			// The answer is queued before the click, because the click waits in ShowDialog until
			// the timer answers.
			AnswerColour(Color.Red, "okButton");
			ClickTool("ToolBar_Style", "btnStyle_FontColour");
			Assert.Equal(Color.Red.ToArgb(), pad.SelectionColor.ToArgb());

			// A colour picked and then cancelled leaves the selection's colour as it was.
			pad.Select(3, 3);
			AnswerColour(Color.Blue, "cancelButton");
			ClickTool("ToolBar_Style", "btnStyle_FontColour");
			// The pad's ForeColor is what the unchanged selection is expected to show.
			Assert.Equal(pad.ForeColor.ToArgb(), pad.SelectionColor.ToArgb());

			// With every pad closed, the style buttons do nothing.
			CloseEveryPad();
			ClickTool("ToolBar_Style", "btnStyle_Bold");
		}

		/// <summary>
		/// Answers the font colour dialog by picking the colour, then clicking its button.
		/// </summary>
		private void AnswerColour(Color colour, string button)
		{
			// The colour is set on the ColorDialog reached through the main form's colorDialog1
			// field, by writing the selected-colour panel inside Mono's dialog. Only then is the
			// named button clicked.
			ColorDialog colours = (ColorDialog) Ui.Get(main, "colorDialog1");
			Ui.Answer("DialogForm", delegate(Form dialog)
			{
				((Panel) Ui.Get(colours, "selectedColorPanel")).BackColor = colour;
				((Button) Ui.Get(colours, button)).PerformClick();
			});
		}

		[Fact]
		public void FontBoxesChangeTheSelectionFont()
		{
			RichTextBox pad = ActivePad.txtPad;
			pad.Text = "sized";
			pad.SelectAll();
			((ComboBox) Ui.Get(main, "cboFontSize")).Text = "24";
			((ComboBox) Ui.Get(main, "cboFont")).Text = FontFamily.GenericMonospace.Name;
			// Setting the boxes' text is expected to restyle the selection. DoEvents lets that
			// handling finish before the font is read.
			Application.DoEvents();

			Assert.Equal(24, pad.SelectionFont.Size);
			Assert.Equal(FontFamily.GenericMonospace.Name, pad.SelectionFont.FontFamily.Name);

			// With every pad closed, a new font or size changes nothing.
			CloseEveryPad();
			((ComboBox) Ui.Get(main, "cboFontSize")).Text = "12";
			((ComboBox) Ui.Get(main, "cboFont")).Text = FontFamily.GenericSerif.Name;
			// With no pad open, these changes only have to pass without an exception.
			Application.DoEvents();
		}

		[Fact]
		public void WordWrapTogglesOnTheActivePad()
		{
			// Word wrap starts on. One toggle turns it off on the pad and unchecks the menu item.
			Assert.True(ActivePad.txtPad.WordWrap);
			Ui.Raise(main, "mnuTools_WordWrap_Click");
			Assert.False(ActivePad.txtPad.WordWrap);
			Assert.False(((MenuItem) Ui.Get(main, "mnuTools_WordWrap")).Checked);

			// With every pad closed, the menu item does nothing.
			CloseEveryPad();
			Ui.Raise(main, "mnuTools_WordWrap_Click");
		}
	
		[Fact]
		public void PrintingDrawsTheTextWithinTheMarginsOverAsManyPagesAsItNeeds()
		{
			// Sixty lines are joined with "\n", which is more than one page holds.
			ActivePad.txtPad.Text = string.Join("\n", Enumerable.Repeat("A line of text to print", 60));
			Bitmap page = new Bitmap(300, 400);
			// The margin box spans x 20 to 280 and y 20 to 380 on a 300 by 400 page.
			Rectangle margins = new Rectangle(20, 20, 260, 360);
			// BeginPrint is called first, as the print system would, so printing starts from the
			// beginning of the text.
			Ui.Call(ActivePad, "printDocument1_BeginPrint", null, new System.Drawing.Printing.PrintEventArgs());

			int pages = 0;
			System.Drawing.Printing.PrintPageEventArgs e;
			// The same bitmap is cleared for each page, so after the loop it holds only the last
			// page. The 100-page cap stops the loop if HasMorePages never turns false.
			do
			{
				using (Graphics graphics = Graphics.FromImage(page))
				{
					graphics.Clear(Color.White);
					e = new System.Drawing.Printing.PrintPageEventArgs(graphics, margins, new Rectangle(0, 0, 300, 400), null);
					Ui.Call(ActivePad, "printDocument1_PrintPage", null, e);
				}
				pages++;
			} while (e.HasMorePages && pages < 100);

			Assert.InRange(pages, 2, 20);
			// The print position ends at the text's length, showing that every character was
			// printed.
			Assert.Equal(ActivePad.txtPad.Text.Length, Ui.Get(ActivePad, "m_iPrintPosition"));
			// The last page's text lies within the margins.
			Func<int, int, bool> inked = (x, y) => page.GetPixel(x, y).GetBrightness() < 0.5f;
			Assert.Contains(Enumerable.Range(20, 260), x => Enumerable.Range(20, 360).Any(y => inked(x, y)));
			// Columns x = 10 and x = 290 lie outside the margins, so no dark pixel may appear in
			// them.
			Assert.DoesNotContain(Enumerable.Range(0, 400), y => inked(10, y) || inked(290, y));
		}

		[Fact]
		public void WindowMenuArrangesThePads()
		{
			Ui.Raise(main, "mnuFile_New_Click");
			Ui.Raise(main, "mnuWindow_TileVertical_Click");
			Form[] pads = main.MdiChildren;
			// Tiled vertically, the two pads sit side by side, with the same top and different
			// lefts.
			Assert.Equal(pads[0].Top, pads[1].Top);
			Assert.NotEqual(pads[0].Left, pads[1].Left);

			Ui.Raise(main, "mnuView_Cascade_Click");
			// Cascading staggers the pads downward. MdiList makes the Window menu list the open
			// pads.
			Assert.NotEqual(pads[0].Top, pads[1].Top);
			Assert.True(((MenuItem) Ui.Get(main, "mnuWindow")).MdiList);
		}

		[Fact]
		public void OptionsSaveStoresAndReappliesTheSettings()
		{
			// CallingMainForm ties the options form to this main form, whose timer and settings
			// the saved options must change.
			frmOptions options = new frmOptions();
			options.CallingMainForm = main;
			Ui.Show(options);
			((CheckBox) Ui.Get(options, "chkAutoSave")).Checked = true;
			((NumericUpDown) Ui.Get(options, "txtAutoSaveMinutes")).Value = 10;
			((NumericUpDown) Ui.Get(options, "txtBulletIndent")).Value = 30;
			((CheckBox) Ui.Get(options, "chkDetectUrls")).Checked = false;
			// The dictionary box starts on en-GB.dic, a name the test expects among the copied
			// dictionaries.
			Assert.Equal("en-GB.dic", ((ComboBox) Ui.Get(options, "cboDictionaryFile")).Text);

			Ui.Raise(options, "btnSave_Click");

			Assert.True(options.IsDisposed);
			Assert.Equal("10", settings.GetValue("AutoSaveMinutes"));
			Timer autoSave = (Timer) Ui.Get(main, "tmrAutoSave");
			// Ten minutes is 10 × 60 × 1000 = 600000 ms.
			Assert.Equal(600000, autoSave.Interval);
			Assert.True(autoSave.Enabled);
			Assert.Equal(30, Ui.Get(main, "m_iBulletIndent"));
			Assert.False(ActivePad.txtPad.DetectUrls);

			main.Close();
			// A new main form must read the stored interval back.
			main = Ui.Show(new frmMain());
			Assert.Equal(600000, ((Timer) Ui.Get(main, "tmrAutoSave")).Interval);
		}

		[Fact]
		public void OptionsRejectAMissingDictionaryAndAskBeforeDroppingChanges()
		{
			settings.SetValue("DictionaryFile", "missing.dic");
			frmOptions options = new frmOptions();
			options.CallingMainForm = main;
			Ui.Show(options);
			ComboBox dictionary = (ComboBox) Ui.Get(options, "cboDictionaryFile");
			// A stored dictionary that cannot be found leaves the box empty.
			Assert.Equal(string.Empty, dictionary.Text);

			string warning = null;
			// The box is answered with OK and its caption is kept, so the test can check which
			// warning appeared.
			Ui.Answer("MessageBoxForm", delegate(Form box) { warning = box.Text; box.DialogResult = DialogResult.OK; });
			Ui.Raise(options, "btnSave_Click");
			Assert.Equal("Invalid Options", warning);
			// Saving is refused: the box is marked LightCoral and the stored value stays as it
			// was.
			Assert.Equal(Color.LightCoral, dictionary.BackColor);
			Assert.Equal("missing.dic", settings.GetValue("DictionaryFile"));

			((CheckBox) Ui.Get(options, "chkIgnoreHtml")).Checked = false;
			// After a change, Cancel asks first. No keeps the form open, and Yes closes it without
			// storing IgnoreHtml.
			Ui.Answer("MessageBoxForm", delegate(Form box) { box.DialogResult = DialogResult.No; });
			Ui.Raise(options, "btnCancel_Click");
			Assert.True(options.Visible);

			Ui.Answer("MessageBoxForm", delegate(Form box) { box.DialogResult = DialogResult.Yes; });
			Ui.Raise(options, "btnCancel_Click");
			Assert.True(options.IsDisposed);
			Assert.Null(settings.GetValue("IgnoreHtml"));
		}

		[Fact]
		public void AutoSaveSavesPadsWithAFileAndUntitledOnesWhenSet()
		{
			string txt = TempFile("auto.txt", "before");
			main.OpenRecentFile(txt);
			ActivePad.txtPad.Text = "after";
			// MdiChildren[0] is the untitled pad the form started with, since the opened file's
			// pad came second.
			frmPad untitled = (frmPad) main.MdiChildren[0];
			untitled.txtPad.Text = "untitled";

			Ui.Raise(main, "tmrAutoSave_Tick");
			Assert.Equal("after", File.ReadAllText(txt).TrimEnd('\n'));
			// By default an autosave leaves a pad with no file untouched, so its Filename stays
			// empty.
			Assert.Equal(string.Empty, untitled.Filename);

			// With AutoSaveNew set, the next tick asks for a name through the file dialog and
			// saves the untitled pad there.
			settings.SetValue("AutoSaveNew", true);
			string named = Path.Combine(Ui.Temp, "untitled.txt");
			Ui.AnswerFile(named);
			Ui.Raise(main, "tmrAutoSave_Tick");
			Assert.Equal("untitled", File.ReadAllText(named).TrimEnd('\n'));
		}

		[Fact]
		public void AboutOpensAndExitCloses()
		{
			string title = null;
			// The About form is modal, so it is found by its class name. Its name and version
			// labels are read before it is closed.
			Ui.Answer("frmAbout", delegate(Form about) { title = ((Label) Ui.Get(about, "lblName")).Text + " " + ((Label) Ui.Get(about, "lblVersion")).Text; about.Close(); });
			Ui.Raise(main, "mnuHelp_About_Click");
			Assert.Equal("RichTextPad Version 1.0.0.0", title);

			Ui.Raise(main, "mnuFile_Exit_Click");
			// Exit disposes the main form.
			Assert.True(main.IsDisposed);
		}
	
		/// <summary>
		/// Answers the spell checker's next dialog by clicking the button, after choosing the
		/// suggestion when one is given, and notes the word it showed.
		/// </summary>
		private void AnswerSpelling(System.Collections.Generic.List<string> words, string button, string suggestion, Action next)
		{
			// Each answer queues the next one only after its own click, so just one answer timer
			// waits at a time and it meets the following dialog. An empty suggestion list fails
			// the test.
			Ui.Answer("frmSpellCheck", delegate(Form dialog)
			{
				words.Add(((TextBox) Ui.Get(dialog, "txtWord")).Text);
				ListBox suggestions = (ListBox) Ui.Get(dialog, "lstSuggestions");
				Assert.NotEmpty(suggestions.Items);
				if (suggestion != null)
					suggestions.SelectedItem = suggestion;
				((Button) Ui.Get(dialog, button)).PerformClick();
				next();
			});
		}

		[Fact]
		public void CheckSpellingStopsAtUnknownWordsOnlyAndActsOnTheAnswer()
		{
			RichTextBox pad = ActivePad.txtPad;
			pad.Text = "This sentense has a mispelled wrod, NASA, R2D2 and <b>bold</b>.";
			System.Collections.Generic.List<string> words = new System.Collections.Generic.List<string>();
			string completion = null;

			// The expected answers run in order. "sentense" is changed to "sentence", "mispelled"
			// is ignored, "wrod" is added, and the closing message box is answered with OK.
			AnswerSpelling(words, "btnChange", "sentence", () =>
				AnswerSpelling(words, "btnIgnore", null, () =>
					AnswerSpelling(words, "btnAdd", null, () =>
						Ui.Answer("MessageBoxForm", delegate(Form box) { completion = box.Text; box.DialogResult = DialogResult.OK; }))));
			ClickTool("ToolBar_Style", "btnStyle_SpellCheck");

			// With the default settings, NASA, R2D2 and the HTML tags are passed over.
			Assert.Equal(new[] { "sentense", "mispelled", "wrod" }, words);
			Assert.Equal("This sentence has a mispelled wrod, NASA, R2D2 and <b>bold</b>.", pad.Text);
			Assert.Equal("Check Spelling", completion);

			// The added word is accepted from now on; Cancel stops without the message.
			words.Clear();
			// Turning off IgnoreHtml and IgnoreAllCapsWords makes NASA and the tag's "b" count as
			// unknown. "wrod" was added earlier and is no longer flagged.
			settings.SetValue("IgnoreHtml", false);
			settings.SetValue("IgnoreAllCapsWords", false);
			pad.Text = "wrod NASA <b>bold</b>";
			completion = null;
			AnswerSpelling(words, "btnIgnore", null, () => AnswerSpelling(words, "btnCancel", null, () => { }));
			Timer message = Ui.Answer("MessageBoxForm", delegate(Form box) { completion = box.Text; box.DialogResult = DialogResult.OK; });
			ActivePad.SpellCheck();
			// Cancel is expected to end the check without the completion message. The unused
			// answer timer is disposed so that it cannot answer a later box.
			message.Dispose();
			Assert.Equal(new[] { "NASA", "b" }, words);
			Assert.Null(completion);
		}
	}
}
