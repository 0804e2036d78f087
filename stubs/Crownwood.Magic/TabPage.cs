// Stand-in for Crownwood.Magic.Controls.TabPage (the Magic library's tab page), written for
// RichTextPad: a titled tab of the stand-in TabControl.
namespace Crownwood.Magic.Controls
{
	public class TabPage
	{
		private string m_title;
		private bool m_selected;

		public TabPage(string title)
		{
			m_title = title;
		}

		internal TabControl Owner { get; set; }

		public string Title
		{
			get { return m_title; }
			set
			{
				m_title = value;
				if (Owner != null)
					Owner.Invalidate();
			}
		}

		/// <summary>
		/// A page added with Selected set becomes the selected tab; setting it on an added page
		/// selects it.
		/// </summary>
		public bool Selected
		{
			get { return m_selected; }
			set
			{
				m_selected = value;
				if (value && Owner != null)
					Owner.SelectedTab = this;
			}
		}

		internal void SetSelected(bool selected)
		{
			m_selected = selected;
		}
	}
}
