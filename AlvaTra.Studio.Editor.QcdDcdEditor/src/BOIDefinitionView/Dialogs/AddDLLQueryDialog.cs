/*
 * Collects a query name, DLL name and method name, and returns OK only when all three are usable.
 * Each text box's TextChanged handler re-runs CheckOkButton, which keeps the OK button enabled
 * only while every field passes IsValidSpecifier; callers read the three properties after
 * ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Dialogs
{
	/// <summary>
	/// Dialog asking for the attributes of a new DLL query definition.
	/// </summary>
	public class AddDLLQueryDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.Label dllLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox dllName;
		private System.Windows.Forms.TextBox methodName;
		private System.Windows.Forms.TextBox queryName;
		private System.Windows.Forms.Label queryLabel;


		/// <summary>
		/// DLL Name specified by user
		/// </summary>
		public string DLLName {
			get {return dllName.Text;}
		}

		/// <summary>
		/// DLL Method Name specified by user
		/// </summary>
		public string MethodName {
			get {return methodName.Text;}
		}

		/// <summary>
		/// Query Name specified by user
		/// </summary>
		public string QueryName {
			get {return queryName.Text;}
		}


		/// <summary>
		/// Creates a AddDLLQueryDialog
		/// </summary>
		public AddDLLQueryDialog ()
		{
			InitializeComponent ();
			// Must follow InitializeComponent, because the check reads the text boxes and sets
			// okButton, both created there.
			CheckOkButton ();
		}


		/// <summary> 
		/// Creates and lays out the dialog's controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button ();
			this.cancelButton = new System.Windows.Forms.Button ();
			this.helpLabel = new System.Windows.Forms.Label ();
			this.dllLabel = new System.Windows.Forms.Label ();
			this.label1 = new System.Windows.Forms.Label ();
			this.dllName = new System.Windows.Forms.TextBox ();
			this.methodName = new System.Windows.Forms.TextBox ();
			this.queryName = new System.Windows.Forms.TextBox ();
			this.queryLabel = new System.Windows.Forms.Label ();
			this.SuspendLayout ();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point (43, 182);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 3;
			this.okButton.Text = "&OK";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point (163, 182);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "&Cancel";
			// 
			// helpLabel
			// 
			this.helpLabel.Location = new System.Drawing.Point (8, 16);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size (264, 32);
			this.helpLabel.TabIndex = 3;
			this.helpLabel.Text = "Specify the following attributes in order to create a query definition for a DLL call:";
			// 
			// dllLabel
			// 
			this.dllLabel.Location = new System.Drawing.Point (8, 96);
			this.dllLabel.Name = "dllLabel";
			this.dllLabel.Size = new System.Drawing.Size (48, 16);
			this.dllLabel.TabIndex = 4;
			this.dllLabel.Text = "DLL:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point (8, 128);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size (48, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Method:";
			// 
			// dllName
			// 
			this.dllName.AcceptsTab = true;
			this.dllName.Location = new System.Drawing.Point (56, 96);
			this.dllName.Name = "dllName";
			this.dllName.Size = new System.Drawing.Size (208, 20);
			this.dllName.TabIndex = 1;
			this.dllName.Text = "";
			this.dllName.TextChanged += new System.EventHandler (this.dllName_TextChanged);
			// 
			// methodName
			// 
			this.methodName.AcceptsTab = true;
			this.methodName.Location = new System.Drawing.Point (56, 128);
			this.methodName.Name = "methodName";
			this.methodName.Size = new System.Drawing.Size (208, 20);
			this.methodName.TabIndex = 2;
			this.methodName.Text = "";
			this.methodName.TextChanged += new System.EventHandler (this.methodName_TextChanged);
			// 
			// queryName
			// 
			this.queryName.AcceptsTab = true;
			this.queryName.Location = new System.Drawing.Point (56, 64);
			this.queryName.Name = "queryName";
			this.queryName.Size = new System.Drawing.Size (208, 20);
			this.queryName.TabIndex = 0;
			this.queryName.Text = "";
			this.queryName.TextChanged += new System.EventHandler (this.queryName_TextChanged);
			// 
			// queryLabel
			// 
			this.queryLabel.Location = new System.Drawing.Point (8, 64);
			this.queryLabel.Name = "queryLabel";
			this.queryLabel.Size = new System.Drawing.Size (48, 16);
			this.queryLabel.TabIndex = 8;
			this.queryLabel.Text = "Name:";
			// 
			// AddDLLQueryDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size (5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size (282, 215);
			this.Controls.AddRange (new System.Windows.Forms.Control[] {this.helpLabel,
																		   this.queryLabel,
																		   this.queryName,
																		   this.dllLabel,
																		   this.dllName,
																		   this.label1,
																		   this.methodName,
																		   this.okButton,
																		   this.cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddDLLQueryDialog";
			this.Text = "Add a new DLL call";
			this.ResumeLayout (false);

		}

		/// <summary>
		/// Each keystroke in any field re-checks all three, not just the edited one.
		/// </summary>
		private void queryName_TextChanged (object sender, EventArgs e) {
			CheckOkButton ();
		}

		private void methodName_TextChanged (object sender, EventArgs e) {
			CheckOkButton ();
		}

		private void dllName_TextChanged (object sender, EventArgs e) {
			CheckOkButton ();
		}

		/// <summary>
		/// Enables or disables the OK button
		/// </summary>
		private void CheckOkButton () {
			// Example: a method name "Run Query" contains a space, so IsValidSpecifier rejects it
			// and OK stays disabled; an empty field also fails.
			okButton.Enabled = Editor.QcdDcdEditor.BOIDefinitionView.Utilities.IsValidSpecifier (methodName.Text) && Editor.QcdDcdEditor.BOIDefinitionView.Utilities.IsValidSpecifier (dllName.Text) && 
				Editor.QcdDcdEditor.BOIDefinitionView.Utilities.IsValidSpecifier (queryName.Text);
		}
	}
}
