using System.Collections;
using System.Drawing;

using Crownwood.Magic.Menus;

namespace AlvaTra.Studio.Framework.Items
{
	/// <summary>
	/// An item kind read from the configuration: its id, description, the image index of each
	/// state and its context menu, which all items of the kind share.
	/// </summary>
	public class Item : IItem
	{
		#region Constructors

		public Item(string id, string description, Hashtable states, PopupMenu contextMenu)
		{
			m_id = id;
			m_description = description;
			m_states = states;
			m_contextMenu = contextMenu;
		}

		#endregion

		#region IItem Members

		public string Id
		{
			get { return m_id; }
		}

		public string Description
		{
			get { return m_description; }
		}

		/// <summary>
		/// An unknown state gives the "default" state's image, and -1 when there is none.
		/// </summary>
		public int GetImageIndex(string itemState)
		{
			object index = itemState == null ? null : m_states[itemState];
			if (index == null)
			{
				index = m_states["default"];
			}
			return index == null ? -1 : (int)index;
		}

		/// <summary>
		/// Shows the item's context menu at a screen position; an item without one shows nothing.
		/// </summary>
		public void ShowContextMenu(Point p)
		{
			if (m_contextMenu != null)
			{
				m_contextMenu.TrackPopup(p);
			}
		}

		#endregion

		#region Class Data
		string m_id;
		string m_description;
		Hashtable m_states;
		PopupMenu m_contextMenu;
		#endregion
	}
}
