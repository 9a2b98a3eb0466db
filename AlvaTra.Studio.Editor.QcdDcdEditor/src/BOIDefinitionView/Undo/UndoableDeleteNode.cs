/*
 * Records a tree node deletion in the view's undo stack. Undo pastes a copy of the deleted XML
 * back into the former parent, and Redo deletes the restored node again.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using ICSharpCode.SharpDevelop.Internal.ObjectModel;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Internal.Undo;
using System.Management.Instrumentation; 

using AlvaTra.Studio.Framework.FileWorkflow;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo
{
	public class UndoableDeleteNode : IUndoableOperation
	{

		private XmlNode m_oldData;
		private BOIViewerNode m_deletedNode;
		private BOIViewerNode m_parentDeletedNode;

		private BOIDefinitionViewer m_theView;

		public UndoableDeleteNode(BOIViewerNode deletedNode, XmlNode oldData, BOIDefinitionViewer theView)
		{
			// A deep clone keeps the removed data intact even if the original element changes
			// after deletion.
			m_oldData = oldData.CloneNode(true);

			m_theView = theView;


			m_parentDeletedNode = deletedNode.Parent as BOIViewerNode;
		}

		public void Undo()
		{
			// ignore the next undo steps until this one was undone itself
			m_theView.UndoStack.AcceptChanges = false;

			try
			{

				// If the parent's Paste throws, as it does for several node types, the exception
				// is swallowed and nothing is restored.
				m_parentDeletedNode.Paste((XmlElement) m_oldData);

				// The restored node is taken from the view's current selection. Redo deletes
				// whatever is stored here, so Redo depends on a prior Undo having set it.
				m_deletedNode = m_theView.SelectedNode;
				
			}
			catch (Exception)
			{

			}
			
			m_theView.UndoStack.AcceptChanges = true;
		}

		public void Redo()
		{
			// ignore the next undo steps until this one was redone itself
			m_theView.UndoStack.AcceptChanges = false;

			// Unlike in Undo, an exception from Delete is not caught here, and it leaves
			// AcceptChanges false.
			m_theView.Delete(m_deletedNode);

            m_theView.UndoStack.AcceptChanges = true;
		}
	}
}
