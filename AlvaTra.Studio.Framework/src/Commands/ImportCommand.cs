/*
 * Builds the command's menu and appends one child entry per importer from the plugin manager under
 * the first menu item. Clicking an entry stores that importer and then passes the click to the
 * base handler, so code reacting to the command can read Importer.
 */
using System;
using Crownwood.Magic.Menus;
using AlvaTra.Studio.Framework.Plugins;

namespace AlvaTra.Studio.Framework.Commands
{
	/// <summary>
	/// Summary description for ImportCommand.
	/// </summary>
	public class ImportCommand : Command
	{
        /// <summary>
        /// Null until an import entry is clicked; afterwards it keeps the last importer chosen.
        /// </summary>
        IImporter m_importer;

		public ImportCommand(
            string id,
            string label,
            System.Windows.Forms.Shortcut shortcut,
            string description,
            int imageIndex) : base(id, label, shortcut, description, imageIndex)
		{
		}

        public IImporter Importer
        {
            get
            {
                return m_importer;
            }
        }

        public override MenuCommand[] CreateMenuItems()
        {
            MenuCommand[] commands = base.CreateMenuItems();
            // If the base returns no items, no importer entries are added.
            if (commands.Length > 0)
            {
                MenuCommand menu = commands[0];

                PluginManager pluginManager = PluginManager.GetInstance();
                System.Collections.ICollection importers = pluginManager.GetImporters();

                foreach (IImporter importer in importers)
                {
                    MenuCommand item = null;
                    item = new MenuCommand(importer.Label);
                    // The Tag carries the importer so the shared click handler can tell which
                    // entry was chosen.
                    item.Tag = importer;
                    item.Description = importer.Label;
                    item.Click += new System.EventHandler(ImportClickHandler);
                    menu.MenuCommands.Add(item);
                }
            }

            return commands;
        }

        private void ImportClickHandler(object sender, System.EventArgs e)
        {
            MenuCommand menu = sender as MenuCommand;
            m_importer = menu.Tag as IImporter;
            base.ClickHandler(sender, e);
        }
	}
}
