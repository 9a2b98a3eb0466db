using System;
using System.Xml;

namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Represents a generic project.
  /// 
  /// A project is a container consisting of any number of other items.
  /// 
  /// </summary>
  public interface IProject
  {
    string Name                       {get;}
    string Description                {get;}
    /// <summary>
    /// String representing the root node on disk. 
    /// </summary>
    string ItemId                     {get;}
    /// <summary>
    /// File extension of project on disk.
    /// </summary>
    string FileExtension              {get;}
    /// <summary>
    /// Builds the XML for a new project. ItemId names its root node and FileExtension its file on
    /// disk.
    /// </summary>
    XmlDocument CreateNewProjectFile();
  }

}
