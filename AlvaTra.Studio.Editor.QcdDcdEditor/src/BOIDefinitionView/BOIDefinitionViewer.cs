/*
 * Shows a QCD or DCD XML file as a tree of typed BOIViewerNode objects in a TreeView and keeps
 * that tree in step with the editor's text. OnUpdate pulls the editor's FileContents, LoadXml
 * parses it into m_xmlDocument, and UpdateTreeNodes builds a fresh root node from it. Nodes edit
 * the DOM directly, and the DOM's change events reach OnDataChanged, which raises the editor's
 * Dirty flag; GetFileContents serializes the DOM back to text. Commands from the shared
 * CommandManager are sent to the selected node by its type, gated by tree focus and the editor's
 * CanChange. Property edits go through PropertiesManager into an undo stack, and the clipboard
 * carries nodes as serialized XML text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpDevelop.Internal.Undo;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Properties;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// Holds no text editor of its own: the single TreeView is the whole view, and file state
	/// (dirty flag, text, change permission) lives in the QcdDcdEditorMain passed in.
	/// </summary>
	public class BOIDefinitionViewer : IQcdDcdEditorView, IClipboardHandler, IUndoOperation, ISearch
	{
		/// <summary>
		/// The tree stays empty until OnUpdate loads the editor's text; the constructor only wires
		/// the tree, the undo stack and the shared commands.
		/// </summary>
		public BOIDefinitionViewer(string fileName, QcdDcdEditorMain editorControl)
		{
			InitializeComponent();

			// Node icons come from the item manager's shared 16x16 image list, so nodes can refer
			// to images by index in that list.
			m_treeView.ImageList = ItemManager.GetInstance().GetImageList(new Size(16,16));
			m_editorControl = editorControl;
			m_fileName = fileName;

			m_undoStack = new UndoStack();
			// Built once so the same delegate goes to every PropertiesManager.ShowProperties call
			// and property edits always come back to PropertyChanged.
			m_propChangedEventHandler = new PropertiesManager.PropertyIsChangedEventHandler(PropertyChanged);

			AlvaTra.Studio.Framework.Commands.CommandManager cm = AlvaTra.Studio.Framework.Commands.CommandManager.GetInstance();

			// Commands come from a shared CommandManager, so every handler below checks
			// m_treeView.Focused and the selected node's type before acting. Update handlers set
			// Enabled only when those checks pass and otherwise leave it unchanged.
			AlvaTra.Studio.Framework.Commands.ICommand command = cm.Get("Delete");
			command.Update += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(UpdateDelete);

			command = cm.Get("AddManagerDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddManagerDef);

			command = cm.Get("AddQuery");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddQuery);

			command = cm.Get("AddDLLQueryDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddDLLQueryDef);

			command = cm.Get("AddSQLQueryDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddSQLQueryDef);

			command = cm.Get("AddQueryByDLLQueryDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddQueryByDLLQueryDef);

			command = cm.Get("AddParameter");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddParameter);
			command.Update += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(UpdateAddParameter);

			command = cm.Get("AddLayout");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddLayout);
			command.Update += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(UpdateAddLayout);

			command = cm.Get("AddSimpleDataDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddSimpleDataDef);

			command = cm.Get("AddComplexDataDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddComplexDataDef);

			command = cm.Get("AddGroup");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddGroup);

			command = cm.Get("AddElement");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddElement);

			command = cm.Get("AddLayoutDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddLayoutDef);

			command = cm.Get("AddAttributeDef");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddAttributeDef);

			command = cm.Get("AddAttribute");
			command.Click += new AlvaTra.Studio.Framework.Commands.Command.CommandHandler(AddAttribute);

			// F1 on the tree shows the explorer page; treeView_HelpRequested can show a
			// node-specific topic instead when a node is selected.
			WorkBench.GetInstance().AddF1KeySupport(m_treeView, @"htm\BOIStudio\QCDDCDEditor\BOIExplorer.html");
		}

		#region IQcdDcdEditorView implementation

		public string HelpTopic
		{
			get 
			{
                return @"htm\BOIStudio\BOIDefinitionView.html";
			}
		}

		public string FileName
		{
			get 
			{
				return m_fileName;
			}
			set
			{
				m_fileName = value;
			}
		}

        public string LinePositionInfo
        {
            get
            {
                return "";
            }
        }

		/// <summary>
		/// Stored on the editor control rather than here, so the text view and this tree view share
		/// one dirty flag.
		/// </summary>
		public bool Dirty
		{
			get
			{
				return m_editorControl.Dirty;
			}
			set
			{
				m_editorControl.Dirty = value;
			}
		}

		public System.Drawing.Font FontValue
		{
			get { return m_treeView.Font; }
			set { m_treeView.Font = value; }
		}

		public System.Windows.Forms.Control ViewControl
		{
			get 
			{
				return m_treeView;
			}
		}

		public IItem ItemForTabPage
		{
			get
			{
				return ItemManager.GetInstance().Get("TabTree");
			}
		}

		/// <summary>
		/// Null when nothing is selected or the selected tree node is not a BOIViewerNode.
		/// </summary>
		public BOIViewerNode SelectedNode
		{
			get 
			{
				return m_treeView.SelectedNode as BOIViewerNode;
			}

			// Requires a non-null value, since its properties are read before selection. It shows
			// the node's properties first and then selects it; selecting also raises AfterSelect,
			// which shows them again.
			set 
			{
				PropertiesManager.ShowProperties(value.GetProperties(), this, m_propChangedEventHandler);
				m_treeView.SelectedNode = value;
			}
		}

        public UndoStack UndoStack
        {
            get 
            {
                return m_undoStack;
            }
        }

		/// <summary>
		/// Returns an empty string when no document is loaded, for example after the editor text
		/// failed to parse.
		/// </summary>
		public string GetFileContents()
		{
			if (m_xmlDocument != null)
			{
				return Utilities.SerializeXml(m_xmlDocument);
			}
			else 
			{
				return "";
			}
		}

        /// <summary>
        /// Builds a root node over the given document with no viewer attached, picking the node
        /// type the same way UpdateTreeNodes does.
        /// </summary>
        public void ValidateXmlDocument(XmlDocument doc)
        {
            // The extension test is case-insensitive through ToUpper: "a.qcd" and "A.QCD" both
            // select QCDNode, and any other extension selects DCDNode.
            if (Path.GetExtension(m_fileName).ToUpper() == ".QCD")
            {
                // load my dom
                BOIViewerNode root = new QCDNode(null, doc);
            }
            else
            {
                // load my dom
                BOIViewerNode root = new DCDNode(null, doc);
            }

        }

        public void ShowProperties()
        {
            BOIViewerNode selectedNode = this.SelectedNode;
            if (selectedNode != null)
            {
                PropertiesManager.ShowProperties(selectedNode.GetProperties(), this, m_propChangedEventHandler);
            }
            else
            {
                PropertiesManager.ShowProperties(null);
            }

        }

        public void ClearUndoStack()
        {
            UndoStack.ClearAll();
        }

        /// <summary>
        /// Rebuilds the tree only when the editor's text differs from the serialized DOM. With no
        /// DOM loaded GetFileContents yields "", so any non-empty editor text triggers a reload.
        /// Any exception from loading or building nodes is caught here and leaves the view as it
        /// was at that point.
        /// </summary>
        public void OnUpdate()
        {
            try
            {
                string str = GetFileContents();
                if (m_editorControl.FileContents != str)
                {
                    // LoadXml must run before UpdateTreeNodes, because the tree is built from
                    // m_xmlDocument.
                    LoadXml(m_editorControl.FileContents);
                    UpdateTreeNodes();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region IClipboardHandler implementation

        /// <summary>
        /// Turns the clipboard's text into an XmlDocument, or returns null when the clipboard holds
        /// no text or the text is not well-formed XML. The last text and its parse result are
        /// cached in static fields shared by all viewers. CanPaste runs on every command update, so
        /// repeated calls with unchanged clipboard text skip reparsing.
        /// </summary>
        private XmlDocument XmlFragmentFromClipboard()
        {
            Type acceptedType = typeof(string);

            XmlDocument newDoc = null;
            IDataObject data = Clipboard.GetDataObject();

            if (data != null && data.GetDataPresent(acceptedType))
            {
                string contentAsString = (string)data.GetData(acceptedType);

                // A cache hit returns whatever was stored for that text, including null, so text
                // that failed to parse once is not parsed again until the clipboard changes.
                if (contentAsString.Equals(s_lastStringFromClipboard))
                {
                    return s_lastFragmentFromClipboard; // Small optimization
                }

                try
                {
                    newDoc = new XmlDocument();
                    // A null resolver stops the parser from fetching external DTDs or entities
                    // named in the clipboard text.
                    newDoc.XmlResolver = null;
                    newDoc.LoadXml(contentAsString);
                }
                catch (Exception)
                {
                    // Malformed text yields null, which CanPaste and Paste treat as nothing to
                    // paste; the finally block still caches that null result.
                    newDoc = null;
                }
                finally 
                {
                    // Save the result
                    lock (s_lastStringFromClipboard)
                    {
                        s_lastStringFromClipboard = contentAsString;
                        s_lastFragmentFromClipboard = newDoc;
                    }
                }
            }
            else
            {
                // No text on the clipboard resets the cache, so the next text put there is parsed
                // even if it matches what was cached before.
                lock (s_lastStringFromClipboard)
                {
                    s_lastStringFromClipboard = "";
                    s_lastFragmentFromClipboard = null;
                }
            }
            return newDoc;
        }


        /// <summary>
        /// Copies the node's XML and then calls Delete, which applies its own checks. If deletion
        /// is refused (node editing, CanDelete false, editor locked), Cut leaves the node in place
        /// and acts like Copy.
        /// </summary>
        public void Cut()
        {
            BOIViewerNode node = SelectedNode;
            // The root node has no Parent, so it can be neither cut nor copied.
            if (node != null && node.Parent != null)
            {
                string clip = Utilities.SerializeXml(node.Data);
                if (clip != null)
                {
                    // Passing true keeps the text on the clipboard after the application exits.
                    Clipboard.SetDataObject(clip, true);
                    Delete();
                }
            }
        }
        public void Copy()
        {
            BOIViewerNode node = SelectedNode;
            if (node != null && node.Parent != null)
            {
                string clip = Utilities.SerializeXml(node.Data);
                if (clip != null)
                {
                    Clipboard.SetDataObject(clip, true);
                }
            }
        }

        /// <summary>
        /// Pastes only when the clipboard holds XML, a node is selected, that node accepts the
        /// clipboard's root element, and the editor allows changes.
        /// </summary>
        public void Paste()
        {
            XmlDocument clip = XmlFragmentFromClipboard();
            if (clip != null)
            {
                BOIViewerNode node = this.SelectedNode;
                if (SelectedNode != null && node.CanPaste(clip.DocumentElement) && m_editorControl.CanChange())
                {
                    // The clipboard element belongs to a separate XmlDocument and cannot be
                    // inserted as it is; ImportNode with true makes a deep copy owned by this
                    // tree's document.
                    XmlElement importedData = (XmlElement)node.Data.OwnerDocument.ImportNode(clip.DocumentElement, true);
                    try
                    {
                        // Failures inside the node's Paste are reported in a dialog and leave the
                        // selection as it is.
                        node.Paste(importedData);
                    }
                    catch (Exception ex)
                    {
                        ErrorDialog.Show("Failed to paste the data: " + ex.Message, "jaja");
                    }
                }
            }
        }

        /// <summary>
        /// Stricter than Cut and Copy: the node needs a grandparent, so the root and its direct
        /// children report false here.
        /// </summary>
        public bool CanCopy()
        {
            return SelectedNode != null && SelectedNode.Parent != null && SelectedNode.Parent.Parent != null;
        }

        public bool CanPaste()
        {
            XmlDocument clip = XmlFragmentFromClipboard();
            // Each call reads the clipboard through XmlFragmentFromClipboard, so the cache above
            // applies.
            return clip != null && SelectedNode != null && SelectedNode.CanPaste(clip.DocumentElement);
        }

        public void Delete()
        {
            if (SelectedNode != null)
            {
                Delete(SelectedNode);
            }
        }

        /// <summary>
        /// Deleting is refused while the node's label is being edited, when the node says it cannot
        /// be deleted, or when the editor does not allow changes. The node removes itself through
        /// DeleteNode.
        /// </summary>
        public void Delete(BOIViewerNode nodeToDelete)
        {
            if (!nodeToDelete.IsEditing && nodeToDelete.CanDelete() && m_editorControl.CanChange())
            {
                nodeToDelete.DeleteNode();
            }
        }

        public void SelectAll()
        {
        }
        #endregion

        #region IUndoOperation implementation
        /// <summary>
        /// Undo and Redo act on this viewer's stack, which PropertyChanged fills with property
        /// edits.
        /// </summary>
        public void Undo()
        {
            UndoStack.Undo();
        }

        public bool CanUndo()
        {
            return UndoStack.CanUndo;
        }

        public void Redo()
        {
            UndoStack.Redo();
        }

        public bool CanRedo()
        {
            return UndoStack.CanRedo;
        }

        #endregion

        #region ISearch implementation
        /// <summary>
        /// The tree offers no text search: the selection text is empty, line counts are zero and
        /// CanSearch returns false.
        /// </summary>
        public string SelectedText
        {
            get
            {
                return "";
            }
        }

        public void Find()
        {
        }

        public void Replace()
        {
        }

        public void ReplaceAll()
        {
        }

        public int CurrentLineNumber
        {
            get
            {
                return 0;
            }
        }

        public int TotalNumberOfLines
        {
            get
            {
                return 0;
            }
        }
        public void GotoLine(int line)
        {
        }

        public void GotoLine(int line, int column)
        {
        }

        /// <summary>
        /// Returning false lets callers disable search commands while this view is active.
        /// </summary>
        public bool CanSearch()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// On a parse failure m_xmlDocument becomes null, and UpdateTreeNodes then leaves the tree
        /// empty.
        /// </summary>
        private void LoadXml(string contents)
        {
            try
            {
                m_xmlDocument = new XmlDocument();
                // A null resolver stops external DTDs or entities in the file text from being
                // fetched while loading.
                m_xmlDocument.XmlResolver = null;
                m_xmlDocument.LoadXml(contents);
                // Handlers are attached after LoadXml returns, so building the document does not
                // reach OnDataChanged; later node edits do. Each reload replaces the document, and
                // the new one gets its own handlers.
                m_xmlDocument.NodeChanged += new XmlNodeChangedEventHandler(OnDataChanged);
                m_xmlDocument.NodeInserted += new XmlNodeChangedEventHandler(OnDataChanged);
                m_xmlDocument.NodeRemoved += new XmlNodeChangedEventHandler(OnDataChanged);
            }
            catch (Exception)
            {
                m_xmlDocument = null;
            }
        }

        /// <summary>
        /// Clears and rebuilds the whole tree from m_xmlDocument; tree nodes are not reused between
        /// loads.
        /// </summary>
        private void UpdateTreeNodes()
        {
            BOIViewerNode rootNode = null;

            // BeginUpdate and EndUpdate hold off repainting while all nodes are removed and the
            // new root is added.
            m_treeView.BeginUpdate();
            m_treeView.Nodes.Clear();
            if (m_xmlDocument != null)
            {
                if (Path.GetExtension(m_fileName).ToUpper() == ".QCD")
                {
                    rootNode = new QCDNode(this, m_xmlDocument);
                }
                else
                {
                    // Unlike ValidateXmlDocument, the root gets this viewer, giving nodes access
                    // to the view while they are edited.
                    rootNode = new DCDNode(this, m_xmlDocument);
                }
                m_treeView.Nodes.Add(rootNode);
            }
            m_treeView.EndUpdate();

        }

        /// <summary>
        /// Sets up the tree and its event handlers; several handlers are left empty, so label
        /// edits, double clicks, dragging and expand or collapse keep the TreeView's default
        /// behavior.
        /// </summary>
        private void InitializeComponent()
        {
            m_treeView = new TreeView();
            m_treeView.HideSelection = false;
            m_treeView.ImageIndex = -1;
            m_treeView.Location = new Point(17, 17);
            m_treeView.Name = "m_treeView";
            m_treeView.SelectedImageIndex = -1;
            m_treeView.TabIndex = 0;
            m_treeView.MouseDown += new MouseEventHandler(treeView_MouseDown);
            m_treeView.MouseUp += new MouseEventHandler(treeView_MouseUp);
            m_treeView.DragOver += new DragEventHandler(treeView_DragOver);
            m_treeView.KeyUp += new KeyEventHandler(m_treeView_KeyUp);
            m_treeView.DoubleClick += new EventHandler(treeView_DoubleClick);
            m_treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            m_treeView.HelpRequested += new HelpEventHandler(treeView_HelpRequested);
            m_treeView.AfterLabelEdit += new NodeLabelEditEventHandler(treeView_AfterLabelEdit);
            m_treeView.BeforeCollapse += new TreeViewCancelEventHandler(treeView_BeforeCollapse);
            m_treeView.BeforeExpand += new TreeViewCancelEventHandler(treeView_BeforeExpand);
            m_treeView.ItemDrag += new ItemDragEventHandler(treeView_ItemDrag);
            m_treeView.BeforeLabelEdit += new NodeLabelEditEventHandler(treeView_BeforeLabelEdit);
            m_treeView.DragDrop += new DragEventHandler(treeView_DragDrop);

        }
        /// <summary>
        /// The Apps (context menu) key opens the selected node's item menu just below the node,
        /// since no mouse position is available.
        /// </summary>
        private void m_treeView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Apps)
            {
                BOIViewerNode selectedNode = m_treeView.SelectedNode as BOIViewerNode;

                if (selectedNode != null)
                {
                    IItem item = selectedNode.Item;
                    if (item != null)
                    {
                        Rectangle bounds = selectedNode.Bounds;
                        // Bounds are in tree client coordinates; the bottom-left corner is turned
                        // into screen coordinates for the menu.
                        Point p = m_treeView.PointToScreen(new Point(bounds.Left, bounds.Bottom));
                        item.ShowContextMenu(p);
                    }
                }
            }
        }
        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
        }

        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
        }


        private void treeView_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the menu for SelectedNode; treeView_MouseDown has already selected the node under
        /// the cursor, so the menu belongs to the clicked node.
        /// </summary>
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                if (SelectedNode != null)
                {
                    IItem item = SelectedNode.Item;
                    if (item != null)
                    {
                        Point p = m_treeView.PointToScreen(new Point(e.X, e.Y));
                        item.ShowContextMenu(p);
                    }
                }
            }
        }
        /// <summary>
        /// A right click does not select by default, so the node under the pointer is selected here
        /// before MouseUp opens its menu. Clicking empty space keeps the current selection.
        /// </summary>
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                BOIViewerNode node = m_treeView.GetNodeAt(e.X, e.Y) as BOIViewerNode;
                if (node != null)
                {
                    // Goes through the SelectedNode setter, which also refreshes the properties
                    // panel.
                    SelectedNode = node;
                }
            }
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {

        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }
        /// <summary>
        /// Assumes every tree node is a BOIViewerNode, because the cast result is used without a
        /// null check.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BOIViewerNode node = e.Node as BOIViewerNode;
            PropertiesManager.ShowProperties(node.GetProperties(), this, m_propChangedEventHandler);
        }


        /// <summary>
        /// Opens the selected node's own help topic and marks the event handled. With nothing
        /// selected the event is left unhandled.
        /// </summary>
        private void treeView_HelpRequested(object sender, HelpEventArgs e)
        {
            if (SelectedNode != null)
            {
                WorkBench.GetInstance().ShowHelp(m_treeView, SelectedNode.HelpTopic);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only the change from clean to dirty is tracked: once Dirty is true, events are ignored
        /// until something resets it. Inserts and removals count only when the parent lies inside
        /// the document element's tree, so building a detached subtree (for example an imported
        /// paste fragment) before attaching it does not mark the file dirty.
        /// </summary>
        private void OnDataChanged(object o, XmlNodeChangedEventArgs args)
        {
            if (!Dirty)
            {
                switch (args.Action)
                {
                    case XmlNodeChangedAction.Insert:
                        // NewParent is the node being inserted into; for a fragment not yet
                        // attached its chain never reaches DocumentElement.
                        if (InTreeStructure(args.NewParent))
                        {
                            Dirty = true;
                        }
                        break;
                    // Value changes mark the file dirty wherever the changed node sits.
                    case XmlNodeChangedAction.Change:
                        Dirty = true;
                        break;
                    case XmlNodeChangedAction.Remove:
                        // OldParent is the node the child was removed from, checked the same way
                        // as inserts.
                        if (InTreeStructure(args.OldParent))
                        {
                            Dirty = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the stack before pushing, so the undo history holds only the latest property
        /// edit.
        /// </summary>
        private void PropertyChanged(string changedProperty, object oldValue, object newValue)
        {
            UndoStack.ClearAll();
            UndoStack.Push(new UndoablePropertyChange(this, changedProperty, oldValue, newValue));

            // If the editor refuses changes, the edit is undone at once and the dirty flag is
            // reset, leaving the file as it was.
            if (!m_editorControl.CanChange())
            {
                Undo();
                Dirty = false;
            }


        }

        /// <summary>
        /// Walks up ParentNode from aNode and returns true once it reaches the document element. A
        /// null argument, the XmlDocument itself or any detached node returns false. Example: an
        /// attribute's parent element whose chain ends at the root element returns true.
        /// </summary>
        private bool InTreeStructure(XmlNode aNode)
        {
            for (XmlNode node = aNode; node != null; node = node.ParentNode)
            {
                if (node == m_xmlDocument.DocumentElement)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Enables Delete according to the selected node's CanDelete, only while the tree has
        /// focus.
        /// </summary>
        private void UpdateDelete(ICommand cmd)
        {
            if (m_treeView.Focused && this.SelectedNode != null)
            {
                cmd.Enabled = this.SelectedNode.CanDelete();
            }
        }

        /// <summary>
        /// Each Add handler below follows one pattern: tree focused, selected node of the matching
        /// container type, editor allows changes, then the node adds the child itself.
        /// </summary>
        private void AddManagerDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is ManagerDefContainerNode && m_editorControl.CanChange())
            {
                ManagerDefContainerNode node = SelectedNode as ManagerDefContainerNode;

                node.AddManagerDef();
            }
        }

        private void AddDLLQueryDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is QueryDefContainerNode && m_editorControl.CanChange())
            {
                QueryDefContainerNode node = SelectedNode as QueryDefContainerNode;
                node.AddDLLQueryDef();
            }
        }

        private void AddSQLQueryDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is QueryDefContainerNode && m_editorControl.CanChange())
            {
                QueryDefContainerNode node = SelectedNode as QueryDefContainerNode;
                node.AddSQLQueryDef();
            }
        }

        private void AddQueryByDLLQueryDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is QueryDefContainerNode && m_editorControl.CanChange())
            {
                QueryDefContainerNode node = SelectedNode as QueryDefContainerNode;
                node.AddQueryByDLLQueryDef();
            }
        }

        private void AddParameter(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is ParametersNode && m_editorControl.CanChange())
            {
                ParametersNode node = SelectedNode as ParametersNode;

                node.AddParameter();
            }
        }

        private void UpdateAddParameter(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is ParametersNode)
            {
                ParametersNode node = SelectedNode as ParametersNode;
                cmd.Enabled = node.CanAddParameter();
            }
        }

        private void AddQuery(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is ManagerDefNode && m_editorControl.CanChange())
            {
                ManagerDefNode node = SelectedNode as ManagerDefNode;

                node.AddQuery();
            }
        }

        /// <summary>
        /// Add Layout works on two node types: a QueryDefNode or a LayoutDefNode, each adding
        /// through its own AddLayout.
        /// </summary>
        private void AddLayout(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused)
            {
                if (SelectedNode != null && SelectedNode is QueryDefNode && m_editorControl.CanChange())
                {
                    QueryDefNode node = SelectedNode as QueryDefNode;

                    node.AddLayout();
                }
                else if (SelectedNode != null && SelectedNode is LayoutDefNode && m_editorControl.CanChange())
                {
                    LayoutDefNode node = SelectedNode as LayoutDefNode;

                    node.AddLayout();
                }
            }
        }

        /// <summary>
        /// For a QueryDefNode the node's CanAddLayout decides; for a LayoutDefNode the command is
        /// always enabled. Other node types leave Enabled as it was.
        /// </summary>
        private void UpdateAddLayout(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused)
            {
                if (SelectedNode != null && SelectedNode is QueryDefNode)
                {
                    QueryDefNode node = SelectedNode as QueryDefNode;
                    cmd.Enabled = node.CanAddLayout();
                }
                else if (SelectedNode != null && SelectedNode is LayoutDefNode)
                {
                    cmd.Enabled = true;
                }
            }
        }

        private void AddSimpleDataDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is ElementDefContainerNode && m_editorControl.CanChange())
            {
                ElementDefContainerNode node = SelectedNode as ElementDefContainerNode;

                node.AddSimpleDataDef();
            }
        }

        private void AddComplexDataDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is ElementDefContainerNode && m_editorControl.CanChange())
            {
                ElementDefContainerNode node = SelectedNode as ElementDefContainerNode;

                node.AddComplexDataDef();
            }
        }

        /// <summary>
        /// AddGroup and AddElement both need a GroupNode selected, so groups can nest and hold
        /// elements.
        /// </summary>
        private void AddGroup(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is GroupNode && m_editorControl.CanChange())
            {
                GroupNode node = SelectedNode as GroupNode;

                node.AddGroup();
            }
        }

        private void AddElement(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is GroupNode && m_editorControl.CanChange())
            {
                GroupNode node = SelectedNode as GroupNode;

                node.AddElement();
            }
        }

        private void AddLayoutDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is LayoutDefContainerNode && m_editorControl.CanChange())
            {
                LayoutDefContainerNode node = SelectedNode as LayoutDefContainerNode;

                node.AddLayoutDef();
            }
        }

        private void AddAttributeDef(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is AttributeDefContainerNode && m_editorControl.CanChange())
            {
                AttributeDefContainerNode node = SelectedNode as AttributeDefContainerNode;

                node.AddAttributeDef();
            }
        }

        /// <summary>
        /// Attributes are added to an ElementDefNode, while AddAttributeDef above needs an
        /// AttributeDefContainerNode.
        /// </summary>
        private void AddAttribute(AlvaTra.Studio.Framework.Commands.ICommand cmd)
        {
            if (m_treeView.Focused && SelectedNode != null && SelectedNode is ElementDefNode && m_editorControl.CanChange())
            {
                ElementDefNode node = SelectedNode as ElementDefNode;

                node.AddAttribute();
            }
        }

        /// <summary>
        /// Static, so the clipboard cache is shared by every viewer instance in the process.
        /// </summary>
        static string s_lastStringFromClipboard = "";
        static XmlDocument s_lastFragmentFromClipboard = null;

        private TreeView m_treeView;
        private QcdDcdEditorMain m_editorControl;
        private string m_fileName;
        /// <summary>
        /// Null before the first OnUpdate and after any text that fails to parse.
        /// </summary>
        private XmlDocument m_xmlDocument;
        private PropertiesManager.PropertyIsChangedEventHandler m_propChangedEventHandler;
        /// <summary>
        /// Created per viewer, so undo history is not shared between open files.
        /// </summary>
        private ICSharpCode.SharpDevelop.Internal.Undo.UndoStack m_undoStack;
    }
}
