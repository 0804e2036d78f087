using System;
using System.Drawing;
using System.Windows.Forms;

namespace VividDesigns.Controls.FontCombo
{
	/// <summary>
	/// A combo box listing the installed font families, each drawn in its own font.
	/// </summary>
	public class FontCombo : System.Windows.Forms.ComboBox
	{
		public FontCombo()
		{
			foreach (FontFamily family in FontFamily.Families)
			{
				this.Items.Add(family.Name);
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				string sName = this.Items[e.Index].ToString();
				FontFamily family = new FontFamily(sName);
				// A family without a regular face is drawn in the box's own font.
				Font font = family.IsStyleAvailable(FontStyle.Regular) ? new Font(family, this.Font.Size) : this.Font;
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(sName, font, brush, e.Bounds.X, e.Bounds.Y);
				if (font != this.Font)
					font.Dispose();
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
