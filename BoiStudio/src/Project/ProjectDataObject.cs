using System;
using System.Windows.Forms;
using System.Collections;

namespace AlvaTra.Studio.BoiStudio.Project
{
	// A DataObject passed on drag and drop operations
	[Serializable]
	public class ProjectDataObject
	{
		/// <summary>
		/// The format name is the full type name, so every instance shares one clipboard format.
		/// </summary>
		private static DataFormats.Format format = DataFormats.GetFormat(typeof(ProjectDataObject).FullName);
		private string m_action;
		private string[] m_filepaths;

		// No-args constructor
		public ProjectDataObject()
		{
			m_action = String.Empty;
			// An empty array rather than null, so callers can read Files.Length without a null
			// check.
			m_filepaths = new string[0];
		}

		public ProjectDataObject(string action , string filepath)
		{
			m_action = action;
			m_filepaths = new string[]{filepath};
		}
		
		public ProjectDataObject(string action , ArrayList filepaths)
		{			
			m_action = action;
			m_filepaths = new string[ filepaths.Count ];
			// The list must hold only strings; any other element makes CopyTo throw.
			filepaths.CopyTo(m_filepaths);
		}

		public ProjectDataObject(string action , string[] filepaths)
		{			
			m_action = action;
			// The caller's array is kept, not copied, so later changes to it show through Files.
			m_filepaths = filepaths;
		}

		// static property to obtain the Clipboard format of the object
		public static DataFormats.Format Format
		{
			get{ return format;}
		}

		// the action the DataObject represents
		public string Action
		{
			get{ return m_action;}
		}

		// the list of full file paths of the transferred file(s)
		public string[] Files
		{
			get
			{
				return m_filepaths;
			}
		}

	}
}
