namespace AlvaTra.Studio.Framework.Dialogs
{
	/// <summary>
	/// Summary description for TreeViewIcons.
	/// </summary>
	public enum TreeViewIcons
	{
		/// <summary>
		/// These are cast to int as image indexes in the options tree, so their order matters.
		/// </summary>
		FOLDER_CLOSED,
		FOLDER_OPEN,
		SELECT_ARROW,
		NO_IMAGE
	}
}
