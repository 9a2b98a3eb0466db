/*
 * Declares the COM IMalloc task allocator interface under its standard IID; methods must stay in
 * vtable order, and PreserveSig returns raw results without HRESULT translation.
 */
using System;
using System.Runtime.InteropServices;

namespace AlvaTra.Studio.Framework.Dialogs
{            
    [ComImport, Guid("00000002-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMalloc
    {
        [PreserveSig] IntPtr Alloc( IntPtr cb);
        [PreserveSig] IntPtr Realloc( IntPtr pv, IntPtr cb);
        [PreserveSig] void Free( IntPtr pv);
        [PreserveSig] IntPtr GetSize( IntPtr pv);
        [PreserveSig] int DidAlloc( IntPtr pv);
        [PreserveSig] void HeapMinimize();
    }

}
