/*
 * Hosts the BOI Studio application: Main shows the splash screen, obtains and checks a license,
 * builds the controller and hands it to WorkBench.Run, then releases the license after Run
 * returns. The constructor loads the XML configuration beside the executable, initializes the
 * command and item managers from it, and wires the File, Edit and Help commands to local Click and
 * Update handlers. Initialize must run before any of those handlers or CanExit are used, because
 * it creates the project manager and sets the workbench they all read. Update handlers set each
 * command's Enabled state, and sometimes its label, from whatever has focus (the project manager,
 * the selected editor or the focused control), and Click handlers forward to that same target.
 */
using System;
using System.Xml;
using System.IO;
using System.Resources;
using System.Drawing.Printing;

using System.Windows.Forms;
using System.Drawing;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Properties;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Plugins;
using Commands = AlvaTra.Studio.Framework.Commands;
using Properties = AlvaTra.Studio.Framework.Properties;

namespace AlvaTra.Studio.BoiStudio
{
	/// <summary>
	/// One instance per run, created in Main and passed to the workbench as its controller.
	/// </summary>
	public class BoiStudio : IController
	{
		/// <summary>
		/// Days left at or below which Main shows the license message as a warning: at 14 days it
		/// warns, at 15 it shows nothing, and below zero it shows a stop message instead.
		/// </summary>
		private const int STUDIO_WARNING_DAYS = 14;

		/// <summary>
		/// Read in the constructor; the same document feeds the command and item managers and, in
		/// Initialize, the main menu and toolbar.
		/// </summary>
		private XmlDocument				m_configuration;
		private ResourceManager			resourceManager;

		/// <summary>
		/// Created in Initialize, not in the constructor, so it is null until the workbench is
		/// known; every command handler that reads it relies on Initialize having run.
		/// </summary>
		private Project.ProjectManager	m_projectManager;
		private IWorkBench				m_workbench;

		/// <summary>
		/// Persisted options under the key "Options_Environment_Project"; this class reads
		/// ProjectLocation and LoadLastProject and writes LastProjectLocation.
		/// </summary>
		DataPersister					m_ProjectVariables;
		
		private ILicense				m_license;
		/// <summary>
		/// True only when a license was obtained and its days left were zero or more.
		/// </summary>
		private bool					m_validLicense;

		/// <summary>
		/// Static because Main stores the arguments before any instance exists; PreStartApp reads
		/// them later.
		/// </summary>
		private static string[]			m_commandLineArgs;
		public string HelpWelcomePage
		{
			get
			{
				return @"htm\BOIStudio\Welcome.html";
			}
		}
		private System.Drawing.Icon m_appIco;
		public System.Drawing.Icon ApplicationIcon
		{
			get
			{
				return m_appIco;
			}
			set
			{
				m_appIco = value;
			}
		}
		public bool IsLicenseValid
		{
			get
			{
				return m_validLicense;
			}
		}

		public BoiStudio(ILicense license)
		{
			// Swaps the extension to find the configuration: a path ending in "BoiStudio.EXE"
			// becomes one ending in "boistudio.xml". The whole path is lowercased, and every
			// ".exe" in it is replaced, not only the last one.
			string configurationFile = Application.ExecutablePath.ToLower().Replace(".exe", ".xml");
			
			m_configuration = new XmlDocument();
			// Throws if the file is missing or is not well-formed XML; Main catches that and
			// reports a failed initialization.
			m_configuration.Load(configurationFile);

			resourceManager = new ResourceManager(typeof(BoiStudio));
			ApplicationIcon = (Icon)resourceManager.GetObject("image.application");

			// initialize plugin managers
			CommandManager commandManager = CommandManager.GetInstance();
			// Both managers must be initialized before any Get below, because the commands come
			// from this configuration.
			commandManager.Initialize(m_configuration, resourceManager);

			ItemManager itemManager = ItemManager.GetInstance();
			itemManager.Initialize(m_configuration, resourceManager);

			// register local application command handlers
			ICommand cmd;

			// File menu commands
			cmd = commandManager.Get("NewFile");
			// Commands that only get a Click handler keep whatever Enabled state they already
			// have; those that also get an Update handler have it recomputed by the matching Can
			// method.
			cmd.Click		+= new Commands.Command.CommandHandler(NewFile);

			cmd = commandManager.Get("OpenFile");
			cmd.Click		+= new Commands.Command.CommandHandler(OpenFile);

			cmd = commandManager.Get("Close");
			cmd.Click		+= new Commands.Command.CommandHandler(Close);
			cmd.Update		+= new Commands.Command.CommandHandler(CanClose);

			cmd = commandManager.Get("Save");
			cmd.Click		+= new Commands.Command.CommandHandler(Save);
			cmd.Update		+= new Commands.Command.CommandHandler(CanSave);

			cmd = commandManager.Get("SaveAs");
			cmd.Click		+= new Commands.Command.CommandHandler(SaveAs);
			cmd.Update		+= new Commands.Command.CommandHandler(CanSaveAs);

			cmd = commandManager.Get("Print");
			cmd.Click		+= new Commands.Command.CommandHandler(Print);

			cmd = commandManager.Get("PrintPreview");
			cmd.Click		+= new Commands.Command.CommandHandler(PrintPreview);

			cmd = commandManager.Get("Exit");
			cmd.Click		+= new Commands.Command.CommandHandler(ExitStudio);
			
			// Edit menu commands
			cmd = commandManager.Get("Undo");
			cmd.Click		+= new Commands.Command.CommandHandler(Undo);
			cmd.Update		+= new Commands.Command.CommandHandler(CanUndo);

			cmd = commandManager.Get("Redo");
			cmd.Click		+= new Commands.Command.CommandHandler(Redo);
			cmd.Update		+= new Commands.Command.CommandHandler(CanRedo);

			cmd = commandManager.Get("Cut");
			cmd.Click		+= new Commands.Command.CommandHandler(Cut);
			cmd.Update		+= new Commands.Command.CommandHandler(CanCut);
			
			cmd = commandManager.Get("Copy");
			cmd.Click		+= new Commands.Command.CommandHandler(Copy);
			cmd.Update		+= new Commands.Command.CommandHandler(CanCopy);

			cmd = commandManager.Get("Paste");
			cmd.Click		+= new Commands.Command.CommandHandler(Paste);
			cmd.Update		+= new Commands.Command.CommandHandler(CanPaste);

			cmd = commandManager.Get("Delete");
			cmd.Click		+= new Commands.Command.CommandHandler(Delete);

			cmd = commandManager.Get("SelectAll");
			cmd.Click		+= new Commands.Command.CommandHandler(SelectAll);

			// Help menu commands
			cmd = commandManager.Get("Contents");
			cmd.Click		+= new Commands.Command.CommandHandler(HelpContents);

			cmd = commandManager.Get("Index");
			cmd.Click		+= new Commands.Command.CommandHandler(HelpIndex);

			cmd = commandManager.Get("Search");
			cmd.Click		+= new Commands.Command.CommandHandler(HelpSearch);

			cmd = commandManager.Get("HelpAbout");
			cmd.Click		+= new Commands.Command.CommandHandler(HelpAbout);

			// A null license arises when the license lookup in Main threw, and it counts as
			// invalid.
			m_license = license;
			if( m_license != null )
				m_validLicense = m_license.getDaysLeft() >= 0;
			else
				m_validLicense = false;

			m_ProjectVariables = new DataPersister("Options_Environment_Project");
		}

		public void Initialize(IWorkBench workbench)
		{
			m_workbench = workbench;

			// Order matters here: the project manager needs this controller and the workbench, and
			// it must exist before OnChange is hooked and UpdateViews is called.
			m_projectManager = new Project.ProjectManager(this, workbench);
			Properties.PropertiesManager.Initialize("Properties", @"htm\BOIStudio\PropWin.html");
			ProcessManager.GetInstance().Initialize("Output", @"htm\BOIStudio\OutWin.html");

			m_projectManager.OnChange		+= new EventHandler(OnProjectDataChanged);

			// The menu and toolbar are built from the same configuration whose commands were wired
			// in the constructor.
			workbench.CreateMainMenu(m_configuration);
			workbench.CreateToolBar(m_configuration);

			m_projectManager.UpdateViews();

			workbench.WindowsCommand = "Windows";
			workbench.StatusText = "Ready";

			// add the options dialog that will allow customization of Studio properties
			OptionsDialog optionsDialog = OptionsDialog.GetInstance();

			// Enviroment/Project
			Project.ProjectEnvironmentPanel enviromentProjectPanel = new Project.ProjectEnvironmentPanel();
			// The direct call sets the default project directory before the user ever touches the
			// panel; later edits reload it through ValuesChanged.
			enviromentProjectPanel.ValuesChanged += new EventHandler(LoadOptionDialogProperties);
			LoadOptionDialogProperties(null, null);

			// A failed panel addition is only reported, and startup continues without that panel.
			if( !optionsDialog.AddOptionPanel("Enviroment/Project", enviromentProjectPanel) )
			{
				MessageBox.Show("Environment Project Panel Addition failed");
			}
			optionsDialog.AddOptionPanel("Source Control", new AlvaTra.Studio.Framework.SourceControl.SourceControlPanel());

			// initialize dialog boxes
			FindAndReplaceDialog.GetInstance().Initialize();
			GotoLineDialog.GetInstance().Initialize();
			// File-type filters for Find in Files, in the same order as the filters of the Open
			// File dialog.
			FindInFilesDialog.GetInstance().Initialize(new string[] {"*.qcd;*.dcd", "*.qcd", "*.dcd", "*.txt;*.log", "*.*"});
		}

		public void CloseSplashScreen()
		{
			SplashScreen.SplashScreen.GetInstance().Close();
		}

		/// <summary>
		/// Records the open project's path, or an empty string when none is open, before DoClose
		/// runs, because once the project is closed there is nothing left to record. The value is
		/// stored even when DoClose returns false and the exit is cancelled.
		/// </summary>
		public bool CanExit()
		{
			if (m_projectManager.IsProjectOpen)
			{
				m_ProjectVariables.SetValue("LastProjectLocation", m_projectManager.FileName);
			}
			else
			{
				m_ProjectVariables.SetValue("LastProjectLocation","");
			}

			return m_projectManager.DoClose(false);
		}

		/* Private methods ----------------------------------------------------------------------------------*/

		#region BOIS view updates

		private void OnProjectDataChanged(object sender, EventArgs e)
		{
			// Keeps the Project Explorer pad title in step with the project's display name each
			// time the project manager raises OnChange.
			m_workbench.SetPadTitle("Project Explorer", m_projectManager.DisplayName);
		}

		#endregion

		#region License

		private void OnLicenseEvent(ILicense license)
		{
			m_validLicense = license.getDaysLeft() >= 0;
		}

		#endregion

		#region Exit Studio

		private void ExitStudio(ICommand cmd)
		{
			// Closing the window asks CanExit once, in its Closing handler. Application.Exit raises
			// Closing as well, and that second CanExit, after the project was closed, recorded no
			// last project.
			((Form)m_workbench).Close();
		}

		#endregion

		#region File commands...

		private void NewFile(ICommand cmd)
		{
			m_projectManager.NewFile();
		}

		private void OpenFile(ICommand cmd)
		{	
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title		= "Open File";
			// Both definition types appear together first, then each alone, then text files and
			// all files; the project manager handles whichever file is chosen.
			dialog.Filter		= "All BOI Definition Files (*.qcd; *.dcd)|*.qcd;*.dcd|Query Content Description Files (*.qcd)|*.qcd|Document Content Description Files (*.dcd)|*.dcd|Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
			
			if (dialog.ShowDialog() == DialogResult.OK)
			{	
				m_projectManager.OpenFile(dialog.FileName);
			}
		}

		/// <summary>
		/// Closes only the selected editor; the project stays open.
		/// </summary>
		private void Close(ICommand cmd)
		{
			if (m_workbench.SelectedEditor != null)
				    m_workbench.SelectedEditor.Close();
		}

		private void CanClose(ICommand cmd)
		{
			cmd.Enabled = m_workbench.SelectedEditor != null;
		}
		
		private void Save(ICommand cmd)
		{
			// When the project manager has focus it takes precedence over the selected editor;
			// with no selected editor either, nothing is saved.
			if (m_projectManager.ContainsFocus) 
			{
				m_projectManager.Save();
			}
			else 
			{
				if (m_workbench.SelectedEditor != null)
					m_workbench.SelectedEditor.Save();
			}
		}

		/// <summary>
		/// The label names the target and the ampersand marks S as the access key. For example, an
		/// editor on "D:\Defs\Query1.qcd" gives "&amp;Save Query1.qcd", enabled only while that
		/// editor is dirty.
		/// </summary>
		private void CanSave(ICommand cmd)
		{
			if (m_projectManager.IsProjectOpen && m_projectManager.ContainsFocus)
			{
				cmd.Label		= "&Save " + Path.GetFileName(m_projectManager.FileName);
				cmd.Enabled		= m_projectManager.Dirty;
			}
			else if (m_workbench.SelectedEditor != null)
			{
				cmd.Label		= "&Save " + Path.GetFileName(m_workbench.SelectedEditor.FileName);
				cmd.Enabled		= m_workbench.SelectedEditor.Dirty;
			}
			else 
			{
				cmd.Label		= "&Save";
				cmd.Enabled		= false;
			}
		}

		private void SaveAs(ICommand cmd)
		{
			if (m_projectManager.ContainsFocus) 
				m_projectManager.SaveAs();
			else 
			{
				if (m_workbench.SelectedEditor != null)
					m_workbench.SelectedEditor.SaveAs();
			}
		}

		/// <summary>
		/// Unlike CanSave, this enables Save As whenever there is a target, dirty or not, and the
		/// access key moves to A.
		/// </summary>
		private void CanSaveAs(ICommand cmd)
		{
			if (m_projectManager.IsProjectOpen && m_projectManager.ContainsFocus)
			{
				cmd.Label		= "Save " + Path.GetFileName(m_projectManager.FileName) + " &As...";
				cmd.Enabled		= true;
			}
			else if (m_workbench.SelectedEditor != null)
			{
				cmd.Label		= "Save " + Path.GetFileName(m_workbench.SelectedEditor.FileName) + " &As...";
				cmd.Enabled		= true;
			}
			else 
			{
				cmd.Label		= "Save &As...";
				cmd.Enabled		= false;
			}
		}

		#endregion	

		#region Edit commands...

		/// <summary>
		/// The edit handlers act only when the focused control implements IClipboardHandler;
		/// otherwise the command does nothing.
		/// </summary>
		private void Cut(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				((IClipboardHandler) focus).Cut();
		}

		/// <summary>
		/// Cut's enabled state comes from CanCopy. When the focused control is not a clipboard
		/// handler, Enabled is left as it was.
		/// </summary>
		private void CanCut(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				cmd.Enabled = ((IClipboardHandler) focus).CanCopy();
		}

		private void Copy(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				((IClipboardHandler) focus).Copy();
		
		}

		private void CanCopy(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				cmd.Enabled = ((IClipboardHandler) focus).CanCopy();
		}

		private void Paste(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				((IClipboardHandler) focus).Paste();
		}

		private void CanPaste(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				cmd.Enabled = ((IClipboardHandler) focus).CanPaste();
		}

		private void Delete(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				((IClipboardHandler) focus).Delete();
		}

		private void SelectAll(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IClipboardHandler )
				((IClipboardHandler) focus).SelectAll();
		}

		#endregion

		#region Undo/Redo operations

		/// <summary>
		/// Undo and Redo act only when the focused control implements IUndoOperation.
		/// </summary>
		private void Undo(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IUndoOperation )
				((IUndoOperation) focus).Undo();
		}

		/// <summary>
		/// Unlike the clipboard Update handlers, this one disables the command when the focused
		/// control has no undo support.
		/// </summary>
		private void CanUndo(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IUndoOperation )
			{
				cmd.Enabled = ((IUndoOperation) focus).CanUndo();
			}
			else
			{
				cmd.Enabled = false;
			}
		}

		private void Redo(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IUndoOperation )
				((IUndoOperation) focus).Redo();
		}

		private void CanRedo(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if ( focus is IUndoOperation )
			{
				cmd.Enabled = ((IUndoOperation) focus).CanRedo();
			}
			else
			{
				cmd.Enabled = false;
			}
		}

		#endregion

		#region Option dialog properties

		/// <summary>
		/// When no ProjectLocation is stored, this falls back to a "BOI Studio Projects" folder
		/// under the Personal folder; for example, "C:\Docs" gives "C:\Docs\BOI Studio Projects". A
		/// stored value is cast to String, so it must have been saved as one.
		/// </summary>
		private void LoadOptionDialogProperties(Object sender, EventArgs e)
		{
			// Load default Projects location option

			Object defaultProjDir = m_ProjectVariables.GetValue("ProjectLocation");

			if( defaultProjDir != null )
				NewProjectDialog.DefaultProjectDirectory = (String) defaultProjDir;
			else
			{
				String defaultProjDir_MyDoc = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				defaultProjDir_MyDoc = Path.Combine(defaultProjDir_MyDoc,"BOI Studio Projects");
				NewProjectDialog.DefaultProjectDirectory = defaultProjDir_MyDoc;
			}
		}

		#endregion

		#region Print commands for documents

		/// <summary>
		/// Shows a standard print dialog box and prints the selected page.
		/// </summary>
		/// <param name="cmd"></param>
		private void Print(ICommand cmd)
		{
			Control focus = m_workbench.GetFocusedControl();

			if( focus is IPrintable )
			{
				PrintDocument doc = ((IPrintable) focus).PrintDocument;				
				
				if (doc != null)
				{
					// The using block disposes the dialog. The choices made in it, including a
					// page range allowed by AllowSomePages, go into the document's
					// PrinterSettings, which Print then uses.
					using( PrintDialog dialog = new PrintDialog())
					{
						dialog.Document				= doc;
						dialog.AllowSomePages		= true;

						if (dialog.ShowDialog() == DialogResult.OK)
						{
							doc.Print();
						}
					}
				}
				else
				{
					MessageBox.Show("Couldn't create PrintDocument", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				MessageBox.Show("Can't print this window content", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Shows a print review dialog box for the document in the selected page.
		/// </summary>
		/// <param name="cmd"></param>
		private void PrintPreview(ICommand cmd)
		{
			// An InvalidPrinterException, such as one raised when no usable printer is installed,
			// is swallowed, so the preview simply does not appear. Unlike Print, this shows no
			// message when the focused control cannot print.
			try
			{
				Control focus = m_workbench.GetFocusedControl();

				if( focus is IPrintable )
				{
					PrintDocument doc = ((IPrintable) focus).PrintDocument;
					{
						if (doc != null)
						{
							// setup the print preview dialog

							PrintPreviewDialog dialog = new PrintPreviewDialog();
							dialog.TopMost		= true;
							dialog.Document		= doc;
							// The preview is shown non-modally and on top, and keeps the document
							// for as long as it is open.
							dialog.Show();
						}
						else
						{
							MessageBox.Show("Couldn't create PrintDocument", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
			}
			catch(System.Drawing.Printing.InvalidPrinterException)
			{
				// ignore
			}
		}

		#endregion

		#region Help commands...

		private void HelpAbout(ICommand cmd)
		{
			// The dialog receives the license, which is null if the lookup in Main failed.
			AboutDialog about = new AboutDialog(m_license);
			about.ShowDialog();
		}

		private void HelpContents(ICommand cmd)
		{
			// Contents, Search and Index all open help through the workbench without naming a
			// specific topic.
			m_workbench.ShowHelp(null, "Contents");
		}

		private void HelpSearch(ICommand cmd)
		{
			m_workbench.ShowHelp(null, "Search");
		}

		private void HelpIndex(ICommand cmd)
		{
			m_workbench.ShowHelp(null, "Index");
		}

		#endregion

		/* helpers ------------------------------------------------------------------------------------------*/

		public void PreStartApp()
		{
			// Files on the command line take priority over the last-project option. Each argument
			// that the plugin manager recognizes as a project is opened as a project, and anything
			// else as a file, in argument order; each path is first made absolute against the
			// current directory.
			if (m_commandLineArgs != null && m_commandLineArgs.Length > 0) 
			{
				foreach (string file in m_commandLineArgs) 
				{
					if (PluginManager.GetInstance().GetProject(file)!= null) 
					{
						m_projectManager.FileName = Path.GetFullPath(file);
						m_projectManager.Open();
					} 
					else
					{
						m_projectManager.OpenFile(Path.GetFullPath(file));
					}
				}
			}
			else
			{
				// The option is stored as text and compared case-insensitively, so "True" or
				// "TRUE" loads the last project, while null or any other value skips it.
				object loadLastProject_Value = m_ProjectVariables.GetValue("LoadLastProject");

				if( loadLastProject_Value != null &&
					loadLastProject_Value.ToString().ToLower() == "true") // load last project option
				{
					object lastProjLoc_Value = m_ProjectVariables.GetValue("LastProjectLocation");

					if (lastProjLoc_Value != null) 
					{
						string lastProj = lastProjLoc_Value.ToString();

						// A blank location, as CanExit writes when no project was open, means
						// there is nothing to load.
						if (lastProj.Trim().Length > 0)
						{
							if (System.IO.File.Exists(lastProj))
							{
								m_projectManager.FileName = lastProj;
								m_projectManager.Open();
							}
							else
							{
								// A missing file is removed from the Recent Projects list through
								// that command, when it is registered, and then reported.
								CommandManager cmdManager = CommandManager.GetInstance();
								RecentProjectsCommand recentProjectsCmd = cmdManager.Get("RecentProjects") as RecentProjectsCommand;

								if( recentProjectsCmd != null )
									recentProjectsCmd.UpdateRecentProjectsRegistry(lastProj);

								ErrorDialog.Show("The last loaded project file '" + lastProj + "' cannot be opened and will be removed from the Recent Projects list", 
												"The file may be deleted or renamed",  
												MessageBoxIcon.Hand); 
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its dialogs, the clipboard and
		/// COM-based controls.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{						
			// The splash is closed here only when construction fails; otherwise CloseSplashScreen
			// closes it.
			SplashScreen.SplashScreen.GetInstance().Show();

			m_commandLineArgs = args;

			BoiStudio studio;
			ILicense license = null;
			try
			{
				// An expired license (days left below zero) only gets a stop message; startup
				// continues and IsLicenseValid reports false. If anything here throws, license
				// stays null.
				license = LicenseFactory.GetInstance().createStudioLicense();
				if (license.getDaysLeft() < 0)
				{
					MessageBox.Show( license.getMessage(), 
									 Application.ProductName, 
									 MessageBoxButtons.OK, 
									 MessageBoxIcon.Stop);
				}
				else if (license.getDaysLeft() <= STUDIO_WARNING_DAYS)
				{
					MessageBox.Show(license.getMessage(), 
									Application.ProductName, 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning);				
				}
			}
			catch (Exception ex)
			{
				string exMsg = ex.Message;
				// Appends one level of inner exception, giving a message such as "A ---> B".
				if (ex.InnerException != null)
				{
					exMsg += " ---> " + ex.InnerException.Message;
				}

				string resolution = null;
				// A type initialization failure points to a damaged installation, so the advice is
				// to repair it; any other failure points to the license setup.
				if (ex is TypeInitializationException)
				{
					resolution = "Reinstall Fabrikam Integration and select the Repair option.";
				}
				else
				{
					resolution = "Check your license (SLM) installation and configuration.";
				}
				ErrorDialog.Show("Failed to retrieve license: " + exMsg, 
								 resolution, 
								 MessageBoxIcon.Hand, 
								 ex);
			}

			try
			{
				// A failure here, such as a missing configuration file, ends the run after the
				// splash is closed and the license is released.
				studio = new BoiStudio(license);	
			}
			catch (Exception ex)
			{
				ErrorDialog.Show("Failed to initialize application: " + ex.Message,
								 "Reinstall " + Application.ProductName, 
								 MessageBoxIcon.Hand, 
								 ex);
				SplashScreen.SplashScreen.GetInstance().Close();
				if (license != null)
				{
					license.release();
				}
				return;
			}
			
			// Runs the workbench; the license is released only after Run returns.
			WorkBench.Run(studio);

			if (license != null)
			{
				license.release();
			}
		}
	}
}
