using System;
using System.Drawing;
using System.Drawing.Printing;

namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// Prints a text line by line in one font within the page margins, as many lines as fit on
	/// each page, wrapping long lines. The text views hand it out as their IPrintable.PrintDocument.
	/// </summary>
	public class TextPrintDocument : PrintDocument
	{
		#region Constructors

		public TextPrintDocument(string documentName, string text, Font font)
		{
			DocumentName = documentName;
			m_lines = text.Replace("\r\n", "\n").Split('\n');
			m_font = font;
		}

		#endregion

		#region Methods

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			m_nextLine = 0;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			float y = e.MarginBounds.Top;
			while (m_nextLine < m_lines.Length)
			{
				// A line longer than the page is wide wraps; a line taller than a page is cut.
				string line = m_lines[m_nextLine].Replace("\t", "    ");
				float height = Math.Max(m_font.GetHeight(e.Graphics), e.Graphics.MeasureString(line, m_font, e.MarginBounds.Width).Height);
				if (y + height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
				{
					break;
				}
				e.Graphics.DrawString(line, m_font, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, e.MarginBounds.Bottom - y));
				y += height;
				m_nextLine++;
			}
			e.HasMorePages = m_nextLine < m_lines.Length;
		}

		#endregion

		#region Class Data
		string[] m_lines;
		Font m_font;
		int m_nextLine;
		#endregion
	}
}
