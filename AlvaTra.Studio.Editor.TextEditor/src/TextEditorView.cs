/*
 * User control hosting a TextHistoryBox that holds the editor's text; TextEditorMain drives it for
 * loading, saving and search, and it calls back into that editor to set the dirty flag and to
 * save. It also serves clipboard, undo, print and context-menu commands, and shows the caret's
 * line in the workbench. Find, Replace and Replace All read the pattern and options from the
 * shared find dialog and keep the current match range in m_startPos and m_endPos between calls.
 * The SaveAll command is hooked in the constructor and unhooked in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Text;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Properties;
using AlvaTra.Studio.Framework.SourceControl;

namespace AlvaTra.Studio.Editor.TextEditor
{
	public class TextEditorView : UserControl, IClipboardHandler, IUndoOperation, ISearch, IPrintable
	{
		private TextEditorMain m_editor;

		// controls
		private System.ComponentModel.Container components = null;
		private TextHistoryBox richTextBox;

		// member variables
		private FindAndReplaceDialog findReplaceDlg;
		private GotoLineDialog gotoLineDlg;
		/// <summary>
		/// Position from the last RichTextBox.Find, or -1 when nothing was found.
		/// </summary>
		private int m_offset;
		/// <summary>
		/// m_startPos and m_endPos hold the last match range found by FindString or
		/// ReplaceAllStrings, which ReplaceString reuses.
		/// </summary>
		private int m_startPos;
		private int m_endPos;

		public TextEditorView(TextEditorMain editor)
		{
			m_editor = editor;
			findReplaceDlg = FindAndReplaceDialog.GetInstance();
			gotoLineDlg = GotoLineDialog.GetInstance();

			InitializeComponent();

			// get command manager to hook into commands that we need to handle
			ICommand cmd = CommandManager.GetInstance().Get("SaveAll");
			// Every open view hooks SaveAll, so that one command saves all of their editors.
			cmd.Click += new Command.CommandHandler(Save);
		}

		public void ReadFromStream(StreamReader reader)
		{
			// temporarily remove event handler to avoid handling of every character
			richTextBox.TextChanged -= new System.EventHandler(richTextBox_TextChanged);
			richTextBox.Text = reader.ReadToEnd();
			richTextBox.TextChanged += new System.EventHandler(richTextBox_TextChanged);
		}
		public void WriteToStream(StreamWriter writer)
		{
			writer.Write(richTextBox.Text);
		}
		public Stream OpenRead()
		{
			// convert string to byte array
			byte[] byteArray = Encoding.UTF8.GetBytes(richTextBox.Text);

			// The stream is read-only and holds the current, possibly unsaved, text as UTF-8.
			return new MemoryStream(byteArray, false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			ICommand cmd = CommandManager.GetInstance().Get("SaveAll");
			// Unhooked before the base dispose, so a disposed view no longer answers SaveAll.
			cmd.Click -= new Command.CommandHandler(Save);

			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.richTextBox = new TextHistoryBox();
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.AcceptsTab = true;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(150, 150);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = "";
            this.richTextBox.HideSelection = false;
            this.richTextBox.Cursor = Cursors.IBeam;
            this.richTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox_MouseDown);
            this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            this.richTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox_MouseUp);
            this.richTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBox_KeyUp);
            this.richTextBox.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);

            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.richTextBox});
            this.Name = "TextEditorView";
            this.Enter += new System.EventHandler(this.TextEditorView_Enter);
            this.Leave += new System.EventHandler(this.TextEditorView_Leave);
            this.ResumeLayout(false);

		}
		#endregion

		#region RichTextBox Event Handlers
		/// <summary>
		/// Source control is asked only for the first edit of a clean file; once dirty, later edits
		/// skip the check.
		/// </summary>
		private void richTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// check if source control allows editing
			if (!m_editor.Dirty && !SCCAssistant.GetInstance().CanChange(m_editor.FileName))
			{
				// undo last click if source control does not allow edit
				Undo();

				return;
			}

			// set dirty flag
			m_editor.Dirty = true;
		}

		private void richTextBox_SelectionChanged(object sender, System.EventArgs e)
		{
			// update position
			int nIndex = richTextBox.SelectionStart;
			int nLine = richTextBox.GetLineFromCharIndex(nIndex);
			// The control counts lines from 0, while the status label shows them from 1.
			WorkBench.GetInstance().LinePositionInfo = "Line: " + (nLine+1);
		}

		private void TextEditorView_Enter(object sender, System.EventArgs e)
		{
			// update position
			richTextBox_SelectionChanged(sender, e);

			// refresh properties view
			PropertiesManager.ShowProperties(null);
		}

		private void TextEditorView_Leave(object sender, System.EventArgs e)
		{
			// clear position label
			WorkBench.GetInstance().LinePositionInfo = "";
		}

		private void richTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// show context menu
				// crude way to mimic Word behavior when user does
				// a right button click on unselected text
				int nPos = richTextBox.GetCharIndexFromPosition(new Point(e.X, e.Y));
				// A right-click outside the selection moves the caret there; one inside keeps it.
				// With a selection starting at 10 of length 5, a click at 14 keeps it and a click
				// at 15 moves the caret.
				if (richTextBox.SelectionLength == 0 ||
					nPos < richTextBox.SelectionStart ||
					nPos >= richTextBox.SelectionStart + richTextBox.SelectionLength)
				{
					richTextBox.SelectionStart = nPos;
					richTextBox.SelectionLength = 0;
				}
			}
		}

		private void richTextBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// show context menu at mouse position
				IItem item = ItemManager.GetInstance().Get("Text");
				Point pt = richTextBox.PointToScreen(new Point(e.X, e.Y));
				item.ShowContextMenu(pt);
			}
		}

		private void richTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Apps)
			{
				// show context menu at caret position
				IItem item = ItemManager.GetInstance().Get("Text");
				int nPos = richTextBox.SelectionStart;
				Point pt = richTextBox.GetPositionFromCharIndex(nPos);
				// Moved down one text line so the menu opens below the caret instead of over it.
				pt.Y += richTextBox.Font.Height;
				item.ShowContextMenu(richTextBox.PointToScreen(pt));
			}
		}
		#endregion

		#region File Commands
		private void Save(ICommand cmd)
		{
			m_editor.Save();
			// The undo history is cleared, so undo cannot step back past a SaveAll.
			richTextBox.ClearUndo();
		}
		#endregion

		#region Edit Commands
		public void Cut() 
		{ 
			richTextBox.Cut();
		}
		public void Copy() 
		{ 
			richTextBox.Copy();
		}
		public void Paste()
		{ 
			// Only the plain-text format is pasted, which drops any formatting on the clipboard.
			richTextBox.Paste(DataFormats.GetFormat(DataFormats.Text));
		}
		public bool CanCopy() 
		{ 
			return richTextBox.SelectionLength > 0;
		}
		public bool CanPaste() 
		{ 
			// hard to figure it out if full format is available
			IDataObject obj = Clipboard.GetDataObject();
			return obj != null && obj.GetDataPresent(DataFormats.Text);
		}
		public void Delete()
		{
			if (richTextBox.SelectionLength == 0)
			{
				// With no selection, the one character after the caret is selected so it works
				// like the Delete key.
				richTextBox.SelectionLength = 1;
			}
			richTextBox.SelectedText = "";
		}
		public void SelectAll() 
		{ 
			richTextBox.SelectAll();
		}
		public void Undo()
		{
			// undo last operation
			richTextBox.Undo();

			// check if still dirty
			if (!richTextBox.CanUndo)
			{
				m_editor.Dirty = false;
			}
		}
		public bool CanUndo() 
		{ 
			return richTextBox.CanUndo;
		}
		public void Redo()
		{
			richTextBox.Redo();
		}
		public bool CanRedo() 
		{ 
			return richTextBox.CanRedo;
		}
		#endregion

		#region Search support
		public string SelectedText
		{
			get
			{
				// return selection if anything is selected
				if (richTextBox.SelectionLength > 0)
				{
					return richTextBox.SelectedText;
				}

				// otherwise find word nearby caret

				// first find start of word
				string str = richTextBox.Text;
				int nStart = richTextBox.SelectionStart;
				// With text "foo bar" and the caret at 5, the start moves back to 4 and the end
				// moves forward to 7, giving "bar"; a caret between non-word characters gives an
				// empty string.
				while (nStart > 0 && char.IsLetterOrDigit(str, nStart - 1))
				{
					nStart--;
				}

				// then find end of word
				int nEnd = richTextBox.SelectionStart;
				while (nEnd < str.Length && char.IsLetterOrDigit(str, nEnd))
				{
					nEnd++;
				}
			
				// copy word
				return str.Substring(nStart, nEnd - nStart);
			}
		}

		public void Find()
		{
			if (!FindString())
			{
				// display Search complete message.
				MessageBox.Show(
					"Search string not found!",
					Application.ProductName, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
			}
		}

		public void Replace()
		{
			if (!ReplaceString())
			{
				// display Search complete message.
				MessageBox.Show(	
					"Search string not found!", 
					Application.ProductName, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
			}
		}

		public void ReplaceAll()
		{

			int nCount  = ReplaceAllStrings();
			if (nCount > 0) 
			{
				// display Search complete message.
				MessageBox.Show(	
					nCount + " items replaced.", 
					Application.ProductName, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
			}
			else
			{
				// display Search complete message.
				MessageBox.Show(	
					"Search string not found!", 
					Application.ProductName, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
			}
		}

		public int CurrentLineNumber 
		{ 
			get 
			{ 
				int nIndex = richTextBox.SelectionStart;
				return richTextBox.GetLineFromCharIndex(nIndex) + 1; 
			}
		}
		public int TotalNumberOfLines 
		{ 
			get 
			{ 
				int nMaxLength = richTextBox.TextLength;
				// The line index of the position just after the last character, plus one, gives
				// the line count.
				return richTextBox.GetLineFromCharIndex(nMaxLength) + 1; 
			}
		}
		public void GotoLine(int line) 
		{ 
			GotoLine(line, 0);
		}
		public void GotoLine(int line, int column) 
		{ 
			// line is 1-based; the control counts its line breaks (\r\n under Mono) itself. With
			// lines "ab" and "cde", GotoLine(2, 1) gives 3 + 1 = 4, just after 'c'.
			int pos = richTextBox.GetFirstCharIndexFromLine(line - 1);
			richTextBox.Select(pos + column, 0);
			richTextBox.ScrollToCaret();
		}

		public bool CanSearch()
		{
			return true;
		}
		#endregion

		#region Print support
		/// <summary>
		/// Prints the text as it stands in the view.
		/// </summary>
		public PrintDocument PrintDocument
		{
			// A new print document is built on each get from the text at that moment.
			get { return new TextPrintDocument(Path.GetFileName(m_editor.FileName), richTextBox.Text, richTextBox.Font); }
		}
		#endregion

		#region Helper Functions
		private bool FindString()
		{
			if (findReplaceDlg.SearchPattern.Length > 0)
			{
				if (findReplaceDlg.SearchUp)
				{
					m_startPos = 0;
					// Searching up covers the text before the selection; Max(1, ...) keeps the
					// range non-empty when the caret is at 0.
					m_endPos = Math.Max(1, richTextBox.SelectionStart);
				}
				else
				{
					// Searching down starts after the current selection, so repeated Finds move
					// past the last hit. With "ab" selected at 2 in "xxabxxab", the search starts
					// at 4 and selects 6..8.
					m_startPos = Math.Min(richTextBox.TextLength, richTextBox.SelectionStart + richTextBox.SelectedText.Length);
					m_endPos = richTextBox.TextLength + 1;
				}

				m_offset = richTextBox.Find(findReplaceDlg.SearchPattern, m_startPos, m_endPos, GetSearchMode());

				if (m_offset < 0)
				{
					return false;
				}

				// The match is clamped into the text before it is selected.
				m_startPos = Math.Min(richTextBox.TextLength, Math.Max(0, m_offset));
				m_endPos = Math.Min(richTextBox.TextLength, m_startPos + findReplaceDlg.SearchPattern.Length);

				richTextBox.Select(m_startPos, m_endPos - m_startPos);
				richTextBox.ScrollToCaret();

				return true;
			}

			return false;
		}

		private bool ReplaceString()
		{
			if (findReplaceDlg.SearchPattern.Length > 0)
			{
				// The selection is only replaced when it equals the pattern ignoring case,
				// whatever the MatchCase option says.
				if (richTextBox.SelectedText.Length > 0 && 
					richTextBox.SelectedText.ToUpper() == findReplaceDlg.SearchPattern.ToUpper())
				{
					richTextBox.SelectedText = findReplaceDlg.ReplacePattern;

					if (findReplaceDlg.SearchUp)
					{
						// After replacing, the caret sits after the new text; going back to the
						// match start makes the upward search end before it.
						richTextBox.SelectionStart = m_startPos;
					}
				}

				return FindString();
			}

			return false;
		}

		private int ReplaceAllStrings()
		{
			int i = 0;
			m_startPos = m_endPos = 0;

			if (findReplaceDlg.SearchPattern.Length > 0)
			{
				bool bStatus = true;
				// Reverse is removed, so Replace All always works forward.
				RichTextBoxFinds mode = GetSearchMode() & ~RichTextBoxFinds.Reverse;
				string strSearch = findReplaceDlg.SearchPattern;
				string strReplace = findReplaceDlg.ReplacePattern;
			
				// The first pass replaces nothing because start and end are both 0; it only finds
				// the first match.
				while (bStatus)
				{
					// do replace
					if (m_startPos < m_endPos)
					{
						richTextBox.Select(m_startPos, m_endPos - m_startPos);
						richTextBox.SelectedText = strReplace;
						i++;
					}

					// find next match from after replace
					m_startPos = Math.Min(richTextBox.TextLength, richTextBox.SelectionStart + richTextBox.SelectedText.Length);
					m_startPos = richTextBox.Find(strSearch, m_startPos, richTextBox.TextLength + 1, mode);
					if (m_startPos < 0)
					{
						bStatus = false;
					}

					// When nothing was found these values are clamped but unused, because the loop
					// then ends.
					m_startPos = Math.Min(richTextBox.TextLength, Math.Max(0, m_startPos));
					m_endPos = Math.Min(richTextBox.TextLength, m_startPos + strSearch.Length);
				}
			}

			return i;
		}

		private RichTextBoxFinds GetSearchMode()
		{
			// Combines the dialog's options, for example MatchCase | Reverse when both are set.
			RichTextBoxFinds mode = RichTextBoxFinds.None;
			if (findReplaceDlg.MatchCase)
			{
				mode |= RichTextBoxFinds.MatchCase;
			}
			if (findReplaceDlg.SearchUp)
			{
				mode |= RichTextBoxFinds.Reverse;
			}
			return mode;
		}
		#endregion
	}
}
