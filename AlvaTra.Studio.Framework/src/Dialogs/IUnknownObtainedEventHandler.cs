/*
 * Signature for handlers given a sender and IUnknownObtainedEventArgs.
 */
namespace AlvaTra.Studio.Framework.Dialogs
{
    public delegate void IUnknownObtainedEventHandler(object sender, IUnknownObtainedEventArgs args);

}
