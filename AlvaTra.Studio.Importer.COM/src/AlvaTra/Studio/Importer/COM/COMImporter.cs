/*
 * Exposes a COM import plugin that also acts as its own importer. The plugin factory hands back
 * the same object, so all callers share its FileCreated subscribers. Import opens a modal wizard
 * and passes it this object and the chosen path. OnFileCreated raises FileCreated with a path.
 */
using System;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Plugins;

namespace AlvaTra.Studio.Importer.COM
{
	public class COMImporter : IImporter, IImporterPlugin
	{

		#region implementation of IPlugIn Interface
		public string Name
		{
			get { return "COM Importer"; }
		}

		public AlvaTra.Studio.Framework.Plugins.PluginType Type
		{
			get { return PluginType.Standard; }
		}
		#endregion

		#region implementation of IImporter Interface
		/// <summary>
		/// The match is exact and case-sensitive, so "com" or null returns false.
		/// </summary>
		public bool Supports(string key)
		{
			return key == "COM";
		}
		#endregion

		#region implementation of IImporterPlugin Interface
		public AlvaTra.Studio.Framework.IImporter CreateImporterInstance()
		{
			return this;
		}
		#endregion

		private FileCreatedHandler FileCreatedEventHandler;

		public event AlvaTra.Studio.Framework.FileCreatedHandler FileCreated
		{
			// Synchronized accessors lock on this instance, so concurrent subscribe and
			// unsubscribe calls do not overwrite each other's changes to the delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{FileCreatedEventHandler += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{FileCreatedEventHandler -= value;}
		}

		public void OnFileCreated(string path)
		{
			// With no subscribers the delegate is null and the call does nothing.
			if (FileCreatedEventHandler != null)
			{
				FileCreatedEventHandler(path);
			}
		}

		#region implementation of ILabelled
		public string Label
		{
			get
			{
				return "Import from COM";
			}
		}
		#endregion

		#region implementation of IImporter Interface
		public void Import(string path)
		{
			COMImporterWizard iw = new COMImporterWizard(this, path);			
			// ShowDialog blocks until the wizard closes, so Import returns only after it is
			// dismissed.
			iw.ShowDialog();
		}		
		#endregion
	}
}
