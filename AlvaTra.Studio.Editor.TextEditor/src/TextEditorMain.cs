/*
 * Wraps a text view as a workbench editor: it holds the file name, dirty flag and a file watcher,
 * and passes loading, saving and search calls down to TextEditorView. A caller creates it with a
 * file name and then calls New or Open, which add it to the workbench; Open also points the
 * watcher at that one file. An outside change to the file either prompts at once when the view has
 * focus, or sets a pending flag that the application idle handler turns into a prompt later.
 * Saving turns the watcher off during its own write, and Close unhooks the idle handler, removes
 * the editor and disposes the view.
 */
using System;
using System.IO;
using System.Windows.Forms;

using AlvaTra.Studio.Framework;

namespace AlvaTra.Studio.Editor.TextEditor
{
	public class TextEditorMain: IEditor, ISearch
	{
		/// <summary>
		/// Raised with null event args whenever FileName is set or Dirty actually changes value.
		/// </summary>
		public event EventHandler OnChange;

		// member variables
		private TextEditorView m_view;
		private IWorkBench m_workbench;
		private string m_fileName;
		private bool m_dirty;
		/// <summary>
		/// True after New until the first successful write, so that first save asks for a name.
		/// </summary>
		private bool m_isNewFile;
		/// <summary>
		/// Set when the file changed on disk while the view had no focus; OnIdle turns it into a
		/// prompt once the view is focused.
		/// </summary>
		private bool m_fileOnDiskModified;
		/// <summary>
		/// Watches a single file through its Filter; it raises no events until Open or a save
		/// enables it.
		/// </summary>
		private FileSystemWatcher m_dirWatcher = new FileSystemWatcher();

		public TextEditorMain(string fileName)
		{
			m_fileName = fileName;
			
			// create editor view
			m_view = new TextEditorView(this);

			// get pointers
			m_workbench = WorkBench.GetInstance();
			
			// The watcher stays disabled here because its Path is only set in Open or SaveAs.
			m_dirWatcher.BeginInit();
			// Changes are raised on the view's thread, so a prompt at once is shown there too.
			m_dirWatcher.SynchronizingObject = m_view;
			m_dirWatcher.Changed += new FileSystemEventHandler(DirWatcher_Changed);
			m_dirWatcher.EndInit();

			// Application.Idle is a static event, so Close must remove this handler or the editor
			// stays referenced.
			Application.Idle += new EventHandler(OnIdle);
		}

		public string FileName 
		{ 
			get { return m_fileName; }
			// Raises OnChange on every set, even when the name is unchanged.
			set
			{ 
				m_fileName = value; 
				if (OnChange != null)
				{
					OnChange(this, null);
				}
			} 
		}

		public string DisplayName 
		{ 
			get
			{
				// For a dirty, read-only "notes.txt" this yields "notes.txt [Read Only]*".
				string nm = Path.GetFileName(m_fileName);
				if (ReadOnly) nm += " [Read Only]";
				if (m_dirty) nm += "*";
				return nm;
			}
		}

		#region Help, Search and ToString

		public string HelpTopic 
		{
			get
			{
				return @"htm\BOIStudio\TextEditorOptions.html";
			}
		}

		public override string ToString() 
		{ 
			return DisplayName; 
		}

		#endregion

		public bool Dirty
		{
			get { return m_dirty; }
			set
			{
				// Only a real change raises OnChange, so repeated edits while dirty do not notify
				// again.
				if (m_dirty != value)
				{
					m_dirty = value;
					if (OnChange != null)
					{
						OnChange(this, null);
					}
				}
			}
		}

		private bool ReadOnly
		{
			get
			{
				try
				{
					FileInfo fi = new FileInfo(m_fileName);
					// A file with the Offline attribute set is never reported as read-only;
					// otherwise the ReadOnly bit decides.
					if ((FileAttributes.Offline).CompareTo(
						fi.Attributes & FileAttributes.Offline) == 0)
					{
						return false;
					}
					return (FileAttributes.ReadOnly).CompareTo(
						fi.Attributes & FileAttributes.ReadOnly) == 0;
				}
				catch (Exception)
				{
					// ignore any exceptions
					return false;
				}
			}
		}

		private void DirWatcher_Changed(object sender, FileSystemEventArgs e)
		{
			// With the view focused the prompt runs now; the watcher's SynchronizingObject already
			// puts this call on the view's thread.
			if (m_view.ContainsFocus)
			{
				// immediately prompt user if editor is active
				PromptForReload();
			}
			else
			{
				// otherwise lazy evaluation when editor activated (Idle event)
				m_fileOnDiskModified = true;
			}
		}

		private void PromptForReload()
		{
			// Cleared before the prompt so one outside change is answered once, whatever the user
			// chooses, and again after it: changes seen while it was open are answered with it.
			m_fileOnDiskModified = false;

			DialogResult result = MessageBox.Show(
				"The file " + m_fileName + " has been changed, do you want to reload it?",
				"File Change Notification",
				MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
			// Cleared again because changes reported while the modal box was open are covered by
			// this answer.
			m_fileOnDiskModified = false;

			// On No the editor keeps its text and its dirty state.
			if (result == DialogResult.Yes)
			{
				try
				{
					// open the file
					StreamReader reader = File.OpenText(m_fileName);
					m_view.ReadFromStream(reader);
					reader.Close();

					// The reload replaces any unsaved edits, so the editor is clean afterwards.
					Dirty = false;
				}
				catch (Exception ex)
				{
					Framework.Dialogs.ErrorDialog.Show(
						"Failed to reload the file: " + ex.Message, 
						"Maybe the source file is invalid",
                        MessageBoxIcon.Error, ex);
					return;
				}
			}
		}

		/// <summary>
		/// Turns a pending outside change into a prompt once the view is focused again.
		/// </summary>
		private void OnIdle(object sender, EventArgs e)
		{
			if (m_fileOnDiskModified && m_view.ContainsFocus)
			{
				PromptForReload();
			}
		}

		public void New()
		{
			// No watcher is set up here; it starts only when a save picks a path.
			m_isNewFile = true;
			m_workbench.AddEditor(this, m_view);
		}

		/// <summary>
		/// On failure the error is shown and the editor is neither watched nor added to the
		/// workbench.
		/// </summary>
		public void Open()
		{
			try
			{
				// open the file
				StreamReader reader = File.OpenText(m_fileName);
				m_view.ReadFromStream(reader);
				reader.Close();
			    
			    // setup directory watcher
				m_dirWatcher.Path = Path.GetDirectoryName(m_fileName);
				m_dirWatcher.Filter = Path.GetFileName(m_fileName);
				m_dirWatcher.EnableRaisingEvents = true;

				// add it to the workbench
                m_workbench.AddEditor(this, m_view);

			}
            catch (Exception ex)
            {
				Framework.Dialogs.ErrorDialog.Show(
					"Failed to load the file: " + ex.Message, 
					"Maybe the source file is invalid",
                    MessageBoxIcon.Error, ex);
            }
		}

		/// <summary>
		/// Reloads the text without touching the workbench, the watcher or the dirty flag, and
		/// clears any pending reload prompt.
		/// </summary>
		public void ReOpen()
		{
			try
			{
				// open the file
				StreamReader reader = File.OpenText(m_fileName);
				m_view.ReadFromStream(reader);
				reader.Close();

				m_fileOnDiskModified = false;
			}
            catch (Exception ex)
            {
				Framework.Dialogs.ErrorDialog.Show(
					"Failed to load the file: " + ex.Message,
					"Maybe the source file is invalid",
                    MessageBoxIcon.Error, ex);
            }
		}

		public bool Save()
		{
			// Passing ReadOnly means a read-only file always goes through the save-as dialog, even
			// when clean.
			return DoSave(ReadOnly);
		}

		public void SaveAs()
		{
			DoSave(true);
		}

		/// <summary>
		/// Returns true when there was nothing to do or the write succeeded, and false when the
		/// dialog was cancelled or the write failed.
		/// </summary>
		private bool DoSave(bool saveAsEnabled)
		{
			// need to save?
			if ((m_fileName != null && m_dirty) || saveAsEnabled)
			{
				// reuse old file name if not modified
				if (m_isNewFile || saveAsEnabled)
				{
					// get file name from user
					SaveFileDialog dlg = new SaveFileDialog();

					dlg.FileName = System.IO.Path.GetFileNameWithoutExtension(m_fileName);
					dlg.Filter = "Query Content Description Files (*.qcd)|*.qcd" +
								 "|Document Content Description Files (*.dcd)|*.dcd" +
								 "|Text Files (*.txt)|*.txt" + 
								 "|All Files (*.*)|*.*";

					Utilities.SetDialogFilterIndex(dlg, Path.GetExtension(m_fileName));

					if (dlg.ShowDialog() == DialogResult.OK)
					{
                        // Another open editor on the chosen file is force-closed, which drops its
                        // unsaved edits without asking.
                        IEditor editor = WorkBench.GetInstance().GetEditor(dlg.FileName);
                        if (editor != null && editor != this)
                        {
                            editor.Close(true);
                        }	

						// switch to new file name
						FileName = dlg.FileName;
						// The watcher follows the new name; it is re-enabled after the write
						// below.
						m_dirWatcher.Path = Path.GetDirectoryName(m_fileName);
						m_dirWatcher.Filter = Path.GetFileName(m_fileName);
					}
					else
					{
						return false;
					}
				}
					
				// write file
                try
                {
					// Disabled during the write so this editor's own save does not trigger a
					// reload prompt.
					m_dirWatcher.EnableRaisingEvents = false;
					StreamWriter writer = new StreamWriter(m_fileName, false);
					m_view.WriteToStream(writer);
					writer.Close();

					m_isNewFile = false;
					Dirty = false;

					m_dirWatcher.EnableRaisingEvents = true;

					Framework.Commands.CommandManager cmdManager =
						Framework.Commands.CommandManager.GetInstance();
					Framework.Commands.RecentFilesCommand cmd =
						(Framework.Commands.RecentFilesCommand)cmdManager.Get("RecentFiles");
					// Assumes the command registered as "RecentFiles" is a RecentFilesCommand; the
					// cast throws otherwise.
					cmd.UpdateRecentFilesRegistry(m_fileName);
				}
				catch (Exception ex)
				{
					Framework.Dialogs.ErrorDialog.Show(
						"Failed to save the file: " + ex.Message, 
						"Remove read-only attribute",
                        MessageBoxIcon.Error, ex);
                    return false;
				}
			}

            return true;
		}

		public void Close()
		{
			Close(false);
		}

		/// <summary>
		/// force skips the save prompt and discards unsaved edits.
		/// </summary>
		public void Close(Boolean force)
		{
			// first check if we need to save
			if (m_dirty && !force)
			{
				// ask user to confirm saving it
				Framework.Dialogs.AskSaveDialog dlg = new Framework.Dialogs.AskSaveDialog();
				dlg.Add(this);
				switch (dlg.ShowDialog())
				{
					case DialogResult.Yes:
						// A cancelled save dialog or a failed write makes Save return false, and
						// the editor then stays open.
						if (!Save())
							return;
						break;
					case DialogResult.Cancel:
						return;
					case DialogResult.No:
						break;
				}
				
				// reset dirty flag because we don't want to be called again
				Dirty = false;
			}

			// remove from global idle
			Application.Idle -= new EventHandler(OnIdle);

			m_workbench.RemoveEditor(this);

			// The view stops saving on SaveAll.
			m_view.Dispose();
		}

		public Stream OpenRead()
		{
			return m_view.OpenRead();
		}

		#region Operations support

		public string SelectedText
		{
			get { return m_view.SelectedText; }
		}

		public void Find()
		{
			m_view.Find();
		}

		public void Replace()
		{
			m_view.Replace();
		}

		public void ReplaceAll()
		{
			m_view.ReplaceAll();
		}

		public int CurrentLineNumber 
		{ 
			get { return m_view.CurrentLineNumber; }
		}
		public int TotalNumberOfLines 
		{ 
			get { return m_view.TotalNumberOfLines; }
		}
		public void GotoLine(int line)
		{ 
			m_view.GotoLine(line); 
		}
		public void GotoLine(int line, int column)
		{ 
			m_view.GotoLine(line, column);
		}

		public bool CanSearch()
		{
			return m_view.CanSearch();
		}
		
		#endregion
	}
}
