using System;
using System.IO;
using System.Windows.Forms;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.BoiStudio.Project
{
	/// <summary>
	/// A node of the Project Explorer tree: the project (its node holds the project folder), a
	/// folder or a file. The item gives the node's icons and context menu, the state picks the
	/// icon among the item's states.
	/// </summary>
	public class ProjectExplorerNode : TreeNode
	{
		private string			m_filePath;
		private IItem			m_item;
		private string			m_state = "default";
		private ProjectManager	m_manager;

		public ProjectExplorerNode(string filePath, string itemId, ProjectManager manager)
			: this(filePath, itemId, manager, "default")
		{
		}

		public ProjectExplorerNode(string filePath, string itemId, ProjectManager manager, string state)
			: base(Path.GetFileName(filePath))
		{
			m_filePath	= filePath;
			m_manager	= manager;
			m_item		= ItemManager.GetInstance().Get(itemId);
			State		= state;
		}

		/// <summary>
		/// Absolute path of the file or folder; the project node holds the project folder.
		/// </summary>
		public string FilePath
		{
			get
			{
				return m_filePath;
			}
			set
			{
				m_filePath = value;
			}
		}

		public IItem Item
		{
			get
			{
				return m_item;
			}
			set
			{
				// A new item (for example after a rename to another extension) brings its own icons.
				m_item = value;
				State = m_state;
			}
		}

		/// <summary>
		/// One of the item's state names, "default" for the plain icon.
		/// </summary>
		public string State
		{
			get
			{
				return m_state;
			}
			set
			{
				m_state = value;
				if (m_item != null)
				{
					ImageIndex			= m_item.GetImageIndex(value);
					SelectedImageIndex	= ImageIndex;
				}
			}
		}

		/// <summary>
		/// The object the Properties pad shows: the project's settings for the project node,
		/// nothing for folders and files.
		/// </summary>
		public object Properties
		{
			get
			{
				if (m_item is ProjectItem)
				{
					return m_manager;
				}
				return null;
			}
		}

		public string HelpTopic
		{
			get
			{
				return m_manager.HelpTopic;
			}
		}
	}
}
