using System;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework;

namespace AlvaTra.Studio.Importer.GalderaERP
{
	/// <summary>
	/// Acts both as the plugin and as the importer it creates, so one instance serves every import.
	/// </summary>
	public class CalmeTia : IImporter, IImporterPlugin
	{
		public CalmeTia()
		{}

		public event FileCreatedHandler FileCreated;

		public void OnFileCreated(string path)
		{
			// The handler is checked for null so that raising the event with no subscribers does
			// nothing.
			if (FileCreated != null)
				FileCreated(path);
		}

		// IPlugin implementation

		public string Name { get { return "GalderaERP Importer"; } }
		public PluginType Type { get { return PluginType.Importer; } }
        /// <summary>
        /// Only the "GalderaERP" key is accepted, and the comparison is exact and case-sensitive.
        /// </summary>
        public bool Supports(string key) { return key == "GalderaERP"; }

		// IImporterPlugin implementation

		public IImporter CreateImporterInstance() { return this; }
		public string Label { get { return "Import from GalderaERP"; } }

		public void Import(string path)
		{
			// The wizard runs modally, so Import returns only after the dialog has closed.
			CalmeTiaWizard wizard = new CalmeTiaWizard(this, path);
			wizard.ShowDialog();
		}
	}
}
