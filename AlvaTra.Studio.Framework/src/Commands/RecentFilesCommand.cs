using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using Crownwood.Magic.Menus;

namespace AlvaTra.Studio.Framework.Commands
{
  /// <summary>
  /// The recent files sub-menu, kept as RecentProjectsCommand keeps the recent projects: the
  /// paths are stored under File1 to File24 of the "RecentFiles" group, File1 the most recent,
  /// and the sub-menu is rebuilt each time its menu opens.
  /// </summary>
  public class RecentFilesCommand : Command
  {
    private DataPersister  m_recentFiles;
    private MenuCommand    m_container;
    private string         m_selectedFile;

    // The number of recent files shown is overridden by the option panel
    private int NO_OF_RECENT_FILES = 4;
    private const int NO_OF_MAX_RECENT_FILES = 24;

    public RecentFilesCommand(string id, string label, Shortcut shortcut,
      string description, int imageIndex):base(id, label, shortcut, description, imageIndex)
    {
      m_recentFiles = new DataPersister("RecentFiles");
      UpdateOptions();
    }

    public override MenuCommand[] CreateMenuItems()
    {
      MenuCommand[] items = base.CreateMenuItems();
      if(items.Length > 0)
      {
        m_container = items[0];
        m_container.Update += new EventHandler(RecentFiles_Update);
      }
      return items;
    }

    /// <summary>
    /// An existing file moves to the top of the list; a file that no longer exists is removed
    /// from it. Paths are compared without regard to case.
    /// </summary>
    public void UpdateRecentFilesRegistry(string recentFilePath)
    {
      ArrayList files = new ArrayList();
      for(int i=1; i<=NO_OF_MAX_RECENT_FILES; i++)
      {
        string path = m_recentFiles.GetValue("File"+i) as string;
        if(path == null)
          break;
        files.Add(path);
      }
      int storedCount = files.Count;

      for(int i=files.Count-1; i>=0; i--)
      {
        if(((string)files[i]).ToLower() == recentFilePath.ToLower())
          files.RemoveAt(i);
      }

      bool fileExists = false;
      try
      {
        fileExists = File.Exists(recentFilePath);
      }
      catch(Exception)
      {
      }
      if(fileExists)
      {
        files.Insert(0, recentFilePath);
        if(files.Count > NO_OF_MAX_RECENT_FILES)
          files.RemoveAt(NO_OF_MAX_RECENT_FILES);
      }
      else
      {
        m_selectedFile = null;
      }

      for(int i=0; i<files.Count; i++)
      {
        m_recentFiles.SetValue("File"+(i+1), files[i]);
      }
      for(int i=files.Count+1; i<=storedCount; i++)
      {
        m_recentFiles.DeleteAttribute("File"+i);
      }
    }

    /// <summary>
    /// The path of the recent file the user last picked; null when none.
    /// </summary>
    public string SelectedRecentFile
    {
      get
      {
        if(m_selectedFile != null && m_selectedFile.Trim().Length == 0)
        {
          m_selectedFile = null;
        }
        return m_selectedFile;
      }
    }

    public void UpdateOptions()
    {
      DataPersister optionsPersister = new DataPersister("Options_Environment_General");
      object recentFiles = optionsPersister.GetValue("RecentFiles");
      if(recentFiles != null)
      {
        // If the option is unset, the previous menu length is kept.
        NO_OF_RECENT_FILES = Convert.ToInt32(recentFiles);
      }
    }

    public void RecentFiles_Update(object sender, EventArgs e)
    {
      m_container.MenuCommands.Clear();
      // Stops at the first empty slot. The "&" before the number makes that digit the item's
      // mnemonic.
      for(int i=1; i<= NO_OF_RECENT_FILES; i++)
      {
        object objpath = m_recentFiles.GetValue("File"+i);
        if(objpath == null)
          return;
        MenuCommand item = new MenuCommand("&"+i+" "+(string)objpath);
        item.Tag = objpath;
        item.Description = (string)objpath;
        item.Click +=new EventHandler(RecentFiles_Click);
        m_container.MenuCommands.Add(item);
      }
    }

    protected void RecentFiles_Click(object sender, EventArgs e)
    {
      MenuCommand item = sender as MenuCommand;
      // The path is stored before ClickHandler runs, so handlers can read SelectedRecentFile.
      m_selectedFile  = (string)item.Tag;
      ClickHandler(sender, e);
    }
  }
}
