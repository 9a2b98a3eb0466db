using Crownwood.Magic.Menus;

using UtilityLibrary.CommandBars;

namespace AlvaTra.Studio.Framework.Commands
{  
  /// <summary>
  /// Summary description for ICommand.
  /// </summary>
  public interface ICommand
  {    
    /// <summary>
    /// This is the key callers look up, as in CommandManager.Get("Options") in OptionsDialog.
    /// </summary>
    string Id{get;}

    /// <summary>
    /// Gets or sets a key value string representing the caption of the command.
    /// </summary>
    string Label{get;set;}

    /// <summary>
    /// Gets or sets a value indicating whether the command is enabled.
    /// </summary>
    bool Enabled{get;set;}

    /// <summary>
    /// Indicates whether the command is checked.
    /// </summary>
    bool Checked{get;set;}

    /// <summary>
    /// Indicates whether the command is visible.
    /// </summary>
    bool Visible{get;set;}

    /// <summary>
    /// Gets the index of image to use from the "CommandBarImageList".
    /// </summary>
    int ImageIndex{get;} 

    /// <summary>
    /// Handlers receive the ICommand itself, as OptionsDialog.ShowOptionsDialog does. TriggerClick
    /// raises this event from code.
    /// </summary>
    event Command.CommandHandler Click;
    /// <summary>
    /// TriggerUpdate raises this event so that state such as Enabled, Checked or Visible can be
    /// refreshed.
    /// </summary>
    event Command.CommandHandler Update;

    /// <summary>
    /// Required override defintion for implementation of CreateMenuItems
    /// in base class. This factory method will be used when creating menu items.
    ///
    /// This method is called by the the Command engine when this command has been
    /// added to the Command Collection. 
    ///
    /// You should always return an array. If your command does not result in any 
    /// menu items the you should return an empty array.
    ///
    /// </summary>
    MenuCommand[] CreateMenuItems();

    /// <summary>
    /// Required override defintion for implemenation of CreateToolbarButton in base 
    /// class. This method is called to let the command know is should create its 
    /// corresponding toolbar items when it is added to a Command Collection.
    /// </summary>
    ToolBarItem CreateToolbarButton();      

    /// <summary>
    /// Triggers the update method in the command
    /// </summary>
    void TriggerUpdate();

    /// <summary>
    /// Triggers the click method in the command
    /// </summary>
    void TriggerClick();
  }
}
