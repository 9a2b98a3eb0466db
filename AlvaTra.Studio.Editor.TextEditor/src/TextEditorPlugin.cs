/*
 * Editor plugin that claims files by extension and creates a TextEditorMain for each file the
 * workbench asks it to open.
 */
using System;
using System.IO;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Plugins;

namespace AlvaTra.Studio.Editor.TextEditor
{
	public class TextEditorPlugin : IEditorPlugin, IPlugin
	{
		public TextEditorPlugin()
		{
		}

		public bool Supports(string fileName)
		{
			// The check is on the upper-cased extension, so "Notes.Txt" gives ".TXT" and matches,
			// and a name without an extension gives an empty string and matches nothing.
			string ext = Path.GetExtension(fileName).ToUpper();
			return (ext == ".TXT" || ext == ".XML" || ext == ".XSL" || ext == ".LOG" || ext == ".INI" || ext == ".INF" || ext == ".WTX" || ext == ".CS" || ext == ".JAVA");
		}

		#region IPlugin Members

		public string Name
		{
			get { return "Text editor (ASCII)"; }
		}

		public PluginType Type
		{
			get { return PluginType.Editor; }
		}

		#endregion

		#region IEditorPlugin Members

		public IEditor CreateEditorInstance(string fileName)
		{
			// create and return instance
			return new TextEditorMain(fileName);
		}


		#endregion
	}
}
