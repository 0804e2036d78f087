// Stand-in for ValsaVel.Libraries.Imaging.ScreenCapture (ValsaVel imaging library), written for
// VividScreenshot: copies from the screen what lies under a control.
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ValsaVel.Libraries.Imaging
{
    public class ScreenCapture
    {
        /// <summary>
        /// A bitmap of the screen under the control: under its client area when clientArea is
        /// set, else under its whole bounds. With hideForm set, the control's form is kept out of
        /// the picture by being hidden while the screen is copied.
        /// </summary>
        public static Bitmap Control(Control control, bool clientArea, bool hideForm)
        {
            Form form = control.FindForm();
            // A capture asked for by an event handled below finds the form already hidden.
            bool hide = hideForm && form.Visible;
            if (hide)
            {
                // The windows below repaint what the form uncovers, in this process and others.
                form.Hide();
                Application.DoEvents();
                Thread.Sleep(100);
                Application.DoEvents();
            }

            Rectangle area;
            if (control.Parent == null)
            {
                // A window's place is taken from its own bounds, with even borders round the
                // client area: during its Move event the window system has not yet moved it.
                int border = (control.Width - control.ClientSize.Width) / 2;
                area = control.Bounds;
                if (clientArea)
                    area = new Rectangle(control.Left + border, control.Bottom - border - control.ClientSize.Height, control.ClientSize.Width, control.ClientSize.Height);
            }
            else
            {
                area = control.Parent.RectangleToScreen(control.Bounds);
                if (clientArea)
                    area = control.RectangleToScreen(control.ClientRectangle);
            }
            Bitmap bitmap = new Bitmap(area.Width, area.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }
            if (hide)
                form.Show();
            return bitmap;
        }
    }
}
