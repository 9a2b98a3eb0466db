namespace AlvaTra.Studio.Framework.Importer
{
	/// <summary>
	/// Summary description for UpdateProgressHandler.
	/// </summary>
  public delegate void UpdateProgressHandler(int percentage, string status);
}
