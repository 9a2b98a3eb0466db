/*
 * Records one node insertion for undo. Undo deletes the node through the view. Redo pastes the
 * saved XML into the recorded parent and takes the view's selected node as the new one. Both turn
 * AcceptChanges off meanwhile; AddNode and DeleteNode push records only while it is on.
 */
using System.Xml;
using ICSharpCode.SharpDevelop.Internal.Undo;
using AlvaTra.Studio.Framework;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo
{
  public class UndoableAddNode : IUndoableOperation 
  {
	private XmlNode	m_newData;
	private BOIViewerNode	m_insertedNode;
	private	BOIViewerNode	m_parentInsertedNode;
	private BOIDefinitionViewer	m_theView;
	  
	public UndoableAddNode(BOIViewerNode insertedNode, XmlNode newData, BOIDefinitionViewer theView)
	{
	  // Deep copy, so later edits to the live element do not change what Redo pastes.
	  m_newData = newData.CloneNode(true);
	  m_insertedNode = insertedNode;
	  m_theView = theView;
	  m_parentInsertedNode = m_insertedNode.Parent as BOIViewerNode;
	}

	public void Undo()
	{
	  m_theView.UndoStack.AcceptChanges = false;
	  m_theView.Delete(m_insertedNode);
	  m_insertedNode = null;
	  m_theView.UndoStack.AcceptChanges = true;
	}

	public void Redo() 
	{
	  m_theView.UndoStack.AcceptChanges = false;
	  m_parentInsertedNode.Paste(m_newData as XmlElement);
	  m_insertedNode = m_theView.SelectedNode;
	  m_theView.UndoStack.AcceptChanges = true;
	}
  }
}
