/*
 * A tool window without a control box that shows one bitmap at a time at full size, scrolling when
 * the bitmap is larger than the window.
 */
namespace VividScreenshot
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the processed capture while Preview Screenshot is checked.
    /// </summary>
    public class frmViewer : Form
    {
        private PictureBox picPreview;

        public frmViewer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the bitmap in place of the one before.
        /// </summary>
        public void SetupBitmap(Bitmap bitmap)
        {
            // The old image is disposed only after the new one is shown. A bitmap passed in is
            // disposed by the next call.
            Image previous = this.picPreview.Image;
            this.picPreview.Image = bitmap;
            if (previous != null)
                previous.Dispose();
        }

        private void InitializeComponent()
        {
            this.picPreview = new PictureBox();
            base.SuspendLayout();
            this.picPreview.Dock = DockStyle.Fill;
            this.picPreview.Location = new Point(0, 0);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new Size(432, 246);
            this.picPreview.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picPreview.TabIndex = 0;
            base.AutoScaleBaseSize = new Size(5, 13);
            this.AutoScroll = true;
            base.ClientSize = new Size(432, 246);
            base.ControlBox = false;
            base.Controls.Add(this.picPreview);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "frmViewer";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Preview";
            base.ResumeLayout(false);
        }
    }
}
