using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

using Crownwood.Magic.Docking;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// This interface defines all the methods pertaining to customize desktop main window . 
  /// </summary>
  public interface IWorkBench
  {
    IntPtr WindowHandle{get;}

    string WindowsCommand{get; set;}    

    /// <summary>
    /// Sets/Gets the status bar text
    /// </summary>
    string StatusText{get;set;}

    /// <summary>
    /// Gets the installation folder
    /// </summary>
    string InstallationFolder{get;}


    /// <summary>
    /// Sets the status bar line position info
    /// </summary>
    string LinePositionInfo{set;}

    bool FindBusy{get;set;}
      
    bool CompileBusy{get;set;}    
        
    IEditor SelectedEditor{get;set;}
        
    /// <summary>
    /// helpTopic is a relative page path; OptionsDialog, for example, passes its HelpTopic to
    /// ShowHelp.
    /// </summary>
    void AddF1KeySupport(Control aControl, string helpTopic);
    void ShowHelp(Control parentControl, string helpTopic);
    void CreateMainMenu(System.Xml.XmlDocument configFile);
    void CreateToolBar(XmlDocument configFile);
    /// <summary>
    /// cmdId identifies the pad for SetPadTitle, HidePad and ShowPad. defaultState is its starting
    /// DockingState.
    /// </summary>
    void AddPad(string cmdId, Control control, DockingState defaultState, bool visible, string helpTopic, IEditor editor);
    void SetPadTitle(string cmdId, string title);
    void HidePad(string cmdId);
    void ShowPad(string cmdId);
    /// <summary>
    /// Each editor is paired with the control that displays it. RemoveEditor takes the same IEditor
    /// back.
    /// </summary>
    void AddEditor(IEditor editor, Control control);
    void RemoveEditor(IEditor editor);    
    ArrayList GetEditors();
    event System.EventHandler SelectionChanged;
    /// <summary>
    /// Gets the editor based on path if exists
    /// </summary>
    /// <param name="path">path that uniquely identifies the file in disk</param>
    /// <returns>the editor is exists, else null</returns>
    IEditor GetEditor(string path);
    /// <summary>
    /// Activates the editor based on path if exists
    /// </summary>
    /// <param name="path">path that uniquely identifies the file in disk</param>
    /// <returns>true if editor is found and hence activated, else false</returns>
    bool Activate(string path);
    /// <summary>
    /// closes all the documents opened in the workspace
    /// </summary>
    void CloseAllDocuments();
    /// <summary>
    /// Gets the control that has current focus in the active windiow
    /// </summary>    
    /// <returns>control that has focus</returns>
    Control GetFocusedControl();
  }
}
