/*
 * Mirrors the Win32 BROWSEINFO structure field by field for the shell folder browser, so order and
 * types must match; strings marshal as platform strings and the callback as a function pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace AlvaTra.Studio.Framework.Dialogs
{
    // Browsing for directory.
    internal struct BrowseInfo
    {
        public IntPtr  hwndOwner;
        public IntPtr  pidlRoot;
        [MarshalAs( UnmanagedType.LPTStr)] public String displayname;
        [MarshalAs( UnmanagedType.LPTStr)] public String title;
        public int       flags;
        [MarshalAs( UnmanagedType.FunctionPtr)] public BrowseCallBackProc callback;
        public IntPtr  lparam;
        public int       image;
    }
    
}
