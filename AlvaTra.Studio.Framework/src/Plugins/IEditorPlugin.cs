namespace AlvaTra.Studio.Framework.Plugins
{
  /// <summary>
  /// Summary description for IEditorPlugin.
  /// </summary>
	public interface IEditorPlugin:IPlugin
	{
    /// <summary>
    /// Factory method that returns an editor for the given fileName.
    /// </summary>
    IEditor CreateEditorInstance(string fileName);
	}
}
