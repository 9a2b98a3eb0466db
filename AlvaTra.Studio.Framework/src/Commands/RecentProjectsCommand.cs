/*
 * Keeps recently opened project paths in order under the stored keys File1, File2 and onward, and
 * lists the first few as a submenu. UpdateRecentProjectsRegistry moves an existing project to the
 * top or drops a missing one, and NoOfItemsBefore finds its slot. CreateMenuItems must run first,
 * because it captures the container that RecentProjects_Update refills. A clicked entry's path is
 * stored for SelectedRecentProject before the inherited click handling runs.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Crownwood.Magic.Menus;

namespace AlvaTra.Studio.Framework.Commands
{
	/// <summary>
	/// Description - Summary description for RecentProjectsCommand.
	/// </summary>
	public class RecentProjectsCommand : Command
	{
    private DataPersister  m_recentProjects;    
    private MenuCommand    m_container;
    private string         m_selectedProject;        

    //The number of recent projects shown is overridden by the option panel 
    private int NO_OF_RECENT_PROJECTS = 4;
    /// <summary>
    /// Bounds the stored keys that are scanned and shifted; the number shown in the menu comes from
    /// the options instead.
    /// </summary>
    private int NO_OF_MAX_RECENT_PROJECTS = 24;
    
    public RecentProjectsCommand(string id, string label, Shortcut shortcut, 
      string description, int imageIndex):base(id, label, shortcut, description, imageIndex)
    {
      m_recentProjects = new DataPersister("RecentProjects");
      UpdateOptions();
    }

    public override MenuCommand[] CreateMenuItems()
    {
      MenuCommand[] items = base.CreateMenuItems();
      if(items.Length > 0)
      {
        // The base class's first item becomes the submenu, and each Update it raises rebuilds the
        // entries from storage.
        m_container = items[0];
        m_container.Update += new EventHandler(RecentProjects_Update);
      }
      return items;
    }

    public void UpdateRecentProjectsRegistry(string recentProjectFilePath)
    {
      // Example: with File1=A, File2=B and File3=C, path B gives 1 and an unknown path D gives 3.
      int totalObjectAbove = NoOfItemsBefore(recentProjectFilePath);

      bool fileExists = false;
      try
      {
        fileExists = File.Exists(recentProjectFilePath);
      }
      catch(Exception)
      {
				
      }
      if(fileExists)
      {				
        if(recentProjectFilePath != null || 
          !recentProjectFilePath.Trim().Equals(""))
        {
          // Copies each entry above the slot one key down, bottom up so none is overwritten before
          // it moves, then puts the path in File1: B gives B, A, C and D gives D, A, B, C.
          for(int i=totalObjectAbove; i>0; i--)
          {
            object value= m_recentProjects.GetValue("File"+i);
            if(value != null)
            {
              m_recentProjects.SetValue("File"+(i+1),value);
            }
          }					
          m_recentProjects.SetValue("File1",recentProjectFilePath);
        }
      }
      else
      {
        // A missing path's slot is blanked, later entries move up one, and at the first empty key
        // the trailing duplicate is deleted: B missing leaves A, C.
        m_recentProjects.SetValue("File"+(totalObjectAbove+1),"");
			
        for(int i=totalObjectAbove+2; i<=NO_OF_MAX_RECENT_PROJECTS;i++)
        {
          object tempValue= m_recentProjects.GetValue("File"+i);
          if(tempValue != null)
          {
            m_recentProjects.SetValue("File"+(i-1),tempValue);
          }
          else
          {
            m_recentProjects.DeleteAttribute("File"+(i-1));
            m_selectedProject = null;
            return;
          }
        }
      }
    }

    /// <summary>
    /// Returns the 0-based slot of the first case-insensitive match, or else of the first empty
    /// key; with all 24 keys filled and no match it returns 23.
    /// </summary>
    private int NoOfItemsBefore(string newRecentProjectFilePath)
    {
      int i = NO_OF_MAX_RECENT_PROJECTS-1;
		
      for(int j=1; j<=NO_OF_MAX_RECENT_PROJECTS; j++)
      {
        string str = (string) m_recentProjects.GetValue("File"+j);
        if(str != null)
        {
          if(str.ToLower().Equals(newRecentProjectFilePath.ToLower()))
          {
            i = j-1;
            break;
          }
        }
        else
        {
          i = j-1;
          break;
        }

      }
      return i;      
    }
    
    public string SelectedRecentProject
    {
      get
      {
        if(m_selectedProject!= null && m_selectedProject.Trim().Length == 0)
        {
          m_selectedProject = null;
        }
        return m_selectedProject;
      }
    }

    public void UpdateOptions()
    {
      DataPersister optionsPersister = new DataPersister("Options_Environment_General");
      object recentProjects = optionsPersister.GetValue("RecentProjects");
      if(recentProjects != null)
      {
        NO_OF_RECENT_PROJECTS = Convert.ToInt32(recentProjects);
      }
    }

    /// <summary>
    ///  To retrieve Most Recently Used Project
    /// </summary>
    /// <returns> Most Recently Used Project Path </returns>
    public string MostRecentProject()
    {
      return m_recentProjects.GetValue("File1") as string;
    }

    public void RecentProjects_Update(object sender, EventArgs e)
    {      
      m_container.MenuCommands.Clear();      
      // Stops at the first empty key; the & makes the number the item's access key.
      for(int i=1; i<= NO_OF_RECENT_PROJECTS; i++)
      {
        object objpath = m_recentProjects.GetValue("File"+i);        			
        if(objpath == null)
          return;
        MenuCommand item = new MenuCommand("&"+i+" "+(string)objpath);				
        item.Tag = objpath;
        item.Description = (string)objpath;
        item.Click +=new EventHandler(RecentProjects_Click);
        m_container.MenuCommands.Add(item);
      }			
    }

    protected void RecentProjects_Click(object sender, EventArgs e)
    {
      MenuCommand item = sender as MenuCommand;
      m_selectedProject  = (string)item.Tag;  
      ClickHandler(sender, e);
    }
  }
}
