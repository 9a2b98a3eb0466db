using System;

namespace AlvaTra.Studio.Framework.Dialogs
{
  /// <summary>
  /// These are bit flags combined with OR and stored in BrowseInfo.flags as an int, so the numbers
  /// must not change. The values jump from 0x0200 to 0x1000.
  /// </summary>
  [Flags]
    public enum BrowseFlags
  {
    ReturnOnlyFSDirs    =   0x0001,  // For finding a folder to start document searching
    DontGoBelowDomain    =   0x0002,  // For starting the Find Computer
    ShowStatusText        =   0x0004,
    ReturnFSancestors    =   0x0008,
    EditBox            =   0x0010,
    Validate            =   0x0020,
    NewDialogStyle  =   0x0040,  // Use the new dialog layout with the ability to resize
                    // Caller needs to call OleInitialize() before using this API
    BrowseIncludeURLs   =   0x0080,
    AddUsageHint        =   0x0100,  // Add a usage hint to the folder browser
    NoNewFolderButton   =     0x0200,  // Do not add the "New Folder" button to the folder browser
    BrowseForComputer      =   0x1000,  // Browsing for Computers.
    BrowseForPrinter    =   0x2000, // Browsing for Printers
    IncludeFiles           =   0x4000, // Browsing for Everything            
    ShowShareable           =     0x8000 // sharable resources displayed (remote shares, requires BIF_USENEWUI)
  }
}
