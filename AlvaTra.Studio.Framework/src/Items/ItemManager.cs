/*
 * Keeps one shared table of items built from configuration, plus 16x16, 32x32 and 23x16 image
 * lists whose entries are added together so one index names the same picture at each size.
 * Initialize builds every context menu first, then creates each item, resolving its menu by id and
 * turning its icons into image indices, with state icons optionally drawn over the default icon.
 * Menu entries come from CommandManager, so commands not registered there by then are left out.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Menus;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;

namespace AlvaTra.Studio.Framework.Items
{
    /// <summary>
    /// Summary description for ItemManager.
    /// </summary>
    public class ItemManager
    {
        #region Private Variables

        /// <summary>
        /// Images reach these lists through AddImage, which adds one entry to each list in the same
        /// call, and overlays replace entries in place, so indices stay aligned across all three.
        /// </summary>
        private ImageList m_smallImageList = new ImageList();
        private ImageList m_largeImageList = new ImageList();
        /// <summary>
        /// Wide entries are 23 pixels across: OverlayImage puts each 16x16 picture in the
        /// bottom-right corner at x = 7, leaving a 7-pixel strip on the left.
        /// </summary>
        private ImageList m_wideImageList = new ImageList();
        /// <summary>
        /// Keyed by item id; storing an item under an existing id replaces the earlier one instead
        /// of throwing.
        /// </summary>
        private Hashtable m_itemCollection = new Hashtable();
        private static ItemManager s_itemManager = new ItemManager();

        #endregion

        #region Static Methods

        public static ItemManager GetInstance()
        {
            return s_itemManager;
        }

        #endregion

        #region Constructors

        private ItemManager()
        {
            m_smallImageList.ImageSize = new Size(16, 16);
            m_largeImageList.ImageSize = new Size(32, 32);
            m_wideImageList.ImageSize = new Size(23, 16);
        }

        #endregion

        /// <summary>
        /// This method returns the image list specific to the passed
        /// size. If there is no image list of that exact size it
        /// returns null.
        /// </summary>
        /// <param name="size">The required size of the Image List</param>
        /// <returns>An ImageList with the requested size or null</returns>
        public ImageList GetImageList(Size size)
        {
            // Only an exact match on width and height counts; a request for 16x32, for example,
            // matches none of the three and gets null.
            if (m_smallImageList.ImageSize == size)
            {
                return m_smallImageList;
            }
            else if (m_largeImageList.ImageSize == size)
            {
                return m_largeImageList;
            }
            else if (m_wideImageList.ImageSize == size)
            {
                return m_wideImageList;
            }
            else
            {
                // There is no Image List with
                // the requested Image Size
                return null;
            }
        }

        public void Add(IItem item)
        {
            m_itemCollection[item.Id] = item;
        }

        public IItem Get(string id)
        {
            return (m_itemCollection[id] as IItem);
        }

        public void Initialize(XmlDocument configFile, ResourceManager resourceManager)
        {
            // Menus are built before any item so an item can name a menu defined anywhere in the
            // file.
            Hashtable contextMenus = new Hashtable();

            foreach (XmlElement contextMenuElement in configFile.SelectNodes(
                "StudioConfiguration/ContextMenus/ContextMenu"))
            {
                string id = contextMenuElement.GetAttribute("id");
                PopupMenu contextMenu = CreateContextMenu(contextMenuElement);
                // Hashtable.Add throws on a repeated key, so two ContextMenu elements with the
                // same id end Initialize with an exception.
                contextMenus.Add(id, contextMenu);
            }

            // Loop through and process all the Items
            foreach (XmlElement itemElement in configFile.SelectNodes(
                "StudioConfiguration/Items/Item"))
            {
                // Create an item instance
                IItem item = CreateItem(
                    itemElement,
                    contextMenus,
                    resourceManager);

                // Unlike menus, a repeated item id does not throw; the later item replaces the
                // earlier one.
                m_itemCollection[item.Id] = item;
            }
        }

        /// <summary>
        /// Reads one Item element's children in document order and returns the named class, or a
        /// plain Item when none is named or found. The state table maps "default" and each State
        /// name to an image index, -1 where nothing loaded.
        /// </summary>
        private IItem CreateItem(
            XmlElement itemElement,
            Hashtable contextMenus,
            ResourceManager resourceManager)
        {
            // Get Attributes from the Item
            string id = itemElement.GetAttribute("id");

            // Get Child Elements from the Item
            string className = null;
            string description = null;
            Hashtable stateIndices = new Hashtable();
            PopupMenu contextMenu = null;

            // Stays -1 until an Icon child is read, so a State listed before the Icon cannot be
            // overlaid and keeps its plain picture.
            int defaultImageIndex = -1;

            foreach (XmlElement childElement in itemElement.SelectNodes("*"))
            {
                switch (childElement.Name)
                {
                    case "Class":
                        className = childElement.InnerText;
                        break;
                    case "Description":
                        description = childElement.InnerText;
                        break;
                    case "ContextMenu":
                        string menuId = childElement.GetAttribute("menu");
                        // GetAttribute returns an empty string when the attribute is missing,
                        // which leaves the item without a context menu.
                        if (menuId != "")
                        {
                            // An unknown id gives null from the Hashtable; an error is shown and
                            // the item ends with no menu.
                            contextMenu = (PopupMenu)contextMenus[menuId];
                            if (contextMenu == null)
                            {
                                ErrorDialog.Show("Cannot find Context Menu: " + menuId,
                                    "Reinstall " + Application.ProductName, MessageBoxIcon.Error);
                            }
                        }
                        break;
                    case "Icon":
                        // Add (default) image to item
                        defaultImageIndex = GetImage(childElement.InnerText, resourceManager);
                        // A second Icon element, or a State named "default", makes Hashtable.Add
                        // throw.
                        stateIndices.Add("default", defaultImageIndex);
                        break;
                    case "State":
                        // Get Attributes from the State
                        string stateValue = childElement.GetAttribute("name");

                        // Get Child elements for the State
                        int stateImageIndex = -1;
                        XmlElement stateIconElement = childElement.SelectSingleNode("Icon") as XmlElement;
                        if (stateIconElement != null)
                        {
                            bool overlay = (stateIconElement.GetAttribute("overlay") == "True");
                            stateImageIndex = GetImage(stateIconElement.InnerText, resourceManager);
                            // Overlaying needs both pictures; if either failed to load, the state
                            // keeps its own image or -1.
                            if (overlay && defaultImageIndex != -1 && stateImageIndex != -1)
                            {
                                // We need to overlay this images on top
                                // of the default image
                                Image baseImage = m_smallImageList.Images[defaultImageIndex];
                                Image overlayImage = m_smallImageList.Images[stateImageIndex];
                                // The wide entry is built first because it reads the small
                                // pictures, which are replaced next; it is drawn from the 16x16
                                // pictures, not the wide entries.
                                m_wideImageList.Images[stateImageIndex] =
                                    OverlayImage(baseImage, overlayImage, 23, 16);
                                baseImage = m_smallImageList.Images[defaultImageIndex];
                                overlayImage = m_smallImageList.Images[stateImageIndex];
                                // Only the state's entry is replaced, at the same index in each
                                // list, so the default picture stays unchanged and the lists stay
                                // aligned.
                                m_smallImageList.Images[stateImageIndex] =
                                    OverlayImage(baseImage, overlayImage, 16, 16);
                                baseImage = m_largeImageList.Images[defaultImageIndex];
                                overlayImage = m_largeImageList.Images[stateImageIndex];
                                m_largeImageList.Images[stateImageIndex] =
                                    OverlayImage(baseImage, overlayImage, 32, 32);
                            }
                        }
                        // A State without an Icon maps to -1, and a repeated state name makes
                        // Hashtable.Add throw.
                        stateIndices.Add(stateValue, stateImageIndex);
                        break;
                }
            }

            // Instantiate the Item
            Type itemClass = null;

            // Assembly.GetType needs the namespace-qualified name and returns null when the type
            // is absent, so an unknown class falls back to Item without any error.
            if (!string.IsNullOrEmpty(className))
            {
                // First we try the Entry Assembly
                // (so we pick up classes that are
                // part of the plugin DLLs); a process without a managed entry assembly, such
                // as a test runner's domain, has only this assembly to search.
                itemClass = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetType(className);
                if (itemClass == null)
                {
                    // try the local assembly
                    itemClass = Assembly.GetExecutingAssembly().GetType(className);
                }
            }

            if (itemClass != null)
            {
                // The class needs a public constructor taking these four values in this order, or
                // CreateInstance throws; a result that is not an IItem fails the cast.
                object[] args = new object[] { id, description, stateIndices, contextMenu };
                return (IItem)Activator.CreateInstance(itemClass, args);
            }
            else
            {
                return new Item(id, description, stateIndices, contextMenu);
            }
        }

        /// <summary>
        /// Adds an Icon to the ImageLists, using the smaller Image
        /// Size to determine which standard size the Image should be.
        /// </summary>
        /// <param name="icon">The Icon object to add</param>
        /// <returns>The Image Index of the small Image List,
        /// The Large and Wide Image List, will have there
        /// images added at the same Index in all Lists</returns>
        public int AddImage(Icon icon)
        {
            // The Icon constructor picks the stored version closest to each size, so the large
            // picture is not just a scaled small one.
            Icon iconSmall = new Icon(icon, 16, 16);
            Icon iconLarge = new Icon(icon, 32, 32);

            Image imageSmall = iconSmall.ToBitmap();
            Image imageWide = OverlayImage(imageSmall, null, 23, 16);
            Image imageLarge = iconLarge.ToBitmap();

            // Each list receives exactly one entry here, so the small list's index is valid in the
            // wide and large lists too.
            int imageIndex = m_smallImageList.Images.Add(imageSmall, Color.Transparent);
            m_wideImageList.Images.Add(imageWide, Color.Transparent);
            m_largeImageList.Images.Add(imageLarge, Color.Transparent);

            return imageIndex;
        }

        /// <summary>
        /// Reuses the image for whichever standard size it already has and resizes it for the rest;
        /// a 24x24 image is resized to both.
        /// </summary>
        public int AddImage(Image image)
        {
            Image imageSmall;
            Image imageWide;
            Image imageLarge;

            // Are we a standard size?
            if (image.Size == m_smallImageList.ImageSize)
            {
                imageSmall = image;
                imageWide = OverlayImage(imageSmall, null, 23, 16);
                imageLarge = ResizeImage(image, 32, 32);
            }
            else if (image.Size == m_largeImageList.ImageSize)
            {
                imageSmall = ResizeImage(image, 16, 16);
                imageWide = OverlayImage(imageSmall, null, 23, 16);
                imageLarge = image;
            }
            else
            {
                imageSmall = ResizeImage(image, 16, 16);
                imageWide = OverlayImage(imageSmall, null, 23, 16);
                imageLarge = ResizeImage(image, 32, 32);
            }

            // Magenta is given as the mask colour, so magenta pixels in these images show as
            // transparent in the lists.
            int imageIndex = m_smallImageList.Images.Add(imageSmall, Color.Magenta);
            m_wideImageList.Images.Add(imageWide, Color.Magenta);
            m_largeImageList.Images.Add(imageLarge, Color.Magenta);

            return imageIndex;
        }

        /// <summary>
        /// Turns an icon value into an index valid in all three lists, or -1 when the value is
        /// empty or nothing loads; ${name} reads a resource, anything else a file.
        /// </summary>
        public int GetImage(string iconValue, ResourceManager resourceManager)
        {
            int imageIndex = -1;

            // A null value throws here; only an empty string skips loading.
            if (iconValue.Length > 0)
            {
                if (iconValue.StartsWith("${") && iconValue.EndsWith("}"))
                {
                    // This is an embedded resource
                    iconValue = iconValue.Substring(2, iconValue.Length - 3);

                    // For example "${Folder}" has length 9, so Substring(2, 6) leaves the key
                    // Folder.
                    object resource = resourceManager.GetObject(iconValue);
                    if (resource is Icon)
                    {
                        imageIndex = AddImage(resource as Icon);
                    }
                    else if (resource is Image)
                    {
                        imageIndex = AddImage(resource as Image);
                    }
                    else
                    {
                        // Cannot read value from resource
                        ErrorDialog.Show("Cannot read image from resources: " + iconValue,
                            "Reinstall " + Application.ProductName, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Try and read icon from file
                    try
                    {
                        // A missing or unreadable file, or a failure while adding it, is reported
                        // through the error dialog and leaves the index at -1.
                        Image image = System.Drawing.Image.FromFile(iconValue);
                        imageIndex = AddImage(image);
                    }
                    catch (Exception ex)
                    {
                        // Cannot read value from file
                        ErrorDialog.Show("Cannot read bitmap image from file: " + iconValue,
                            "Reinstall " + Application.ProductName, MessageBoxIcon.Error, ex);
                    }
                }
            }

            return imageIndex;
        }

        // Method for resizing an image
        private static Image ResizeImage(Image image, int width, int height)
        {
            // Stretches the whole source to exactly width by height, ignoring aspect ratio: 48x24
            // into 16x16 shrinks three times across but 1.5 times down.
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bmp);

            // The NearestNeighbor setting is better for
            // icons when resizing
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.DrawImage(image,
                new Rectangle(0, 0, width, height),
                new Rectangle(0, 0, image.Width, image.Height),
                GraphicsUnit.Pixel);

            g.Dispose();

            return bmp;
        }

        // Method for overlaying one image over another
        private static Image OverlayImage(Image original, Image overlay, int width, int height)
        {
            // Starts from a blank bitmap of the target size; original is drawn unscaled against
            // the bottom-right corner and overlay unscaled from the top-left.
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bmp);

            if (original != null)
            {
                Bitmap orig = new Bitmap(original);
                // A 16x16 original in a 23x16 target starts at x = 7, y = 0; a larger original
                // gets a negative offset and loses its top-left part.
                g.DrawImage(orig,
                    // Images always drawn into bottom right corner of image
                    new Rectangle(width - orig.Width, height - orig.Height, orig.Width, orig.Height),
                    new Rectangle(0, 0, orig.Width, orig.Height),
                    GraphicsUnit.Pixel);
            }

            if (overlay != null)
            {
                Bitmap top = new Bitmap(overlay);
                // Make the bitmap transparent.
                // Check the upper-left pixel.
                Color transparent = top.GetPixel(0, 0);
                // Every pixel matching the overlay's top-left colour becomes transparent, so the
                // original shows through wherever the overlay has that background colour.
                top.MakeTransparent(transparent);

                g.DrawImage(top,
                    new Rectangle(0, 0, top.Width, top.Height),
                    new Rectangle(0, 0, top.Width, top.Height),
                    GraphicsUnit.Pixel);
            }

            g.Dispose();


            return bmp;
        }

        /// <summary>
        /// Replaces the entry at index overlay in one list with the entry at index original drawn
        /// under it, at the list's own image size.
        /// </summary>
        private void Overlay(ImageList list, int original, int overlay)
        {
            Image i1 = list.Images[original];
            Image i2 = list.Images[overlay];

            list.Images[overlay] = OverlayImage(i1, i2, list.ImageSize.Width, list.ImageSize.Height);
        }

        /// <summary>
        /// Builds a popup menu from a ContextMenu element; MenuFolder children become submenus,
        /// nested to any depth through the recursive AddPopupMenus.
        /// </summary>
        public static PopupMenu CreateContextMenu(XmlElement element)
        {
            PopupMenu popupMenu = new PopupMenu();
            AddPopupMenus(popupMenu.MenuCommands, element);
            return popupMenu;
        }

        private static void AddPopupMenus(MenuCommandCollection parent, XmlElement element)
        {
            foreach (XmlElement childElement in element.SelectNodes("*"))
            {
                switch (childElement.Name)
                {
                    case "MenuFolder":
                        string menuName = childElement.GetAttribute("name");
                        MenuCommand menu = new MenuCommand(menuName);
                        parent.Add(menu);
                        AddPopupMenus(menu.MenuCommands, childElement);
                        break;

                    case "MenuCommand":
                        string commandName = childElement.GetAttribute("command");
                        // An id not registered in CommandManager is skipped without an error, so
                        // the menu simply lacks that entry.
                        ICommand command = CommandManager.GetInstance().Get(commandName);
                        // Check this is a valid command
                        if (command == null)
                        {
                            continue;
                        }

                        MenuCommand[] menuItems = command.CreateMenuItems();
                        parent.AddRange(menuItems);
                        break;

                    case "Separator":
                        MenuCommand separator = new MenuCommand("-");
                        parent.Add(separator);
                        break;

                }
            }
        }
    }
}
