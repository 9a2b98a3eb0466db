/*
 * Check-in dialog built on SourceControlForm: it relabels the inherited list, button and text box
 * for checking in, sets its help topic, and exposes the typed comment.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.SourceControl
{
	public class CheckInForm : SourceControlForm
	{
		#region Constructors

		public CheckInForm()
		{
			InitializeComponent();
			HelpTopic = @"htm\BOIStudio\SourceControl\CheckInForm.html";
		}

		#endregion

		#region Properties

		public string Comments
		{
			get { return textBoxComments.Text; }
		}

		#endregion

		#region Windows Generated Code
		
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only sets properties on controls inherited from SourceControlForm and adds those
		/// controls to Controls.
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
            this.labelSelect.Text = "Select items to check in:";
            this.labelSelect.Visible = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Text = "Check In";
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
            // CheckInForm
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
            this.Name = "CheckInForm";
            this.ShowInTaskbar = false;
            this.Text = "Check In";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
