using System;

namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// Summary description for TreeViewMultiSelect.
	/// </summary>
	public enum TreeViewMultiSelect
	{
		/// <summary>
		/// Classic is listed first, so it is this enum's default value.
		/// </summary>
		Classic,  //Maintain default behavior ( NoMulti )
		NoMulti,  //No Multi select (Single select)
		Multi,
		MultiSameBranchAndLevel,
		MultiSameBranch,
		MultiSameLevel,
		MultiPathToParent,
		MultiPathToParents,
		SinglePathToParent,
		SinglePathToParents
	}
}
