using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.Dialogs
{
	/// <summary>
	/// Lets the user pick a folder, on the system's folder browser dialog. Initialized is raised
	/// once the dialog exists and before the user sees it, so a handler can preselect a folder
	/// with SetSelection.
	/// </summary>
	public class FolderBrowser : Component
	{
		#region Events
		public event EventHandler Initialized;
		#endregion

		#region Properties

		/// <summary>
		/// NoNewFolderButton hides the button that creates a folder; the other flags have no
		/// visible effect here.
		/// </summary>
		public BrowseFlags BrowseFlags
		{
			get { return m_browseFlags; }
			set { m_browseFlags = value; }
		}

		public string Title
		{
			get { return m_title; }
			set { m_title = value; }
		}

		/// <summary>
		/// The folder chosen by the last ShowDialog that returned true.
		/// </summary>
		public string FolderPath
		{
			get { return m_folderPath; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// True when the user chose a folder, false when the dialog was cancelled.
		/// </summary>
		public bool ShowDialog()
		{
			using (m_dialog = new FolderBrowserDialog())
			{
				m_dialog.Description = m_title;
				m_dialog.ShowNewFolderButton = (m_browseFlags & BrowseFlags.NoNewFolderButton) == 0;
				if (Initialized != null)
				{
					Initialized(this, EventArgs.Empty);
				}
				bool chosen = m_dialog.ShowDialog() == DialogResult.OK;
				if (chosen)
				{
					m_folderPath = m_dialog.SelectedPath;
				}
				m_dialog = null;
				return chosen;
			}
		}

		/// <summary>
		/// Preselects a folder; only while the dialog is open, that is from Initialized.
		/// </summary>
		public void SetSelection(string path)
		{
			if (m_dialog != null)
			{
				m_dialog.SelectedPath = path;
			}
		}

		#endregion

		#region Class Data
		BrowseFlags m_browseFlags;
		string m_title = "";
		string m_folderPath;
		FolderBrowserDialog m_dialog;
		#endregion
	}
}
