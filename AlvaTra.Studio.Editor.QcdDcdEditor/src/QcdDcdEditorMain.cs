using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.SourceControl;
using AlvaTra.Editor.TextEditControl;

namespace AlvaTra.Studio.Editor.QcdDcdEditor
{
	/// <summary>
	/// Editor for one QCD/DCD file that holds a text view and a tree view, and forwards clipboard,
	/// undo and search calls to whichever view is selected.
	/// </summary>
	public class QcdDcdEditorMain : UserControl, IEditor, IClipboardHandler, IUndoOperation, ISearch, IPrintable
	{
		#region Constants
		private const int						TABSTOP = 4;
		#endregion

		#region Fields
		private ArrayList						m_views;
		private System.ComponentModel.Container components;
		private Crownwood.Magic.Controls.TabControl m_tabControl;

		private string							m_fileName;
		private IWorkBench						m_workbench;

		private bool							m_dirty;
		private bool							m_isNewFile;
		private bool							m_fileOnDiskModified;
		private FileSystemWatcher				m_dirWatcher = new FileSystemWatcher();
		private bool							m_busyLoadingFile;

		private string							m_fileContents;
		private string							m_loadedFileContents;

		// Validation
		private ArrayList						m_validationErrors;

		// Used to determine which view hat lost selection
		private IQcdDcdEditorView				m_previouslySelectedView;
		private bool							m_selectionChangeFailed;

		public event EventHandler				OnChange;
		#endregion

		#region Constructor
		public QcdDcdEditorMain(string fileName)
		{
			m_workbench = WorkBench.GetInstance();
			m_views = new ArrayList();

			InitializeComponent();

			try
			{
				m_views.Add(new ASCIIView.ASCIIViewer(fileName, this));
			}
			catch (Exception exc)
			{
				ErrorDialog.Show(exc.Message, "Re-install BOI Studio", MessageBoxIcon.Error, exc);
			}
			try
			{
				m_views.Add(new BOIDefinitionView.BOIDefinitionViewer(fileName, this));
			}
			catch (Exception exc)
			{
				ErrorDialog.Show(exc.Message, "Re-install BOI Studio", MessageBoxIcon.Error, exc);
			}

			// Tabs are built only when both views were created; if one view failed to construct,
			// the remaining one fills the control directly.
			if (m_views.Count > 1)
			{
				// Divide into two tabs
				foreach (IQcdDcdEditorView view in m_views)
				{
					Crownwood.Magic.Controls.TabPage	tab;

					tab = new Crownwood.Magic.Controls.TabPage(view.ItemForTabPage.Description,
											view.ViewControl,
											ItemManager.GetInstance().GetImageList(new Size(16,16)),
											view.ItemForTabPage.GetImageIndex("default"));
					tab.Tag = view;
					m_tabControl.TabPages.Add(tab);
				}
				Controls.Add(m_tabControl);
			}
			else
			{
				(m_views[0] as IQcdDcdEditorView).ViewControl.Dock = DockStyle.Fill;
				Controls.Add((m_views[0] as IQcdDcdEditorView).ViewControl);
			}

			// Set after the views exist, because the setter passes the name on to every view.
			FileName = fileName;

			// Setup de command handler for SaveAll
			ICommand cmd = CommandManager.GetInstance().Get("SaveAll");

			cmd.Click += new Command.CommandHandler(SaveAll);

			// There's only ever one property window, update it on each quote change for convenience;
			m_workbench.LinePositionInfo = this.SelectedView.LinePositionInfo;

			// Set appocorly help file
			m_workbench.AddF1KeySupport(this, @"htm\BOIStudio\QCDDCDEditor\QCDDCDEditor.html");

			// Setup watcher for changes of the file on disk
			m_dirWatcher.BeginInit();
			m_dirWatcher.SynchronizingObject = this;
			m_dirWatcher.Changed += new FileSystemEventHandler(DirWatcher_Changed);
			m_dirWatcher.EndInit();

			// A disk change seen while the editor lacks focus is only flagged; OnIdle prompts for
			// reload once focus returns.
			Application.Idle += new EventHandler(OnIdle);
		}
		#endregion

		#region Properties
		public string HelpTopic
		{
			get
			{
				return @"htm\BOIStudio\QcdDcdEditor.html";
			}
		}

		internal ICollection	Views
		{
			get
			{
				return m_views;
			}
		}

		public string	FileName
		{
			get
			{
				return m_fileName;
			}
			set
			{
				m_fileName = value;

				// Distribute the filename to all views
				foreach (IQcdDcdEditorView view in m_views)
				{
					view.FileName = m_fileName;
				}

				if (OnChange != null)
					OnChange(this, null);
			}
		}

		public string	DisplayName
		{
			get
			{
				string	displayName = Path.GetFileName(m_fileName);

				if (this.ReadOnly)
					displayName += " [Read Only]";

				// The dirty marker goes last
				if (this.Dirty)
					displayName += "*";
			
				return displayName;
			}
		}

		private IQcdDcdEditorView	SelectedView
		{
			get
			{
				// With a single view there is no tab control in the layout, so the tab selection
				// is not consulted.
				if (m_views.Count == 1)
					return m_views[0] as IQcdDcdEditorView;

				Crownwood.Magic.Controls.TabPage	tab = m_tabControl.SelectedTab;

				if (tab == null)
					return null;
				
				return tab.Tag as IQcdDcdEditorView;
			}
			set
			{
				if (m_views.Count > 1)
				{
					// Need to find the matching tab...
					foreach (Crownwood.Magic.Controls.TabPage tab in m_tabControl.TabPages)
					{
						if (tab.Tag == value)
						{
							// This will result in a selection-changed call back
							m_tabControl.SelectedTab = tab;

							// And force focus...tho this will be lost after the
							// selection changed callback in the tabcontrol has completed
							m_tabControl.Select();
							break;
						}
					}
				}
			}
		}

		public bool Dirty
		{
			get
			{
				return m_dirty;
			}
			set
			{
				// Changes raised while loading or while views refresh must not mark the file as
				// modified.
				if (m_busyLoadingFile)
					return;

				m_dirty = value;

				if (OnChange != null)
					OnChange(this, null);
			}
		}

		private bool ReadOnly
		{
			get
			{
				try
				{
					FileInfo fileInfo = new FileInfo(m_fileName);
					// A file with the Offline attribute is never reported as read-only.
					if (((FileAttributes.Offline).CompareTo(fileInfo.Attributes & FileAttributes.Offline)) == 0)
						return false;
					return ((FileAttributes.ReadOnly).CompareTo(fileInfo.Attributes & FileAttributes.ReadOnly)) == 0;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		internal string FileContents
		{
			get
			{
				return m_fileContents;
			}
			set
			{
				// Views are refreshed only when the text really changes, which avoids redundant
				// OnUpdate calls.
				if ((m_fileContents == null) || (!m_fileContents.Equals(value)))
				{
					m_fileContents = value;
					Notify();
				}
			}
		}

		private string LoadedFileContents
		{
			get
			{
				return m_loadedFileContents;
			}
			set
			{
				if ((m_loadedFileContents == null) || (!m_loadedFileContents.Equals(value)))
				{
					m_loadedFileContents = value;
				}
			}
		}
		#endregion

		#region IEditor implementation

		#region Life-cycle methods
		public override string ToString()
		{
			return DisplayName;
		}

		/// <summary>
		/// Called before an edit is allowed to proceed. For a clean file it asks source control,
		/// then checks whether the disk copy differs from what was last loaded. If it differs, the
		/// file is reloaded and the edit is refused. Any exception also refuses the edit.
		/// </summary>
		public bool CanChange()
		{
			bool	canChange = true;

			if (!m_busyLoadingFile && !Dirty)
			{
				try
				{
					// This is an assignment, not a comparison: canChange takes the result of the
					// source-control check.
					if (canChange = SCCAssistant.GetInstance().CanChange(FileName))
					{
						m_fileOnDiskModified = false;
						if (!CompareFile())
						{
							MessageBox.Show(
								"The file on disk has more recent changes. It will be reloaded and your last change will be undone.",
								Application.ProductName,
								MessageBoxButtons.OK, MessageBoxIcon.Information);
							ReOpen();
							return false;
						}
					}
				}
				catch (Exception)
				{
					canChange = false;
				}
			}
			return canChange;
		}

		/// <summary>
		/// This runs on the editor's thread; a prompt is shown at once only when the editor has
		/// focus.
		/// </summary>
		private void DirWatcher_Changed(object sender, FileSystemEventArgs e)
		{
			if (this.ContainsFocus)
				PromptForReload();
			else
				m_fileOnDiskModified = true;
		}

		private void PromptForReload()
		{
			m_fileOnDiskModified = false;
			DialogResult	result = MessageBox.Show("The file " + m_fileName + " has been changed, do you want to reload it?",
				"File Change Notification", 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			// Changes seen while the question was open are answered with it
			m_fileOnDiskModified = false;
			
			if (result == DialogResult.Yes)
			{
				try
				{
					LoadFile();
				}
				catch (Exception exc)
				{
					ErrorDialog.Show(
						"Failed to reload the file: " + exc.Message,
						"Maybe the source file is invalid",
						MessageBoxIcon.Error, exc);
				}
			}
		}

		public void New()
		{
			m_isNewFile = true;
			if (CanChange())
			{
				Dirty = true;
				SetDefaultFileContents();
			}

			m_workbench.AddEditor(this, this);
		}

		public void Open()
		{
			try
			{
				// The flag keeps Dirty from being set while loading. An exception in LoadFile
				// skips the reset below, and the flag stays true.
				m_busyLoadingFile = true;
				LoadFile();

				// Setup watcher for this file and the directory
				m_dirWatcher.Path = Path.GetDirectoryName(m_fileName);
				m_dirWatcher.Filter = Path.GetFileName(m_fileName);
				m_dirWatcher.EnableRaisingEvents = true;

				m_workbench.AddEditor(this, this);

				m_busyLoadingFile = false;
			}
			catch (Exception exc)
			{
				ErrorDialog.Show(exc.Message,
					"Maybe the source file is invalid",
					MessageBoxIcon.Error,
					exc);
			}
		}

		public void ReOpen()
		{
			try
			{
				// Refresh UI!!
				m_busyLoadingFile = true;
				LoadFile();
				Notify();
				m_busyLoadingFile = false;

				// Cleanup
				m_fileOnDiskModified = false;
				Dirty = false;
			}
			catch (Exception exc)
			{
				m_busyLoadingFile = false;
				ErrorDialog.Show(exc.Message,
					"Maybe the source file is invalid",
					MessageBoxIcon.Error,
					exc);
			}
		}

		public bool Save()
		{
			// Passing ReadOnly as saveAsEnabled makes a write-protected file go through the save
			// dialog.
			return DoSave(ReadOnly, true);
		}

		public void SaveAs()
		{
			DoSave(true, true);
		}

		public void Close()
		{
			// Delegate to close editor
			Close(false);
		}

		public void Close(bool force)
		{
			// Ask for saving changes if any
			if (m_dirty && (!force))
			{
				AskSaveDialog	dialog = new AskSaveDialog();

				dialog.Add(this);
				switch (dialog.ShowDialog())
				{
					case DialogResult.Cancel :
						return;
					case DialogResult.Yes :
						// Closing is abandoned when the save fails or is cancelled.
						if (!DoSave(false, true))
							return;
						break;
					case DialogResult.No :
						break;
				}
			}

			// Doesn't matters about close cancel (may be used for validating contents when closing)
			
			// Cleanup save all command
			ICommand cmd = CommandManager.GetInstance().Get("SaveAll");

			// A new delegate for the same instance method compares equal, so this removes the
			// handler added in the constructor.
			cmd.Click -= new Command.CommandHandler(SaveAll);

			// Cleanup IDLE if editor where not focused
			Application.Idle -= new EventHandler(OnIdle);
			
			// Cleanup stuff
			CleanupViews();

			// Unregister designer for this file
			m_workbench.RemoveEditor(this);
		}

		public Stream OpenRead()
		{
			// Must be updated because this function can be called w/o activation this editor
			byte[]	buffer = System.Text.Encoding.UTF8.GetBytes(this.SelectedView.GetFileContents());

			return new MemoryStream(buffer, false);
		}
		#endregion

		#region IClipboardHandler implementation
		public void Cut()
		{
			this.SelectedView.Cut();
		}

		public void Copy()
		{
			this.SelectedView.Copy();
		}

		public void Paste()
		{
			this.SelectedView.Paste();
		}

		public bool CanCopy()
		{
			return this.SelectedView.CanCopy();
		}

		public bool CanPaste()
		{
			return this.SelectedView.CanPaste();
		}

		public void Delete()
		{
			this.SelectedView.Delete();
		}

		public void SelectAll()
		{
			this.SelectedView.SelectAll();
		}
		#endregion

		#region IUndoOperation implementation
		public void Undo()
		{
			this.SelectedView.Undo();
		}

		public bool CanUndo()
		{
			return this.SelectedView.CanUndo();
		}

		public void Redo()
		{
			this.SelectedView.Redo();
		}

		public bool CanRedo()
		{
			return this.SelectedView.CanRedo();
		}
		#endregion

		#region ISearch implementation
		public string SelectedText
		{
			get
			{
				return this.SelectedView.SelectedText;
			}
		}

		public void Find()
		{
			this.SelectedView.Find();
		}

		public void Replace()
		{
			this.SelectedView.Replace();
		}

		public void ReplaceAll()
		{
			this.SelectedView.ReplaceAll();
		}

		public int CurrentLineNumber
		{
			get
			{
				return this.SelectedView.CurrentLineNumber;
			}
		}

		public int TotalNumberOfLines
		{
			get
			{
				return this.SelectedView.TotalNumberOfLines;
			}
		}

		public void GotoLine(int line)
		{
			this.SelectedView.GotoLine(line);
		}

		public void GotoLine(int line, int column)
		{
			this.SelectedView.GotoLine(line, column);
		}

		public bool CanSearch()
		{
			return this.SelectedView.CanSearch();
		}
		#endregion

		#region IPrintable implementation
		/// <summary>
		/// The selected view's document; null when that view cannot print (the tree view).
		/// </summary>
		public PrintDocument PrintDocument
		{
			get
			{
				IPrintable view = this.SelectedView as IPrintable;
				return view != null ? view.PrintDocument : null;
			}
		}
		#endregion
		#endregion

		#region Private methods

		#region Command handler impl
		private void SaveAll(ICommand cmd)
		{
			Save();
		}
		#endregion

		#region File compare/load/save utils
		private void LoadFile()
		{
			StreamReader		inputStream;

			inputStream = File.OpenText(m_fileName);
			// Both the editing copy and the copy on disk are set to the same text, so CompareFile
			// later detects outside changes.
			LoadedFileContents = FileContents = inputStream.ReadToEnd();
			inputStream.Close();

			Dirty = false;

			// Assume contents is valid (no error generation)
			ValidFileContents(FileContents);
		}

		private void SaveFile()
		{
			// Disable watcher since we are the cause of the change
			m_dirWatcher.EnableRaisingEvents = false;

			StreamWriter	outputStream;

			outputStream = File.CreateText(m_fileName);
			outputStream.Write(FileContents);
			outputStream.Close();

			LoadedFileContents = FileContents;

			// Re-enable notification
			m_dirWatcher.EnableRaisingEvents = true;
		}

		/// <summary>
		/// Returns true only when the disk text equals the text last loaded or saved. An unreadable
		/// file yields null, which counts as different unless nothing has been loaded yet.
		/// </summary>
		private bool CompareFile()
		{
			string			fileContents = null;

			try
			{
				// Open file on disk
				StreamReader	inputStream;

				inputStream = File.OpenText(m_fileName);
				fileContents = inputStream.ReadToEnd();
				inputStream.Close();
			}
			catch (Exception)
			{
			}

			// Compare with the contents loaded last
			return LoadedFileContents == fileContents;
		}
		#endregion

		private bool DoSave(bool saveAsEnabled, bool validate)
		{
			bool	saved = false;

			// If file not new, not dirty or we not allow saveas, return
			if (((m_fileName != null) && (m_dirty)) || (saveAsEnabled))
			{				
			}
			else
			{
				saved = true;
				return saved;
			}

			if (validate)
				if (!ValidFileContents(this.SelectedView.GetFileContents()))
					if (MessageBox.Show(
						"The file contents could not be validated.\n" +
						"Do you want to save the file anyway?",
						Application.ProductName,
						MessageBoxButtons.YesNo) != DialogResult.Yes)
					return saved;

			FileContents = this.SelectedView.GetFileContents();

			// Check for rename
			if ((m_isNewFile) || (saveAsEnabled))
			{
				SaveFileDialog dialog = new SaveFileDialog();

				// Hook into events
				dialog.FileOk += new System.ComponentModel.CancelEventHandler(dialog_FileOk);

				// Set default file filter
				dialog.Filter = "Query Content Description Files (*.qcd)|*.qcd|Document Content Description Files (*.dcd)|*.dcd|All Files (*.*)|*.*";

				// Set default filter index
				Utilities.SetDialogFilterIndex(dialog, Path.GetExtension(m_fileName));

				// Set file name
				dialog.FileName = m_fileName;

				// Show dialog
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// If new filename, close referring editor and
					// set new path to file watcher
					if (this.FileName != dialog.FileName)
					{
						IEditor	otherEditor = WorkBench.GetInstance().GetEditor(dialog.FileName);

						// Close the other editor without asking
						if (otherEditor != null)
							otherEditor.Close(true);
					}
					FileName = dialog.FileName;
					m_dirWatcher.Path = Path.GetDirectoryName(m_fileName);
					m_dirWatcher.Filter = Path.GetFileName(m_fileName);
				}
				else
				{
					return saved;
				}
			}

			// Try write to file
			try
			{
				// Save file to disk
				SaveFile();

				// Remove dirty marker and update display name
				m_isNewFile = false;
				Dirty = false;
				saved = true;

				// Using "ClearUndoStack" as a general "cleanup" function as well
				this.SelectedView.ClearUndoStack();

				CommandManager			mgr = CommandManager.GetInstance();
				RecentFilesCommand	cmd = (RecentFilesCommand)mgr.Get("RecentFiles");
				cmd.UpdateRecentFilesRegistry(m_fileName);
			}
			catch (Exception exc)
			{
				string errorText = null;

				// Are we within some range explaining our error?
				FileInfo			fileInfo = new FileInfo(m_fileName);
				if (((FileAttributes.ReadOnly).
					CompareTo(fileInfo.Attributes & FileAttributes.ReadOnly)) == 0)
					errorText = "The file cannot be saved because it is write-protected. " +
						"Do you want to save it using another filename?";
				else
					errorText = "The file cannot be saved. " +
						exc.Message +
						" Do you want to save it using another filename?";

				if (MessageBox.Show(
					this,
					errorText,
					Application.ProductName,
					MessageBoxButtons.OKCancel) == DialogResult.OK)
					saved = DoSave(true,false);
			}

			return saved;
		}

		#region Validation routines
		/// <summary>
		/// The schema is chosen by extension: "x.qcd" becomes "qcd.xsd" in the plugin directory. A
		/// file with no extension makes Substring(1) throw before the try block.
		/// </summary>
		private bool ValidFileContents(string fileContents)
		{
			bool	parseOK = false;
			XmlValidatingReader reader = null;
			string	schemaFile = PluginManager.GetInstance().GetPluginDirectory() 
				+ Path.DirectorySeparatorChar
				+ Path.GetExtension(m_fileName).Substring(1).ToLower()
				+ ".xsd";

			if (!File.Exists(schemaFile))
			{
				ErrorDialog.Show(
					"Failed to locate schema file " + schemaFile +
					". Unable to validate contents of " + m_fileName,
					"Check if the file extension is correct (should be .qcd or .dcd). " +
					"Otherwise re-install BOI Studio",
					MessageBoxIcon.Warning);
				return parseOK;
			}

			try
			{
				StringReader		stringReader;

				stringReader = new StringReader(fileContents);

				// Read document from string, this will also validate it against schema
				reader = new XmlValidatingReader(new XmlTextReader(stringReader));

				// Get schema
				// Add schema file to reader for validation
				reader.Schemas.Add("", schemaFile);

				// Specify validation
				reader.ValidationType = ValidationType.Schema;

				// Setup handler
				reader.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

				// Create array list which is used as a place holder for errors that may be reported
				m_validationErrors = new ArrayList();

				// Load document from reader
				XmlDocument parsedDocument = new XmlDocument();
				parsedDocument.Load(reader);

				// Ok, see if any errors
				if (m_validationErrors.Count > 0)
				{
					ReportErrors();
				}
				else
				{
					// Let all views handle validation
					foreach (IQcdDcdEditorView view in m_views)
					{
						// Views get the parsed document only when there are no schema errors.
						view.ValidateXmlDocument(parsedDocument);
					}

					parseOK = true;
				}

				// Verify no more errors
				m_validationErrors = null;
			}
			catch (Exception exc)
			{
				ErrorDialog.Show(
					"Could not validate file " + Path.GetFileName(FileName) + ".\r\n" + exc.Message,
					"QCD/DCD validation error",
					MessageBoxIcon.Warning, exc);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			return parseOK;
		}

		private void ValidationHandler(object sender, System.Xml.Schema.ValidationEventArgs args)
		{
			m_validationErrors.Add(args);
		}

		private void ReportErrors()
		{
			StringBuilder errorMessage = new StringBuilder();
			errorMessage.Append("Failed to parse " + m_fileName + 
				". Correct the errors in the QCD/DCD file.\n\nReason(s):\n\n");
			
			foreach (System.Xml.Schema.ValidationEventArgs arg in m_validationErrors)
			{
				errorMessage.Append(arg.Message);
				errorMessage.Append(Console.Out.NewLine);
			}

			MessageBox.Show( errorMessage.ToString(), 
				"QCD/DCD validation error", 
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		#endregion
		
		#region Misc
		private void SetDefaultFileContents()
		{
			XmlDocument			defaultDocument = new XmlDocument();

			// Create file contents based on extension
			if (Path.GetExtension(m_fileName).ToUpper() == ".QCD")
			{
				defaultDocument.AppendChild(defaultDocument.CreateElement("QCD"));
			}
			else
			{
				defaultDocument.AppendChild(defaultDocument.CreateElement("DCD"));
			}

			// Transform document tree to string (for editing)
			StringWriter			stringWriter;
		
			// Setup a long "memorystream"
			stringWriter = new StringWriter();
		
			// Attach a xml text writer for writing to memory
			XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);

			// Format properly
			xmlTextWriter.Formatting = Formatting.Indented;
		
			// Write document
			defaultDocument.WriteTo(xmlTextWriter);
		
			// Read document from memory
			StringBuilder	fileContents = stringWriter.GetStringBuilder();
		
			// And close document and streams
			xmlTextWriter.Close();
			xmlTextWriter = null;
		
			// Refresh UI!!
			FileContents = fileContents.ToString();
		}

		private void Notify()
		{
			// OnUpdate in the views may write back into the editor; the flag keeps that from
			// marking the file dirty.
			m_busyLoadingFile = true;
			
			foreach (IQcdDcdEditorView view in m_views)
			{
				view.OnUpdate();
			}

			m_busyLoadingFile = false;
		}

		private void CleanupViews()
		{
			m_views.RemoveRange(0, m_views.Count);
		}
		#endregion

		#region Vs.Net generated code and WndProc for tab key support
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.Msg == 256 /* WM_KEYDOWN */ && (keyData & Keys.Control) != 0)
			{
				if ((keyData & Keys.KeyCode) == Keys.Next)
				{
					// Ctrl+PageDown moves to the previous tab and wraps from the first tab to the
					// last; Ctrl+PageUp does the reverse.
					if (m_tabControl.SelectedIndex > 0)
						m_tabControl.SelectedIndex -= 1;
					else
						m_tabControl.SelectedIndex = m_tabControl.TabPages.Count - 1;
					m_tabControl.Select();
					return true;
				}
				else if ((keyData & Keys.KeyCode) == Keys.Prior)
				{
					if (m_tabControl.SelectedIndex < (m_tabControl.TabPages.Count - 1))
						m_tabControl.SelectedIndex += 1;
					else
						m_tabControl.SelectedIndex = 0;
					m_tabControl.Select();
					return true;
				}
			}

			// Clear up and do default handling
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			m_tabControl = new Crownwood.Magic.Controls.TabControl();
			m_tabControl.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiBox;
			m_tabControl.Dock = DockStyle.Fill;
			m_tabControl.IDEPixelArea = false;
			m_tabControl.IDEPixelBorder = true;
			m_tabControl.Name = "m_tabControl";
			m_tabControl.TabIndex = 0;
			m_tabControl.SelectionChanging += new EventHandler(tab_SelectionChanging);
			m_tabControl.SelectionChanged += new EventHandler(tab_SelectionChanged);
			this.Name = "QcdDcdEditorMain";
			this.Enter += new System.EventHandler(QcdDcdEditorMain_Enter);
			this.Leave += new System.EventHandler(QcdDcdEditorMain_Leave);
		}
		#endregion
		#region Event handlers
		private void tab_SelectionChanging(object sender, EventArgs e)
		{
			// When the current view's contents fail validation, the flag is set so that
			// SelectionChanged switches back to that view.
			if ((m_tabControl.SelectedTab != null) && (!m_selectionChangeFailed))
			{
				m_previouslySelectedView = this.SelectedView;
				if (!ValidFileContents(m_previouslySelectedView.GetFileContents()))
				{
					m_selectionChangeFailed = true;
				}
			}
		}

		private void tab_SelectionChanged(object sender, EventArgs e)
		{
			if ((m_tabControl.SelectedTab != null) && (SelectedView != m_previouslySelectedView))
			{
				// Switching back raises another SelectionChanged; that nested call finds the
				// selected view equal to the previous one and does nothing.
				if (m_selectionChangeFailed)
				{
					// Set view back to selection
					SelectedView = m_previouslySelectedView;

					// Reset validation blocking use of selection changed cb
					m_selectionChangeFailed = false;
				}
				else if (m_previouslySelectedView != null)
				{
					// Sync file contents
					FileContents = m_previouslySelectedView.GetFileContents();

					// Tell new view to show properties
					SelectedView.ShowProperties();
				}
				// Update properties window
				m_workbench.LinePositionInfo = SelectedView.LinePositionInfo;
			}
		}

		private void OnIdle(object sender, EventArgs e)
		{
			if (m_fileOnDiskModified && ContainsFocus)
				PromptForReload();
		}

		private void QcdDcdEditorMain_Enter(object sender, System.EventArgs e)
		{
			// Update properties window
			this.SelectedView.ShowProperties();
			
			// There's only ever one property window, update it on each quote change for convenience;
			m_workbench.LinePositionInfo = SelectedView.LinePositionInfo;
		}

		private void QcdDcdEditorMain_Leave(object sender, System.EventArgs e)
		{
			m_workbench.LinePositionInfo = "";
		}

		private void dialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Get dialog
			SaveFileDialog dialog = sender as SaveFileDialog;

			// Editor must force a correct extension
			if (dialog.FileName.IndexOf(".") == -1)
			{
				MessageBox.Show("Please enter a extension for the file", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				e.Cancel = true;
			}
		}
		#endregion
		#endregion
	}
}
