/*
 * Records one property edit made in the BOI definition viewer. It keeps the property name, the old
 * and new values, and the node selected when the edit was recorded, so Undo and Redo can write the
 * old or new value back to that node.
 */
using System;
using ICSharpCode.SharpDevelop.Internal.Undo;
using AlvaTra.Studio.Framework.Properties;
using AlvaTra.Studio.Framework.Plugins;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo
{
	/// <summary>
	/// An UndoableOperation is a single operation in the UnduStack (that
	/// controlls the complete Undo- and Redo-process in FormMain)
	/// </summary>
    public class UndoablePropertyChange : IUndoableOperation
	{
        private BOIViewerNode m_selectedNode;
        private BOIDefinitionViewer m_theView;
        private string m_changedProperty;
        private object m_oldValue;
        private object m_newValue;

        public UndoablePropertyChange(BOIDefinitionViewer theView, string changedProperty, object oldValue, object newValue)
        {
            m_theView = theView;
            // Captured now, since the selection may have moved by the time Undo or Redo runs.
            m_selectedNode = theView.SelectedNode;
            m_changedProperty = changedProperty;
            m_oldValue = oldValue;
            m_newValue = newValue;
        }

        #region IUndoableOperation implementation

        /// <summary>
        /// Performs the Undo operation
        /// </summary>
		public void Undo() 
		{
            // Switched off while the value is written back, so the replayed write is not taken as
            // a fresh change; it is switched on again even if the write throws.
            m_theView.UndoStack.AcceptChanges = false;

            try
            {
                m_theView.SelectedNode = m_selectedNode;
                PropertiesManager.SetPropertyValue(m_changedProperty, m_oldValue);
            }
            catch (Exception)
            {
            }

            m_theView.UndoStack.AcceptChanges = true;
		}

        /// <summary>
        /// Performs the Redo operation
        /// </summary>
		public void Redo() 
		{
            m_theView.UndoStack.AcceptChanges = false;

            try
            {
                m_theView.SelectedNode = m_selectedNode;
                PropertiesManager.SetPropertyValue(m_changedProperty, m_newValue);
            }
            catch (Exception)
            {
            }

            m_theView.UndoStack.AcceptChanges = true;

        }

        #endregion
	}
}
