/*
 * Registers a BOR importer with the studio's plugin framework. The plugin answers to the key "BOR"
 * and returns itself as the importer instance. Import shows a deprecation notice, then runs a
 * modal wizard for the given path. The wizard receives this importer, whose OnFileCreated passes a
 * path on to FileCreated subscribers.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.Plugins.Importers;
using AlvaTra.Studio.Framework.DataTypes;
using AlvaTra.Studio.Framework.CodeCompilation;

namespace AlvaTra.Studio.Importer.Bor
{
    public class BorImporter : IImporter, IImporterPlugin, IPlugin
    {
        FileCreatedHandler fileCreatedHandler;

        public event FileCreatedHandler FileCreated
        {
            // Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fileCreatedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fileCreatedHandler -= value; }
        }

        public void OnFileCreated( string path )
        {
            // With no subscribers the field is null, and invoking it would throw.
            if ( fileCreatedHandler != null )
                fileCreatedHandler( path );
        }

        public BorImporter()
        {
		}

		public string Name
		{
			get { return "BOR Importer"; }
		}

        public PluginType Type
        {
            get { return PluginType.Importer; }
        }

        public bool Supports(string key)
        {
            // Ordinal, case-sensitive match: "bor" or null gives false.
            return key == "BOR";
        }

        public IImporter CreateImporterInstance()
        {
            // Every call returns the same object, so all callers share one FileCreated subscriber
            // list.
            return this;
        }

        public string Label
        {
			get { return "Import from Business Object Repository (BOR)"; }
        }

        public void Import( string path )
        {
            System.Windows.Forms.MessageBox.Show("Using the Business Object Repository (BOR) importer and creating BOIs is not\nthe appropriate way to integrate with Dorveren ERP LN.\nUse the new introduced BDE mechanism instead.", "Deprecated functionality");

            BorImporterWizard f = new BorImporterWizard( this, path );
			// Blocks until the wizard closes; the notice before it is also modal.
			f.ShowDialog();
        }

    }
}
