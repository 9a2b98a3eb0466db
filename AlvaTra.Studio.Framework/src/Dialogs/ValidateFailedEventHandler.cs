/*
 * Signature for handlers given a sender and ValidateFailedEventArgs.
 */
namespace AlvaTra.Studio.Framework.Dialogs
{
    public delegate void ValidateFailedEventHandler(object sender, ValidateFailedEventArgs args);
}
