/*
 * Registers an editor plugin that claims QCD and DCD files and opens each one in a new
 * QcdDcdEditorMain.
 */
using System;
using System.IO;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Plugins;

namespace AlvaTra.Studio.Editor.QcdDcdEditor
{
    /// <summary>
    /// A plugin for editing QCD and DCD files
    /// </summary>
    public class QcdDcdEditorPlugin : IEditorPlugin
    {
        public PluginType Type 
	    {
		    get 
		    {
			    return PluginType.Editor;
		    }
	    }

	    public string Name
	    {
		    get 
		    {
			    return "Editor for QCD and DCD files";
		    }
	    }
        public bool Supports(string fileName)
        {
            string ext;
            // Upper-casing makes the match case-insensitive, so "a.qcd" and "b.Dcd" qualify; a
            // name without an extension yields an empty string and is rejected.
            ext = Path.GetExtension(fileName).ToUpper();
            return ext.Equals(".QCD") || ext.Equals(".DCD");
        }

        public IEditor CreateEditorInstance(string fileName)
        {
            return new QcdDcdEditorMain(fileName);
        }
    }
}
