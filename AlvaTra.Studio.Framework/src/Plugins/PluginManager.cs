using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace AlvaTra.Studio.Framework.Plugins
{
	/// <summary>
	/// Finds the plug-ins: every assembly in the plug-in folder (the folder of the running
	/// program) that uses this framework is searched for classes implementing the plug-in
	/// interfaces, and one instance of each is kept.
	/// </summary>
	public class PluginManager
	{
		#region Constructors

		private PluginManager()
		{
			LoadPlugins(GetPluginDirectory());
		}

		public static PluginManager GetInstance()
		{
			if (s_pluginManager == null)
			{
				s_pluginManager = new PluginManager();
			}
			return s_pluginManager;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The folder of the running program; the framework's own folder when the process has no
		/// managed entry assembly.
		/// </summary>
		public string GetPluginDirectory()
		{
			Assembly assembly = Assembly.GetEntryAssembly();
			if (assembly == null)
			{
				assembly = typeof(PluginManager).Assembly;
			}
			return Path.GetDirectoryName(assembly.Location);
		}

		/// <summary>
		/// The project plug-in that supports this project file, or null.
		/// </summary>
		public IPlugin GetProject(string fileName)
		{
			foreach (object plugin in m_projectPlugins)
			{
				IPlugin projectPlugin = plugin as IPlugin;
				if (projectPlugin != null && projectPlugin.Supports(fileName))
				{
					return projectPlugin;
				}
			}
			return null;
		}

		/// <summary>
		/// One IProject for each project plug-in.
		/// </summary>
		public ICollection GetProjects()
		{
			ArrayList projects = new ArrayList();
			foreach (object plugin in m_projectPlugins)
			{
				IProjectPlugin projectPlugin = plugin as IProjectPlugin;
				projects.Add(projectPlugin != null ? projectPlugin.CreateProjectInstance() : plugin);
			}
			return projects;
		}

		/// <summary>
		/// A new editor for the file from the first editor plug-in that supports it, or null.
		/// </summary>
		public IEditor GetEditor(string fileName)
		{
			foreach (IEditorPlugin plugin in m_editorPlugins)
			{
				if (plugin.Supports(fileName))
				{
					return plugin.CreateEditorInstance(fileName);
				}
			}
			return null;
		}

		/// <summary>
		/// One IImporter for each importer plug-in.
		/// </summary>
		public ICollection GetImporters()
		{
			ArrayList importers = new ArrayList();
			foreach (IImporterPlugin plugin in m_importerPlugins)
			{
				importers.Add(plugin.CreateImporterInstance());
			}
			return importers;
		}

		/// <summary>
		/// Assemblies that cannot be loaded, and classes that cannot be created, are skipped.
		/// </summary>
		private void LoadPlugins(string directory)
		{
			string framework = typeof(PluginManager).Assembly.GetName().Name;
			string[] files = Directory.GetFiles(directory, "*.dll");
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			foreach (string file in files)
			{
				Type[] types;
				try
				{
					Assembly assembly = Assembly.LoadFrom(file);
					bool usesFramework = false;
					foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
					{
						usesFramework |= reference.Name == framework;
					}
					if (!usesFramework)
					{
						continue;
					}
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				catch (Exception)
				{
					continue;
				}

				foreach (Type type in types)
				{
					if (type == null || !type.IsClass || type.IsAbstract || !type.IsPublic ||
						type.GetConstructor(Type.EmptyTypes) == null)
					{
						continue;
					}
					bool isProject = typeof(IProjectPlugin).IsAssignableFrom(type) || typeof(IProject).IsAssignableFrom(type);
					bool isEditor = typeof(IEditorPlugin).IsAssignableFrom(type);
					bool isImporter = typeof(IImporterPlugin).IsAssignableFrom(type);
					if (!isProject && !isEditor && !isImporter)
					{
						continue;
					}
					object plugin;
					try
					{
						plugin = Activator.CreateInstance(type);
					}
					catch (Exception)
					{
						continue;
					}
					if (isProject) m_projectPlugins.Add(plugin);
					if (isEditor) m_editorPlugins.Add(plugin);
					if (isImporter) m_importerPlugins.Add(plugin);
				}
			}
		}

		#endregion

		#region Class Data
		static PluginManager s_pluginManager;
		ArrayList m_projectPlugins = new ArrayList();
		ArrayList m_editorPlugins = new ArrayList();
		ArrayList m_importerPlugins = new ArrayList();
		#endregion
	}
}
