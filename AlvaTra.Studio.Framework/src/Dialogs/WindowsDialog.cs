using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.Dialogs
{
	/// <summary>
	/// Lists the open editors (refilled by the Windows menu); OK makes the chosen one the
	/// selected editor.
	/// </summary>
	public class WindowsDialog : Form
	{
		#region Constructors

		public WindowsDialog()
		{
			Text = "Windows";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(380, 240);

			m_list.SetBounds(8, 8, 280, 224);
			m_list.DoubleClick += new EventHandler(OnListDoubleClick);

			m_ok.Text = "OK";
			m_ok.DialogResult = DialogResult.OK;
			m_ok.SetBounds(296, 8, 75, 23);
			m_cancel.Text = "Cancel";
			m_cancel.DialogResult = DialogResult.Cancel;
			m_cancel.SetBounds(296, 40, 75, 23);

			Controls.AddRange(new Control[] { m_list, m_ok, m_cancel });
			AcceptButton = m_ok;
			CancelButton = m_cancel;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The editor selected in the list; null when none is.
		/// </summary>
		public IEditor SelectedEditor
		{
			get
			{
				EditorEntry entry = m_list.SelectedItem as EditorEntry;
				return entry == null ? null : entry.Editor;
			}
			set
			{
				m_list.SelectedIndex = -1;
				for (int i = 0; i < m_list.Items.Count; i++)
				{
					if (((EditorEntry)m_list.Items[i]).Editor == value)
					{
						m_list.SelectedIndex = i;
						break;
					}
				}
			}
		}

		public int Count
		{
			get { return m_list.Items.Count; }
		}

		#endregion

		#region Methods

		public void Clear()
		{
			m_list.Items.Clear();
		}

		public void Add(IEditor editor)
		{
			m_list.Items.Add(new EditorEntry(editor));
		}

		private void OnListDoubleClick(object sender, EventArgs e)
		{
			if (m_list.SelectedItem != null)
			{
				DialogResult = DialogResult.OK;
			}
		}

		#endregion

		/// <summary>
		/// Shows an editor in the list by its display name.
		/// </summary>
		private class EditorEntry
		{
			public EditorEntry(IEditor editor) { Editor = editor; }
			public readonly IEditor Editor;
			public override string ToString() { return Editor.DisplayName; }
		}

		#region Class Data
		ListBox m_list = new ListBox();
		Button m_ok = new Button();
		Button m_cancel = new Button();
		#endregion
	}
}
