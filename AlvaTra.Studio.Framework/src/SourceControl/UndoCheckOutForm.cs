/*
 * Undo-checkout dialog built on SourceControlForm, relabelling the inherited list and OK button
 * and setting its help topic.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.SourceControl
{
	public class UndoCheckOutForm : SourceControlForm
	{
		#region Constructors

		public UndoCheckOutForm()
		{
			InitializeComponent();
			HelpTopic = "htm\\BOIStudio\\SourceControl\\UndoCheckOutForm.html";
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
		/// Only the OK button is moved and resized; the other inherited controls keep their
		/// existing layout.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Visible = true;
            // 
            // labelSelect
            // 
            this.labelSelect.Text = "Select items to undo checkout:";
            this.labelSelect.Visible = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(224, 360);
            this.buttonOK.Size = new System.Drawing.Size(96, 23);
            this.buttonOK.Text = "Undo Checkout";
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
            // UndoCheckoutForm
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
            this.Name = "UndoCheckOutForm";
            this.ShowInTaskbar = false;
            this.Text = "Undo Checkout";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
