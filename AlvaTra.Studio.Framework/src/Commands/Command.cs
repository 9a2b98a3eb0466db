/*
 * Represents one user action that can appear as menu items and toolbar buttons at once. Every
 * control it creates is kept in a list, so later changes to Enabled, Checked, Visible or Label
 * reach all of them. The icons come from the CommandManager image list. A click travels from
 * ClickHandler to OnClick and then to the Click event. A menu's Update travels from UpdateHandler
 * to OnUpdate and then to the Update event, where subscribers can change state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;

using UtilityLibrary.CommandBars;

namespace AlvaTra.Studio.Framework.Commands
{
	public class Command : ICommand
	{
        #region Delegates

		/// <summary>
		/// Click and Update subscribers receive the command, not the control that fired, so one
		/// handler serves every menu item and button.
		/// </summary>
		public delegate void CommandHandler(ICommand command);

		#endregion

		#region Constructors

		public Command(string id,string label,
			Shortcut shortcut,string description, int imageIndex)
		{
			m_id = id;
			m_label = label;
			m_shortcut = shortcut;
			m_description = description;
			m_imageIndex = imageIndex;
		}

		#endregion

		#region Event Handlers

		protected void ClickHandler(object sender,EventArgs e)
		{
			OnClick(sender,e);
		}

		/// <summary>
		/// With no Click subscriber the user gets a message box, so an unwired command still gives
		/// visible feedback.
		/// </summary>
		protected virtual void OnClick(object sender, EventArgs e) 
		{
			if (Click != null)
			{
				Click(this);
			}
			else
			{
				MessageBox.Show("Not yet implemented in this version",Application.ProductName);
			}
		}

		protected void UpdateHandler(object sender,EventArgs e)
		{
			OnUpdate(sender,e);
		}

		protected virtual void OnUpdate(object sender, EventArgs e) 
		{
			if (Update != null)
			{
				Update(this);
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// A disposed menu item or button is removed here, so UpdateState stops writing to it.
		/// </summary>
		protected void DisposedHandler(object sender,EventArgs e)
		{
			m_controls.Remove(sender);
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Copies the current state onto each remembered control. Menu items get every field,
		/// including the label. Toolbar buttons get no text and no visibility, so a hidden command
		/// shows as a disabled button instead. Objects of any other type are skipped.
		/// </summary>
		private void UpdateState()
		{
			foreach (object o in m_controls)
			{
				if (o is MenuCommand)
				{
					MenuCommand c = (MenuCommand)o;
					c.Enabled = Enabled;
					c.Checked = Checked;
					c.Visible = Visible;
					c.Text = Label;
				}
				else if (o is ToolBarItem)
				{
					ToolBarItem c = (ToolBarItem)o;
					c.Enabled = Enabled && Visible;
					c.Checked = Checked;
				}
			}
		}

		#endregion

		#region Events
		[field:NonSerialized] public virtual event CommandHandler Click;
		[field: NonSerialized]	public event CommandHandler Update;
		#endregion

		#region Class Properties

		public virtual bool Enabled
		{
			get { return m_enabled;	}
			set { m_enabled = value; UpdateState(); }
		}

		public virtual bool Checked
		{
			get { return m_checked;	}
			set { m_checked = value; UpdateState(); }
		}

		public virtual bool Visible
		{
			get { return m_visible;	}
			set { m_visible = value; UpdateState(); }
		}

		public virtual string Id
		{
			get { return m_id; }
		}

		public virtual string Label
		{
			get { return m_label; }
			set { m_label = value; UpdateState(); }
		}

		public virtual string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}
		
		public virtual int ImageIndex
		{
			get { return m_imageIndex; }
		}

		#endregion Properties

		#region ICommand Members

		public virtual MenuCommand[] CreateMenuItems()
		{
			MenuCommand[] menus = new MenuCommand[1];
			ImageList imageList = CommandManager.GetInstance().GetImageList();

			// Icon
			MenuCommand menu = null;
			if (m_imageIndex >= 0)
			{
				menu = new MenuCommand(m_label, imageList, m_imageIndex);
			}
			else
			{
				menu = new MenuCommand(m_label);
			}
            // Registering the item lets later property changes reach it through UpdateState.
            m_controls.Add(menu);

			// Description
			menu.Description = m_description;

			// Shortcut
			menu.Shortcut = m_shortcut;

			// State
			menu.Enabled = Enabled;
			menu.Checked = Checked;
			menu.Visible = Visible;

			// Events
			menu.Click += new EventHandler(ClickHandler);
			menu.Update += new EventHandler(UpdateHandler);
			menu.Disposed += new EventHandler(DisposedHandler);

			menus[0] = menu;

			return menus;
		}

		public virtual ToolBarItem CreateToolbarButton()
		{
			ImageList imageList = CommandManager.GetInstance().GetImageList();

			// Create new item
			ToolBarItem button = new ToolBarItem();

			// Set "standard" image
			if (m_imageIndex >= 0)
			{
				button.Image = imageList.Images[m_imageIndex];
			}

			// Tooltip description for button
			button.ToolTip = m_description;

			// State
			button.Enabled = Enabled && Visible;
			button.Checked = Checked;
			// Buttons are never hidden by the command; Visible set to false only disables them, as
			// in UpdateState.
			button.Visible = true;

			// Hook event handlers
			button.Click += new EventHandler(ClickHandler);
			// No Update handler is hooked for buttons, so the Update event runs only for menu
			// items or through TriggerUpdate.
			button.Disposed += new EventHandler(DisposedHandler);

            // Remember
            m_controls.Add(button);

			return button;
		}

		/// <summary>
		/// Raises Update without any control; the handlers then receive a null sender, as
		/// TriggerClick does for Click.
		/// </summary>
		public void TriggerUpdate()
		{
			OnUpdate(null, null);
		}

		public void TriggerClick()
		{
			OnClick(null, null);
		}

		#endregion

		#region Class Data
		/// <summary>
		/// Every menu item and button created by this command that has not yet been disposed.
		/// </summary>
		IList m_controls = new ArrayList();
		bool m_enabled = true;
		bool m_visible = true;
		bool m_checked = false;
		int m_imageIndex = -1;

		string m_id;
		string m_label;
		Shortcut m_shortcut;
		string m_description;
		#endregion
	}
}
