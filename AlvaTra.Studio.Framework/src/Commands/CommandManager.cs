using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Crownwood.Magic.Menus;
using AlvaTra.Studio.Framework.Configuration;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Dialogs.Panels;

namespace AlvaTra.Studio.Framework.Commands
{
    /// <summary>
    /// Summary description for CommandManager.
    /// </summary>
    public class CommandManager
    {
        #region Private Variables

        private ImageList m_imageList = new ImageList();
        private Hashtable m_commandCollection = new Hashtable();
        private static CommandManager s_commandManager = new CommandManager();

        #endregion

        #region Static Methods

        public static CommandManager GetInstance()
        {
            return s_commandManager;
        }

        #endregion

        #region Constructors

        private CommandManager()
        {
            m_imageList.ImageSize = new Size(16, 16);
        }

        #endregion

        public ImageList GetImageList()
        {
            return m_imageList;
        }

        /// <summary>
        /// Must run before ItemManager.Initialize, because its context menus look commands up here.
        /// </summary>
        public void Initialize(XmlDocument configFile, ResourceManager resourceManager)
        {
            // Load each command, together with
            // the image it uses
            foreach (XmlElement commandElement in configFile.SelectNodes(
                "StudioConfiguration/Commands/Command"))
            {
                // Create a command instance
                AddCommandToHashTable(commandElement, resourceManager);
            }

            // Once commands have been initialized, set initial values of OptionDialog entries
            // Create the Options Dialog Box
            OptionsDialog optionsDialog = OptionsDialog.GetInstance();

            GeneralEnvironmentPanel generalEnvPanel = new GeneralEnvironmentPanel();
            generalEnvPanel.ValuesChanged += new System.EventHandler(LoadOptionDialogProperties);
            // The panel is added on every call, so a second Initialize adds it again, with
            // whatever result AddOptionPanel gives.
            if (optionsDialog.AddOptionPanel("Enviroment/General", generalEnvPanel) == false)
            {
                MessageBox.Show("Environment General panel Addition failed");
            }
        }

        private void AddCommandToHashTable(XmlElement element, ResourceManager resourceManager)
        {
            // Get Attributes from the Command
            string id = element.GetAttribute("id");

            // Get Child Elements from the Command
            string className = null;
            string label = null;
            string description = null;

            System.Windows.Forms.Shortcut shortcut = System.Windows.Forms.Shortcut.None;
            int imageIndex = -1;

            foreach (XmlElement childElement in element.SelectNodes("*"))
            {
                switch (childElement.Name)
                {
                    case "Class":
                        className = childElement.InnerText;
                        break;
                    case "Label":
                        label = childElement.InnerText;
                        break;
                    case "ShortCut":
                        shortcut = GetShortCutKey(childElement.InnerText);
                        break;
                    case "Description":
                        description = childElement.InnerText;
                        break;
                    case "Icon":
                        Image image = GetImage(childElement.InnerText, resourceManager);
                        if (image != null)
                        {
                            // Only commands whose icon loaded get an index. The others keep -1.
                            imageIndex = m_imageList.Images.Add(image, Color.Transparent);
                        }
                        break;
                }
            }

            // Instantiate the Command
            Type commandClass = null;

            // Same lookup order as for items: the entry assembly first, then this assembly, then
            // the plain Command class.
            if (!string.IsNullOrEmpty(className))
            {
                // First we try the Entry Assembly
                // (so we pick up classes that are
                // part of the plugin DLLs); a process without a managed entry assembly, such
                // as a test runner's domain, has only this assembly to search.
                commandClass = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetType(className);
                if (commandClass == null)
                {
                    // try the local assembly
                    commandClass = Assembly.GetExecutingAssembly().GetType(className);
                }
            }

            if (commandClass != null)
            {
                // A custom command class needs a constructor taking (string, string, Shortcut,
                // string, int) in this order.
                object[] args = new object[] { id, label, shortcut, description, imageIndex };
                object obj = Activator.CreateInstance(commandClass, args);
                // A later command with the same id replaces the earlier one.
                m_commandCollection[id] = obj;
            }
            else
            {
                ICommand command = new Command(id, label, shortcut, description, imageIndex);
                m_commandCollection[id] = command;
            }
        }

        /// <summary>
        /// Unlike ItemManager.GetImage, this returns the image without adding it to any list, and
        /// returns null on failure.
        /// </summary>
        public static Image GetImage(string iconValue, ResourceManager resourceManager)
        {
            // Add the Icon to the ImageList
            // if there is one
            Image image = null;
            if (iconValue.Length > 0)
            {
                if (iconValue.StartsWith("${") && iconValue.EndsWith("}"))
                {
                    // This is an embedded resource
                    iconValue = iconValue.Substring(2, iconValue.Length - 3);

                    object resource = resourceManager.GetObject(iconValue);
                    if (resource is Icon)
                    {
                        image = (resource as Icon).ToBitmap();
                    }
                    else if (resource is Image)
                    {
                        image = resource as Image;
                    }

                    if (image == null)
                    {
                        // Cannot read value from resource
                        ErrorDialog.Show("Cannot read icon from resources: " + iconValue,
                            "Reinstall " + Application.ProductName, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Try and read icon from file
                    try
                    {
                        image = System.Drawing.Image.FromFile(iconValue);
                    }
                    catch (Exception ex)
                    {
                        // Cannot read value from file
                        ErrorDialog.Show("Cannot read icon from file: " + iconValue,
                            "Reinstall " + Application.ProductName, MessageBoxIcon.Error, ex);
                    }
                }
            }

            return image;
        }

        public void Add(ICommand command)
        {
            m_commandCollection[command.Id] = command;
        }

        public ICommand Get(string id)
        {
            return (m_commandCollection[id] as ICommand);
        }

        public void ShowContextMenu(ArrayList commands, Point p)
        {
            // Create the popup menu
            PopupMenu menu = new PopupMenu();

            // Get the commands
            for (int commandIndex = 0; commandIndex < commands.Count; commandIndex++)
            {
                // Entries that are not strings, or not known command ids, are skipped.
                ICommand command = Get(commands[commandIndex] as String);
                if (command != null)
                {
                    // Add the command to the popup menu
                    menu.MenuCommands.AddRange(command.CreateMenuItems());
                }
            }

            // Show the popup menu
            menu.TrackPopup(p);
        }

        #region Private Helper Methods

        private static Shortcut GetShortCutKey(String shortCut)
        {
            if (shortCut != null && shortCut.Length > 0)
            {
                // Must remove the + signs for GetField
                String[] strParts = shortCut.Split('+');
                String strShortcut = "";

                // Recombine the string
                for (int i = 0; i < strParts.Length; i++)
                {
                    strShortcut += strParts[i];
                }

                Type type = typeof(Shortcut);

                // Get value from enum
                System.Reflection.FieldInfo objStorage = type.GetField(strShortcut);
                if (objStorage != null)
                {
                    Object objValue = objStorage.GetValue(null);
                    if (objValue != null)
                    {
                        return (Shortcut)objValue;
                    }
                }
            }

            // Empty or unknown text gives no shortcut and no error. The name must match the
            // field's case exactly.
            return Shortcut.None;
        }

        /// <summary>
        /// Applies the changed option values to the recent projects,
        /// recent files and windows commands.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event arguments.</param>
        private void LoadOptionDialogProperties(object sender, System.EventArgs e)
        {
            // Get the context menu for recent projects
            RecentProjectsCommand recentProjectsCommand =
                (RecentProjectsCommand)CommandManager.GetInstance().Get("RecentProjects");
            // Update its settings as specified
            recentProjectsCommand.UpdateOptions();

            // Get the context menu for recent files
            RecentFilesCommand recentFilesCommand =
                (RecentFilesCommand)CommandManager.GetInstance().Get("RecentFiles");
            recentFilesCommand.UpdateOptions();

            // Get the context menu for the Windows menu
            WindowsCommand windowsCommand =
                (WindowsCommand)CommandManager.GetInstance().Get("Windows");
            windowsCommand.UpdateOptions();
        }
        #endregion
    }
}
