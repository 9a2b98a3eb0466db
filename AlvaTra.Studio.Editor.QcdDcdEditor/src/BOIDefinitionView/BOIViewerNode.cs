/*
 * Tree node backed by one XML element, keeping the tree and the XML in step. SetData stores the
 * element, then lets the subclass set its properties and build its child nodes from it. AddNode
 * and DeleteNode change both the tree and the XML. When the view's undo stack accepts changes,
 * they clear it and push a single record, so only the latest add or delete can be undone.
 */
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	public abstract class BOIViewerNode : TreeNode
	{
		private XmlElement m_data;
		private	IItem	m_item;
		protected BOIDefinitionViewer m_controllingView;
		public abstract string HelpTopic { get; }	  

		public abstract object GetProperties();

		public abstract bool CanPaste(XmlElement node);
		public abstract void Paste(XmlElement node);

		protected abstract void SetProperties(XmlElement data);
		protected abstract void CreateChildren(XmlElement data);	  

		public BOIViewerNode(string speakingName, BOIDefinitionViewer theView) : base(speakingName) 
		{
		  m_controllingView = theView;
		}

		public IItem	Item
		{
			get
			{
				return m_item;
			}
			set
			{
				m_item = value;
			}
		}

		public XmlElement	Data
		{
			get
			{
				return m_data;
			}
		}

		/// <summary>
		/// The undo record is pushed after Nodes.Add because UndoableAddNode reads node.Parent. The
		/// tree is only reachable through TreeView once this node sits in a tree.
		/// </summary>
		protected void AddNode(BOIViewerNode node, XmlElement theData)
		{
		  node.SetData(theData);
		  Nodes.Add(node);
		  TreeView.SelectedNode = node;
		  Data.AppendChild(theData);

		  if (m_controllingView.UndoStack.AcceptChanges)
		  {
			m_controllingView.UndoStack.ClearAll();
			m_controllingView.UndoStack.Push(new Undo.UndoableAddNode(node, theData, m_controllingView));
		  }
		}	  

		public void DeleteNode()
		{
		  if (m_controllingView.UndoStack.AcceptChanges)
          {
			m_controllingView.UndoStack.ClearAll();
			m_controllingView.UndoStack.Push(new Undo.UndoableDeleteNode(this, m_data, m_controllingView));
          }
		  // The element must still have an XML parent here; the undo record is made before it is
		  // detached.
		  m_data.ParentNode.RemoveChild(m_data);
		  Remove(); 
		}

		public void SetData(XmlElement data)
		{
		  m_data = data;
		  SetProperties(data);
		  CreateChildren(data);
		}

		/// <summary>
		/// By default a node cannot be deleted; subclasses override this to allow it.
		/// </summary>
		public virtual bool CanDelete()
		{
		  return false;
		}
	}
}
