/*
 * Shows an open project as a tree in which each node carries a file-system path and a State
 * string, and whose Tag is non-null when the item counts as part of the project. RefreshData
 * rebuilds the tree in two passes: a scan of the project folder on disk, then a merge of the
 * elements returned by ProjectManager, which adds nodes for items that are missing on disk. The
 * constructor wires named framework commands to click and update handlers here. Those handlers,
 * together with the clipboard, drag-and-drop and label-editing handlers, read the tree's
 * selection, change files through FileManager and change the project XML through m_manager, and
 * keep open WorkBench editors pointed at the right paths. Source-control status from the shared
 * SCCAssistant is stored in the node State strings, and the checkout, check-in and related
 * commands read it back from there. Within each parent, AddTreeNode keeps children in sorted
 * order: folders first, then names compared without regard to case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Properties;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.SourceControl;
using System.Xml;

namespace AlvaTra.Studio.BoiStudio.Project
{
	/// <summary>
	/// When a node's label is being edited, the IClipboardHandler members forward to the tree's
	/// edit box. Otherwise they act on the selected nodes, skipping the project root.
	/// </summary>
	public class ProjectView : UserControl, IProjectView, IClipboardHandler
	{
		/// <summary>
		/// Win32 clipboard messages that SendMessageToEditControl sends to the label edit box, so
		/// that cut, copy, paste and delete work on the text while a node is being renamed.
		/// </summary>
		const uint WM_CUT = 0x0300;
		const uint WM_COPY = 0x0301;
		const uint WM_PASTE = 0x0302;
		const uint WM_CLEAR = 0x0303;

		/// <summary>
		/// TVM_GETEDITCONTROL asks the tree for the handle of its label edit box.
		/// TVM_ENDEDITLABELNOW is posted after a successful rename to end the edit.
		/// </summary>
		const uint TVM_GETEDITCONTROL = 0x1107;
		const uint TVM_ENDEDITLABELNOW = 0x1116;

		/// <summary>
		/// EM_GETSEL and EM_SETSEL are used only to widen an empty caret selection to one character
		/// before WM_CLEAR is sent.
		/// </summary>
		const uint EM_GETSEL = 0xB0;
		const uint EM_SETSEL = 0xB1;

		/// <summary>
		/// Posting queues the message and returns at once. AfterLabelEdit relies on this so that
		/// its message is handled only after the event has returned.
		/// </summary>
		[DllImport("user32.dll")]
		static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// SendMessage waits for the handler and returns its result. That result is how
		/// TVM_GETEDITCONTROL hands back the edit box handle and how EM_GETSEL returns the
		/// selection.
		/// </summary>
		[DllImport("user32.dll")]
		static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// A single shared SCCAssistant. The constructor subscribes to its OnStatusChange, and
		/// every source-control query and command in this class goes through it.
		/// </summary>
		private SCCAssistant m_sccAssistant = SCCAssistant.GetInstance();

		/// <summary>
		/// The designer container. It owns m_dragTimer and is disposed in Dispose.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// MultiSelectTreeView keeps several selected nodes in SelNodes (a Hashtable whose values
		/// are the nodes) alongside the single focus node SelNode.
		/// </summary>
		private Framework.MultiSelectTreeView m_treeView;
		/// <summary>
		/// Holds the project XML, the project paths and the license and open-project flags that
		/// every handler consults.
		/// </summary>
		private ProjectManager m_manager;
		/// <summary>
		/// When true, the directory scan also adds files and folders that have no project element,
		/// shown in the Excluded states. It is read only while the tree is being rebuilt.
		/// </summary>
		private bool m_showAllFiles;
		/// <summary>
		/// Restarted each time a drop target is marked. Its tick clears the mark once no drag from
		/// this tree is running.
		/// </summary>
		private Timer m_dragTimer;
		/// <summary>
		/// True only while DoDragDrop, started in treeView_ItemDrag, is running. It stops the timer
		/// tick from clearing the drop mark in the middle of that drag.
		/// </summary>
		private bool m_dragActive;
		/// <summary>
		/// The node currently painted as the drop target, kept so MarkDestination can restore its
		/// normal colours later.
		/// </summary>
		private TreeNode m_dragDestinationNode;

		/// <summary>
		/// Builds the tree, takes a 23 by 16 image list from ItemManager for node icons, and
		/// attaches the click and update handlers of every command this view serves.
		/// </summary>
		public ProjectView(ProjectManager manager)
		{
			m_manager = manager;

			InitializeComponent();
			// The image list is set after InitializeComponent, because that call creates
			// m_treeView.
			m_treeView.ImageList = ItemManager.GetInstance().GetImageList(new Size(23, 16));

			// The result of each Get below is dereferenced without a null check, so every command
			// name used here must already be registered when the view is built.
			CommandManager commandManager =	CommandManager.GetInstance();

			// Project Actions
			ICommand cmd = commandManager.Get("NewFolder");
			cmd.Click += new Command.CommandHandler(NewFolder);
			// NewFolder, AddNewItem, AddExistingItem and Import share one enabling rule: a valid
			// license, an open project and exactly one selected node.
			cmd.Update += new Command.CommandHandler(CanUpdateProjectWithSingleItemSelected);

			cmd = commandManager.Get("AddNewItem");
			cmd.Click += new Command.CommandHandler(AddNewItem);
			cmd.Update += new Command.CommandHandler(CanUpdateProjectWithSingleItemSelected);

			cmd = commandManager.Get("AddExistingItem");
			cmd.Click += new Command.CommandHandler(AddExistingItem);
			cmd.Update += new Command.CommandHandler(CanUpdateProjectWithSingleItemSelected);

            cmd = commandManager.Get("Import");
            cmd.Click += new Command.CommandHandler(Import);
			cmd.Update += new Command.CommandHandler(CanImport);
			// Action
            cmd = commandManager.Get("Open");
            // Open has no Update handler attached here. It is reached by this command, by a double
            // click and by the Enter key.
            cmd.Click += new Command.CommandHandler(Open);

            // Local Edit
			cmd = commandManager.Get("Rename");
			cmd.Click += new Command.CommandHandler(Rename);
			// CanRename checks focus and a single selection. CanChange is checked only when Rename
			// runs.
			cmd.Update += new Command.CommandHandler(CanRename);

			// Misc
			cmd = commandManager.Get("ShowAllFiles");
			// The toggle only flips m_showAllFiles and calls m_manager.UpdateViews. The flag
			// matters when AddDirectoryNodes next runs during RefreshData.
			cmd.Click +=  new Command.CommandHandler(ToggleShowAllFiles);
			cmd.Update += new Command.CommandHandler(UpdateShowAllFiles);

			cmd = commandManager.Get("IncludeExclude");
			// A single command serves both directions. UpdateIncludeExclude rewrites its Label,
			// and IncludeOrExclude reads that Label to decide whether to include or exclude.
			cmd.Click += new Command.CommandHandler(IncludeOrExclude);
			cmd.Update += new Command.CommandHandler(UpdateIncludeExclude);

			// Source control buttons.
			cmd = commandManager.Get("SCCAddProjectToSourceControl");
			// Each source-control click handler collects file paths from the selection and calls
			// SCCAssistant. Each update handler enables its command only when some selected node
			// is in a matching State.
			cmd.Click +=  new Command.CommandHandler(AddProjectToSourceControl);
			cmd.Update += new Command.CommandHandler(CanAddProjectToSourceControl);

			cmd = commandManager.Get("SCCCheckout");
			cmd.Click +=  new Command.CommandHandler(Checkout);
			cmd.Update += new Command.CommandHandler(CanCheckout);

			cmd = commandManager.Get("SCCUndoCheckout");
			cmd.Click +=  new Command.CommandHandler(UndoCheckout);
			cmd.Update += new Command.CommandHandler(CanUndoCheckout);

			cmd = commandManager.Get("SCCCheckin");
			cmd.Click +=  new Command.CommandHandler(Checkin);
			cmd.Update += new Command.CommandHandler(CanCheckin);

			cmd = commandManager.Get("SCCCompareVersions");
			cmd.Click +=  new Command.CommandHandler(CompareVersions);
			cmd.Update += new Command.CommandHandler(CanCompareVersions);

			cmd = commandManager.Get("SCCGetLatestVersion");
			cmd.Click +=  new Command.CommandHandler(GetLatestVersion);
			cmd.Update += new Command.CommandHandler(CanGetLatestVersion);

			cmd = commandManager.Get("SCCHistory");
			cmd.Click +=  new Command.CommandHandler(ShowHistory);
			cmd.Update += new Command.CommandHandler(CanShowHistory);

			cmd = commandManager.Get("SCCProperties");
			cmd.Click +=  new Command.CommandHandler(ShowSccProperties);
			cmd.Update += new Command.CommandHandler(CanShowSccProperties);

			// Status changes reported by the provider rewrite node States and refresh any editors
			// open on those files.
			m_sccAssistant.OnStatusChange += new SCCAssistant.StatusChangedHandler(SourceControlStatusChanged);
		}

		/// <summary>
		/// Disposes the designer container, and with it m_dragTimer, only when disposing is true.
		/// The base class is disposed in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Setting this value does not rebuild the tree. The new value takes effect the next time
		/// RefreshData scans the disk.
		/// </summary>
		public bool ShowAllFiles
		{
			get
			{
				return m_showAllFiles;
			}
			set
			{
				m_showAllFiles = value;
			}
		}

		/// <summary>
		/// Forwards to the project manager's help topic. The per-node topic is used only by the
		/// HelpRequested handler.
		/// </summary>
		public string HelpTopic
		{
			get
			{
				return m_manager.HelpTopic;
			}
		}

		/// <summary>
		/// Rebuilds the whole tree from scratch. First the project folder on disk is scanned, so
		/// existing items get nodes with their project element or a null Tag. Then each project
		/// element is merged in by AddToTree, which reuses those nodes or creates NonExistent ones.
		/// A null document leaves the tree empty and clears the property grid.
		/// </summary>
		public void RefreshData(XmlDocument projectData)
		{
			// Only the current cursor is changed. It is reset at the end, so an exception in
			// between would leave the wait cursor showing.
			Cursor.Current = Cursors.WaitCursor;
			// Every old node goes, including any selection on it. Nodes are not updated in place.
			m_treeView.RemoveAllNodes();
			if (projectData != null)
			{
				// Add project node.
				XmlElement root = projectData.DocumentElement;

				// The root node starts as "default". It takes a source-control state only when a
				// provider is available and an SCC project is open, and it then uses the status of
				// the project file rather than the folder.
				string projectState = "default";

				if ( m_sccAssistant.IsProviderAvailable && m_sccAssistant.IsSCCProjectOpen )
				{
					SCCAssistant.SCCFileStatus sccStatus = m_sccAssistant.GetFileStatus( m_manager.FileName );
					projectState = ConvertSourceControlState( sccStatus );
				}

				// The root's FilePath is the project folder, but its Text is replaced by the
				// project name. For that reason GetNodeFromFileName matches the root by path and
				// matches only the children by Text.
				TreeNode node = new ProjectExplorerNode(m_manager.ProjectFolder, m_manager.ProjectItemId, m_manager, projectState);
				node.Text = m_manager.ProjectName;
				node.Tag = root;
				m_treeView.Nodes.Add(node);
				// False means each node's Tag comes from m_manager.Get, so a non-null Tag reflects
				// real membership in the project.
				AddDirectoryNodes(node, m_manager.ProjectFolder, false);
				// Elements whose paths already have nodes from the disk scan only fill in a
				// missing Tag. Elements with no node on disk get nodes added in a NonExistent
				// state.
				XmlNodeList list = m_manager.GetElements();
				foreach (XmlElement element in list)
				{
					AddToTree(node, element);
				}
				// For folder nodes that expand, BeforeExpand switches their State to the matching
				// expanded variant.
				m_treeView.ExpandAll();
				// Selecting the root leaves the property grid showing the project, provided the
				// view has focus when AfterSelect fires.
				m_treeView.SelNode = node;
				node.EnsureVisible();
			}
			else
			{
				PropertiesManager.ShowProperties(null);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Moves the selection to the node for a file, such as when another part of the program
		/// makes that file current. A path with no node in the tree is ignored.
		/// </summary>
		public void SelectFile(string absoluteFileName)
		{
			// Select node in tree.
			ProjectExplorerNode node = GetNodeFromFileName(absoluteFileName);
			if ( node != null )
			{
				// A multi-selection is left alone, and so is a node that is already selected, so
				// following a file never discards a group the user has built.
				if (m_treeView.SelNodes.Count <= 1 && !ReferenceEquals( node, m_treeView.SelNode ) )
				{
					if (m_treeView.SelNode != null)
					{
						m_treeView.SelNode = null;
					}
					TreeNode treeNode = node;
					m_treeView.SelNode = treeNode;
				}
			}
		}

		/// <summary>
		/// Finds a node by absolute path without regard to case, walking down from the root one
		/// path component at a time. For example, with a project folder of C:\P, the path
		/// C:\P\Defs\a.qcd is upper-cased first. If MakeRelative then yields DEFS\A.QCD, the walk
		/// matches DEFS under the root and A.QCD under DEFS. Any missing component makes the result
		/// null.
		/// </summary>
		private ProjectExplorerNode GetNodeFromFileName(string path)
		{
			// The path is upper-cased before MakeRelative, so the components are already upper
			// case and only the child Text needs upper-casing when compared.
			path = path.ToUpper();
			// The tree must hold the root node here. On an empty tree, Nodes[0] throws.
			TreeNode node = m_treeView.Nodes[0];
			// The project folder and the project file both map to the root node, whose Text is the
			// project name rather than a path component.
			if (path == m_manager.ProjectFolder.ToUpper() || path == m_manager.FileName.ToUpper())
			{
				return node as ProjectExplorerNode;
			}

            String s = m_manager.MakeRelative(path);
            string[] components = s.Split(System.IO.Path.DirectorySeparatorChar); 
			// The loop stops as soon as a component fails to match, because node becomes null.
			for (int i = 0; i < components.Length && node != null; i++)
			{
				bool foundMatch = false;
				foreach (TreeNode child in node.Nodes)
				{
					if (child.Text.ToUpper() == components[i])
					{
						node = child;
						foundMatch = true;
						break;
					}
				}
				if (!foundMatch)
				{
					node = null;
				}
			}
			return node as ProjectExplorerNode;
		}

		/// <summary>
		/// Adds the nodes under a directory recursively: all visible subdirectories first, each
		/// followed by its own contents, then the visible files. With pretendPartOfProject, every
		/// node gets a placeholder object as its Tag so that it counts as included. CopyToProject
		/// uses this for paths that come from outside the project. Otherwise the Tag is the project
		/// element from m_manager.Get, or null.
		/// </summary>
		private void AddDirectoryNodes(TreeNode parentNode, string directory, bool pretendPartOfProject)
		{
			DirectoryInfo parentDirectory = new DirectoryInfo(directory);

			// This throws if the directory does not exist. CopyToProject reaches here with any
			// path that is not an existing file.
			DirectoryInfo[] directories = parentDirectory.GetDirectories();
			foreach (DirectoryInfo dir in directories)
			{
				// Ignore hidden directories.
				if ((dir.Attributes & FileAttributes.Hidden) == 0)
				{
					// A plain new object is enough for the placeholder, because the code elsewhere
					// only tests Tag for null before it is replaced.
					object tag = pretendPartOfProject ? new object() : m_manager.Get(dir.FullName);
					// Items outside the project appear only when m_showAllFiles is set. An
					// excluded folder that is skipped also skips its whole subtree on disk.
					if (tag != null || m_showAllFiles)
					{
						string state = "default";
						if (tag == null)
						{
							// Excluded folders start in the collapsed variant, which BeforeExpand
							// and BeforeCollapse keep in step afterwards.
							state = "ExcludedCollapsed";
						}
						ProjectExplorerNode node = new ProjectExplorerNode(dir.FullName, "Folder", m_manager, state);
						node.Tag = tag;
						AddTreeNode(parentNode, node);
						AddDirectoryNodes(node, dir.FullName, pretendPartOfProject);
					}
				}
			}
			FileInfo[] fileInfos = parentDirectory.GetFiles();
			foreach (FileInfo fileInfo in fileInfos)
			{
				// Ignore hidden files.
				if ((fileInfo.Attributes & FileAttributes.Hidden) == 0)
				{
					// Files follow the same inclusion rule as directories above, checked per file.
					object tag = pretendPartOfProject ? new object() : m_manager.Get(fileInfo.FullName);
					if (tag != null || m_showAllFiles)
					{
						// Only included files get a source-control state. Excluded files stay
						// "Excluded" whatever the provider reports.
						string state = "default";
						if (tag == null)
						{
							state = "Excluded";
						}
						else if ( m_sccAssistant.IsProviderAvailable && m_sccAssistant.IsSCCProjectOpen )
						{
							SCCAssistant.SCCFileStatus sccStatus = m_sccAssistant.GetFileStatus( fileInfo.FullName );
							state = ConvertSourceControlState( sccStatus );
						}

						// The item id depends only on the extension, through GetFileItemId.
						string id = GetFileItemId(fileInfo.FullName);
						ProjectExplorerNode node = new ProjectExplorerNode(fileInfo.FullName, id, m_manager, state);
						node.Tag = tag;
						AddTreeNode(parentNode, node);
					}
				}
			}
		}

		/// <summary>
		/// Places one project element in the tree by walking its relative "path" attribute, reusing
		/// existing children by case-insensitive name and creating missing nodes as it goes. For
		/// example, with the project folder C:\P and the path Defs\a.qcd, the node for C:\P\Defs
		/// found by the disk scan is reused. If a.qcd is missing on disk, a new node is created
		/// with id QCDFile, state NonExistent and the element as its Tag.
		/// </summary>
		private void AddToTree(TreeNode root, XmlElement projectElement)
		{
			string path = projectElement.GetAttribute("path");
			string[] components = path.Split(Path.DirectorySeparatorChar);
			TreeNode node = root;
			string fullPath = m_manager.ProjectFolder;
			for (int i = 0; i < components.Length; i++)
			{
				// Only the last component is the element's own item. Earlier components are its
				// parent folders.
				bool lastComponent = i == components.Length - 1;
				string currentComponent = components[i];
				// This avoids a doubled separator when the project folder already ends in a
				// backslash.
				if (!fullPath.EndsWith("\\"))
				{
					fullPath += Path.DirectorySeparatorChar;
				}
				fullPath += currentComponent;

				// The search covers only the direct children of the node reached so far.
				TreeNodeCollection children = node.Nodes;
				bool foundMatch = false;
				foreach (TreeNode child in children)
				{
					if (child.Text.ToUpper() == currentComponent.ToUpper())
					{
						node = child;
						foundMatch = true;
						break;
					}
				}
				// Intermediate components that already exist never receive the element and keep
				// the Tag they have.
				if (foundMatch)
				{
					// Make sure we aren't overwriting an explicit folder item.
                    if (lastComponent && node.Tag == null)
                    {
						// This fills the Tag of a node the disk scan added with a null Tag. A node
						// that already holds an element keeps it.
						node.Tag = projectElement;
					}
				}
				else
				{
					// Missing intermediate folders, and a last component whose type is not "File",
					// become folder nodes in the NonExistentCollapsed state.
					string id = "Folder";
					string state = "NonExistentCollapsed";
					// Only a last component of type "File" gets a file item id and the NonExistent
					// state.
					if (lastComponent)
					{
						string type = projectElement.GetAttribute("type");
						if (type == "File")
						{
							id = GetFileItemId(fullPath);
							state = "NonExistent";
						}
					}
					// Only the last new node carries the element. Folders created on the way have
					// a null Tag.
					ProjectExplorerNode newNode = new ProjectExplorerNode(fullPath, id, m_manager, state);
					if (lastComponent)
					{
						newNode.Tag = projectElement;
					}
					AddTreeNode(node, newNode);
					node = newNode;
				}
			}
		}

		/// <summary>
		/// Includes a node in the project by walking up from it and calling m_manager.Add for the
		/// node and each ancestor that still has a null Tag. The walk stops at the first ancestor
		/// that already has a Tag, such as the root, whose Tag is the document element. Including a
		/// file deep in excluded folders therefore includes those folders as well.
		/// </summary>
		private void AddToProject(ProjectExplorerNode node)
		{
			TreeNode treeNode = node;
			TreeNode parent = treeNode;
			// The walk begins at the node itself, so an already included node does nothing.
			while (parent != null && parent.Tag == null)
			{
				ProjectExplorerNode pNode = parent as ProjectExplorerNode;
				// Every node is cast without a check. Nodes here are always ProjectExplorerNode,
				// because AddTreeNode accepts only that type.
				bool folder = pNode.Item is FolderItem;
				// The returned element becomes the Tag, so later removal or path updates reach the
				// right XML element.
				parent.Tag = m_manager.Add(pNode.FilePath, folder);
				// A folder's State follows whether it is currently expanded. A file goes back to
				// "default", and any source-control state it had is dropped.
				if (folder)
				{
					pNode.State = parent.IsExpanded ? "Expanded" : "default";
				}
				else
				{
					pNode.State = "default";
				}
				parent = parent.Parent;
			}
		}

		/// <summary>
		/// Excludes a node and every descendant from the project: each element is removed and each
		/// Tag is cleared. The nodes stay in the tree and are shown in Excluded states. Ancestors
		/// are left as they are.
		/// </summary>
		private void RemoveFromProject(ProjectExplorerNode node)
		{
			TreeNode treeNode = node;
			// Nodes that are already excluded keep their State. The method still recurses into
			// them, because a descendant may still be included.
			if (treeNode.Tag != null)
			{
				m_manager.Remove(treeNode.Tag as XmlElement);
				treeNode.Tag = null;
				if (node.Item is FolderItem)
				{
					node.State = treeNode.IsExpanded ? "ExcludedExpanded" : "ExcludedCollapsed";
				}
				else
				{
					node.State = "Excluded";
				}
			}
			// Each child is cast without a check. A child that is not a ProjectExplorerNode would
			// arrive as null and fail in the recursive call.
			foreach (TreeNode child in treeNode.Nodes)
			{
				RemoveFromProject(child as ProjectExplorerNode);
			}
		}

		/// <summary>
		/// After a rename or move, this rewrites the FilePath of a node and all its descendants,
		/// retargets open editors and updates the project element paths. For example, with oldPath
		/// C:\P\A and newPath C:\P\B, a child C:\P\A\x.qcd becomes C:\P\B\x.qcd. The editor lookup
		/// uses the path from before the rewrite.
		/// </summary>
		private void UpdateFilePath(ProjectExplorerNode node, string oldPath, string newPath)
		{
			string path = node.FilePath;
			// String.Replace with the old prefix yields the new path for every node in the moved
			// subtree.
			string movedPath = path.Replace(oldPath, newPath);
			node.FilePath = movedPath;

			// See if this node has an editor - if so, we need to reopen it.  Note that we
			// only need to check the top node.
			IEditor editor = WorkBench.GetInstance().GetEditor(path);
			if (editor != null)
			{
				editor.FileName = node.FilePath;
			}

			// Excluded nodes have no element to update. Only their FilePath changes.
			if (node.Tag != null)
			{
				m_manager.Update(node.Tag as XmlElement, node.FilePath);
			}

			// The recursion uses the same oldPath and newPath, so every level maps from the
			// top-level prefix.
			foreach (TreeNode child in node.Nodes)
			{
				UpdateFilePath(child as ProjectExplorerNode, oldPath, newPath);
			}
		}

		/// <summary>
		/// Before a copy, gives the user a chance to save unsaved editors for files in the subtree,
		/// so the copy picks up their content. No continues without saving, Yes saves the editors
		/// ticked in the dialog, and Cancel returns false so the caller abandons the operation.
		/// With no dirty editors, no dialog appears and the result is true.
		/// </summary>
		private bool SaveDirtyFiles(ProjectExplorerNode node)
		{
			// First, search for any dirty files that we are deleting.
			AskSaveDialog dialog = new AskSaveDialog();
			AddDirtyFilesToDialog(node, dialog);
			// An empty dialog is never shown.
			if (dialog.Count > 0)
			{
				DialogResult res = dialog.ShowDialog();
				// Any result other than Cancel, including results not listed here, lets the
				// operation go ahead.
				switch (res)
				{
					case DialogResult.No:
						break;
					case DialogResult.Yes:
					{
						ICollection selectedItems = dialog.GetSelectedItems();
						foreach (IEditor editor in selectedItems)
						{
							editor.Save();
						}
						break;
					}
					// False is the only way to stop the caller. CopyNode returns at once on it.
					case DialogResult.Cancel:
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Collects the dirty editors for a node and all its descendants into the dialog, looking
		/// up each one by the node's FilePath.
		/// </summary>
		private void AddDirtyFilesToDialog(ProjectExplorerNode node, AskSaveDialog dialog)
		{
			IEditor editor = WorkBench.GetInstance().GetEditor(node.FilePath);
			if (editor != null && editor.Dirty)
			{
				dialog.Add(editor);
			}
			// The foreach casts each child to ProjectExplorerNode, as the rest of the class
			// assumes for every node.
			foreach (ProjectExplorerNode child in node.Nodes)
			{
				AddDirtyFilesToDialog(child, dialog);
			}
		}

		/// <summary>
		/// Outside label editing, stores the selected paths on the clipboard tagged "Cut". Nothing
		/// moves until Paste finds that tag and calls MoveNode.
		/// </summary>
		public void Cut()
		{
			/* First, handle case where we are editing a node's text */
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null && selectedNode.IsEditing)
			{
				SendMessageToEditControl(WM_CUT);
				return;
			}

			// The project root is never put on the clipboard. A node whose ancestor is also
			// selected is left out, because moving the ancestor already carries it along.
			ArrayList list = new ArrayList();
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				// The project root is never put on the clipboard. A node whose ancestor is also
				// selected is left out, because acting on the ancestor already carries the
				// descendant along.
				if (node != null && !(node.Item is ProjectItem) && !IsParentSelected(node))
				{
					list.Add(node.FilePath);
				}
			}

			// With nothing eligible selected, the clipboard is left untouched.
			if (list.Count > 0)
			{
				ProjectDataObject obj = new ProjectDataObject("Cut", list);
				// Wrapped in a DataObject, so Mono's clipboard keeps it under its type too.
				Clipboard.SetDataObject(new DataObject(obj));
			}
		}

		/// <summary>
		/// Same as Cut, but tagged "Copy", so Paste duplicates the files with CopyNode instead of
		/// moving them.
		/// </summary>
		public void Copy()
		{
			/* First, handle case where we are editing a node's text */
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null && selectedNode.IsEditing)
			{
				SendMessageToEditControl(WM_COPY);
				return;
			}

			// The same filtering as Cut: no root, no nested selections.
			ArrayList list = new ArrayList();
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				if (node != null && !(node.Item is ProjectItem) && !IsParentSelected(node))
				{
					list.Add(node.FilePath);
				}
			}

			if (list.Count > 0)
			{
				ProjectDataObject obj = new ProjectDataObject("Copy", list);
				// Wrapped in a DataObject, so Mono's clipboard keeps it under its type too.
				Clipboard.SetDataObject(new DataObject(obj));
			}
		}

		/// <summary>
		/// While a label is being edited, copy is always offered. Otherwise at least one node must
		/// be selected and none may be null or the project root, so an empty selection gives false.
		/// Cut and Copy silently skip the root, but this method rejects the whole selection if the
		/// root is in it.
		/// </summary>
		public bool CanCopy()
		{
			/* First, handle case where we are editing a node's text */
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null && selectedNode.IsEditing)
			{
				return true;
			}

			// This stays false when SelNodes is empty.
			bool gotFile = false;
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				// A single unsuitable node is enough to disable the command.
				if (node == null || node.Item is ProjectItem)
				{
					return false;
				}
				gotFile = true;
			}
			return gotFile;
		}

		/// <summary>
		/// Pastes into the folder of the single selected node, or into the parent folder when a
		/// file is selected. Paths placed there by Cut or Copy are looked up in the tree and then
		/// moved or copied. Paths from outside the program, in FileDrop format, are copied in
		/// through CopyToProject. Anything else on the clipboard is ignored.
		/// </summary>
		public void Paste()
		{
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null)
			{
				/* First, handle case where we are editing a node's text */
				if (selectedNode.IsEditing)
				{
					SendMessageToEditControl(WM_PASTE);
					return;
				}

				// With several nodes selected there is no single destination, so nothing happens.
				if (m_treeView.SelNodes.Count == 1)
				{
					// A file can't contain items, so its parent folder becomes the target.
					if (selectedNode.Item is FileItem)
					{
						selectedNode = selectedNode.Parent as ProjectExplorerNode;
					}
					// CanChange gates every change to the project. When it returns false, nothing
					// is pasted.
					if (selectedNode != null && m_manager.CanChange())
					{
						// Data stored by Cut and Copy is looked up by its CLR type, the same key
						// CanPaste and the drag handlers use.
						Type type = typeof(ProjectDataObject);
						IDataObject obj = Clipboard.GetDataObject();
						// The first branch handles entries written by Cut and Copy, and the second
						// handles files copied elsewhere, such as in the system file manager.
						if (obj.GetDataPresent(type))
						{
							ProjectDataObject d = obj.GetData(type) as ProjectDataObject;
							foreach (string name in d.Files)
							{
								ProjectExplorerNode node = GetNodeFromFileName(name);
								if (node != null)
								{
									// Any action other than "Cut", which includes "Copy", produces
									// a copy.
									if (d.Action == "Cut")
									{
										MoveNode(node, selectedNode);
									}
									else
									{
										CopyNode(node, selectedNode);
									}
								}
							}
						}
						else if (obj.GetDataPresent(DataFormats.FileDrop))
						{
							// Paste of file from outside explorer.
							string[] fileList = obj.GetData(DataFormats.FileDrop) as string[];
							// Each external path is copied separately. Paths that PluginManager
							// recognises as project files are skipped inside CopyToProject.
							foreach (string file in fileList)
							{
								CopyToProject(file, selectedNode);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Reports whether Paste has something it can use. While a label is being edited, only text
		/// qualifies. Otherwise either format that Paste handles qualifies. The number of selected
		/// nodes is not checked here, although Paste acts only on a single selection.
		/// </summary>
		public bool CanPaste()
		{
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null)
			{
				IDataObject obj = Clipboard.GetDataObject();
				// Mono returns no data object for an empty clipboard.
				if (obj == null)
				{
					return false;
				}
				// The label edit box accepts only text, so the project formats do not count while
				// editing.
				if (selectedNode.IsEditing)
				{
					return obj.GetDataPresent(DataFormats.Text);
				}
				// No check against the selection is made here, so pasting onto one of the copied
				// nodes is not ruled out.
				return obj.GetDataPresent(typeof(ProjectDataObject)) || obj.GetDataPresent(DataFormats.FileDrop);
			}
			return false;
		}

		/// <summary>
		/// While a label is being edited, deletes text in the edit box. Otherwise deletes the
		/// selected files and folders on disk and then removes their nodes and project elements.
		/// The project root and anything CanChange refuses are skipped.
		/// </summary>
		public void Delete()
		{
			/* First, handle case where we are editing a node's text */
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null && selectedNode.IsEditing)
			{
				SendMessageToEditControl(WM_CLEAR);
				return;
			}

			// With a single selection the flag stays false. It is passed to FileManager.Delete as
			// its second argument for each path.
			bool prompted = false;
			// One confirmation covers a multi-selection as a whole.
			if (m_treeView.SelNodes.Count > 1)
			{
				DialogResult res	= MessageBox.Show("The selected files/folders (and subfolders) will be deleted permanently."
														, Application.ProductName
														, MessageBoxButtons.OKCancel
														, MessageBoxIcon.Asterisk);
				if (res == DialogResult.OK)
				{
					// User has been prompted about this operation.
					prompted = true;
				}
				else
				{
					return;
				}
			}
			// A copy is iterated because each deletion calls m_treeView.RemoveNode, which may
			// change the selection table, and changing a Hashtable during foreach throws.
			Hashtable hashtable = m_treeView.SelNodes.Clone() as Hashtable;
			foreach (ProjectExplorerNode node in hashtable.Values)
			{
				// CanChange is checked again for every node rather than once before the loop.
				if (node != null && !(node.Item is ProjectItem) && m_manager.CanChange())
				{
					string fileName = node.FilePath;
					// The tree is changed only for paths that FileManager reports as deleted, so a
					// refused or failed delete leaves the node in place.
					if (FileManager.Delete(fileName, prompted))
					{
						Delete(node);
					}
				}
			}
		}

		/// <summary>
		/// Hands the whole job to the tree's own select-all.
		/// </summary>
		public void SelectAll()
		{
			m_treeView.SelectAllNodes();
		}

		/// <summary>
		/// Returns true if any ancestor of the node, at any depth, is selected. Cut, Copy and
		/// ItemDrag use it to leave out nodes that their selected ancestor already covers.
		/// </summary>
		private bool IsParentSelected(TreeNode node)
		{
			for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
			{
				if (m_treeView.IsTreeNodeSelected(parent))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes a node and its whole subtree from the view and from the project, bottom-up. This
		/// does not touch the disk: the caller has already deleted the files.
		/// </summary>
		private void Delete(ProjectExplorerNode node)
		{
			// Each recursive call removes that child from the tree, so FirstNode moves on to the
			// next child until none are left.
			while (node.FirstNode != null)
			{
				Delete(node.FirstNode as ProjectExplorerNode);
			}
			// The path is read after the children are gone. Editors are closed per node, because
			// each node is visited once.
			string fileName = node.FilePath;

			// See if we have an editor open - if so, close it.
			IWorkBench workbench = WorkBench.GetInstance();
			IEditor editor = workbench.GetEditor(fileName);
			if (editor != null)
			{
				editor.Close(true);
			}
			// Excluded nodes have no element, so only included ones change the project XML.
			if (node.Tag != null)
			{
				m_manager.Remove(node.Tag as XmlElement);
				node.Tag = null;
			}
			// The node is removed through the tree control rather than through Nodes.Remove.
			m_treeView.RemoveNode(node);
		}

		/// <summary>
		/// Copies a file or folder from outside the program into a project folder. A detached
		/// pseudo tree is built for the path, with every node tagged as included, and handed to
		/// CopyNode. CopyNode copies it on disk and merges it into the real tree. Paths that
		/// PluginManager recognises as a project are ignored.
		/// </summary>
		private void CopyToProject(string path, ProjectExplorerNode destinationNode)
		{
			// A non-null plugin means the path is a project file of some kind, and such files are
			// never copied in.
			IPlugin plugin = PluginManager.GetInstance().GetProject(path);
			if (plugin == null)
			{
				// First, we need to create a pseudo-tree for the file.  When
				// we trigger the copy, these items will be added to the project.
				ProjectExplorerNode pseudoNode = null;
				// Anything that is not an existing file is treated as a directory. A missing path
				// then throws inside AddDirectoryNodes. The drag-and-drop caller catches this and
				// shows the message.
				if (File.Exists(path))
				{
					string id = GetFileItemId(path);
					pseudoNode = new ProjectExplorerNode(path, id, m_manager);
					pseudoNode.Tag = new object();
				}
				else
				{
					// A folder's pseudo tree includes all of its visible contents. Hidden entries
					// are skipped by AddDirectoryNodes.
					pseudoNode = new ProjectExplorerNode(path, "Folder", m_manager);
					pseudoNode.Tag = new object();
					AddDirectoryNodes(pseudoNode, path, true);
				}
				// The pseudo nodes never enter the tree. MergeNode creates real nodes from their
				// paths, item ids and Tags.
				CopyNode(pseudoNode, destinationNode);
			}
		}

		/// <summary>
		/// Copies a node's file or folder into a destination folder node, then mirrors the copied
		/// subtree in the tree and includes it in the project where the source was included.
		/// </summary>
		private void CopyNode(ProjectExplorerNode startNode, ProjectExplorerNode endNode)
		{
			// A cancelled save dialog abandons the copy before any file is touched.
			if (!SaveDirtyFiles(startNode))
			{
				return;
			}
			// Start by copying the actual file - if successful, we need to merge
			// the nodes and include something in the project.  Start with files
			// only.
			string oldPath = startNode.FilePath;
			// The path that FileManager.Copy returns is what the tree uses from here on. Null
			// means no copy was made, and nothing changes.
			string newPath = FileManager.Copy(oldPath, endNode.FilePath);
			// Only a successful copy changes the tree.
			if (newPath != null)
			{
				MergeNode(startNode, endNode, oldPath, newPath);
			}
		}

		/// <summary>
		/// Mirrors a copied subtree under the destination node. Each source path is mapped to its
		/// new location by swapping the oldPath prefix for newPath. For example, with oldPath
		/// C:\Ext\Defs and newPath C:\P\Defs, the child C:\Ext\Defs\a.qcd maps to C:\P\Defs\a.qcd
		/// and is looked up as A.QCD under the C:\P\Defs node. Existing nodes are reused, and
		/// missing ones are created. The merged node is returned.
		/// </summary>
		private ProjectExplorerNode MergeNode(ProjectExplorerNode startNode, ProjectExplorerNode endNode, string oldPath, string newPath)
		{
			// Construct the corresponding node path.
			string path = startNode.FilePath.Replace(oldPath, newPath);
			// Children are matched by upper-cased Text, because the merge has to find the same
			// name regardless of case.
			string name = Path.GetFileName(path).ToUpper();

			// First merge this node (this will recursively merge all children).
			ProjectExplorerNode nodeToAdd = null;
			// When a node of that name already exists, for example after copying over an existing
			// file, it is reused with its current Tag and State.
			foreach (ProjectExplorerNode child in endNode.Nodes)
			{
				if (child.Text.ToUpper() == name)
				{
					nodeToAdd = child;
					break;
				}
			}

			// A new node takes an Excluded state when its source was excluded. An included file
			// takes its source-control state when a provider is in use. Anything else is
			// "default".
			if (nodeToAdd == null)
			{
				string state = "default";
				// Folders never get a source-control state.
				if (startNode.Item is FolderItem)
				{
					if (startNode.Tag == null)
					{
						state = "ExcludedCollapsed";
					}
				}
				else if (startNode.Tag == null)
				{
					state = "Excluded";
				}
				else if ( m_sccAssistant.IsProviderAvailable && m_sccAssistant.IsSCCProjectOpen )
				{
					SCCAssistant.SCCFileStatus sccStatus = m_sccAssistant.GetFileStatus( path );
					state = ConvertSourceControlState( sccStatus );
				}

				// The source's item id is kept, so a copied .qcd stays a QCDFile node.
				nodeToAdd = new ProjectExplorerNode(path, startNode.Item.Id, m_manager, state);
				AddTreeNode(endNode, nodeToAdd);
			}

			// Mark newly pasted item as included in the project if necessary.
			if (startNode.Tag != null)
			{
				// Only included sources are added to the project. AddToProject also includes any
				// untagged folders above the new node.
				AddToProject(nodeToAdd);
			}

			// The recursion passes the top-level oldPath and newPath down, so every level maps
			// consistently.
			foreach (ProjectExplorerNode child in startNode.Nodes)
			{
				MergeNode(child, nodeToAdd, oldPath, newPath);
			}

			return nodeToAdd;
		}

		/// <summary>
		/// Moves a node's file or folder into another folder and moves the node with it. The node
		/// object is kept rather than rebuilt, so editors stay attached and are only retargeted. A
		/// same-named node already in the destination is dropped first.
		/// </summary>
		private void MoveNode(ProjectExplorerNode startNode, ProjectExplorerNode endNode)
		{
			string oldPath = startNode.FilePath;
			// The new path is worked out before the move, from the destination folder and the
			// source file name, and assumes Move keeps the name.
			string newPath = Path.Combine(endNode.FilePath, Path.GetFileName(oldPath));

			// The tree is changed only if the move on disk succeeds.
			if (FileManager.Move(oldPath, endNode.FilePath))
			{
				// If there's already a node of the same name, then we just remove
				// the old one.  This could be accomplished with a merge & remove
				// operation, but this is just as easy.
				ProjectExplorerNode nodeToRemove = null;
				// A name match under the destination means the moved item replaces an existing
				// node of the same name.
				foreach (ProjectExplorerNode node in endNode.Nodes)
				{
					if (node.Text.ToUpper() == startNode.Text.ToUpper())
					{
						nodeToRemove = node;
						break;
					}
				}
				// The node being replaced gives up its editor and its project element, and is then
				// removed from the tree.
				if (nodeToRemove != null)
				{
					// Might have an editor - close it.
					IWorkBench workbench = WorkBench.GetInstance();
					IEditor editor = workbench.GetEditor(newPath);
					if (editor != null)
					{
						editor.Close(true);
					}
					// Only an included node has an element to remove.
					if (nodeToRemove.Tag != null)
					{
						m_manager.Remove(nodeToRemove.Tag as XmlElement);
						nodeToRemove.Tag = null;
					}
					m_treeView.RemoveNode(nodeToRemove);
				}

				// Update node instead of removing and creating a new one - ensures that
				// there are no excess editors around.
				UpdateFilePath(startNode, oldPath, newPath);
				// A TreeNode can belong to only one parent collection, so it must be detached
				// before AddTreeNode inserts it under the new parent.
				m_treeView.RemoveNode(startNode);

				// Set new path
				AddTreeNode(endNode, startNode);
				// Re-parenting can drop the node from view, so it is selected again explicitly.
				m_treeView.SelNode = startNode;

				// Make sure we add the new location onto the project.
				if (startNode.Tag != null)
				{
					// The moved node keeps its element, which UpdateFilePath has already updated.
					// AddToProject on the destination makes sure the destination folder chain is
					// included too.
					AddToProject(endNode);
				}
			}
		}

		/// <summary>
		/// Creates the tree and the drag timer. The tree allows drops and label editing and fills
		/// the view. The stored CheckedNodes and SelNodes tables are loaded from resources, and the
		/// timer interval is 2000 ms, so a drop mark with no further drag events is cleared after
		/// two seconds.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProjectView));
			this.m_treeView = new AlvaTra.Studio.Framework.MultiSelectTreeView();
			this.m_dragTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// m_treeView
			// 
			this.m_treeView.AllowDrop = true;
			this.m_treeView.AllowRubberbandSelect = false;
			this.m_treeView.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("m_treeView.CheckedNodes")));
			this.m_treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_treeView.HideSelection = false;
			this.m_treeView.ImageIndex = -1;
			this.m_treeView.LabelEdit = true;
			this.m_treeView.Name = "m_treeView";
			this.m_treeView.SelectedImageIndex = -1;
			this.m_treeView.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("m_treeView.SelNodes")));
			this.m_treeView.ShowRootLines = false;
			this.m_treeView.Size = new System.Drawing.Size(150, 150);
			this.m_treeView.TabIndex = 0;
			this.m_treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
			this.m_treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
			this.m_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.m_treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
			this.m_treeView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_treeView_KeyPress);
			this.m_treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
			this.m_treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
			this.m_treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
			this.m_treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
			this.m_treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
			this.m_treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeView_KeyDown);
			this.m_treeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_treeView_KeyUp);
			this.m_treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
			// 
			// m_dragTimer
			// 
			this.m_dragTimer.Interval = 2000;
			this.m_dragTimer.Tick += new System.EventHandler(this.OnDragTimer);
			// 
			// ProjectView
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_treeView});
			this.Name = "ProjectView";
			this.Enter += new System.EventHandler(this.ProjectView_Enter);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// When focus arrives, the property grid shows the single selected node, or is cleared for
		/// none or several nodes. This covers selections that AfterSelect skipped while the view
		/// had no focus.
		/// </summary>
		private void ProjectView_Enter(object sender, System.EventArgs e)
		{
			ProjectExplorerNode node = m_treeView.SelNode as ProjectExplorerNode;
			if (node != null && m_treeView.SelNodes.Count == 1)
			{
				PropertiesManager.ShowProperties(node.Properties);
			}
			else
			{
				PropertiesManager.ShowProperties(null);
			}
		}

		/// <summary>
		/// Only selection changes made while the view has focus reach the property grid. Selections
		/// made in code while focus is elsewhere, such as by SelectFile, leave the grid alone.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Without focus nothing is shown. ProjectView_Enter catches up when focus returns.
			if (ContainsFocus)
			{
				if (e.Node != null && m_treeView.SelNodes.Count == 1)
				{
					ProjectExplorerNode selectedNode = e.Node as ProjectExplorerNode;
					PropertiesManager.ShowProperties(selectedNode.Properties);
				}
				else
				{
					PropertiesManager.ShowProperties(null);
				}
			}
		}

		/// <summary>
		/// The keyboard context-menu key opens the selected item's menu just below the node's left
		/// edge, converted to screen coordinates.
		/// </summary>
		private void m_treeView_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Apps)
			{
				ProjectExplorerNode node = m_treeView.SelNode as ProjectExplorerNode;
				if(node != null) 
				{
					IItem item = node.Item;
					if(item != null) 
					{
						Rectangle nodeRectangle = node.Bounds;
						Point treeViewPoint = new Point(nodeRectangle.Left, nodeRectangle.Bottom);
						// translate the point to be relative to the screen
						Point screenPoint = m_treeView.PointToScreen(treeViewPoint);
						item.ShowContextMenu(screenPoint);
					}
				}
			}
		}

		/// <summary>
		/// A right-button release opens the menu of the focus node. treeView_MouseDown has already
		/// moved the selection to the node under the cursor.
		/// </summary>
		private void treeView_MouseUp(object sender, MouseEventArgs e)
		{
			ProjectExplorerNode node = m_treeView.SelNode as ProjectExplorerNode;

			if(e.Button == MouseButtons.Right && node != null) 
			{
				IItem item = node.Item;
				if(item != null) 
				{
					// translate the point to be relative to the screen
					Point screenPoint = m_treeView.PointToScreen(new Point(e.X, e.Y));
					item.ShowContextMenu(screenPoint);
				}
			}
		}

		#region Event Handlers

		/// <summary>
		/// Handles the end of a label edit. The tree is never left to commit the typed text itself:
		/// every file or folder path ends with CancelEdit set, and Text changes only after a
		/// successful FileManager.Rename. Renaming the project root changes only the project name
		/// and returns before the final cancel, so the root keeps the label as typed.
		/// </summary>
		private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// An edit the user cancelled (Escape) falls straight through.
			if (!e.CancelEdit)
			{
				ProjectExplorerNode node = e.Node as ProjectExplorerNode;
				// A null Label means the text was not changed, and this ends in the final cancel
				// with nothing renamed.
				if (node != null && e.Label != null)
				{
					// The old label is kept so an unchanged name can be detected and skipped.
					string oldLabel = node.Text;
					string newLabel = e.Label;

					// Strip off trailing dots, etc.
					while (newLabel.EndsWith(".") || newLabel.EndsWith("/"))
					{
						newLabel = newLabel.Substring(0, newLabel.Length - 1);
					}

					// Make sure we didn't strip off the entire thing.
					if (newLabel == "")
					{
						// For example, a typed "..." strips down to "", so the edit is refused and
						// restarted.
						MessageBox.Show("Please enter a valid name"
										, Application.ProductName
										, MessageBoxButtons.OK
										, MessageBoxIcon.Asterisk);
						// BeginEdit after the cancel reopens the edit box so the user can try
						// again.
						e.CancelEdit = true;
						node.BeginEdit();
						return;
					}

					// The stricter IsValidName rules apply only to the project name. File and
					// folder names are checked by FileManager.Rename.
					if ((node.Item is ProjectItem) && !IsValidName(newLabel))
					{
						MessageBox.Show("Project name cannot have the following characters: . ? & * : < > # % * \\  /  \" |, trailing or leading spaces."
												+ "\n\nPlease enter a valid name free from the above characters."
												, Application.ProductName
												, MessageBoxButtons.OK
												, MessageBoxIcon.Warning);
						e.CancelEdit = true;
						node.BeginEdit();
						return;
					}
					// Renaming project
					if (newLabel != oldLabel)
					{
						// The root's FilePath is the project folder, which is never renamed. Only
						// the name stored by the manager changes.
						if ((node.Item is ProjectItem))
						{
							// The property grid is refreshed because it shows the project name.
							m_manager.ProjectName = newLabel;
							PropertiesManager.ShowProperties(node.Properties);
							return;
						}
						else
						{
							// The new path is built before the rename, from the old directory and
							// the stripped label.
							string oldPath = node.FilePath;
							// The new path is built before the rename, and it has to agree with
							// the name FileManager.Rename gives the item.
							string newPath = Path.Combine(Path.GetDirectoryName(oldPath), newLabel);
							// FileManager.Rename returns false when the rename fails or is
							// refused, and then only the final cancel runs.
							if (FileManager.Rename(oldPath, newLabel))
							{
								// Update file path & fix any references.
								UpdateFilePath(node, oldPath, newPath);
								// The node is detached and inserted again so that it sorts into
								// its new place among its siblings.
								TreeNode oldParent = node.Parent;
								oldParent.Nodes.Remove(node);
								// Text is set while the node is detached, so AddTreeNode's binary
								// search compares the new name.
								node.Text = newLabel;
								// AddTreeNode inserts nothing if a sibling already has the same
								// kind and name, and the node then stays detached.
								AddTreeNode(oldParent, node);

								// Set item reference - we may have a new extension
								if (node.Item is FileItem)
								{
									// For example, renaming a.txt to a.qcd turns a "File" item
									// into a "QCDFile" item.
									string id = GetFileItemId(newPath);
									node.Item = ItemManager.GetInstance().Get(id);
								}

								// A nonzero wParam ends the label edit without saving the text.
								// The message is posted rather than sent, so it is handled after
								// this event has returned.
								// user32 exists on Windows only; elsewhere the cancelled edit below
								// already ends it without the typed text.
								if (Environment.OSVersion.Platform == PlatformID.Win32NT)
								{
									// A one in lParam ends the edit without keeping the typed
									// text, which avoids the tree overwriting the Text set above.
									PostMessage(m_treeView.Handle, TVM_ENDEDITLABELNOW, IntPtr.Zero, new IntPtr(1));
								}
							}
						}
					}
				}
				// Every path that reaches here cancels the edit, so the tree never applies the
				// typed label on its own.
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// The double-click opens every selected file node. Open ignores its argument.
		/// </summary>
		private void treeView_DoubleClick(object sender, System.EventArgs e)
		{
			Open(null);
		}

		/// <summary>
		/// Enter opens the selected files, the same as a double click.
		/// </summary>
		private void m_treeView_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				Open(null);
			}
		}

		/// <summary>
		/// The traditional key chords for the clipboard: Ctrl+Insert copies, Shift+Delete cuts and
		/// Shift+Insert pastes. Each one is marked handled only when it acts. Cut uses CanCopy as
		/// its check.
		/// </summary>
		private void m_treeView_KeyDown(object sender, KeyEventArgs e)
		{
			// The CanCopy and CanPaste checks keep a key press from doing anything while those
			// commands would be disabled.
			if (e.KeyCode == Keys.Insert && e.Control && CanCopy())
			{
				Copy();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Delete && e.Shift && CanCopy())
			{
				// Cut shares CanCopy's test, because both accept the same selections.
				Cut();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Insert && e.Shift && CanPaste())
			{
				Paste();
				e.Handled = true;
			}
		}

		/// <summary>
		/// A right click selects the node under the cursor, so context-menu commands act on it. If
		/// that node is already in a multi-selection, the group is kept. Otherwise the selection is
		/// replaced.
		/// </summary>
		private void treeView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ProjectExplorerNode node = m_treeView.GetNodeAt(e.X, e.Y) as ProjectExplorerNode;
				if (node != null)
				{
					// Clearing happens only for a node outside the current selection.
					if (!m_treeView.IsTreeNodeSelected(node))
					{
						m_treeView.ClearSelNodes();
					}
					m_treeView.SelNode = node;
				}
			}
		}

		/// <summary>
		/// Starts a drag of the selected items with the left button. If the dragged node is not
		/// selected, it becomes the only selection first. The same filtering as Cut and Copy
		/// applies, and the paths travel in a ProjectDataObject tagged "DragDrop".
		/// </summary>
		private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ProjectExplorerNode node = e.Item as ProjectExplorerNode;
				// Dragging an unselected node replaces the selection, so the drag carries what is
				// under the cursor.
				if (!m_treeView.IsTreeNodeSelected(node))
				{
					m_treeView.ClearSelNodes();
					m_treeView.SelNode = node;
				}
				// The path list is built exactly as in Cut and Copy: no root and no nodes whose
				// ancestor is selected.
				ArrayList list = new ArrayList();
				foreach (ProjectExplorerNode treeNode in m_treeView.SelNodes.Values)
				{
					if (treeNode != null && !(treeNode.Item is ProjectItem) && !IsParentSelected(treeNode))
					{
						list.Add(treeNode.FilePath);
					}
				}
				if (list.Count > 0)
				{
					ProjectDataObject obj = new ProjectDataObject("DragDrop", list);
					// DoDragDrop runs until the drop or cancel, so the flag is set only around the
					// drag. The timer tick leaves the drop mark alone while it is set.
					m_dragActive = true;
					// Both copy and move are offered. DragOver picks one from the Ctrl key.
					DoDragDrop(obj, DragDropEffects.Copy | DragDropEffects.Move);
					m_dragActive = false;
					// The mark is cleared after the drag, whether it ended in a drop or was
					// cancelled.
					MarkDestination(null);
				}
			}
		}

		// Mark/unmark the destination tree node.
		private void MarkDestination(TreeNode p_destinationNode)
		{
			// Stop timer while we are here.
			m_dragTimer.Stop();

			// If we're marking the node, set the colors.
			if (p_destinationNode != null)
			{
				// The target is shown in fixed colours, which MarkDestination restores through the
				// tree when the mark moves on.
				p_destinationNode.BackColor = Color.SteelBlue;
				p_destinationNode.ForeColor = Color.White;

				// Start timer again.
				m_dragTimer.Start();
			}

			// If we had a dest node, and it's not the one we're now marking,
			// unmark it.
			if (m_dragDestinationNode != null
					&& !ReferenceEquals(m_dragDestinationNode, p_destinationNode))
			{
				// The old target gets the tree's normal selected look if it is selected, and the
				// plain look otherwise.
				if (m_treeView.IsTreeNodeSelected(m_dragDestinationNode))
				{
					m_treeView.HighlightNode(m_dragDestinationNode);
				}
				else
				{
					m_treeView.LowlightNode(m_dragDestinationNode);
				}
			}

			// Store this node as the new destination node.
			m_dragDestinationNode = p_destinationNode;
		}

		// Clears the highlighted drop destination once dragging has stopped.
		private void OnDragTimer(object p_sender, EventArgs p_e)
		{
			// When a drag from this tree is running, the mark stays. For drags from other programs
			// the flag is false, but DragOver keeps restarting the timer, so a tick arrives only
			// two seconds after the last DragOver, typically once the pointer has left.
			if (!m_dragActive)
			{
				MarkDestination(null);
			}
		}

		/// <summary>
		/// Shows whether a drop here would copy or move. A file target stands for its parent
		/// folder. Paths from this tree are accepted only on a folder that is not selected.
		/// External files are always accepted. With Ctrl held (KeyState bit 8) the effect is Copy;
		/// otherwise it is Move, provided the source allows it.
		/// </summary>
		private void treeView_DragOver(object sender, DragEventArgs e)
		{
			// None is the default, so any target that fails the checks below refuses the drop.
			e.Effect = DragDropEffects.None;
			Point p = m_treeView.PointToClient(new Point(e.X, e.Y));
			ProjectExplorerNode destinationNode = m_treeView.GetNodeAt(p) as ProjectExplorerNode;
			// A file can't contain the drop, so its parent folder becomes the target.
			if (destinationNode != null && destinationNode.Item is FileItem)
			{
				destinationNode = destinationNode.Parent as ProjectExplorerNode;
			}
			if (destinationNode != null)
			{
				IDataObject obj = e.Data;
				// Dropping into a selected node is refused for this tree's own data, which covers
				// dropping items into themselves.
				if ((obj.GetDataPresent(typeof(ProjectDataObject))
							&& !m_treeView.IsTreeNodeSelected(destinationNode))
						|| obj.GetDataPresent(DataFormats.FileDrop))
				{
					// Without Ctrl the effect is Move, even for external files. treeView_DragDrop
					// still copies those files in.
					if ((e.KeyState & 8) != 0) // hold the CTRL key to indicate copy.
					{
						if ((e.AllowedEffect & DragDropEffects.Copy) != 0)
						{
							e.Effect = DragDropEffects.Copy;
							MarkDestination(destinationNode);
						}
					}
					else
					{
						// The move branch applies only when the drag source allows Move.
						if ((e.AllowedEffect & DragDropEffects.Move) != 0)
						{
							e.Effect = DragDropEffects.Move;
							MarkDestination(destinationNode);
						}
					}
				}
			}

			// If false positive - unmark destination.  Note that this also means
			// that we never leave a highlight once we are done dragging.
			if (e.Effect == DragDropEffects.None)
			{
				MarkDestination(null);
			}
		}

		/// <summary>
		/// Performs the drop on the folder under the cursor, or the parent folder of a file. The
		/// rules for the target match DragOver, and CanChange must also allow the change. For this
		/// tree's own paths, Ctrl copies and no Ctrl moves. External files are always copied in.
		/// The mark is cleared at the end in every case.
		/// </summary>
		private void treeView_DragDrop(object sender, DragEventArgs e)
		{
			Point p = m_treeView.PointToClient(new Point(e.X, e.Y));
			ProjectExplorerNode destinationNode = m_treeView.GetNodeAt(p) as ProjectExplorerNode;
			if (destinationNode != null && destinationNode.Item is FileItem)
			{
				destinationNode = destinationNode.Parent as ProjectExplorerNode;
			}
			// When CanChange refuses, nothing is dropped and only the mark is cleared.
			if (destinationNode != null && m_manager.CanChange())
			{
				IDataObject obj = e.Data;
				// Paths are looked up again at drop time. A path that no longer has a node is
				// skipped.
				if (obj.GetDataPresent(typeof(ProjectDataObject))
						&& !m_treeView.IsTreeNodeSelected(destinationNode))
				{
					ProjectDataObject d = (ProjectDataObject) obj.GetData(typeof(ProjectDataObject));
					foreach (string path in d.Files)
					{
						ProjectExplorerNode node = GetNodeFromFileName(path);
						if (node != null)
						{
							if ((e.KeyState & 8) != 0) // hold the CTRL key to indicate copy.
							{
								CopyNode(node, destinationNode);
							}
							else
							{
								MoveNode(node, destinationNode);
							}
						}
					}
				}
				else if (obj.GetDataPresent(DataFormats.FileDrop))
				{
					// Only the tree's cursor is switched. It is restored after the catch, so it
					// comes back even when a copy throws.
					m_treeView.Cursor = Cursors.WaitCursor;
					try
					{
						// Drag and drop from Explorer.
						string[] fileList = obj.GetData(DataFormats.FileDrop) as string[];
						// An exception stops the remaining files, and its message is shown.
						foreach (string path in fileList)
						{
							CopyToProject(path, destinationNode);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
					m_treeView.Cursor = Cursors.Default;
				}
			}
			// This also runs for refused drops, so no highlight is left behind.
			MarkDestination(null);
		}

		/// <summary>
		/// Before a folder collapses, its State changes to the matching collapsed variant: Excluded
		/// and NonExistent folders keep their kind, and any other folder goes back to "default".
		/// Nodes that are not folders are left alone.
		/// </summary>
		private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			ProjectExplorerNode node = e.Node as ProjectExplorerNode;
			IItem item = node.Item;
			if (item != null && item is FolderItem)
			{
				// Any other folder State, such as "Expanded", becomes "default".
				if (node.State == "ExcludedExpanded")
				{
					node.State = "ExcludedCollapsed";
				}
				else if (node.State == "NonExistentExpanded")
				{
					node.State = "NonExistentCollapsed";
				}
				else
				{
					node.State = "default";
				}
			}
		}

		/// <summary>
		/// The mirror of BeforeCollapse: ExcludedCollapsed becomes ExcludedExpanded,
		/// NonExistentCollapsed becomes NonExistentExpanded, and any other folder State becomes
		/// "Expanded".
		/// </summary>
		private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			ProjectExplorerNode node = e.Node as ProjectExplorerNode;
			IItem item = node.Item;
			if (item != null && item is FolderItem)
			{
				if (node.State == "ExcludedCollapsed")
				{
					node.State = "ExcludedExpanded";
				}
				else if (node.State == "NonExistentCollapsed")
				{
					node.State = "NonExistentExpanded";
				}
				else
				{
					node.State = "Expanded";
				}
			}
		}

		/// <summary>
		/// Runs when the user accepts the Add Existing Item dialog. If PluginManager recognises
		/// dialog.FileName as a project, it shows a message and sets Cancel, which keeps the dialog
		/// open.
		/// </summary>
		private void dialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			OpenFileDialog dialog = sender as OpenFileDialog;
			IPlugin plugin = PluginManager.GetInstance().GetProject(dialog.FileName);
			// A non-null plugin marks the chosen file as a project file, which can't be added as
			// an item.
			if (plugin != null)
			{
				MessageBox.Show("Project Files cannot be added"
								, Application.ProductName
								, MessageBoxButtons.OK
								, MessageBoxIcon.Asterisk);
				// Setting Cancel keeps the file dialog open so the user can choose again.
				e.Cancel = true;
			}
		}

		// Called when a file is created or moved.
		private void FileCreated(string path)
		{
			// Add the node to the tree.
			ProjectExplorerNode parent = GetNodeFromFileName(Path.GetDirectoryName(path));
			// A file whose folder has no node is left out of the tree entirely.
			if (parent == null)
			{
				return;
			}
			ProjectExplorerNode fileNode = null;
			foreach (TreeNode child in parent.Nodes)
			{
				if (child.Text.ToUpper() == Path.GetFileName(path).ToUpper())
				{
					fileNode = child as ProjectExplorerNode;
					break;
				}
			}
			// An existing node with the same name is reused, so a file already shown as excluded
			// becomes included rather than appearing twice.
			if (fileNode == null)
			{
				string id = GetFileItemId(path);
				fileNode = new ProjectExplorerNode(path, id, m_manager);
				AddTreeNode(parent, fileNode);
			}
			// AddToProject also includes any folders above the file that are still excluded.
			AddToProject(fileNode);
			m_treeView.SelNode = fileNode;
		}

		// Called when source control status changes.
		private void SourceControlStatusChanged( object sender, Hashtable fileStatus )
		{
			// The table maps file names to SCCFileStatus values. Names with no node in the tree
			// are skipped.
			IDictionaryEnumerator hashEnumerator = fileStatus.GetEnumerator();
			while ( hashEnumerator.MoveNext() )
			{
				string fileName = (string) hashEnumerator.Key;	
				SCCAssistant.SCCFileStatus sccStatus = (SCCAssistant.SCCFileStatus) hashEnumerator.Value;

				ProjectExplorerNode node = GetNodeFromFileName( fileName );
				if ( node != null )
				{
					string openFilePath;
					// The root node's FilePath is the project folder, so its editor is looked up
					// by the project file name instead.
					if ( node.Item is ProjectItem )
					{
						openFilePath = m_manager.FileName;
					}
					else
					{
						openFilePath = node.FilePath;
					}
					// The new status replaces the node's State, including any Excluded or folder
					// State it had.
					node.State = ConvertSourceControlState( sccStatus );	
					
					// If the node has been opened in the editor check to the state to determine if it needs
					// to be reopened. If the file has been checked in then the editor should be reopened
					// because it will have been made readonly, otherwise the file name should be reset
					// so that the editor can update its status bar to tell the user that the file is
					// source controlled.
					IEditor editor = WorkBench.GetInstance().GetEditor(openFilePath);
					if ( editor != null )
					{
						editor.FileName = editor.FileName;
						if ( sccStatus == SCCAssistant.SCCFileStatus.CheckedIn )
						{
							editor.ReOpen();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Shows help for the selected node's topic and marks the request handled. With no
		/// selection the request passes on.
		/// </summary>
		private void m_treeView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ProjectExplorerNode node = m_treeView.SelNode as ProjectExplorerNode;
			if (node != null)
			{
				WorkBench.GetInstance().ShowHelp(m_treeView, node.HelpTopic);
				hlpevent.Handled = true;
			}
		}

		#endregion Event Handlers

		#region Action Handlers

		/// <summary>
		/// Uses the same rule as the other add commands. Import itself also requires an
		/// ImportCommand with an importer.
		/// </summary>
		private void CanImport(ICommand cmd)
		{
			cmd.Enabled = m_manager.IsLicenseValid && m_manager.IsProjectOpen
				&& m_treeView.SelNodes.Count == 1;
		}

		/// <summary>
		/// A valid license, an open project and a single selected node are all required.
		/// </summary>
		private void CanUpdateProjectWithSingleItemSelected(ICommand cmd)
		{
			cmd.Enabled = m_manager.IsLicenseValid && m_manager.IsProjectOpen
				&& m_treeView.SelNodes.Count == 1;
		}

		/// <summary>
		/// Creates a folder in the selected folder, or in the parent of a selected file, under the
		/// first free name in the sequence NewFolder, NewFolder2, NewFolder3, and so on. The new
		/// folder is included in the project only if its parent is included. The label edit then
		/// starts so the user can rename it at once.
		/// </summary>
		private void NewFolder(ICommand cmd)
		{
			// Identify the containing directory.
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			// A file can't hold a folder, so the new folder goes into the file's parent.
			if (selectedNode != null && selectedNode.Item is FileItem)
			{
				selectedNode = selectedNode.Parent as ProjectExplorerNode;
			}
			// CanChange must allow the change, otherwise no folder is created.
			if (selectedNode != null && m_manager.CanChange())
			{
				// Generate a path & make sure it's not already taken.
				string root = Path.Combine(selectedNode.FilePath, "NewFolder");
				// A name is taken if either a directory or a file exists under it. For example, if
				// NewFolder and NewFolder2 already exist, the loop stops at NewFolder3. The name
				// NewFolder1 is never tried.
				string folder = root;
				int suffix = 1;
				// Both directories and files count, because either would block creating the
				// folder.
				while (Directory.Exists(folder) || File.Exists(folder))
				{
					suffix++;
					folder = root + suffix;
				}

				if (FileManager.CreateFolder(folder))
				{
					ProjectExplorerNode node = new ProjectExplorerNode(folder, "Folder", m_manager);
					AddTreeNode(selectedNode, node);
					// A new folder inside an excluded folder stays excluded, like its parent.
					if (selectedNode.Tag != null)
					{
						AddToProject(node);
					}

					m_treeView.ClearSelNodes();
					m_treeView.SelNode = node;
					// The label edit is opened at once, and AfterLabelEdit performs the rename.
					node.BeginEdit();
				}
			}
		}

		// Add an item to the containing folder based on the item selected in the tree.
		private void AddNewItem(ICommand cmd)
		{
			// Identify the containing directory.
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			// The item goes into the selected folder, or into the parent of a selected file.
			if (selectedNode != null && selectedNode.Item is FileItem)
			{
				selectedNode = selectedNode.Parent as ProjectExplorerNode;
			}
			if (selectedNode != null && m_manager.CanChange())
			{
				// New item.
				NewItemDialog dialog = new NewItemDialog(true);
				dialog.Folder = selectedNode.FilePath;
				dialog.ShowFileLabel();
				// Show the dialog,make sure we weren't cancelled.
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					string path = dialog.FileName;
					IItem item = dialog.SelectedItem;

					// The source-control check runs before the file is written, so an existing
					// entry in source control under the same name is reported first.
					string state = "default";
					try
					{
						// Without a provider or an open SCC project, the State stays "default".
						if (m_sccAssistant.IsProviderAvailable && m_sccAssistant.IsSCCProjectOpen)
						{
							// If the file exists in source control determine its file status and then alert the
							// user that the file they are adding may actually already be in source control.
							SCCAssistant.SCCFileStatus sccStatus = m_sccAssistant.GetFileStatus( path );
							state = ConvertSourceControlState( sccStatus );
							if ( sccStatus != SCCAssistant.SCCFileStatus.NotInSourceControl )
							{
                                ErrorDialog.Show( Path.GetFileName( path ) + "\r\n\r\nThere already exists an item with the same name under source control. This item will automatically assume the identity of the item under source-control"
									, "You are trying to create a new file with a name, which maybe already in use by a Source Control Item and not available on the local system."
									, MessageBoxIcon.Information );
							}
						}

						// QCD and DCD files are written as XML documents that hold only an empty
						// root element named after the type. Any other item type gets an empty
						// text file.
						switch (item.Id)
						{
							case "QCDFile":
							{
								XmlDocument doc = new XmlDocument();
								doc.AppendChild(doc.CreateElement("QCD"));
								doc.Save(path);
								break;
							}
							case "DCDFile":
							{
								XmlDocument doc = new XmlDocument();
								doc.AppendChild(doc.CreateElement("DCD"));
								doc.Save(path);
								break;
							}
							default:
							{
								System.IO.StreamWriter writer = File.CreateText(path);
								writer.Close();
								break;
							}
						}
					}
					catch (Exception e)
					{
												// Any exception, whether from source control or from
												// writing, shows the path and stops before the tree
												// changes.
												ErrorDialog.Show("Failed to save " + path, "Check permissions", MessageBoxIcon.Error, e);
						return;
					}

					// Search for existing node.
					ProjectExplorerNode node = null;
					// An existing node with the same name, for example one shown as excluded, is
					// reused instead of being duplicated.
					foreach (ProjectExplorerNode child in selectedNode.Nodes)
					{
						if (child.Text.ToUpper() == Path.GetFileName(path).ToUpper())
						{
							node = child;
							break;
						}
					}

					// Add node to tree
					if (node == null)
					{
						node = new ProjectExplorerNode(path, item.Id, m_manager, state);
						AddTreeNode(selectedNode, node);
					}
					// The item and any excluded folders above it become part of the project.
					AddToProject(node);

					m_treeView.ClearSelNodes();
					m_treeView.SelNode = node;
					// The new file is opened for editing straight away.
					m_manager.OpenFile(path);
				}
			}
		}

		/// <summary>
		/// Lets the user pick files and adds them to the selected folder, or to the parent of a
		/// selected file. Files already in that folder are included where they are. Files from
		/// anywhere else are copied in first. Each resulting node is included in the project. The
		/// first file becomes the only selection, and the rest are added to it.
		/// </summary>
		private void AddExistingItem(ICommand cmd)
		{
			// Identify the containing directory.
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null && selectedNode.Item is FileItem)
			{
				selectedNode = selectedNode.Parent as ProjectExplorerNode;
			}
			if (selectedNode != null && m_manager.CanChange())
			{
				// The target directory is compared without regard to case to decide whether a file
				// needs copying.
				string targetDirectory = selectedNode.FilePath;

				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Multiselect = true;
				// The filter only limits what the dialog lists. dialog_FileOk rejects project
				// files.
				dialog.Filter = "BOI Definition Files (*.dcd; *.qcd)|*.dcd;*.qcd|Text Files (*.txt)|*.txt";
				// The handler is attached to this dialog instance only.
				dialog.FileOk += new System.ComponentModel.CancelEventHandler(dialog_FileOk);
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// Need to track the first file, so we can highlight it.
					string[] fileNames = dialog.FileNames;
					bool first = true;

					// Included specified files.
					foreach (string path in fileNames)
					{
						string fileName = path;
						// Only files from another folder are copied. A file already in the target
						// folder is used in place.
						if (Path.GetDirectoryName(fileName).ToUpper() != targetDirectory.ToUpper())
						{
							fileName = FileManager.Copy(fileName, targetDirectory);
						}

						// A null result from FileManager.Copy skips that file and goes on to the
						// next.
						if (fileName != null)
						{
							ProjectExplorerNode node = null;
							foreach (ProjectExplorerNode child in selectedNode.Nodes)
							{
								if (child.Text.ToUpper() == Path.GetFileName(fileName).ToUpper())
								{
									node = child;
									break;
								}
							}
							// Only new nodes get a source-control state. A reused node keeps its
							// current State.
							if (node == null)
							{
								string id = GetFileItemId(fileName);

								string state = "default";
								if ( m_sccAssistant.IsProviderAvailable && m_sccAssistant.IsSCCProjectOpen )
								{
									SCCAssistant.SCCFileStatus sccStatus = m_sccAssistant.GetFileStatus( fileName );
									state = ConvertSourceControlState( sccStatus );
								}

								node = new ProjectExplorerNode(fileName, id, m_manager, state);
								AddTreeNode(selectedNode, node);
							}
							AddToProject(node);

							// The first added file replaces the selection. Each later file is
							// added to it.
							if (first)
							{
								m_treeView.ClearSelNodes();
								m_treeView.SelectNode(node, true);
								first = false;
							}
							else
							{
								m_treeView.SelectNode(node, false);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the importer carried by an ImportCommand against the selected folder, or the parent
		/// of a selected file. Every file the importer reports through FileCreated is added to the
		/// tree, included in the project and selected.
		/// </summary>
		private void Import(ICommand cmd)
		{
			// Identify the containing directory.
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;

			if (selectedNode != null && selectedNode.Item is FileItem)
			{
				selectedNode = selectedNode.Parent as ProjectExplorerNode;
			}
			// Only an ImportCommand has an importer, so other command types do nothing.
			if (selectedNode != null && cmd is ImportCommand && m_manager.CanChange())
			{
				ImportCommand importCommand = cmd as ImportCommand;
				IImporter importer = importCommand.Importer;
				if (importer != null)
				{
					// The handler is attached before Import runs, so files created during the
					// import are reported to this view.
					importer.FileCreated += new FileCreatedHandler(FileCreated);
					importer.Import(selectedNode.FilePath);

					// FileCreated selects each new file. If the selection has moved off the parent
					// folder, that folder is deselected so it does not stay selected alongside the
					// new files.
					if (!ReferenceEquals(selectedNode, m_treeView.SelNode))
					{
						m_treeView.DeselectNode(selectedNode, false);
					}
				}
			}
		}

		/// <summary>
		/// Opens every selected file node through the project manager. Folders and the root are
		/// skipped.
		/// </summary>
		private void Open(ICommand cmd)
		{
			try
			{
				// An InvalidOperationException ends the loop silently, so files after that point
				// stay unopened.
				foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
				{
					if (node != null && node.Item is FileItem)
					{
						m_manager.OpenFile(node.FilePath);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		/// <summary>
		/// Starts a label edit on the focus node. The rename itself happens in
		/// treeView_AfterLabelEdit.
		/// </summary>
		private void Rename(ICommand cmd)
		{
			if (ContainsFocus && m_manager.CanChange())
			{
				TreeNode node = m_treeView.SelNode;
				if (node != null)
				{
					node.BeginEdit();
				}
			}
		}

		/// <summary>
		/// Enabled only while the view has focus with exactly one node selected.
		/// </summary>
		private void CanRename(ICommand cmd)
		{
			cmd.Enabled = ContainsFocus && m_treeView.SelNodes.Count == 1;
		}

		/// <summary>
		/// Flips the flag and asks the manager to update its views. The flag takes effect in the
		/// next RefreshData.
		/// </summary>
		private void ToggleShowAllFiles(ICommand cmd)
		{
			m_showAllFiles = !m_showAllFiles;
			m_manager.UpdateViews();
		}

		/// <summary>
		/// The menu check mark follows the flag.
		/// </summary>
		private void UpdateShowAllFiles(ICommand cmd)
		{
			cmd.Checked = m_showAllFiles;
		}

		/// <summary>
		/// Applies whichever direction UpdateIncludeExclude last put on the label to every selected
		/// node. Exclude goes down through each subtree, and include goes up through the ancestors.
		/// </summary>
		private void IncludeOrExclude(ICommand cmd)
		{
			if (m_manager.CanChange())
			{
				foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
				{
					if (node != null)
					{
						// The label string chooses the action, so it must match the text
						// UpdateIncludeExclude sets exactly.
						if (cmd.Label == "Exclude From Project")
						{
							RemoveFromProject(node);
						}
						else
						{
							AddToProject(node);
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the label and enabled state of the include/exclude command from the selection. The
		/// label reads Exclude when included nodes are at least as many as excluded ones, ties and
		/// an empty selection included. The command is disabled for a mixed selection, or if the
		/// root or the project file is selected. For example, with two included nodes and one
		/// excluded, the label reads Exclude but the command is disabled.
		/// </summary>
		private void UpdateIncludeExclude(ICommand cmd)
		{
			// With an empty selection the command is hidden, but its label and enabled state are
			// still computed.
			cmd.Visible = m_treeView.SelNodes.Count > 0;
			int included = 0;
			int excluded = 0;
			int projNode = 0;
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				if (node != null)
				{
					if (node.Item is ProjectItem)
					{
						projNode++;
					}
					// The project file itself is also protected, compared as trimmed lower-case
					// paths.
					if (node.FilePath.Trim().ToLower() == m_manager.FileName.Trim().ToLower())
					{
						projNode++;
					}
					if (node.Tag != null)
					{
						included++;
					}
					else
					{
						excluded++;
					}
				}
			}

            // Ties go to Exclude. With nothing selected the counts are 0 and 0, so the label reads
            // Exclude.
            if (included >= excluded)
			{
				cmd.Label = "Exclude From Project";
			}
			else
			{
				cmd.Label = "Include In Project";
			}

			// Any mix of included and excluded nodes, or any root or project file in the
			// selection, disables the command. Otherwise the license decides.
			if ((included > 0 && excluded > 0) || projNode > 0)
			{
				cmd.Enabled = false;
			}
			else
			{
				cmd.Enabled = m_manager.IsLicenseValid;
			}
		}

		/// <summary>
		/// Collects the absolute paths of all "File" elements in the project that exist on disk.
		/// With none, it returns null rather than an empty array.
		/// </summary>
		private string[] GetFileNamesOfProjectItems()
		{
			IList fileNames = new ArrayList();

			XmlNodeList elements = m_manager.GetElements();
			string fullPath = "";
			string relativePath;
			foreach (XmlElement element in elements)
			{
				// Only file elements count. Folder elements are skipped.
				if (element.GetAttribute("type") == "File")
				{
					relativePath = element.GetAttribute("path");
					fullPath = m_manager.MakeAbsolute(relativePath);

					// Elements whose files are missing on disk are left out.
					if (System.IO.File.Exists(fullPath))
					{
						fileNames.Add(fullPath);
					}
				}
			}
			// The array stays null when no file qualifies.
			string [] fileNamesArray = null;
			if (fileNames.Count > 0)
			{
				fileNamesArray = new string[fileNames.Count];
				int i = 0;
				foreach (string fileName in fileNames)
				{
					fileNamesArray[i++] = fileName;
				}
			}
			return fileNamesArray;
		}

		/// <summary>
		/// Places the project file and its existing item files under source control.
		/// OnSCCPropertyChange is passed as the callback, so the resulting SCC project name is
		/// written back to the project.
		/// </summary>
		private void AddProjectToSourceControl(ICommand cmd)
		{
			try
			{
				// GetFileNamesOfProjectItems can return null when the project has no existing
				// files.
				m_sccAssistant.AddProject(m_manager.FileName, GetFileNamesOfProjectItems()
					, new SCCAssistant.SCCPropertyChangeDelegate( OnSCCPropertyChange ) );
			}
			catch (SCCException e)
			{
				ErrorDialog.Show("Add project to source control failed: " + e.Message + "\r\n" + e.SCCError
					, e.SCCInformation
					, MessageBoxIcon.Error, e);
			}
		}

		/// <summary>
		/// Offered only when a provider is available, no SCC project is open yet, and a project is
		/// open.
		/// </summary>
		private void CanAddProjectToSourceControl(ICommand cmd)
		{
			cmd.Enabled = m_sccAssistant.IsProviderAvailable && !m_sccAssistant.IsSCCProjectOpen && m_manager.IsProjectOpen;
		}

		/// <summary>
		/// Checks out every eligible file in the selection: selected files, the project file when
		/// the root is selected, and the direct child files of selected folders or the root. Deeper
		/// descendants are not included. Eligible means IsCheckedIn is true, which also covers
		/// NotAvailableForCheckOut. AddToListOnce stops a file appearing twice when both it and its
		/// folder are selected.
		/// </summary>
		private void Checkout(ICommand cmd)
		{
			ArrayList filesToCheckout = new ArrayList();

			// Walk the selected list to see what checkout operation is to be taken place
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				if (node != null)
				{
					// For a FileItem, the node's own path is queued. For the root, the project
					// file is queued.
					if ((node.Item is FileItem) && (IsCheckedIn(node)))
					{
						AddToListOnce(filesToCheckout , node.FilePath);
					}
					if ((node.Item is ProjectItem) && (IsCheckedIn(node)))
					{
						AddToListOnce(filesToCheckout , m_manager.FileName);
					}
					// Only direct children are examined, so files in subfolders of a selected
					// folder are not included.
					if ((node.Item is FolderItem) || (node.Item is ProjectItem))
					{
						foreach (ProjectExplorerNode childNode in node.Nodes)
						{
							if ((childNode.Item is FileItem) && (IsCheckedIn(childNode)))
							{
								AddToListOnce(filesToCheckout , childNode.FilePath);
							}
						}
					}
				}
			}

			// An empty list skips the provider call altogether.
			if (filesToCheckout.Count > 0)
			{
				try
				{
					m_sccAssistant.CheckOut(filesToCheckout);
				}
				catch (SCCException e)
				{
					ErrorDialog.Show("Check out failed: " + e.Message + "\r\n" + e.SCCError
						, e.SCCInformation
						, MessageBoxIcon.Error, e);
				}
			}
		}

		/// <summary>
		/// Enables checkout if any selected node qualifies under the same rules as Checkout,
		/// stopping at the first match. With no SCC project open, it is always disabled.
		/// </summary>
		private void CanCheckout(ICommand cmd)
		{
			// With no SCC project open, the command is disabled without looking at the selection.
			bool checkout = m_sccAssistant.IsSCCProjectOpen;

			// Walk the selected list to see if any nodes are source controlled
			if ( checkout )
			{
				checkout = false;
				foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
				{
					if (node != null)
					{
						// A node's own State decides first. Its direct children are examined only
						// if that gives false.
						if ((node.Item is FileItem) || (node.Item is ProjectItem))
						{
							checkout = IsCheckedIn(node);
						}
						if ( !checkout )
						{
							if ((node.Item is FolderItem) || (node.Item is ProjectItem))
							{
								foreach (ProjectExplorerNode childNode in node.Nodes)
								{
									if ((childNode.Item is FileItem) && (IsCheckedIn(childNode)))
									{
										checkout = true;
										break;
									}
								}
							}
						}
					}
					if ( checkout )
					{
						break;
					}
				}
			}

			cmd.Enabled = checkout;
		}

		/// <summary>
		/// The mirror of Checkout, using IsCheckedOut: selected files, the project file for the
		/// root, and the direct child files of selected folders or the root, each listed at most
		/// once.
		/// </summary>
		private void UndoCheckout(ICommand cmd)
		{
			ArrayList filesToUndoCheckout = new ArrayList();

			// Walk the selected list to see what checkout operation is to be taken place
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				if (node != null)
				{
					if ((node.Item is FileItem) && (IsCheckedOut(node)))
					{
						AddToListOnce(filesToUndoCheckout, node.FilePath);
					}
					if ((node.Item is ProjectItem) && (IsCheckedOut(node)))
					{
						AddToListOnce(filesToUndoCheckout , m_manager.FileName);
					}
					if ((node.Item is FolderItem) || (node.Item is ProjectItem))
					{
						foreach (ProjectExplorerNode childNode in node.Nodes)
						{
							if ((childNode.Item is FileItem) && (IsCheckedOut(childNode)))
							{
								AddToListOnce(filesToUndoCheckout, childNode.FilePath);
							}
						}
					}
				}
			}

			if (filesToUndoCheckout.Count > 0)
			{
				try
				{
					m_sccAssistant.UndoCheckOut(filesToUndoCheckout);
				}
				catch (SCCException e)
				{
					ErrorDialog.Show("Undo check out failed: " + e.Message + "\r\n" + e.SCCError
						, e.SCCInformation
						, MessageBoxIcon.Error, e);
				}
			}
		}

		/// <summary>
		/// Enables undo-checkout when any selected node, or a direct child file of a selected
		/// folder or the root, is checked out. It stops at the first match.
		/// </summary>
		private void CanUndoCheckout(ICommand cmd)
		{
			bool undoCheckout = m_sccAssistant.IsSCCProjectOpen;

			// Walk the selected list to see if any nodes are source controlled
			if ( undoCheckout )
			{
				undoCheckout = false;
				foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
				{
					if (node != null)
					{
						if ((node.Item is FileItem) || (node.Item is ProjectItem))
						{
							undoCheckout = IsCheckedOut(node);
						}
						if ( !undoCheckout )
						{
							if ((node.Item is FolderItem) || (node.Item is ProjectItem))
							{
								foreach (ProjectExplorerNode childNode in node.Nodes)
								{
									if ((childNode.Item is FileItem) && (IsCheckedOut(childNode)))
									{
										undoCheckout = true;
										break;
									}
								}
							}
						}
					}
					if ( undoCheckout )
					{
						break;
					}
				}
			}

			cmd.Enabled = undoCheckout;
		}

		/// <summary>
		/// Checks in files that are checked out. Files that are not under source control yet but
		/// exist and are included also qualify, through CanAddToSourceControl, so this command also
		/// adds new files. The project file and the direct child files of selected folders or the
		/// root are gathered the same way as for Checkout.
		/// </summary>
		private void Checkin(ICommand cmd)
		{
			ArrayList filesToCheckin = new ArrayList();

			// Walk the selected list to see what checkin operation is to be taken place
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				if (node != null)
				{
					if (node.Item is FileItem)
					{
						// A file that is checked out, or one not yet in source control, qualifies
						// for check-in.
						if (IsCheckedOut(node) || CanAddToSourceControl(node))
						{
							AddToListOnce(filesToCheckin, node.FilePath);
						}
					}
					if (node.Item is ProjectItem)
					{
						if (IsCheckedOut(node) || CanAddToSourceControl(node))
						{
							AddToListOnce(filesToCheckin, m_manager.FileName);
						}
					}
					if ((node.Item is FolderItem) || (node.Item is ProjectItem))
					{
						foreach (ProjectExplorerNode childNode in node.Nodes)
						{
							if (childNode.Item is FileItem)
							{
								if (IsCheckedOut(childNode) || CanAddToSourceControl(childNode))
								{
									AddToListOnce(filesToCheckin, childNode.FilePath);
								}
							}
						}
					}
				}
			}

			if (filesToCheckin.Count > 0)
			{
				try
				{
					m_sccAssistant.CheckIn(filesToCheckin);
				}
				catch (SCCException e)
				{
					ErrorDialog.Show("Check in failed: " + e.Message + "\r\n" + e.SCCError
						, e.SCCInformation
						, MessageBoxIcon.Error, e);
				}
			}
		}

		/// <summary>
		/// Enables check-in when any selected node, or a direct child file of a selected folder or
		/// the root, is checked out or can be added. It stops at the first match.
		/// </summary>
		private void CanCheckin(ICommand cmd)
		{
			bool checkin = m_sccAssistant.IsSCCProjectOpen;

			// Walk the selected list to see if any nodes are source controlled
			if ( checkin )
			{
				checkin = false;
				foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
				{
					if (node != null)
					{
						if ((node.Item is FileItem) || (node.Item is ProjectItem))
						{
							checkin = IsCheckedOut(node) || CanAddToSourceControl(node);
						}
						if ( !checkin )
						{
							if ((node.Item is FolderItem) || (node.Item is ProjectItem))
							{
								foreach (ProjectExplorerNode childNode in node.Nodes)
								{
									if (childNode.Item is FileItem)
									{
										if (IsCheckedOut(childNode) || CanAddToSourceControl(childNode))
										{
											checkin = true;
											break;
										}
									}
								}
							}
						}
					}
					if ( checkin )
					{
						break;
					}
				}
			}

			cmd.Enabled = checkin;
		}

		/// <summary>
		/// Fetches the latest version of every selected file, or direct child file of a selected
		/// folder, that is source controlled, whether checked in or out. The project file is
		/// included when the root is selected.
		/// </summary>
		private void GetLatestVersion(ICommand cmd)
		{
			ArrayList filesToGetLatest = new ArrayList();

			// Walk the selected list to see what getlatest operation is to be taken place
			foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
			{
				if (node != null)
				{
					if ((node.Item is FileItem) && (IsSourceControlled(node)))
					{
						AddToListOnce(filesToGetLatest, node.FilePath);
					}
					if ((node.Item is ProjectItem) && (IsSourceControlled(node)))
					{
						AddToListOnce(filesToGetLatest, m_manager.FileName);
					}
					if ((node.Item is FolderItem) || (node.Item is ProjectItem))
					{
						foreach (ProjectExplorerNode childNode in node.Nodes)
						{
							if ((childNode.Item is FileItem) && (IsSourceControlled(childNode)))
							{
								AddToListOnce(filesToGetLatest, childNode.FilePath);
							}
						}
					}
				}
			}

			if (filesToGetLatest.Count > 0)
			{
				try
				{
					m_sccAssistant.GetLatestVersions(filesToGetLatest);
				}
				catch (SCCException e)
				{
					// Unlike the other source-control failures, this one is shown with the
					// information icon.
					ErrorDialog.Show("Get latest version failed: " + e.Message + "\r\n" + e.SCCError
						, e.SCCInformation
						, MessageBoxIcon.Asterisk, e);
				}
			}
		}

		/// <summary>
		/// The same selection walk as the other source-control updates. The command also requires
		/// the provider to support getting latest versions.
		/// </summary>
		private void CanGetLatestVersion(ICommand cmd)
		{
			// Both an open SCC project and provider support for getting latest versions are needed
			// before the selection is examined.
			bool getLatest = m_sccAssistant.IsSCCProjectOpen && m_sccAssistant.IsGetLatestVersionsSupported;

			// Walk the selected list to see if any nodes are source controlled
			if ( getLatest )
			{
				getLatest = false;
				foreach (ProjectExplorerNode node in m_treeView.SelNodes.Values)
				{
					if (node != null)
					{
						if ((node.Item is FileItem) || (node.Item is ProjectItem))
						{
							getLatest = IsSourceControlled(node);
						}
						if ( !getLatest )
						{
							if ((node.Item is FolderItem) || (node.Item is ProjectItem))
							{
								foreach (ProjectExplorerNode childNode in node.Nodes)
								{
									if ((childNode.Item is FileItem) && (IsSourceControlled(childNode)))
									{
										getLatest = true;
										break;
									}
								}
							}
						}
					}
					if ( getLatest )
					{
						break;
					}
				}
			}

			cmd.Enabled = getLatest;
		}

		/// <summary>
		/// Compares versions for the focus node only: a file uses its own path, and the root uses
		/// the project file. Folders do nothing.
		/// </summary>
		private void CompareVersions(ICommand cmd)
		{
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null)
			{
				string fileName;
				if (selectedNode.Item is FileItem)
				{
					fileName = selectedNode.FilePath;
				}
				else if (selectedNode.Item is ProjectItem)
				{
					fileName = m_manager.FileName;
				}
				else
				{
					return;
				}
				try
				{
					m_sccAssistant.CompareVersions(fileName);
				}
				catch (SCCException e)
				{
					ErrorDialog.Show("Compare versions failed: " + e.Message + "\r\n" + e.SCCError
						, e.SCCInformation
						, MessageBoxIcon.Error, e);
				}
			}
		}

		/// <summary>
		/// Enabled only for exactly one selected node that is not a folder and is source
		/// controlled.
		/// </summary>
		private void CanCompareVersions(ICommand cmd)
		{
			if ( m_sccAssistant.IsSCCProjectOpen && m_treeView.SelNodes.Count == 1 )
			{
				ProjectExplorerNode node = m_treeView.SelNode as ProjectExplorerNode;
				cmd.Enabled = ( node != null ) && ( !(node.Item is FolderItem) ) && IsSourceControlled(node);
			}
			else
			{
				cmd.Enabled = false;
			}
		}

		/// <summary>
		/// Shows source-control history for the focus file or the project file. Folders do nothing.
		/// </summary>
		private void ShowHistory(ICommand cmd)
		{
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null)
			{
				string fileName;
				if (selectedNode.Item is FileItem)
				{
					fileName = selectedNode.FilePath;
				}
				else if (selectedNode.Item is ProjectItem)
				{
					fileName = m_manager.FileName;
				}
				else
				{
					return;
				}
				try
				{
					m_sccAssistant.History(fileName);
				}
				catch (SCCException e)
				{
					ErrorDialog.Show("Show history failed: " + e.Message + "\r\n" + e.SCCError
						, e.SCCInformation
						, MessageBoxIcon.Error, e);
				}
			}
		}

		/// <summary>
		/// Enabled only for a single source-controlled node that is not a folder.
		/// </summary>
		private void CanShowHistory(ICommand cmd)
		{
			if ( m_sccAssistant.IsSCCProjectOpen && m_treeView.SelNodes.Count == 1 )
			{
				ProjectExplorerNode node = m_treeView.SelNode as ProjectExplorerNode;
				cmd.Enabled = ( node != null ) && ( !(node.Item is FolderItem) ) && IsSourceControlled(node);
			}
			else
			{
				cmd.Enabled = false;
			}
		}

		/// <summary>
		/// Opens the provider's properties for the focus file or the project file. Folders do
		/// nothing.
		/// </summary>
		private void ShowSccProperties(ICommand cmd)
		{
			ProjectExplorerNode selectedNode = m_treeView.SelNode as ProjectExplorerNode;
			if (selectedNode != null)
			{
				string fileName;
				if (selectedNode.Item is FileItem)
				{
					fileName = selectedNode.FilePath;
				}
				else if (selectedNode.Item is ProjectItem)
				{
					fileName = m_manager.FileName;
				}
				else
				{
					return;
				}
				try
				{
					m_sccAssistant.Properties(fileName);
				}
				catch (SCCException e)
				{
					ErrorDialog.Show("Show properties failed: " + e.Message + "\r\n" + e.SCCError
						, e.SCCInformation
						, MessageBoxIcon.Error, e);
				}
			}
		}

		/// <summary>
		/// Enabled only for a single source-controlled node that is not a folder.
		/// </summary>
		private void CanShowSccProperties(ICommand cmd)
		{
			if ( m_sccAssistant.IsSCCProjectOpen && m_treeView.SelNodes.Count == 1 )
			{
				ProjectExplorerNode node = m_treeView.SelNode as ProjectExplorerNode;
				cmd.Enabled = ( node != null ) && ( !(node.Item is FolderItem) ) && IsSourceControlled(node);
			}
			else
			{
				cmd.Enabled = false;
			}
		}

		/// <summary>
		/// Called by SCCAssistant when the project's source-control binding changes. It copies the
		/// assistant's project name into the manager, marks the project dirty and saves it at once.
		/// </summary>
		private void OnSCCPropertyChange()
		{
			m_manager.SCCProjectName = SCCAssistant.GetInstance().ProjectName;
			m_manager.Dirty = true;
			m_manager.Save();
		}

		/// <summary>
		/// Inserts a child into a parent whose children are already sorted by CompareNodes, using
		/// binary search so the order holds. For example, with children [Defs (folder), a.qcd,
		/// c.qcd], inserting b.qcd compares it with a.qcd (greater, so left moves to 2), then with
		/// c.qcd (less, so right moves to 1), and inserts it at index 2. Public and static, so any
		/// code holding a parent node can use it.
		/// </summary>
		public static void AddTreeNode(TreeNode parent, ProjectExplorerNode child)
		{
			int left = 0;
			int right = parent.Nodes.Count - 1;

			// The range [left, right] shrinks until it is empty. Left is then the position where
			// the child belongs.
			while ( left <= right)
			{
				int middle = ( left + right ) / 2;
				int comparison = CompareNodes(child, parent.Nodes[middle] as ProjectExplorerNode);
				if ( comparison < 0 )
				{
					right = middle - 1;
				}
				else if ( comparison > 0 )
				{
					left = middle + 1;
				}
				else
				{
					// An equal comparison means a sibling already has the same kind and the same
					// name ignoring case. The child is then not inserted and stays detached, which
					// is why callers look for an existing name first.
					return;
				}
			}
			// Insert keeps the children sorted without sorting the whole collection again.
			parent.Nodes.Insert( left, child );
		}

		/// <summary>
		/// Orders folders before non-folders, then compares Text without regard to case. A negative
		/// result puts node1 first.
		/// </summary>
		private static int CompareNodes(ProjectExplorerNode node1, ProjectExplorerNode node2)
		{
			bool isNode1Folder = ( node1.Item is FolderItem );
			bool isNode2Folder = ( node2.Item is FolderItem );

			// A folder always sorts before a file, whatever the names.
			if ( isNode1Folder != isNode2Folder )
			{
				return isNode1Folder ? -1 : 1;
			}
			// The last argument makes the comparison ignore case, so "a.qcd" and "A.QCD" compare
			// as equal.
			return string.Compare(node1.Text, node2.Text, true);
		}

		/// <summary>
		/// Adds an item only if it is not already in the list. Contains uses Equals, so for string
		/// paths two spellings that differ only in case both get added.
		/// </summary>
		private static void AddToListOnce(ArrayList p_list , object p_item )
		{
			if ( !p_list.Contains( p_item ))
			{
				p_list.Add( p_item );
			}
		}

		/// <summary>
		/// A project name is valid when it contains none of the characters in badChars and has no
		/// leading or trailing space. For example, "My Proj" passes, while "My.Proj" and " Proj"
		/// fail. An empty string passes here, so AfterLabelEdit rejects empty names separately.
		/// </summary>
		public static bool IsValidName(string value)
		{
			// Check we dont have any illegal chars
			bool isValid = false;
			// The dot is forbidden too, so a project name can't contain an extension.
			string badChars = ":?<>.#%*&\\/|\"";

			// Look for the first char and if we find one return the index, otherwise -1
			if (value.IndexOfAny(badChars.ToCharArray()) < 0)
			{
				isValid = true;
			}

			// Check for leading or trailing spaces
			if (value.EndsWith(" ") || value.StartsWith(" "))
			{
				// A space at either end overrides a pass on the character check.
				isValid = false;
			}

			// The character test decides unless the space test has already failed the name.
			return isValid;
		}

		/// <summary>
		/// Maps a file extension to an item id without regard to case: .qcd and .QCD both give
		/// QCDFile. Any other extension, or no extension at all, gives the generic "File".
		/// </summary>
		private static string GetFileItemId(string path)
		{
			switch (Path.GetExtension(path).ToUpper())
			{
				case ".QCD":
					return "QCDFile";

				case ".DCD":
					return "DCDFile";

				default:
					return "File";
			}
		}

		/// <summary>
		/// Turns a provider status into a node State string. CheckedOutExclusive maps to
		/// "CheckedOutUnreserved". Every status not listed, including NotInSourceControl, gives
		/// "default".
		/// </summary>
		private static string ConvertSourceControlState(SCCAssistant.SCCFileStatus sccStatus)
		{
			switch (sccStatus)
			{
				case SCCAssistant.SCCFileStatus.CheckedIn:
					return "CheckedIn";
				case SCCAssistant.SCCFileStatus.CheckedOut:
					return "CheckedOut";
				case SCCAssistant.SCCFileStatus.CheckedOutExclusive:
					return "CheckedOutUnreserved";
				case SCCAssistant.SCCFileStatus.NotAvailableForCheckOut:
					return "NotAvailableForCheckOut";
				default:
					break;
			}
			return "default";
		}

		/// <summary>
		/// Both checked-out State strings count, and the checkout-related commands all rely on this
		/// one test.
		/// </summary>
		public static bool IsCheckedOut(ProjectExplorerNode node)
		{
			return node.State == "CheckedOut" || node.State == "CheckedOutUnreserved";
		}

		/// <summary>
		/// NotAvailableForCheckOut counts as checked in, so Checkout still queues such files and
		/// the provider decides.
		/// </summary>
		public static bool IsCheckedIn(ProjectExplorerNode node)
		{
			return node.State == "CheckedIn" || node.State == "NotAvailableForCheckOut";
		}

		/// <summary>
		/// True for any of the four State strings that ConvertSourceControlState produces from a
		/// known status.
		/// </summary>
		public static bool IsSourceControlled(ProjectExplorerNode node)
		{
			return IsCheckedIn(node) || IsCheckedOut(node);
		}

		/// <summary>
		/// True for any other State except NonExistent and Excluded, such as "default". The callers
		/// apply it only to file and root nodes.
		/// </summary>
		public static bool CanAddToSourceControl(ProjectExplorerNode node)
		{
			return !IsSourceControlled(node) && node.State != "NonExistent" && node.State != "Excluded";
		}

		/// <summary>
		/// Forwards a clipboard message to the tree's label edit box during a rename. WM_CLEAR
		/// deletes only a selection, so an empty selection is first widened to the next character
		/// to act like the Delete key. This uses user32 messages only.
		/// </summary>
		public void SendMessageToEditControl(uint msg)
		{
			//
			// Send the message to the treeview.  This causes it to return
			// the handle to the edit control for the treeview.
			//
			int hWndRes = SendMessage( m_treeView.Handle, TVM_GETEDITCONTROL,
				IntPtr.Zero, IntPtr.Zero );
			
			// Only the clear message needs the selection adjusted first.
			if ( msg == WM_CLEAR )
			{
				//
				// We're going to simulate the effect of the WM_CLEAR message by selecting the
				// next character if there is no selection.
				//
				int nSelInfo = SendMessage(new IntPtr(hWndRes), EM_GETSEL, 
					new IntPtr(0), new IntPtr(0));
				
				// EM_GETSEL returns the start in the low word and the end in the high word. For
				// example, a caret at 4 returns 0x00040004, so nStart and nEnd are both 4.
				int nStart = nSelInfo & 0xFFFF;
				int nEnd = (nSelInfo >> 16) & 0xFFFF;
				
				// With an empty selection, characters 4 to 5 are selected so that WM_CLEAR removes
				// the character after the caret.
				if ( nStart == nEnd )
				{
					SendMessage(new IntPtr(hWndRes), EM_SETSEL, new IntPtr(nStart),
						new IntPtr(nEnd + 1));
				}
			}
			
			// Send the appropriate message to the edit-control.
			SendMessage(new IntPtr(hWndRes), msg, IntPtr.Zero, IntPtr.Zero);
		}
		#endregion Action Handlers

		#region IProjectView Members

		/// <summary>
		/// Exposes the control's own focus state through the interface.
		/// </summary>
		bool IProjectView.ContainsFocus 
		{
			get
			{
				return ContainsFocus;
			}
		}

		#endregion

	}
}
