namespace AlvaTra.Studio.Framework.Plugins 
{  
  public enum PluginType
  {
    EDITOR_PLUGIN,
    IMPORTER_PLUGIN,
    PROJECT_PLUGIN,
    // The names the plug-ins use; PluginManager tells the kinds apart by interface.
    Editor = EDITOR_PLUGIN,
    Importer = IMPORTER_PLUGIN,
    Project = PROJECT_PLUGIN,
    ClientPackage,
    Standard
  }
  /// <summary>
  /// Summary description for IPlugin.
  /// </summary>
  public interface IPlugin 
  {    
    /// <summary>
    /// Type tells editor, importer and project plugins apart; Supports tests a key.
    /// </summary>
    PluginType Type{ get; }
    string Name 			{ get; }
    bool Supports( string key );
  }
}
