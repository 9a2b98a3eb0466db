/*
 * Pairs a file extension with the item used for it.
 */
using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.BoiStudio.Project
{
	internal class Template
	{
		public string Extension;
		public IItem Item;

		public Template(string e , IItem i)
		{
			Extension = e;
			Item = i;
		}
	}
}
