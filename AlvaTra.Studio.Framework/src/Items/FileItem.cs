using System.Collections;

using Crownwood.Magic.Menus;

namespace AlvaTra.Studio.Framework.Items
{
	/// <summary>
	/// The item kind of files in a project. It adds nothing to Item; callers tell files from
	/// folders and projects by this class.
	/// </summary>
	public class FileItem : Item
	{
		public FileItem(string id, string description, Hashtable states, PopupMenu contextMenu)
			: base(id, description, states, contextMenu)
		{
		}
	}
}
