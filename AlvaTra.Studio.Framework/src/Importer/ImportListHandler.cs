namespace AlvaTra.Studio.Framework.Importer
{	/// <summary>
	/// Summary description for ImportListHandler.
	/// </summary>
  public delegate void ImportListHandler(string name, string description);
}
