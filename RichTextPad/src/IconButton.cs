/*
 * Draws a flat control with its bitmap scaled into an IconSize rectangle centred in the control.
 * Entering and leaving with the mouse sets m_bMouseOver and repaints. While the mouse is over the
 * control, a raised border is drawn and any Blur fading is lifted. Each property setter
 * invalidates, so a change shows at the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace VividDesigns.Buttons
{
	/// <summary>
	/// A flat button showing an icon at IconSize. With Blur the icon is drawn faded until the
	/// mouse is over the button.
	/// </summary>
	public class IconButton : System.Windows.Forms.Control
	{
		private Bitmap m_bmpIcon;
		private Size m_szIconSize = new Size(16, 16);
		private bool m_bBlur;
		private bool m_bMouseOver;
		private string m_sTooltipText = string.Empty;
		private ToolTip m_toolTip = new ToolTip();

		public IconButton()
		{
			// Double buffering with all painting in WM_PAINT stops flicker on every hover repaint.
			// ResizeRedraw repaints after a resize, so the icon stays centred.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public Bitmap Icon
		{
			get { return m_bmpIcon; }
			set { m_bmpIcon = value; Invalidate(); }
		}

		public Size IconSize
		{
			get { return m_szIconSize; }
			set { m_szIconSize = value; Invalidate(); }
		}

		public bool Blur
		{
			get { return m_bBlur; }
			set { m_bBlur = value; Invalidate(); }
		}

		public string TooltipText
		{
			get { return m_sTooltipText; }
			set
			{
				m_sTooltipText = value;
				// An empty text is passed as null, so no tip is shown for it.
				m_toolTip.SetToolTip(this, value == string.Empty ? null : value);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			m_bMouseOver = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_bMouseOver = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_bMouseOver)
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.RaisedInner);
			if (m_bmpIcon == null)
				return;

			// For a 40x30 button and a 16x16 icon this gives x = (40-16)/2 = 12 and y = (30-16)/2
			// = 7. A button smaller than IconSize gives negative offsets, and the icon is clipped.
			// The whole bitmap is scaled into this rectangle.
			Rectangle rcIcon = new Rectangle((Width - m_szIconSize.Width) / 2, (Height - m_szIconSize.Height) / 2, m_szIconSize.Width, m_szIconSize.Height);
			ImageAttributes attributes = new ImageAttributes();
			if (m_bBlur && !m_bMouseOver)
			{
				ColorMatrix faded = new ColorMatrix();
				// The identity matrix keeps the colours, and Matrix33 scales each pixel's alpha,
				// so an opaque 255 is drawn at 255 * 0.4 = 102.
				faded.Matrix33 = 0.4f;
				attributes.SetColorMatrix(faded);
			}
			e.Graphics.DrawImage(m_bmpIcon, rcIcon, 0, 0, m_bmpIcon.Width, m_bmpIcon.Height, GraphicsUnit.Pixel, attributes);
			attributes.Dispose();
		}
	}
}
