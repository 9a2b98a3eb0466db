/*
 * Routes a command's click to at most one registered handler: the first, in registration order,
 * whose target is a control that holds or contains the input focus.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Shortcut=System.Windows.Forms.Shortcut;

namespace AlvaTra.Studio.Framework.Commands
{
	/// <summary>
	/// Summary description for FocusedCommand.
	/// </summary>
	public class FocusedCommand : Command
	{
		/// <summary>
		/// Handlers are kept in a list rather than a delegate so OnClick can inspect each handler's
		/// Target; Add keeps duplicates and Remove drops only the first match.
		/// </summary>
		ArrayList m_clickHandlers = new ArrayList();

        public FocusedCommand(
            string id,
            string label,
            Shortcut shortcut,
            string description,
            int imageIndex) : base(id, label, shortcut, description, imageIndex)
        {
        }

        public override event CommandHandler Click
        {
            add
            {
                m_clickHandlers.Add(value);
            }
            remove
            {
                m_clickHandlers.Remove(value);
            }
        }

		protected override void OnClick(object sender, EventArgs e)
		{
            CommandHandler commandHandler = null;

            foreach (CommandHandler handler in m_clickHandlers)
            {
                // A handler on a static method has a null Target and therefore never runs.
                if (handler.Target is Control)
                {
                    Control target = handler.Target as Control;
                    // If a parent and its child both registered, both report ContainsFocus, so the
                    // earlier registration wins.
                    if (target.ContainsFocus)
                    {
                        commandHandler = handler;
                        break;
                    }
                }
            }

            if (commandHandler != null)
            {
                commandHandler(this);
            }
		}
	}
}
