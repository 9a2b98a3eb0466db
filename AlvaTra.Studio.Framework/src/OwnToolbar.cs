using System;
using System.Windows.Forms;

using UtilityLibrary.CommandBars;
using System.Resources;

namespace AlvaTra.Studio.Framework
{
	class OwnToolbar : ToolBarEx
	{
    /// <summary>
    /// Catch SysColor changes.
    /// </summary>
    public void Initialize(WorkBench workBench)
    {
      // Colour changes are only followed after this is called.
      workBench.SystemColorsChanged+= new EventHandler(OnSysColorsChanged);
    }

    /// <summary>
    /// Repaint Toolbar with new Colors
    /// </summary>
    protected void OnSysColorsChanged(object o, EventArgs e)
    {
      // Raising the font change makes the toolbar repaint with the new system colours.
      OnFontChanged(e); //hack to repaint toolbar with new Colors
    }
  } // class OwnToolbar

} // namespace 
