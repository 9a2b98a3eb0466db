/*
 * Item subclass that adds no behavior and passes every constructor argument straight to the base.
 */
using Crownwood.Magic.Menus;

namespace AlvaTra.Studio.Framework.Items
{
  /// <summary>
  /// Summary description for FolderItem.
  /// </summary>
  public class FolderItem : Item
  {
    public FolderItem(string id, string description, System.Collections.Hashtable states,
             PopupMenu contextMenu):base(id,description,states,contextMenu)
    {
    }
  }
}
