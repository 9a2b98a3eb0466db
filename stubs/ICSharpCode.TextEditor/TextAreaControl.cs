// Stand-in for the text area control of the text editor library (ICSharpCode.TextEditor), written
// from its callers in the QCD/DCD editor's ASCIIView: a scrolling, editable, coloured text view of one document.
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
	/// <summary>
	/// An editable text area. Text is its Document's TextContent; Changed is raised after each
	/// change of the text, once the change is on the document's UndoStack.
	/// </summary>
	public class TextAreaControl : Panel
	{
		private DocumentAggregator m_document = new DocumentAggregator();
		private TextAreaPainter m_painter;
		private VScrollBar m_vScroll = new VScrollBar();
		private HScrollBar m_hScroll = new HScrollBar();
		private TextAreaClipboardHandler m_clipboardHandler;

		public TextAreaControl()
		{
			m_painter = new TextAreaPainter(this, m_document, m_vScroll, m_hScroll);
			Font = new Font(FontFamily.GenericMonospace, 10f);
			m_clipboardHandler = new TextAreaClipboardHandler(m_painter);
			m_painter.Dock = DockStyle.Fill;
			m_vScroll.Dock = DockStyle.Right;
			m_hScroll.Dock = DockStyle.Bottom;
			Controls.Add(m_painter);
			Controls.Add(m_vScroll);
			Controls.Add(m_hScroll);
			m_document.Changed += new EventHandler(DocumentChanged);
		}

		public event EventHandler Changed;

		public IDocumentAggregator Document
		{
			get { return m_document; }
		}

		/// <summary>The inner control that shows the text and takes the keyboard and mouse.</summary>
		public Control TextAreaPainter
		{
			get { return m_painter; }
		}

		public TextAreaClipboardHandler ClipboardHandler
		{
			get { return m_clipboardHandler; }
		}

		public override string Text
		{
			get { return m_document.TextContent; }
			set { m_document.TextContent = value; }
		}

		public void Undo()
		{
			m_document.UndoStack.Undo();
		}

		public void Redo()
		{
			m_document.UndoStack.Redo();
		}

		public void ScrollToCaret()
		{
			m_painter.ScrollToCaret();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			m_painter.Focus();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			m_painter.UpdateLayout();
		}

		private void DocumentChanged(object sender, EventArgs e)
		{
			m_painter.DocumentChanged();
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>The Edit menu's clipboard jobs on the text area.</summary>
	public class TextAreaClipboardHandler
	{
		private TextAreaPainter m_painter;

		internal TextAreaClipboardHandler(TextAreaPainter painter)
		{
			m_painter = painter;
		}

		public void Cut(object sender, EventArgs e)
		{
			if (m_painter.Document.SelectedText.Length > 0)
			{
				Copy(sender, e);
				m_painter.ReplaceSelection("");
			}
		}

		public void Copy(object sender, EventArgs e)
		{
			string text = m_painter.Document.SelectedText;
			if (text.Length > 0)
			{
				Clipboard.SetDataObject(text, true);
			}
		}

		public void Paste(object sender, EventArgs e)
		{
			IDataObject data = Clipboard.GetDataObject();
			if (data != null && data.GetDataPresent(DataFormats.Text))
			{
				m_painter.ReplaceSelection((string) data.GetData(DataFormats.Text));
			}
		}

		/// <summary>Deletes the selection, or else the character after the caret.</summary>
		public void Delete(object sender, EventArgs e)
		{
			m_painter.DeleteForward();
		}

		public void SelectAll(object sender, EventArgs e)
		{
			m_painter.Select(0, m_painter.Document.TextLength);
		}
	}

	/// <summary>
	/// Draws the visible lines with their colours, the selection and the caret, and turns keys and
	/// mouse into caret moves, selections and edits.
	/// </summary>
	internal class TextAreaPainter : Control
	{
		private const int TabSize = 4;
		private const int Margin = 4;

		private TextAreaControl m_owner;
		private DocumentAggregator m_document;
		private VScrollBar m_vScroll;
		private HScrollBar m_hScroll;
		private StringFormat m_format;
		private static Graphics s_measure = Graphics.FromImage(new Bitmap(1, 1));
		private Color[] m_colors;
		private int m_mouseAnchor;
		private int m_firstLine;
		private int m_xOffset;
		private int m_desiredColumn = -1;

		internal TextAreaPainter(TextAreaControl owner, DocumentAggregator document, VScrollBar vScroll, HScrollBar hScroll)
		{
			m_owner = owner;
			m_document = document;
			m_vScroll = vScroll;
			m_hScroll = hScroll;
			m_format = (StringFormat) StringFormat.GenericTypographic.Clone();
			m_format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Cursor = Cursors.IBeam;
			TabStop = true;
			m_document.ViewChanged += new EventHandler(ViewChanged);
			m_document.OffsetToViewHandler = new Func<int, Point>(OffsetToView);
			m_document.Caret.OffsetChanged += new CaretEventHandler(CaretMoved);
			m_vScroll.Scroll += new ScrollEventHandler(Scrolled);
			m_hScroll.Scroll += new ScrollEventHandler(Scrolled);
		}

		internal DocumentAggregator Document
		{
			get { return m_document; }
		}

		private int LineHeight
		{
			get { return Math.Max(1, Font.Height); }
		}

		private int VisibleLines
		{
			get { return Math.Max(1, ClientSize.Height / LineHeight); }
		}

		#region Text changes

		internal void DocumentChanged()
		{
			m_colors = null;
			UpdateLayout();
		}

		/// <summary>Replaces the selection (or inserts at the caret) by text typed or pasted.</summary>
		internal void ReplaceSelection(string text)
		{
			int offset = m_document.Caret.Offset;
			int length = 0;
			if (m_document.SelectionCollection.Count > 0)
			{
				offset = m_document.SelectionCollection[0].Offset;
				length = m_document.SelectionCollection[0].Length;
			}
			m_document.ClearSelection();
			int version = m_document.Version;
			m_document.Change(offset, length, text, true);
			if (m_document.Version == version + 1)
			{
				// Unless a Changed handler has changed the text again (undone the edit).
				m_document.Caret.Offset = offset + text.Length;
			}
			m_desiredColumn = -1;
		}

		internal void DeleteForward()
		{
			if (m_document.SelectionCollection.Count == 0)
			{
				int offset = m_document.Caret.Offset;
				if (offset >= m_document.TextLength)
				{
					return;
				}
				Select(offset, NextPosition(offset) - offset);
			}
			ReplaceSelection("");
		}

		private void DeleteBackward()
		{
			if (m_document.SelectionCollection.Count == 0)
			{
				int offset = m_document.Caret.Offset;
				if (offset == 0)
				{
					return;
				}
				int previous = PreviousPosition(offset);
				Select(previous, offset - previous);
			}
			ReplaceSelection("");
		}

		/// <summary>
		/// Types one character ('\n' for Enter, written with the text's own line delimiter), then
		/// lets the formatting strategy format the line, unless a Changed handler has already
		/// changed the text again (for example undone the character).
		/// </summary>
		private void TypeChar(char ch)
		{
			int version = m_document.Version;
			ReplaceSelection(ch == '\n' ? LineDelimiter() : ch.ToString());
			IFormattingStrategy formatting = m_document.FormattingStrategy;
			if (formatting == null || m_document.Version != version + 1)
			{
				return;
			}
			int caret = m_document.Caret.Offset;
			int line = m_document.GetLineNumberForOffset(caret);
			int column = formatting.FormatLine(line, caret, ch);
			if (ch == '\n')
			{
				LineSegment segment = m_document.GetLineSegment(Math.Min(line, m_document.TotalNumberOfLines - 1));
				m_document.Caret.Offset = segment.Offset + Math.Max(0, Math.Min(column, segment.Length));
			}
		}

		private string LineDelimiter()
		{
			if (m_document.TotalNumberOfLines > 1)
			{
				LineSegment first = m_document.GetLineSegment(0);
				return m_document.TextContent.Substring(first.Length, first.TotalLength - first.Length);
			}
			return Environment.NewLine;
		}

		#endregion

		#region Caret and selection

		/// <summary>Selects length characters at offset and puts the caret at their end.</summary>
		internal void Select(int offset, int length)
		{
			m_document.Caret.Offset = offset + length;
			m_document.SetSelection(new DefaultSelection(m_document, offset, length));
		}

		/// <summary>
		/// Moves the caret. With extend, the selection runs from its end away from the caret (the
		/// caret itself when nothing is selected) to the new place; returns that anchor.
		/// </summary>
		private int MoveCaret(int offset, bool extend)
		{
			int anchor = m_document.Caret.Offset;
			if (!extend)
			{
				m_document.Caret.Offset = offset;
				return m_document.Caret.Offset;
			}
			if (m_document.SelectionCollection.Count > 0)
			{
				ISelection selection = m_document.SelectionCollection[0];
				anchor = anchor == selection.Offset ? selection.Offset + selection.Length : selection.Offset;
			}
			SelectRange(anchor, offset);
			return anchor;
		}

		/// <summary>Selects from anchor to offset with the caret at offset.</summary>
		private void SelectRange(int anchor, int offset)
		{
			m_document.Caret.Move(offset);
			offset = m_document.Caret.Offset;
			m_document.SetSelection(new DefaultSelection(m_document, Math.Min(anchor, offset), Math.Abs(offset - anchor)));
		}

		private int NextPosition(int offset)
		{
			LineSegment line = m_document.GetLineSegmentForOffset(offset);
			return offset == line.Offset + line.Length ? line.Offset + line.TotalLength : offset + 1;
		}

		private int PreviousPosition(int offset)
		{
			int lineNumber = m_document.GetLineNumberForOffset(offset);
			LineSegment line = m_document.GetLineSegment(lineNumber);
			if (offset == line.Offset && lineNumber > 0)
			{
				LineSegment previous = m_document.GetLineSegment(lineNumber - 1);
				return previous.Offset + previous.Length;
			}
			return offset - 1;
		}

		/// <summary>The offset on another line at the same display column as the caret.</summary>
		private int OffsetOnLine(int lineNumber)
		{
			int caret = m_document.Caret.Offset;
			if (m_desiredColumn < 0)
			{
				m_desiredColumn = ColumnOf(caret);
			}
			lineNumber = Math.Max(0, Math.Min(lineNumber, m_document.TotalNumberOfLines - 1));
			LineSegment line = m_document.GetLineSegment(lineNumber);
			int offset = line.Offset;
			int column = 0;
			while (offset < line.Offset + line.Length)
			{
				int next = m_document.GetCharAt(offset) == '\t' ? (column / TabSize + 1) * TabSize : column + 1;
				if (next > m_desiredColumn)
				{
					break;
				}
				column = next;
				offset++;
			}
			return offset;
		}

		private int ColumnOf(int offset)
		{
			LineSegment line = m_document.GetLineSegmentForOffset(offset);
			int column = 0;
			for (int i = line.Offset; i < offset; i++)
			{
				column = m_document.GetCharAt(i) == '\t' ? (column / TabSize + 1) * TabSize : column + 1;
			}
			return column;
		}

		private void CaretMoved(object sender, CaretEventArgs e)
		{
			ScrollToCaret();
		}

		private void ViewChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		#endregion

		#region Keyboard and mouse

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
				case Keys.Home:
				case Keys.End:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Enter:
					return (keyData & Keys.Alt) == 0;
				case Keys.Tab:
					// Ctrl+Tab is left to the window, which switches between documents with it.
					return (keyData & (Keys.Alt | Keys.Control)) == 0;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>The text area takes every character typed, so none goes to a mnemonic.</summary>
		protected override bool IsInputChar(char charCode)
		{
			return true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
			{
				return;
			}
			int caret = m_document.Caret.Offset;
			int lineNumber = m_document.GetLineNumberForOffset(caret);
			LineSegment line = m_document.GetLineSegment(lineNumber);
			bool keepColumn = false;
			e.Handled = true;
			switch (e.KeyCode)
			{
				// Ctrl is ignored for these keys in this stub, so Ctrl+Left and Ctrl+Right move
				// one character, whereas in ICSharpCode.TextEditor they move by a word.
				case Keys.Left:
					MoveCaret(PreviousPosition(caret), e.Shift);
					break;
				case Keys.Right:
					MoveCaret(NextPosition(caret), e.Shift);
					break;
				case Keys.Up:
					MoveCaret(OffsetOnLine(lineNumber - 1), e.Shift);
					keepColumn = true;
					break;
				case Keys.Down:
					MoveCaret(OffsetOnLine(lineNumber + 1), e.Shift);
					keepColumn = true;
					break;
				case Keys.PageUp:
					MoveCaret(OffsetOnLine(lineNumber - VisibleLines), e.Shift);
					keepColumn = true;
					break;
				case Keys.PageDown:
					MoveCaret(OffsetOnLine(lineNumber + VisibleLines), e.Shift);
					keepColumn = true;
					break;
				case Keys.Home:
					MoveCaret(e.Control ? 0 : line.Offset, e.Shift);
					break;
				case Keys.End:
					MoveCaret(e.Control ? m_document.TextLength : line.Offset + line.Length, e.Shift);
					break;
				// Ctrl+Delete removes a single character in this stub, whereas the library deletes
				// a word.
				case Keys.Delete:
					if (e.Shift)
					{
						m_owner.ClipboardHandler.Cut(this, e);
					}
					else
					{
						DeleteForward();
					}
					break;
				// Ctrl+Backspace likewise removes one character here, instead of the previous word
				// as in the library.
				case Keys.Back:
					DeleteBackward();
					break;
				// Insert without a modifier does nothing in this stub, while the library toggles
				// between insert and overwrite mode.
				case Keys.Insert:
					if (e.Control)
					{
						m_owner.ClipboardHandler.Copy(this, e);
					}
					else if (e.Shift)
					{
						m_owner.ClipboardHandler.Paste(this, e);
					}
					break;
				case Keys.A:
				case Keys.C:
				case Keys.X:
				case Keys.V:
				case Keys.Z:
				case Keys.Y:
					e.Handled = e.Control && !e.Alt;
					if (!e.Handled)
					{
						return;
					}
					switch (e.KeyCode)
					{
						case Keys.A: m_owner.ClipboardHandler.SelectAll(this, e); break;
						case Keys.C: m_owner.ClipboardHandler.Copy(this, e); break;
						case Keys.X: m_owner.ClipboardHandler.Cut(this, e); break;
						case Keys.V: m_owner.ClipboardHandler.Paste(this, e); break;
						case Keys.Z: m_owner.Undo(); break;
						case Keys.Y: m_owner.Redo(); break;
					}
					e.SuppressKeyPress = true;
					break;
				default:
					e.Handled = false;
					return;
			}
			if (!keepColumn)
			{
				m_desiredColumn = -1;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled)
			{
				return;
			}
			if (e.KeyChar == '\r' || e.KeyChar == '\n')
			{
				TypeChar('\n');
				e.Handled = true;
			}
			else if (e.KeyChar == '\t' || e.KeyChar >= ' ' && e.KeyChar != (char) 127)
			{
				TypeChar(e.KeyChar);
				e.Handled = true;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if (e.Button == MouseButtons.Left)
			{
				m_mouseAnchor = MoveCaret(OffsetAt(e.Location), (ModifierKeys & Keys.Shift) != 0);
				m_desiredColumn = -1;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && Capture)
			{
				SelectRange(m_mouseAnchor, OffsetAt(e.Location));
			}
			base.OnMouseMove(e);
		}

		/// <summary>Selects the word under the caret before the DoubleClick event is raised.</summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			int start = m_document.Caret.Offset;
			int end = start;
			string text = m_document.TextContent;
			while (start > 0 && Char.IsLetterOrDigit(text, start - 1))
			{
				start--;
			}
			while (end < text.Length && Char.IsLetterOrDigit(text, end))
			{
				end++;
			}
			if (end > start)
			{
				Select(start, end - start);
			}
			base.OnDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			SetFirstLine(m_firstLine - e.Delta / 120 * 3);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		#endregion

		#region Layout and painting

		internal void UpdateLayout()
		{
			int lines = m_document.TotalNumberOfLines;
			m_vScroll.Maximum = Math.Max(0, lines - 1);
			m_vScroll.LargeChange = VisibleLines;
			int longest = 0;
			for (int i = 0; i < lines; i++)
			{
				longest = Math.Max(longest, m_document.GetLineSegment(i).Length);
			}
			int width = Math.Max(1, ClientSize.Width);
			m_hScroll.Maximum = Math.Max(0, longest * CharWidth() + 2 * Margin);
			m_hScroll.LargeChange = width;
			SetFirstLine(m_firstLine);
			SetXOffset(m_xOffset);
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateLayout();
		}

		internal void ScrollToCaret()
		{
			int caret = m_document.Caret.Offset;
			int line = m_document.GetLineNumberForOffset(caret);
			if (line < m_firstLine)
			{
				SetFirstLine(line);
			}
			else if (line >= m_firstLine + VisibleLines)
			{
				SetFirstLine(line - VisibleLines + 1);
			}
			int x = XOf(caret);
			if (x < m_xOffset)
			{
				SetXOffset(x - ClientSize.Width / 4);
			}
			else if (x > m_xOffset + ClientSize.Width - 2 * Margin)
			{
				SetXOffset(x - ClientSize.Width * 3 / 4);
			}
			Invalidate();
		}

		private void SetFirstLine(int line)
		{
			m_firstLine = Math.Max(0, Math.Min(line, m_document.TotalNumberOfLines - VisibleLines));
			m_vScroll.Value = Math.Min(m_firstLine, m_vScroll.Maximum);
			Invalidate();
		}

		private void SetXOffset(int x)
		{
			m_xOffset = Math.Max(0, Math.Min(x, Math.Max(0, m_hScroll.Maximum - m_hScroll.LargeChange + 1)));
			m_hScroll.Value = m_xOffset;
			Invalidate();
		}

		private void Scrolled(object sender, ScrollEventArgs e)
		{
			if (sender == m_vScroll)
			{
				m_firstLine = e.NewValue;
			}
			else
			{
				m_xOffset = e.NewValue;
			}
			Invalidate();
		}

		private int CharWidth()
		{
			return Math.Max(1, (int) Math.Ceiling(s_measure.MeasureString("M", Font, PointF.Empty, m_format).Width));
		}

		/// <summary>The line as shown, tabs expanded, and the shown column of each of its characters.</summary>
		private string ShownLine(LineSegment line, out int[] columns)
		{
			System.Text.StringBuilder shown = new System.Text.StringBuilder();
			columns = new int[line.Length + 1];
			for (int i = 0; i < line.Length; i++)
			{
				columns[i] = shown.Length;
				char c = m_document.GetCharAt(line.Offset + i);
				if (c == '\t')
				{
					shown.Append(' ', TabSize - shown.Length % TabSize);
				}
				else
				{
					shown.Append(c);
				}
			}
			columns[line.Length] = shown.Length;
			return shown.ToString();
		}

		private float Width(Graphics g, string shown, int columns)
		{
			return columns == 0 ? 0f : g.MeasureString(shown.Substring(0, columns), Font, PointF.Empty, m_format).Width;
		}

		/// <summary>The x of an offset in the text, before scrolling.</summary>
		private int XOf(int offset)
		{
			LineSegment line = m_document.GetLineSegmentForOffset(offset);
			int[] columns;
			string shown = ShownLine(line, out columns);
			return Margin + (int) Width(s_measure, shown, columns[Math.Min(offset - line.Offset, line.Length)]);
		}

		private Point OffsetToView(int offset)
		{
			offset = Math.Max(0, Math.Min(offset, m_document.TextLength));
			int line = m_document.GetLineNumberForOffset(offset);
			return new Point(XOf(offset) - m_xOffset, (line - m_firstLine) * LineHeight);
		}

		/// <summary>The offset nearest to a client point.</summary>
		private int OffsetAt(Point p)
		{
			int lineNumber = Math.Max(0, Math.Min(m_firstLine + (int) Math.Floor((double) p.Y / LineHeight), m_document.TotalNumberOfLines - 1));
			LineSegment line = m_document.GetLineSegment(lineNumber);
			int[] columns;
			string shown = ShownLine(line, out columns);
			float x = p.X + m_xOffset - Margin;
			float left = 0f;
			for (int i = 0; i < line.Length; i++)
			{
				float right = Width(s_measure, shown, columns[i + 1]);
				if (x < (left + right) / 2)
				{
					return line.Offset + i;
				}
				left = right;
			}
			return line.Offset + line.Length;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			HighlightingMode mode = m_document.HighlightingStrategy as HighlightingMode;
			if (mode != null && m_colors == null)
			{
				m_colors = mode.Colorize(m_document.TextContent);
			}
			int selStart = 0;
			int selEnd = 0;
			if (m_document.SelectionCollection.Count > 0)
			{
				selStart = m_document.SelectionCollection[0].Offset;
				selEnd = selStart + m_document.SelectionCollection[0].Length;
			}
			int lineHeight = LineHeight;
			int last = Math.Min(m_document.TotalNumberOfLines - 1, m_firstLine + VisibleLines);
			// Only the text lines are drawn, with no gutter of line numbers, which the library
			// shows by default.
			for (int n = m_firstLine; n <= last; n++)
			{
				LineSegment line = m_document.GetLineSegment(n);
				int[] columns;
				string shown = ShownLine(line, out columns);
				int y = (n - m_firstLine) * lineHeight;
				float left = Margin - m_xOffset;
				int i = 0;
				while (i < line.Length)
				{
					int offset = line.Offset + i;
					bool selected = offset >= selStart && offset < selEnd;
					Color color = m_colors != null ? m_colors[offset] : ForeColor;
					int j = i + 1;
					while (j < line.Length && (line.Offset + j >= selStart && line.Offset + j < selEnd) == selected
						&& (m_colors != null ? m_colors[line.Offset + j] : ForeColor) == color)
					{
						j++;
					}
					float x = left + Width(g, shown, columns[i]);
					float right = left + Width(g, shown, columns[j]);
					if (selected)
					{
						g.FillRectangle(SystemBrushes.Highlight, x, y, right - x, lineHeight);
						color = SystemColors.HighlightText;
					}
					using (Brush brush = new SolidBrush(color))
					{
						g.DrawString(shown.Substring(columns[i], columns[j] - columns[i]), Font, brush, x, y, m_format);
					}
					i = j;
				}
				int end = line.Offset + line.Length;
				if (line.TotalLength > line.Length && end >= selStart && end < selEnd)
				{
					g.FillRectangle(SystemBrushes.Highlight, left + Width(g, shown, columns[line.Length]), y, lineHeight / 2, lineHeight);
				}
			}
			// The caret is a fixed two-pixel bar drawn on each paint and does not blink, unlike
			// the library's caret.
			if (Focused)
			{
				Point caret = OffsetToView(m_document.Caret.Offset);
				g.FillRectangle(SystemBrushes.WindowText, caret.X, caret.Y, 2, lineHeight);
			}
			base.OnPaint(e);
		}

		#endregion
	}
}
