using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.Importer
{
	/// <summary>
	/// Lists what an import did, one row per item: the succeeded items with their message, then the
	/// failed items with the message of their exception. Selecting a row shows its full text below.
	/// The wizards' "Show Details" button opens it modally.
	/// </summary>
	public class DetailsDialog : Form
	{
		#region Constructors

		/// <param name="itemName">What one imported item is called ("Class", "BOL"); heads the first column</param>
		/// <param name="importer">The importer whose SucceededList and FailedList are shown</param>
		public DetailsDialog(string itemName, CommonImporter importer)
		{
			Text = "Import Details";
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 340);

			m_list.View = View.Details;
			m_list.FullRowSelect = true;
			m_list.MultiSelect = false;
			m_list.HideSelection = false;
			m_list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			m_list.Columns.Add(itemName, 190, HorizontalAlignment.Left);
			m_list.Columns.Add("Result", 70, HorizontalAlignment.Left);
			m_list.Columns.Add("Message", 240, HorizontalAlignment.Left);
			m_list.SetBounds(8, 8, 504, 208);
			m_list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_list.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);

			m_text.Multiline = true;
			m_text.ReadOnly = true;
			m_text.ScrollBars = ScrollBars.Both;
			m_text.WordWrap = false;
			m_text.SetBounds(8, 224, 504, 76);
			m_text.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			m_close.Text = "Close";
			m_close.DialogResult = DialogResult.OK;
			m_close.SetBounds(437, 308, 75, 23);
			m_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			Controls.AddRange(new Control[] { m_list, m_text, m_close });
			AcceptButton = m_close;
			CancelButton = m_close;

			AddRows(importer.SucceededList, "Succeeded");
			AddRows(importer.FailedList, "Failed");
			if (m_list.Items.Count > 0)
			{
				m_list.Items[0].Selected = true;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// One row per entry, sorted by key. A value that is an exception shows its message in the
		/// row and its message chain in the text box; any other value shows as its text.
		/// </summary>
		private void AddRows(Hashtable entries, string result)
		{
			ArrayList keys = new ArrayList(entries.Keys);
			keys.Sort();
			foreach (object key in keys)
			{
				object value = entries[key];
				Exception exception = value as Exception;
				string message = exception != null ? exception.Message : Convert.ToString(value);
				string details = message;
				if (exception != null)
				{
					details = "";
					for (Exception e = exception; e != null; e = e.InnerException)
					{
						details += e.GetType().FullName + ": " + e.Message + "\r\n";
					}
				}
				ListViewItem item = new ListViewItem(new string[] { Convert.ToString(key), result, message.Replace("\r", " ").Replace("\n", " ") });
				item.Tag = details;
				m_list.Items.Add(item);
			}
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_text.Text = m_list.SelectedItems.Count > 0 ? (string)m_list.SelectedItems[0].Tag : "";
		}

		#endregion

		#region Class Data
		ListView m_list = new ListView();
		TextBox m_text = new TextBox();
		Button m_close = new Button();
		#endregion
	}
}
