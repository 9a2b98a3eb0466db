// Stand-in for the document model of the text editor library (ICSharpCode.TextEditor.Document):
// text, lines, caret, selection and undo of one text area, written from its callers in the QCD/DCD editor's ASCIIView.
using System;
using System.Collections.Generic;
using System.Drawing;
using ICSharpCode.SharpDevelop.Internal.Undo;

namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// The text shown in a TextAreaControl. Offsets count characters of TextContent; line numbers
	/// start at 0; "\r\n", "\n" and "\r" each end a line.
	/// </summary>
	public interface IDocumentAggregator
	{
		/// <summary>Setting it starts a new text: no undo history, caret at the start.</summary>
		string TextContent { get; set; }
		int TextLength { get; }
		int TotalNumberOfLines { get; }
		char GetCharAt(int offset);
		int GetLineNumberForOffset(int offset);
		LineSegment GetLineSegment(int lineNumber);
		LineSegment GetLineSegmentForOffset(int offset);
		void Insert(int offset, string text);
		void Replace(int offset, int length, string text);
		Caret Caret { get; }
		string SelectedText { get; }
		SelectionCollection SelectionCollection { get; }
		void SetSelection(ISelection selection);
		/// <summary>Client position of an offset in the text area (top left of its character).</summary>
		Point OffsetToView(int offset);
		IHighlightingStrategy HighlightingStrategy { get; set; }
		IFoldingStrategy FoldingStrategy { get; set; }
		IFormattingStrategy FormattingStrategy { get; set; }
		UndoStack UndoStack { get; }
	}

	/// <summary>
	/// One line: Offset of its first character, TotalLength including its line delimiter.
	/// </summary>
	public class LineSegment
	{
		private int m_offset;
		private int m_length;
		private int m_delimiterLength;

		internal LineSegment(int offset, int length, int delimiterLength)
		{
			m_offset = offset;
			m_length = length;
			m_delimiterLength = delimiterLength;
		}

		public int Offset
		{
			get { return m_offset; }
		}

		public int TotalLength
		{
			get { return m_length + m_delimiterLength; }
		}

		public int DelimiterLength
		{
			get { return m_delimiterLength; }
		}

		/// <summary>Length without the delimiter.</summary>
		internal int Length
		{
			get { return m_length; }
		}
	}

	public delegate void CaretEventHandler(object sender, CaretEventArgs e);

	public class CaretEventArgs : EventArgs
	{
	}

	/// <summary>
	/// The insertion point. Setting Offset moves it and clears the selection.
	/// </summary>
	public class Caret
	{
		private DocumentAggregator m_document;
		private int m_offset;

		internal Caret(DocumentAggregator document)
		{
			m_document = document;
		}

		/// <summary>Raised whenever the caret moves, by keys, mouse or code.</summary>
		public event CaretEventHandler OffsetChanged;

		public int Offset
		{
			get { return m_offset; }
			set
			{
				m_document.ClearSelection();
				Move(value);
			}
		}

		/// <summary>Moves the caret (clamped to the text) without touching the selection.</summary>
		internal void Move(int offset)
		{
			offset = Math.Max(0, Math.Min(offset, m_document.TextLength));
			if (offset != m_offset)
			{
				m_offset = offset;
				m_document.OnCaretMoved();
				if (OffsetChanged != null)
				{
					OffsetChanged(this, new CaretEventArgs());
				}
			}
		}
	}

	public interface ISelection
	{
		int Offset { get; }
		int Length { get; }
	}

	public class DefaultSelection : ISelection
	{
		private int m_offset;
		private int m_length;

		public DefaultSelection(IDocumentAggregator document, int offset, int length)
		{
			m_offset = offset;
			m_length = length;
		}

		public int Offset
		{
			get { return m_offset; }
		}

		public int Length
		{
			get { return m_length; }
		}
	}

	/// <summary>The selected ranges of a document (none or one).</summary>
	public class SelectionCollection
	{
		private ISelection m_selection;

		public ISelection this[int index]
		{
			get
			{
				if (index != 0 || m_selection == null)
				{
					throw new ArgumentOutOfRangeException("index");
				}
				return m_selection;
			}
		}

		internal int Count
		{
			get { return m_selection == null ? 0 : 1; }
		}

		internal void Set(ISelection selection)
		{
			m_selection = selection != null && selection.Length > 0 ? selection : null;
		}
	}

	/// <summary>
	/// The document of a TextAreaControl. Every change of the text is recorded on the UndoStack
	/// before Changed is raised; changes made while undoing or redoing are not recorded again.
	/// Changes made through Insert and Replace leave the caret where it is (kept inside the text).
	/// </summary>
	internal class DocumentAggregator : IDocumentAggregator
	{
		private string m_text = "";
		private List<LineSegment> m_lines = new List<LineSegment>();
		private Caret m_caret;
		private SelectionCollection m_selection = new SelectionCollection();
		private UndoStack m_undoStack = new UndoStack();
		private IHighlightingStrategy m_highlightingStrategy;
		private IFoldingStrategy m_foldingStrategy;
		private IFormattingStrategy m_formattingStrategy;

		/// <summary>Counts the changes of the text, so the view can tell if a handler changed it.</summary>
		internal int Version;

		/// <summary>Raised after each change of the text.</summary>
		internal event EventHandler Changed;

		/// <summary>Raised when the caret moves, the selection changes or the colouring changes.</summary>
		internal event EventHandler ViewChanged;

		/// <summary>Maps an offset to client coordinates; set by the view.</summary>
		internal Func<int, Point> OffsetToViewHandler;

		internal DocumentAggregator()
		{
			m_caret = new Caret(this);
			SplitLines();
		}

		public string TextContent
		{
			get { return m_text; }
			set
			{
				m_text = value == null ? "" : value;
				SplitLines();
				Version++;
				m_undoStack.ClearAll();
				m_caret.Offset = 0;
				OnChanged();
			}
		}

		public int TextLength
		{
			get { return m_text.Length; }
		}

		public int TotalNumberOfLines
		{
			get { return m_lines.Count; }
		}

		public char GetCharAt(int offset)
		{
			return m_text[offset];
		}

		public int GetLineNumberForOffset(int offset)
		{
			int low = 0;
			int high = m_lines.Count - 1;
			while (low < high)
			{
				int mid = (low + high + 1) / 2;
				if (m_lines[mid].Offset <= offset)
				{
					low = mid;
				}
				else
				{
					high = mid - 1;
				}
			}
			return low;
		}

		public LineSegment GetLineSegment(int lineNumber)
		{
			return m_lines[lineNumber];
		}

		public LineSegment GetLineSegmentForOffset(int offset)
		{
			return m_lines[GetLineNumberForOffset(offset)];
		}

		public void Insert(int offset, string text)
		{
			Change(offset, 0, text, true);
		}

		public void Replace(int offset, int length, string text)
		{
			Change(offset, length, text, true);
		}

		public Caret Caret
		{
			get { return m_caret; }
		}

		public string SelectedText
		{
			get
			{
				if (m_selection.Count == 0)
				{
					return "";
				}
				return m_text.Substring(m_selection[0].Offset, m_selection[0].Length);
			}
		}

		public SelectionCollection SelectionCollection
		{
			get { return m_selection; }
		}

		public void SetSelection(ISelection selection)
		{
			if (selection != null && (selection.Offset < 0 || selection.Offset + selection.Length > m_text.Length))
			{
				throw new ArgumentOutOfRangeException("selection");
			}
			m_selection.Set(selection);
			OnViewChanged();
		}

		public Point OffsetToView(int offset)
		{
			return OffsetToViewHandler == null ? Point.Empty : OffsetToViewHandler(offset);
		}

		public IHighlightingStrategy HighlightingStrategy
		{
			get { return m_highlightingStrategy; }
			set
			{
				m_highlightingStrategy = value;
				OnViewChanged();
			}
		}

		public IFoldingStrategy FoldingStrategy
		{
			get { return m_foldingStrategy; }
			set { m_foldingStrategy = value; }
		}

		public IFormattingStrategy FormattingStrategy
		{
			get { return m_formattingStrategy; }
			set { m_formattingStrategy = value; }
		}

		public UndoStack UndoStack
		{
			get { return m_undoStack; }
		}

		/// <summary>
		/// Replaces length characters at offset by text; records the change on the undo stack when
		/// record is true. The selection is kept while it still lies inside the text.
		/// </summary>
		internal void Change(int offset, int length, string text, bool record)
		{
			if (text == null)
			{
				text = "";
			}
			string old = m_text.Substring(offset, length);
			m_text = m_text.Substring(0, offset) + text + m_text.Substring(offset + length);
			SplitLines();
			Version++;
			if (record)
			{
				m_undoStack.Push(new TextChange(this, offset, old, text));
			}
			if (m_selection.Count > 0 && m_selection[0].Offset + m_selection[0].Length > m_text.Length)
			{
				m_selection.Set(null);
			}
			m_caret.Move(m_caret.Offset);
			OnChanged();
		}

		internal void ClearSelection()
		{
			if (m_selection.Count > 0)
			{
				m_selection.Set(null);
				OnViewChanged();
			}
		}

		internal void OnCaretMoved()
		{
			OnViewChanged();
		}

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}

		private void OnViewChanged()
		{
			if (ViewChanged != null)
			{
				ViewChanged(this, EventArgs.Empty);
			}
		}

		private void SplitLines()
		{
			m_lines.Clear();
			int start = 0;
			for (int i = 0; i < m_text.Length; i++)
			{
				char c = m_text[i];
				if (c == '\r' || c == '\n')
				{
					int delimiter = (c == '\r' && i + 1 < m_text.Length && m_text[i + 1] == '\n') ? 2 : 1;
					m_lines.Add(new LineSegment(start, i - start, delimiter));
					i += delimiter - 1;
					start = i + 1;
				}
			}
			m_lines.Add(new LineSegment(start, m_text.Length - start, 0));
		}

		/// <summary>
		/// One recorded change: old text at offset replaced by new text. Undo and redo put the
		/// caret after the text they restore.
		/// </summary>
		private class TextChange : IUndoableOperation
		{
			private DocumentAggregator m_document;
			private int m_offset;
			private string m_oldText;
			private string m_newText;

			public TextChange(DocumentAggregator document, int offset, string oldText, string newText)
			{
				m_document = document;
				m_offset = offset;
				m_oldText = oldText;
				m_newText = newText;
			}

			public void Undo()
			{
				m_document.Change(m_offset, m_newText.Length, m_oldText, false);
				m_document.Caret.Offset = m_offset + m_oldText.Length;
			}

			public void Redo()
			{
				m_document.Change(m_offset, m_oldText.Length, m_newText, false);
				m_document.Caret.Offset = m_offset + m_newText.Length;
			}
		}
	}
}
