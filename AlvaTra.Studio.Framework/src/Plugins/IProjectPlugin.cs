namespace AlvaTra.Studio.Framework.Plugins {
  /// <summary>
  /// Summary description for IProjectPlugin.
  /// </summary>
  public interface IProjectPlugin:IPlugin 
  {    
    /// <summary>
    /// This will be used in edit wizard
    /// </summary>
    string ItemId {get;}    
    string Description {get;}
    /// <summary>
    /// Factory method for the IProject that this plugin describes.
    /// </summary>
    IProject CreateProjectInstance();
  }
}
