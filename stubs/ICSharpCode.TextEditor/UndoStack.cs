// Stand-in for the undo stack of the text editor library (ICSharpCode.SharpDevelop.Internal.Undo),
// written from its callers in the QCD/DCD editor (BOIDefinitionView/Undo, BOIDefinitionViewer, ASCIIView).
using System.Collections;

namespace ICSharpCode.SharpDevelop.Internal.Undo
{
	/// <summary>
	/// One step that can be undone and redone.
	/// </summary>
	public interface IUndoableOperation
	{
		void Undo();
		void Redo();
	}

	/// <summary>
	/// Undo and redo history. An operation is moved to the other stack before it runs, so an
	/// operation that clears the stack while it runs also clears its own entry.
	/// </summary>
	public class UndoStack
	{
		/// <summary>
		/// While false, Push ignores what it is given (operations switch it off while they replay).
		/// </summary>
		public bool AcceptChanges = true;

		private Stack m_undo = new Stack();
		private Stack m_redo = new Stack();

		public bool CanUndo
		{
			get { return m_undo.Count > 0; }
		}

		public bool CanRedo
		{
			get { return m_redo.Count > 0; }
		}

		/// <summary>
		/// Records an operation that has just been done; a new operation ends the redo history.
		/// </summary>
		public void Push(IUndoableOperation operation)
		{
			if (!AcceptChanges)
			{
				return;
			}
			m_undo.Push(operation);
			m_redo.Clear();
		}

		public void Undo()
		{
			if (m_undo.Count > 0)
			{
				IUndoableOperation operation = (IUndoableOperation) m_undo.Pop();
				m_redo.Push(operation);
				operation.Undo();
			}
		}

		public void Redo()
		{
			if (m_redo.Count > 0)
			{
				IUndoableOperation operation = (IUndoableOperation) m_redo.Pop();
				m_undo.Push(operation);
				operation.Redo();
			}
		}

		public void ClearAll()
		{
			m_undo.Clear();
			m_redo.Clear();
		}
	}
}
