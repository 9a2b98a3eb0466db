using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using ICSharpCode.TextEditor.Document;
using ICSharpCode.TextEditor;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Properties;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.ASCIIView
{
	/// <summary>
	/// This class implements the under lying code of an ASCII editor of a QCD file.
	/// </summary>
    public class ASCIIViewer : IQcdDcdEditorView, IClipboardHandler, IUndoOperation, ISearch, IPrintable
	{
        private const int TABSTOP = 4;

        public ASCIIViewer( string fileName, QcdDcdEditorMain editorControl )
        {
            /** Call plugin manager to obtain plugin directory; used in
             *  checking if XML syntax files exist at proper locations.
             *  Note: if either file (.xsd or .xshd) is missing
             *  an exception will be thrown.
             */
            string directory = PluginManager.GetInstance().GetPluginDirectory();
            string name = "Mode.xsd";
            // GetFiles returns an empty array when there is no match, so an empty enumerator means
            // the file is missing; a missing directory throws instead.
            string[] files = System.IO.Directory.GetFiles(directory, name);
        	IEnumerator fileEnum = files.GetEnumerator();
        	if (!fileEnum.MoveNext())
        	{
            	throw new Exception("Failed to locate meta configuration file (" + name + ") for syntax coloring");
			}

            name = "XML-Mode.xshd";
            files = System.IO.Directory.GetFiles(directory, name);
        		fileEnum = files.GetEnumerator();
        		if (!fileEnum.MoveNext())
                {
                	throw new Exception("Failed to locate default configuration file (" + name + ") for syntax coloring");
                }

			// Initialize all handlers
			m_asciiEditControl = new TextAreaControl();
			// Handlers are attached before FileName is set below, so setting the highlighting
			// strategy happens with the handlers already in place.
			m_asciiEditControl.Changed += new EventHandler(TextChanged);
            m_asciiEditControl.Document.Caret.OffsetChanged += new CaretEventHandler(NewCaretPos);
            m_asciiEditControl.TextAreaPainter.KeyUp += new KeyEventHandler(OnKeyUp);
            m_asciiEditControl.TextAreaPainter.MouseUp += new MouseEventHandler(OnMouseUp);
            m_asciiEditControl.TextAreaPainter.DoubleClick += new EventHandler(OnDoubleClick);
			m_editorControl = editorControl;
            findReplaceDlg = FindAndReplaceDialog.GetInstance();
            gotoLineDlg = GotoLineDialog.GetInstance();

			// Initialize the internal data structures
			FileName = fileName;
        	// Folding and formatting strategies need the document of the control created above, so
        	// this must come after the control is built.
        	SetASCIIEditorStrategies();

        	// Initiate F1 key support
		WorkBench.GetInstance().AddF1KeySupport(m_asciiEditControl, "htm\\BOIStudio\\QCDDCDEditor\\XMLText.html");
        }

        /// <summary>
        /// The name of the file this instance is capable of displaying.
        /// </summary>
        public string FileName
		{
			get { return m_fileName; }
			set
			{
				m_fileName = value;
				// Setting the file name also picks the highlighting strategy, so renaming the file
				// can change the coloring.
				m_asciiEditControl.Document.HighlightingStrategy = ASCIIViewerHighlightingStrategy.getStrategyFor(m_fileName);
			}
		}

        /// <summary>
        /// Gives the current line where the cursor is in the ASCII view, together
        /// with the position of the column index.
        /// </summary>
        public string LinePositionInfo
        {
            get
            {
                int off = m_asciiEditControl.Document.Caret.Offset;
                int line = m_asciiEditControl.Document.GetLineNumberForOffset(off);
                // Correction factor (differences in numbering)
                line++;
                LineSegment segment = m_asciiEditControl.Document.GetLineSegmentForOffset(off);
                // The column also starts at one: the caret at the start of a line gives Col 1.
                int col = off - segment.Offset + 1;
                return String.Format("Line: {0,5}  Col: {1,3}", line, col);
            }
        }

        /// <summary>
        /// The dirty editor flag.
        /// </summary>
        public bool Dirty
		{
			get { return m_editorControl.Dirty; }
			set { m_editorControl.Dirty = value; }
		}

        /// <summary>
        /// The font of this editor view.
        /// </summary>
        public Font FontValue
        {
            get { return m_asciiEditControl.Font; }
            set { m_asciiEditControl.Font = value; }
        }

        /// <summary>
        /// Access to the control being used for the view of the ASCII type.
        /// </summary>
		public Control ViewControl
		{
			get { return m_asciiEditControl; }
		}

        /// <summary>
        /// Default text item which is being displayed on the tab page.
        /// </summary>
    	public IItem ItemForTabPage
    	{
    		get { return ItemManager.GetInstance().Get( "TabText" ); }
    	}

        /// <summary>
        /// Returns the text contents of the XML file.
        /// </summary>
        /// <returns></returns>
		public string GetFileContents()
		{
			return m_asciiEditControl.Document.TextContent;
		}

        /// <summary>
        /// Does nothing; the text view applies no schema validation.
        /// </summary>
        public void ValidateXmlDocument(XmlDocument doc)
        {
        }

        /// <summary>
        /// Displays the properties window, one the necessary information is
        /// set in this instance.
        /// </summary>
		public void ShowProperties()
		{
			PropertiesManager.ShowProperties( null );
		}

        /// <summary>
        /// Prints the text as it stands in the view.
        /// </summary>
        public PrintDocument PrintDocument
        {
            get { return new TextPrintDocument(Path.GetFileName(m_fileName), GetFileContents(), m_asciiEditControl.Font); }
        }

		public void ClearUndoStack()
		{
			m_asciiEditControl.Document.UndoStack.ClearAll();
		}

		public void OnUpdate()
		{
			try
			{
				string contents = m_editorControl.FileContents;

				// The text is replaced only when it differs, so an unchanged file keeps the caret,
				// the scroll position and the undo history.
				if( ! m_asciiEditControl.Document.TextContent.Equals( contents ) )
				{
					// Replacing the text fires Changed, which runs TextChanged and can mark the
					// editor dirty.
					m_asciiEditControl.Document.TextContent = contents;
					m_asciiEditControl.Refresh();
				}
			}
			catch( Exception ex )
			{
				ErrorDialog.Show( ex.Message, null, MessageBoxIcon.Error, ex );
			}
		}

        /// <summary>
        /// Use edit control Clipboard handler for the cut operation.
        /// </summary>
		public void Cut()
		{
			m_asciiEditControl.ClipboardHandler.Cut( null, null );
		}

        /// <summary>
        /// Use edit control Clipboard handler for the copy operation.
        /// </summary>
		public void Copy()
		{
			m_asciiEditControl.ClipboardHandler.Copy( null, null );
		}

        /// <summary>
        /// Use edit control Clipboard handler for the paste operation.
        /// </summary>
		public void Paste()
		{
			m_asciiEditControl.ClipboardHandler.Paste(null, null);
		}

        /// <summary>
        /// Finds out if data can be copied to the clipboard.
        /// </summary>
        /// <returns></returns>
		public bool CanCopy()
		{
			return(m_asciiEditControl.Document.SelectedText.Length > 0);
		}

        /// <summary>
        /// Finds out is there is data available to be pasted from the clipboard
        /// </summary>
        /// <returns></returns>
		public bool CanPaste()
		{
			IDataObject data = Clipboard.GetDataObject();
			// GetDataObject returns null when the clipboard is empty (Mono).
			if ( data != null && data.GetDataPresent(DataFormats.Text ) )
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Executes the Delete command on the Edit control
        /// </summary>
        public void Delete()
        {
            m_asciiEditControl.ClipboardHandler.Delete( null, null );
        }

        /// <summary>
        /// Executes the SelectAll command on the Edit control
        /// </summary>
        public void SelectAll()
        {
            m_asciiEditControl.ClipboardHandler.SelectAll( null, null );
        }

        /// <summary>
        /// Undoes the previous action, and Refreshes the display.
        /// </summary>
        public void Undo()
        {
            m_asciiEditControl.Undo();
            m_asciiEditControl.Refresh();
        }

        /// <summary>
        /// Determines if a Undo action is possible.
        /// </summary>
        /// <returns></returns>
        public bool CanUndo()
        {
            return m_asciiEditControl.Document.UndoStack.CanUndo;
        }

        /// <summary>
        /// Executes a Redo action, and refreshes the display.
        /// </summary>
        public void Redo()
        {
            m_asciiEditControl.Redo();
            m_asciiEditControl.Refresh();
        }

        /// <summary>
        /// Determines if a Redo action is possible.
        /// </summary>
        /// <returns></returns>
        public bool CanRedo()
        {
            return m_asciiEditControl.Document.UndoStack.CanRedo;
        }


		#region ISearch Members

        /// <summary>
        /// Gets the selected text, or, if nothing is selected in the focus editor, the
        /// word under the cursor.
        /// </summary>
        public string SelectedText
		{
    		get
    		{
    			// If we have selected text, return that value
    			if( m_asciiEditControl.Document.SelectedText.Length > 0)
                {
                    return m_asciiEditControl.Document.SelectedText;
                }

        		// Otherwise, we use the word currently under the caret as search text
        		string text = m_asciiEditControl.Text;
        		int s = m_asciiEditControl.Document.Caret.Offset;

    			// Walks back from the caret while the character before it is a letter or digit, so
    			// s ends at the start of the word.
    			while(s > 0)
    			{
    				if(Char.IsLetterOrDigit(text, s-1) == false)
    				{
    					break;
    				}

    				s--;
    			}

    			int e = m_asciiEditControl.Document.Caret.Offset;

    			while(e < text.Length)
    			{
    				if(Char.IsLetterOrDigit(text, e) == false)
    				{
    					break;
    				}

    				e++;
    			}

    			// Returns empty when the caret is not next to a letter or digit, because s then
    			// equals e.
    			return text.Substring( s, e-s );
    		}
		}

        /// <summary>
        /// Searches for the search pattern, using the Find dialog.
        /// </summary>
		public void Find()
		{
			// Show the find dialog
			if( FindString() == false )
			{
				MessageBox.Show( "Search string not found!", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information );
				return;
			}
		}

        /// <summary>
        /// Searches for the search string, and replaces them with the replace string,
        /// using the Find and Replace dialog.
        /// </summary>
		public void Replace()
		{
			// Show the replace dialog
			if( ReplaceString() == false )
			{
				MessageBox.Show( "Search string not found!", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information );
				return;
			}
		}

        /// <summary>
        /// Replaces all instances of the search pattern with the replace pattern,
        /// using the Find and Replace dialog.
        /// </summary>
		public void ReplaceAll()
		{
			// Show the replace dialog
			int count = ReplaceAllStrings();

			// Inform the user about the results of the Replace All action
			if( count > 0 )
			{
				MessageBox.Show( count.ToString() + " items replaced." , Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
			else
			{
				MessageBox.Show( "Search string not found!", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

        /// <summary>
        /// Returns the current line number based on the offset setting of the carret in the editor control.
        /// </summary>
        public int CurrentLineNumber
        {
            get
            {
                int off = m_asciiEditControl.Document.Caret.Offset;
                int line = m_asciiEditControl.Document.GetLineNumberForOffset(off);

                // Correction factor (differences in numbering)
                line++;

                return line;
            }
        }

        public int TotalNumberOfLines
        {
            get { return m_asciiEditControl.Document.TotalNumberOfLines; }
        }

        public void GotoLine(int line)
        {
            this.GotoLine(line, 0);
        }

        /// <summary>
        /// Goes to a specific line and column indices in the editor text area.
        /// </summary>
        /// <param name="line">line to go to (starting at 1)</param>
        /// <param name="column">Offset added to the start of the line</param>
        public void GotoLine(int line, int column)
		{
            // Move the caret to the proper line in the text area
            LineSegment lineSegment = m_asciiEditControl.Document.GetLineSegment(line-1);
            // line starts at 1 and GetLineSegment starts at 0, so line must be from 1 to
            // TotalNumberOfLines; the column is not checked against the line length.
            m_asciiEditControl.Document.Caret.Offset = lineSegment.Offset + column;

            m_asciiEditControl.ScrollToCaret();
        }

        /// <summary>
        /// Determines if the search action is allowed.
        /// </summary>
        /// <returns></returns>
        public bool CanSearch()
        {
            return true;
        }

        /// <summary>
        /// Searches for the FindAndReplaceDialog.SearchPattern taking into account
        /// the value of FindAndReplaceDialog.SearchUp and FindAndReplaceDialog.MatchCase
        /// </summary>
        /// <returns></returns>
        private bool FindString()
        {
            if ( m_asciiEditControl != null &&
				 findReplaceDlg.SearchPattern.Length > 0)
			{
                m_startPos = m_asciiEditControl.Document.Caret.Offset;

                // Do we go up or down?
                if( findReplaceDlg.SearchUp )
                {
                    // Search from current position backward
                    // For Consistency we start at a position something before the current position
                    m_startPos = Math.Max( 0, m_startPos-findReplaceDlg.SearchPattern.Length );

                    // And check against matching case
                    if( findReplaceDlg.MatchCase )
                    {
                        m_offset = m_asciiEditControl.Document.TextContent.LastIndexOf(
                            findReplaceDlg.SearchPattern, m_startPos );
                    }
                    else
                    {
                        // Both the text and the pattern are upper-cased so that the
                        // case-insensitive search keeps the same offsets.
                        m_offset = m_asciiEditControl.Document.TextContent.ToUpper().LastIndexOf(
                            findReplaceDlg.SearchPattern.ToUpper(), m_startPos );
                    }
                }
                else
                {
                    // Check against matching case
                    if( findReplaceDlg.MatchCase )
                    {
                        m_offset = m_asciiEditControl.Document.TextContent.IndexOf(
                            findReplaceDlg.SearchPattern, m_startPos );
                    }
                    else
                    {
                        m_offset = m_asciiEditControl.Document.TextContent.ToUpper().IndexOf(
                            findReplaceDlg.SearchPattern.ToUpper(), m_startPos );
                    }
                }

				// If we are at the end of the document, or search string not found...
				if( m_offset < 0 )
				{
					// No match
					return false;
				}

				// Regulate values
   				m_startPos = Math.Min( m_asciiEditControl.Document.TextLength, Math.Max( 0, m_offset ) );
				// The end is clamped to the text length, so the selection never runs past the end
				// of the document.
				m_endPos = Math.Min( m_asciiEditControl.Document.TextLength, m_startPos + findReplaceDlg.SearchPattern.Length );
				// The caret is put at the end of the match, so the next forward search starts
				// after it.
				m_asciiEditControl.Document.Caret.Offset = m_endPos;
				m_asciiEditControl.Document.SetSelection( new DefaultSelection( m_asciiEditControl.Document, m_startPos, m_endPos - m_startPos ) );

  				return true;
			}

			// No match
			return false;
		}

        /// <summary>
        /// Searches the FindAndReplaceDialog.SearchPattern and replaces it with
        /// the FindAndReplaceDialog.ReplacePattern string.
        /// </summary>
        /// <returns></returns>
        private bool ReplaceString()
		{
            if ( m_asciiEditControl != null &&
				 findReplaceDlg.SearchPattern.Length > 0)
			{
				// Currently matching selected string?
				if( m_asciiEditControl.Document.SelectedText.Length > 0 &&
					m_asciiEditControl.Document.SelectedText.ToUpper() == findReplaceDlg.SearchPattern.ToUpper())
				{
					// If so, replace it
					m_asciiEditControl.Document.Replace(m_asciiEditControl.Document.SelectionCollection[0].Offset,
						findReplaceDlg.SearchPattern.Length, findReplaceDlg.ReplacePattern);
					// The caret is moved past the new text so that FindString below carries on
					// after the replacement instead of matching it again.
					m_asciiEditControl.Document.Caret.Offset = m_asciiEditControl.Document.SelectionCollection[0].Offset + findReplaceDlg.ReplacePattern.Length;
				}

				return FindString();
			}

			// No match
			return false;
		}

        /// <summary>
        /// Keeps on replacing the FindAndReplaceDialog.SearchPattern string with the
        /// FindAndReplaceDialog.ReplacePattern string iteratively, until no more matches
        /// are made.
        /// </summary>
        /// <returns></returns>
        private int ReplaceAllStrings()
		{
			int count = 0;
			// With start equal to end, the first loop pass replaces nothing and only searches from
			// the top of the document.
			m_startPos = m_endPos = 0;
			bool keepOnLooping;

            if ( m_asciiEditControl != null &&
				 findReplaceDlg.SearchPattern.Length > 0)
			{
				keepOnLooping = true;
				while( keepOnLooping )
				{
					// Replace found string, first check range
					if( m_startPos < m_endPos )
					{
						m_asciiEditControl.Document.Replace(m_startPos,
							findReplaceDlg.SearchPattern.Length, findReplaceDlg.ReplacePattern);
						// The search restarts after the inserted text, so a replace pattern that
						// contains the search pattern does not loop forever.
						m_startPos += findReplaceDlg.ReplacePattern.Length;
						count++;
					}

					// Check against matching case
                    string contents = m_asciiEditControl.Document.TextContent;
                    // Upper-cased only for the case-insensitive branch; the case-sensitive branch
                    // uses the pattern as typed.
                    string pattern = findReplaceDlg.SearchPattern.ToUpper();
					if( findReplaceDlg.MatchCase )
					{
						m_startPos = contents.IndexOf(
							findReplaceDlg.SearchPattern, m_startPos );
					}
					else
					{
						m_startPos = contents.ToUpper().IndexOf(
							pattern, m_startPos );
					}

					// If we are at the end of the document, or search string not found...
					if( m_startPos < 0 )
					{
						keepOnLooping = false;
					}

					// Regulate values
					m_startPos = Math.Min( m_asciiEditControl.Document.TextLength, Math.Max( 0, m_startPos ) );
					m_endPos = Math.Min( m_asciiEditControl.Document.TextLength,
					                     m_startPos + findReplaceDlg.SearchPattern.Length );
				}
			}

			// One refresh after all the replacements rather than one per match.
			m_asciiEditControl.Refresh();
			return count;
		}

		#endregion

        /// <summary>
        /// This method is the implementation of the TextChanged handler of the m_asciiEditorControl.
        /// Whenever an altering in the contents of the Edit control has been made a check is being
        /// performed to determine if changes are allowed or not.
        /// </summary>
        /// <remarks>
        /// The m_busyWithUndo is a re-entrancy guard which prevent the TextChanged handler to react
        /// to own actions.
        /// </remarks>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void TextChanged(Object o, EventArgs e)
        {
            // Undo below changes the text again and fires Changed; without this flag that would
            // call back into this handler.
            if (m_busyWithUndo)
            {
                return;
            }
            if (m_editorControl.CanChange())
            {
                Dirty = true;
            }
            else
            {
                // The edit has already happened, so a change that is not allowed is reverted by
                // undoing it right away.
                m_busyWithUndo = true;
                Undo();
                m_busyWithUndo = false;
            }
        }

        /// <summary>
        /// Whenever the caret moves raise an event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewCaretPos(object sender, CaretEventArgs e)
        {
            WorkBench.GetInstance().LinePositionInfo = this.LinePositionInfo;
        }

        /// <summary>
        /// When the right mouse button is released this method will make appear a context
        /// menu for the selected item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                IItem contextMenuItem = ItemManager.GetInstance().Get("QCD");

                // Mouse coordinates are relative to the control, and the context menu needs screen
                // coordinates.
                Point p = m_asciiEditControl.PointToScreen(new Point(e.X, e.Y));
                contextMenuItem.ShowContextMenu(p);
            }
        }

        /// <summary>
        /// Removes selection when double click in editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDoubleClick(object sender, EventArgs e)
        {
            if (m_asciiEditControl.Document.SelectedText.Length > 0)
            {
                // Clear selection, and move caret to space immediately after word
                m_asciiEditControl.Document.Caret.Offset =
                    m_asciiEditControl.Document.SelectionCollection[0].Offset 
                    + m_asciiEditControl.Document.SelectionCollection[0].Length;
                return;
            }
        }

        /// <summary>
        /// When the user presses on an Apps-key (the context menu key) a context menu
        /// must appear.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Apps)
            {
                IItem contextMenuItem = ItemManager.GetInstance().Get("QCD");
                int offset = m_asciiEditControl.Document.Caret.Offset;
                Point p = m_asciiEditControl.Document.OffsetToView(offset);
                // Drops the menu one line lower so that it opens below the caret line instead of
                // over it.
                p.Y += m_asciiEditControl.Font.Height;
                contextMenuItem.ShowContextMenu(m_asciiEditControl.PointToScreen(p));
            }
        }

        /// <summary>
        /// This method can be used to set the properties of the internal editor instance
        /// for matters like default folding strategy and default formatting strategy.
        /// </summary>
        private void SetASCIIEditorStrategies()
        {
            m_asciiEditControl.Document.FoldingStrategy =
                new ASCIIViewerFoldingStrategy(TABSTOP);
            m_asciiEditControl.Document.FormattingStrategy =
                new ASCIIViewerFormattingStrategy();
            // The formatting strategy needs a reference back to the document it formats.
            m_asciiEditControl.Document.FormattingStrategy.Document =
                m_asciiEditControl.Document;
        }

		#region Attributes

		/// <summary>
		/// The underlying editor control (of the text editing type).
		/// </summary>
		private TextAreaControl m_asciiEditControl;

		/// <summary>
		/// The containing editor control ( of the QCD/DCD type).
		/// </summary>
		private QcdDcdEditorMain m_editorControl;

		/// <summary>
		/// The file name value.
		/// </summary>
		private string m_fileName;

        /// <summary>
        /// The find and replace dialog object.
        /// </summary>
        private FindAndReplaceDialog findReplaceDlg;

        /// <summary>
        /// The goto line dialog object.
        /// </summary>
        private GotoLineDialog gotoLineDlg;

        /// <summary>
        /// Internal variable used as offset value administration.
        /// </summary>
        private int m_offset;
        private int m_startPos;
        private int m_endPos;

        bool m_busyWithUndo = false;

		#endregion
	}
}
