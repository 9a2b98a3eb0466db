// Stand-in for the UI library's tab control: pages with titles and icons, a header row drawn
// by the control, selection events for user and code changes, and a close button.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
	/// <summary>A page: a panel with a title, showing one control filling it.</summary>
	public class TabPage : Panel
	{
		private string m_title = "";
		private Control m_control;
		private ImageList m_imageList;
		private int m_imageIndex = -1;

		public TabPage() { }

		public TabPage(string title, Control control) : this(title, control, null, -1) { }

		public TabPage(string title, Control control, ImageList imageList, int imageIndex)
		{
			m_title = title;
			m_imageList = imageList;
			m_imageIndex = imageIndex;
			Control = control;
		}

		public string Title
		{
			get { return m_title; }
			set
			{
				m_title = value;
				if (Parent != null)
				{
					Parent.Invalidate();
				}
			}
		}

		public Control Control
		{
			get { return m_control; }
			set
			{
				if (m_control != null)
				{
					Controls.Remove(m_control);
				}
				m_control = value;
				if (value != null)
				{
					value.Dock = DockStyle.Fill;
					Controls.Add(value);
				}
			}
		}

		public ImageList ImageList { get { return m_imageList; } set { m_imageList = value; } }
		public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; } }

		/// <summary>True when this is the selected page of its tab control; setting true selects it.</summary>
		public bool Selected
		{
			get
			{
				TabControl owner = Parent as TabControl;
				return owner != null && owner.SelectedTab == this;
			}
			set
			{
				TabControl owner = Parent as TabControl;
				if (value && owner != null)
				{
					owner.SelectedTab = this;
				}
			}
		}
	}

	public class TabPageCollection : CollectionBase
	{
		private TabControl m_owner;

		internal TabPageCollection(TabControl owner)
		{
			m_owner = owner;
		}

		public TabPage this[int index] { get { return (TabPage)List[index]; } }

		public TabPage Add(TabPage page)
		{
			List.Add(page);
			return page;
		}

		public void Remove(TabPage page)
		{
			List.Remove(page);
		}

		public int IndexOf(TabPage page)
		{
			return List.IndexOf(page);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			m_owner.PageAdded((TabPage)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			m_owner.PageRemoved((TabPage)value, index);
		}

		protected override void OnClearComplete()
		{
			m_owner.PagesCleared();
		}
	}

	/// <summary>
	/// Shows one page at a time under a header row of titles. SelectionChanging is raised before
	/// and SelectionChanged after every change of the selected page, whether made by a click, by
	/// code or by removing the selected page; handlers may change the selection again.
	/// </summary>
	public class TabControl : Control
	{
		public enum VisualAppearance { MultiDocument, MultiForm, MultiBox }

		private const int HeaderHeight = 22;
		private const int CloseWidth = 18;

		private TabPageCollection m_pages;
		private int m_selectedIndex = -1;
		private ImageList m_imageList;
		private bool m_boldSelectedPage;
		private bool m_positionTop;
		private bool m_showClose;
		private ArrayList m_tabRects = new ArrayList();

		public event EventHandler SelectionChanging;
		public event EventHandler SelectionChanged;
		public event EventHandler ClosePressed;

		public TabControl()
		{
			m_pages = new TabPageCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer |
				ControlStyles.ResizeRedraw, true);
			// The focus goes to the pages' controls, never to the header itself.
			SetStyle(ControlStyles.Selectable, false);
			PositionTop = false;
		}

		public TabPageCollection TabPages { get { return m_pages; } }

		public VisualAppearance Appearance { get; set; }
		public bool BoldSelectedPage { get { return m_boldSelectedPage; } set { m_boldSelectedPage = value; Invalidate(); } }
		public bool ShowArrows { get; set; }
		public bool ShrinkPagesToFit { get; set; }
		public bool IDEPixelArea { get; set; }
		public bool IDEPixelBorder { get; set; }
		public ImageList ImageList { get { return m_imageList; } set { m_imageList = value; Invalidate(); } }
		public bool ShowClose { get { return m_showClose; } set { m_showClose = value; Invalidate(); } }

		/// <summary>Header row above the pages when true, below them when false.</summary>
		public bool PositionTop
		{
			get { return m_positionTop; }
			set
			{
				m_positionTop = value;
				PerformLayout();
				Invalidate();
			}
		}

		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set
			{
				if (value < -1 || value >= m_pages.Count || value == m_selectedIndex)
				{
					return;
				}
				if (SelectionChanging != null)
				{
					SelectionChanging(this, EventArgs.Empty);
				}
				ShowPage(value);
				if (SelectionChanged != null)
				{
					SelectionChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>The selected page, null when there is none.</summary>
		public TabPage SelectedTab
		{
			get { return m_selectedIndex < 0 ? null : m_pages[m_selectedIndex]; }
			set { SelectedIndex = m_pages.IndexOf(value); }
		}

		private void ShowPage(int index)
		{
			m_selectedIndex = index;
			for (int i = 0; i < m_pages.Count; i++)
			{
				m_pages[i].Visible = i == index;
			}
			Invalidate();
		}

		internal void PageAdded(TabPage page)
		{
			page.Dock = DockStyle.Fill;
			page.Visible = false;
			Controls.Add(page);
			if (m_pages.Count == 1)
			{
				SelectedIndex = 0;
			}
			Invalidate();
		}

		internal void PageRemoved(TabPage page, int index)
		{
			if (index == m_selectedIndex)
			{
				// The neighbour takes over before the page leaves, so the focus never meets a
				// stale selection; the selection events fire as for any change.
				m_selectedIndex = -1;
				if (SelectionChanging != null)
				{
					SelectionChanging(this, EventArgs.Empty);
				}
				ShowPage(Math.Min(index, m_pages.Count - 1));
				if (SelectionChanged != null)
				{
					SelectionChanged(this, EventArgs.Empty);
				}
			}
			else if (index < m_selectedIndex)
			{
				m_selectedIndex--;
			}
			Controls.Remove(page);
			page.Visible = true;
			Invalidate();
		}

		internal void PagesCleared()
		{
			Controls.Clear();
			SelectedIndex = -1;
		}

		/// <summary>The area the pages fill: all but the header row.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle area = ClientRectangle;
				return new Rectangle(area.X, m_positionTop ? area.Y + HeaderHeight : area.Y, area.Width,
					Math.Max(0, area.Height - HeaderHeight));
			}
		}

		private Rectangle HeaderRect
		{
			get { return m_positionTop ? new Rectangle(0, 0, Width, HeaderHeight) : new Rectangle(0, Height - HeaderHeight, Width, HeaderHeight); }
		}

		private Rectangle CloseRect
		{
			get { Rectangle h = HeaderRect; return new Rectangle(h.Right - CloseWidth - 2, h.Top + 2, CloseWidth, h.Height - 4); }
		}

		private Image PageImage(TabPage page)
		{
			ImageList list = page.ImageList != null ? page.ImageList : m_imageList;
			if (list != null && page.ImageIndex >= 0 && page.ImageIndex < list.Images.Count)
			{
				return list.Images[page.ImageIndex];
			}
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle header = HeaderRect;
			g.FillRectangle(SystemBrushes.Control, header);
			m_tabRects.Clear();
			int x = 2;
			for (int i = 0; i < m_pages.Count; i++)
			{
				TabPage page = m_pages[i];
				bool selected = i == m_selectedIndex;
				using (Font font = new Font(Font, selected && m_boldSelectedPage ? FontStyle.Bold : FontStyle.Regular))
				{
					Image image = PageImage(page);
					int textWidth = (int)g.MeasureString(page.Title, font).Width + 1;
					int width = textWidth + 12 + (image != null ? 18 : 0);
					Rectangle tab = new Rectangle(x, header.Top + 2, width, header.Height - 4);
					m_tabRects.Add(tab);
					if (selected)
					{
						g.FillRectangle(SystemBrushes.Window, tab);
						g.DrawRectangle(SystemPens.ControlDark, tab);
					}
					int textX = tab.Left + 6;
					if (image != null)
					{
						g.DrawImage(image, textX, tab.Top + (tab.Height - 16) / 2, 16, 16);
						textX += 18;
					}
					g.DrawString(page.Title, font, SystemBrushes.ControlText, textX, tab.Top + (tab.Height - font.Height) / 2);
					x += width + 2;
				}
			}
			if (m_showClose && m_pages.Count > 0)
			{
				Rectangle close = CloseRect;
				g.DrawString("x", Font, SystemBrushes.ControlText, close.Left + 4, close.Top + (close.Height - Font.Height) / 2);
				g.DrawRectangle(SystemPens.ControlDark, close);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (m_showClose && m_pages.Count > 0 && CloseRect.Contains(e.Location))
			{
				if (ClosePressed != null)
				{
					ClosePressed(this, EventArgs.Empty);
				}
				return;
			}
			for (int i = 0; i < m_tabRects.Count; i++)
			{
				if (((Rectangle)m_tabRects[i]).Contains(e.Location))
				{
					SelectedIndex = i;
					Select();
					return;
				}
			}
		}
	}
}
