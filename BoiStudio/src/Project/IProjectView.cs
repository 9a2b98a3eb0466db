/*
 * Contract for views that show project XML, select files and report focus.
 */
using System.Xml;

namespace AlvaTra.Studio.BoiStudio.Project 
{
	public interface IProjectView 
	{
		void RefreshData(XmlDocument projectData);

		void SelectFile(string fileName);

		bool ContainsFocus 
		{
			get;
		}
	}
}
