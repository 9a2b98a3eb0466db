using ICSharpCode.TextEditor.Document;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.ASCIIView
{
	/// <summary>
	/// Folding strategy based on the indentation of each line.
	/// </summary>
	public class ASCIIViewerFoldingStrategy : IFoldingStrategy
	{
		/// <summary>
		/// Constructs a ASCIIViewerFoldingStrategy
		/// </summary>
		/// <param name="tabStop">Number of columns a tab counts for</param>
		public ASCIIViewerFoldingStrategy (int tabStop) {
			m_tabStop = tabStop;
		}

		/// <summary>
		/// Calculate the fold level on the specific line in the given document
		/// </summary>
		/// <param name="document">Document to consider</param>
		/// <param name="lineNumber">Line number to consider</param>
		/// <returns>Fold level of the specified line in the specified document</returns>
		public int CalculateFoldLevel (IDocumentAggregator document, int lineNumber) {
			// Lets the blank-line recursion stop at the top of the document with level 0.
			if (lineNumber < 0) return 0;
			LineSegment thisLine = document.GetLineSegment (lineNumber);

			int nTabs = 0;
			int nSpaces = 0;
			int i = 0;

			// The last character of the line is never examined, so the line end is not counted as
			// indentation.
			for (bool blankItems = true; blankItems && (i + 1   < thisLine.TotalLength); ) {
				i = nTabs + nSpaces;
				switch (document.GetCharAt (thisLine.Offset + i)) {
					case '\t':
						nTabs++;
						break;
					case ' ':
						nSpaces++;
						break;
					default:
						blankItems = false;
						break;
				}
			}

			// A line of only tabs and spaces takes the level of the line above it.
			if (i + 1  == thisLine.TotalLength ||
				(thisLine.DelimiterLength == 2 && i + 2 == thisLine.TotalLength)) {
				// Completely blank line => same indenting level as previous line
				return CalculateFoldLevel (document, --lineNumber);
			}

			// If this is the end of an element, return the same
			// Fold level as the previous line to make sure the
			// End element point to under the <, and dont follow
			// any trailing data
			if (i + 3 < thisLine.TotalLength &&
				(document.GetCharAt (thisLine.Offset + i) == '<') &&
				(document.GetCharAt (thisLine.Offset + i + 1) == '/')) {

				// One extra column is added so a closing tag lines up under the opening tag's text
				// rather than its start.
				nSpaces++;
			}

			// For example, with a tab stop of 4, two tabs and three spaces give level 11.
			return nTabs * m_tabStop + nSpaces;
		}

		// Private members
		private int m_tabStop;
	}
}
