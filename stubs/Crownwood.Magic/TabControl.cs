// Stand-in for Crownwood.Magic.Controls.TabControl (the Magic library's tab strip), written for
// RichTextPad: one tab per page showing its title, the selected one marked, and a close button.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
	public class TabControl : Control
	{
		public enum VisualAppearance { MultiDocument }
		public enum HideTabsModes { ShowAlways }

		private const int TabWidth = 120;
		private const int CloseWidth = 20;
		private TabPageCollection m_tabPages;
		private TabPage m_selectedTab;

		public event EventHandler SelectionChanged;
		public event EventHandler ClosePressed;

		public TabControl()
		{
			m_tabPages = new TabPageCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// These three are only stored here and change nothing in how this stub draws its tabs. In
		/// the Magic library's TabControl they select the strip's look and when its tabs are
		/// hidden.
		/// </summary>
		public VisualAppearance Appearance { get; set; }
		public HideTabsModes HideTabsMode { get; set; }
		public bool IDEPixelBorder { get; set; }

		public TabPageCollection TabPages
		{
			get { return m_tabPages; }
		}

		public TabPage SelectedTab
		{
			get { return m_selectedTab; }
			set
			{
				if (value == m_selectedTab)
					return;
				if (m_selectedTab != null)
					m_selectedTab.SetSelected(false);
				m_selectedTab = value;
				if (value != null)
					value.SetSelected(true);
				Invalidate();
				if (SelectionChanged != null)
					SelectionChanged(this, EventArgs.Empty);
			}
		}

		private Rectangle CloseButtonBounds
		{
			get { return new Rectangle(Width - CloseWidth, 0, CloseWidth, Height); }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (m_selectedTab != null && CloseButtonBounds.Contains(e.Location))
			{
				if (ClosePressed != null)
					ClosePressed(this, EventArgs.Empty);
			}
			else if (e.X / TabWidth < m_tabPages.Count)
			{
				SelectedTab = m_tabPages[e.X / TabWidth];
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < m_tabPages.Count; i++)
			{
				Rectangle tab = new Rectangle(i * TabWidth, 2, TabWidth - 2, Height - 3);
				bool selected = m_tabPages[i] == m_selectedTab;
				e.Graphics.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, tab);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, tab);
				using (Font font = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular))
					TextRenderer.DrawText(e.Graphics, m_tabPages[i].Title, font, tab, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			if (m_selectedTab != null)
				TextRenderer.DrawText(e.Graphics, "x", Font, CloseButtonBounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		public class TabPageCollection : Collection<TabPage>
		{
			private TabControl m_owner;

			internal TabPageCollection(TabControl owner)
			{
				m_owner = owner;
			}

			protected override void InsertItem(int index, TabPage item)
			{
				base.InsertItem(index, item);
				item.Owner = m_owner;
				if (item.Selected)
					m_owner.SelectedTab = item;
				m_owner.Invalidate();
			}

			protected override void RemoveItem(int index)
			{
				TabPage item = this[index];
				base.RemoveItem(index);
				item.Owner = null;
				if (item == m_owner.SelectedTab)
					m_owner.SelectedTab = Count == 0 ? null : this[Math.Min(index, Count - 1)];
				m_owner.Invalidate();
			}
		}
	}
}
