namespace AlvaTra.Studio.Importer.Java
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using OpenWorld.Adapter.Boi;
	using AlvaTra.Studio.Framework;
	using AlvaTra.Studio.Framework.Plugins;

	/// <summary>
	/// Defines the Java importer plugin
	/// </summary>
	public class JavaImporter : AlvaTra.Studio.Framework.IImporter, AlvaTra.Studio.Framework.Plugins.IImporterPlugin
	{
		private AlvaTra.Studio.Framework.FileCreatedHandler FileCreatedEvent;
		/// <summary>
		/// Add and remove use MethodImplOptions.Synchronized, so they lock on this instance and
		/// concurrent subscriptions do not lose handlers.
		/// </summary>
		public event AlvaTra.Studio.Framework.FileCreatedHandler FileCreated
		{
			[MethodImpl(MethodImplOptions.Synchronized)] 
			add
			{
				FileCreatedEvent += value;
			}
            
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				FileCreatedEvent -= value;
			}
		}


		public void OnFileCreated(string path)
		{
			// Raising with no subscribers would throw NullReferenceException, so the event is
			// skipped when nobody is attached.
			if (FileCreatedEvent != null)
			{
				FileCreatedEvent(path);
			}
		}

		/// <summary>
		/// Provides the Importer Plugin Name
		/// </summary>
		public  string Name
		{
			get
			{
				return "Java Importer";
			}
		}

		/// <summary>
		/// Each Plugin must provide its type.
		/// </summary>
		public PluginType Type
		{
			get
			{
				return (PluginType.Importer);
			}
		}


		/// <summary>
		/// The supports method.  Takes a string.
		/// returns true if the plugin supports the sting
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public  bool Supports(string key)
		{
			// Exact, case-sensitive match, so only "Java" is accepted.
			if (key == "Java")
				return (true);

			return (false);
		}



		public IImporter CreateImporterInstance()
		{
			// No new object is created: every caller gets this same instance, so FileCreated
			// subscribers are shared across all imports.
			return (this);
		}

		/// <summary>
		/// Providesthe label that will be used when the wizard is invoked
		/// </summary>
		public string Label
		{
			get
			{
				return ("Import from Java");
			}
		}


		/// <summary>
		/// Invoke the wizard
		/// </summary>
		/// <param name="path">
		/// The path of the file that contains the information to be imported
		/// </param>
		public void Import(string path)
		{
			

			JavaImporterWizard javaPackageWizard = new JavaImporterWizard (this,path);
			// ShowDialog is modal, so Import does not return until the wizard closes.
			javaPackageWizard.ShowDialog();
		}

	}
}
