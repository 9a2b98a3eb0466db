using System;
using System.Collections;
using System.Windows.Forms;

namespace AlvaTra.Studio.Editor.TextEditor
{
	/// <summary>
	/// The RichTextBox of the text editor view, keeping its own undo history: Mono's text boxes
	/// undo one character more than was typed. Each change is kept as the text it replaced and the
	/// text put in its place; setting Text starts a new history.
	/// </summary>
	internal class TextHistoryBox : RichTextBox
	{
		private Stack m_undo = new Stack();
		private Stack m_redo = new Stack();
		private string m_text = "";
		private bool m_restoring;

		public override string Text
		{
			get { return base.Text; }
			set
			{
				m_restoring = true;
				base.Text = value;
				m_restoring = false;
				ClearUndo();
			}
		}

		public new bool CanUndo
		{
			get { return m_undo.Count > 0; }
		}

		public new bool CanRedo
		{
			get { return m_redo.Count > 0; }
		}

		public new void Undo()
		{
			Restore(m_undo, m_redo, true);
		}

		public new void Redo()
		{
			Restore(m_redo, m_undo, false);
		}

		public new void ClearUndo()
		{
			m_undo.Clear();
			m_redo.Clear();
		}

		/// <summary>
		/// Records the change before the view hears of it, so the view's handler can undo it.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			string text = base.Text;
			if (!m_restoring)
			{
				int start = 0;
				while (start < m_text.Length && start < text.Length && m_text[start] == text[start])
				{
					start++;
				}
				int end = 0;
				while (end < m_text.Length - start && end < text.Length - start &&
					m_text[m_text.Length - 1 - end] == text[text.Length - 1 - end])
				{
					end++;
				}
				m_undo.Push(new object[] { start, m_text.Substring(start, m_text.Length - start - end), text.Substring(start, text.Length - start - end) });
				m_redo.Clear();
			}
			m_text = text;
			base.OnTextChanged(e);
		}

		/// <summary>
		/// Puts back the replaced text (undo) or the new text (redo) of the last change.
		/// </summary>
		private void Restore(Stack from, Stack to, bool undo)
		{
			if (from.Count == 0)
			{
				return;
			}
			object[] change = (object[])from.Pop();
			to.Push(change);
			string removed = (string)change[undo ? 2 : 1];
			m_restoring = true;
			Select((int)change[0], removed.Length);
			SelectedText = (string)change[undo ? 1 : 2];
			m_restoring = false;
		}
	}
}
