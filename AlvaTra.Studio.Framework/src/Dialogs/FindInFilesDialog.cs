/*
 * Implements a single shared Find in Files dialog that gathers search options, saves them as
 * history and runs the search on a low-priority background thread, sending each hit to a docked
 * results pad. Initialize attaches the dialog to the FindInFiles command. Each click either stops
 * a running search or reloads the saved history, shows the dialog modally, saves the choices and
 * starts FindThread. FindThread splits the Look in text on ';' and walks each entry through
 * SearchDirectory, IsValidFile and SearchFile. All loops check the shared m_stop flag, and
 * m_findThread stays non-null while a search runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using AlvaTra.Studio.Framework.Commands;


namespace AlvaTra.Studio.Framework.Dialogs
{
	public class FindInFilesDialog : System.Windows.Forms.Form
	{
		#region dialog components
		private System.Windows.Forms.Label labelFindWhat;
		private System.Windows.Forms.ComboBox comboBoxFindWhat;
		private System.Windows.Forms.CheckBox checkBoxMatchCase;
		private System.Windows.Forms.CheckBox checkBoxMatchWholeWord;
		private System.Windows.Forms.Button buttonFind;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label labelLookIn;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.CheckBox checkBoxSubfolders;
		private System.Windows.Forms.Label labelFileTypes;
		private System.Windows.Forms.ComboBox comboBoxFileTypes;
		private System.Windows.Forms.ComboBox comboBoxLookIn;
		private System.ComponentModel.Container components = null;
		#endregion


		/// <summary>
		/// These two strings are matched exactly against each Look in entry; any other entry is
		/// treated as a directory path.
		/// </summary>
		private static string CURRENT_PROJECT = "Current Project";
		private static string ALL_OPEN_DOCUMENTS = "All Open Documents";		
		/// <summary>
		/// Created on the first GetInstance call and then reused, so the dialog's state and
		/// persister last between searches.
		/// </summary>
		private static FindInFilesDialog theFindInFilesDialog = null;
		private FolderBrowser folderBrowser = new FolderBrowser();

		FindResultsView m_resultsView = new FindResultsView();
		DataPersister m_dataPersister = new DataPersister("SearchInfo");

		/// <summary>
		/// UpdateDependencies runs here so that Find and the subfolder box start in the right
		/// enabled state for the designer defaults.
		/// </summary>
		private FindInFilesDialog()
		{
			InitializeComponent();
			folderBrowser.BrowseFlags = BrowseFlags.NewDialogStyle;
			folderBrowser.Initialized += new EventHandler(folderBrowser_Initialized);
			folderBrowser.Title = "Select Folder";

			this.Owner = WorkBench.GetInstance();
			UpdateDependencies();

			WorkBench.GetInstance().AddF1KeySupport(this, this.HelpTopic);
		}

		public static FindInFilesDialog GetInstance()
		{
			if(theFindInFilesDialog == null)
			{
				theFindInFilesDialog = new FindInFilesDialog();
			}

			return theFindInFilesDialog;
		}
		
		public string HelpTopic
		{
			get{return "htm\\SOLLAVEXStudio\\FindInFiles.html";}
		}
		
		/// <summary>
		/// Folder searched for the CURRENT_PROJECT entry; while it is null that entry searches
		/// nothing.
		/// </summary>
		string m_projectFolder = null;

		public string ProjectFolder
		{
			get{return m_projectFolder;}
			set{m_projectFolder = value;}
		}

		string[] m_initialFileTypes = null;

		/// <summary>
		/// Must run before the command does anything. The given file types are used only when no
		/// FileTypes history has been saved. If no FindInFiles command is registered, no handlers
		/// are attached, but the results pad is still added.
		/// </summary>
		public void Initialize(string[] p_initialFileTypes)
		{
			m_initialFileTypes = p_initialFileTypes;
			CommandManager cmdMgr = CommandManager.GetInstance();
			ICommand findInFilesCommand = cmdMgr.Get("FindInFiles");
			if(findInFilesCommand != null)
			{
				findInFilesCommand.Click += new Command.CommandHandler(FindInFiles);
				findInFilesCommand.Update += new Command.CommandHandler(UpdateFindInFiles);
			}

			WorkBench.GetInstance().AddPad("Find Results", m_resultsView, DockingState.DockBottom, true, "htm\\SOLLAVEXStudio\\FindInFiles.html", null);
		}

		/// <summary>
		/// Find is enabled only for non-empty search text. Subfolders are disabled only when Look
		/// in is exactly ALL_OPEN_DOCUMENTS, because open documents are plain files.
		/// </summary>
		void UpdateDependencies()
		{
			this.buttonFind.Enabled = this.comboBoxFindWhat.Text.Length > 0;
			this.checkBoxSubfolders.Enabled = this.comboBoxLookIn.Text != FindInFilesDialog.ALL_OPEN_DOCUMENTS;
		}

		/// <summary>
		/// Non-null while a search runs; FindInFiles and UpdateFindInFiles read it to choose
		/// between stop and start.
		/// </summary>
		Thread m_findThread = null;
		bool m_stop = false;
		int m_totalFound = 0;
		int m_matchingFiles = 0;
		int m_totalFilesSearched = 0;

		/// <summary>
		/// Entries are not trimmed. For example, "C:\\src;Current Project" gives two entries
		/// searched in order, but "C:\\src; Current Project" makes the second entry " Current
		/// Project", which is treated as a directory path.
		/// </summary>
		void FindThread()
		{
			m_totalFound = 0;
			m_matchingFiles = 0;
			m_totalFilesSearched = 0;

			m_stop = false;
			WorkBench.GetInstance().FindBusy = true;
			m_resultsView.DisplayStart(this.comboBoxFindWhat.Text);

			string[] lookInEntries = this.comboBoxLookIn.Text.Split(';');
			foreach(string lookInEntry in lookInEntries)
			{
				if(lookInEntry == CURRENT_PROJECT)
				{
					if(m_projectFolder != null)
					{
						SearchDirectory(m_projectFolder);
					}
				}
				else if(lookInEntry == ALL_OPEN_DOCUMENTS)
				{
					IWorkBench workBench = WorkBench.GetInstance();
					ArrayList openEditors = workBench.GetEditors();
					foreach(IEditor editor in openEditors)
					{
						SearchFile(editor.FileName);
						if(m_stop == true)
						{
							break;
						}
					}
				}
				else
				{
					SearchDirectory(lookInEntry);
				}
				// Stops the outer loop once a stop request has ended the inner search.
				if(m_stop == true)
				{
					break;
				}
			}

			// The summary is shown even after a stop, followed by the stopped notice, so partial
			// counts stay visible.
			m_resultsView.DisplayFinished(m_totalFound, m_matchingFiles, m_totalFilesSearched);

			if(m_stop == true)
			{
				m_resultsView.DisplayStopped();
			}
			WorkBench.GetInstance().FindBusy = false;
			// Cleared last so the command label goes back to starting a search only after the
			// results are complete.
			m_findThread = null;
		}

		/// <summary>
		/// Searches depth-first: the files of a directory first, then each subdirectory when
		/// Subfolders is checked. Any exception, such as a missing folder or denied access,
		/// silently drops the rest of that directory and its subtree.
		/// </summary>
		void SearchDirectory(string directory)
		{
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(directory);
				FileInfo[] fileInfos = directoryInfo.GetFiles();
				foreach(FileInfo fileInfo in fileInfos)
				{
					if(IsValidFile(fileInfo))
					{
						SearchFile(fileInfo.FullName);
					}
					if(m_stop == true)
					{
						break;
					}
				}
				if(this.checkBoxSubfolders.Checked == true)
				{
					DirectoryInfo[] directoryInfos = directoryInfo.GetDirectories();
					foreach(DirectoryInfo subDirectoryInfo in directoryInfos)
					{
						SearchDirectory(subDirectoryInfo.FullName);
						if(m_stop == true)
						{
							break;
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// The check is case-insensitive, by whole extension. With "*.qcd;*.dcd", the list becomes
		/// "*.QCD;*.DCD;" and a.dcd gives "*.DCD;", which is found. An empty list or "*.*" accepts
		/// every file except .EXE and .DLL.
		/// </summary>
		private bool IsValidFile(FileInfo fileInfo)
		{
			string extension = fileInfo.Extension.ToUpper();
			if(extension == ".EXE" || extension == ".DLL")
			{
				return false;
			}
			string fileTypes = this.comboBoxFileTypes.Text.ToUpper();
			if(fileTypes != "" && fileTypes != "*.*")
			{
				extension = "*" + extension + ";";
				if(!fileTypes.EndsWith(";"))
				{
					fileTypes += ";";
				}
				if(fileTypes.IndexOf(extension) < 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A hit counts as a whole word when the characters just before and after it are not
		/// letters, digits or '_'; line edges count as boundaries. For example, "foo" in "a_foo" at
		/// start 2 fails because of the '_'.
		/// </summary>
		private bool MatchWholeWord(string line, int start, int length)
		{
			if(start > 0)
			{
				if(Char.IsLetterOrDigit(line, start - 1) || line[start - 1] == '_')
				{
					return false;
				}
			}
			int end = start + length;
			if(end < line.Length)
			{
				if(Char.IsLetterOrDigit(line, end) || line[end] == '_')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A NUL character marks the file as binary; SearchFile stops reading at that line but
		/// keeps any earlier hits.
		/// </summary>
		private bool IsBinary(string line)
		{
			return line.IndexOf('\0') >= 0;
		}

		/// <summary>
		/// An open editor with unsaved changes is read from its current content rather than from
		/// disk. To ignore case, both the pattern and the line are upper-cased, but the original
		/// line is what gets displayed. Line numbers start at 1. On an exception the file is
		/// skipped and not counted as searched.
		/// </summary>
		void SearchFile(string fileName)
		{
			string findWhat = this.comboBoxFindWhat.Text;
			if(!this.checkBoxMatchCase.Checked)
			{
				findWhat = findWhat.ToUpper();
			}

			try
			{
				StreamReader sr;
				IEditor editor = WorkBench.GetInstance().GetEditor(fileName);
				if(editor != null && editor.Dirty == true)
				{
					sr = new StreamReader(editor.OpenRead());
				}
				else
				{
					sr = new StreamReader(fileName);
				}
				string line = sr.ReadLine();
				int lineNo = 1;
				bool matchingFile = false;
				while(line != null && !m_stop)
				{
					if(IsBinary(line) == true)
					{
						break;
					}
					else
					{
						string originalLine = line;
						if(!this.checkBoxMatchCase.Checked)
						{
							line = line.ToUpper();
						}
						int pos = 0;
						while(pos >= 0 && !m_stop)
						{
							int start = line.IndexOf(findWhat, pos);
							if(start >= pos)
							{
								if(!this.checkBoxMatchWholeWord.Checked || MatchWholeWord(line, start, findWhat.Length) == true)
								{
									m_resultsView.DisplayResult(fileName, lineNo, start, originalLine);
									m_totalFound++;
									matchingFile = true;
								}
								// Advancing by one allows overlapping hits: "aa" in "aaa" is
								// reported at columns 0 and 1.
								pos = start + 1;
							}
							else
							{
								pos = -1;
							}
						}
					}
					line = sr.ReadLine();
					lineNo++;
				}
				sr.Close();
				if(matchingFile == true)
				{
					m_matchingFiles++;
				}
				// Binary files that stopped early still count as searched.
				m_totalFilesSearched++;
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelFindWhat = new System.Windows.Forms.Label();
			this.comboBoxFindWhat = new System.Windows.Forms.ComboBox();
			this.checkBoxMatchCase = new System.Windows.Forms.CheckBox();
			this.checkBoxMatchWholeWord = new System.Windows.Forms.CheckBox();
			this.buttonFind = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.labelLookIn = new System.Windows.Forms.Label();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.checkBoxSubfolders = new System.Windows.Forms.CheckBox();
			this.labelFileTypes = new System.Windows.Forms.Label();
			this.comboBoxFileTypes = new System.Windows.Forms.ComboBox();
			this.comboBoxLookIn = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelFindWhat
			// 
			this.labelFindWhat.Location = new System.Drawing.Point(8, 16);
			this.labelFindWhat.Name = "labelFindWhat";
			this.labelFindWhat.Size = new System.Drawing.Size(100, 16);
			this.labelFindWhat.TabIndex = 0;
			this.labelFindWhat.Text = "Fi&nd what:";
			// 
			// comboBoxFindWhat
			// 
			this.comboBoxFindWhat.Location = new System.Drawing.Point(112, 14);
			this.comboBoxFindWhat.Name = "comboBoxFindWhat";
			this.comboBoxFindWhat.Size = new System.Drawing.Size(200, 21);
			this.comboBoxFindWhat.TabIndex = 1;
			this.comboBoxFindWhat.TextChanged += new System.EventHandler(this.comboBoxFindWhat_TextChanged);
			// 
			// checkBoxMatchCase
			// 
			this.checkBoxMatchCase.Checked = true;
			this.checkBoxMatchCase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMatchCase.Location = new System.Drawing.Point(8, 40);
			this.checkBoxMatchCase.Name = "checkBoxMatchCase";
			this.checkBoxMatchCase.Size = new System.Drawing.Size(128, 24);
			this.checkBoxMatchCase.TabIndex = 2;
			this.checkBoxMatchCase.Text = "Match &case";
			// 
			// checkBoxMatchWholeWord
			// 
			this.checkBoxMatchWholeWord.Location = new System.Drawing.Point(8, 64);
			this.checkBoxMatchWholeWord.Name = "checkBoxMatchWholeWord";
			this.checkBoxMatchWholeWord.Size = new System.Drawing.Size(128, 24);
			this.checkBoxMatchWholeWord.TabIndex = 3;
			this.checkBoxMatchWholeWord.Text = "Match &whole word";
			// 
			// buttonFind
			// 
			this.buttonFind.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonFind.Location = new System.Drawing.Point(360, 8);
			this.buttonFind.Name = "buttonFind";
			this.buttonFind.TabIndex = 10;
			this.buttonFind.Text = "&Find";
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(360, 40);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 11;
			this.buttonClose.Text = "Close";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(360, 72);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.TabIndex = 12;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// labelLookIn
			// 
			this.labelLookIn.Location = new System.Drawing.Point(8, 106);
			this.labelLookIn.Name = "labelLookIn";
			this.labelLookIn.TabIndex = 4;
			this.labelLookIn.Text = "&Look in:";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonBrowse.Location = new System.Drawing.Point(320, 104);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(24, 21);
			this.buttonBrowse.TabIndex = 6;
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// checkBoxSubfolders
			// 
			this.checkBoxSubfolders.Location = new System.Drawing.Point(112, 128);
			this.checkBoxSubfolders.Name = "checkBoxSubfolders";
			this.checkBoxSubfolders.Size = new System.Drawing.Size(144, 24);
			this.checkBoxSubfolders.TabIndex = 7;
			this.checkBoxSubfolders.Text = "Look in su&bfolders";
			// 
			// labelFileTypes
			// 
			this.labelFileTypes.Location = new System.Drawing.Point(8, 160);
			this.labelFileTypes.Name = "labelFileTypes";
			this.labelFileTypes.TabIndex = 8;
			this.labelFileTypes.Text = "File &types:";
			// 
			// comboBoxFileTypes
			// 
			this.comboBoxFileTypes.Location = new System.Drawing.Point(112, 160);
			this.comboBoxFileTypes.Name = "comboBoxFileTypes";
			this.comboBoxFileTypes.Size = new System.Drawing.Size(200, 21);
			this.comboBoxFileTypes.TabIndex = 9;
			this.comboBoxFileTypes.Text = "*.qcd;*.dcd";
			// 
			// comboBoxLookIn
			// 
			this.comboBoxLookIn.Location = new System.Drawing.Point(112, 104);
			this.comboBoxLookIn.Name = "comboBoxLookIn";
			this.comboBoxLookIn.Size = new System.Drawing.Size(200, 21);
			this.comboBoxLookIn.TabIndex = 5;
			this.comboBoxLookIn.Text = "Current Project";
			this.comboBoxLookIn.SelectedIndexChanged += new System.EventHandler(this.comboBoxLookIn_SelectedIndexChanged);
			// 
			// FindInFilesDialog
			// 
			this.AcceptButton = this.buttonFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(440, 191);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																 this.comboBoxLookIn,
																																 this.comboBoxFileTypes,
																																 this.labelFileTypes,
																																 this.checkBoxSubfolders,
																																 this.buttonBrowse,
																																 this.labelLookIn,
																																 this.buttonHelp,
																																 this.buttonClose,
																																 this.buttonFind,
																																 this.checkBoxMatchWholeWord,
																																 this.checkBoxMatchCase,
																																 this.comboBoxFindWhat,
																																 this.labelFindWhat});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindInFilesDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find in Files";
			this.ResumeLayout(false);

		}
		#endregion

		#region Find in Files
		/// <summary>
		/// The command acts as a toggle: while a search runs, a click only sets m_stop and the
		/// worker thread finishes on its own.
		/// </summary>
		private void FindInFiles(ICommand cmd)
		{
			if(m_findThread != null)
			{
				m_stop = true;
			}
			else
			{
				// Find what:
				this.comboBoxFindWhat.Items.Clear();
				// History is reloaded each time the dialog opens, and the most recent search
				// string is selected.
				object searchStrings = m_dataPersister.GetValue("SearchStrings");
				if(searchStrings != null)
				{
					this.comboBoxFindWhat.Items.AddRange((string[])searchStrings);
					this.comboBoxFindWhat.SelectedIndex = 0;
				}

				// Look in:
				this.comboBoxLookIn.Items.Clear();
				object searchFolders = m_dataPersister.GetValue("SearchFolders");
				if(searchFolders != null)
				{
					this.comboBoxLookIn.Items.AddRange((string[])searchFolders);
				}
				// The two special entries are appended when missing, so index 0 is the newest
				// saved folder, or Current Project when there is no history.
				if(!this.comboBoxLookIn.Items.Contains(CURRENT_PROJECT))
				{
					this.comboBoxLookIn.Items.Add(CURRENT_PROJECT);
				}
				if(!this.comboBoxLookIn.Items.Contains(ALL_OPEN_DOCUMENTS))
				{
					this.comboBoxLookIn.Items.Add(ALL_OPEN_DOCUMENTS);
				}
				this.comboBoxLookIn.SelectedIndex = 0;

				// File types:
				this.comboBoxFileTypes.Items.Clear();
				// The file type list comes from saved history first, then the types passed to
				// Initialize, and finally "*.*".
				object fileTypes = m_dataPersister.GetValue("FileTypes");
				if(fileTypes != null)
				{
					this.comboBoxFileTypes.Items.AddRange((string[])fileTypes);
				}
				else
				{
					if(m_initialFileTypes != null)
					{
						comboBoxFileTypes.Items.AddRange(m_initialFileTypes);
					}
					else
					{
						this.comboBoxFileTypes.Items.Add("*.*");
					}
				}
				this.comboBoxFileTypes.SelectedIndex = 0;

				// Search Subfolders:
				object subFolders = m_dataPersister.GetValue("SubFolders");
				if(subFolders != null)
				{
					string strSubFolders = (string)subFolders;
					this.checkBoxSubfolders.Checked = strSubFolders.Equals("True");
				}

				// Match Case:
				object matchCase = m_dataPersister.GetValue("MatchCase");
				if(matchCase != null)
				{
					string strMatchCase = (string)matchCase;
					this.checkBoxMatchCase.Checked = strMatchCase.Equals("True");
				}

				// Match Whole Word:
				object matchWholeWord = m_dataPersister.GetValue("MatchWholeWord");
				if(matchWholeWord != null)
				{
					string strMatchWholeWord = (string)matchWholeWord;
					this.checkBoxMatchWholeWord.Checked = strMatchWholeWord.Equals("True");
				}

				// Text selected in a focused searchable control replaces the history selection as
				// the search text.
				Control focusedControl = WorkBench.GetInstance().GetFocusedControl();
				if(focusedControl is ISearch)
				{
					string selectedText = ((ISearch)focusedControl).SelectedText;
					if(selectedText.Length > 0)
					{
						this.comboBoxFindWhat.Text = selectedText;
					}
				}

				// With StartPosition set to CenterParent, this centers the dialog over whichever
				// form is active.
				this.Owner = Form.ActiveForm;
				if(this.ShowDialog() == DialogResult.OK)
				{
					WorkBench.GetInstance().ShowPad("Find Results");

					// The lists are updated before they are copied out, so the next opening
					// restores them in this order.
					FindAndReplaceDialog.UpdateComboList(this.comboBoxFindWhat);
					FindAndReplaceDialog.UpdateComboList(this.comboBoxLookIn);
					FindAndReplaceDialog.UpdateComboList(this.comboBoxFileTypes);

					string[] items;

					items = new string[this.comboBoxFindWhat.Items.Count];
					this.comboBoxFindWhat.Items.CopyTo(items, 0);
					m_dataPersister.SetValue("SearchStrings", items);

					items = new string[this.comboBoxLookIn.Items.Count];
					this.comboBoxLookIn.Items.CopyTo(items, 0);
					m_dataPersister.SetValue("SearchFolders", items);

					items = new string[this.comboBoxFileTypes.Items.Count];
					this.comboBoxFileTypes.Items.CopyTo(items, 0);
					m_dataPersister.SetValue("FileTypes", items);

					m_dataPersister.SetValue("SubFolders", this.checkBoxSubfolders.Checked);
					m_dataPersister.SetValue("MatchCase", this.checkBoxMatchCase.Checked);
					m_dataPersister.SetValue("MatchWholeWord", this.checkBoxMatchWholeWord.Checked);

					// As a background thread the search does not keep the process alive, and
					// lowest priority keeps the UI responsive.
					m_findThread = new Thread(new ThreadStart(FindThread));
					m_findThread.Name = "Find in Files";
					m_findThread.IsBackground = true;
					m_findThread.Priority = ThreadPriority.Lowest;
					m_findThread.Start();
				}
			}
		}

		/// <summary>
		/// The label switches to a stop action while m_findThread is set.
		/// </summary>
		private void UpdateFindInFiles(ICommand cmd)
		{
			if(m_findThread != null)
			{
				cmd.Label = "Stop F&ind in Files";
			}
			else
			{
				cmd.Label = "F&ind in Files";
			}
		}
		#endregion

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			WorkBench.GetInstance().ShowHelp(this, this.HelpTopic);
		}

		private void comboBoxFindWhat_TextChanged(object sender, System.EventArgs e)
		{
			UpdateDependencies();
		}

		private void comboBoxLookIn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateDependencies();
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			if(folderBrowser.ShowDialog() == true)
			{
				comboBoxLookIn.Text = folderBrowser.FolderPath;
			}
		}

		/// <summary>
		/// The browser opens on the current Look in folder only when the text is a path rather than
		/// one of the two special entries.
		/// </summary>
		private void folderBrowser_Initialized(object sender, System.EventArgs e)
		{
			if(comboBoxLookIn.Text != FindInFilesDialog.CURRENT_PROJECT && comboBoxLookIn.Text != FindInFilesDialog.ALL_OPEN_DOCUMENTS)
			{
				folderBrowser.SetSelection(comboBoxLookIn.Text);
			}
		}
	}
}
