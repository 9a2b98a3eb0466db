/*
 * Creates new project documents for files ending in ".ownp". On the first request it loads an XML
 * template that sits beside the executing assembly, sets the library path in the template's init
 * target from a registry value, and caches the result. Each later call returns a clone of that
 * cache. Any failure shows an error dialog, clears the cache and returns null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Plugins;

namespace AlvaTra.Studio.Project
{
	public class DotNetProject : AlvaTra.Studio.Framework.IProject, AlvaTra.Studio.Framework.Plugins.IProjectPlugin, AlvaTra.Studio.Framework.Plugins.IPlugin
	{
		private XmlDocument m_templateFile = null;

		public DotNetProject()
		{
		}

		public string Name
		{
			get { return ".NET Project File"; }
		}

		public string Description
		{
			get { return "Creation/modification of client-side .NET BOIs"; }
		}

		public AlvaTra.Studio.Framework.Plugins.PluginType Type
		{
			get { return Framework.Plugins.PluginType.Project; }
		}

		public string FileExtension
		{
			get { return ".ownp"; }
		}

		public string ItemId
		{
			get { return "DotNetProjectFile"; }
		}

		public XmlDocument CreateNewProjectFile()
		{
			// Load the template file, if it wasn't already loaded
			if (m_templateFile == null)
			{
				// For example, "C:\x\Plugin.dll" becomes "C:\x\Plugin.template".
				string templateFile = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace(".dll", ".template");
				try
				{
					m_templateFile = new XmlDocument();
					m_templateFile.Load(templateFile);
				}
				catch (Exception e)
				{
					ErrorDialog.Show("Failed to load template file. " + e.Message, "Re-install Dorveren Integration", MessageBoxIcon.Error, e);
					m_templateFile = null;
					return null;
				}

				// Ensure the path to the Connector libaries is correct in the build.xml file
				try
				{
					XmlNode libpathNode = m_templateFile.SelectSingleNode("/project/target[@name='init']/property[@name='libpath']/@value");
					// If the template has no such attribute, the registry is not read and the
					// template is used unchanged.
					if (libpathNode != null)
					{
						RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\.NETFramework\\AssemblyFolders\\SSAIntegrationAssemblies");
						if (key != null)
						{
							// Update the location
							libpathNode.Value = (string)key.GetValue(null);
						}
						else
						{
							throw new Exception("Registry entry HKLM/SOFTWARE/Microsoft/.NETFramework/AssemblyFolders/SSAIntegrationAssemblies does not exist");
						}
					}
				}
				catch (Exception e)
				{
					ErrorDialog.Show("Could not set the path to the .NET Connector libraries. " + e.Message, "Re-install Dorveren Integration", MessageBoxIcon.Error, e);
					// Clearing the cache makes the next call reload and repatch the template from
					// disk.
					m_templateFile = null;
					return null;
				}
			}
			// Cloning lets callers edit their copy without changing the cached template.
			return m_templateFile.Clone() as XmlDocument;
		}

		public bool Supports(string fileName)
		{
			// The check is case-sensitive, so a name ending in ".OWNP" does not match.
			return fileName.EndsWith(this.FileExtension);
		}

		public IProject CreateProjectInstance()
		{
			// Every caller gets this same object, and with it the same cached template.
			return this;
		}
	}
}
