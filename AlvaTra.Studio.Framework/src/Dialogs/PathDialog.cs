using System;
using System.Windows.Forms;
using System.Text;

namespace AlvaTra.Studio.Framework.Dialogs
{
    #region FolderSelChangedEventArgs
    /// <summary>
    /// Provides data for the folder selection changed event of a folder browser.
    /// </summary>
    public class FolderSelChangedEventArgs : EventArgs, IDisposable
    {
        private IntPtr pidlNewSelect;

        /// <summary>
        /// Constructor. Used internally to create an event args instance that can then
        /// be dispatched through the folder selection changed event.
        /// </summary>
        /// <param name="pidlNewSelect">
        /// The PIDL of the new selected folder. On this PIDL will be performed the lifecycle
        /// management.
        /// </param>
        internal FolderSelChangedEventArgs(IntPtr pidlNewSelect)
        {
            this.pidlNewSelect = pidlNewSelect;
        }

        /// <summary>
        /// Gets the PIDL pointing to the new selected folder in the tree-view control.
        /// This PIDL is relative to the <see cref="Environment.SpecialFolder.Desktop"/> special folder on the system.
        /// </summary>
        public IntPtr CurSelFolderPidl
        {
            get { return pidlNewSelect; }
        }

        /// <summary>
        /// Gets the physical path on disk corresponding to the PIDL as returned by
        /// the <see cref="CurSelFolderPidl"/> property of this class.
        /// </summary>
        public string CurSelFolderPath
        {
            get
            {
                // 260 characters is the Windows MAX_PATH length, which the called function expects
                // as the buffer size.
                StringBuilder pszPath = new StringBuilder(260);

                // The return value is not checked. A PIDL with no file system path gives an empty
                // string.
                UnManagedMethods.SHGetPathFromIDList(CurSelFolderPidl, pszPath);

                return pszPath.ToString();
            }
        }

        /// <summary>
        /// Performs the lifecylce management of the PIDL referenced by this instance.
        /// </summary>
        public void Dispose()
        {
            UnManagedMethods.SHMemFree(pidlNewSelect);
        }
    }
    #endregion FolderSelChangedEventArgs

    #region IUnknownObtainedEventArgs
    public class IUnknownObtainedEventArgs : EventArgs
    {
        private object siteUnknown;

        internal IUnknownObtainedEventArgs(object siteUnknown)
        {
            this.siteUnknown = siteUnknown;
        }

        public object SiteUnknown
        {
            get { return siteUnknown; }
        }
    }
    #endregion IUnknownObtainedEventArgs

    #region ValidateFailedEventArgs
    /// <summary>
    /// Event customized for the validate failed
    /// event.
    /// </summary>
    public class ValidateFailedEventArgs
    {
        private string invalidText;
        /// <summary>
        /// False by default, so the dialog stays open on invalid text unless a handler sets this.
        /// </summary>
        private bool dismissDialog = false;

        /// <summary>
        /// Create a validate failed event.
        /// </summary>
        /// <param name="invalidText">The invalid text.</param>
        internal ValidateFailedEventArgs(string invalidText)
        {
            this.invalidText = invalidText;
        }

        /// <summary>
        /// The text that failed validation.
        /// </summary>
        public string InvalidText
        {
            get { return invalidText; }
        }

        /// <summary>
        /// Set this to true if you want to dismiss the
        /// dialog even though it contains invalid text.
        /// </summary>
        public bool DismissDialog
        {
            get { return dismissDialog; }
            set { dismissDialog = value; }
        }
    }
    #endregion ValidateFailedEventArgs
}
