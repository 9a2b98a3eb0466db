/*
 * Asks which editors to save: callers Add each editor, show the form, then read its DialogResult
 * (Yes, No or Cancel from the matching buttons) and the editors still chosen via GetSelectedItems.
 * On load every listed editor starts selected, and Yes is disabled once nothing is selected. F1
 * and the Help button open the same workbench help topic.
 */
namespace AlvaTra.Studio.Framework.Dialogs
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class AskSaveDialog : Form
	{
		private Label label1;
		private Button button_Yes;
		private Button button_No;
		private Button button_Cancel;
		private Button button_Help;
		private ListBox listBox;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public AskSaveDialog()
		{
			InitializeComponent();
			WorkBench.GetInstance().AddF1KeySupport(this, HelpTopic);
			// Set after InitializeComponent so the product name replaces the designer caption.
			Text = Application.ProductName;
		}

		public int Count {
			get {
				return listBox.Items.Count;
			}
		}

		public string HelpTopic {
			get {
				return "htm\\BOIStudio\\AskSaveDialog.html";
			}
		}

		/// <summary>
		/// Add editors before the form loads or they are not preselected; the list is sorted, so
		/// display order may differ from insertion order.
		/// </summary>
		public void Add(IEditor editor)
		{
			listBox.Items.Add(editor);
		}

		public ICollection GetSelectedItems()
		{
			return listBox.SelectedItems;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null) {
					components.Dispose();
				}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			listBox = new System.Windows.Forms.ListBox();
			button_Yes = new System.Windows.Forms.Button();
			button_No = new System.Windows.Forms.Button();
			button_Cancel = new System.Windows.Forms.Button();
			button_Help = new System.Windows.Forms.Button();
			saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			SuspendLayout();
			//
			// label1
			//
			label1.Location = new System.Drawing.Point(8, 8);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(256, 23);
			label1.TabIndex = 0;
			label1.Text = "&Save changes to the following files?";
			//
			// listBox
			//
			listBox.Location = new System.Drawing.Point(8, 32);
			listBox.Name = "listBox";
			listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			listBox.Size = new System.Drawing.Size(376, 186);
			listBox.Sorted = true;
			listBox.TabIndex = 1;
			listBox.SelectedIndexChanged += new System.EventHandler(listBox_SelectedIndexChanged);
			//
			// button_Yes
			//
			button_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			button_Yes.Location = new System.Drawing.Point(72, 240);
			button_Yes.Name = "button_Yes";
			button_Yes.TabIndex = 2;
			button_Yes.Text = "&Yes";
			//
			// button_No
			//
			button_No.DialogResult = System.Windows.Forms.DialogResult.No;
			button_No.Location = new System.Drawing.Point(152, 240);
			button_No.Name = "button_No";
			button_No.TabIndex = 3;
			button_No.Text = "&No";
			//
			// button_Cancel
			//
			button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			button_Cancel.Location = new System.Drawing.Point(232, 240);
			button_Cancel.Name = "button_Cancel";
			button_Cancel.TabIndex = 4;
			button_Cancel.Text = "Cancel";
			//
			// button_Help
			//
			button_Help.Location = new System.Drawing.Point(312, 240);
			button_Help.Name = "button_Help";
			button_Help.TabIndex = 5;
			button_Help.Text = "Help";
			button_Help.Click += new System.EventHandler(button_Help_Click);
			//
			// saveFileDialog1
			//
			saveFileDialog1.FileName = "doc1";
			//
			// AskSaveDialog
			//
			AcceptButton = button_Yes;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = button_Cancel;
			ClientSize = new System.Drawing.Size(394, 271);
			Controls.AddRange(new System.Windows.Forms.Control[] {
				button_Help,
				button_Cancel,
				button_No,
				button_Yes,
				listBox,
				label1
		});
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AskSaveDialog";
			ShowInTaskbar = false;
			Text = "AskSaveDialog";
			Load += new System.EventHandler(AskSaveDialog_Load);
			ResumeLayout(false);
		}
		#endregion

		private void AskSaveDialog_Load(object sender, System.EventArgs e)
		{
			for (int i = 0; i < listBox.Items.Count; i++) {
				listBox.SetSelected(i, true);
			}
		}

		private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button_Yes.Enabled = listBox.SelectedItems.Count > 0;
		}

		private void button_Help_Click(object sender, System.EventArgs e)
		{
			WorkBench.GetInstance().ShowHelp(this, HelpTopic);
		}
	}
}
