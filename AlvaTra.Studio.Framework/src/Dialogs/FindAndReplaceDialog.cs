/*
 * Runs one application-wide find-and-replace window that hands the actual searching to whichever
 * focused control or selected editor implements ISearch. Initialize hooks the "Find" and "Replace"
 * commands: their Click shows the form, and their Update enables them only when the focused
 * control can search. The form is shown modeless and is hidden rather than closed, so the single
 * instance keeps its texts between uses, and an application message filter catches F3 for repeat
 * searches. Each Find or Replace click moves the current texts to the top of their histories and
 * saves both lists through a DataPersister, which ShowForm reloads on each showing.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;

using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework;

namespace AlvaTra.Studio.Framework.Dialogs
{
	public class FindAndReplaceDialog : Form, IMessageFilter
	{
		private System.Windows.Forms.Label				lbl_Find;
		private System.Windows.Forms.Label				lbl_Replace;
		private System.Windows.Forms.Button				btn_Find;	
		private System.Windows.Forms.Button				btn_Replace;
		private System.Windows.Forms.Button				btn_ReplaceAll;
		private System.Windows.Forms.CheckBox			m_bMatchCase;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container			components;
		private System.Windows.Forms.CheckBox			m_bSearchUp;
		private System.Windows.Forms.Button				btn_Close;
		private System.Windows.Forms.Button btn_Help;
		private System.Windows.Forms.ComboBox m_FindString;
		private System.Windows.Forms.ComboBox m_ReplaceString;

		/// <summary>
		/// Built when the class is first used; with the private constructor, GetInstance hands out
		/// only this instance.
		/// </summary>
		private static FindAndReplaceDialog				theFindAndReplaceDialog = new FindAndReplaceDialog();
		private bool									m_replaceDialog;

		/// <summary>
		/// WM_KEYUP and the F3 virtual-key code; KeyPressed is the high bit of a 16-bit key state.
		/// </summary>
		private const int								WmKeyUp = 0x0101;
		private const int								VkeyF3 = 0x72;
		private const int								VkeyShift = 0x10;
		private const int								KeyPressed = 0x8000;

		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true)]
		private static extern short GetKeyState(int keyCode);

		// serialize
		DataPersister m_dataPersister = new DataPersister("SearchInfo");

		private FindAndReplaceDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_bSearchUp.Checked = false;
			m_bMatchCase.Checked = false;

			WorkBench.GetInstance().AddF1KeySupport(this, HelpTopic);

			// Registers the F3 filter for the whole application once, at construction.
			Application.AddMessageFilter(this);
		}

		public static FindAndReplaceDialog GetInstance()
		{
			return theFindAndReplaceDialog;
		}

		public string HelpTopic { get { return "htm\\SOLLAVEXStudio\\FindReplace.html"; } }

		public string SearchPattern { get { return m_FindString.Text; } }
		public string ReplacePattern
		{ 
			get { return m_ReplaceString.Text; }
			set { m_ReplaceString.Text = value; }
		}

		public bool MatchCase { get { return m_bMatchCase.Checked; } }
		public bool SearchUp
		{
			get { return m_bSearchUp.Checked; }
			set { m_bSearchUp.Checked = value; }
		}

		public bool IsReplaceDialog { set { m_replaceDialog = value; } }

		/// <summary>
		/// Moves the current text to the top of the history, e.g. items b, a, c with text "a"
		/// become a, b, c, and a new text is added at the top. Empty text leaves the list
		/// untouched.
		/// </summary>
		public static void UpdateComboList(ComboBox cb)
		{
			string	text = cb.Text;
			int		recordIndex = cb.SelectedIndex;
			if (text.Length > 0)
			{
				cb.Items.Remove(text);
				cb.Items.Insert(0, text);
				// A selected entry has been removed or shifted, so the selection moves to the
				// new top item.
				if (recordIndex >= 0)
				{
					cb.SelectedIndex = 0;
				}
				else
				{
					// A typed text, not picked from the list, is written back so the box still
					// shows it after the list edits.
					cb.Text = text;
				}
				// Only 20 entries are kept; the oldest, at the bottom, are dropped.
				while (cb.Items.Count > 20)
				{
					cb.Items.RemoveAt(cb.Items.Count-1);
				}
			}
		}

		/// <summary>
		/// Subscribes to the command events, so calling it twice would attach each handler twice. A
		/// command that the CommandManager does not return is skipped.
		/// </summary>
		public void Initialize()
		{
			CommandManager	commandManager = CommandManager.GetInstance();

			ICommand		cmdFind = commandManager.Get("Find");
			if (cmdFind != null)
			{
				cmdFind.Click += new Command.CommandHandler(Find);
				cmdFind.Update += new Command.CommandHandler(CanSearch);
			}

			ICommand		cmdReplace = commandManager.Get("Replace");
			if (cmdReplace != null)
			{
				cmdReplace.Click += new Command.CommandHandler(Replace);
				cmdReplace.Update += new Command.CommandHandler(CanSearch);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Acts only on F3 key-up while the focused control implements ISearch. Returning true
		/// swallows that key so the control does not also handle it; every other message returns
		/// false and passes on.
		/// </summary>
		public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
		{
			if (msg.Msg == WmKeyUp)
			{
				// The high bit (0x8000) is set while Shift is down, so Shift+F3
				// searches up and plain F3 searches down. The checkbox keeps that direction
				// afterwards.
				short	keyShiftState = (Control.ModifierKeys & Keys.Shift) != 0 ? unchecked((short)KeyPressed) : (short)0;
				int keyCode = (int) msg.WParam;
				if (keyCode == VkeyF3)
				{
					Control		ctrlSelected = WorkBench.GetInstance().GetFocusedControl();
					if (ctrlSelected is ISearch)
					{
						if ((keyShiftState & KeyPressed) != 0)
						{
							m_bSearchUp.Checked = true;
						}
						else
						{
							m_bSearchUp.Checked = false;
						}

						// with a search text already entered, search for the next match;
						// otherwise take the selection and show the dialog
						if (m_FindString.Text.Length > 0)
						{
							((ISearch) ctrlSelected).Find();
						}
						else
						{
							string sel = ((ISearch) ctrlSelected).SelectedText;
							if (sel.Length > 0)
							{
								m_FindString.Text = sel;
							}
							// Form.ActiveForm becomes the owner, so hiding the dialog can hand
							// activation back to it.
							Owner = ActiveForm;
							Show();
						}

						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// The three action buttons follow the find text only; an empty replace text is checked
		/// later, in the click handlers.
		/// </summary>
		private void SetButtons()
		{
			if (m_FindString.Text.Length > 0)
			{
				btn_Find.Enabled = true;
				btn_Replace.Enabled = true;
				btn_ReplaceAll.Enabled = true;
			}
			else
			{
				btn_Find.Enabled = false;
				btn_Replace.Enabled = false;
				btn_ReplaceAll.Enabled = false;
			} 
		}

		/// <summary>
		/// Does nothing unless the focused control implements ISearch. The saved histories replace
		/// the list items on each showing, and a selection in the editor becomes the text to find.
		/// </summary>
		private void ShowForm()
		{
			Control		ctrlSelected = WorkBench.GetInstance().GetFocusedControl();
			if (ctrlSelected is ISearch)
			{
				object	val = m_dataPersister.GetValue("SearchStrings");
				if (val != null)
				{
					m_FindString.Items.Clear();
					m_FindString.Items.AddRange((string[]) val);
				}

				val = m_dataPersister.GetValue("ReplaceStrings");
				if (val != null)
				{
					m_ReplaceString.Items.Clear();
					m_ReplaceString.Items.AddRange((string[]) val);
				}

				string sel = ((ISearch) ctrlSelected).SelectedText;
				if (sel.Length > 0)
				{
					m_FindString.Text = sel;
				}
				
				SetButtons();
			
				Owner = ActiveForm;
				Show();
			}
		}

		/// <summary>
		/// The combo lists are reordered first so that the saved arrays start with the texts just
		/// used.
		/// </summary>
		private void PersistData()
		{
			UpdateComboList(m_FindString);
			UpdateComboList(m_ReplaceString);
			// Under Mono the lists' updates leave the buttons disabled.
			SetButtons();

			string[]	val;

			val = new string[m_FindString.Items.Count];
			m_FindString.Items.CopyTo(val, 0);
			m_dataPersister.SetValue("SearchStrings", val);

			val = new string[m_ReplaceString.Items.Count];
			m_ReplaceString.Items.CopyTo(val, 0);
			m_dataPersister.SetValue("ReplaceStrings", val);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_Find = new System.Windows.Forms.Label();
			this.btn_ReplaceAll = new System.Windows.Forms.Button();
			this.btn_Replace = new System.Windows.Forms.Button();
			this.lbl_Replace = new System.Windows.Forms.Label();
			this.btn_Find = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.m_bMatchCase = new System.Windows.Forms.CheckBox();
			this.m_bSearchUp = new System.Windows.Forms.CheckBox();
			this.btn_Help = new System.Windows.Forms.Button();
			this.m_FindString = new System.Windows.Forms.ComboBox();
			this.m_ReplaceString = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lbl_Find
			// 
			this.lbl_Find.Location = new System.Drawing.Point(8, 20);
			this.lbl_Find.Name = "lbl_Find";
			this.lbl_Find.Size = new System.Drawing.Size(72, 13);
			this.lbl_Find.TabIndex = 0;
			this.lbl_Find.Text = "Fi&nd what:";
			// 
			// btn_ReplaceAll
			// 
			this.btn_ReplaceAll.Enabled = false;
			this.btn_ReplaceAll.Location = new System.Drawing.Point(336, 65);
			this.btn_ReplaceAll.Name = "btn_ReplaceAll";
			this.btn_ReplaceAll.TabIndex = 8;
			this.btn_ReplaceAll.Text = "Replace &All";
			this.btn_ReplaceAll.Click += new System.EventHandler(this.btn_ReplaceAll_Click);
			// 
			// btn_Replace
			// 
			this.btn_Replace.Enabled = false;
			this.btn_Replace.Location = new System.Drawing.Point(336, 40);
			this.btn_Replace.Name = "btn_Replace";
			this.btn_Replace.TabIndex = 7;
			this.btn_Replace.Text = "&Replace";
			this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
			// 
			// lbl_Replace
			// 
			this.lbl_Replace.Location = new System.Drawing.Point(8, 44);
			this.lbl_Replace.Name = "lbl_Replace";
			this.lbl_Replace.Size = new System.Drawing.Size(88, 16);
			this.lbl_Replace.TabIndex = 2;
			this.lbl_Replace.Text = "Re&place with:";
			// 
			// btn_Find
			// 
			this.btn_Find.Enabled = false;
			this.btn_Find.Location = new System.Drawing.Point(336, 15);
			this.btn_Find.Name = "btn_Find";
			this.btn_Find.TabIndex = 6;
			this.btn_Find.Text = "&Find Next";
			this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Close.Location = new System.Drawing.Point(336, 90);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.TabIndex = 9;
			this.btn_Close.Text = "Close";
			this.btn_Close.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// m_bMatchCase
			// 
			this.m_bMatchCase.Location = new System.Drawing.Point(8, 96);
			this.m_bMatchCase.Name = "m_bMatchCase";
			this.m_bMatchCase.Size = new System.Drawing.Size(160, 16);
			this.m_bMatchCase.TabIndex = 4;
			this.m_bMatchCase.Text = "Match &case";
			// 
			// m_bSearchUp
			// 
			this.m_bSearchUp.Location = new System.Drawing.Point(8, 116);
			this.m_bSearchUp.Name = "m_bSearchUp";
			this.m_bSearchUp.Size = new System.Drawing.Size(160, 16);
			this.m_bSearchUp.TabIndex = 5;
			this.m_bSearchUp.Text = "Search &up";
			// 
			// btn_Help
			// 
			this.btn_Help.Location = new System.Drawing.Point(336, 115);
			this.btn_Help.Name = "btn_Help";
			this.btn_Help.TabIndex = 10;
			this.btn_Help.Text = "Help";
			this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
			// 
			// m_FindString
			// 
			this.m_FindString.Location = new System.Drawing.Point(88, 16);
			this.m_FindString.Name = "m_FindString";
			this.m_FindString.Size = new System.Drawing.Size(240, 21);
			this.m_FindString.TabIndex = 1;
			this.m_FindString.TextChanged += new System.EventHandler(this.m_FindString_TextChanged);
			// 
			// m_ReplaceString
			// 
			this.m_ReplaceString.Location = new System.Drawing.Point(88, 40);
			this.m_ReplaceString.Name = "m_ReplaceString";
			this.m_ReplaceString.Size = new System.Drawing.Size(240, 21);
			this.m_ReplaceString.TabIndex = 3;
			// 
			// FindAndReplaceDialog
			// 
			this.AcceptButton = this.btn_Find;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(416, 143);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_ReplaceString,
																		  this.m_FindString,
																		  this.btn_Help,
																		  this.m_bSearchUp,
																		  this.m_bMatchCase,
																		  this.btn_Find,
																		  this.btn_Close,
																		  this.btn_Replace,
																		  this.btn_ReplaceAll,
																		  this.lbl_Find,
																		  this.lbl_Replace});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindAndReplaceDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find and Replace";
			this.TextChanged += new System.EventHandler(this.m_FindString_TextChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Records find mode, then shows the form the same way Replace does.
		/// </summary>
		private void Find(ICommand cmd)
		{
			m_replaceDialog = false;
			ShowForm();
		}

		private void Replace(ICommand cmd)
		{
			m_replaceDialog = true;
			ShowForm();
		}

		/// <summary>
		/// Update handler for both commands; with no searchable focused control they are disabled.
		/// </summary>
		private void CanSearch(ICommand cmd)
		{
			Control		ctrlSelected = WorkBench.GetInstance().GetFocusedControl();
			if (ctrlSelected is ISearch)
			{
				cmd.Enabled = ((ISearch) ctrlSelected).CanSearch();
			}
			else
			{
				cmd.Enabled = false;
			}
		}

		/// <summary>
		/// Because the dialog has the focus while its buttons are clicked, the target is the
		/// workbench's selected editor instead of the focused control.
		/// </summary>
		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			IEditor editor = WorkBench.GetInstance().SelectedEditor;
			if (editor is ISearch && m_FindString.Text.Length > 0)
			{
				PersistData();
				((ISearch) editor).Find();
			}
		}

		private void btn_Replace_Click(object sender, System.EventArgs e)
		{
			IEditor editor = WorkBench.GetInstance().SelectedEditor;
			// Replacing also needs a non-empty replacement text; otherwise the click does nothing.
			if (editor is ISearch && m_FindString.Text.Length > 0 && m_ReplaceString.Text.Length > 0)
			{
				PersistData();
				((ISearch) editor).Replace();
			}
		}

		private void btn_ReplaceAll_Click(object sender, System.EventArgs e)
		{
			IEditor editor = WorkBench.GetInstance().SelectedEditor;
			if (editor is ISearch && m_FindString.Text.Length > 0 && m_ReplaceString.Text.Length > 0)
			{
				PersistData();
				((ISearch) editor).ReplaceAll();
			}
		}

		private void m_FindString_TextChanged(object sender, System.EventArgs e)
		{
			SetButtons();
		}

		private void btn_Help_Click(object sender, System.EventArgs e)
		{
			WorkBench.GetInstance().ShowHelp(this, HelpTopic);
		}
		/// <summary>
		/// Hides instead of closing so the instance and its texts stay; the owner is activated
		/// first so focus returns to it.
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			if (Owner != null)
			{
				Owner.Activate();
			}
			Hide();
		}
		protected override void OnClosing(CancelEventArgs ce)
		{
			// Cancelling the close keeps the form from being disposed, so the single instance can
			// be shown again.
			ce.Cancel = true;
			if (Owner != null)
			{
				Owner.Activate();
			}
			Hide();
		}
		/// <summary>
		/// Each showing puts the focus in the text to find, selected, as activating the dialog does on
		/// Windows; Mono activates a form shown again only through the window manager.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				m_FindString.Focus();
				m_FindString.SelectAll();
			}
		}
	}
}
