/*
 * Collects a project type, a name and a location for a new project, and on OK makes sure the
 * project's own folder exists. The constructor fills the list from the project plug-ins, selects
 * the first one and proposes a name that is not yet a folder under the shared default directory.
 * Every change to the list, the name or the location runs UpdateDialog, which refreshes the
 * description, the target path and whether OK is enabled. The OK handler checks the name, refuses
 * an existing project file and creates the folder, and only then closes with DialogResult.OK.
 * After that, callers read SelectedProject, ProjectName and ProjectLocation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.BoiStudio.Project;

namespace AlvaTra.Studio.BoiStudio
{
	/// <summary>
	/// Asks for the kind, name and location of a new project. Each project gets a folder of its
	/// own, named after the project, under the chosen location; the folder exists when the dialog
	/// returns OK.
	/// </summary>
	public class NewProjectDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Browse;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lbl_ProjectTypes;
		private System.Windows.Forms.Label lbl_Name;
		private System.Windows.Forms.Label lbl_Location;
		private System.Windows.Forms.Label lbl_Target;
		private System.Windows.Forms.ListView projectList;
		private System.Windows.Forms.TextBox projectDescription;
		private System.Windows.Forms.TextBox projectName;
		private System.Windows.Forms.TextBox projectLocation;
		private AlvaTra.Studio.Framework.Dialogs.FolderBrowser folderBrowser;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set from the ProjectLocation option (or its default) whenever the options change.
		/// </summary>
		private static string s_defaultProjectDirectory = "";

		public NewProjectDialog()
		{
			InitializeComponent();

			// The image indexes given to the list entries below refer to this shared 32-pixel
			// image list.
			projectList.LargeImageList = ItemManager.GetInstance().GetImageList(new Size(32, 32));

			// one entry per project plug-in
			foreach (IProject project in PluginManager.GetInstance().GetProjects())
			{
				// -1 shows the entry without an image when the ItemManager knows no item for the
				// plug-in's ItemId.
				int imageIndex = -1;
				IItem item = ItemManager.GetInstance().Get(project.ItemId);
				if (item != null)
				{
					imageIndex = item.GetImageIndex("default");
				}
				ListViewItem viewItem = projectList.Items.Add(project.Name, imageIndex);
				// The plug-in is kept on the entry so SelectedProject can read it back from the
				// selection.
				viewItem.Tag = project;
			}
			if (projectList.Items.Count > 0)
			{
				// Selecting raises SelectedIndexChanged and runs UpdateDialog. The text
				// assignments below run it as well, so OK ends up disabled when the list is empty.
				projectList.Items[0].Selected = true;
			}

			projectLocation.Text = s_defaultProjectDirectory;

			// propose the first name that is not yet a folder in the location
			int count = 1;
			// If folders Project1 and Project2 already exist in the location, count ends at 3 and
			// Project3 is proposed.
			while (Directory.Exists(Path.Combine(s_defaultProjectDirectory, "Project" + count)))
			{
				count++;
			}
			projectName.Text = "Project" + count;
		}

		/// <summary>
		/// Write-only, and each constructor reads the value once, so a new value applies only to
		/// dialogs created afterwards.
		/// </summary>
		public static string DefaultProjectDirectory
		{
			set
			{
				s_defaultProjectDirectory = value;
			}
		}

		/// <summary>
		/// The project's own folder: the location with the project name appended.
		/// </summary>
		public string ProjectLocation
		{
			get
			{
				// Only the location is trimmed, not the name: " C:\Work " and "Demo" give
				// C:\Work\Demo.
				return Path.Combine(projectLocation.Text.Trim(), ProjectName);
			}
		}

		public string ProjectName
		{
			get
			{
				return projectName.Text;
			}
		}

		/// <summary>
		/// The project plug-in chosen in the list, or null.
		/// </summary>
		public IProject SelectedProject
		{
			get
			{
				if (projectList.SelectedItems.Count > 0)
				{
					return projectList.SelectedItems[0].Tag as IProject;
				}
				return null;
			}
		}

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

		private void UpdateDialog()
		{
			IProject project = SelectedProject;
			projectDescription.Text = project != null ? project.Description : "";
			lbl_Target.Text = "Project will be created at " + ProjectLocation;
			// OK needs a chosen type, a non-empty name and a location that is not only spaces.
			// Whether the name is valid is checked only when OK is clicked.
			btn_OK.Enabled = project != null && projectName.Text.Length > 0 && projectLocation.Text.Trim().Length > 0;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Browse = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_ProjectTypes = new System.Windows.Forms.Label();
			this.lbl_Name = new System.Windows.Forms.Label();
			this.lbl_Location = new System.Windows.Forms.Label();
			this.lbl_Target = new System.Windows.Forms.Label();
			this.projectList = new System.Windows.Forms.ListView();
			this.projectDescription = new System.Windows.Forms.TextBox();
			this.projectName = new System.Windows.Forms.TextBox();
			this.projectLocation = new System.Windows.Forms.TextBox();
			this.folderBrowser = new AlvaTra.Studio.Framework.Dialogs.FolderBrowser();
			this.SuspendLayout();
			// 
			// lbl_ProjectTypes
			// 
			this.lbl_ProjectTypes.Location = new System.Drawing.Point(8, 5);
			this.lbl_ProjectTypes.Name = "lbl_ProjectTypes";
			this.lbl_ProjectTypes.Size = new System.Drawing.Size(98, 16);
			this.lbl_ProjectTypes.Text = "Project Types:";
			// 
			// projectList
			// 
			this.projectList.HideSelection = false;
			this.projectList.Location = new System.Drawing.Point(8, 24);
			this.projectList.MultiSelect = false;
			this.projectList.Name = "projectList";
			this.projectList.Size = new System.Drawing.Size(504, 154);
			this.projectList.TabIndex = 1;
			this.projectList.SelectedIndexChanged += new System.EventHandler(this.Changed);
			// 
			// projectDescription
			// 
			this.projectDescription.Location = new System.Drawing.Point(8, 180);
			this.projectDescription.Name = "projectDescription";
			this.projectDescription.ReadOnly = true;
			this.projectDescription.Size = new System.Drawing.Size(504, 20);
			this.projectDescription.TabIndex = 2;
			this.projectDescription.TabStop = false;
			// 
			// lbl_Name
			// 
			this.lbl_Name.Location = new System.Drawing.Point(8, 211);
			this.lbl_Name.Name = "lbl_Name";
			this.lbl_Name.Size = new System.Drawing.Size(98, 16);
			this.lbl_Name.Text = "Name:";
			// 
			// projectName
			// 
			this.projectName.Location = new System.Drawing.Point(123, 208);
			this.projectName.Name = "projectName";
			this.projectName.Size = new System.Drawing.Size(389, 20);
			this.projectName.TabIndex = 4;
			this.projectName.TextChanged += new System.EventHandler(this.Changed);
			// 
			// lbl_Location
			// 
			this.lbl_Location.Location = new System.Drawing.Point(8, 239);
			this.lbl_Location.Name = "lbl_Location";
			this.lbl_Location.Size = new System.Drawing.Size(98, 16);
			this.lbl_Location.Text = "Location:";
			// 
			// projectLocation
			// 
			this.projectLocation.Location = new System.Drawing.Point(123, 236);
			this.projectLocation.Name = "projectLocation";
			this.projectLocation.Size = new System.Drawing.Size(293, 20);
			this.projectLocation.TabIndex = 6;
			this.projectLocation.TextChanged += new System.EventHandler(this.Changed);
			// 
			// btn_Browse
			// 
			this.btn_Browse.Location = new System.Drawing.Point(422, 235);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.Size = new System.Drawing.Size(90, 23);
			this.btn_Browse.TabIndex = 7;
			this.btn_Browse.Text = "Browse...";
			this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
			// 
			// lbl_Target
			// 
			this.lbl_Target.Location = new System.Drawing.Point(8, 264);
			this.lbl_Target.Name = "lbl_Target";
			this.lbl_Target.Size = new System.Drawing.Size(504, 26);
			// 
			// folderBrowser
			// 
			this.folderBrowser.BrowseFlags = AlvaTra.Studio.Framework.Dialogs.BrowseFlags.NewDialogStyle | AlvaTra.Studio.Framework.Dialogs.BrowseFlags.ReturnOnlyFSDirs;
			this.folderBrowser.Title = "Select the folder for the project location:";
			this.folderBrowser.Initialized += new System.EventHandler(this.folderBrowser_Initialized);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 294);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(504, 2);
			this.groupBox1.TabStop = false;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(326, 302);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(90, 23);
			this.btn_OK.TabIndex = 9;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(422, 302);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(90, 23);
			this.btn_Cancel.TabIndex = 10;
			this.btn_Cancel.Text = "Cancel";
			// 
			// NewProjectDialog
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(522, 333);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbl_ProjectTypes,
																		  this.projectList,
																		  this.projectDescription,
																		  this.lbl_Name,
																		  this.projectName,
																		  this.lbl_Location,
																		  this.projectLocation,
																		  this.btn_Browse,
																		  this.lbl_Target,
																		  this.groupBox1,
																		  this.btn_OK,
																		  this.btn_Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProjectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Project";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// One handler serves the list, the name box and the location box, so all three keep the
		/// dialog state current.
		/// </summary>
		private void Changed(object sender, System.EventArgs e)
		{
			UpdateDialog();
		}

		private void btn_Browse_Click(object sender, System.EventArgs e)
		{
			if (folderBrowser.ShowDialog())
			{
				projectLocation.Text = folderBrowser.FolderPath;
			}
		}

		private void folderBrowser_Initialized(object sender, System.EventArgs e)
		{
			// Opens the folder browser on whatever folder is currently typed in the location box.
			folderBrowser.SetSelection(projectLocation.Text);
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// the name becomes the file name, the project name and the domain name
			if (!ProjectView.IsValidName(ProjectName))
			{
				MessageBox.Show("Project name cannot have the following characters: . ? & * : < > # % * \\  /  \" |, trailing or leading spaces."
					+ "\n\nPlease enter a valid name free from the above characters."
					, Application.ProductName
					, MessageBoxButtons.OK
					, MessageBoxIcon.Warning);
				return;
			}

			// The project file sits inside the project's own folder, for example C:\Work\Demo\Demo
			// followed by the plug-in's file extension.
			string fileName = Path.Combine(ProjectLocation, ProjectName + SelectedProject.FileExtension);
			if (File.Exists(fileName))
			{
				MessageBox.Show("The project " + fileName + " already exists.\nChoose another name or location."
					, Application.ProductName
					, MessageBoxButtons.OK
					, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				// CreateDirectory also succeeds when the folder already exists, so an existing
				// folder without the project file is accepted.
				Directory.CreateDirectory(ProjectLocation);
			}
			catch (Exception ex)
			{
				MessageBox.Show("The folder " + ProjectLocation + " cannot be created.\n" + ex.Message
					, Application.ProductName
					, MessageBoxButtons.OK
					, MessageBoxIcon.Error);
				return;
			}

			// This is reached only after the folder exists, so an OK result always comes with an
			// existing project folder.
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}
}
