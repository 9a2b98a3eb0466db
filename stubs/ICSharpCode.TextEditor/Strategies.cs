// Stand-in for the highlighting, folding and formatting strategies of the text editor library
// (ICSharpCode.TextEditor.Document), written from their callers in the QCD/DCD editor's ASCIIView.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace ICSharpCode.TextEditor.Document
{
	/// <summary>Colours the text of a document.</summary>
	public interface IHighlightingStrategy
	{
	}

	public class HighlightingStrategyFactory
	{
		/// <summary>The strategy for the file's extension, or null when no mode lists it.</summary>
		public static IHighlightingStrategy CreateHighlightingStrategyForFile(string fileName)
		{
			return HighlightingManager.Manager.FindHighlighterForFile(fileName);
		}
	}

	/// <summary>
	/// Knows the highlighting modes: each *.xshd file in this assembly's folder that is valid
	/// against Mode.xsd in the same folder. A mode names its file extensions and colours the spans
	/// of text between a begin and an end marker, spans nesting inside spans.
	/// </summary>
	public class HighlightingManager
	{
		private static HighlightingManager s_manager;
		private ArrayList m_modes = new ArrayList();

		public static HighlightingManager Manager
		{
			get
			{
				if (s_manager == null)
				{
					s_manager = new HighlightingManager(Path.GetDirectoryName(typeof(HighlightingManager).Assembly.Location));
				}
				return s_manager;
			}
		}

		private HighlightingManager(string directory)
		{
			string schemaFile = Path.Combine(directory, "Mode.xsd");
			if (!File.Exists(schemaFile))
			{
				return;
			}
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.Schemas.Add(null, schemaFile);
			settings.ValidationType = ValidationType.Schema;
			foreach (string file in Directory.GetFiles(directory, "*.xshd"))
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					using (XmlReader reader = XmlReader.Create(file, settings))
					{
						doc.Load(reader);
					}
					m_modes.Add(new HighlightingMode(doc.DocumentElement));
				}
				catch (Exception)
				{
					// A mode file that is not valid is left out.
				}
			}
		}

		/// <summary>The mode whose extensions hold the file's extension (any case), else null.</summary>
		public IHighlightingStrategy FindHighlighterForFile(string fileName)
		{
			string extension = Path.GetExtension(fileName);
			foreach (HighlightingMode mode in m_modes)
			{
				foreach (string modeExtension in mode.Extensions)
				{
					if (extension.Length > 0 && String.Compare(extension, modeExtension, true) == 0)
					{
						return mode;
					}
				}
			}
			return null;
		}
	}

	/// <summary>One mode read from an .xshd file.</summary>
	internal class HighlightingMode : IHighlightingStrategy
	{
		internal string[] Extensions;
		internal Color DefaultColor;
		private Span m_root;

		internal HighlightingMode(XmlElement mode)
		{
			Extensions = mode.GetAttribute("extensions").Split(';');
			DefaultColor = mode.HasAttribute("color") ? ColorTranslator.FromHtml(mode.GetAttribute("color")) : SystemColors.WindowText;
			m_root = new Span(mode, DefaultColor);
		}

		/// <summary>The colour of each character of the text.</summary>
		internal Color[] Colorize(string text)
		{
			Color[] colors = new Color[text.Length];
			Stack open = new Stack();
			Span current = m_root;
			int i = 0;
			while (i < text.Length)
			{
				if (current != m_root && String.CompareOrdinal(text, i, current.End, 0, current.End.Length) == 0)
				{
					for (int k = 0; k < current.End.Length; k++)
					{
						colors[i++] = current.Color;
					}
					current = (Span) open.Pop();
					continue;
				}
				Span inner = null;
				foreach (Span span in current.Spans)
				{
					if (String.CompareOrdinal(text, i, span.Begin, 0, span.Begin.Length) == 0)
					{
						inner = span;
						break;
					}
				}
				if (inner != null)
				{
					open.Push(current);
					current = inner;
					for (int k = 0; k < inner.Begin.Length && i < text.Length; k++)
					{
						colors[i++] = inner.Color;
					}
					continue;
				}
				colors[i++] = current.Color;
			}
			return colors;
		}

		private class Span
		{
			internal string Begin;
			internal string End;
			internal Color Color;
			internal ArrayList Spans = new ArrayList();

			internal Span(XmlElement element, Color color)
			{
				Begin = element.GetAttribute("begin");
				End = element.GetAttribute("end");
				Color = color;
				foreach (XmlNode child in element.ChildNodes)
				{
					XmlElement span = child as XmlElement;
					if (span != null && span.Name == "Span")
					{
						Spans.Add(new Span(span, ColorTranslator.FromHtml(span.GetAttribute("color"))));
					}
				}
			}
		}
	}

	/// <summary>Tells how deep each line is nested, for folding.</summary>
	public interface IFoldingStrategy
	{
		int CalculateFoldLevel(IDocumentAggregator document, int lineNumber);
	}

	/// <summary>Formats the text as the user types; called after each typed character.</summary>
	public interface IFormattingStrategy
	{
		IDocumentAggregator Document { get; set; }

		/// <summary>
		/// Called after charTyped was typed ('\n' for Enter) with the caret at caretOffset, just after
		/// it. For '\n' the result is the caret's column on the new line.
		/// </summary>
		int FormatLine(int lineNr, int caretOffset, char charTyped);
	}

	public class DefaultFormattingStrategy : IFormattingStrategy
	{
		protected IDocumentAggregator document;

		public IDocumentAggregator Document
		{
			get { return document; }
			set { document = value; }
		}

		/// <summary>Indents a new line like the line above it.</summary>
		public virtual int FormatLine(int lineNr, int caretOffset, char charTyped)
		{
			if (charTyped == '\n')
			{
				return IndentLine(lineNr);
			}
			return 0;
		}

		/// <summary>
		/// Gives line lineNr the leading tabs and spaces of the line above it, in place of its own,
		/// and returns their length.
		/// </summary>
		protected int IndentLine(int lineNr)
		{
			if (lineNr <= 0)
			{
				return 0;
			}
			string indent = LeadingWhitespace(document.GetLineSegment(lineNr - 1));
			LineSegment line = document.GetLineSegment(lineNr);
			string current = LeadingWhitespace(line);
			if (current != indent)
			{
				document.Replace(line.Offset, current.Length, indent);
			}
			return indent.Length;
		}

		private string LeadingWhitespace(LineSegment line)
		{
			int end = line.Offset;
			while (end < line.Offset + line.Length && (document.GetCharAt(end) == ' ' || document.GetCharAt(end) == '\t'))
			{
				end++;
			}
			return document.TextContent.Substring(line.Offset, end - line.Offset);
		}
	}
}
