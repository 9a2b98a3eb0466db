/*
 * Signature for handlers given a sender and FolderSelChangedEventArgs.
 */
namespace AlvaTra.Studio.Framework.Dialogs
{
    public delegate void FolderSelChangedEventHandler(object sender, FolderSelChangedEventArgs e);
}
