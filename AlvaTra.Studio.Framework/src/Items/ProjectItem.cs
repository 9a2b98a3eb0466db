using System.Collections;

using Crownwood.Magic.Menus;
using Crownwood.Magic.Resources;

namespace AlvaTra.Studio.Framework.Items
{
	/// <summary>
	/// Adds no members, so all behaviour comes from Item. The context menu is passed straight to
	/// Item along with id, description and states.
	/// </summary>
	public class ProjectItem : Item
	{
		#region Constructors

		/// <summary>
		/// The constructor for objects of Item class.
		/// You can specify the id, description and states for this Item.
		/// </summary>
		/// <param name="id">
		/// The Id of the object of Item class.
		/// </param>
		/// <param name="description">
		/// The description of the object of Item class.
		/// </param>
		/// <param name="states">
		/// The states of the object of Item class.
		/// </param>
		public ProjectItem(string id,string description,Hashtable states, PopupMenu contextMenu)
			: base(id,description,states, contextMenu)
		{
		}


		#endregion
	}
}
