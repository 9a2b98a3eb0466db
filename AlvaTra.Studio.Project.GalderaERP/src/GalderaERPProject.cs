using System;
using System.Xml;
using System.IO;
using System.Reflection;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.PlugInEvents;
using AlvaTra.Studio.Framework.Dialogs;
using System.Windows.Forms;

namespace AlvaTra.Studio.Project {
    /// <summary>
    /// Project plug-in to create GalderaERP projects.
    /// </summary>
    public class GalderaERPProject : IProject, IProjectPlugin, IPlugin {

        /// <summary>
        /// Contains an XML template for creation of new GalderaERP project files.
        /// </summary>
        private XmlDocument m_templateFile;

        /// <summary>
        /// The GalderaERP project constructor.
        /// </summary>
        public GalderaERPProject() {
        }

        /// <summary>
        /// Provide the name of this plug-in.
        /// </summary>
        /// <value>Your plug-in name.</value>
        public string Name {
            get { return "GalderaERP Project File"; }
        }

        /// <summary>
        /// Provide text description of your plug-in.
        /// </summary>
        /// <value>Your plug-in description.</value>
        public string Description {
            get { return "Creation/modification of client-side GalderaERP BOIs"; }
        }

        /// <summary>
        /// The type of plug-in that you are extending will be returned here.
        /// </summary>
        public PluginType Type {
            get { return PluginType.Project; }
        }

        /// <summary>
        /// The file extension of the project files supported by this plug-in,
        /// including the leading '.'.
        /// </summary>
        public string FileExtension {
            get { return ".owbp"; }
        }

        /// <summary>
        /// The <see cref="ProjectItemId"/> for this item.
        /// </summary>
        public string ItemId {
            get { return "GalderaProjectFile"; }
        }

        /// <summary>
        /// Return the XML template to create a project file.
        /// </summary>
        /// <returns>A clone of the XML template.</returns>
        public XmlDocument CreateNewProjectFile() {
            // one-time loading of the template
            if (m_templateFile == null) {
                // The template is found by swapping ".dll" for ".template" in this assembly's
                // path, so it must sit beside the plug-in with the same base name. Replace acts on
                // every ".dll" in the path, including directory names.
                string templateFileName = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace(".dll",".template");
                try {
                    m_templateFile = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the template are
                    // not fetched while loading.
                    m_templateFile.XmlResolver = null;
                    m_templateFile.Load(templateFileName);

                } catch (Exception ex) {
                    ErrorDialog.Show("Failed to load template file. " + ex.Message, "Re-install BOI Studio", MessageBoxIcon.Error, ex);
                    // Clearing the field lets the next call retry the load instead of returning a
                    // half-loaded document; callers must handle null.
                    m_templateFile = null;
                    return null;
                }
            }
            // Each caller gets its own copy, so edits to a new project never alter the cached
            // template and later projects start from the same content.
            return m_templateFile.Clone() as XmlDocument;
        }

        /// <summary>
        /// Check if this plug-in is supported given a filename.
        /// </summary>
        /// <returns></returns>
        public bool Supports(string fileName) {
            // The match is case-sensitive and culture-aware, so a file ending in ".OWBP" is not
            // recognised.
            return fileName.EndsWith(FileExtension);
        }

        /// <summary>
        /// Create an instance of the plugin.
        /// </summary>
        /// <returns>The plugin instance.</returns>
        public IProject CreateProjectInstance() {
            // Every instance request returns this same object, so all projects share the cached
            // template field.
            return this;
        }
    }
}
