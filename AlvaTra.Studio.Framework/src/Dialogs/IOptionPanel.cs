/*
 * One options-dialog page: it supplies its control, reports validity, saves or restores its
 * values, and signals edits.
 */
using System;

namespace AlvaTra.Studio.Framework.Dialogs
{
    /// <summary>
    /// Summary description for IOptionPanel.
    /// </summary>
    public interface IOptionPanel
    {        
		System.Windows.Forms.Control Control {get;}
		bool IsDataValid {get;}
        void Save();
        void Dispose();
		event System.EventHandler ValuesChanged;
        void RestoreValues();
    }    
}
