/*
 * Keeps a translucent, topmost, borderless window that the user drags and sizes over the part of
 * the screen to capture, and turns what lies under it into a saved image. A capture takes the
 * bitmap that ScreenCapture.Control returns for this form, crops off the control panel docked at
 * the bottom, enlarges it by the chosen percentage, runs the chosen filter and hands the result to
 * a save dialog. The context menu's single-choice items set the shared zoomFactor and filter
 * fields. While preview is on, each such change, move or resize reruns the same steps, without the
 * crop, into a separate viewer window. The save folder and opacity come from a registry key opened
 * at load and read again after the options dialog closes.
 */
namespace VividScreenshot
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ValsaVel.Controls.General;
    using ValsaVel.Libraries.Imaging;
    using ValsaVel.Libraries.Imaging.Filters;
    using Microsoft.Win32;

    public class frmMain : Form
    {
        /// <summary>
        /// Set by a left press and cleared by any release; while set, mouse moves drag the form.
        /// </summary>
        private bool drag;
        /// <summary>
        /// x and y hold where the left press landed in form coordinates, the offset kept between
        /// cursor and form corner while dragging.
        /// </summary>
        private int x;
        private int y;
        /// <summary>
        /// Percentage added to each side by ZoomImage; the menu sets 0 to 50 in steps of 10.
        /// </summary>
        private int zoomFactor = 0;
        /// <summary>
        /// Taken once at load: client height less the panel, and the outer form width; the preview
        /// viewer opens at this size.
        /// </summary>
        private int originalHeight = 0;
        private int originalWidth = 0;
        /// <summary>
        /// Latest image built by a capture or a preview refresh.
        /// </summary>
        private Bitmap bmp;
        private MenuItem menuItem11;
        private IContainer components;
        private MenuItem menuItem19;
        private MenuItem menuItem21;
        private ContextMenu contextMenu1;
        private ToolTipPlus toolTipPlus1;
        private XPPanelGroup xpPanelGroup1;
        private Button btnExit;
        private Button btnCapture;
        private Label label2;
        private Label lblDimensions;
        /// <summary>
        /// Filter name matched against ApplyFilter's cases; a name with no case leaves the image
        /// unfiltered.
        /// </summary>
        private string filter = "";
        private MenuItem mnuFilters;
        private MenuItem mnuResizePercentage;
        private MenuItem mnuResizePercentage_0;
        private MenuItem mnuResizePercentage_10;
        private MenuItem mnuResizePercentage_20;
        private MenuItem mnuResizePercentage_30;
        private MenuItem mnuResizePercentage_40;
        private MenuItem mnuResizePercentage_50;
        private MenuItem mnuFilters_None;
        private MenuItem mnuFilters_Blur;
        private MenuItem mnuFilters_Invert;
        private MenuItem mnuFilters_Median;
        private MenuItem mnuFilters_Sharpen;
        private MenuItem mnuPreviewScreenshot;
        private MenuItem mnuTakeScreenshot;
        private MenuItem mnuAbout;
        private MenuItem mnuExit;
        private MenuItem mnuFilters_Pixellate;
        private MenuItem mnuFilters_Jitter;
        private MenuItem mnuFilters_OilPainting;
        /// <summary>
        /// Viewer window for previews, created anew each time preview is switched on.
        /// </summary>
        private frmViewer m_frmViewer = null;
        /// <summary>
        /// Settings key opened in FrmMain_Load; LoadSettings reads it, so it must be set before
        /// that call.
        /// </summary>
        private RegistryKey m_regKey;
        private MenuItem mnuOptions;
        /// <summary>
        /// Folder the save dialog starts in, read from the SaveLocation value.
        /// </summary>
        private string m_sSaveLocation;

        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("User32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("User32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        public frmMain()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows Forms and its common dialogs need the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new frmMain());
        }

        /// <summary>
        /// Adds the given percentage of each side to that side: 400 x 300 at 20% gives 400 + 80 =
        /// 480 by 300 + 60 = 360. The cast drops fractions, so 10% of a 255 side gives 280, and 0%
        /// draws a same-size copy. The source is left for the caller to release.
        /// </summary>
        private Bitmap ZoomImage(Bitmap sourceImage, int percentage)
        {
            int height = (int) (((percentage * 0.01f) * sourceImage.Height) + sourceImage.Height);
            int width = (int) (((percentage * 0.01f) * sourceImage.Width) + sourceImage.Width);

            Bitmap resizeImage = new Bitmap(width, height);

            Graphics graphics = Graphics.FromImage(resizeImage);
            graphics.DrawImage(sourceImage, new Rectangle(0, 0, resizeImage.Width, resizeImage.Height), 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel);
            graphics.Dispose();
            return resizeImage;
        }

        /// <summary>
        /// Each case runs its filter on the source, not on the copy, and returns the filter's
        /// bitmap; a name with no case, such as None, returns the same-size copy. Either way the
        /// caller gets a new bitmap and still owns the source. The names must match the strings the
        /// filter menu handlers pass, so OilPainting has no space though the menu text has one.
        /// </summary>
        private Bitmap ApplyFilter(Bitmap sourceImage, string tmpFilter)
        {
            Bitmap sameSizeCopy = new Bitmap(sourceImage, sourceImage.Size);
            Bitmap resultImage = sameSizeCopy;

            switch (tmpFilter)
            {
                case "Median":
                    resultImage = new Median().Apply(sourceImage);
                    break;

                case "Invert":
                    resultImage = new Invert().Apply(sourceImage);
                    break;

                case "Blur":
                    resultImage = new Blur().Apply(sourceImage);
                    break;

                case "Sharpen":
                    resultImage = new Sharpen().Apply(sourceImage);
                    break;

                case "Jitter":
                    resultImage = new Jitter().Apply(sourceImage);
                    break;

                case "Pixellate":
                    resultImage = new Pixellate().Apply(sourceImage);
                    break;

                case "OilPainting":
                    resultImage = new OilPainting().Apply(sourceImage);
                    break;

            }
            // A filter returns a bitmap of its own, and the copy it replaced is released.
            if (resultImage != sameSizeCopy)
                sameSizeCopy.Dispose();
            return resultImage;
        }

        /// <summary>
        /// Cuts a band of the panel's current height off the bottom and keeps the source's pixel
        /// format: a 432 x 318 image with the 72-pixel panel becomes 432 x 246. The source must be
        /// taller than the panel, or the Bitmap constructor gets a zero or negative height and
        /// throws.
        /// </summary>
        private Bitmap CropImage(Bitmap sourceImage)
        {
            //calculate the rectangle to cut out
            Rectangle CropBox = new Rectangle(0, 0, sourceImage.Width, sourceImage.Height - xpPanelGroup1.Height);
      
            //create the new bitmap. the third parameter is the pixel format.
            Bitmap NewBitmap = new Bitmap(CropBox.Width, CropBox.Height, sourceImage.PixelFormat);
            Graphics NewGraphics = Graphics.FromImage(NewBitmap);
                    
            //coordinates on the new image where the source image will be placed. we dont need to move it so its 0,0
            Rectangle NewImageDimensions = new Rectangle(0, 0, sourceImage.Width, sourceImage.Height - xpPanelGroup1.Height);
                        
            //draw the image onto the new image
            NewGraphics.DrawImage(sourceImage, NewImageDimensions, CropBox.X, CropBox.Y, CropBox.Width, CropBox.Height, GraphicsUnit.Pixel);
            NewGraphics.Dispose();

            return NewBitmap;
        }

        /// <summary>
        /// Copies the top-left square of side originalWidth from the source into a new bitmap of
        /// the source's pixel format.
        /// </summary>
        private Bitmap CropPreviewerImage(Bitmap sourceImage)
        {
            //calculate the rectangle to cut out
            Rectangle CropBox = new Rectangle(0, 0, originalWidth, originalWidth);

            //create the new bitmap. the third parameter is the pixel format.
            Bitmap NewBitmap = new Bitmap(CropBox.Width, CropBox.Height, sourceImage.PixelFormat);
            Graphics NewGraphics = Graphics.FromImage(NewBitmap);

            //coordinates on the new image where the source image will be placed. we dont need to move it so its 0,0
            Rectangle NewImageDimensions = new Rectangle(0, 0, originalWidth, originalWidth);

            //draw the image onto the new image
            NewGraphics.DrawImage(sourceImage, NewImageDimensions, CropBox.X, CropBox.Y, CropBox.Width, CropBox.Height, GraphicsUnit.Pixel);

            return NewBitmap;
        }

        /// <summary>
        /// Creates the save folder first, since the dialog is pointed at it. FilterIndex is 1-based
        /// and follows the order of the Filter string, so the file type picked in the dialog
        /// decides which encoder writes the data.
        /// </summary>
        private void SaveImage(Bitmap temp)
        {

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            if (!System.IO.Directory.Exists(m_sSaveLocation))
                System.IO.Directory.CreateDirectory(m_sSaveLocation);
            
            saveFileDialog1.InitialDirectory = m_sSaveLocation;
            saveFileDialog1.Filter = 
                "Jpeg Image (*.jpg)|*.jpg|" +
                "Bitmap Image (*.bmp)|*.bmp|" +
                "Gif Image (*.gif)|*.gif|" +
                "Png Image (*.png)|*.png|" +
                "Tiff Image (*.tiff)|*.tiff";

            saveFileDialog1.ShowDialog();
            // A cancelled dialog leaves no file name, so nothing is written.
            if (saveFileDialog1.FileName != "")
            {
                // OpenFile creates the file or truncates an existing one; the stream is closed
                // once the encoder has written.
                System.IO.Stream fs = saveFileDialog1.OpenFile();

                switch (saveFileDialog1.FilterIndex)
                {
                    case 1 :
                        //jpg
                        temp.Save(fs, ImageFormat.Jpeg);
                        break;
                    case 2 :
                        //bmp
                        temp.Save(fs, ImageFormat.Bmp);
                        break;
                    case 3:
                        //gif
                        temp.Save(fs, ImageFormat.Gif);
                        break;
                    case 4:
                        //png
                        temp.Save(fs, ImageFormat.Png);
                        break;
                    case 5 :
                        //tiff
                        temp.Save(fs, ImageFormat.Tiff);
                        break;
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Stores the filter name and checks only the item at itemIndex, unchecking its siblings,
        /// so the submenu acts as a single choice. itemIndex is the clicked item's own Index, which
        /// is its position in parentMenu.MenuItems.
        /// </summary>
        private void SetDefaultMenuItem(MenuItem parentMenu, int itemIndex, string tmpFilter)
        {
            filter = tmpFilter;
            for (int i = 0; i < parentMenu.MenuItems.Count; i++)
            {
                if (i == itemIndex)
                    parentMenu.MenuItems[i].Checked = true;
                else
                    parentMenu.MenuItems[i].Checked = false;
            }
        }

        /// <summary>
        /// Same single-choice checking as the string overload, storing a zoom percentage instead of
        /// a filter name.
        /// </summary>
        private void SetDefaultMenuItem(MenuItem parentMenu, int itemIndex, int tmpZoomFactor)
        {
            zoomFactor = tmpZoomFactor;

            for (int i = 0; i < parentMenu.MenuItems.Count; i++)
            {
                if (i == itemIndex)
                    parentMenu.MenuItems[i].Checked = true;
                else
                    parentMenu.MenuItems[i].Checked = false;
            }
        }

        /// <summary>
        /// Runs only while preview is checked, so moves and resizes with preview off capture
        /// nothing. It enlarges and filters like btnCapture_Click but has no crop step.
        /// </summary>
        private void SetupPreviewer()
        {
            if (mnuPreviewScreenshot.Checked)
            {
                // Each step's bitmap is released once the next step has made its own, so moves
                // leave none behind; the viewer releases the last one when it gets a new one.
                Bitmap step = ScreenCapture.Control(this, true, true);
                bmp = new Bitmap(step);
                step.Dispose();

                // First, we resize
                step = bmp;
                bmp = ZoomImage(bmp, zoomFactor);
                step.Dispose();

                // Next, we apply our filters
                step = bmp;
                bmp = ApplyFilter(bmp, filter);
                step.Dispose();

                // Lastly, we make our iamge visible to the user
                m_frmViewer.SetupBitmap(bmp);
            }
        }

        private void LoadSettings()
        {
            // With no stored value the folder is My Screenshots on the desktop.
            m_sSaveLocation = m_regKey.GetValue("SaveLocation", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\My Screenshots").ToString();
            // Opacity is stored as a percentage: 75 gives 0.75, and the default 50 gives 0.5.
            this.Opacity = System.Convert.ToDouble(m_regKey.GetValue("Opacity", 50)) / 100;			
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.TopMost = true;
            // Taken here, before any resize, and used to size the viewer for every later preview.
            this.originalHeight = this.ClientRectangle.Height - this.xpPanelGroup1.Height;
            this.originalWidth = this.Width;
            this.Text = string.Empty;
            this.ControlBox = false;

            // Settings live under a key named after the assembly. The frame only reads them, so
            // the key is opened read-only, as an ordinary user may, and created when absent. A
            // user who may not write under the local machine hive has nothing stored there yet,
            // and reads the defaults from an empty key of the user's own.
            string keyName = "Software\\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            this.m_regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);
            if (this.m_regKey == null)
            {
                try
                {
                    this.m_regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName);
                }
                catch (System.Security.SecurityException)
                {
                    this.m_regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName);
                }
                catch (UnauthorizedAccessException)
                {
                    this.m_regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName);
                }
            }
            
            // Must follow the key lookup, since LoadSettings reads m_regKey.
            LoadSettings();
            this.toolTipPlus1.Title = "VividScreenShot";
            this.ResumeLayout();
        }

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The move cursor is loaded from a resource embedded under this type's namespace
                // and released again in FrmMain_MouseUp.
                this.Cursor = new Cursor(this.GetType(), "Resources.H_MOVE.CUR");
                drag = true;
                x = e.X;
                y = e.Y;
            }
        }

        private void FrmMain_MouseUp(object sender, MouseEventArgs e)
        {
            Cursor moveCursor = this.Cursor;
            drag = false;
            this.Cursor = Cursors.Default;
            // The cursor loaded by the press is released once it is no longer shown.
            if (moveCursor != Cursors.Default)
                moveCursor.Dispose();
        }

        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (drag == true)
                this.Location = new Point(e.X + this.Left - x, e.Y + this.Top - y);
        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {
            // Shows the size of the area under the window: client width by client height less the
            // panel.
            int tmpHeight = this.ClientRectangle.Height - this.xpPanelGroup1.Height;
            this.lblDimensions.Text = "Screenshot Dimensions (Actual Size): " + this.ClientRectangle.Width.ToString() + " x " + tmpHeight.ToString();
            SetupPreviewer();
        }

        /// <summary>
        /// Each move event, including every step of a drag, refreshes the preview.
        /// </summary>
        private void FrmMain_Move(object sender, EventArgs e)
        {
            SetupPreviewer();
        }

        private void mnuResizePercentage_0_Click(object sender, EventArgs e)
        {
            // The 0% item passes its value directly, since its text does not end in a bare percent
            // sign.
            SetDefaultMenuItem(this.mnuResizePercentage, this.mnuResizePercentage_0.Index, 0);
            SetupPreviewer();
        }

        private void mnuResizePercentage_10_Click(object sender, EventArgs e)
        {
            // The value is the item's text less its last character: 10% gives 10.
            SetDefaultMenuItem(this.mnuResizePercentage, this.mnuResizePercentage_10.Index, Convert.ToInt32(this.mnuResizePercentage_10.Text.Substring(0, this.mnuResizePercentage_10.Text.Length-1)));
            SetupPreviewer();
        }

        private void mnuResizePercentage_20_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuResizePercentage, this.mnuResizePercentage_20.Index, Convert.ToInt32(this.mnuResizePercentage_20.Text.Substring(0, this.mnuResizePercentage_20.Text.Length - 1)));
            SetupPreviewer();
        }

        private void mnuResizePercentage_30_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuResizePercentage, this.mnuResizePercentage_30.Index, Convert.ToInt32(this.mnuResizePercentage_30.Text.Substring(0, this.mnuResizePercentage_30.Text.Length-1)));
            SetupPreviewer();
        }

        private void mnuResizePercentage_40_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuResizePercentage, this.mnuResizePercentage_40.Index, Convert.ToInt32(this.mnuResizePercentage_40.Text.Substring(0, this.mnuResizePercentage_40.Text.Length - 1)));
            SetupPreviewer();
        }

        private void mnuResizePercentage_50_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuResizePercentage, this.mnuResizePercentage_50.Index, Convert.ToInt32(this.mnuResizePercentage_50.Text.Substring(0, this.mnuResizePercentage_50.Text.Length - 1)));
            SetupPreviewer();
        }

        private void mnuFilters_Median_Click(object sender, EventArgs e)
        {
            // Each filter handler passes the name ApplyFilter matches, then refreshes the preview.
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_Median.Index, "Median");
            SetupPreviewer();
        }

        private void mnuFilters_None_Click(object sender, EventArgs e)
        {
            // None matches no case in ApplyFilter, so the image passes through unfiltered.
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_None.Index, "None");
            SetupPreviewer();
        }

        private void mnuFilters_Sharpen_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_Sharpen.Index, "Sharpen");
            SetupPreviewer();
        }

        private void mnuFilters_Blur_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_Blur.Index, "Blur");
            SetupPreviewer();
        }

        private void mnuFilters_Invert_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_Invert.Index, "Invert");
            SetupPreviewer();
        }

        private void mnuFilters_Pixellate_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_Pixellate.Index, "Pixellate");
            SetupPreviewer();
        }

        private void mnuFilters_Jitter_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_Jitter.Index, "Jitter");
            SetupPreviewer();
        }

        private void mnuFilters_OilPainting_Click(object sender, EventArgs e)
        {
            SetDefaultMenuItem(this.mnuFilters, this.mnuFilters_OilPainting.Index, "OilPainting");
            SetupPreviewer();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Crop runs before the zoom so the panel's height in pixels matches the unscaled capture;
        /// the filter then works on the enlarged image.
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {
            bmp = new Bitmap(ScreenCapture.Control(this, true, true));

            // First, we crop the control bar at the bottom
            bmp = CropImage(bmp);

            // Next, we resize
            bmp = ZoomImage(bmp, zoomFactor);

            // Next, we apply our filters
            bmp = ApplyFilter(bmp, filter);

            // Lastly, we save
            SaveImage(bmp);        
        }

        private void mnuTakeScreenshot_Click(object sender, EventArgs e)
        {
            // Routes the Ctrl+T item through the button's Click handler so both paths run the same
            // capture.
            this.btnCapture.PerformClick();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog();
        }

        /// <summary>
        /// Toggles preview. The item is checked before SetupPreviewer runs, because that method
        /// does nothing while it is unchecked; the new viewer opens at (30, 30) with the size taken
        /// at load.
        /// </summary>
        private void mnuPreviewScreenshot_Click(object sender, EventArgs e)
        {
            if (!mnuPreviewScreenshot.Checked)
            {
                mnuPreviewScreenshot.Checked = true;
                m_frmViewer = new frmViewer();
                
                m_frmViewer.Location = new Point(30, 30);
                m_frmViewer.Size = new Size(originalWidth, originalHeight);
                m_frmViewer.Show();
                SetupPreviewer();
            }
            else
            {
                mnuPreviewScreenshot.Checked = false;
                if (m_frmViewer != null)
                    m_frmViewer.Close();
            }
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            // TopMost is lifted while the modal options dialog is open so this form does not sit
            // above it.
            this.TopMost = false;

            frmOptions frm = new frmOptions();
            frm.ShowDialog();

            // Settings are read from the key again once the dialog has closed.
            LoadSettings();

            this.TopMost = true;
        }

        /// <summary>
        /// Builds the context menu and the bottom panel. Each menu item's Index is its place in its
        /// parent's list and is what SetDefaultMenuItem compares, so any reordering must keep both
        /// in step. The panel docked at the bottom, 72 pixels high here, is the band CropImage cuts
        /// off; the 0.5 opacity set here is replaced by LoadSettings at load.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(frmMain));
            this.contextMenu1 = new ContextMenu();
            this.mnuResizePercentage = new MenuItem();
            this.mnuResizePercentage_0 = new MenuItem();
            this.mnuResizePercentage_10 = new MenuItem();
            this.mnuResizePercentage_20 = new MenuItem();
            this.mnuResizePercentage_30 = new MenuItem();
            this.mnuResizePercentage_40 = new MenuItem();
            this.mnuResizePercentage_50 = new MenuItem();
            this.mnuFilters = new MenuItem();
            this.mnuFilters_None = new MenuItem();
            this.mnuFilters_Blur = new MenuItem();
            this.mnuFilters_Invert = new MenuItem();
            this.mnuFilters_Median = new MenuItem();
            this.mnuFilters_Pixellate = new MenuItem();
            this.mnuFilters_Jitter = new MenuItem();
            this.mnuFilters_Sharpen = new MenuItem();
            this.menuItem21 = new MenuItem();
            this.mnuPreviewScreenshot = new MenuItem();
            this.mnuTakeScreenshot = new MenuItem();
            this.menuItem11 = new MenuItem();
            this.mnuAbout = new MenuItem();
            this.menuItem19 = new MenuItem();
            this.mnuExit = new MenuItem();
            this.toolTipPlus1 = new ToolTipPlus();
            this.xpPanelGroup1 = new XPPanelGroup();
            this.lblDimensions = new Label();
            this.btnExit = new Button();
            this.btnCapture = new Button();
            this.label2 = new Label();
            this.mnuFilters_OilPainting = new MenuItem();
            this.mnuOptions = new MenuItem();
            this.xpPanelGroup1.BeginInit();
            this.xpPanelGroup1.SuspendLayout();
            base.SuspendLayout();
            this.contextMenu1.MenuItems.AddRange(new MenuItem[] { this.mnuResizePercentage, this.mnuFilters, this.menuItem21, this.mnuPreviewScreenshot, this.mnuTakeScreenshot, this.menuItem11, this.mnuAbout, this.mnuOptions, this.menuItem19, this.mnuExit });
            this.mnuResizePercentage.Index = 0;
            this.mnuResizePercentage.MenuItems.AddRange(new MenuItem[] { this.mnuResizePercentage_0, this.mnuResizePercentage_10, this.mnuResizePercentage_20, this.mnuResizePercentage_30, this.mnuResizePercentage_40, this.mnuResizePercentage_50 });
            this.mnuResizePercentage.Text = "Resize Percentage";
            this.mnuResizePercentage_0.Checked = true;
            this.mnuResizePercentage_0.Index = 0;
            this.mnuResizePercentage_0.Text = "0% - Actual Size";
            this.mnuResizePercentage_0.Click += new System.EventHandler(this.mnuResizePercentage_0_Click);
            this.mnuResizePercentage_10.Index = 1;
            this.mnuResizePercentage_10.Text = "10%";
            this.mnuResizePercentage_10.Click += new System.EventHandler(this.mnuResizePercentage_10_Click);
            this.mnuResizePercentage_20.Index = 2;
            this.mnuResizePercentage_20.Text = "20%";
            this.mnuResizePercentage_20.Click += new System.EventHandler(this.mnuResizePercentage_20_Click);
            this.mnuResizePercentage_30.Index = 3;
            this.mnuResizePercentage_30.Text = "30%";
            this.mnuResizePercentage_30.Click += new System.EventHandler(this.mnuResizePercentage_30_Click);
            this.mnuResizePercentage_40.Index = 4;
            this.mnuResizePercentage_40.Text = "40%";
            this.mnuResizePercentage_40.Click += new System.EventHandler(this.mnuResizePercentage_40_Click);
            this.mnuResizePercentage_50.Index = 5;
            this.mnuResizePercentage_50.Text = "50%";
            this.mnuResizePercentage_50.Click += new System.EventHandler(this.mnuResizePercentage_50_Click);
            this.mnuFilters.Index = 1;
            this.mnuFilters.MenuItems.AddRange(new MenuItem[] { this.mnuFilters_None, this.mnuFilters_Blur, this.mnuFilters_Invert, this.mnuFilters_Jitter, this.mnuFilters_Median, this.mnuFilters_OilPainting, this.mnuFilters_Pixellate, this.mnuFilters_Sharpen });
            this.mnuFilters.Text = "Effects / Filters";
            this.mnuFilters_None.Checked = true;
            this.mnuFilters_None.Index = 0;
            this.mnuFilters_None.Text = "None";
            this.mnuFilters_None.Click += new System.EventHandler(this.mnuFilters_None_Click);
            this.mnuFilters_Blur.Index = 1;
            this.mnuFilters_Blur.Text = "Blur";
            this.mnuFilters_Blur.Click += new System.EventHandler(this.mnuFilters_Blur_Click);
            this.mnuFilters_Invert.Index = 2;
            this.mnuFilters_Invert.Text = "Invert";
            this.mnuFilters_Invert.Click += new System.EventHandler(this.mnuFilters_Invert_Click);
            this.mnuFilters_Median.Index = 4;
            this.mnuFilters_Median.Text = "Median";
            this.mnuFilters_Median.Click += new System.EventHandler(this.mnuFilters_Median_Click);
            this.mnuFilters_Pixellate.Index = 6;
            this.mnuFilters_Pixellate.Text = "Pixellate";
            this.mnuFilters_Pixellate.Click += new System.EventHandler(this.mnuFilters_Pixellate_Click);
            this.mnuFilters_Jitter.Index = 3;
            this.mnuFilters_Jitter.Text = "Jitter";
            this.mnuFilters_Jitter.Click += new System.EventHandler(this.mnuFilters_Jitter_Click);
            this.mnuFilters_Sharpen.Index = 7;
            this.mnuFilters_Sharpen.Text = "Sharpen";
            this.mnuFilters_Sharpen.Click += new System.EventHandler(this.mnuFilters_Sharpen_Click);
            this.menuItem21.Index = 2;
            this.menuItem21.Text = "-";
            this.mnuPreviewScreenshot.Index = 3;
            this.mnuPreviewScreenshot.Shortcut = Shortcut.CtrlP;
            this.mnuPreviewScreenshot.Text = "Preview Screenshot";
            this.mnuPreviewScreenshot.Click += new System.EventHandler(this.mnuPreviewScreenshot_Click);
            this.mnuTakeScreenshot.Index = 4;
            this.mnuTakeScreenshot.Shortcut = Shortcut.CtrlT;
            this.mnuTakeScreenshot.Text = "Take Screenshot";
            this.mnuTakeScreenshot.Click += new System.EventHandler(this.mnuTakeScreenshot_Click);
            this.menuItem11.Index = 5;
            this.menuItem11.Text = "-";
            this.mnuAbout.Index = 6;
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            this.menuItem19.Index = 8;
            this.menuItem19.Text = "-";
            this.mnuExit.Index = 9;
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            this.toolTipPlus1.BackColor = SystemColors.Info;
            this.toolTipPlus1.ForeColor = SystemColors.InfoText;
            this.toolTipPlus1.Title = "";
            this.xpPanelGroup1.AutoScroll = true;
            this.xpPanelGroup1.BackColor = Color.Transparent;
            this.toolTipPlus1.SetBalloonText(this.xpPanelGroup1, null);
            this.xpPanelGroup1.Controls.Add(this.lblDimensions);
            this.xpPanelGroup1.Controls.Add(this.btnExit);
            this.xpPanelGroup1.Controls.Add(this.btnCapture);
            this.xpPanelGroup1.Controls.Add(this.label2);
            this.xpPanelGroup1.Dock = DockStyle.Bottom;
            this.xpPanelGroup1.Location = new Point(0, 246);
            this.xpPanelGroup1.Name = "xpPanelGroup1";
            this.xpPanelGroup1.PanelGradient = (GradientColor) resources.GetObject("xpPanelGroup1.PanelGradient");
            this.xpPanelGroup1.Size = new Size(432, 72);
            this.xpPanelGroup1.TabIndex = 2;
            this.lblDimensions.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.toolTipPlus1.SetBalloonText(this.lblDimensions, null);
            this.lblDimensions.Location = new Point(8, 8);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.Size = new Size(288, 40);
            this.lblDimensions.TabIndex = 12;
            this.btnExit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnExit.BackColor = Color.Transparent;
            this.toolTipPlus1.SetBalloonText(this.btnExit, null);
            this.btnExit.FlatStyle = FlatStyle.Popup;
            this.btnExit.Image = (System.Drawing.Image) resources.GetObject("btnExit.Image");
            this.btnExit.Location = new Point(368, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(55, 55);
            this.btnExit.TabIndex = 11;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnCapture.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnCapture.BackColor = Color.Transparent;
            this.toolTipPlus1.SetBalloonText(this.btnCapture, null);
            this.btnCapture.FlatStyle = FlatStyle.Popup;
            this.btnCapture.Image = (System.Drawing.Image) resources.GetObject("btnCapture.Image");
            this.btnCapture.Location = new Point(304, 8);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new Size(55, 55);
            this.btnCapture.TabIndex = 10;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            this.label2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.toolTipPlus1.SetBalloonText(this.label2, null);
            this.label2.Font = new Font("Comic Sans MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(126, 19);
            this.label2.TabIndex = 9;
            this.label2.Text = "Right-click for Options";
            this.mnuFilters_OilPainting.Index = 5;
            this.mnuFilters_OilPainting.Text = "Oil Painting";
            this.mnuFilters_OilPainting.Click += new System.EventHandler(this.mnuFilters_OilPainting_Click);
            this.mnuOptions.Index = 7;
            this.mnuOptions.Text = "Options";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            base.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.Gray;
            base.ClientSize = new Size(432, 318);
            this.ContextMenu = this.contextMenu1;
            base.ControlBox = false;
            base.Controls.Add(this.xpPanelGroup1);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.MinimumSize = new Size(278, 88);
            base.Name = "frmMain";
            base.Opacity = 0.5;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VividScreenShot";
            base.Resize += new System.EventHandler(this.FrmMain_Resize);
            base.MouseDown += new MouseEventHandler(this.FrmMain_MouseDown);
            base.Load += new System.EventHandler(this.FrmMain_Load);
            base.MouseUp += new MouseEventHandler(this.FrmMain_MouseUp);
            base.Move += new System.EventHandler(this.FrmMain_Move);
            base.MouseMove += new MouseEventHandler(this.FrmMain_MouseMove);
            this.xpPanelGroup1.EndInit();
            this.xpPanelGroup1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
