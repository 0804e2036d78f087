/*
 * Tests for the screenshot frame form. Every test gets a fresh frame from the constructor, which
 * first writes a save folder and an opacity into the registry settings, and `Dispose` closes that
 * frame afterwards. The tests act through the frame's menu items and buttons and through its mouse
 * handlers, then read its fields, labels, registry values and saved files. The capture and preview
 * tests put a white window with a black square under the frame, so their pixels can be checked
 * against known colours.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using VividScreenshot;
using Xunit;

namespace Tests
{
    public class VividScreenshotTests : IDisposable
    {
        private frmMain frame;
        private RegistryKey settings;
        /// <summary>
        /// Used both as the stored save location and as the value the tests expect to read back.
        /// </summary>
        private string shots = Path.Combine(Ui.Temp, "shots");

        public VividScreenshotTests()
        {
            // The values are written before the frame is built, so the frame starts with them. The
            // first test checks this: stored opacity 80 shows up as 0.8.
            settings = Ui.Settings("VividScreenshot");
            settings.SetValue("SaveLocation", shots);
            settings.SetValue("Opacity", 80);
            frame = Ui.Show(new frmMain());
        }

        public void Dispose()
        {
            // Runs after every test, so no frame stays open into the next test.
            frame.Close();
            frame.Dispose();
        }

        private MenuItem Menu(string name)
        {
            return (MenuItem) Ui.Get(frame, name);
        }

        private void Choose(string menuItem)
        {
            Menu(menuItem).PerformClick();
            // Lets the messages queued by the click run before the caller checks the result.
            Application.DoEvents();
        }

        private int CaptureHeight
        {
            // The capture area is the client area less the panel group. For example, a 300-high
            // client with a 60-high panel gives 240.
            get { return frame.ClientSize.Height - ((Control) Ui.Get(frame, "xpPanelGroup1")).Height; }
        }

        /// <summary>
        /// A white window with a black square at its top left, lying under the frame's capture area.
        /// </summary>
        private Form WindowUnderTheFrame()
        {
            Form under = new Form();
            under.FormBorderStyle = FormBorderStyle.None;
            under.StartPosition = FormStartPosition.Manual;
            under.BackColor = Color.White;
            // Matching the frame's client area in screen coordinates puts the square at the
            // capture area's top left.
            under.Bounds = frame.RectangleToScreen(frame.ClientRectangle);
            Panel square = new Panel();
            square.BackColor = Color.Black;
            square.Bounds = new Rectangle(0, 0, 40, 40);
            under.Controls.Add(square);
            return Ui.Show(under);
        }

        [Fact]
        public void StartShowsTheTopMostFrameWithItsPanelAndStoredSettings()
        {
            Assert.True(frame.TopMost);
            // Compared to two decimal places, because the form keeps opacity as a fraction.
            Assert.Equal(0.8, frame.Opacity, 2);
            Assert.Equal(shots, Ui.Get(frame, "m_sSaveLocation"));
            Assert.StartsWith("Screenshot Dimensions (Actual Size): ", ((Label) Ui.Get(frame, "lblDimensions")).Text);
            Control panel = (Control) Ui.Get(frame, "xpPanelGroup1");
            Assert.Contains((Control) Ui.Get(frame, "btnCapture"), panel.Controls.Cast<Control>());
            Assert.Contains((Control) Ui.Get(frame, "btnExit"), panel.Controls.Cast<Control>());
        }

        [Fact]
        public void LeftButtonDragsTheFrameAndResizingShowsTheCaptureSize()
        {
            Point start = frame.Location;
            // Pressing at (10,10) and moving to (40,30) should shift the frame by (30,20). The
            // move after mouse-up has no button held and must not shift it again.
            Ui.Call(frame, "FrmMain_MouseDown", frame, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Assert.NotEqual(Cursors.Default, frame.Cursor);
            Ui.Call(frame, "FrmMain_MouseMove", frame, new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
            Ui.Call(frame, "FrmMain_MouseUp", frame, new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
            Ui.Call(frame, "FrmMain_MouseMove", frame, new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
            Assert.Equal(new Point(start.X + 30, start.Y + 20), frame.Location);
            Assert.Equal(Cursors.Default, frame.Cursor);

            // A right-button drag must leave the frame where the left drag put it.
            Ui.Call(frame, "FrmMain_MouseDown", frame, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            Ui.Call(frame, "FrmMain_MouseMove", frame, new MouseEventArgs(MouseButtons.Right, 0, 40, 30, 0));
            Assert.Equal(new Point(start.X + 30, start.Y + 20), frame.Location);

            frame.ClientSize = new Size(400, 300);
            // Lets the resize run before the label is read. The label shows the full client width
            // but only the capture area's height.
            Application.DoEvents();
            Assert.Equal("Screenshot Dimensions (Actual Size): 400 x " + CaptureHeight, ((Label) Ui.Get(frame, "lblDimensions")).Text);
        }

        [Fact]
        public void MenuChecksOneResizePercentageAndOneEffectAtATime()
        {
            Choose("mnuResizePercentage_30");
            Assert.Equal(30, Ui.Get(frame, "zoomFactor"));
            // 30 is the fourth of the six percentage items. It is the only one checked.
            Assert.Equal(new[] { false, false, false, true, false, false }, Menu("mnuResizePercentage").MenuItems.Cast<MenuItem>().Select(m => m.Checked));
            Choose("mnuResizePercentage_0");
            Assert.Equal(0, Ui.Get(frame, "zoomFactor"));

            Choose("mnuFilters_Median");
            Assert.Equal("Median", Ui.Get(frame, "filter"));
            // Only one filter stays checked at a time. The item named `OilPainting` carries the
            // text "Oil Painting".
            Assert.Equal(new[] { "Median" }, Menu("mnuFilters").MenuItems.Cast<MenuItem>().Where(m => m.Checked).Select(m => m.Text));
            Choose("mnuFilters_OilPainting");
            Assert.Equal(new[] { "Oil Painting" }, Menu("mnuFilters").MenuItems.Cast<MenuItem>().Where(m => m.Checked).Select(m => m.Text));
        }

        [Fact]
        public void CaptureSavesTheScreenUnderTheFrameCroppedZoomedAndFiltered()
        {
            Form under = WindowUnderTheFrame();
            // At 50 percent the saved image is 1.5 times the capture area, so a 400-wide area
            // saves 600 wide. Invert swaps the white and black of the window underneath.
            Choose("mnuResizePercentage_50");
            Choose("mnuFilters_Invert");
            string file = Path.Combine(shots, "capture.png");
            Ui.AnswerFile(file, 4);
            Choose("mnuTakeScreenshot");
            // The screen has already been grabbed, so the window underneath can go.
            under.Close();

            // The `using` block releases the bitmap's hold on the file.
            using (Bitmap saved = new Bitmap(file))
            {
                Assert.Equal(ImageFormat.Png.Guid, saved.RawFormat.Guid);
                Assert.Equal(new Size((int) (frame.ClientSize.Width * 1.5f), (int) (CaptureHeight * 1.5f)), saved.Size);
                // The 40-pixel square grows to 60 at 1.5 times. So (20,20) is inside the square,
                // black turned white, and (100,40) is outside it, white turned black.
                Assert.Equal(Color.White.ToArgb(), saved.GetPixel(20, 20).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(100, 40).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(saved.Width - 5, saved.Height - 5).ToArgb());
            }
        }

        [Fact]
        public void PreviewShowsTheProcessedCaptureFollowsTheFrameAndClosesOnSecondChoice()
        {
            Form under = WindowUnderTheFrame();
            Choose("mnuPreviewScreenshot");
            Form viewer = (Form) Ui.Get(frame, "m_frmViewer");
            PictureBox picture = (PictureBox) Ui.Get(viewer, "picPreview");
            Assert.True(viewer.Visible);
            // With no filter chosen yet, the preview shows the square as black.
            Assert.Equal(Color.Black.ToArgb(), ((Bitmap) picture.Image).GetPixel(20, 20).ToArgb());

            Choose("mnuFilters_Invert");
            // Choosing a filter redraws the open preview straight away.
            Assert.Equal(Color.White.ToArgb(), ((Bitmap) picture.Image).GetPixel(20, 20).ToArgb());

            // Moved on, the preview's top left shows the white beside the square, inverted.
            frame.Location = new Point(frame.Left + 40, frame.Top + 40);
            Ui.Settle();
            // After the 40-pixel move, (10,10) falls on the white beside the square, which Invert
            // turns black.
            Assert.Equal(Color.Black.ToArgb(), ((Bitmap) picture.Image).GetPixel(10, 10).ToArgb());
            under.Close();

            // Moves keep no bitmaps behind: ten previews of this size and their copies come to
            // some 130 MB (with no filter, whose work would collect them now and then).
            Choose("mnuFilters_None");
            // A large frame makes each preview big enough that kept bitmaps would show up clearly
            // in memory use.
            frame.Bounds = new Rectangle(0, 0, 900, 740);
            Ui.Settle();
            Process process = Process.GetCurrentProcess();
            process.Refresh();
            long before = process.PrivateMemorySize64;
            for (int i = 0; i < 10; i++)
            {
                // X alternates between 0 and 10, so every pass is a real move.
                frame.Location = new Point(i % 2 * 10, 0);
                Application.DoEvents();
            }
            process.Refresh();
            // 50L << 20 is 52,428,800 bytes. A drop in memory use always passes.
            Assert.InRange(process.PrivateMemorySize64 - before, long.MinValue, 50L << 20);

            Choose("mnuPreviewScreenshot");
            // Choosing the item a second time disposes the viewer and clears the check mark.
            Assert.True(viewer.IsDisposed);
            Assert.False(Menu("mnuPreviewScreenshot").Checked);
        }

        [Fact]
        public void OptionsStoreTheFolderAndOpacityAndApplyThemAtOnce()
        {
            string folder = Path.Combine(Ui.Temp, "elsewhere");
            // The options form must open showing the current folder. The new folder and an opacity
            // of 65 are then saved through its button.
            Ui.Answer("frmOptions", delegate(Form options)
            {
                Assert.Equal(shots, ((TextBox) Ui.Get(options, "txtSaveLocation")).Text);
                ((TextBox) Ui.Get(options, "txtSaveLocation")).Text = folder;
                ((NumericUpDown) Ui.Get(options, "txtOpacity")).Value = 65;
                ((Button) Ui.Get(options, "btnSave")).PerformClick();
            });
            Choose("mnuOptions");

            Assert.Equal(folder, settings.GetValue("SaveLocation"));
            Assert.Equal(0.65, frame.Opacity, 2);
            Assert.Equal(folder, Ui.Get(frame, "m_sSaveLocation"));
            // Applying the new opacity must not drop the frame's top-most state.
            Assert.True(frame.TopMost);
        }

        [Fact]
        public void AboutOpensAndExitCloses()
        {
            string title = null;
            // The title is built from the name and version labels, and the form is closed so the
            // test can carry on.
            Ui.Answer("frmAbout", delegate(Form about) { title = ((Label) Ui.Get(about, "lblName")).Text + " " + ((Label) Ui.Get(about, "lblVersion")).Text; about.Close(); });
            Choose("mnuAbout");
            Assert.Equal("VividScreenshot Version 1.0.0.0", title);

            ((Button) Ui.Get(frame, "btnExit")).PerformClick();
            // Exit disposes the frame, not just hides it.
            Assert.True(frame.IsDisposed);
        }
    }
}
