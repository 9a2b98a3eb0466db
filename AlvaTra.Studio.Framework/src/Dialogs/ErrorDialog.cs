/*
 * Shows a modal dialog with a message, a hint, one of four icons and, when an exception is given,
 * a collapsible details panel holding the exception chain and stack trace. The public static Show
 * overloads all end in the four-argument one, which builds a private instance and shows it
 * modally. The constructor fills the text boxes, picks the icon and shrinks the form by the panel
 * height so it opens collapsed. The Details button then toggles the panel and changes the form
 * height by that same amount.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.Dialogs
{
	public class ErrorDialog : System.Windows.Forms.Form
	{
		#region Instance Variables

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Details;
		private System.Windows.Forms.TextBox m_Message;
		private System.Windows.Forms.TextBox m_Hint;
		private System.Windows.Forms.TextBox m_Exception;
		private System.Windows.Forms.TextBox m_StackTrace;
		private System.Windows.Forms.PictureBox m_Exclamation;
		private System.Windows.Forms.PictureBox m_Error;
		private System.Windows.Forms.PictureBox m_Information;
		private System.Windows.Forms.PictureBox m_Question;
		private System.Windows.Forms.GroupBox line;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		#endregion

		#region Constructors

		private ErrorDialog(
			string text,
			string hint,
			MessageBoxIcon icon,
			Exception ex
			)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Registers an F1 help page for this form through the WorkBench instance.
			WorkBench.GetInstance().AddF1KeySupport(this, @"htm\BOIStudio\ErrorDialog.html");
			
			m_Message.Text = text;

			if(hint != null)
			{
				m_Hint.Text = hint;
			}
			else
			{
				// Only null gets the default hint; an empty string is shown as given.
				m_Hint.Text = "Please contact Contoso Support if you cannot solve this problem.";
			}

			if(ex != null)
			{
				// The stack trace must be read before the loop below, which reassigns ex; only the
				// outermost exception's trace is shown.
				m_StackTrace.Text = ex.StackTrace;
				string s = "";
				while(ex != null)
				{
					// Writes one line per exception, outermost first, e.g. an
					// InvalidOperationException wrapping an IOException gives two lines in that
					// order.
					s += ex.GetType().FullName + ": " + ex.Message + "\r\n";
					ex = ex.InnerException;
				}
				m_Exception.Text = s;
			}
			else
			{
				// Without an exception the details panel stays hidden for good.
				btn_Details.Enabled = false;
			}

			this.Text = Application.ProductName;
			
			// Stop and Error share Hand's value, and Information shares Asterisk's, so they reach
			// those cases; Exclamation, Warning and None fall to the default.
			switch(icon)
			{
				case MessageBoxIcon.Hand:
					m_Error.Visible = true;
					break;
				case MessageBoxIcon.Question:
					m_Question.Visible = true;
					break;
				case MessageBoxIcon.Asterisk:
					m_Information.Visible = true;
					break;
				default:
					m_Exclamation.Visible = true;
					break;
			}

			// The panel is hidden but still counted in the form height, so removing its 240 pixels
			// opens the dialog collapsed.
			this.Height -= panel1.Height;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Public static methods
		/// <summary>
		/// Shows a dialog to inform the user about an error condition.
		/// </summary>
		/// <param name="text">
		/// The text to be presented.
		/// </param>
		/// <param name="hint">
		/// What action should the user take.
		/// </param>
		/// <param name="icon">
		/// Indicates the icon to display
		/// </param>
		/// <param name="exception">
		/// The exception being displayed. 
		/// msut be null if no exception details is to be displayed.
		/// </param>
		public static void Show(
			string text,
			string hint,
			MessageBoxIcon icon,
			Exception exception
			)
		{
			ErrorDialog d = new ErrorDialog(text, hint, icon, exception);
			d.ShowDialog();
		}

		/// <summary>
		/// Shows a dialog to inform the user about an error condition.
		/// </summary>
		/// <param name="text">
		/// The text to be presented.
		/// </param>
		/// <param name="hint">
		/// What action should the user take.
		/// </param>
		/// <param name="icon">
		/// Indicates the icon to display
		/// </param>
		public static void Show(
			string text,
			string hint,
			MessageBoxIcon icon
			)
		{
			// Passing null leaves the Details button disabled.
			Show(text, hint, icon, null);
		}

		/// <summary>
		/// Shows a dialog to inform the user about a problem.
		/// </summary>
		/// <param name="text">
		/// The text to be presented.
		/// </param>
		/// <param name="hint">
		/// What action should the user take.
		/// </param>
		public static void Show(
			string text,
			string hint
			)
		{
			// Information equals Asterisk, so this overload shows the information icon.
			Show(text, hint, MessageBoxIcon.Information, null);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// All four icon boxes share location (16,16) and start hidden; the constructor makes
		/// exactly one visible.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ErrorDialog));
			this.m_Message = new System.Windows.Forms.TextBox();
			this.m_Hint = new System.Windows.Forms.TextBox();
			this.m_Exclamation = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.line = new System.Windows.Forms.GroupBox();
			this.m_Exception = new System.Windows.Forms.TextBox();
			this.m_StackTrace = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Details = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.m_Error = new System.Windows.Forms.PictureBox();
			this.m_Information = new System.Windows.Forms.PictureBox();
			this.m_Question = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_Message
			// 
			this.m_Message.Location = new System.Drawing.Point(80, 24);
			this.m_Message.Multiline = true;
			this.m_Message.Name = "m_Message";
			this.m_Message.ReadOnly = true;
			this.m_Message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_Message.Size = new System.Drawing.Size(388, 64);
			this.m_Message.TabIndex = 0;
			this.m_Message.Text = "";
			// 
			// m_Hint
			// 
			this.m_Hint.Location = new System.Drawing.Point(80, 112);
			this.m_Hint.Multiline = true;
			this.m_Hint.Name = "m_Hint";
			this.m_Hint.ReadOnly = true;
			this.m_Hint.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_Hint.Size = new System.Drawing.Size(388, 64);
			this.m_Hint.TabIndex = 1;
			this.m_Hint.Text = "";
			// 
			// m_Exclamation
			// 
			this.m_Exclamation.Image = ((System.Drawing.Bitmap)(resources.GetObject("m_Exclamation.Image")));
			this.m_Exclamation.Location = new System.Drawing.Point(16, 16);
			this.m_Exclamation.Name = "m_Exclamation";
			this.m_Exclamation.Size = new System.Drawing.Size(32, 32);
			this.m_Exclamation.TabIndex = 2;
			this.m_Exclamation.TabStop = false;
			this.m_Exclamation.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.line,
																				 this.m_Exception,
																				 this.m_StackTrace,
																				 this.label4,
																				 this.label3});
			this.panel1.Location = new System.Drawing.Point(0, 213);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 240);
			this.panel1.TabIndex = 3;
			this.panel1.Visible = false;
			// 
			// line
			// 
			this.line.Location = new System.Drawing.Point(8, 2);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(460, 2);
			this.line.TabIndex = 4;
			this.line.TabStop = false;
			// 
			// m_Exception
			// 
			this.m_Exception.Location = new System.Drawing.Point(16, 24);
			this.m_Exception.Multiline = true;
			this.m_Exception.Name = "m_Exception";
			this.m_Exception.ReadOnly = true;
			this.m_Exception.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_Exception.Size = new System.Drawing.Size(452, 90);
			this.m_Exception.TabIndex = 3;
			this.m_Exception.Text = "";
			// 
			// m_StackTrace
			// 
			this.m_StackTrace.Location = new System.Drawing.Point(16, 136);
			this.m_StackTrace.Multiline = true;
			this.m_StackTrace.Name = "m_StackTrace";
			this.m_StackTrace.ReadOnly = true;
			this.m_StackTrace.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_StackTrace.Size = new System.Drawing.Size(452, 90);
			this.m_StackTrace.TabIndex = 2;
			this.m_StackTrace.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 1;
			this.label4.Text = "Exception:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Stacktrace:";
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(393, 184);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.TabIndex = 4;
			this.btn_OK.Text = "OK";
			// 
			// btn_Details
			// 
			this.btn_Details.Location = new System.Drawing.Point(312, 184);
			this.btn_Details.Name = "btn_Details";
			this.btn_Details.TabIndex = 5;
			this.btn_Details.Text = "Details >>";
			this.btn_Details.Click += new System.EventHandler(this.btn_Details_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(72, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Message:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Hint:";
			// 
			// m_Error
			// 
			this.m_Error.Image = ((System.Drawing.Bitmap)(resources.GetObject("m_Error.Image")));
			this.m_Error.Location = new System.Drawing.Point(16, 16);
			this.m_Error.Name = "m_Error";
			this.m_Error.Size = new System.Drawing.Size(32, 32);
			this.m_Error.TabIndex = 8;
			this.m_Error.TabStop = false;
			this.m_Error.Visible = false;
			// 
			// m_Information
			// 
			this.m_Information.Image = ((System.Drawing.Bitmap)(resources.GetObject("m_Information.Image")));
			this.m_Information.Location = new System.Drawing.Point(16, 16);
			this.m_Information.Name = "m_Information";
			this.m_Information.Size = new System.Drawing.Size(32, 32);
			this.m_Information.TabIndex = 9;
			this.m_Information.TabStop = false;
			this.m_Information.Visible = false;
			// 
			// m_Question
			// 
			this.m_Question.Image = ((System.Drawing.Bitmap)(resources.GetObject("m_Question.Image")));
			this.m_Question.Location = new System.Drawing.Point(16, 16);
			this.m_Question.Name = "m_Question";
			this.m_Question.Size = new System.Drawing.Size(32, 32);
			this.m_Question.TabIndex = 10;
			this.m_Question.TabStop = false;
			this.m_Question.Visible = false;
			// 
			// ErrorDialog
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(474, 455);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_Question,
																		  this.m_Information,
																		  this.m_Error,
																		  this.label2,
																		  this.label1,
																		  this.btn_Details,
																		  this.btn_OK,
																		  this.panel1,
																		  this.m_Exclamation,
																		  this.m_Hint,
																		  this.m_Message});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ErrorDialog";
			this.ShowInTaskbar = false;
			this.Text = "Studio error";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Event handling

		private void btn_Details_Click(object sender, System.EventArgs e)
		{
			// Each toggle adds or removes the panel height, keeping the form height matched to the
			// panel's visibility.
			if(panel1.Visible)
			{
				panel1.Visible = false;
				btn_Details.Text = "Details >>";
				this.Height -= panel1.Height;
			}
			else
			{
				panel1.Visible = true;
				btn_Details.Text = "<< Details";
				this.Height += panel1.Height;
			}
		}

		#endregion
	}
}
