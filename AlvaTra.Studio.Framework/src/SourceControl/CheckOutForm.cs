namespace AlvaTra.Studio.Framework.SourceControl
{
	/// <summary>
	/// Controls come from SourceControlForm; this form only relabels them and makes them visible.
	/// </summary>
	public class CheckOutForm : SourceControlForm
	{
		private System.ComponentModel.IContainer components;

		public CheckOutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			HelpTopic = "htm\\BOIStudio\\SourceControl\\CheckOutForm.html";
		}

		public string Comments
		{
			get
			{
				// Returns the text as typed, untrimmed; empty when nothing was entered.
				return textBoxComments.Text;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// listView
			//
			this.listView.Visible = true;
			//
			// labelComments
			//
			this.labelComments.Visible = true;
			//
			// textBoxComments
			//
			this.textBoxComments.Visible = true;
			//
			// labelSelect
			//
			this.labelSelect.Text = "Select items to check out:";
			this.labelSelect.Visible = true;
			//
			// buttonOK
			//
			this.buttonOK.Text = "Check Out";
			this.buttonOK.Visible = true;
			//
			// buttonCancel
			//
			this.buttonCancel.Visible = true;
			//
			// buttonHelp
			//
			this.buttonHelp.Visible = true;
			//
			// CheckOutForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(522, 399);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonHelp,
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.labelSelect,
																		  this.textBoxComments,
																		  this.labelComments,
																		  this.listView});
			this.Name = "CheckOutForm";
			this.ShowInTaskbar = false;
			this.Text = "Check Out";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
