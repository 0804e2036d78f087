/*
 * Hosts the editor as an MDI container: each open document is a pad child form paired with a tab
 * page in tabMain through the pad's TabPag property, and menus, toolbars and the font boxes act on
 * ActiveMdiChild. frmMain_Load must run first: it makes sure the registry key exists, reads
 * settings from it, wires tab closing and sets up the recent files manager, then opens a blank
 * pad. The form implements RecentFilesClient, so a click in the recent files menu comes back
 * through OpenRecentFile into CreateNewPad. The shared m_bAddingNew flag keeps
 * tabMain_SelectionChanged idle while a pad and its tab are being linked. A timer saves pads at an
 * interval and in a mode read from the registry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RichTextPad
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form, RecentFilesClient
	{
		#region Form Variables
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuFile_Exit;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuHelp_About;
		private System.Windows.Forms.MenuItem mnuWindow;
		private System.Windows.Forms.MenuItem mnuFile_New;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuFile_Open;
		private System.Windows.Forms.MenuItem mnuFile_Save;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuItem mnuFile_RecentFiles;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ToolBarButton btnNew;
		private System.Windows.Forms.ToolBarButton btnOpen;
		private System.Windows.Forms.ToolBarButton btnSave;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton btnCut;
		private System.Windows.Forms.ToolBarButton btnCopy;
		private System.Windows.Forms.ToolBarButton btnPaste;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton btnUndo;
		private System.Windows.Forms.ToolBarButton btnRedo;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton btnPrintPreview;
		private System.Windows.Forms.ToolBarButton btnPrint;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton btnOptions;
		private System.Windows.Forms.ToolBarButton btnView;
		private System.Windows.Forms.ContextMenu ContextMenu_View;
		private System.Windows.Forms.MenuItem mnuView_ArrangeIcons;
		private System.Windows.Forms.MenuItem mnuView_Cascade;
		private System.Windows.Forms.MenuItem mnuView_TileHorizontal;
		private System.Windows.Forms.MenuItem mnuView_TileVertical;
		private System.Windows.Forms.MenuItem mnuWindow_ArrangeIcons;
		private System.Windows.Forms.MenuItem mnuWindow_Cascade;
		private System.Windows.Forms.MenuItem mnuWindow_TileHorizontal;
		private System.Windows.Forms.MenuItem mnuWindow_TileVertical;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem mnuTools_Options;
		private System.Windows.Forms.MenuItem mnuFile_PrintPreview;
		private System.Windows.Forms.MenuItem mnuFile_Print;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mnuFile_PageSetup;
		private System.Windows.Forms.ToolBar ToolBar_Main;
		private System.Windows.Forms.ToolBar ToolBar_Style;
		private System.Windows.Forms.ImageList ImageList_Main;
		private System.Windows.Forms.ToolBarButton btnStyle_Bold;
		private System.Windows.Forms.ToolBarButton btnStyle_Italic;
		private System.Windows.Forms.ToolBarButton btnStyle_Underline;
		private System.Windows.Forms.ImageList ImageList_Style;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton btnStyle_AlignLeft;
		private System.Windows.Forms.ToolBarButton btnStyle_AlignRight;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton btnStyle_FontColour;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Stays null until frmMain_Load creates it, and the recent files menu is filled only then.
		/// </summary>
		private RecentFilesManager m_clsRecentFilesManager;
		private System.Windows.Forms.ToolBarButton btnStyle_AlignCenter;
		private System.Windows.Forms.ToolBarButton btnStyle_Bullets;
		private System.Windows.Forms.ToolBarButton btnStyle_Numbering;
		private System.Windows.Forms.ToolBarButton btnStyle_IndentDecrease;
		private System.Windows.Forms.ToolBarButton btnStyle_IndentIncrease;
		private System.Windows.Forms.ToolBarButton btnStyle_Strikeout;
		private System.Windows.Forms.ColorDialog colorDialog1;
		/// <summary>
		/// Set for the whole of each CreateNewPad call and cleared at its end;
		/// tabMain_SelectionChanged checks it.
		/// </summary>
		private bool m_bAddingNew;
		/// <summary>
		/// Number given to the next untitled pad. It starts at 1 and only goes up, and only the
		/// untitled overload of CreateNewPad raises it.
		/// </summary>
		private int m_ChildCount = 1;

		/// <summary>
		/// Assembly name, used to build the "Software\" subkey path handed to the recent files
		/// manager.
		/// </summary>
		private string m_sAppName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
		/// <summary>
		/// This field initialiser runs before the constructor. OpenSubKey returns null when the key
		/// does not exist yet, and frmMain_Load handles that case.
		/// </summary>
		private Microsoft.Win32.RegistryKey m_regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true);
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.ToolBarButton btnStyle_SpellCheck;
		/// <summary>
		/// Pixels added or removed per indent click; filled by LoadSettings.
		/// </summary>
		private int m_iTextIndent;
		/// <summary>
		/// Value copied into the pad's BulletIndent before bullets are toggled; filled by
		/// LoadSettings.
		/// </summary>
		private int m_iBulletIndent;

		/// <summary>
		/// Gets the recent files manager instance
		/// </summary>
		public RecentFilesManager RecentFilesMan
		{
			// Returns null if read before frmMain_Load has run.
			get
			{
				return m_clsRecentFilesManager;
			}
		}

		#endregion
		/// <summary>
		/// Every button on this bar is disabled. The bar sits at y=68, and the font boxes are
		/// placed at y=69, over it.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar1;
		/// <summary>
		/// Holds one tab page per open pad, docked at the top under the toolbars.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabMain;
		private System.Windows.Forms.ToolBarButton toolBarButton9;
		private System.Windows.Forms.ToolBarButton toolBarButton10;
		private System.Windows.Forms.ToolBarButton toolBarButton11;
		private System.Windows.Forms.ToolBarButton toolBarButton12;
		private System.Windows.Forms.ToolBarButton toolBarButton13;
		private System.Windows.Forms.ToolBarButton toolBarButton14;
		private System.Windows.Forms.ToolBarButton toolBarButton15;
		private System.Windows.Forms.ToolBarButton toolBarButton16;
		private System.Windows.Forms.ToolBarButton toolBarButton19;
		private System.Windows.Forms.ToolBarButton toolBarButton20;
		/// <summary>
		/// Lists installed families; picking one runs cboFont_SelectedIndexChanged.
		/// </summary>
		private VividDesigns.Controls.FontCombo.FontCombo cboFont;
		/// <summary>
		/// Holds fixed whole sizes; picking one runs cboFontSize_SelectedIndexChanged.
		/// </summary>
		private System.Windows.Forms.ComboBox cboFontSize;
		/// <summary>
		/// Starts disabled with the designer interval; LoadSettings replaces both Interval and
		/// Enabled from the registry.
		/// </summary>
		private System.Windows.Forms.Timer tmrAutoSave;
		private System.Windows.Forms.MenuItem mnuTools_WordWrap;

		/// <summary>
		/// Builds the controls only. Registry access, settings and the first pad wait for
		/// frmMain_Load.
		/// </summary>
		public frmMain()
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
			// Only managed disposal releases the container; the image lists and the timer were
			// created inside it.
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFile_New = new System.Windows.Forms.MenuItem();
			this.mnuFile_Open = new System.Windows.Forms.MenuItem();
			this.mnuFile_Save = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuFile_Print = new System.Windows.Forms.MenuItem();
			this.mnuFile_PrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuFile_RecentFiles = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuFile_Exit = new System.Windows.Forms.MenuItem();
			this.mnuFile_PageSetup = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.mnuTools_Options = new System.Windows.Forms.MenuItem();
			this.mnuWindow = new System.Windows.Forms.MenuItem();
			this.mnuWindow_ArrangeIcons = new System.Windows.Forms.MenuItem();
			this.mnuWindow_Cascade = new System.Windows.Forms.MenuItem();
			this.mnuWindow_TileHorizontal = new System.Windows.Forms.MenuItem();
			this.mnuWindow_TileVertical = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelp_About = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.ToolBar_Main = new System.Windows.Forms.ToolBar();
			this.btnNew = new System.Windows.Forms.ToolBarButton();
			this.btnOpen = new System.Windows.Forms.ToolBarButton();
			this.btnSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.btnCut = new System.Windows.Forms.ToolBarButton();
			this.btnCopy = new System.Windows.Forms.ToolBarButton();
			this.btnPaste = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.btnUndo = new System.Windows.Forms.ToolBarButton();
			this.btnRedo = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.btnPrint = new System.Windows.Forms.ToolBarButton();
			this.btnPrintPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.btnOptions = new System.Windows.Forms.ToolBarButton();
			this.btnView = new System.Windows.Forms.ToolBarButton();
			this.ContextMenu_View = new System.Windows.Forms.ContextMenu();
			this.mnuView_ArrangeIcons = new System.Windows.Forms.MenuItem();
			this.mnuView_Cascade = new System.Windows.Forms.MenuItem();
			this.mnuView_TileHorizontal = new System.Windows.Forms.MenuItem();
			this.mnuView_TileVertical = new System.Windows.Forms.MenuItem();
			this.ImageList_Main = new System.Windows.Forms.ImageList(this.components);
			this.ToolBar_Style = new System.Windows.Forms.ToolBar();
			this.btnStyle_Bold = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_Italic = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_Underline = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_Strikeout = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_AlignLeft = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_AlignCenter = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_AlignRight = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_Bullets = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_Numbering = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_IndentDecrease = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_IndentIncrease = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_FontColour = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.btnStyle_SpellCheck = new System.Windows.Forms.ToolBarButton();
			this.ImageList_Style = new System.Windows.Forms.ImageList(this.components);
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton14 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton15 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton16 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton19 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton20 = new System.Windows.Forms.ToolBarButton();
			this.tabMain = new Crownwood.Magic.Controls.TabControl();
			this.cboFont = new VividDesigns.Controls.FontCombo.FontCombo();
			this.cboFontSize = new System.Windows.Forms.ComboBox();
			this.tmrAutoSave = new System.Windows.Forms.Timer(this.components);
			this.mnuTools_WordWrap = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuFile,
																					  this.mnuTools,
																					  this.mnuWindow,
																					  this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuFile_New,
																					this.mnuFile_Open,
																					this.mnuFile_Save,
																					this.menuItem1,
																					this.mnuFile_Print,
																					this.mnuFile_PrintPreview,
																					this.menuItem2,
																					this.mnuFile_RecentFiles,
																					this.menuItem3,
																					this.mnuFile_Exit,
																					this.mnuFile_PageSetup});
			this.mnuFile.Text = "&File";
			// 
			// mnuFile_New
			// 
			this.mnuFile_New.Index = 0;
			this.mnuFile_New.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mnuFile_New.Text = "&New";
			this.mnuFile_New.Click += new System.EventHandler(this.mnuFile_New_Click);
			// 
			// mnuFile_Open
			// 
			this.mnuFile_Open.Index = 1;
			this.mnuFile_Open.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnuFile_Open.Text = "&Open...";
			this.mnuFile_Open.Click += new System.EventHandler(this.mnuFile_Open_Click);
			// 
			// mnuFile_Save
			// 
			this.mnuFile_Save.Index = 2;
			this.mnuFile_Save.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuFile_Save.Text = "&Save";
			this.mnuFile_Save.Click += new System.EventHandler(this.mnuFile_Save_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// mnuFile_Print
			// 
			this.mnuFile_Print.Index = 4;
			this.mnuFile_Print.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.mnuFile_Print.Text = "&Print";
			this.mnuFile_Print.Click += new System.EventHandler(this.mnuFile_Print_Click);
			// 
			// mnuFile_PrintPreview
			// 
			this.mnuFile_PrintPreview.Index = 5;
			this.mnuFile_PrintPreview.Text = "&Print Preview";
			this.mnuFile_PrintPreview.Click += new System.EventHandler(this.mnuFile_PrintPreview_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 6;
			this.menuItem2.Text = "-";
			// 
			// mnuFile_RecentFiles
			// 
			this.mnuFile_RecentFiles.Index = 7;
			this.mnuFile_RecentFiles.Text = "&Recent Files";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 8;
			this.menuItem3.Text = "-";
			// 
			// mnuFile_Exit
			// 
			this.mnuFile_Exit.Index = 9;
			this.mnuFile_Exit.Text = "E&xit";
			this.mnuFile_Exit.Click += new System.EventHandler(this.mnuFile_Exit_Click);
			// 
			// mnuFile_PageSetup
			// 
			this.mnuFile_PageSetup.Index = 10;
			this.mnuFile_PageSetup.Text = "Page &Setup";
			this.mnuFile_PageSetup.Click += new System.EventHandler(this.mnuFile_PageSetup_Click);
			// 
			// mnuTools
			// 
			this.mnuTools.Index = 1;
			this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuTools_WordWrap,
																					 this.mnuTools_Options});
			this.mnuTools.Text = "&Tools";
			// 
			// mnuTools_Options
			// 
			this.mnuTools_Options.Index = 1;
			this.mnuTools_Options.Text = "&Options";
			this.mnuTools_Options.Click += new System.EventHandler(this.mnuTools_Options_Click);
			// 
			// mnuWindow
			// 
			this.mnuWindow.Index = 2;
			this.mnuWindow.MdiList = true;
			this.mnuWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuWindow_ArrangeIcons,
																					  this.mnuWindow_Cascade,
																					  this.mnuWindow_TileHorizontal,
																					  this.mnuWindow_TileVertical});
			this.mnuWindow.Text = "&Window";
			// 
			// mnuWindow_ArrangeIcons
			// 
			this.mnuWindow_ArrangeIcons.Index = 0;
			this.mnuWindow_ArrangeIcons.Text = "&Arrange Icons";
			this.mnuWindow_ArrangeIcons.Click += new System.EventHandler(this.mnuWindow_ArrangeIcons_Click);
			// 
			// mnuWindow_Cascade
			// 
			this.mnuWindow_Cascade.Index = 1;
			this.mnuWindow_Cascade.Text = "&Cascade";
			this.mnuWindow_Cascade.Click += new System.EventHandler(this.mnuWindow_Cascade_Click);
			// 
			// mnuWindow_TileHorizontal
			// 
			this.mnuWindow_TileHorizontal.Index = 2;
			this.mnuWindow_TileHorizontal.Text = "Tile &Horizontally";
			this.mnuWindow_TileHorizontal.Click += new System.EventHandler(this.mnuWindow_TileHorizontal_Click);
			// 
			// mnuWindow_TileVertical
			// 
			this.mnuWindow_TileVertical.Index = 3;
			this.mnuWindow_TileVertical.Text = "Tile &Vertically";
			this.mnuWindow_TileVertical.Click += new System.EventHandler(this.mnuWindow_TileVertical_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 3;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuHelp_About});
			this.mnuHelp.Text = "&Help";
			// 
			// mnuHelp_About
			// 
			this.mnuHelp_About.Index = 0;
			this.mnuHelp_About.Text = "&About";
			this.mnuHelp_About.Click += new System.EventHandler(this.mnuHelp_About_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "rtf";
			this.openFileDialog1.Filter = "Rich Text Files (*.rtf)|*.rtf|Text files (*.txt)|*.txt";
			// 
			// ToolBar_Main
			// 
			this.ToolBar_Main.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ToolBar_Main.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.btnNew,
																							this.btnOpen,
																							this.btnSave,
																							this.toolBarButton1,
																							this.btnCut,
																							this.btnCopy,
																							this.btnPaste,
																							this.toolBarButton2,
																							this.btnUndo,
																							this.btnRedo,
																							this.toolBarButton3,
																							this.btnPrint,
																							this.btnPrintPreview,
																							this.toolBarButton4,
																							this.btnOptions,
																							this.btnView});
			this.ToolBar_Main.Divider = false;
			this.ToolBar_Main.DropDownArrows = true;
			this.ToolBar_Main.ImageList = this.ImageList_Main;
			this.ToolBar_Main.Location = new System.Drawing.Point(0, 0);
			this.ToolBar_Main.Name = "ToolBar_Main";
			this.ToolBar_Main.ShowToolTips = true;
			this.ToolBar_Main.Size = new System.Drawing.Size(648, 34);
			this.ToolBar_Main.TabIndex = 5;
			this.ToolBar_Main.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar_Main_ButtonClick);
			// 
			// btnNew
			// 
			this.btnNew.ImageIndex = 0;
			this.btnNew.Tag = "New";
			this.btnNew.ToolTipText = "New Document";
			// 
			// btnOpen
			// 
			this.btnOpen.ImageIndex = 1;
			this.btnOpen.Tag = "Open";
			this.btnOpen.ToolTipText = "Open Document";
			// 
			// btnSave
			// 
			this.btnSave.ImageIndex = 2;
			this.btnSave.Tag = "Save";
			this.btnSave.ToolTipText = "Save Document";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnCut
			// 
			this.btnCut.ImageIndex = 3;
			this.btnCut.Tag = "Cut";
			this.btnCut.ToolTipText = "Cut";
			// 
			// btnCopy
			// 
			this.btnCopy.ImageIndex = 4;
			this.btnCopy.Tag = "Copy";
			this.btnCopy.ToolTipText = "Copy";
			// 
			// btnPaste
			// 
			this.btnPaste.ImageIndex = 5;
			this.btnPaste.Tag = "Paste";
			this.btnPaste.ToolTipText = "Paste";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnUndo
			// 
			this.btnUndo.ImageIndex = 6;
			this.btnUndo.Tag = "Undo";
			this.btnUndo.ToolTipText = "Undo";
			// 
			// btnRedo
			// 
			this.btnRedo.ImageIndex = 7;
			this.btnRedo.Tag = "Redo";
			this.btnRedo.ToolTipText = "Redo";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnPrint
			// 
			this.btnPrint.ImageIndex = 8;
			this.btnPrint.Tag = "Print";
			this.btnPrint.ToolTipText = "Print Document";
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.ImageIndex = 9;
			this.btnPrintPreview.Tag = "PrintPreview";
			this.btnPrintPreview.ToolTipText = "Print Preview";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnOptions
			// 
			this.btnOptions.ImageIndex = 10;
			this.btnOptions.Tag = "Options";
			this.btnOptions.ToolTipText = "Options";
			// 
			// btnView
			// 
			this.btnView.DropDownMenu = this.ContextMenu_View;
			this.btnView.ImageIndex = 11;
			this.btnView.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.btnView.Tag = "View";
			// 
			// ContextMenu_View
			// 
			this.ContextMenu_View.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.mnuView_ArrangeIcons,
																							 this.mnuView_Cascade,
																							 this.mnuView_TileHorizontal,
																							 this.mnuView_TileVertical});
			// 
			// mnuView_ArrangeIcons
			// 
			this.mnuView_ArrangeIcons.Index = 0;
			this.mnuView_ArrangeIcons.Text = "&Arrange Icons";
			this.mnuView_ArrangeIcons.Click += new System.EventHandler(this.mnuView_ArrangeIcons_Click);
			// 
			// mnuView_Cascade
			// 
			this.mnuView_Cascade.Index = 1;
			this.mnuView_Cascade.Text = "&Cascade";
			this.mnuView_Cascade.Click += new System.EventHandler(this.mnuView_Cascade_Click);
			// 
			// mnuView_TileHorizontal
			// 
			this.mnuView_TileHorizontal.Index = 2;
			this.mnuView_TileHorizontal.Text = "Tile &Horizontally";
			this.mnuView_TileHorizontal.Click += new System.EventHandler(this.mnuView_TileHorizontal_Click);
			// 
			// mnuView_TileVertical
			// 
			this.mnuView_TileVertical.Index = 3;
			this.mnuView_TileVertical.Text = "Tile &Vertically";
			this.mnuView_TileVertical.Click += new System.EventHandler(this.mnuView_TileVertical_Click);
			// 
			// ImageList_Main
			// 
			this.ImageList_Main.ImageSize = new System.Drawing.Size(24, 24);
			this.ImageList_Main.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList_Main.ImageStream")));
			this.ImageList_Main.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ToolBar_Style
			// 
			this.ToolBar_Style.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ToolBar_Style.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							 this.btnStyle_Bold,
																							 this.btnStyle_Italic,
																							 this.btnStyle_Underline,
																							 this.btnStyle_Strikeout,
																							 this.toolBarButton5,
																							 this.btnStyle_AlignLeft,
																							 this.btnStyle_AlignCenter,
																							 this.btnStyle_AlignRight,
																							 this.toolBarButton7,
																							 this.btnStyle_Bullets,
																							 this.btnStyle_Numbering,
																							 this.btnStyle_IndentDecrease,
																							 this.btnStyle_IndentIncrease,
																							 this.toolBarButton6,
																							 this.btnStyle_FontColour,
																							 this.toolBarButton8,
																							 this.btnStyle_SpellCheck});
			this.ToolBar_Style.Divider = false;
			this.ToolBar_Style.DropDownArrows = true;
			this.ToolBar_Style.ImageList = this.ImageList_Style;
			this.ToolBar_Style.Location = new System.Drawing.Point(0, 34);
			this.ToolBar_Style.Name = "ToolBar_Style";
			this.ToolBar_Style.ShowToolTips = true;
			this.ToolBar_Style.Size = new System.Drawing.Size(648, 34);
			this.ToolBar_Style.TabIndex = 8;
			this.ToolBar_Style.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar_Style_ButtonClick);
			// 
			// btnStyle_Bold
			// 
			this.btnStyle_Bold.ImageIndex = 0;
			this.btnStyle_Bold.Tag = "Bold";
			this.btnStyle_Bold.ToolTipText = "Bold";
			// 
			// btnStyle_Italic
			// 
			this.btnStyle_Italic.ImageIndex = 1;
			this.btnStyle_Italic.Tag = "Italic";
			this.btnStyle_Italic.ToolTipText = "Italic";
			// 
			// btnStyle_Underline
			// 
			this.btnStyle_Underline.ImageIndex = 2;
			this.btnStyle_Underline.Tag = "Underline";
			this.btnStyle_Underline.ToolTipText = "Underline";
			// 
			// btnStyle_Strikeout
			// 
			this.btnStyle_Strikeout.ImageIndex = 13;
			this.btnStyle_Strikeout.Tag = "Strikeout";
			this.btnStyle_Strikeout.ToolTipText = "Strikeout";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnStyle_AlignLeft
			// 
			this.btnStyle_AlignLeft.ImageIndex = 15;
			this.btnStyle_AlignLeft.Tag = "AlignLeft";
			this.btnStyle_AlignLeft.ToolTipText = "Align Left";
			// 
			// btnStyle_AlignCenter
			// 
			this.btnStyle_AlignCenter.ImageIndex = 16;
			this.btnStyle_AlignCenter.Tag = "AlignCenter";
			this.btnStyle_AlignCenter.ToolTipText = "Align Center";
			// 
			// btnStyle_AlignRight
			// 
			this.btnStyle_AlignRight.ImageIndex = 17;
			this.btnStyle_AlignRight.Tag = "AlignRight";
			this.btnStyle_AlignRight.ToolTipText = "Align Right";
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnStyle_Bullets
			// 
			this.btnStyle_Bullets.ImageIndex = 6;
			this.btnStyle_Bullets.Tag = "Bullets";
			this.btnStyle_Bullets.ToolTipText = "Bullets";
			// 
			// btnStyle_Numbering
			// 
			this.btnStyle_Numbering.ImageIndex = 7;
			this.btnStyle_Numbering.Tag = "Numbering";
			this.btnStyle_Numbering.ToolTipText = "Numbering";
			this.btnStyle_Numbering.Visible = false;
			// 
			// btnStyle_IndentDecrease
			// 
			this.btnStyle_IndentDecrease.ImageIndex = 8;
			this.btnStyle_IndentDecrease.Tag = "DecreaseIndent";
			this.btnStyle_IndentDecrease.ToolTipText = "Decrease Indent";
			// 
			// btnStyle_IndentIncrease
			// 
			this.btnStyle_IndentIncrease.ImageIndex = 9;
			this.btnStyle_IndentIncrease.Tag = "IncreaseIndent";
			this.btnStyle_IndentIncrease.ToolTipText = "Increase Indent";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnStyle_FontColour
			// 
			this.btnStyle_FontColour.ImageIndex = 10;
			this.btnStyle_FontColour.Tag = "FontColour";
			this.btnStyle_FontColour.ToolTipText = "Font Colour";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// btnStyle_SpellCheck
			// 
			this.btnStyle_SpellCheck.ImageIndex = 14;
			this.btnStyle_SpellCheck.Tag = "SpellCheck";
			this.btnStyle_SpellCheck.ToolTipText = "Check Spelling";
			// 
			// ImageList_Style
			// 
			this.ImageList_Style.ImageSize = new System.Drawing.Size(24, 24);
			this.ImageList_Style.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList_Style.ImageStream")));
			this.ImageList_Style.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton9,
																						this.toolBarButton10,
																						this.toolBarButton11,
																						this.toolBarButton12,
																						this.toolBarButton13,
																						this.toolBarButton14,
																						this.toolBarButton15,
																						this.toolBarButton16,
																						this.toolBarButton19,
																						this.toolBarButton20});
			this.toolBar1.Divider = false;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new System.Drawing.Point(0, 68);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(648, 26);
			this.toolBar1.TabIndex = 12;
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.Enabled = false;
			// 
			// toolBarButton10
			// 
			this.toolBarButton10.Enabled = false;
			// 
			// toolBarButton11
			// 
			this.toolBarButton11.Enabled = false;
			// 
			// toolBarButton12
			// 
			this.toolBarButton12.Enabled = false;
			// 
			// toolBarButton13
			// 
			this.toolBarButton13.Enabled = false;
			// 
			// toolBarButton14
			// 
			this.toolBarButton14.Enabled = false;
			// 
			// toolBarButton15
			// 
			this.toolBarButton15.Enabled = false;
			// 
			// toolBarButton16
			// 
			this.toolBarButton16.Enabled = false;
			// 
			// toolBarButton19
			// 
			this.toolBarButton19.Enabled = false;
			// 
			// toolBarButton20
			// 
			this.toolBarButton20.Enabled = false;
			this.toolBarButton20.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tabMain
			// 
			this.tabMain.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiDocument;
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabMain.HideTabsMode = Crownwood.Magic.Controls.TabControl.HideTabsModes.ShowAlways;
			this.tabMain.IDEPixelBorder = false;
			this.tabMain.Location = new System.Drawing.Point(0, 94);
			this.tabMain.Name = "tabMain";
			this.tabMain.Size = new System.Drawing.Size(648, 24);
			this.tabMain.TabIndex = 13;
			this.tabMain.SelectionChanged += new System.EventHandler(this.tabMain_SelectionChanged);
			// 
			// cboFont
			// 
			this.cboFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFont.Location = new System.Drawing.Point(8, 69);
			this.cboFont.Name = "cboFont";
			this.cboFont.Size = new System.Drawing.Size(192, 21);
			this.cboFont.TabIndex = 14;
			this.cboFont.SelectionChangeCommitted += new System.EventHandler(this.cboFont_SelectedIndexChanged);
			this.cboFont.SelectedValueChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
			this.cboFont.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
			// 
			// cboFontSize
			// 
			this.cboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFontSize.Items.AddRange(new object[] {
															 "8",
															 "9",
															 "10",
															 "11",
															 "12",
															 "14",
															 "16",
															 "18",
															 "20",
															 "22",
															 "24",
															 "26",
															 "28",
															 "36",
															 "48",
															 "72"});
			this.cboFontSize.Location = new System.Drawing.Point(218, 69);
			this.cboFontSize.Name = "cboFontSize";
			this.cboFontSize.Size = new System.Drawing.Size(40, 21);
			this.cboFontSize.TabIndex = 15;
			this.cboFontSize.SelectedIndexChanged += new System.EventHandler(this.cboFontSize_SelectedIndexChanged);
			// 
			// tmrAutoSave
			// 
			this.tmrAutoSave.Interval = 300000;
			this.tmrAutoSave.Tick += new System.EventHandler(this.tmrAutoSave_Tick);
			// 
			// mnuTools_WordWrap
			// 
			this.mnuTools_WordWrap.Checked = true;
			this.mnuTools_WordWrap.Index = 0;
			this.mnuTools_WordWrap.Text = "&Word Wrap";
			this.mnuTools_WordWrap.Click += new System.EventHandler(this.mnuTools_WordWrap_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(648, 513);
			this.Controls.Add(this.cboFontSize);
			this.Controls.Add(this.cboFont);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.ToolBar_Style);
			this.Controls.Add(this.ToolBar_Main);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu1;
			this.Name = "frmMain";
			this.Text = "Fabrikam RichTextPad";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The message loop runs until this form closes, so closing it ends the program.
			Application.Run(new frmMain());
		}

		#region Implementation of RecentFilesClient

		/// <summary>
		/// Implements the OpenRecentFile method - used when loading recent file into the 
		/// instance of the RecentFilesManager
		/// </summary>
		/// <param name="fileName">The filename of the recent file</param>
		public void OpenRecentFile(string fileName)
		{
			// No check is made for a pad that already shows this file; each call opens another
			// one.
			CreateNewPad(fileName);
		}
		#endregion

		/// <summary>
		/// Builds an untitled pad, gives it a tab, shows it and copies its selection font into the
		/// font boxes.
		/// </summary>
		private void CreateNewPad()
		{
			// While this flag is set, tabMain_SelectionChanged ignores the events raised by adding
			// and selecting the new tab, before the pad and tab are fully linked.
			m_bAddingNew = true;
			//Create a new instance of the child form.
			frmPad ChildForm = new frmPad();
			//Make it a child of this MDI form before showing it.
			ChildForm.Text = "Untitled_" + m_ChildCount;
			// MdiParent must be set before Show so the form opens inside this window and appears
			// in the Window list.
			ChildForm.MdiParent = this;
			// Hands the pad the tab control it belongs to.
			ChildForm.TabCtrl = this.tabMain;

			// The tab caption is copied from the form caption at this point, e.g. "Untitled_3".
			Crownwood.Magic.Controls.TabPage tb = new Crownwood.Magic.Controls.TabPage(ChildForm.Text);
			tb.Selected = true;
			this.tabMain.TabPages.Add(tb);
			// TabPag must be assigned before the tab is selected. The selection handler finds the
			// pad by comparing TabPag with the selected tab.
			ChildForm.TabPag = tb;

			ChildForm.Show();
			// Only untitled pads use the counter, so names run Untitled_1, Untitled_2 and so on,
			// even after pads are closed.
			m_ChildCount = m_ChildCount + 1;

			// While m_bAddingNew is still true, this selection change does not reach the handler's
			// loop, so the font boxes are set directly below.
			this.tabMain.SelectedTab = tb;

			// These lines bring the font boxes in line with the new pad. The size is rounded to a
			// whole number, so 9.75 shows as "10".
			cboFont.Text = ChildForm.txtPad.SelectionFont.FontFamily.GetName(0);
			cboFontSize.Text = Convert.ToString(Math.Round(Convert.ToDecimal(ChildForm.txtPad.SelectionFont.Size)));
			// Setting cboFont.Text or cboFontSize.Text above can change the selected entry and run
			// their handlers, which apply the shown font to the active pad; m_bAddingNew does not
			// guard those handlers.
			m_bAddingNew = false;
		}

		/// <summary>
		/// Opens a named file in a new pad. The untitled counter is left as it is, and the caption
		/// is the file name without its folder.
		/// </summary>
		private void CreateNewPad(string sFilename)
		{
			m_bAddingNew = true;
			// FileInfo is used only to get the display name, so "a\b\notes.rtf" becomes
			// "notes.rtf".
			System.IO.FileInfo fi = new System.IO.FileInfo(sFilename);
			//Create a new instance of the child form.
			frmPad ChildForm = new frmPad(sFilename);
			//Make it a child of this MDI form before showing it.
			ChildForm.Text = fi.Name;
			// As in the untitled case, the parent is set before Show so the pad opens inside this
			// window.
			ChildForm.MdiParent = this;
			ChildForm.TabCtrl = this.tabMain;

			// Unlike an untitled pad, this tab is not marked Selected here. The selection is made
			// after Show.
			Crownwood.Magic.Controls.TabPage tb = new Crownwood.Magic.Controls.TabPage(ChildForm.Text);
			// The tab is added before TabPag is set and before the tab is selected, so the
			// selection handler can match it once the flag is cleared.
			this.tabMain.TabPages.Add(tb);
			ChildForm.TabPag = tb;

			ChildForm.Show();
			// Selected after Show, while m_bAddingNew still blocks the selection handler.
			this.tabMain.SelectedTab = tb;

			cboFont.Text = ChildForm.txtPad.SelectionFont.FontFamily.GetName(0);
			cboFontSize.Text = Convert.ToString(Math.Round(Convert.ToDecimal(ChildForm.txtPad.SelectionFont.Size)));
			// Cleared last, after the font boxes reflect the new pad.
			m_bAddingNew = false;
		}

		/// <summary>
		/// This closes the active MDI child rather than looking up the tab's own pad. Tab selection
		/// keeps the two in step.
		/// </summary>
		protected void OnClosePressed(object sender, System.EventArgs e) 
		{
			frmPad ChildForm = (frmPad) this.ActiveMdiChild;
			// Only the form is closed here; this handler does not remove the tab page.
			ChildForm.Close();
		}

		/// <summary>
		/// Needs m_regKey to be open, which frmMain_Load ensures. A missing value falls back to the
		/// default given to GetValue; for example, AutoSaveMinutes of 2 gives an interval of 120000
		/// ms.
		/// </summary>
		public void LoadSettings()
		{
			// Registry minutes become timer milliseconds. The default of 5 gives 300000, the same
			// interval the designer sets.
			tmrAutoSave.Interval = (Convert.ToInt32(m_regKey.GetValue("AutoSaveMinutes", 5))) * 60000;
			// The "AutoSave" check box decides whether the timer runs at all.
			tmrAutoSave.Enabled = Convert.ToBoolean(m_regKey.GetValue("AutoSave", false));
			// Indents are read from the registry as pixel counts for the rich text box, with
			// defaults of 20 for text and 10 for bullets.
			m_iTextIndent = Convert.ToInt32(m_regKey.GetValue("TextIndent", 20).ToString());
			// ToString before conversion lets a value stored either as a string or as a number
			// convert the same way.
			m_iBulletIndent = Convert.ToInt32(m_regKey.GetValue("BulletIndent", 10).ToString());
		}

		/// <summary>
		/// Each open pad reloads its own settings. Pads created later load them when they are
		/// built.
		/// </summary>
		public void SetMDIChildrenOptions()
		{
            foreach (frmPad MDIChild in this.MdiChildren)
            {
				// The options are read by each pad itself.
				MDIChild.LoadSettings();
            }
		}

		#region Menu
		/// <summary>
		/// Runs once, after the constructor. The order matters: registry key, settings, close
		/// handler, recent files, and then the first pad.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// This must run before LoadSettings and the recent files manager, because both read
			// from this key.
			if(m_regKey == null) 
				m_regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);

			LoadSettings();
			// Wired here rather than in InitializeComponent, so tab close clicks go to
			// OnClosePressed only after the form has loaded.
			tabMain.ClosePressed += new System.EventHandler(OnClosePressed);
			// Created here, so RecentFilesMan is null until this line has run.
			m_clsRecentFilesManager = new RecentFilesManager();
			// Recent files are kept under the same registry subkey as the other settings.
			m_clsRecentFilesManager.Initialize( this, mnuFile_RecentFiles, "Software\\" + m_sAppName );
			// A blank document is always opened at startup.
			this.CreateNewPad();
		}

		private void mnuFile_Exit_Click(object sender, System.EventArgs e)
		{
			// This is the form passed to Application.Run, so closing it ends the program.
			this.Close();
		}

		private void mnuFile_New_Click(object sender, System.EventArgs e)
		{
			// Same path as the toolbar "New" button, which clicks this menu item.
			CreateNewPad();
		}

		private void mnuFile_Open_Click(object sender, System.EventArgs e)
		{
			// A file is opened only when the dialog is confirmed and a name was chosen.
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK && this.openFileDialog1.FileName != string.Empty)
			{
				// The chosen path is passed whole; CreateNewPad derives the tab caption from it.
				CreateNewPad(this.openFileDialog1.FileName);
			}
		}

		private void mnuFile_Save_Click(object sender, System.EventArgs e)
		{
			// ActiveMdiChild is null when no pad is open, and the save is then skipped.
			frmPad activeChild = (frmPad) this.ActiveMdiChild;
			if(activeChild != null) 
			{
				activeChild.SaveDocument();
			}
		}

		//When a tab is selected make the corresponding form visible
		private void tabMain_SelectionChanged(object sender, System.EventArgs e)
		{
			// Each pad is linked to its tab through TabPag. A minimised pad is restored before it
			// is selected so that it becomes visible.
			if(!m_bAddingNew)
			{
				// Every pad is checked against the selected tab; the pad whose TabPag matches is
				// brought forward.
				foreach (frmPad MDIChild in this.MdiChildren)
				{
					if(MDIChild.TabPag.Equals(this.tabMain.SelectedTab))
					{
						if(MDIChild.WindowState == FormWindowState.Minimized)
							MDIChild.WindowState = FormWindowState.Normal;

						// Select activates the pad, so it becomes ActiveMdiChild for the menu and
						// toolbar handlers.
						MDIChild.Select();
						// The font boxes follow the selected pad. Setting them can run their
						// change handlers, which apply that font back to the active pad.
						cboFont.Text = MDIChild.txtPad.SelectionFont.FontFamily.GetName(0);
						cboFontSize.Text = Convert.ToString(Math.Round(Convert.ToDecimal(MDIChild.txtPad.SelectionFont.Size)));
					}
				}
			}
		}

		#region Show Forms
		/// <summary>
		/// The View drop-down on the toolbar and the Window menu offer the same four LayoutMdi
		/// arrangements, each through its own handler.
		/// </summary>
		private void mnuView_ArrangeIcons_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void mnuView_Cascade_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.Cascade);
		}

		private void mnuView_TileHorizontal_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void mnuView_TileVertical_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileVertical);
		}

		private void mnuWindow_ArrangeIcons_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void mnuWindow_Cascade_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.Cascade);
		}

		private void mnuWindow_TileHorizontal_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void mnuWindow_TileVertical_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileVertical);
		}
		#endregion

		/// <summary>
		/// Page setup, print and print preview each forward to the active pad and do nothing when
		/// no pad is open.
		/// </summary>
		private void mnuFile_PageSetup_Click(object sender, System.EventArgs e)
		{
			frmPad activeChild = (frmPad) this.ActiveMdiChild;
			
			if(activeChild != null) 
			{
				activeChild.PageSetup();
			}
		}

		private void mnuFile_Print_Click(object sender, System.EventArgs e)
		{
			frmPad activeChild = (frmPad) this.ActiveMdiChild;
			
			if(activeChild != null) 
			{
				activeChild.Print();
			}
		}

		private void mnuFile_PrintPreview_Click(object sender, System.EventArgs e)
		{
			frmPad activeChild = (frmPad) this.ActiveMdiChild;
			
			if(activeChild != null) 
			{
				activeChild.PrintPreview();
			}
		}

		private void mnuTools_WordWrap_Click(object sender, System.EventArgs e)
		{
			// Word wrap is toggled on the active pad only, and nothing happens without one.
			frmPad activeChild = (frmPad) this.ActiveMdiChild;
			if(activeChild == null)
				return;
			// The menu check mark is shared by all pads and is not refreshed when the tab changes.
			// It shows the state of the last pad toggled.
			if(activeChild.txtPad.WordWrap)
			{
				// The check mark is set together with the pad's WordWrap, so for that pad the two
				// agree after each click.
				this.mnuTools_WordWrap.Checked = false;
				activeChild.txtPad.WordWrap = false;
			}
			else
			{
				this.mnuTools_WordWrap.Checked = true;
				activeChild.txtPad.WordWrap = true;
			}
		}

		/// <summary>
		/// The options form gets a reference to this form through CallingMainForm.
		/// </summary>
		private void mnuTools_Options_Click(object sender, System.EventArgs e)
		{
			frmOptions optionsForm = new frmOptions();
			optionsForm.CallingMainForm = this;

			// Modal, so the rest of the window waits until the options form closes.
			optionsForm.ShowDialog();
			
		}

		private void mnuHelp_About_Click(object sender, System.EventArgs e)
		{
			// Shown modally, like the options form.
			frmAbout aboutForm = new frmAbout();
			aboutForm.ShowDialog();
		}
		#endregion

		#region Toolbar Click Event
		private void ToolBar_Main_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Separator buttons have no Tag, so clicks on them are ignored here.
			if (e.Button.Tag != null)
			{
				// Read once before the switch; it may be null, and only the edit cases check it.
				frmPad activeChild = (frmPad) this.ActiveMdiChild;

				// These cases must match the Tag strings set in InitializeComponent. "View" has no
				// case because its drop-down menu handles the click.
				switch (e.Button.Tag.ToString())
				{		
					// Toolbar buttons that mirror menu items click the menu item, so each action
					// has a single handler.
					case "New": this.mnuFile_New.PerformClick(); return;
					case "Open": this.mnuFile_Open.PerformClick(); return;
					case "Save": this.mnuFile_Save.PerformClick(); return;
					// Edit commands go straight to the active pad's rich text box.
					case "Cut": if(activeChild != null) activeChild.txtPad.Cut(); return;
					case "Copy": if(activeChild != null) activeChild.txtPad.Copy(); return;
					case "Paste": if(activeChild != null) activeChild.txtPad.Paste(); return;
					case "Undo": if(activeChild != null) activeChild.txtPad.Undo(); return;
					case "Redo": if(activeChild != null) activeChild.txtPad.Redo(); return;
					case "PrintPreview": this.mnuFile_PrintPreview.PerformClick(); return;
					case "Print": this.mnuFile_Print.PerformClick(); return;
					case "Options": this.mnuTools_Options.PerformClick(); return;
				}
			}
		}
		#endregion

		#region Style
		/// <summary>
		/// Style buttons act on the selection in the active pad; a Tag that matches no case does
		/// nothing.
		/// </summary>
		private void ToolBar_Style_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Tag != null)
			{
 				frmPad activeChild = (frmPad) this.ActiveMdiChild;
				// Unlike the main toolbar, every style button needs an open pad, so the check
				// comes before the switch.
				if(activeChild == null)
					return;

				switch (e.Button.Tag.ToString())
				{		
					// XOR flips one style flag and keeps the others. For example, Bold|Italic ^
					// Bold gives Italic.
					case "Bold": activeChild.txtPad.SelectionFont = new Font(activeChild.txtPad.SelectionFont, activeChild.txtPad.SelectionFont.Style ^ FontStyle.Bold); break;
					case "Italic": activeChild.txtPad.SelectionFont = new Font(activeChild.txtPad.SelectionFont, activeChild.txtPad.SelectionFont.Style ^ FontStyle.Italic); break;
					case "Underline": activeChild.txtPad.SelectionFont = new Font(activeChild.txtPad.SelectionFont, activeChild.txtPad.SelectionFont.Style ^ FontStyle.Underline); break;
					case "Strikeout": activeChild.txtPad.SelectionFont = new Font(activeChild.txtPad.SelectionFont, activeChild.txtPad.SelectionFont.Style ^ FontStyle.Strikeout); break;
					// Alignment is set through the box's SelectionAlignment rather than through
					// the font.
					case "AlignLeft": activeChild.txtPad.SelectionAlignment = HorizontalAlignment.Left; break;
					case "AlignCenter": activeChild.txtPad.SelectionAlignment = HorizontalAlignment.Center; break;
					case "AlignRight": activeChild.txtPad.SelectionAlignment = HorizontalAlignment.Right; break;
					// BulletIndent is set before the toggle so that new bullets use the spacing
					// from the registry.
					case "Bullets": activeChild.txtPad.BulletIndent = m_iBulletIndent; activeChild.txtPad.SelectionBullet = !activeChild.txtPad.SelectionBullet; break;
					// Each click moves the selection by m_iTextIndent pixels. With the default of
					// 20, the indent goes 0, 20, 40.
					case "DecreaseIndent": activeChild.txtPad.SelectionIndent -= m_iTextIndent; break;
					case "IncreaseIndent": activeChild.txtPad.SelectionIndent += m_iTextIndent; break;
					// Cancelling the colour dialog leaves the selection colour as it was.
					case "FontColour": if(colorDialog1.ShowDialog() == DialogResult.OK) activeChild.txtPad.SelectionColor = colorDialog1.Color; break;
					// The check itself is done by the pad.
					case "SpellCheck": activeChild.SpellCheck(); break;
				}
			}
		}			
		#endregion

		#region Form/Font Items

		/// <summary>
		/// This handler is wired to three combo events, so one change can run it more than once.
		/// Each run rebuilds the font from the current size and style.
		/// </summary>
		private void cboFont_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The new font takes the family from the box and keeps the current size and style.
			frmPad activeChild = (frmPad) this.ActiveMdiChild;
			if(activeChild == null)
				return;
			activeChild.txtPad.SelectionFont = new Font(cboFont.Text, activeChild.txtPad.SelectionFont.Size, activeChild.txtPad.SelectionFont.Style);
			// Focus goes back to the text box so that typing continues in the document.
			activeChild.txtPad.Focus();
		}

		private void cboFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			frmPad activeChild = (frmPad) this.ActiveMdiChild;
			if(activeChild == null)
				return;
			// The list holds only whole sizes from 8 to 72, so the text always converts to an
			// integer.
			activeChild.txtPad.SelectionFont = new Font(activeChild.txtPad.SelectionFont.FontFamily, Convert.ToInt32(cboFontSize.Text), activeChild.txtPad.SelectionFont.Style);
			// Focus goes back to the text box, as it does after a font change.
			activeChild.txtPad.Focus();
		}
		#endregion

		/// <summary>
		/// Interval and Enabled come from LoadSettings. AutoSaveNew is read from the registry again
		/// for each pad on every tick, so a change to it applies at the next tick.
		/// </summary>
		private void tmrAutoSave_Tick(object sender, System.EventArgs e)
		{
            // This runs once per interval and covers every open pad.
            foreach (frmPad MDIChild in this.MdiChildren)
			{
				// When "AutoSaveNew" is set, untitled pads are saved too. Otherwise only pads that
				// already have a Filename are saved.
				if(Convert.ToBoolean(m_regKey.GetValue("AutoSaveNew", false)))
				{
					MDIChild.SaveDocument();
				}	
				else 
				{
					if(MDIChild.Filename != string.Empty)
						MDIChild.SaveDocument();
				}
			}

		}
	}
}
