using System;

namespace AlvaTra.Studio.Framework.Dialogs
{    
    // Browse call back function.
    internal delegate int BrowseCallBackProc(IntPtr hwnd, int msg, IntPtr lp, IntPtr wp);
}
