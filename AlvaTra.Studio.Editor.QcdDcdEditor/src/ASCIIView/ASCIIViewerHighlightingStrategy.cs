using AlvaTra.Editor.TextEditControl;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.ASCIIView
{
	public class ASCIIViewerHighlightingStrategy
	{
		/// <summary>
		/// Falls back to the XML highlighter for extensions the factory does not recognise, such as
		/// .qcd and .dcd.
		/// </summary>
		public static IHighlightingStrategy	getStrategyFor(string aFileName)
		{
			// Tell which editor flavor I need
			IHighlightingStrategy hls = HighlightingStrategyFactory.CreateHighlightingStrategyForFile(aFileName);

			// Fall through on XMl, where all else fails :=)
			if (hls == null)
				hls = HighlightingManager.Manager.FindHighlighterForFile("aFile.XML");

			return hls;
		}
	}
}
