using System;
using System.Drawing;
using System.Windows.Forms;

using AlvaTra.Studio.Framework.Commands;

namespace AlvaTra.Studio.Framework.Dialogs
{
	/// <summary>
	/// Asks for a line number and moves the focused searchable editor there. Initialize hooks the
	/// "GotoLine" command when the configuration has one.
	/// </summary>
	public class GotoLineDialog : Form
	{
		#region Constructors

		private GotoLineDialog()
		{
			Text = "Go To Line";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(260, 84);

			m_label.SetBounds(8, 8, 244, 16);
			m_lineNumber.SetBounds(8, 28, 244, 20);
			m_lineNumber.Minimum = 1;
			m_ok.Text = "OK";
			m_ok.DialogResult = DialogResult.OK;
			m_ok.SetBounds(96, 54, 75, 23);
			m_cancel.Text = "Cancel";
			m_cancel.DialogResult = DialogResult.Cancel;
			m_cancel.SetBounds(177, 54, 75, 23);

			Controls.AddRange(new Control[] { m_label, m_lineNumber, m_ok, m_cancel });
			AcceptButton = m_ok;
			CancelButton = m_cancel;
		}

		public static GotoLineDialog GetInstance()
		{
			if (s_instance == null)
			{
				s_instance = new GotoLineDialog();
			}
			return s_instance;
		}

		#endregion

		#region Methods

		public void Initialize()
		{
			ICommand cmdGotoLine = CommandManager.GetInstance().Get("GotoLine");
			if (cmdGotoLine != null)
			{
				cmdGotoLine.Click += new Command.CommandHandler(GotoLine);
				cmdGotoLine.Update += new Command.CommandHandler(CanGotoLine);
			}
		}

		private void CanGotoLine(ICommand cmd)
		{
			cmd.Enabled = WorkBench.GetInstance().GetFocusedControl() is ISearch;
		}

		/// <summary>
		/// Offers the lines 1 to the editor's line count, starting at the caret's line.
		/// </summary>
		private void GotoLine(ICommand cmd)
		{
			ISearch search = WorkBench.GetInstance().GetFocusedControl() as ISearch;
			if (search == null)
			{
				return;
			}
			int total = Math.Max(1, search.TotalNumberOfLines);
			m_label.Text = "Line number (1 - " + total + "):";
			m_lineNumber.Maximum = total;
			m_lineNumber.Value = Math.Min(total, Math.Max(1, search.CurrentLineNumber));
			if (ShowDialog() == DialogResult.OK)
			{
				search.GotoLine((int)m_lineNumber.Value);
			}
		}

		/// <summary>
		/// The number is selected for each showing, so the line typed replaces it; Mono focuses it
		/// again only when the window manager activates the dialog.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				m_lineNumber.Focus();
				m_lineNumber.Select(0, m_lineNumber.Text.Length);
			}
		}

		#endregion

		#region Class Data
		static GotoLineDialog s_instance;
		Label m_label = new Label();
		NumericUpDown m_lineNumber = new NumericUpDown();
		Button m_ok = new Button();
		Button m_cancel = new Button();
		#endregion
	}
}
