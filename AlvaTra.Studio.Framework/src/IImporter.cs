namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Receives the path of the file that was created.
  /// </summary>
  public delegate void FileCreatedHandler(string path);
  /// <summary>
  /// All those usecases wishing to require to import other formats 
  /// to the native XML format must implement this interface
  /// </summary>
  public interface IImporter
  {
    /// <summary>
    /// Gets label for command
    /// </summary>
    string Label{ get; }
    
    void Import(string path);
    /// <summary>
    /// Handlers get each created file's path. OnFileCreated raises this event.
    /// </summary>
    event FileCreatedHandler FileCreated;
    void OnFileCreated(string path);
  }
}
