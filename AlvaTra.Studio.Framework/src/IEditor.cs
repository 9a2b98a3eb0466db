using System;
using System.IO;

namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// This interface defines method for  initiating a new file,Open file, 
  /// save a file or close a file related to the specific Editor.
  /// </summary>
  public interface IEditor 
  {
    /// <summary>
    /// Gets or sets filename
    /// </summary>
    string FileName{get; set;}
    
    /// <summary>
    /// Gets short filename, without path or extension. Used in window title.
    /// </summary>
    string DisplayName{get;}

    string HelpTopic{get;}

    bool Dirty {get;}

    void New();

    void Open();

    void ReOpen();

    /// <summary>
    /// Unlike SaveAs, Save reports its outcome; false means the file was not saved.
    /// </summary>
    bool Save();

    void SaveAs();

    void Close();

		void Close(bool force);

    Stream OpenRead();

    /// <summary>
    /// OnChange is the event itself, not a method that raises it.
    /// </summary>
    event EventHandler OnChange;
  }
}
