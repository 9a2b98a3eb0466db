// Stand-in for the UI library's menus: commands, their collections, the main menu bar and
// popup menus, built on ToolStrip menus of System.Windows.Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.Magic.Common;

namespace Crownwood.Magic.Menus
{
	public enum Animation { System, Yes, No }

	/// <summary>
	/// One menu entry. A text of "-" is a separator line. Entries with children open a submenu;
	/// Update is raised for every entry just before its menu level opens.
	/// </summary>
	public class MenuCommand : Component
	{
		private string m_text = "";
		private Image m_image;
		private bool m_enabled = true;
		private bool m_checked;
		private bool m_visible = true;
		private string m_description = "";
		private Shortcut m_shortcut = Shortcut.None;
		private object m_tag;
		private MenuCommandCollection m_menuCommands = new MenuCommandCollection();
		// The tool strip items currently showing this command.
		internal ArrayList m_items = new ArrayList();

		public event EventHandler Click;
		public event EventHandler Update;

		public MenuCommand()
		{
			m_menuCommands.Changed += new EventHandler(OnChildrenChanged);
		}

		public MenuCommand(string text) : this()
		{
			m_text = text;
		}

		public MenuCommand(string text, ImageList imageList, int imageIndex) : this()
		{
			m_text = text;
			if (imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count)
			{
				m_image = imageList.Images[imageIndex];
			}
		}

		public string Text { get { return m_text; } set { m_text = value; Refresh(); } }
		public bool Enabled { get { return m_enabled; } set { m_enabled = value; Refresh(); } }
		public bool Checked { get { return m_checked; } set { m_checked = value; Refresh(); } }
		public bool Visible { get { return m_visible; } set { m_visible = value; Refresh(); } }
		public string Description { get { return m_description; } set { m_description = value; } }
		public Shortcut Shortcut { get { return m_shortcut; } set { m_shortcut = value; Refresh(); } }
		public object Tag { get { return m_tag; } set { m_tag = value; } }
		public Image Image { get { return m_image; } }
		public MenuCommandCollection MenuCommands { get { return m_menuCommands; } }

		internal bool IsSeparator { get { return m_text == "-"; } }

		internal void OnClick()
		{
			if (Click != null)
			{
				Click(this, EventArgs.Empty);
			}
		}

		internal void OnUpdate()
		{
			if (Update != null)
			{
				Update(this, EventArgs.Empty);
			}
		}

		private void OnChildrenChanged(object sender, EventArgs e)
		{
			foreach (ToolStripItem item in m_items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null)
				{
					MenuBuilder.Fill(menuItem.DropDownItems, m_menuCommands);
				}
			}
		}

		/// <summary>Pushes the current state to the items that show this command.</summary>
		private void Refresh()
		{
			foreach (ToolStripItem item in m_items)
			{
				MenuBuilder.Apply(this, item);
			}
		}
	}

	public class MenuCommandCollection : CollectionBase
	{
		internal event EventHandler Changed;

		public MenuCommand this[int index] { get { return (MenuCommand)List[index]; } }

		public MenuCommand Add(MenuCommand command)
		{
			List.Add(command);
			return command;
		}

		public void AddRange(MenuCommand[] commands)
		{
			foreach (MenuCommand command in commands)
			{
				List.Add(command);
			}
		}

		public void Remove(MenuCommand command)
		{
			List.Remove(command);
		}

		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// Turns menu commands into tool strip items. A level is built only when it opens, after
	/// Update was raised for each of its commands, so handlers can change or rebuild them first.
	/// </summary>
	internal class MenuBuilder
	{
		internal static void Apply(MenuCommand command, ToolStripItem item)
		{
			item.Visible = command.Visible;
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem != null)
			{
				menuItem.Text = command.Text;
				menuItem.Enabled = command.Enabled;
				menuItem.Checked = command.Checked;
				menuItem.ShortcutKeyDisplayString = command.Shortcut == Shortcut.None ? null :
					TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)command.Shortcut);
			}
		}

		internal static void Fill(ToolStripItemCollection items, MenuCommandCollection commands)
		{
			Untrack(items);
			items.Clear();

			foreach (MenuCommand command in commands)
			{
				items.Add(Build(command));
			}
		}

		private static void Untrack(ToolStripItemCollection items)
		{
			foreach (ToolStripItem old in items)
			{
				MenuCommand owner = old.Tag as MenuCommand;
				if (owner != null)
				{
					owner.m_items.Remove(old);
				}
				ToolStripMenuItem menuItem = old as ToolStripMenuItem;
				if (menuItem != null)
				{
					Untrack(menuItem.DropDownItems);
				}
			}
		}

		internal static void RaiseUpdate(MenuCommandCollection commands)
		{
			// A copy: an Update handler may rebuild the collection it belongs to.
			foreach (MenuCommand command in new ArrayList(commands))
			{
				command.OnUpdate();
			}
		}

		private static ToolStripItem Build(MenuCommand command)
		{
			ToolStripItem item;
			if (command.IsSeparator)
			{
				item = new ToolStripSeparator();
			}
			else
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.Image = command.Image;
				menuItem.Click += new EventHandler(ItemClick);
				// The children are built now so the arrow shows, and again when it opens.
				Fill(menuItem.DropDownItems, command.MenuCommands);
				menuItem.DropDownOpening += new EventHandler(ItemOpening);
				item = menuItem;
			}
			item.Tag = command;
			command.m_items.Add(item);
			Apply(command, item);
			return item;
		}

		internal static void ItemOpening(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			MenuCommand command = (MenuCommand)menuItem.Tag;
			RaiseUpdate(command.MenuCommands);
			Fill(menuItem.DropDownItems, command.MenuCommands);
		}

		private static void ItemClick(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			MenuCommand command = (MenuCommand)menuItem.Tag;
			if (command.MenuCommands.Count > 0)
			{
				return;
			}
			command.OnClick();
		}

		/// <summary>
		/// Finds the visible command with this shortcut, raises its Update and, when it is then
		/// enabled, its Click. Returns whether a command ran.
		/// </summary>
		internal static bool RunShortcut(MenuCommandCollection commands, Keys keys)
		{
			foreach (MenuCommand command in new ArrayList(commands))
			{
				if (command.MenuCommands.Count > 0)
				{
					if (RunShortcut(command.MenuCommands, keys))
					{
						return true;
					}
				}
				else if (command.Shortcut != Shortcut.None && (Keys)command.Shortcut == keys && command.Visible)
				{
					command.OnUpdate();
					if (command.Enabled)
					{
						command.OnClick();
						return true;
					}
				}
			}
			return false;
		}
	}

	/// <summary>
	/// The main menu bar. Shortcuts of its commands work while the menus are closed, whenever a
	/// key goes to a control of the form that holds the bar.
	/// </summary>
	public class MenuControl : MenuStrip, IMessageFilter
	{
		private MenuCommandCollection m_menuCommands = new MenuCommandCollection();
		private bool m_filtering;

		public MenuControl()
		{
			m_menuCommands.Changed += new EventHandler(OnCommandsChanged);
		}

		public MenuCommandCollection MenuCommands { get { return m_menuCommands; } }

		public Animation AnimateStyle { get { return Animation.System; } set { } }
		public int AnimateTime { get { return 0; } set { } }
		public Direction Direction { get { return Direction.Horizontal; } set { } }
		public Color HighlightTextColor { get { return SystemColors.MenuText; } set { } }
		public Form MdiContainer { get { return null; } set { } }
		public VisualStyle Style { get { return VisualStyle.IDE; } set { } }

		private void OnCommandsChanged(object sender, EventArgs e)
		{
			MenuBuilder.Fill(Items, m_menuCommands);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (!m_filtering)
			{
				Application.AddMessageFilter(this);
				m_filtering = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (m_filtering)
			{
				Application.RemoveMessageFilter(this);
				m_filtering = false;
			}
			base.Dispose(disposing);
		}

		public bool PreFilterMessage(ref Message m)
		{
			// WM_KEYDOWN and WM_SYSKEYDOWN
			if (m.Msg != 0x0100 && m.Msg != 0x0104)
			{
				return false;
			}
			Control target = Control.FromChildHandle(m.HWnd);
			Form form = FindForm();
			if (target == null || form == null || target.FindForm() != form || !form.Enabled)
			{
				return false;
			}
			Keys keys = ((Keys)(int)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
			return MenuBuilder.RunShortcut(m_menuCommands, keys);
		}
	}

	/// <summary>
	/// A context menu. TrackPopup raises Update for its commands, shows it at a screen position
	/// and returns at once (a nested message loop would keep Mono's menus from taking clicks);
	/// the chosen command's Click is raised when the user picks it. The result is always null.
	/// </summary>
	public class PopupMenu
	{
		private MenuCommandCollection m_menuCommands = new MenuCommandCollection();

		public MenuCommandCollection MenuCommands { get { return m_menuCommands; } }

		public MenuCommand TrackPopup(Point screenPos)
		{
			MenuBuilder.RaiseUpdate(m_menuCommands);
			ContextMenuStrip strip = new ContextMenuStrip();
			MenuBuilder.Fill(strip.Items, m_menuCommands);
			strip.Closed += delegate
			{
				// Released once the click that closed it has been handled.
				EventHandler release = null;
				release = delegate
				{
					Application.Idle -= release;
					MenuBuilder.Fill(strip.Items, new MenuCommandCollection());
					strip.Dispose();
				};
				Application.Idle += release;
			};
			strip.Show(screenPos);
			return null;
		}
	}
}
