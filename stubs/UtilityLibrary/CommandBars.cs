// Stand-in for the command-bar library: a tool bar of buttons that fire their commands, and a
// rebar that stacks tool bars; both size themselves to their buttons.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UtilityLibrary
{
	/// <summary>Only imported by the studio; holds no used type.</summary>
	internal class UtilityLibraryNamespace { }
}

namespace UtilityLibrary.CommandBars
{
	public enum BarType { ToolBar, MenuBar }

	public enum ToolBarItemStyle { PushButton, Separator }

	/// <summary>One button (or separator) of a tool bar. Click is raised with the item as sender.</summary>
	public class ToolBarItem : Component
	{
		private Image m_image;
		private string m_toolTip;
		private bool m_enabled = true;
		private bool m_checked;
		private bool m_visible = true;
		private ToolBarItemStyle m_style = ToolBarItemStyle.PushButton;
		private object m_tag;
		internal ToolStripItem m_item;

		public event EventHandler Click;

		public Image Image { get { return m_image; } set { m_image = value; Refresh(); } }
		public string ToolTip { get { return m_toolTip; } set { m_toolTip = value; Refresh(); } }
		public bool Enabled { get { return m_enabled; } set { m_enabled = value; Refresh(); } }
		public bool Checked { get { return m_checked; } set { m_checked = value; Refresh(); } }
		public bool Visible { get { return m_visible; } set { m_visible = value; Refresh(); } }
		public ToolBarItemStyle Style { get { return m_style; } set { m_style = value; } }
		public object Tag { get { return m_tag; } set { m_tag = value; } }

		internal ToolStripItem CreateItem()
		{
			if (m_style == ToolBarItemStyle.Separator)
			{
				m_item = new ToolStripSeparator();
			}
			else
			{
				ToolStripButton button = new ToolStripButton();
				button.DisplayStyle = ToolStripItemDisplayStyle.Image;
				button.Click += new EventHandler(ButtonClick);
				m_item = button;
			}
			Refresh();
			return m_item;
		}

		private void ButtonClick(object sender, EventArgs e)
		{
			if (Click != null)
			{
				Click(this, EventArgs.Empty);
			}
		}

		/// <summary>Shows the current state on the button, which repaints itself.</summary>
		private void Refresh()
		{
			ToolStripButton button = m_item as ToolStripButton;
			if (m_item != null)
			{
				m_item.Visible = m_visible;
			}
			if (button != null)
			{
				button.Image = m_image;
				button.DisplayStyle = m_image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
				button.Text = m_image != null ? "" : m_toolTip;
				button.ToolTipText = m_toolTip;
				button.Enabled = m_enabled;
				button.Checked = m_checked;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_item != null)
			{
				m_item.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public class ToolBarItemCollection : CollectionBase
	{
		private ToolBarEx m_owner;

		internal ToolBarItemCollection(ToolBarEx owner)
		{
			m_owner = owner;
		}

		public ToolBarItem this[int index] { get { return (ToolBarItem)List[index]; } }

		public int Add(ToolBarItem item)
		{
			return List.Add(item);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			m_owner.Strip.Items.Insert(index, ((ToolBarItem)value).CreateItem());
			m_owner.FitHeight();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			m_owner.Strip.Items.Remove(((ToolBarItem)value).m_item);
		}

		protected override void OnClearComplete()
		{
			m_owner.Strip.Items.Clear();
		}
	}

	/// <summary>A tool bar; its height follows its buttons whatever size it is given.</summary>
	public class ToolBarEx : Control
	{
		private ToolStrip m_strip = new ToolStrip();
		private ToolBarItemCollection m_items;

		public ToolBarEx()
		{
			m_items = new ToolBarItemCollection(this);
			m_strip.GripStyle = ToolStripGripStyle.Hidden;
			m_strip.Dock = DockStyle.Fill;
			m_strip.TabStop = false;
			Controls.Add(m_strip);
			FitHeight();
		}

		/// <summary>
		/// In this stub, BarType is only stored and every bar is drawn as a tool bar, whereas the
		/// library draws a MenuBar bar as a menu bar.
		/// </summary>
		public BarType BarType { get; set; }
		public ImageList ImageList { get; set; }
		public ToolBarItemCollection Items { get { return m_items; } }

		internal ToolStrip Strip { get { return m_strip; } }

		internal void FitHeight()
		{
			Height = m_strip.PreferredSize.Height;
			if (Parent is ReBar)
			{
				((ReBar)Parent).FitHeight();
			}
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, m_strip == null ? height : m_strip.PreferredSize.Height, specified);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			m_strip.Font = Font;
			m_strip.Invalidate();
		}
	}

	public class RebarBandCollection : CollectionBase
	{
		private ReBar m_owner;

		internal RebarBandCollection(ReBar owner)
		{
			m_owner = owner;
		}

		public void Add(ToolBarEx band)
		{
			List.Add(band);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			ToolBarEx band = (ToolBarEx)value;
			band.Dock = DockStyle.Top;
			m_owner.Controls.Add(band);
			band.BringToFront();
			m_owner.FitHeight();
		}
	}

	/// <summary>Stacks its tool bars; its height is the sum of theirs.</summary>
	public class ReBar : Control
	{
		private RebarBandCollection m_bands;

		public ReBar()
		{
			m_bands = new RebarBandCollection(this);
		}

		public RebarBandCollection Bands { get { return m_bands; } }

		private int BandsHeight
		{
			get
			{
				int height = 0;
				foreach (ToolBarEx band in m_bands)
				{
					height += band.Height;
				}
				return height;
			}
		}

		internal void FitHeight()
		{
			Height = BandsHeight;
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, m_bands == null ? height : BandsHeight, specified);
		}
	}
}
