/*
 * Implements a studio project plugin that identifies itself with fixed name, description, type,
 * extension and item id, and builds new project documents from an XML template stored beside the
 * plugin assembly. The template loads once, is cached, and each caller receives a deep clone so
 * edits never reach the cached copy.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.Dialogs;

namespace AlvaTra.Studio.Project
{
	/// <summary>
	/// Client-side AlvaTra Studio project plugin for coding Java BOIs
	/// </summary>
	public class JavaProject : IProject, IProjectPlugin, IPlugin
	{
		/// <summary>
		/// Cached template; stays null until a load succeeds, so a failed load is retried on the
		/// next call.
		/// </summary>
		XmlDocument m_templateFile;

		/// <summary>
		/// Constructor
		/// </summary>
		public JavaProject()
		{

		}

		/// <summary>
		/// IPlugin.Name
		/// </summary>
		public string Name
		{
			get { return "Java Project File"; }
		}

		/// <summary>
		/// IPlugin.Description
		/// </summary>
		public string Description
		{
			get { return "Creation/modification of client-side Java BOIs"; }
		}

		/// <summary>
		/// IPlugin.Type
		/// </summary>
		public PluginType Type
		{
			get { return PluginType.ClientPackage; }
		}

		/// <summary>
		/// IProjectPlugin.FileExtension
		/// </summary>
		public string FileExtension
		{
			get { return ".owjp"; }
		}

		/// <summary>
		/// IProjectPlugin.ItemId
		/// </summary>
		public string ItemId
		{
			get { return "JavaProjectFile"; }
		}

		/// <summary>
		/// IProject.CreateNewProjectFile
		/// </summary>
		public XmlDocument CreateNewProjectFile()
		{
			if(m_templateFile == null)
			{
				// Replaces every ".dll" in the path, e.g. "Java.dll" becomes "Java.template".
				string templateFileName = Assembly.GetExecutingAssembly().Location.Replace(".dll",".template");
				try
				{
					m_templateFile = new XmlDocument();
					// Without a resolver, external DTDs and entities are not fetched during
					// loading.
					m_templateFile.XmlResolver = null;
					m_templateFile.Load(templateFileName);
				}
				catch(Exception ex)
				{
					ErrorDialog.Show("Failed to load template file. "
						+ ex.Message,
						"Re-install BOI Studio",
						MessageBoxIcon.Error, ex);
					m_templateFile = null;
					// Callers must handle a null result after the error dialog.
					return null;
				}
			}
			return m_templateFile.Clone() as XmlDocument;
		}

		/// <summary>
		/// IProject.Supports
		/// </summary>
		public bool Supports(string fileName)
		{
			// Comparison is case-sensitive, so "x.OWJP" is rejected.
			return fileName.EndsWith(this.FileExtension);
		}

		/// <summary>
		/// IProject.CreateProjectInstance()
		/// </summary>
		public IProject CreateProjectInstance()
		{
			// Returns this same object, so every project instance shares one cached template.
			return this;
		}

	}
}
