/*
 * Keeps the open project as an XML document in memory and connects it to the studio's menu
 * commands, the workbench, the build process and a file watcher. The command handlers registered
 * in the constructor create, open, close, save and build the project. Each path that loads a
 * document points the watcher at the project file and sends the document to every attached view.
 * Property setters edit properties inside the init target and mark the project dirty, gated by
 * CanChange, and Save writes the document back with the watcher paused. Outside changes to the
 * file lead to a reload prompt, shown at once or at the next idle moment when a view holds focus.
 */
using System;
using System.Collections;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.SourceControl;


using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.BoiStudio;
using Microsoft.Win32;

namespace AlvaTra.Studio.BoiStudio.Project
{
	/// <summary>
	/// Manages the currently opened project file.
	/// </summary>
	public class ProjectManager : IEditor
	{
		/// <summary>
		/// Java compiler setup stored in the project file. JavaBuildEnvironment maps Microsoft to a
		/// build.compiler value of microsoft and Sun_1_1 to a javac target attribute of 1.1, and
		/// reads back Sun for anything else.
		/// </summary>
		public enum BuildCompiler
		{
			Sun,
			Sun_1_1,
			Microsoft
		}

		private BoiStudio m_studio;
		private string m_absoluteProjectFilePath;
		/// <summary>
		/// Loaded project file. Null means no project is open, which IsProjectOpen and every
		/// property setter test before touching it.
		/// </summary>
		private XmlDocument m_projectData;
		/// <summary>
		/// Item id of the project plug-in whose file extension matched the opened file.
		/// CheckLibraryPath compares it to decide on the registry step.
		/// </summary>
		private string m_projectItemId;
		/// <summary>
		/// Backing flag for Dirty. SaveAs writes it directly, so no name change is raised before
		/// its Save call.
		/// </summary>
		private bool m_dirty;
		private IWorkBench m_workbench;
		/// <summary>
		/// Views that receive the document on UpdateViews, are polled for focus and are asked to
		/// select files. The Project Explorer view is added in the constructor.
		/// </summary>
		private IList m_views = new ArrayList();
		/// <summary>
		/// Watches just the project file, because its Filter is set to the project's file name
		/// whenever a project is opened, created or saved under a new name.
		/// </summary>
		private FileSystemWatcher m_dirWatcher = new FileSystemWatcher();
		/// <summary>
		/// Set by the process manager's start event and cleared by its completion event, whatever
		/// process they report. It enables CancelBuild and disables Build.
		/// </summary>
		private bool m_buildRunning = false;
		/// <summary>
		/// Set when the watched file changed while no view had focus, so that OnIdle can prompt
		/// later. It is cleared by PromptForReload, by ReOpen and in CanChange.
		/// </summary>
		private bool m_fileOnDiskModified = false;
		
		/// <summary>
		/// Raised by OnNameChanged with null event arguments when the path, the name or the dirty
		/// state changes.
		/// </summary>
		public event EventHandler OnChange;
		
		/// <summary>
		/// Hooks each command's Click to a handler here. For CloseProject, Build and CancelBuild it
		/// also hooks an Update handler that sets the command's Enabled flag. The watcher is
		/// configured inside BeginInit/EndInit but raises no events until a project is opened or
		/// created.
		/// </summary>
		public ProjectManager(BoiStudio studio, IWorkBench workbench)
		{
			m_studio = studio;
			m_workbench = workbench;

			CommandManager cm = CommandManager.GetInstance();
			
			ICommand c = cm.Get("NewProject");
			c.Click += new Command.CommandHandler(NewProject);
			
			c = cm.Get("OpenProject");
			c.Click += new Command.CommandHandler(OpenProject);

			c = cm.Get("CloseProject");
			c.Click += new Command.CommandHandler(CloseProject);
			c.Update += new Command.CommandHandler(CanCloseProject);
			
			c = cm.Get("SaveAll");
			c.Click += new Command.CommandHandler(SaveAll);

			c = cm.Get("RecentProjects");
			c.Click += new Command.CommandHandler(RecentProjects);
			
			c = cm.Get("RecentFiles");
			c.Click += new Command.CommandHandler(RecentFiles);

			c = cm.Get("Refresh");
			c.Click += new Command.CommandHandler(Refresh);

			c = cm.Get("Build");
			c.Click += new Command.CommandHandler(Build);
			c.Update += new Command.CommandHandler(CanBuild);
			
			c = cm.Get("CancelBuild");
			c.Click += new Command.CommandHandler(CancelBuild);
			c.Update += new Command.CommandHandler(CanCancelBuild); 
			
			ProcessManager.GetInstance().OnProcessStart += new ProcessManager.ProcessStartHandler(OnProcessStarted);
			ProcessManager.GetInstance().OnProcessComplete += new ProcessManager.ProcessCompleteHandler(OnProcessCompleted);
			
			workbench.SelectionChanged += new EventHandler(OnSelectionChanged);
			
			// The explorer view is attached before it is added as a pad, so it takes part in every
			// later UpdateViews call.
			ProjectView projectView = new ProjectView(this);
			AttachView(projectView);
			
			workbench.AddPad(
				"Project Explorer",
				projectView,
				DockingState.DockLeft,
				true,
				projectView.HelpTopic,
				this);

			m_dirWatcher.BeginInit();
			// Changes are raised on the view's thread, so a prompt at once is shown there too.
			m_dirWatcher.SynchronizingObject = projectView;
			m_dirWatcher.Changed += new FileSystemEventHandler(DirWatcher_Changed);
			m_dirWatcher.EndInit();
		}

		public bool IsLicenseValid
		{
			get
			{
				return m_studio.IsLicenseValid;
			}
		}
		
		/// <summary>
		/// A project counts as open whenever a document is loaded, even if FileName is empty.
		/// </summary>
		public bool IsProjectOpen
		{
			get
			{
				return (m_projectData != null);
			}
		}
		
		/// <summary>
		/// True when any attached view holds focus. With no views attached it is false, so reload
		/// prompts are deferred.
		/// </summary>
		public bool ContainsFocus
		{
			get
			{
				foreach(IProjectView view in m_views)
				{
					if(view.ContainsFocus)
					{
						return true;
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// File not yet saved to disk
		/// </summary>
		public bool Dirty
		{
			get
			{
				return m_dirty;
			}
			set
			{
				// Only a real change raises OnNameChanged, because DisplayName appends a star when
				// dirty. Setting the same value again notifies no one.
				if(m_dirty != value)
				{
					m_dirty = value;
					OnNameChanged();
				}
			}
		}

		/// <summary>
		/// Help topic URI of the Project Explorer
		/// </summary>
		public string HelpTopic
		{
			get
			{
				return @"htm\BOIStudio\ProjExp.html";
			}
		}

		public string ProjectFolder
		{
			get
			{
				// A null or empty path is returned as is, because Path.GetDirectoryName rejects an
				// empty string. Otherwise the folder is returned, e.g. C:\work\demo.xml gives
				// C:\work.
				if(m_absoluteProjectFilePath == null || m_absoluteProjectFilePath.Equals(""))
				{
					return m_absoluteProjectFilePath;
				}
				else
				{
					return Path.GetDirectoryName(m_absoluteProjectFilePath);
				}
			}
		}

		/// <summary>
		/// Absolute path of the project file. Setting the file name
		/// simply changes the name, without loading the file.
		/// Call Open() after setting the file name to load the project file.
		/// </summary>
		public string FileName
		{
			get
			{
				return m_absoluteProjectFilePath;
			}
			set
			{
				m_absoluteProjectFilePath = value;
				// Notifying here lets the find-in-files dialog pick up the new folder. This
				// includes null when DoClose clears the name.
				OnNameChanged();
			}
		}

		public string ProjectItemId
		{
			get
			{
				return m_projectItemId;
			}
			set
			{
				m_projectItemId = value;
			}
		}

		/// <summary>
		/// Example: a project named demo with unsaved changes shows as demo*. With no project open
		/// the result is null, and ToString returns it too.
		/// </summary>
		public string DisplayName
		{
			get
			{
				string text = null;
				if (IsProjectOpen)
				{
					text = ProjectName;
					if (m_dirty)
					{
						text += "*";
					}
				}
				return text;
			}
		}

		/// <summary>
		/// Read from the scc.project.name property. An empty string comes back when no project is
		/// loaded or the property is absent, and OpenSourceControl then skips the link. The setter
		/// changes an existing attribute only and does not mark the project dirty.
		/// </summary>
		public string SCCProjectName
		{
			get
			{
				if(m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/property[@name='scc.project.name']/@value");
					if(xmlNode != null)
					{
						return xmlNode.Value;
					}
				}
				return "";
			}
			set
			{
				if(m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/property[@name='scc.project.name']/@value");
					if(xmlNode != null)
					{
						xmlNode.Value = value;
					}
				}
			}
		}
		
		/// <summary>
		/// Check on user change to do for the changing the project filename
		/// or closing the project.
		/// </summary>
		/// <returns>True when the change can be made, false otherwise</returns>
		public bool CanChange()
		{
			// A dirty project is already being edited, so the source control check is not
			// repeated. Otherwise the source control helper decides, and a refusal blocks every
			// setter and item method that calls this one.
			if (this.Dirty)
			{
				return true;
			}
			else if (!SCCAssistant.GetInstance().CanChange(FileName))
			{
				return false;
			}
			else
			{
				// could have changed since we checked it out because we have control now
				m_fileOnDiskModified = false;

				return true;
			}
		}

		public override string ToString()
		{
			return DisplayName;
		}

		/// <summary>
		/// Attach a particular view to this project
		/// </summary>
		/// <param name="view">The (GUI) view</param>
		public void AttachView(IProjectView view)
		{
			// Duplicates are not checked, so a view attached twice is refreshed twice.
			m_views.Add(view);
		}

		/// <summary>
		/// Detach a view from this project
		/// </summary>
		/// <param name="view">The (GUI) view</param>
		public void DetachView(IProjectView view)
		{
			m_views.Remove(view);
		}

		/// <summary>
		/// Passes the current document, which is null after a close, so views receive null when no
		/// project is open.
		/// </summary>
		public void UpdateViews()
		{
			foreach(IProjectView view in m_views)
			{
				view.RefreshData(m_projectData);
			}
		}
		
		#region Menu Commands
		private void Refresh(ICommand cmd)
		{
			UpdateViews();
		}
		
		/// <summary>
		/// Asks to save, shows the new project dialog, closes the current project without a second
		/// prompt, then builds and saves a new document taken from the chosen plug-in.
		/// </summary>
		private void NewProject(ICommand cmd)
		{
			// Unsaved project and editor changes are offered for saving first. Cancel leaves the
			// current project open and unchanged.
			if (!AskSave())
			{
				return;
			}
			
			NewProjectDialog dialog = new NewProjectDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// close currently open file
				DoClose(true);
				string projectLocation = dialog.ProjectLocation;
				string projectName = dialog.ProjectName;

				IProject project = dialog.SelectedProject;

				// If the plug-in returns no document the method stops with no project open, since
				// the old one was already closed.
				m_projectData = project.CreateNewProjectFile();
				if (m_projectData == null)
				{
					return;
				}

				// The path is folder plus name plus the plug-in's extension. ProjectName and
				// DomainName are set after m_projectData, because their setters do nothing on a
				// null document.
				FileName = Path.Combine(projectLocation, projectName + project.FileExtension);
				ProjectName = projectName;
				DomainName = projectName;
				this.ProjectItemId = project.ItemId;

				// start listening to modifications in the project folder (by other tools)
				m_dirWatcher.Path = this.ProjectFolder;
				m_dirWatcher.Filter = Path.GetFileName(m_absoluteProjectFilePath);
				m_dirWatcher.EnableRaisingEvents = true;
				Application.Idle += new EventHandler(OnIdle);

				m_workbench.ShowPad("Project Explorer");

				// clear output buffer
				ProcessManager.GetInstance().ClearOutput();
				// make project folder current folder
				Environment.CurrentDirectory = ProjectFolder;

				// create a folder for JVIEW compilation
				Directory.CreateDirectory(Path.Combine(ProjectFolder, "obj"));

				// Marking the project dirty makes Save write the new file, because Save skips
				// clean projects.
				Dirty = true;
				Save();
				UpdateViews();
			}
		}

		private void OpenProject(ICommand cmd)
		{
			if (!AskSave())
			{
				return;
			}
			
			OpenFileDialog open = new OpenFileDialog();
			open.Title = "Open Project";
			open.Filter = GetCombinedFilter();

			if(open.ShowDialog() == DialogResult.OK)
			{
				
				// The plug-in lookup by file name decides whether the chosen file is a project.
				// Any other file gets an error, and the current project stays open.
				if (PluginManager.GetInstance().GetProject(open.FileName) != null)
				{	// yes it's a project file, so overrule it
					
					// close currently open file
					DoClose(true);

					FileName = open.FileName;
					Open();
				}
				else
				{	// no it's not a project file, so cancel it
					ErrorDialog.Show("The file '" + open.FileName + "' is not a valid project file.",
						"Select a proper project file in the Open Project dialog.",
						MessageBoxIcon.Error);
				}
			}
		}
		
		private void CloseProject(ICommand cmd)
		{
			DoClose(false);
		}
		
		private void CanCloseProject(ICommand cmd)
		{
			cmd.Enabled = IsProjectOpen;
		}
		
		private void SaveAll(ICommand cmd)
		{
			Save();
		}

		private void RecentProjects(ICommand cmd)
		{
			RecentProjectsCommand recentcommand = (RecentProjectsCommand) cmd;
			if (recentcommand.SelectedRecentProject != null)
			{
				if (File.Exists(recentcommand.SelectedRecentProject))
				{
					if (FileName != null)
					{
						// The comparison ignores case, so picking the project that is already open
						// does nothing instead of reopening it.
						if (!FileName.ToLower().Equals(recentcommand.SelectedRecentProject.ToLower()))
						{
							OpenProject(recentcommand.SelectedRecentProject);
						}
					}
					else
					{
						OpenProject(recentcommand.SelectedRecentProject);
					}
				}
				else
				{
                    ErrorDialog.Show("The file '" + recentcommand.SelectedRecentProject + "' cannot be opened and will be removed from the Recent Projects list",
						"The file maybe deleted or renamed",
						MessageBoxIcon.Error);
					recentcommand.UpdateRecentProjectsRegistry(recentcommand.SelectedRecentProject);
				}
			}
		}

		private void RecentFiles(ICommand cmd)
		{
			RecentFilesCommand recentcommand = (RecentFilesCommand) cmd;
			if (recentcommand.SelectedRecentFile != null)
			{
				if (File.Exists(recentcommand.SelectedRecentFile))
				{
					// OpenFile sends project files to OpenProject, so a project found in the
					// recent files list still opens as a project.
					OpenFile(recentcommand.SelectedRecentFile);
				}
				else
				{
					ErrorDialog.Show("The file '" + recentcommand.SelectedRecentFile + "' cannot be opened and will be removed from the Recent Files list",
						"The file maybe deleted or renamed",
						MessageBoxIcon.Error);
					recentcommand.UpdateRecentFilesRegistry(recentcommand.SelectedRecentFile);
				}
			}
		}


		private void Build(ICommand cmd)
		{
			// JAVA_HOME must point to a Java SDK
			string javaHome = Environment.GetEnvironmentVariable("JAVA_HOME");
			// Checks run in order: the variable is set, javac.exe exists, then the Ant version.
			// Each failure shows an error and starts nothing.
			if(javaHome == null)
			{
				Exception noSuchJava = new Exception("Cannot perform a build: JAVA_HOME environment variable is not set.");
				ErrorDialog.Show("Cannot perform a build. JAVA_HOME environment variable is not set.",
					"Please set the JAVA_HOME environment variable to the location where a Sun Java2 SDK is installed. Then, restart BOI Studio.",
					MessageBoxIcon.Error,
					noSuchJava);
				return;
			}
			// Example: JAVA_HOME set to C:\jdk requires C:\jdk\bin\javac.exe to exist.
			if(!(File.Exists(javaHome + Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar + "javac.exe")))
			{
				Exception noSuchJava = new Exception("Cannot perform a build: JAVA_HOME environment variable not set correctly (javac.exe missing in "
					+ javaHome + Path.DirectorySeparatorChar + "bin).");
				ErrorDialog.Show("Cannot perform a build. JAVA_HOME environment variable points to wrong location (" + javaHome + ").",
					"Please set the JAVA_HOME environment variable to the location where a Sun Java2 SDK is installed. Then, restart BOI Studio.",
					MessageBoxIcon.Error,
					noSuchJava);
				return;
			}

			// first save all modified files
			CommandManager cm = CommandManager.GetInstance();
			// Triggering the command instead of calling Save runs every handler attached to
			// SaveAll, including Save here, so Ant reads the current project file from disk.
			cmd = cm.Get("SaveAll");
			cmd.TriggerClick();

			// Ant is taken from an ant folder inside the installation folder. Its batch file
			// serves both the version check and the build.
			string antHome = WorkBench.GetInstance().InstallationFolder + Path.DirectorySeparatorChar + "ant";
			// Not quoted: the process start quotes a file name with spaces itself (Mono takes quotes as part of the name).
			string antExecutable = antHome + Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar + "antstudio.bat";
			
			// The same variables go to the version check and the build. PATH gets the framework
			// folder for the project's .NET version appended after the inherited PATH. Reading
			// DotNetVersion can add that property to the document if the file lacks it.
			IDictionary variables = new Hashtable();
			// set ANT_HOME to point to the ANT installation folder that is part of BOI Studio
			variables.Add("ANT_HOME", antHome);
			variables.Add("PATH", Environment.GetEnvironmentVariable("PATH") + Path.PathSeparator
				+ GetDotNetDirectoryForVersion(DotNetVersion));

			// check if the expected ANT version is available
			string msg = Utilities.Execute(antExecutable, "-version", variables);
			// The output must contain the exact version text. A null result or any other version
			// stops the build.
			if ((msg == null) || (msg.IndexOf("Apache Ant version 1.6.1") == -1))
			{
				Exception noAnt = new Exception("Retrieved info when running ant command: " + msg);

				ErrorDialog.Show("Failed to locate ANT version 1.6.1. It should be in directory " + antHome,
					"Re-install BOI Studio in order to be able to use the build functionality",
					MessageBoxIcon.Error,
					noAnt);
				return;
			}

			// make sure output pad is visible
			m_workbench.ShowPad("Output");

			// The build file is the project file itself, quoted for paths with spaces. Start and
			// end are reported through OnProcessStarted and OnProcessCompleted.
			ProcessManager.GetInstance().Execute(antExecutable, "-buildfile \"" + FileName + "\"", variables);
		}
		
		/// <summary>
		/// Build is enabled only with a valid license, an open project and no running process.
		/// CanCancelBuild below enables the opposite case.
		/// </summary>
		private void CanBuild(ICommand cmd)
		{
			cmd.Enabled  = IsLicenseValid && IsProjectOpen && !m_buildRunning;
		}

		private void CancelBuild(ICommand cmd)
		{
			ProcessManager.GetInstance().Stop();
		}
		
		private void CanCancelBuild(ICommand cmd)
		{
			cmd.Enabled = IsLicenseValid && IsProjectOpen && m_buildRunning;
		}

		#endregion

		/// <summary>
		/// Each view is asked to select the file of the newly selected editor, so the explorer
		/// follows the active document.
		/// </summary>
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			IEditor editor = m_workbench.SelectedEditor;
			if (editor != null && IsProjectOpen)
			{
				foreach(IProjectView view in m_views)
				{
					view.SelectFile(editor.FileName);
				}
			}
		}

		private void DirWatcher_Changed(object sender, FileSystemEventArgs e)
		{
			// A burst of writes can set the flag several times, but PromptForReload clears it, so
			// a single prompt covers them.
			if (this.ContainsFocus)
			{	// prompt immediately
				PromptForReload();
			}
			else
			{	// prompt at next idle moment
				m_fileOnDiskModified = true;
			}
		}

		/// <summary>
		/// Attached to Application.Idle when a project is opened or created, and detached in
		/// DoClose. The deferred prompt waits until a project view has focus.
		/// </summary>
		private void OnIdle(object sender, System.EventArgs e)
		{
			// try to prompt
			if (m_fileOnDiskModified && this.ContainsFocus)
			{
				PromptForReload();
			}
		}
		
		/// <summary>
		/// Any process started through the process manager switches the status text and the build
		/// flag. The identifier and the success value are not inspected.
		/// </summary>
		private void OnProcessStarted(object processIdentifier)
		{
			m_workbench.StatusText = "Building...";
			m_buildRunning = true;
		}
		
		private void OnProcessCompleted(object processIdentifier, bool success)
		{
			m_workbench.StatusText = "Ready";
			m_buildRunning = false;
		}
		
		#region IEditor implementation
		// IEditor
		public void New()
		{
		}
		
		/// <summary>
		/// Loads FileName, matches a plug-in by extension, trims the library path, starts watching,
		/// links source control, refreshes the views and records the file as recent. Any exception
		/// clears both the document and the file name, so IsProjectOpen is false afterwards.
		/// </summary>
		public void Open()
		{
			if (m_absoluteProjectFilePath != null)
			{
				try
				{
					m_projectData = new XmlDocument();
					m_projectData.Load(m_absoluteProjectFilePath);

					foreach(IProject project in PluginManager.GetInstance().GetProjects())
					{
						// Extensions compare ignoring case, so DEMO.PRJ matches a plug-in
						// extension of .prj. The first matching plug-in wins.
						if (project.FileExtension.ToUpper() == Path.GetExtension(m_absoluteProjectFilePath).ToUpper())
						{
							ProjectItemId = project.ItemId;
							// CheckLibraryPath runs on this open path only, not on ReOpen or on a
							// new project.
							CheckLibraryPath();
							break;
						}
					}

					// start listening to modifications in the project folder
					m_dirWatcher.Path = this.ProjectFolder;
					m_dirWatcher.Filter = Path.GetFileName(m_absoluteProjectFilePath);
					m_dirWatcher.EnableRaisingEvents = true;
					Application.Idle += new EventHandler(OnIdle);

					m_workbench.ShowPad("Project Explorer");
					// clear output buffer
					ProcessManager.GetInstance().ClearOutput();
					// make project folder current folder
					Environment.CurrentDirectory = ProjectFolder;

					// open source control link
					OpenSourceControl();
					
					UpdateViews();
					OnNameChanged();

					// update recently opened project in registry
					CommandManager commandManager = CommandManager.GetInstance();
					RecentProjectsCommand recentcommand = (RecentProjectsCommand) commandManager.Get("RecentProjects");
					recentcommand.UpdateRecentProjectsRegistry(m_absoluteProjectFilePath);
				}
				catch(Exception e)
				{
					ErrorDialog.Show("Failed to open project file: " + e.Message,
						  "Check the access rights and the contents of the project file.  In case you wanted to open a non-project file, use the 'Open File' entry in the File menu.",
						  MessageBoxIcon.Information, e);
					m_projectData = null;
					FileName = "";
				}
			}
		}
		
		/// <summary>
		/// Reloads the project file discarding all changes
		/// </summary>
		public void ReOpen()
		{
			// Unlike Open, it leaves the watcher, the idle handler, the source control link and
			// the recent list as they are. It clears the pending-change flag and Dirty after the
			// views are refreshed. On failure it clears the file name and the document.
			if (m_absoluteProjectFilePath != null)
			{
				try
				{
					m_projectData = new XmlDocument();
					m_projectData.Load(m_absoluteProjectFilePath);

					foreach(IProject project in PluginManager.GetInstance().GetProjects())
					{
						if (project.FileExtension.ToUpper() == Path.GetExtension(m_absoluteProjectFilePath).ToUpper())
						{
							ProjectItemId = project.ItemId;
							break;
						}
					}
					
					UpdateViews();
					
					m_fileOnDiskModified = false;
					
					Dirty = false;
					
					OnNameChanged();
				}
				catch(Exception e)
				{
					FileName = "";
					m_projectData = null;

					ErrorDialog.Show("Failed to open project file: " + e.Message,
						"Check the access rights or maybe the file is corrupt",
						MessageBoxIcon.Information, e);
				}
			}
		}

		public bool Save()
		{
			// Writes only when there is a path, a document and unsaved changes. Otherwise it
			// returns true without touching the disk. FILELIST is refreshed first, so the Ant
			// script sees the current item list.
			if (m_absoluteProjectFilePath != null && m_projectData != null && m_dirty)
			{
				try
				{
					UpdateANTFileList();
					// suspend any more notifications until after saving
					m_dirWatcher.EnableRaisingEvents = false;
					m_projectData.Save(m_absoluteProjectFilePath);
					Dirty = false;
					// enabled writing to disk again
					m_dirWatcher.EnableRaisingEvents = true;

					// update recently opened project in registry
					CommandManager commandManager = CommandManager.GetInstance();
					RecentProjectsCommand recentcommand = (RecentProjectsCommand) commandManager.Get("RecentProjects");
					recentcommand.UpdateRecentProjectsRegistry(m_absoluteProjectFilePath);
				}
				catch(Exception e)
				{
					// A failed save shows the error and returns false, with Dirty still set.
					ErrorDialog.Show("Save Project File Failed: " + e.Message,
						"Check the read-only attribute of " + m_absoluteProjectFilePath,
						MessageBoxIcon.Error, e);
					return false;
				}
			}
			return true;
		}

		public void SaveAs()
		{
			SaveFileDialog saveAs = new SaveFileDialog();
			saveAs.Filter = GetFilter();
			Utilities.SetDialogFilterIndex(saveAs, Path.GetExtension(m_absoluteProjectFilePath));
			
			// For these extensions only the bare name is proposed, e.g. C:\p\a.dcd offers a. Any
			// other extension proposes the full current path.
			switch (Path.GetExtension(m_absoluteProjectFilePath).ToLower())
			{
				case ".qcd":
				case ".dcd":
				case ".txt":
					saveAs.FileName = Path.GetFileNameWithoutExtension(m_absoluteProjectFilePath);
					break;
				default:
					saveAs.FileName = m_absoluteProjectFilePath;
					break;
			}

			if (saveAs.ShowDialog() == DialogResult.OK)
			{
				// The field is written directly, so no listener hears the new name yet. The Save
				// below raises OnNameChanged when it clears Dirty.
				m_absoluteProjectFilePath = saveAs.FileName;
				// point the file watcher to the new project file
				m_dirWatcher.Path = Path.GetDirectoryName(m_absoluteProjectFilePath);
				m_dirWatcher.Filter = Path.GetFileName(m_absoluteProjectFilePath);
				
				m_dirty = true;
				Save();
			}
		}
		
		/// <summary>
		/// Close the current opened project.
		/// </summary>
		public void Close()
		{
			DoClose(false);
		}

		public void Close(bool force)
		{
			DoClose(force);
		}

		/// <summary>
		/// Open a stream to the current loaded project file.
		/// The Close method on the stream should be called on exit.
		/// </summary>
		/// <returns></returns>
		public Stream OpenRead()
		{
			// The stream holds a UTF-8 copy of the in-memory document, unsaved edits included, and
			// it is read-only. A project must be loaded, or the call fails on the null document.
			byte[] buf = Encoding.UTF8.GetBytes(m_projectData.OuterXml);
			return new MemoryStream(buf, false);
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Same sequence as the Open Project command, without the file dialog and the project-type
		/// check.
		/// </summary>
		private void OpenProject(string projectFileName)
		{
			if (!AskSave())
			{
				return;
			}

			// close currently open file
			DoClose(true);
			FileName = projectFileName;
			Open();
		}

		/// <summary>
		/// Close the current opened project.
		/// </summary>
		/// <param name="force">Force the closing to force to discard non-saved files</param>
		/// <returns>False when the user cancelled the closing action (i.e. first asked to save dirty files)</returns>
		public bool DoClose(bool force)
		{
			// With force the save prompt is skipped and unsaved changes are discarded.
			if (!force && !AskSave())
			{
				return false;
			}

			// Every open editor is closed with force, whether or not it belongs to the project.
			// AskSave above has already offered to save them.
			foreach(IEditor editor in m_workbench.GetEditors())
			{
				editor.Close(true);
			}

			// Clearing FileName before the document raises a name change with a null project
			// folder.
			if (m_projectData != null)
			{
				FileName = null;
				m_projectData = null;
				Dirty = false;
				
				// A new delegate for the same method and target compares equal, so this removes
				// the handler that Open or NewProject added.
				Application.Idle -= new EventHandler(OnIdle);
			
				// close source control link
				CloseSourceControl();
			}

			// clear output buffer
			ProcessManager.GetInstance().ClearOutput();

			// Views and listeners are refreshed even when no project was open, so they show the
			// empty state.
			UpdateViews();
			
			OnNameChanged();
			
			return true;
		}

		private void PromptForReload()
		{
			m_fileOnDiskModified = false;		// only prompt once if multiple writes are done on disk 
			
			DialogResult r = MessageBox.Show("The project file "
				+ m_absoluteProjectFilePath
				+ " has been changed, do you want to reload it?",
				"File Change Notification",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);

			// Yes replaces the document with the disk copy and clears Dirty, which drops unsaved
			// project edits. No keeps the in-memory document, and a later Save writes it over the
			// file.
			if (r == DialogResult.Yes)
			{
				try
				{
					m_projectData = new XmlDocument();
					m_projectData.Load(m_absoluteProjectFilePath);
					UpdateViews();
					Dirty = false;
				}
				catch(Exception e)
				{
					ErrorDialog.Show("Failed to reload the project file: " + e.Message,
						"Maybe the project file is invalid",
						MessageBoxIcon.Error, e);
				}
			}
		}

		/// <summary>
		/// Ask the user to save any unsaved files.
		/// </summary>
		/// <returns>False when the user has cancelled</returns>
		private bool AskSave()
		{
			AskSaveDialog dlg = new AskSaveDialog();
			// The project joins the list when dirty, followed by every dirty editor. If nothing is
			// dirty, no dialog appears and true is returned.
			if (m_dirty)
			{
				dlg.Add(this);
			}
			foreach (IEditor editor in m_workbench.GetEditors())
			{
				if (editor.Dirty)
				{
					dlg.Add(editor);
				}
			}
			if (dlg.Count > 0)
			{
				// No saves nothing, Yes saves only the items checked in the dialog, and Cancel
				// returns false so the caller aborts. The project itself is saved through its
				// IEditor Save.
				switch(dlg.ShowDialog())
				{
					case DialogResult.No:
						break;
					case DialogResult.Yes:
						ICollection selected = dlg.GetSelectedItems();
						foreach (IEditor editor in selected)
						{
							editor.Save();
						}
						break;
					case DialogResult.Cancel:
						return false;
				}
			}
			return true;
		}

		public void NewFile()
		{
			NewItemDialog newFile = new NewItemDialog(false);
			
			newFile.HideFileLabel();
			
			// The dialog starts in the project folder when a project is open. Otherwise it starts
			// in the current directory, which Open and NewProject set to the project folder.
			if (IsProjectOpen)
			{
				newFile.Folder = ProjectFolder;
			}
			else
			{
				newFile.Folder = Directory.GetCurrentDirectory();
			}
			
			if (newFile.ShowDialog() == DialogResult.OK)
			{
				string absoluteFilePath = Path.Combine(newFile.Folder, newFile.FileName);

				// The plug-in picks an editor from the file path. With no matching editor nothing
				// happens.
				IEditor editor = PluginManager.GetInstance().GetEditor(absoluteFilePath);
				if (editor != null)
				{
					editor.New();					
				}
			}
		}

		public void OpenFile(string absoluteFilePath)
		{
			if (PluginManager.GetInstance().GetProject(absoluteFilePath) != null)
			{	// it is a project file, so open it as such
				OpenProject(absoluteFilePath);
				return;
			}

			// update registry only when the file is not a project file (to have no duplicate entries)
			CommandManager commandManager = CommandManager.GetInstance();
			RecentFilesCommand recentfilecommand = (RecentFilesCommand) commandManager.Get("RecentFiles");
			recentfilecommand.UpdateRecentFilesRegistry(absoluteFilePath);

			// If the workbench already holds the file, it is activated instead of opened again.
			// The recent files list is updated either way.
			if (m_workbench.Activate(absoluteFilePath))
			{
				return;
			}

			IEditor editor = PluginManager.GetInstance().GetEditor(absoluteFilePath);

			if (editor != null)
			{
				try
				{
					editor.Open();
				}
				catch(Exception e)
				{
					ErrorDialog.Show("File Open Failed: " + absoluteFilePath,
						"Check the filename",
						MessageBoxIcon.Warning, e);
				}
			}
		}

		private void OpenSourceControl()
		{
			try
			{
				SCCAssistant sc = SCCAssistant.GetInstance();
				// The link opens only when a provider exists and the project names a source
				// control project. Any failure is swallowed, so opening the project carries on.
				if (sc.IsProviderAvailable && SCCProjectName.Trim().Length!=0)
				{
					sc.OpenProject(FileName, SCCProjectName);
				}
			}
			catch(Exception)
			{
			}
		}

		private void CloseSourceControl()
		{
			try
			{
				SCCAssistant sc = SCCAssistant.GetInstance();
				// Errors are ignored so that closing the project always completes.
				if (sc.IsProviderAvailable == true)
				{
					sc.CloseProject();
				}
			}
			catch(Exception )
			{
			}
		}
		#endregion

		#region Properties querying the project file
		public string ProjectName
		{
			get
			{
				if (m_projectData != null)
				{
					XmlElement root = m_projectData.DocumentElement;
					return root.GetAttribute("name");
				}
				return null;
			}
			set
			{
				// The root name attribute and the project.name property, if present, are kept
				// equal. The document changes and listeners are notified only when the name
				// differs.
				if(m_projectData != null && CanChange())
				{
					XmlElement root = m_projectData.DocumentElement;
					if (value != root.GetAttribute("name"))
					{
						root.SetAttribute("name", value);
						
						XmlNode xmlNode = m_projectData.SelectSingleNode("/project/property[@name ='project.name']/@value");
						if (xmlNode != null)
						{
							xmlNode.Value = value;
						}
						Dirty = true;
						OnNameChanged();
					}
				}
			}
		}
		
		public bool GenerateDomain
		{
			get
			{
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='domain.generate']/@value");
					if (xmlNode != null)
					{
						// Only the exact text True counts, which is what bool.ToString writes in
						// the setter.
						return xmlNode.Value.Equals("True");
					}
				}
				return false;
			}
			set
			{
				if(m_projectData != null && CanChange())
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='domain.generate']/@value");
					if(xmlNode == null)
					{
						// A file lacking the property cannot take it, so the setter throws instead
						// of creating the node.
						throw new Exception("Unable to generate Domain  - Old Project File (v1). Create new Project to enable Domain Support");
					}
					xmlNode.Value = value.ToString();

					Dirty = true;
				}
			}
			
		}

		public string DomainVersion
		{
			get
			{
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='domain.version']/@value");
					if (xmlNode != null)
					{
						return xmlNode.Value;
					}
				}
				// This text is returned in place of a value when the file has no domain.version
				// property.
				return "-Feature Disabled (old project file)-";
			}
			set
			{
				if(m_projectData != null && CanChange())
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='domain.version']/@value");
					if(xmlNode == null)
					{
						throw new Exception("Unable to update Domain Version - Old Project File (v1). Create new Project to enable Domain Support");
					}
					// The value is trimmed before storing. Unlike DomainName, an empty result is
					// accepted.
					value = value.Trim();
					xmlNode.Value = value;

					Dirty = true;
				}
			}
		}

		public string DomainName
		{
			get
			{
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='domain.name']/@value");
					if (xmlNode != null)
					{
						return xmlNode.Value;
					}
				}
				return "-Feature Disabled (old project file)-";
			}
			set
			{
				if(m_projectData != null && CanChange())
				{
					// A project.type other than Java makes the setter return without changes. A
					// missing project.type property does not block the change.
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='project.type']/@value");
					if (xmlNode != null)
					{
						if(!xmlNode.Value.Equals("Java"))
						{	
							return; //currently domain feature should be enabled only on java projects
						}
					}

					XmlNode valueAttribute = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='domain.name']/@value");
					if(valueAttribute == null)
					{
						throw new Exception("Unable to update Domain Name - Old Project File (v1). Create new Project to enable Domain Support");
					}
					value = value.Trim();
					// An empty name after trimming is refused. Turning domain generation off goes
					// through GenerateDomain instead.
					if(value.Length <= 0 )
					{
						throw new Exception("Unable to update Domain Name - Domain name should have at least one character. Disabeling of generating the domain can be done using the Generate Domain property");
					}
					valueAttribute.Value = value;

					Dirty = true;
				}
			}
		}
		
		/// <summary>
		/// Null when no project is loaded or the project.type property is missing.
		/// </summary>
		public string BuildType
		{
			get
			{
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='project.type']/@value");
					if (xmlNode != null)
					{
						return xmlNode.Value;
					}
				}
				return null;
			}
		}

		public string OutputDir
		{
			get
			{
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='project.output.dir']/@value");
					if (xmlNode != null)
					{
						string val = xmlNode.Value;

						// convert / to \\; across OSes, both are accepted,
						// but this avoid confusion when updated/viewed with Microsoft Notepad
                        return val.Replace("/", "\\");
					}
				}
				return null;
			}
			set
			{
				if(m_projectData != null && CanChange())
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='project.output.dir']/@value");
					if(xmlNode == null)
					{
						throw new Exception("Unable to update Output Directory - corrupt project file!");
					}
					value = value.Trim();
					// Blank input falls back to .\obj, the folder that NewProject creates.
					if (value.Length == 0)
					{
						value = @".\obj";
					}
					// deny relative paths to foldsers out of this project
					if (-1 != value.IndexOf("..."))
					{
						throw new Exception("Invalid path value, '...' is not allowed");
					}

					if (value != xmlNode.Value)
					{
						// A relative folder is created against the current directory, which Open
						// and NewProject set to the project folder.
						if (!Directory.Exists(value))
						{
							Directory.CreateDirectory(value);
						}
						
						// Stored with forward slashes, e.g. .\bin\out becomes ./bin/out. The
						// getter turns them back into backslashes.
						xmlNode.Value = value.Replace(@"\", "/");
						Dirty = true;
					}
				}
			}
		}

		public BuildCompiler JavaBuildEnvironment
		{
			get
			{
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='build.compiler']/@value");
					// The compiler property takes priority: microsoft wins even when javac has a
					// 1.1 target. The target is checked only after that.
					if (xmlNode != null && xmlNode.Value == "microsoft")
					{
						return BuildCompiler.Microsoft;
					}
					xmlNode = m_projectData.SelectSingleNode("/project/target[@name='compile']/javac/@target");
					if (xmlNode != null && xmlNode.Value == "1.1")
					{
						return BuildCompiler.Sun_1_1;
					}
				}
				return BuildCompiler.Sun;
			}
			set
			{
				// An unchanged choice returns at once, so it triggers no source control check and
				// no dirty flag.
				if (value != this.JavaBuildEnvironment && m_projectData != null && CanChange())
				{
					// set <property name="build.compiler" value="modern" />
					XmlNode buildCompiler = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='build.compiler']/@value");
					XmlNode buildInterpreter = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='build.interpreter']/@value");
					// set <property name="build.interpreter" value="java" />
					XmlElement javac = (XmlElement) m_projectData.SelectSingleNode("/project/target[@name='compile']/javac");

					// Both properties must exist. A missing javac element is tolerated and only
					// skips the target attribute.
					if (buildCompiler == null || buildInterpreter == null)
					{
						throw new Exception("Project file is corrupt, build.compiler and/or build.interpreter property is missing!");
					}

					if (value == BuildCompiler.Microsoft)
					{
						buildCompiler.Value = "microsoft";
						buildInterpreter.Value = "jview";
					}
					else if (value == BuildCompiler.Sun || value == BuildCompiler.Sun_1_1)
					{
						buildCompiler.Value = "modern";
						buildInterpreter.Value = "java";
					}
					if (javac != null)
					{
						// Sun and Sun_1_1 share the modern compiler and java interpreter, and
						// differ only in this target attribute.
						if (value == BuildCompiler.Sun_1_1)
						{
							javac.SetAttribute("target", "1.1");
						}
						else
						{
							javac.RemoveAttribute("target");
						}
					}

					Dirty = true;
				}
			}
		}
        
		public string DotNetVersion
		{
			get
			{
				string ret = "";
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='dotnet.version']/@value");
					if (xmlNode != null)
					{
						ret = xmlNode.Value;
					}
					else
					{
						// Without the property, the running runtime's major.minor, e.g. 2.0, is
						// used and written through the setter. The setter checks it against the
						// installed versions and marks the project dirty.
						ret = Environment.Version.Major + "." + Environment.Version.Minor;
						DotNetVersion = ret; // initialise in case it is not set
					}
				}
				return ret;
			}
			set
			{
				if (m_projectData != null && CanChange())
				{
					// do some checks first
					string[] installedDotNetFrameworkVersions = GetInstalledDotNetFrameworkVersions();
					// Only versions found by GetInstalledDotNetFrameworkVersions are accepted. The
					// error lists them, e.g. Please specify one of: 1.1, 2.0.
					bool validVersion = false;
					foreach (string str in installedDotNetFrameworkVersions)
					{
						if (str == value)
						{
							validVersion = true;
							break;
						}
					}

					if (!validVersion)
					{
						string msg = "Incorrect value. Please specify one of: " + installedDotNetFrameworkVersions[0];
					
						for (int i=1 ; i<installedDotNetFrameworkVersions.Length ; i++)
						{
							msg += ", " + installedDotNetFrameworkVersions[i];
						}

						throw new Exception(msg);
					}		

					// it's OK now, everything checked - it's a valid version
					XmlNode dotNetVersion = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='dotnet.version']/@value");
					if (dotNetVersion == null)
					{
						// A missing property is appended as a new element in the init target.
						XmlElement init = (XmlElement) m_projectData.SelectSingleNode("/project/target[@name='init']");
						XmlElement property = (XmlElement) init.AppendChild(m_projectData.CreateElement("property"));
						property.SetAttribute("name", "dotnet.version");
						property.SetAttribute("value", value);
					}
					else
					{
						dotNetVersion.Value = value;
					}
					Dirty = true;
				}
			}
		}

		/// <summary>
		/// Get installed versions. E.g.: { 1.0, 1.1 }
		/// </summary>
		/// <returns></returns>
		private string[] GetInstalledDotNetFrameworkVersions()
		{
			// Collects major.minor versions from the framework folders in directory order, keeping
			// a folder only if it contains a C# compiler.
			ArrayList list = new ArrayList();
			// Mono has no system folder: the version it runs is the one installed.
			if (Environment.SystemDirectory.Length == 0)
			{
				return new string[] { Environment.Version.Major + "." + Environment.Version.Minor };
			}
			// Framework folders sit next to the system folder. Only names made of v and then a
			// digit are considered.
			string[] dirs = Directory.GetDirectories(Environment.SystemDirectory + @"\..\Microsoft.NET\Framework");
			foreach (string dir in dirs)
			{
				string dirName = Path.GetFileName(dir);
				if (dirName[0] != 'v' || Char.IsDigit(dirName[1]) == false)
				{
					continue;
				}

				// look for C# compiler
				string compiler = dir + @"\" + "csc.exe";
				if (File.Exists(compiler))
				{
					// Example: a folder v2.0.50727 that holds csc.exe adds 2.0.
					list.Add(GetVersion(dirName));
				}
			}

			string[] ret = new string[list.Count];
			int i=0;
			foreach (string s in list)
			{
				ret[i++] = s;
			}

			return ret;
		}
		private string GetVersion(string dirname)
		{
			// Drops the leading v, then copies characters up to the second dot. v1.1.4322 gives
			// 1.1, and v3.5, which has no second dot, stays 3.5.
			string version = dirname.Substring(1);
			
			// cut off release version and build ID, keep only major and minor version
			int n = 0;
			string tmp = "";
			foreach (char c in version)
			{
				if (c == '.') n++;
				if (n < 2) tmp += c;
			}
			return tmp;
		}

		private string GetDotNetDirectoryForVersion(string version)
		{
			// Mono has no system folder: its compilers are in the folder of the runtime it runs.
			if (Environment.SystemDirectory.Length == 0)
			{
				// On Mono only the running version maps to the runtime folder. Any other version
				// gives null.
				return version == GetInstalledDotNetFrameworkVersions()[0] ? System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory() : null;
			}
			string[] dirs = Directory.GetDirectories(Environment.SystemDirectory + @"\..\Microsoft.NET\Framework");
			foreach(string dir in dirs)
			{
				string dirName = Path.GetFileName(dir);
				if (dirName[0] != 'v' || Char.IsDigit(dirName[1]) == false)
				{
					continue;
				}

				// The first folder whose major.minor matches is returned as a full path. Null
				// means no folder matched.
				if (version.Equals(GetVersion(dirName)))
				{
					return Path.GetFullPath(dir);
				}
			}
			return null;
		}
        
		public string PackageName
		{
			get
			{
				// The getter needs a loaded document, and it returns an empty string when the
				// property is missing.
				XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='package.name']/@value");
				if (xmlNode != null)
				{
					return xmlNode.Value;
				}
				return "";
			}
			set
			{
				if (m_projectData != null && CanChange())
				{
					// Values with spaces are refused. An existing property is overwritten, and a
					// missing one is appended to the init target.
					if (value.IndexOf(' ') >= 0)
					{
						throw new Exception("The value may not contain spaces.");
					}
					XmlNode valueAttribute = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='package.name']/@value");
					if (valueAttribute != null)
					{
						// overwrite value
						valueAttribute.Value = value;
					}
					else
					{
						// append property with value
						XmlNode init = m_projectData.SelectSingleNode("/project/target[@name='init']");
						XmlElement property = m_projectData.CreateElement("property");
						property.SetAttribute("name", "package.name");
						property.SetAttribute("value", value);
						init.AppendChild(property);
					}
					Dirty = true;
				}
			}
		}
        
		public bool Group
		{
			get
			{
				XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='group.parameter']/@value");
				// True only for the exact value -group. The setter stores -group or an empty
				// string, and creates the property when it is missing.
				return (xmlNode != null && xmlNode.Value == "-group");
			}
			set
			{
				if (m_projectData != null && CanChange())
				{
					XmlNode valueAttribute = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='group.parameter']/@value");
					if (valueAttribute != null)
					{
						valueAttribute.Value = (value ? "-group" : "");
					}
					else
					{
						XmlNode init = m_projectData.SelectSingleNode("/project/target[@name='init']");
						XmlElement property = m_projectData.CreateElement("property");
						property.SetAttribute("name", "group.parameter");
						property.SetAttribute("value", (value ? "-group" : ""));
						init.AppendChild(property);
					}
					Dirty = true;
				}
			}
		}

		public string ContentLicense
		{
			get
			{
				// The getter needs a loaded document, and it returns an empty string for a missing
				// or empty license.
				XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='project.license']/@value");
				if (xmlNode != null && xmlNode.Value.Length != 0)
				{
					return xmlNode.Value;
				}
				return "";
			}
			set
			{
				if (m_projectData != null && CanChange())
				{
					XmlNode option = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='license.parameter']/@value");
					XmlNode license = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='project.license']/@value");
					if (license != null)
					{
						try
							{
							// A value is kept only when it parses as an unsigned number above zero
							// and the option property exists, and then license.parameter becomes
							// -contentLicense. Zero or empty input clears both. Text that does not
							// parse, e.g. abc or -5, shows a message and also clears both.
							if (value.Length != 0 && option!=null && Convert.ToUInt64(value) > 0)
								{
								option.Value = "-contentLicense";
									license.Value = value;
								}
								else
								{
								option.Value = "";
									license.Value = "";
								}
							}
						catch(Exception )
									{
							MessageBox.Show("Value cannot be alphanumeric or negative. \nOnly positive numeric greater than zero values are permitted.", "License Value Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							option.Value = "";
							license.Value = "";
						}
					}
					Dirty = true;
				}
			}
		}

		public string LibraryPath
		{
			get
			{
				if (m_projectData != null)
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='libpath']/@value");
					if (xmlNode != null)
					{
						return xmlNode.Value;
					}
				}
				return null;
			}
			set
			{
				if(m_projectData != null && CanChange())
				{
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='libpath']/@value");
					if(xmlNode == null)
					{
						throw new Exception("Unable to update Library Path - corrupt project file!");
					}
					// Only a different value marks the project dirty.
					if (value != xmlNode.Value)
					{
						xmlNode.Value = value;
						Dirty = true;
					}
				}
			}
		}
		
		private void CheckLibraryPath()
		{
			try
			{
				// this will check if the path is valid and will remove if the path is invaild
				// in case of .Net new project, it will get path that is added in Registry
				string finalPath=null;
				string pathList = this.LibraryPath;

				if ( pathList != null )
				{
					// Entries are comma separated, and any entry that is not an existing directory
					// is dropped. Example: C:\lib,C:\gone keeps only C:\lib when the second folder
					// is missing.
					string[] paths = pathList.Split(new Char[] {','});
				
					foreach ( string path in paths )
					{
						if ( Directory.Exists(path) )
						{
							if(finalPath != null)
							{
								finalPath +="," + path;
							}
							else
							{
								finalPath = path;
							}
						}
					}
				}
				
				// For this project type, the default value of the registry's assembly folder key
				// is put in front, unless the list already contains it.
				if(this.ProjectItemId == "DotNetProjectFile")
				{
					RegistryKey HKLM=Registry.LocalMachine;
					RegistryKey assemblyFolderKey = HKLM.OpenSubKey(
						@"SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\SSAIntegrationAssemblies");
					
					if(assemblyFolderKey != null)
					{
						string boiPath= (string)assemblyFolderKey.GetValue(null);
						
						if(finalPath != null)
						{
							if(finalPath.IndexOf(boiPath) < 0)
							{
								finalPath = boiPath + "," + finalPath ;							
							}
						}
						else
						{	
							finalPath = boiPath; 
						}
					}
				}
				// Writing through LibraryPath marks the project dirty only if the cleaned list
				// differs. Any error, including a missing libpath property, is ignored.
				this.LibraryPath = finalPath;

			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Get/set list of references to other assemblies except OPEN.NET Applications class library.
		/// Assemblies are separated using a comma (",").
		/// </summary>
		public string References
		{
			get
			{
				if (m_projectData != null)
				{
					// get project property, check if we have to add a value (remove leading ',')
					XmlNode xmlNode = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='references']/@value");
					if (xmlNode != null)
					{
						string val = xmlNode.Value;
						if (val.StartsWith(","))
						{
							val = val.Substring(1);
						}
						return val;
					}
				}
				return null;
			}
			set
			{
				if (m_projectData != null && CanChange())
				{
					// check if we have to add a value (add leading ',')
					if (value.Length > 0)
					{
						// The stored value carries a leading comma so it can follow a fixed
						// assembly name in the csc argument. Example: "a.dll,b.dll" is stored as
						// ",a.dll,b.dll", and "/reference:GalraVio.Adapter.Boi.dll${references}"
						// then expands to "/reference:GalraVio.Adapter.Boi.dll,a.dll,b.dll". An
						// empty value stays "", so no trailing comma is added. The getter strips
						// the comma again.
						value = "," + value;
					}
					XmlNode prop = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='references']/@value");
					if (prop == null)
					{
						// we need to create all elements/attributes to support this concept
						XmlElement init = (XmlElement) m_projectData.SelectSingleNode("/project/target[@name='init']");

						// Creating the property also rewrites the compile step's reference
						// argument, so the stored list reaches the compiler.
						XmlElement property = (XmlElement) init.AppendChild(m_projectData.CreateElement("property"));
						property.SetAttribute("name", "references");
						property.SetAttribute("value", value);

						// old project files don't have the dynamic csc.exe hard-coded in the script
						XmlNodeList execs = m_projectData.SelectNodes("/project/target[@name='compile']/exec/arg");
						// Only the first argument starting with /reference: is rewritten to append
						// the references placeholder.
						foreach(XmlElement exec in execs)
						{
							string val = exec.GetAttribute("value");
							if (val.StartsWith("/reference:"))
							{
								exec.SetAttribute("value", @"/reference:GalraVio.Adapter.Boi.dll${references}");
								break;
							}
						}
						// The project is marked dirty on creation even when the value is empty.
						Dirty = true;
						return;
					}
					if (value != prop.Value)
					{
						prop.Value = value;
						Dirty = true;
					}
				}
			}
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// Updates property called "FILELIST" with updated list of DCD/QCD files to comply
		/// to old project files where this property is used in ANT script.
		/// </summary>
		private void UpdateANTFileList()
		{
			XmlNodeList files = GetElements();
			// update FILELIST property, iterate DCD/QCD files in project data model
			string strAttrib = "";
			foreach (XmlElement element in files)
			{
				string path = element.GetAttribute("path");
				// check extension
				string extension = Path.GetExtension(path);
				// The extension check is case-sensitive, so only lowercase .qcd and .dcd are
				// listed. Example: dir\a b.qcd and x.dcd give "dir/a b.qcd" x.dcd.
				if (extension == ".qcd" || extension == ".dcd")
				{
					path = path.Replace(@"\", "/"); // for *NIX
					if (path.IndexOf(' ') >= 0)
					{
						path = "\"" + path + "\"";
					}
					if (strAttrib.Length > 0)
					{
						strAttrib += " ";
					}
					strAttrib = strAttrib + path;
				}
			}
			// A file without a FILELIST property is left as it is.
			XmlNode prop = m_projectData.SelectSingleNode("/project/target[@name='init']/property[@name='FILELIST']/@value");
			if (prop != null)
			{
				prop.Value = strAttrib;
			}
		}
		#endregion

		#region Project item manipulation
		/// <summary>
		/// Add an item to the project.
		/// </summary>
		/// <param name="path">The absolute file (or folder) path</param>
		/// <param name="isFolder">True when path is a folder</param>
		public XmlElement Add(string path, bool isFolder)
		{
			if (!CanChange())
			{
				return null;
			}
			// Paths inside the project folder are stored relative to it. Other paths keep their
			// full form.
			string relativePath = MakeRelative(path);
			XmlElement addedItem = null;
			
			XmlNode target = m_projectData.SelectSingleNode("/project/target[@name='projectFiles']");

			if (target == null)
			{
				// A document without the projectFiles target gets an error and null.
				ErrorDialog.Show("Invalid Template", "Please Check your Studio Installation");
				return null;
			}

			XmlNode file = null;
			// An entry with the same stored path is returned as it is, without marking the project
			// dirty. The comparison is case-sensitive.
			foreach (XmlElement candidate in target.SelectNodes("file"))
			{
				if (candidate.GetAttribute("path") == relativePath)
				{
					file = candidate;
					break;
				}
			}
			if (file != null)
			{
				addedItem = file as XmlElement;
			}
			else if (addedItem == null)
			{
				addedItem = m_projectData.CreateElement("file");
				addedItem.SetAttribute("path", relativePath);
				// A new element has no type attribute yet, so isFolder alone picks Folder or File.
				addedItem.SetAttribute("type", isFolder && addedItem.GetAttribute("type") != "File" ? "Folder" : "File");
				target.AppendChild(addedItem);
				Dirty = true;
			}

			return addedItem;
		}

		/// <summary>
		/// Remove an item from the project.
		/// </summary>
		/// <param name="projectElement">The XML element that references the file or folder.</param>
		public void Remove(XmlElement projectElement)
		{
			if (!CanChange())
			{
				return;
			}

			if (projectElement != null)
			{
				// Detaching the element from its parent removes the item from the document. An
				// element without a parent only has its path shown in a message.
				if (projectElement.ParentNode != null)
				{
					projectElement.ParentNode.RemoveChild(projectElement);
					Dirty = true;
				}
				else
				{
					MessageBox.Show("no parent for " + projectElement.GetAttribute("path"));
				}
			}
		}

		public void Update(XmlElement projectElement, string path)
		{
			if (!CanChange())
			{
				return;
			}
			
			if(projectElement != null)
			{
				// The stored path is rewritten, relative when it lies inside the project folder,
				// and the project is marked dirty.
				string relPath = MakeRelative(path);
				projectElement.SetAttribute("path", relPath);
				Dirty = true;
			}
		}

		/// <summary>
		/// Get the XMLelement for file with path
		/// </summary>
		/// <param name="path">The absolute file path</param>
		/// <returns>The project item associated with the specified path; otherwise, null.</returns>
		public XmlElement Get(string path)
		{
			XmlNodeList files = GetElements();
			foreach (XmlElement element in files)
			{
				string filePath = element.GetAttribute("path");
				string absPath = MakeAbsolute(filePath);
				// Stored paths are made absolute and compared ignoring case. The first matching
				// element wins, and null means none matched.
				if (path.ToLower() == absPath.ToLower())
				{
					// file was found
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// Every file entry under projectFiles, folders included. A loaded document is required.
		/// </summary>
		public XmlNodeList GetElements()
		{
			return m_projectData.SelectNodes("/project/target[@name='projectFiles']/file");
		}
		#endregion

		#region Notification
		protected void OnNameChanged()
		{
			// The folder is pushed to the find-in-files dialog before listeners run, so they see
			// it current.
			FindInFilesDialog.GetInstance().ProjectFolder = ProjectFolder;
			
			if(OnChange != null)
			{
				OnChange(this, null);
			}
		}
		#endregion

		#region Helper methods

		static private string GetFilter()
		{
			string filter = "";
			
			PluginManager pm = PluginManager.GetInstance();
			
			foreach (IProject project in pm.GetProjects())
			{
				string name = project.Name;
				string fileExt = "*" + project.FileExtension;
				// One entry per plug-in. Example: a plug-in named Java Project with extension .jpx
				// yields Java Projects (*.jpx)|*.jpx|, and All Files closes the list.
				filter += name + "s (" + fileExt + ")|" + fileExt + "|";
			}
			filter += "All Files (*.*)|*.*";
			return filter;
		}
		
		static private string GetCombinedFilter()
		{
			string filter = "";
			
			PluginManager pm = PluginManager.GetInstance();
			
			foreach (IProject project in pm.GetProjects())
			{
				if (filter.Length > 0)
				{
					filter += "; ";
				}
				filter += "*" + project.FileExtension;
			}

			// Example with extensions .a and .b: All Project Files (*.a; *.b)|*.a; *.b| followed
			// by the per-plug-in entries, so the combined entry comes first and is the default.
			filter = "All Project Files (" + filter + ")|" + filter +
				"|" + GetFilter();

			return filter;
		}

		/// <summary>
		/// Path.Combine returns a stored path unchanged when it is already absolute.
		/// </summary>
		public string MakeAbsolute(string path)
		{
			return Path.Combine(ProjectFolder, path);
		}

		public string MakeRelative(string path)
		{
			string relPath = path;
			// The prefix match ignores case: with folder C:\p, the path C:\P\src\a.dcd becomes
			// src\a.dcd. A path outside the folder comes back unchanged. A project must be open
			// for ProjectFolder to be non-null.
			if (path.ToLower().StartsWith(this.ProjectFolder.ToLower()))
			{
				relPath = path.Substring(this.ProjectFolder.Length);
				if (relPath.StartsWith(Path.DirectorySeparatorChar.ToString()))
				{
					relPath = relPath.Substring(1);
				}
			}
			return relPath;
		}
		#endregion
	}
}
