/*
 * Lays out a fixed-size dialog by hand: a checkbox file list with Name and Folder columns, a
 * comments box, and OK, Cancel and Help buttons on the right. All controls are protected fields
 * that start hidden, so a derived dialog only has to make visible and label the ones it needs.
 * Callers fill the list with AddFile and read CheckedFiles once the dialog has closed. Help does
 * something only after HelpTopic has been set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.SourceControl
{
	/// <summary>
	/// The shared layout of the source-control dialogs: a list of files to pick, a comments box,
	/// and OK, Cancel and Help. Every control starts hidden; each dialog shows and labels those
	/// it uses.
	/// </summary>
	public class SourceControlForm : Form
	{
		#region Constructors

		public SourceControlForm()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(522, 399);

			labelSelect.SetBounds(8, 8, 400, 16);
			listView.SetBounds(8, 28, 410, 250);
			listView.View = View.Details;
			listView.CheckBoxes = true;
			listView.FullRowSelect = true;
			listView.Columns.Add("Name", 150, HorizontalAlignment.Left);
			listView.Columns.Add("Folder", 255, HorizontalAlignment.Left);
			labelComments.SetBounds(8, 286, 400, 16);
			labelComments.Text = "Comments:";
			textBoxComments.SetBounds(8, 306, 410, 84);
			textBoxComments.Multiline = true;
			textBoxComments.ScrollBars = ScrollBars.Vertical;

			buttonOK.SetBounds(430, 28, 84, 23);
			buttonOK.Text = "OK";
			// Giving each button a DialogResult makes it close a modal dialog with that result,
			// without needing its own click handler.
			buttonOK.DialogResult = DialogResult.OK;
			buttonCancel.SetBounds(430, 58, 84, 23);
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonHelp.SetBounds(430, 88, 84, 23);
			buttonHelp.Text = "Help";
			buttonHelp.Click += new EventHandler(buttonHelp_Click);

			// Hiding happens after all the layout is done, so a derived dialog only has to set
			// Visible and Text.
			foreach (Control control in new Control[] { listView, labelComments, labelSelect, textBoxComments,
				buttonOK, buttonCancel, buttonHelp })
			{
				control.Visible = false;
			}
			// These map the Enter and Esc keys to OK and Cancel.
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		#endregion

		#region Properties

		public string HelpTopic
		{
			get { return m_helpTopic; }
			set { m_helpTopic = value; }
		}

		/// <summary>
		/// The files checked in the list.
		/// </summary>
		internal string[] CheckedFiles
		{
			get
			{
				ArrayList files = new ArrayList();
				foreach (ListViewItem item in listView.Items)
				{
					if (item.Checked)
					{
						// Tag holds the full path stored by AddFile, so the result is full paths
						// in list order. It is an empty array when nothing is checked.
						files.Add(item.Tag);
					}
				}
				return (string[])files.ToArray(typeof(string));
			}
		}

		#endregion

		/// <summary>
		/// Lists a file, checked.
		/// </summary>
		internal void AddFile(string path)
		{
			// For "C:\a\b.txt" the Name column shows "b.txt" and the Folder column shows "C:\a".
			ListViewItem item = listView.Items.Add(Path.GetFileName(path));
			item.SubItems.Add(Path.GetDirectoryName(path));
			item.Checked = true;
			item.Tag = path;
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// With no topic set, Help does nothing.
			if (m_helpTopic != null)
			{
				WorkBench.GetInstance().ShowHelp(this, m_helpTopic);
			}
		}

		#region Controls
		protected ListView listView = new ListView();
		protected Label labelComments = new Label();
		protected Label labelSelect = new Label();
		protected TextBox textBoxComments = new TextBox();
		protected Button buttonOK = new Button();
		protected Button buttonCancel = new Button();
		protected Button buttonHelp = new Button();
		string m_helpTopic;
		#endregion
	}
}
