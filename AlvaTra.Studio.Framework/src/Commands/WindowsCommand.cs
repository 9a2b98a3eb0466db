/*
 * Builds a Windows menu: a row of slots naming open editors, plus one final item that opens a
 * dialog listing them. UpdateWindowsMenu fills the slots from a list of tab pages, whose Tag holds
 * the IEditor, and loads the same editors into one dialog shared by all instances. Choosing a
 * slot, or confirming the dialog, stores the editor in MakeActive and only then raises the base
 * Click event, so Click subscribers read MakeActive.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using Crownwood.Magic.Menus;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;

using AlvaTra.Studio.Framework.Dialogs;

using TabPage = Crownwood.Magic.Controls.TabPage;

namespace AlvaTra.Studio.Framework.Commands
{
	public class WindowsCommand : Command
	{
		#region Constructors

		public WindowsCommand(
			string id,string label,
			Shortcut shortcut,string description, int imageIndex)
			: base (id,label,shortcut,description,imageIndex)
		{
			UpdateOptions();
		}

		#endregion

		#region Properties

		public IEditor MakeActive
		{
			get { return m_makeActive; }
		}

		#endregion

		#region Override Methods

		/// <summary>
		/// Returns s_maxWindowsItems slots followed by the dialog item, which makes 11 entries with
		/// the current values. The slots start hidden and only the first starts checked. None of
		/// these items are registered with the base class, so setting Enabled, Checked, Visible or
		/// Label on this command does not change them.
		/// </summary>
		public override MenuCommand[] CreateMenuItems()
		{
			// Create "normal" MenuCommand
			m_windowsMenus = new MenuCommand[s_maxWindowsItems + 1];

			// Create the window list menu options
			for (int loop = 0; loop < s_maxWindowsItems; loop++)
			{
				MenuCommand windows = new MenuCommand();
				windows.Visible = false;
				
				if (loop == 0)
				{
					windows.Checked = true;
				}

				windows.Click += new EventHandler(WindowsClickHandler);
				windows.Update += new EventHandler(WindowsUpdateHandler);

				// Remember in array
				m_windowsMenus[loop] = windows;
			}

			ImageList imageList = CommandManager.GetInstance().GetImageList();

			// Icon
			MenuCommand menu = null;
			if (ImageIndex >= 0)
			{
				menu = new MenuCommand(Label, imageList, ImageIndex);
			}
			else
			{
				menu = new MenuCommand(Label);
			}

			// Description
			menu.Description = Description;

			// Create event handler that will run when selected
			menu.Click += new EventHandler(WindowsClickHandler);
			menu.Update += new EventHandler(WindowsUpdateHandler);

			// Remember in array
			m_windowsMenus[s_maxWindowsItems] = menu;
		
			// Return created menu option
			return m_windowsMenus;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// The dialog opens with the workbench's current editor preselected; Cancel leaves
		/// MakeActive null, so no Click is raised. Only the first s_windowsItems slots are
		/// searched.
		/// </summary>
		private void WindowsClickHandler(object sender, EventArgs e)
		{
			m_makeActive = null;

			if (sender == m_windowsMenus[s_maxWindowsItems])
			{
				// Ask user waht to do
				IWorkBench workBench = WorkBench.GetInstance();
				s_windowsDialog.SelectedEditor = workBench.SelectedEditor;
				if (s_windowsDialog.ShowDialog() == DialogResult.OK)
				{
					m_makeActive = s_windowsDialog.SelectedEditor;
				}
			}
			else
			{
				for (int loop=0;loop<s_windowsItems;loop++)
				{
					if (sender == m_windowsMenus[loop])
					{
						m_makeActive = (IEditor)m_windowsMenus[loop].Tag;
						break;
					}
				}
			}

			if (m_makeActive != null)
			{
				ClickHandler(sender,e);
			}
		}

		/// <summary>
		/// The dialog item is enabled only when the last UpdateWindowsMenu call listed at least one
		/// editor. Slots from the s_windowsItems limit upward are hidden. The base Update event is
		/// then raised.
		/// </summary>
		private void WindowsUpdateHandler(object sender, EventArgs e)
		{
			// Start disabled, enable if there are visible pages
			if (sender == m_windowsMenus[s_maxWindowsItems])
			{
				if (s_windowsDialog.Count == 0)
				{
					m_windowsMenus[s_maxWindowsItems].Enabled = false;
				}
				else
				{
					m_windowsMenus[s_maxWindowsItems].Enabled = true;
				}
			}
			else
			{
				for (int loop=s_windowsItems;loop<s_maxWindowsItems;loop++)
				{
					if (sender == m_windowsMenus[loop])
					{
						m_windowsMenus[loop].Visible = false;
						loop++;
					}
				}
			}

			UpdateHandler(sender,e);
		}

		#endregion

		/// <summary>
		/// Does nothing until CreateMenuItems has built the slots. For example, with three pages
		/// and a limit of 10, slots 0 to 2 read "&amp;1 " plus the editor name, "&amp;2 " and
		/// "&amp;3 ", and are shown. Slots 3 to 9 are hidden, and the dialog holds those three
		/// editors.
		/// </summary>
		public void UpdateWindowsMenu(ArrayList list)
		{
			if (m_windowsMenus != null)	
			{
				s_windowsDialog.Clear();

				int mapCount = 0;

				// List existing windows
				foreach(object obj in list)
				{
					// Already reached maximum?
					if (mapCount >= s_windowsItems)
					{
						break;
					}

					TabPage tabPage = obj as TabPage;
					IEditor editor = (IEditor)tabPage.Tag;

					string prefix;
					// Slots one to nine use access keys 1 to 9; the tenth is labelled 10, with 0
					// as its access key.
					if (mapCount < 9)
					{
						prefix = "&"+(mapCount+1)+" ";
					}
					else
					{
						prefix = "1&0 ";
					}
					m_windowsMenus[mapCount].Text = prefix + editor.DisplayName;
					m_windowsMenus[mapCount].Tag = editor;
					m_windowsMenus[mapCount].Visible = true;

					mapCount++;

					// Remember list of editors for dialog
					s_windowsDialog.Add(editor);
				}

				// Hide remainder
				while(mapCount < s_maxWindowsItems)
				{
					m_windowsMenus[mapCount].Visible = false;
					mapCount++;
				}

			}
		}

		/// <summary>
		/// Because the field is static, this changes the limit for every instance; the constructor
		/// calls it so each new command picks up the stored value.
		/// </summary>
		public void UpdateOptions()
		{
			DataPersister data = new DataPersister("Options_Environment_General");
			object windowItems = data.GetValue("WindowItems");
			if (windowItems != null)
			{
				s_windowsItems = Convert.ToInt32(windowItems);
			}
		}

		/// <summary>
		/// The options' default until the option is stored.
		/// </summary>
		static int s_windowsItems = 10;
		static int s_maxWindowsItems = 10;
		/// <summary>
		/// Shared by every WindowsCommand, so its editor list is whatever the latest
		/// UpdateWindowsMenu call loaded.
		/// </summary>
		static WindowsDialog s_windowsDialog = new WindowsDialog();

		MenuCommand[] m_windowsMenus;
		IEditor m_makeActive;
	
	}
}
