/*
 * Auto-closes XML tags in the ASCII viewer. When '>' is typed, it reads back to the matching '<'.
 * If that tag opens an element and the whole document does not yet parse as XML, it inserts the
 * closing tag at the caret. A typed newline re-indents the line.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.Editor.QcdDcdEditor;

using ICSharpCode.TextEditor.Document;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.ASCIIView
{
	/// <summary>
	/// Formatting strategy for source code formatting in the ASCII viewer.
	/// </summary>
	public class ASCIIViewerFormattingStrategy : DefaultFormattingStrategy
	{
		public override int FormatLine(int lineNr, int caretOffset, char charTyped)
		{
			try
			{
    if(charTyped == '>')
    {
        StringBuilder tempStr;
        tempStr = new StringBuilder();
        // Starts two characters before the caret to skip the typed '>', clamped to the last valid
        // index; tempStr collects the tag text in reverse order.
        int startPos = Math.Min(caretOffset - 2, this.document.TextLength - 1);            // scan backwards until first '<'
        while(startPos >= 0)
        {
            char ch;
            ch = this.document.GetCharAt(startPos);
            if(ch == '<')
            {
                bool validXml;
                XmlDocument xmlDoc;
                string startTagName, endTagName;
                // Because the text is reversed, StartsWith("/") tests the character just before
                // '>' and EndsWith tests the character just after '<'.
                startTagName = tempStr.ToString().Trim();
                if (startTagName.StartsWith("/") || startTagName.EndsWith("/")       // closing or self closing tag
                    || startTagName.EndsWith("?") || startTagName.EndsWith("!"))     // declaration, processing instruction or comment
                    break;
                validXml = true;
                try
                       {
                    xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(this.document.TextContent);
                }
                catch(Exception)
                       {
                    validXml = false;
                }
                if (validXml)
                    break;
                StringBuilder tempStr1;
                int i;
                tempStr1 = new StringBuilder();
                // Reads the reversed text from its end up to the first whitespace, which restores
                // the tag name in order: "<item id='3'>" yields "item" and inserts "</item>".
                for(i = startTagName.Length - 1; i >= 0 && !char.IsWhiteSpace(startTagName[i]); i--)
                    tempStr1.Append(startTagName[i]);
                endTagName = tempStr1.ToString();
                if (endTagName.Length > 0)
                    this.document.Insert(caretOffset, "</" + endTagName + ">");
                break;
            }
            tempStr.Append(ch);
            startPos--;
        }
    }
			}
			catch(Exception)
			{
			}
			if (charTyped == '\n') 
				return IndentLine(lineNr);
			
			return 0;
		}
	}
}
