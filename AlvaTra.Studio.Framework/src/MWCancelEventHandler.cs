namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// Summary description for MWCancelEventHandler.
	/// </summary>
  public delegate void MWCancelEventHandler(object sender,MWCancelEventArgs e);
}
