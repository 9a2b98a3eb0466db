/*
 * Plugs the .Net importer into the plugin framework. It reports its name, label and importer type,
 * accepts only the key ".Net", and returns itself as the importer instance, so every caller shares
 * one object and one FileCreated event.
 */
namespace AlvaTra.Studio.Importer.DotNet
{
    using System;
    using System.Windows.Forms;
    using AlvaTra.Studio.Framework;
    using AlvaTra.Studio.Framework.Plugins;

    public class DotNetImporter : IImporter, IImporterPlugin, IPlugin
    {
        // Events
        public event FileCreatedHandler FileCreated;

        // Methods
        public DotNetImporter()
        {
        }

        public void OnFileCreated(string path)
        {
            // Raises FileCreated only when a handler is attached; with none attached, the path is
            // dropped without notice.
            if (this.FileCreated != null) this.FileCreated(path);
        }

        // Properties
        public string Name
        {
            get
            {
                return ".Net Importer";
            }
        }

        public PluginType Type
        {
            get
            {
                return PluginType.Importer;
            }
        }

        public bool Supports(string key)
        {
            return key == ".Net";
        }

        public IImporter CreateImporterInstance()
        {
            return this;
        }

        public string Label
        {
            get
            {
                return "Import from .Net";
            }
        }

        public void Import(string path)
        {
            DotNetImporterWizard importWizard = new DotNetImporterWizard(this, path);
            // ShowDialog blocks, so Import returns only after the wizard window has closed.
            importWizard.ShowDialog();
        }
    }

}
