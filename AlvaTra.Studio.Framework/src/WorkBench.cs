/*
 * Runs the studio's main window as a single form that a host controller fills with menus, a
 * toolbar, docked pads and tabbed editors. Run hands the instance to the controller's Initialize,
 * restores the saved docking layout or shows the pads marked visible, wires the close-all command
 * and starts the message loop. Each tabbed editor lives in a tabControl page whose Tag holds the
 * IEditor, while m_contentViews keeps the same pages in most-recently-selected order for the
 * Windows menu and Ctrl+Tab cycling. Idle processing refreshes the lock-key panels and the toolbar
 * commands. The docking layout and window size are written to an XML file when the form closes or
 * the application exits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Collections;
using System.IO;

using Crownwood.Magic.Collections;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Common;

using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.Dialogs;

using UtilityLibrary.CommandBars;

using TabPage = Crownwood.Magic.Controls.TabPage;

namespace AlvaTra.Studio.Framework
{
	public class WorkBench : System.Windows.Forms.Form, IWorkBench, IMessageFilter
	{
		#region Declarations
		/// <summary>
		/// File name of the saved docking layout; GetLayoutFile places it one folder above the
		/// per-user application data path.
		/// </summary>
		const string DockingStateFile = "layout.xml";
		#endregion

		#region IWorkBench Members

		/// <summary>
		/// Raised from tabControl_SelectionChanged after the selected page has moved to the front
		/// of m_contentViews and the Windows menu has been refreshed.
		/// </summary>
		public event EventHandler SelectionChanged;
		#endregion

		#region Public Methods

		/// <summary>
		/// The controller is stored before Initialize because WorkBench_Load and ShowHelp read
		/// m_controller. Any exception from initializing, or any that escapes Application.Run, is
		/// reported through ErrorDialog instead of propagating.
		/// </summary>
		public static void Run(IController controller)
		{
			s_workBench.m_controller = controller;

			try
			{
				// Initialize runs before the layout load, so any pads registered through AddPad by
				// then are in the docking manager and in m_visible when the saved layout or the
				// fallback below is applied.
				controller.Initialize(s_workBench);

				s_workBench.Text = Application.ProductName;
				s_workBench.Icon = controller.ApplicationIcon;

				// The help file is looked up in a docs folder beside the executable's folder, e.g.
				// an executable in app/bin gives app/bin/../docs/OWStudio.chm.
				s_workBench.helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) +
					Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar +
					"docs" + Path.DirectorySeparatorChar + "OWStudio.chm";

				try
				{
					string layoutFile = s_workBench.GetLayoutFile();
					// Any failure to read or apply the layout file falls through to showing only
					// the pads AddPad recorded as visible.
					s_workBench.m_dockingManager.LoadConfigFromFile(layoutFile);
				}
				catch (Exception)
				{
					// The first time we are run through there is no stored config
					// so we catch the exception and make all docking window visible
					foreach (Content content in s_workBench.m_visible)
					{
						s_workBench.m_dockingManager.ShowContent(content);
					}
				}

				// add projects to window for project plugin
				PluginManager.GetInstance().GetProjects();

				CommandManager cm = CommandManager.GetInstance();
				ICommand cmdCloseAll = cm.Get("CloseAllDocuments");
				// The close-all command is enabled only while an editor tab is open; see
				// CanCloseAllDocuments.
				cmdCloseAll.Click += new Command.CommandHandler(s_workBench.CloseAllDocuments);
				cmdCloseAll.Update += new Command.CommandHandler(s_workBench.CanCloseAllDocuments);

				// Blocks until the main form closes; the layout is then saved by WorkBench_Closed.
				Application.Run(s_workBench);
			}
			catch (Exception e)
			{
				ErrorDialog.Show(e.Message, null, MessageBoxIcon.Hand, e);
			}
		}
		#endregion
		/// <summary>
		/// Returns the instance created by the static field initializer, so it exists even before
		/// Run is called.
		/// </summary>
		public static WorkBench GetInstance()
		{
			return s_workBench;
		}

		#region Operations

		// Private so nobody else can create an instance of one
		private WorkBench()
		{
			// Required for Win Form Designer support
			InitializeComponent();

			#region ToolBar Initialize
			toolBar.Initialize( this );
			#endregion

			Load += new System.EventHandler(WorkBench_Load);

			#region Create the DockingManager and tell it which is the Outer and which is the Inner Control.
			// Pads dock around panelEditorContainer, which holds the editor tabs, and stay inside
			// statusBar, so the status bar remains at the outer edge.
			m_dockingManager = new DockingManager(this, VisualStyle.IDE);
			// These handlers add the window size and state to the same layout XML the docking
			// manager reads and writes.
			m_dockingManager.SaveCustomConfig += new DockingManager.SaveCustomConfigHandler(OnSaveConfig);
			m_dockingManager.LoadCustomConfig += new DockingManager.LoadCustomConfigHandler(OnLoadConfig);
			m_dockingManager.InnerControl = panelEditorContainer;
			m_dockingManager.OuterControl = statusBar;
			#endregion

			#region Hook Idle Processing loop to update toolbar items
			// Hook idle processing to update tool bar items
			Application.Idle += new System.EventHandler(OnIdle);
			#endregion

			// Mono's Application.Exit raises Closing but not Closed, so the layout is saved at
			// application exit too.
			Application.ApplicationExit += new System.EventHandler(WorkBench_Closed);

			#region Add The Form as a Message Filter for Control-F6, Control-Tab, and Control-Shift-Tab detection
			// install a message filter to process lat minute keystrokes
			Application.AddMessageFilter(this);
			#endregion
		}
		#endregion
		#region Properties

		/// <summary>
		/// Reading Handle creates the native window if it has not been created yet.
		/// </summary>
		public IntPtr WindowHandle
		{
			get
			{
				return Handle;
			}
		}

		public string StatusText
		{
			get
			{
				return statusBarPanelLeft.Text;
			}
			set
			{
				statusBarPanelLeft.Text = value;
			}
		}

		public string InstallationFolder
		{
			get
			{
				return Path.GetDirectoryName(Application.ExecutablePath);
			}
		}

		public IEditor SelectedEditor
		{
			get
			{
				// Reads the editor from the selected page's Tag, so a pad editor is never returned
				// here; null when no tab is selected.
				TabPage page = tabControl.SelectedTab;
				if (page == null)
				{
					return null;
				}
				return (IEditor)page.Tag;
			}
			set
			{
				// An editor with no tab, null included, is ignored; otherwise its tab is selected
				// and keyboard focus moves into the editor's control.
				TabPage page = GetTabPage(value);
				if (page != null)
				{
					tabControl.SelectedTab = page;
					tabControl.Select();
					page.Control.Focus();
				}
			}
		}

		public string WindowsCommand
		{
			get
			{
				return m_windowsCommand;
			}
			set
			{
				// Stores the command id so the parameterless UpdateWindowsMenu can look the
				// command up later, then hooks its Click and Update handlers.
				m_windowsCommand = value;

				CommandManager cm = CommandManager.GetInstance();

				ICommand cmdWindows = cm.Get(m_windowsCommand);
				cmdWindows.Click += new Command.CommandHandler(ClickWindowsMenu);
				cmdWindows.Update += new Command.CommandHandler(UpdateWindowsMenu);
			}
		}

		public string LinePositionInfo
		{
			set
			{
				statusBarPanelPos.Text = value;
			}
		}

		public bool FindBusy
		{
			get
			{
				return statusBarPanelFindBusy != null;
			}
			// Busy state is the presence of the animated panel: setting true inserts it at index
			// 1, just right of the status text panel, setting false disposes it, and repeating the
			// current value does nothing.
			set
			{
				if (value == true && statusBarPanelFindBusy == null)
				{
					statusBarPanelFindBusy = new AnimatedStatusBarPanel("search", 4);
					statusBar.Panels.Insert(1, statusBarPanelFindBusy);
				}
				else
					if (value == false && statusBarPanelFindBusy != null)
				{
					statusBarPanelFindBusy.Dispose();
					statusBarPanelFindBusy = null;
				}
			}
		}

		public bool CompileBusy
		{
			get
			{
				return statusBarPanelCompileBusy != null;
			}
			// Same scheme as FindBusy; when both are on, whichever was set last sits at index 1
			// with the other after it.
			set
			{
				if (value == true && statusBarPanelCompileBusy == null)
				{
					statusBarPanelCompileBusy = new AnimatedStatusBarPanel("compile", 4);
					statusBar.Panels.Insert(1, statusBarPanelCompileBusy);
				}
				else
					if (value == false && statusBarPanelCompileBusy != null)
				{
					statusBarPanelCompileBusy.Dispose();
					statusBarPanelCompileBusy = null;
				}
			}
		}

		public void CreateMainMenu(XmlDocument configFile)
		{
			// The configuration document is expected to contain a MainMenu element under
			// StudioConfiguration.
			XmlElement menu = (XmlElement)configFile.SelectSingleNode("/StudioConfiguration/MainMenu");
			AddMenus(mainMenu.MenuCommands, menu);
		}

		/// <summary>
		/// Walks child elements recursively: MenuFolder becomes a submenu filled from its own
		/// children, MenuCommand adds the items its registered command creates (an unknown id adds
		/// nothing), Separator adds a "-" item, and any other element is ignored. For example a
		/// MenuFolder named "&amp;File" holding one MenuCommand and a Separator yields a File
		/// submenu with that command's items followed by a separator line.
		/// </summary>
		public static void AddMenus(MenuCommandCollection parent, XmlElement element)
		{
			foreach (XmlElement child in element.SelectNodes("*"))
			{
				switch (child.Name)
				{
					case "MenuFolder":
						string menuName = child.GetAttribute("name");
						MenuCommand menu = new MenuCommand(menuName);
						parent.Add(menu);
						AddMenus(menu.MenuCommands, child);
						break;

					case "MenuCommand":
						string commandId = child.GetAttribute("command");
						ICommand cmd = CommandManager.GetInstance().Get(commandId);
						if (cmd != null)
						{
							MenuCommand[] cmdItems = cmd.CreateMenuItems();
							parent.AddRange(cmdItems);
						}
						break;

					case "Separator":
						MenuCommand sep = new MenuCommand("-");
						parent.Add(sep);
						break;
				}
			}
		}

		public void CreateToolBar(XmlDocument configFile)
		{
			XmlElement bar = (XmlElement)configFile.SelectSingleNode("/StudioConfiguration/MainToolBar");

			// Each Button keeps its command in the item's Tag so OnIdle can refresh it; separators
			// get a null Tag, which OnIdle skips.
			foreach (XmlElement child in bar.SelectNodes("*"))
			{
				switch (child.Name)
				{
					case "Button":
						string commandId = child.GetAttribute("command");
						ICommand cmd = CommandManager.GetInstance().Get(commandId);
						ToolBarItem item = cmd.CreateToolbarButton();
						item.Tag = cmd;
						toolBar.Items.Add(item);
						break;

					case "Separator":
						ToolBarItem separator = new ToolBarItem();
						separator.Style = ToolBarItemStyle.Separator;
						separator.Tag = null;
						toolBar.Items.Add(separator);
						break;
				}
			}
		}

		/// <summary>
		/// Registers a dockable pad whose Title is the command id, which is how SetPadTitle,
		/// HidePad, ShowPad and the view command find it again. The caption is the command label
		/// without ampersand mnemonics, e.g. "&amp;Output" becomes "Output". The pad is not shown
		/// here: pads flagged visible are shown by Run only when no saved layout loads.
		/// </summary>
		public void AddPad(string cmdId, Control control, DockingState defaultState, bool visible, string helpTopic, IEditor editor)
		{
			CommandManager cm = CommandManager.GetInstance();
			ICommand cmd = cm.Get(cmdId);

			// Create a content and place it relative to the inner control
			Content content = new Content(m_dockingManager);
			State state = ConvertDockingState(defaultState);
			content.DefaultRestore = new RestoreContentState(state, content);
			content.DockingRestore = new RestoreContentState(state, content);
			content.Title = cmdId;
			content.FullTitle = cmd.Label.Replace("&", "");
			content.Control = control;
			content.ImageList = cm.GetImageList();
			content.ImageIndex = cmd.ImageIndex;

			AddF1KeySupport(control, helpTopic);

			m_dockingManager.Contents.Add(content);

			// The view command brings the pad up and focuses it; see viewMenuItem_Click.
			cmd.Click += new Command.CommandHandler(viewMenuItem_Click);
			cmd.Update += new Command.CommandHandler(viewMenuItem_Update);

			if (visible)
			{
				m_visible.Add(content);
			}

			// A pad's editor is kept so GetEditor can find it by file name after the tab editors.
			if (editor != null)
			{
				m_padEditors.Add(editor);
			}
		}

		/// <summary>
		/// Appends a subtitle to the pad caption: label "Project &amp;Explorer" with title "Demo"
		/// gives "Project Explorer - Demo", while a null or empty title restores the plain label.
		/// Nothing happens if the command or pad is unknown.
		/// </summary>
		public void SetPadTitle(string cmdId, string title)
		{
			CommandManager cm = CommandManager.GetInstance();
			ICommand cmd = cm.Get(cmdId);
			Content content = m_dockingManager.Contents[cmdId];

			if (cmd != null && content != null)
			{
				string fullTitle = cmd.Label.Replace("&", "");
				if (title != null && title.Length > 0)
				{
					fullTitle += " - " + title;
				}
				content.FullTitle = fullTitle;

				// The window caption is rebuilt because GetProjectName reads the project name back
				// out of the Project Explorer pad's caption.
				UpdateCaption();
			}

		}

		public void HidePad(string cmdId)
		{
			Content content = m_dockingManager.Contents[cmdId];

			if (content != null)
			{
				m_dockingManager.HideContent(content);
			}

		}

		/// <summary>
		/// Shows the pad and raises it above pads sharing its place; unknown ids are ignored.
		/// </summary>
		public void ShowPad(string cmdId)
		{
			Content content = m_dockingManager.Contents[cmdId];

			if (content != null)
			{
				m_dockingManager.ShowContent(content);
				content.BringToFront();
			}
		}
		#endregion
		#region Methods

		private State ConvertDockingState(DockingState state)
		{
			switch (state)
			{
				case DockingState.DockBottom:
					return State.DockBottom;
				case DockingState.DockLeft:
					return State.DockLeft;
				case DockingState.DockRight:
					return State.DockRight;
				case DockingState.DockTop:
					return State.DockTop;
				case DockingState.Floating:
					return State.Floating;
				// Any value without its own case falls back to docking on the left.
				default:
					return State.DockLeft;
			}
		}

		/// <summary>
		/// Shows the pad when hidden, then brings it forward and moves focus into its control.
		/// </summary>
		private void viewMenuItem_Click(ICommand cmd)
		{
			Content content = m_dockingManager.Contents[cmd.Id];

			if (content != null)
			{
				if (!content.Visible)
				{
					m_dockingManager.ShowContent(content);
				}

				content.BringToFront();
				content.Control.Focus();
			}
		}

		private void viewMenuItem_Update(ICommand cmd)
		{
		}

		private string GetLayoutFile()
		{
			// Get a place to store the layout file
			string dataDirectory = Application.UserAppDataPath;
			// UserAppDataPath ends in a product-version folder, so taking its parent gives one
			// layout file that every version of the product shares.
			dataDirectory = Directory.GetParent(dataDirectory).FullName;
			return Path.Combine(dataDirectory, DockingStateFile);
		}

		#endregion
		#region Editor Methods

		/// <summary>
		/// Wraps the editor's control in a tab titled with its display name and selects it. The
		/// page is appended to m_contentViews; tabControl_SelectionChanged moves a page to the
		/// front whenever it becomes selected.
		/// </summary>
		public void AddEditor(IEditor editor, Control control)
		{
			TabPage page = new TabPage(editor.DisplayName, control);
			page.Tag = editor;
			m_contentViews.Add(page);          // editor read from WindowsMenu
			tabControl.TabPages.Add(page);     // editor shown on bottom of tabs
			tabControl.SelectedTab = page;     // editor is selected

			// The tab control starts hidden (see InitializeComponent), so the dark editor panel
			// shows while no document is open.
			tabControl.Visible = true;			// show the tab control

			// Pass the F1 help to the target control
			AddF1KeySupport(control, editor.HelpTopic);

			// update the WindowsMenu
			UpdateWindowsMenu();

			// Keeps the tab title, caption and Windows menu in step with later changes reported by
			// the editor.
			editor.OnChange += new EventHandler(DataChanged);
		}

		/// <summary>
		/// Editors without a tab are ignored. The Tag is cleared before the page is removed, and
		/// the tab control is hidden again once the last page is gone.
		/// </summary>
		public void RemoveEditor(IEditor editor)
		{
			TabPage page = GetTabPage(editor);
			if (page != null)
			{
				m_contentViews.Remove(page);
				page.Tag = null;
				tabControl.TabPages.Remove(page);

				if (tabControl.TabPages.Count == 0)
				{
					tabControl.Visible = false;		// hide the tab control
				}

				UpdateWindowsMenu();
			}
		}

		/// <summary>
		/// Builds a new list of the tab editors in tab order, so callers can close editors while
		/// walking it; pad editors are not included.
		/// </summary>
		public ArrayList GetEditors()
		{
			ArrayList documents = new ArrayList();

			foreach (TabPage page in tabControl.TabPages)
			{
				documents.Add(page.Tag);
			}

			return documents;
		}

		/// <summary>
		/// Tab editors are matched ignoring case, e.g. "C:\A.txt" matches "c:\a.txt", while pad
		/// editors must match exactly. Returns null when nothing matches.
		/// </summary>
		public IEditor GetEditor(string path)
		{
			#region loop through pages in tabControl
			foreach (TabPage page in tabControl.TabPages)
			{
				IEditor editor = page.Tag as IEditor;
				if (editor.FileName.ToUpper() == path.ToUpper())
				{
					return editor;
				}
			}
			#endregion

			#region loop through pad editors

			foreach (IEditor editor in m_padEditors)
			{
				if (editor.FileName == path)
				{
					return editor;
				}
			}
			#endregion
			return null;
		}

		/// <summary>
		/// Selects the editor found for the path and reports whether one was found.
		/// </summary>
		public bool Activate(string path)
		{
			IEditor editor = GetEditor(path);
			if (editor != null)
			{
				this.SelectedEditor = editor;
				return true;
			}
			return false;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Collects every dirty editor into one save prompt. Yes saves the editors left selected in
		/// the dialog, Cancel leaves everything open, and any other result closes all editors
		/// without saving.
		/// </summary>
		public void CloseAllDocuments()
		{
			AskSaveDialog dlg = new AskSaveDialog();
			foreach (IEditor editor in GetEditors())
			{
				if (editor.Dirty)
				{
					dlg.Add(editor);
				}
			}

			if (dlg.Count > 0)
			{
				DialogResult result = dlg.ShowDialog();
				if (result == DialogResult.Yes)
				{
					ICollection items = dlg.GetSelectedItems();
					foreach (IEditor editor in items)
					{
						editor.Save();
					}
				}
				else
					if (result == DialogResult.Cancel)
					{
						return;
					}
			}

			// GetEditors is called again to get a fresh list, so tabs removed by each Close do not
			// change the list being walked.
			foreach (IEditor editor in GetEditors())
			{
				editor.Close( true );
			}
		}
		#endregion
		#region Helpers
		private TabPage GetTabPage(IEditor editor)
		{
			foreach (TabPage page in tabControl.TabPages)
			{
				// Matches by reference on the page Tag; null when the editor has no tab.
				if ((IEditor)page.Tag == editor)
				{
					return page;
				}
			}
			return null;
		}

		private void CloseAllDocuments(ICommand cmd)
		{
			CloseAllDocuments();
		}

		private void CanCloseAllDocuments(ICommand cmd)
		{
			// Enabled only while at least one editor tab is open.
			cmd.Enabled = tabControl.TabPages.Count > 0;
		}

		private void ClickWindowsMenu(ICommand cmd)
		{
			// Windows menu entries carry the editor to activate in MakeActive; other command types
			// are ignored.
			if (cmd is WindowsCommand)
			{
				WindowsCommand windowsCmd = cmd as WindowsCommand;
				if (windowsCmd.MakeActive != null)
				{
					SelectedEditor = windowsCmd.MakeActive;
				}
			}
		}

		private void UpdateWindowsMenu(ICommand cmd)
		{
			if (cmd is WindowsCommand)
			{
				WindowsCommand windowsCmd = cmd as WindowsCommand;
				// The menu is handed the pages in most-recently-selected order.
				windowsCmd.UpdateWindowsMenu(m_contentViews);
			}

		}

		private void UpdateWindowsMenu()
		{
			// Does nothing until the WindowsCommand property has been set.
			if (m_windowsCommand != null)
			{
				ICommand cmdWindows = CommandManager.GetInstance().Get(m_windowsCommand);
				UpdateWindowsMenu(cmdWindows);
			}
		}
		/// <summary>
		/// Takes the text after the last " - " in the Project Explorer pad caption, e.g. "Project
		/// Explorer - Demo" gives "Demo"; returns an empty string when the pad is missing or has no
		/// subtitle.
		/// </summary>
		private string GetProjectName()
		{
			string retVal = "";

			Content projectExplorer = m_dockingManager.Contents["Project Explorer"];
			if (projectExplorer != null)
			{
				int dash = projectExplorer.FullTitle.LastIndexOf(" - ");
				if (dash > 0)
				{
					retVal = projectExplorer.FullTitle.Substring(dash + 3);
				}
			}

			return retVal;
		}
		/// <summary>
		/// Builds "project - product - editor", dropping the project part when no project name is
		/// found and the editor part when no tab is selected, e.g. "Demo - Studio - main.cs".
		/// </summary>
		private void UpdateCaption()
		{
			string caption = "";

			string projectName = GetProjectName();
			if (projectName.Length > 0)
			{
				caption += projectName;
				caption += " - ";
			}

			caption += Application.ProductName;

			if (SelectedEditor != null)
			{
				caption += " - ";
				caption += SelectedEditor.DisplayName;
			}

			Text = caption;
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Keyboard Support
		// IMessageFilter.PreFilterMessage
		public bool PreFilterMessage(ref Message msg)
		{
			// sniff the (key down) messages for CTRL key
			// this kicks off the circular tab style keyboard navigation
			if ( msg.Msg == 0x0100 )		// WM_KEYDOWN
			{
				// 17 is the Windows virtual-key code for Ctrl. Pressing Ctrl snapshots
				// m_contentViews so the cycling order stays fixed while Ctrl is held, even though
				// each selection moves its page to the front of the live list; index 0 is the most
				// recently selected page.
				if ( (int)msg.WParam == 17 ) 
				{
					// clone the list, the user may change the display
					m_sequenceList = (ArrayList)m_contentViews.Clone();
					m_sequenceIndex = 0;
				}
			}
			else
				// clear the list when CTRL key is released
				if ( msg.Msg == 0x0101 )		// WM_KEYUP
			{
				// Releasing Ctrl drops the snapshot, so the next Ctrl press starts from the order
				// current at that time.
				if ( (int)msg.WParam == 17 ) 
				{
					m_sequenceList = null;
					m_sequenceIndex = 0;
				}
			}

			// Returning false lets every message carry on to its target; the filter only observes.
			return false;
		}

		/// <summary>
		/// Ctrl+Tab or Ctrl+F6 steps forward through the snapshot and adding Shift steps back,
		/// wrapping at both ends. With pages [A, B, C] and A current, Ctrl+Tab gives B, then C,
		/// then A again; Ctrl+Shift+Tab from A gives C. With no snapshot or fewer than two pages
		/// the key goes to the base handling.
		/// </summary>
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			if ( msg.Msg == 0x0100 )		// WM_KEYDOWN
			{
				if ( (keyData & Keys.Control) != 0 )
				{
					if ( (keyData & Keys.KeyCode) == Keys.F6 || (keyData & Keys.KeyCode) == Keys.Tab )
					{
						if ( m_sequenceList != null )
						{
							int count = m_sequenceList.Count;
							if ( count > 1 )
							{
								if ( (keyData & Keys.Shift) != 0 )
								{
									m_sequenceIndex--;
									if ( m_sequenceIndex < 0 )
									{
										m_sequenceIndex = count - 1;
									}
								}
								else
								{
									m_sequenceIndex++;
									if ( m_sequenceIndex >= count )
									{
										m_sequenceIndex = 0;
									}
								}

								TabPage aPage = m_sequenceList[m_sequenceIndex] as TabPage;
								tabControl.SelectedTab = aPage;
								tabControl.Select();

								// The base implementation tries to handle Tab, Enter, etc which results
								//   on an intermittent lockup, so I do not let the message be processed.
								return true;        // eat this message
							}
						}
					}
				}
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// Looks first at the selected tab's control, then at each docked pad's control, returning
		/// the first that contains focus, or null.
		/// </summary>
		public Control GetFocusedControl()
		{
			if ( tabControl.SelectedTab != null )
			{
				TabPage aPage = tabControl.SelectedTab;
				Control docControl = aPage.Control;
				if ( docControl.ContainsFocus ) 
				{
					return docControl;
				}
			}

			// Not found through the tab controller, look in the DockingManager...
			foreach ( Content aContent in m_dockingManager.Contents )
			{
				Control dockedControl = aContent.Control;
				if ( dockedControl.ContainsFocus ) 
				{
					return dockedControl;
				}
			}
			return null;
		}
		#endregion

		#region Help Support
		/// <summary>
		/// F1 on the control opens the given topic in the help file that Run set as the namespace.
		/// </summary>
		public void AddF1KeySupport(Control aControl, string helpTopic)
		{
			helpProvider1.SetHelpNavigator(aControl,HelpNavigator.Topic);
			helpProvider1.SetHelpKeyword(aControl,helpTopic);
		}

		/// <summary>
		/// "Contents", "Search" and "Index" open the table of contents, the search tab and the
		/// index; any other string is taken as a topic. "Contents" also opens the controller's
		/// welcome page after the table of contents. A null parent falls back to this form.
		/// </summary>
		public void ShowHelp(Control p_parentControl, string helpTopic)
		{
			Control parent;

			if (p_parentControl != null)
			{
				parent = p_parentControl;
			}
			else
			{
				parent = this;
			}

			if (helpTopic.Equals("Contents"))
			{
				Help.ShowHelp(parent, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents,"");
				Help.ShowHelp(parent, helpProvider1.HelpNamespace, HelpNavigator.Topic, m_controller.HelpWelcomePage);
			}
			else if (helpTopic.Equals("Search"))
			{
				Help.ShowHelp(parent, helpProvider1.HelpNamespace, HelpNavigator.Find, "");
			}
			else if (helpTopic.Equals("Index"))
			{
				Help.ShowHelpIndex(parent, helpProvider1.HelpNamespace);
			}
			else
			{
				Help.ShowHelp(parent, helpProvider1.HelpNamespace, HelpNavigator.Topic, helpTopic);
			}

		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WorkBench));
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelLeft = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelPos = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelCaps = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelNum = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelScroll = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelInsert = new System.Windows.Forms.StatusBarPanel();
			this.panelEditorContainer = new System.Windows.Forms.Panel();
			this.tabControl = new Crownwood.Magic.Controls.TabControl();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu = new Crownwood.Magic.Menus.MenuControl();
			this.toolBar = new OwnToolbar();
			this.reBar = new UtilityLibrary.CommandBars.ReBar();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCaps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelScroll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelInsert)).BeginInit();
			this.panelEditorContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 599);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanelLeft,
																						  this.statusBarPanelPos,
																						  this.statusBarPanelCaps,
																						  this.statusBarPanelNum,
																						  this.statusBarPanelScroll,
																						  this.statusBarPanelInsert});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(880, 22);
			this.statusBar.TabIndex = 0;
			this.statusBar.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusBar_DrawItem);
			// 
			// statusBarPanelLeft
			// 
			this.statusBarPanelLeft.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelLeft.Text = "Ready";
			this.statusBarPanelLeft.Width = 630;
			// 
			// statusBarPanelCaps
			// 
			this.statusBarPanelCaps.Width = 35;
			// 
			// statusBarPanelNum
			// 
			this.statusBarPanelNum.Width = 32;
			// 
			// statusBarPanelScroll
			// 
			this.statusBarPanelScroll.Width = 35;
			// 
			// statusBarPanelInsert
			// 
			this.statusBarPanelInsert.Width = 32;
			// 
			// panelEditorContainer
			// 
			this.panelEditorContainer.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelEditorContainer.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.tabControl});
			this.panelEditorContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEditorContainer.Location = new System.Drawing.Point(0, 29);
			this.panelEditorContainer.Name = "panelEditorContainer";
			this.panelEditorContainer.Size = new System.Drawing.Size(880, 570);
			this.panelEditorContainer.TabIndex = 2;
			// 
			// tabControl
			// 
			this.tabControl.BoldSelectedPage = true;
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.IDEPixelArea = true;
			this.tabControl.IDEPixelBorder = true;
			this.tabControl.ImageList = this.imageList1;
			this.tabControl.Name = "tabControl";
			this.tabControl.PositionTop = true;
			this.tabControl.ShowArrows = true;
			this.tabControl.ShowClose = true;
			this.tabControl.ShrinkPagesToFit = false;
			this.tabControl.Size = new System.Drawing.Size(880, 570);
			this.tabControl.TabIndex = 0;
			this.tabControl.Visible = false;
			this.tabControl.Enter += new System.EventHandler(this.tabControl_Enter);
			this.tabControl.SelectionChanged += new System.EventHandler(this.tabControl_SelectionChanged);
			this.tabControl.ClosePressed += new System.EventHandler(this.tabControl_ClosePressed);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mainMenu
			// 
			this.mainMenu.AnimateStyle = Crownwood.Magic.Menus.Animation.System;
			this.mainMenu.AnimateTime = 100;
			this.mainMenu.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.mainMenu.Direction = Crownwood.Magic.Common.Direction.Horizontal;
			this.mainMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.mainMenu.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.mainMenu.HighlightTextColor = System.Drawing.SystemColors.MenuText;
			this.mainMenu.MdiContainer = this;
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(880, 25);
			this.mainMenu.Style = Crownwood.Magic.Common.VisualStyle.IDE;
			this.mainMenu.TabIndex = 3;
			this.mainMenu.TabStop = false;
			this.mainMenu.Text = "menuControl1";
			// 
			// toolBar
			// 
			this.toolBar.BarType = UtilityLibrary.CommandBars.BarType.ToolBar;
			this.toolBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolBar.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.toolBar.ImageList = null;
			this.toolBar.Location = new System.Drawing.Point(9, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(867, 4);
			this.toolBar.TabIndex = 3;
			this.toolBar.TabStop = false;
			// 
			// reBar
			// 
			this.reBar.Bands.Add(this.toolBar);
			this.reBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.reBar.Location = new System.Drawing.Point(0, 25);
			this.reBar.Name = "reBar";
			this.reBar.Size = new System.Drawing.Size(880, 4);
			this.reBar.TabIndex = 3;
			this.reBar.TabStop = false;
			// 
			// WorkBench
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(880, 621);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelEditorContainer,
																		  this.statusBar,
																		  this.reBar,
																		  this.mainMenu});
			this.Name = "WorkBench";
			this.Text = "Studio Framework WorkBench";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WorkBench_Closing);
			this.Closed += new System.EventHandler(this.WorkBench_Closed);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCaps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelScroll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelInsert)).EndInit();
			this.panelEditorContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Created during type initialization, so the constructor, with its Idle, ApplicationExit
		/// and message filter hooks, runs the first time the class is used, before Run.
		/// </summary>
		private static WorkBench s_workBench = new WorkBench();

		#region Data Members
		private DockingManager m_dockingManager;
		private string m_windowsCommand;
		private IController m_controller;						// Host application controller
		/// <summary>
		/// Position reached in m_sequenceList during the current Ctrl+Tab cycle.
		/// </summary>
		private int m_sequenceIndex;
		/// <summary>
		/// Holds the Ctrl+Tab snapshot only while Ctrl is down; null otherwise.
		/// </summary>
		private ArrayList m_sequenceList;
		#endregion

		#region Windows Form Designer generated Fields

		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Panel panelEditorContainer;
		private Crownwood.Magic.Controls.TabControl tabControl;
		private Crownwood.Magic.Menus.MenuControl mainMenu;
		private System.Windows.Forms.ImageList imageList1;

		// Required designer variable.
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.HelpProvider helpProvider1;

		private ReBar reBar;
		private OwnToolbar toolBar;
		private StatusBarPanel statusBarPanelLeft;
		private StatusBarPanel statusBarPanelPos;
		private StatusBarPanel statusBarPanelCaps;
		private StatusBarPanel statusBarPanelNum;
		private StatusBarPanel statusBarPanelScroll;
		private StatusBarPanel statusBarPanelInsert;
		private AnimatedStatusBarPanel statusBarPanelFindBusy;
		private AnimatedStatusBarPanel statusBarPanelCompileBusy;
		/// <summary>
		/// Pads shown by Run only when no saved layout could be loaded.
		/// </summary>
		private IList m_visible = new ArrayList();
		/// <summary>
		/// Editor tab pages, most recently selected first; kept apart from tabControl.TabPages,
		/// which stay in tab order.
		/// </summary>
		private ArrayList m_contentViews = new ArrayList();
		/// <summary>
		/// Editors hosted in pads, searched by GetEditor after the tab editors.
		/// </summary>
		private ArrayList m_padEditors = new ArrayList();

		#endregion

		/// <summary>
		/// The splash screen is closed before PreStartApp runs.
		/// </summary>
		private void WorkBench_Load(object sender, System.EventArgs e)
		{
			if (m_controller != null )
			{
				m_controller.CloseSplashScreen();
			}

			s_workBench.m_controller.PreStartApp();
		}

		/// <summary>
		/// Runs each time the message queue empties. The Insert panel shows "OVR" when KeyOn
		/// reports Insert and "INS" otherwise.
		/// </summary>
		private void OnIdle(object sender, EventArgs e)
		{
			// update the status bar
			if ( NativeMethods.KeyOn( Keys.CapsLock ) )
				statusBarPanelCaps.Text = "CAPS";
			else
				statusBarPanelCaps.Text = "";

			if ( NativeMethods.KeyOn( Keys.NumLock ) )
				statusBarPanelNum.Text = "NUM";
			else
				statusBarPanelNum.Text = "";

			if ( NativeMethods.KeyOn( Keys.Scroll ) )
				statusBarPanelScroll.Text = "SCRL";
			else
				statusBarPanelScroll.Text = "";

			if ( NativeMethods.KeyOn( Keys.Insert ) )
				statusBarPanelInsert.Text = "OVR";
			else
				statusBarPanelInsert.Text = "INS";

			// update the tool bar
			foreach ( ToolBarItem item in toolBar.Items )
			{
				// Separator items carry a null Tag and are skipped; every button's command gets
				// TriggerUpdate.
				ICommand cmd = (ICommand)item.Tag;
				if ( cmd != null )
				{
					cmd.TriggerUpdate();
				}
			}

			// Mono hands the focus back to this form after a dialog only through the window
			// manager, which not every one does; give it to the control that had it here.
			if ( ActiveControl != null && !ContainsFocus && !OtherFormHasFocus() )
			{
				ActiveControl.Focus();
			}
		}

		/// <summary>
		/// True when another visible form is modal or holds focus, in which case OnIdle leaves
		/// focus alone.
		/// </summary>
		private bool OtherFormHasFocus()
		{
			foreach ( Form form in Application.OpenForms )
			{
				if ( form != this && form.Visible && ( form.Modal || form.ContainsFocus ) )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The tab strip's close button closes the selected editor through its own Close.
		/// </summary>
		private void tabControl_ClosePressed(object sender, EventArgs e)
		{
			if (this.SelectedEditor != null)
			{
				this.SelectedEditor.Close();
			}
		}

		/// <summary>
		/// Moving the selected page to the front keeps m_contentViews in most-recently-selected
		/// order. The caption is rebuilt even when no tab is selected, e.g. after the last tab
		/// closes.
		/// </summary>
		private void tabControl_SelectionChanged(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab != null)
			{
				TabPage page = tabControl.SelectedTab;
				m_contentViews.Remove(page);
				m_contentViews.Insert(0, page);

				UpdateWindowsMenu();

				if (SelectionChanged != null)
				{
					SelectionChanged(this, EventArgs.Empty);
				}
			}

			UpdateCaption();
		}

		/// <summary>
		/// The controller can veto closing: when CanExit returns false the window stays open.
		/// </summary>
		private void WorkBench_Closing(object sender, CancelEventArgs e)
		{
			if (m_controller != null)
			{
				e.Cancel = !m_controller.CanExit();
			}
		}

		/// <summary>
		/// Also hooked to Application.ApplicationExit, so it can run twice, each time writing the
		/// same file. Errors while writing the layout are swallowed so closing goes on.
		/// </summary>
		private void WorkBench_Closed(object sender, System.EventArgs e)
		{
			try
			{
				string layoutFile = GetLayoutFile();
				m_dockingManager.SaveConfigToFile(layoutFile);
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Refreshes the sender's tab title from DisplayName and sets the caption to the product
		/// name and the selected editor's name, without the project part that UpdateCaption adds.
		/// </summary>
		public void DataChanged(object sender, System.EventArgs args)
		{
			// see if dirty flag changed, update caption if it did
			IEditor editor = (IEditor)sender;
			TabPage page = GetTabPage(editor);
			page.Title = editor.DisplayName;

			Text = Application.ProductName + " - " + SelectedEditor.DisplayName;

			UpdateWindowsMenu();
		}

		/// <summary>
		/// Writes an extra element into the docking layout, e.g. WorkBenchSize with State "Normal",
		/// Width "1024" and Height "768", read back by OnLoadConfig.
		/// </summary>
		private void OnSaveConfig(System.Xml.XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("WorkBenchSize");
			xmlOut.WriteAttributeString("State", this.WindowState.ToString());
			xmlOut.WriteAttributeString("Width", this.Width.ToString());
			xmlOut.WriteAttributeString("Height", this.Height.ToString());
			xmlOut.WriteEndElement();
		}

		/// <summary>
		/// Maximized restores the maximized state and Normal restores the saved size, e.g. 1024 by
		/// 768; any other saved state, such as Minimized, leaves the window as it is. Other
		/// elements are left to the docking manager.
		/// </summary>
		private void OnLoadConfig(System.Xml.XmlTextReader xmlIn)
		{
			if (xmlIn.Name == "WorkBenchSize")
			{
				// The saved sizes are already scaled to the font: scaling them again at load grows
				// the window each start wherever the font is not the designer's (as under Mono).
				AutoScale = false;
				string state = xmlIn.GetAttribute("State");
				if (state == FormWindowState.Maximized.ToString())
				{
					WindowState = FormWindowState.Maximized;
				}
				else
					if (state == FormWindowState.Normal.ToString())
				{
					string width = xmlIn.GetAttribute("Width");
					string height = xmlIn.GetAttribute("Height");
					Size = new Size(Int32.Parse(width), Int32.Parse(height));
				}

				// Moves the reader past the element once its attributes have been read.
				xmlIn.Read();   // Consume element
			}
		}

		/// <summary>
		/// Passes focus straight into the selected editor's control when the tab strip is entered.
		/// </summary>
		private void tabControl_Enter(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab.Control.Select();
		}

		/// <summary>
		/// Only the animated busy panels are drawn here, by the panel itself.
		/// </summary>
		private void statusBar_DrawItem(object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent)
		{
			if (sbdevent.Panel is AnimatedStatusBarPanel)
			{
				AnimatedStatusBarPanel panel = sbdevent.Panel as AnimatedStatusBarPanel;
				panel.DrawItem(sbdevent);
			}
		}
	}
}
