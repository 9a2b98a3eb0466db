/*
 * Loads, edits and saves two options: the default project location and whether to reopen the last
 * project at startup. Both are kept in a DataPersister under the key
 * "Options_Environment_Project". The constructor and RestoreValues fill the text box and check box
 * from stored values. If no location is stored, the current directory is used; if no flag is
 * stored, the box is left unchecked. Save writes both back as strings, tries to create the
 * location folder, and then raises ValuesChanged. The location is checked against a fixed set of
 * forbidden characters and for edge spaces, both when the text box loses focus and through
 * IsDataValid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using AlvaTra.Studio.Framework.Dialogs;

namespace AlvaTra.Studio.BoiStudio.Project
{
	public class ProjectEnvironmentPanel : System.Windows.Forms.UserControl , AlvaTra.Studio.Framework.Dialogs.IOptionPanel
	{
		AlvaTra.Studio.Framework.DataPersister m_ProjectVariables;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lbl_LastProject;
		private System.Windows.Forms.TextBox txtbx_projectLocation;
		private System.Windows.Forms.Label lbl_ProjectLocation;
		private System.Windows.Forms.CheckBox chkbx_LastProject;		
		private System.Windows.Forms.Label lbl_Settings;
		private System.Windows.Forms.Button btn_Browse;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private AlvaTra.Studio.Framework.Dialogs.FolderBrowser folderBrowser1;

		public ProjectEnvironmentPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_ProjectVariables = new AlvaTra.Studio.Framework.DataPersister("Options_Environment_Project");			
			
			// This runs only after InitializeComponent and the persister exist, because it reads
			// from the persister into those controls.
			GetValues();
		}

		#region IOptionPanel Members
		
		public void RestoreValues()
		{	
			GetValues();
		}

		private void GetValues()
		{
			object tempSetting = m_ProjectVariables.GetValue("ProjectLocation");
			if (tempSetting != null)
				txtbx_projectLocation.Text = (string) tempSetting; 
			else
				txtbx_projectLocation.Text = System.IO.Directory.GetCurrentDirectory();

			// The flag is stored as the text of a bool, as Save writes it, for example "True"; a
			// stored value that is not a string gives null here and leaves the box unchecked.
			string lastProjectSetting = m_ProjectVariables.GetValue("LoadLastProject") as string;
			if(lastProjectSetting != null)
				chkbx_LastProject.Checked = System.Convert.ToBoolean(lastProjectSetting); 
			else
				chkbx_LastProject.Checked = false;			
		}

		public void Save()
		{			
			if(txtbx_projectLocation.Text != null)
				m_ProjectVariables.SetValue("ProjectLocation" , txtbx_projectLocation.Text);      
			m_ProjectVariables.SetValue("LoadLastProject" , chkbx_LastProject.Checked.ToString());
			try
			{
				// Both settings are already stored at this point, so a failure to create the
				// folder still leaves them saved.
				if(!Directory.Exists(txtbx_projectLocation.Text))
				{
					Directory.CreateDirectory(txtbx_projectLocation.Text);
				}
			}
			catch(Exception e)
			{
				ErrorDialog.Show("IO_Exception" + e.Message , null , MessageBoxIcon.Error , e);
			}

			// Handlers are notified even when creating the folder failed and the error dialog was
			// shown.
			OnChange();
		}

		public System.Windows.Forms.Control Control
		{
			get
			{
				return this;
			}
		}
		#endregion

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_LastProject = new System.Windows.Forms.Label();
			this.txtbx_projectLocation = new System.Windows.Forms.TextBox();
			this.lbl_ProjectLocation = new System.Windows.Forms.Label();
			this.chkbx_LastProject = new System.Windows.Forms.CheckBox();
			this.lbl_Settings = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_Browse = new System.Windows.Forms.Button();
			this.folderBrowser1 = new AlvaTra.Studio.Framework.Dialogs.FolderBrowser();
			this.SuspendLayout();
			// 
			// lbl_LastProject
			// 
			this.lbl_LastProject.Location = new System.Drawing.Point(48, 104);
			this.lbl_LastProject.Name = "lbl_LastProject";
			this.lbl_LastProject.Size = new System.Drawing.Size(300, 16);
			this.lbl_LastProject.TabIndex = 6;
			this.lbl_LastProject.Text = "Open Last Loaded Project at Startup";
			// 
			// txtbx_projectLocation
			// 
			this.txtbx_projectLocation.Location = new System.Drawing.Point(32, 64);
			this.txtbx_projectLocation.Name = "txtbx_projectLocation";
			this.txtbx_projectLocation.Size = new System.Drawing.Size(272, 20);
			this.txtbx_projectLocation.TabIndex = 3;
			this.txtbx_projectLocation.Text = "";
			this.txtbx_projectLocation.Leave += new System.EventHandler(this.txtbx_projectLocation_Leave);
			// 
			// lbl_ProjectLocation
			// 
			this.lbl_ProjectLocation.Location = new System.Drawing.Point(32, 48);
			this.lbl_ProjectLocation.Name = "lbl_ProjectLocation";
			this.lbl_ProjectLocation.Size = new System.Drawing.Size(192, 16);
			this.lbl_ProjectLocation.TabIndex = 2;
			this.lbl_ProjectLocation.Text = "Default BOI Studio Project Location";
			// 
			// chkbx_LastProject
			// 
			this.chkbx_LastProject.Location = new System.Drawing.Point(32, 104);
			this.chkbx_LastProject.Name = "chkbx_LastProject";
			this.chkbx_LastProject.Size = new System.Drawing.Size(16, 16);
			this.chkbx_LastProject.TabIndex = 5;
			// 
			// lbl_Settings
			// 
			this.lbl_Settings.Location = new System.Drawing.Point(16, 16);
			this.lbl_Settings.Name = "lbl_Settings";
			this.lbl_Settings.Size = new System.Drawing.Size(48, 16);
			this.lbl_Settings.TabIndex = 0;
			this.lbl_Settings.Text = "Settings";
			// 
			// groupBox1
			// 
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(64, 22);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 2);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// btn_Browse
			// 
			this.btn_Browse.Location = new System.Drawing.Point(320, 64);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.TabIndex = 4;
			this.btn_Browse.Text = "Browse...";
			this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
			// 
			// folderBrowser1
			// 
			this.folderBrowser1.BrowseFlags = ((AlvaTra.Studio.Framework.Dialogs.BrowseFlags)(((AlvaTra.Studio.Framework.Dialogs.BrowseFlags.NewDialogStyle | AlvaTra.Studio.Framework.Dialogs.BrowseFlags.ReturnOnlyFSDirs))));
			this.folderBrowser1.Title = "Select the folder for the project location:";
			this.folderBrowser1.Initialized += new System.EventHandler(this.folderBrowser1_Initialized);
			// 
			// ProjectEnvironmentPanel
			// 
			this.Controls.Add(this.btn_Browse);
			this.Controls.Add(this.lbl_Settings);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtbx_projectLocation);
			this.Controls.Add(this.lbl_ProjectLocation);
			this.Controls.Add(this.lbl_LastProject);
			this.Controls.Add(this.chkbx_LastProject);
			this.Name = "ProjectEnvironmentPanel";
			this.Size = new System.Drawing.Size(416, 288);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Browse_Click(object sender, System.EventArgs e)
		{
			if (folderBrowser1.ShowDialog())
			{
				this.txtbx_projectLocation.Text = folderBrowser1.FolderPath; 
			}	
		}

		private void folderBrowser1_Initialized(object sender, System.EventArgs e)
		{
			// When the dialog opens, it starts at the folder currently typed in the box.
			folderBrowser1.SetSelection(this.txtbx_projectLocation.Text);		
		}

		private void txtbx_projectLocation_Leave(object sender, System.EventArgs e)
		{
			if (!IsValidName(this.txtbx_projectLocation.Text))
			{
				this.txtbx_projectLocation.Select(0, txtbx_projectLocation.Text.Length);
				MessageBox.Show("The location specified in on an invalid or read-only disk or contains a device name reserved by the system");
			}

		}
	
		private bool IsValidName(string value)
		{
			bool isValidNameFlag = false;
			// The directory separator is no invalid character where it is '/'.
			string invalidChars = "~!@#$%^&*()+/\"".Replace(Path.DirectorySeparatorChar.ToString(), "");

			if (value.IndexOfAny(invalidChars.ToCharArray()) == -1)
				isValidNameFlag = true;

			// Leading or trailing spaces make the name invalid even when no forbidden character is
			// present; an empty string passes both checks.
			if (value.EndsWith(" ") || value.StartsWith(" "))
				isValidNameFlag = false;

			return isValidNameFlag;
		}

		public bool IsDataValid
		{
			get 
			{
				if (!IsValidName(this.txtbx_projectLocation.Text))
				{
					// The whole text is selected so the user can retype it right after closing the
					// message.
					this.txtbx_projectLocation.Select(0, txtbx_projectLocation.Text.Length);
					MessageBox.Show("The location specified in on an invalid or read-only disk or contains a device name reserved by the system");
					return false;
				}
				else
				{
					return true;
				}
			}
		}
		private void OnChange()
		{
			if (ValuesChanged != null)
				ValuesChanged(this, null);
		}

		public event System.EventHandler ValuesChanged;
	}
}
