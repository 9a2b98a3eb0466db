/*
 * Defines what every QCD/DCD editor view offers its host: clipboard, undo and search support, plus
 * its file name, font, hosted control and status text, file contents, XML validation, property
 * display and undo clearing.
 */
using System.Drawing;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Items;
using System.Xml;

namespace AlvaTra.Studio.Editor.QcdDcdEditor
{
	/// <summary>
	/// QCD and DCD editors that support the Clipboard
	/// </summary>
    public interface IQcdDcdEditorView : IClipboardHandler, IUndoOperation, ISearch
    {
        IItem ItemForTabPage
        {
            get;
        }

        string LinePositionInfo
        {
            get;
        }
        string FileName
        {
            get;
            set;
        }

        Font FontValue
        {
            get;
            set;
        }

        Control ViewControl
        {
            get;
        }

        string GetFileContents();
        void ValidateXmlDocument(XmlDocument doc);
        void ShowProperties();
        void ClearUndoStack();
        void OnUpdate();
    }
}
