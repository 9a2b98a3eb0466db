/*
 * Modal dialog that collects a name and a query text for a new SQL query call and exposes both
 * through read-only properties. The OK button is re-evaluated on every edit of either box, so it
 * tracks the current contents.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Dialogs
{
	/// <summary>
	/// AddSQLQueryDialog asks the information to add a SQL query clall.
	/// </summary>
	public class AddSQLQueryDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.Label dllLabel;
		private System.Windows.Forms.TextBox queryName;
		private System.Windows.Forms.TextBox queryText;
		private System.Windows.Forms.Label queryLabel;

		/// <summary>
		/// Query string
		/// </summary>
		public string QueryText
		{
			// Reads the text box directly, so the value is whatever was last typed, even after the
			// dialog closes.
			get { return queryText.Text;}
		}

		/// <summary>
		/// Query name.
		/// </summary>
		public string QueryName
		{
			get { return queryName.Text;}
		}

		/// <summary>
		/// AddSQLQueryDialog constructor
		/// </summary>
		public AddSQLQueryDialog()
		{
			InitializeComponent();
			// Applies the same validation used on edits, so OK's starting state does not rely only
			// on the designer default.
			CheckOkButton();
		}

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.helpLabel = new System.Windows.Forms.Label();
			this.dllLabel = new System.Windows.Forms.Label();
			this.queryText = new System.Windows.Forms.TextBox();
			this.queryName = new System.Windows.Forms.TextBox();
			this.queryLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(43, 182);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 3;
			this.okButton.Text = "&OK";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(163, 182);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "&Cancel";
			// 
			// helpLabel
			// 
			this.helpLabel.Location = new System.Drawing.Point(8, 16);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(264, 32);
			this.helpLabel.TabIndex = 3;
			this.helpLabel.Text = "Specify the following attributes in order to create a query definition for a SQL" +
				" call:";
			// 
			// dllLabel
			// 
			this.dllLabel.Location = new System.Drawing.Point(8, 96);
			this.dllLabel.Name = "dllLabel";
			this.dllLabel.Size = new System.Drawing.Size(48, 16);
			this.dllLabel.TabIndex = 4;
			this.dllLabel.Text = "Query:";
			// 
			// queryText
			// 
			this.queryText.Location = new System.Drawing.Point(56, 96);
			this.queryText.Multiline = true;
			this.queryText.Name = "queryText";
			this.queryText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.queryText.Size = new System.Drawing.Size(208, 72);
			this.queryText.TabIndex = 1;
			this.queryText.Text = "";
			this.queryText.TextChanged += new System.EventHandler(this.queryText_TextChanged);
			// 
			// queryName
			// 
			this.queryName.AcceptsTab = true;
			this.queryName.Location = new System.Drawing.Point(56, 64);
			this.queryName.Name = "queryName";
			this.queryName.Size = new System.Drawing.Size(208, 20);
			this.queryName.TabIndex = 0;
			this.queryName.Text = "";
			this.queryName.TextChanged += new System.EventHandler(this.queryName_TextChanged);
			// 
			// queryLabel
			// 
			this.queryLabel.Location = new System.Drawing.Point(8, 64);
			this.queryLabel.Name = "queryLabel";
			this.queryLabel.Size = new System.Drawing.Size(48, 16);
			this.queryLabel.TabIndex = 8;
			this.queryLabel.Text = "Name:";
			// 
			// AddSQLQueryDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(282, 215);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.helpLabel,
																		  this.queryLabel,
																		  this.queryName,
																		  this.dllLabel,
																		  this.queryText,
																		  this.okButton,
																		  this.cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddSQLQueryDialog";
			this.Text = "Add a new SQL query call";
			this.ResumeLayout(false);

		}
		

		private void queryName_TextChanged(object sender, System.EventArgs e)
		{
			CheckOkButton();
		}

		private void queryText_TextChanged(object sender, System.EventArgs e)
		{
			CheckOkButton();
		}

		private void CheckOkButton()
		{
			// OK is enabled only while both the name and the query text pass their checks.
			okButton.Enabled =  Utilities.IsValidSpecifier(queryName.Text) 
				&& Utilities.IsCorrectQuery(queryText.Text);
		}
	}
}
