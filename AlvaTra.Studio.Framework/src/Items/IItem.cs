using System.Drawing;

using Crownwood.Magic.Menus;

namespace AlvaTra.Studio.Framework.Items
{
  /// <summary>
  /// IItem represents an item of data in a Project. 
  /// </summary>
  public interface IItem
  {    
    string Id{get;}

    string Description{get;}

    /// <summary>
    /// itemState picks which image index is returned for this item.
    /// </summary>
    int GetImageIndex(string itemState);
    void ShowContextMenu(Point p);
  }
}
