/*
 * A modal dialog for choosing one of three file templates and a name for a new file, which the
 * caller then reads back through FileName and SelectedItem. The constructor fills the template
 * list from the ItemManager singleton and tags each entry with a Template holding an extension and
 * an item. Selecting a template proposes an unused name, and editing the name rebuilds the full
 * path, adding the template's extension when none is typed. The OK handler checks open editors and
 * existing files before closing, and proposed names use Folder as it is when the selection is
 * made.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Components;
using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.BoiStudio.Project
{
	public class NewItemDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Help;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_Name;
		private System.Windows.Forms.Label lbl_Templates;
		private System.Windows.Forms.ListView templateList;
		private System.Windows.Forms.TextBox templateDescription;
		private System.Windows.Forms.TextBox fileName;
		
		private System.ComponentModel.Container components = null;
		private string m_folder;
		/// <summary>
		/// Full target path, rebuilt by fileName_TextChanged from Folder and the typed text; null
		/// while the name box is empty.
		/// </summary>
		private string m_fileName;
		/// <summary>
		/// Item of the selected template, set by templateList_SelectedIndexChanged and null when
		/// nothing is selected.
		/// </summary>
		private IItem m_item;
        private bool helpToggleFlag;

		public NewItemDialog(bool helpTopicFlag)
		{
			InitializeComponent();

			ItemManager itemManager = ItemManager.GetInstance() ;

			templateList.LargeImageList = itemManager.GetImageList(new Size(32,32));
			templateList.SmallImageList = itemManager.GetImageList(new Size(16,16));

			// collect templates supported in this version

			IItem item ;
			ListViewItem viewItem ;

			item = itemManager.Get("QCDFile") ;
			viewItem = templateList.Items.Add(item.Description, item.GetImageIndex("default")) ;
			// The Tag is how GetSelectedTemplate later recovers the extension and item for a list
			// entry.
			viewItem.Tag = new Template(".qcd", item) ;

			item = itemManager.Get("DCDFile") ;
			viewItem = templateList.Items.Add(item.Description, item.GetImageIndex("default")) ;
			viewItem.Tag = new Template(".dcd", item) ;
			// The DCD template is preselected, though the list sorts ascending, so display order
			// follows the descriptions rather than insertion order.
			viewItem.Selected = true ;

			// The generic "File" item is paired with ".txt", for which GetFileName proposes names
			// based on "TextFile".
			item = itemManager.Get("File") ;
			viewItem = templateList.Items.Add(item.Description, item.GetImageIndex("default")) ;
			viewItem.Tag = new Template(".txt", item) ;

            this.HelpToggleFlag = helpTopicFlag;
			// wire up F1
			WorkBench.GetInstance().AddF1KeySupport(this, this.HelpTopic);
		}
        /// <summary>
        /// Chooses between two help pages on HelpToggleFlag; used by both F1 and the Help button.
        /// </summary>
        public string HelpTopic
        {
            get 
            {
                if (this.HelpToggleFlag == true)
                {
                    return @"htm\BOIStudio\NewItemDialog.html";
                }
                return @"htm\BOIStudio\NewFileDialog.html";
            }
        }//end property
        public bool HelpToggleFlag
        {
            get { return helpToggleFlag; }
            set { helpToggleFlag = value; }
        }
		public string Folder
		{
			get { return m_folder ; }
			set { m_folder = value ; }
		}

		public string FileName 
		{ 
			get { return m_fileName ; }
		}
		
		public IItem SelectedItem 
		{ 
			get { return m_item ; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds a proposed path by numbering from 1 until no file, directory or open editor uses
		/// the name; e.g. folder "C:\work" and ".dcd" gives "C:\work\DCDFile1.dcd", or
		/// "DCDFile2.dcd" if that exists. With no folder the result is a bare relative name.
		/// </summary>
		private string GetFileName(string extension)
		{
			// find the item for this template
			string itemName = null ;
			switch (extension)
			{
				case ".qcd"	:		
					itemName = "QCDFile" ;
					break ;
				case ".dcd"	:		
					itemName = "DCDFile" ;
					break ;
				case ".txt"	:		
					itemName = "TextFile" ;
					break ;
				default	:		
					itemName = "File" ;
					break ;
			}

			string path = "" ;
			if (m_folder != null)
			{
				path = m_folder;
				if (!path.EndsWith(@"\"))
				{
					path += Path.DirectorySeparatorChar ;
				}
			}

			// find the first name not yet used in the folder or by an open editor
			int fileCount = 1 ;
			string fileName = null ;
			bool found ;
			do
			{
				fileName = path + itemName + fileCount + extension ;
				fileCount++ ;
				found = (File.Exists(fileName)) || (Directory.Exists(fileName)) || (WorkBench.GetInstance().GetEditor(fileName) != null);
			} while (found);

			return fileName ; 
		}

		/// <summary>
		/// Returns the Template tag of the first selected entry, or null; MultiSelect is off, so
		/// there is at most one.
		/// </summary>
		private Template GetSelectedTemplate()
		{
			// NOTE: Currently only a single item is supported

			if( templateList.SelectedItems != null && templateList.SelectedItems.Count > 0 )
			{
				ListViewItem viewItem = templateList.SelectedItems[0] ;
				if (viewItem != null)
				{
					return viewItem.Tag as Template ;
				}
			}

			return null ;
		}
		
		public void ShowFileLabel()
		{
			this.lbl_Name.Show();
			this.fileName.Show();
		}
		public void HideFileLabel()
		{
			this.lbl_Name.Hide();
			this.fileName.Hide();
		}

		private void EnableOKButton()
		{
			// OK needs both a template and a non-empty name, so m_fileName is set whenever the
			// button can be clicked.
			this.btn_OK.Enabled = ((GetSelectedTemplate() != null) && (fileName.Text.Length > 0));
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Help = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.templateList = new System.Windows.Forms.ListView();
            this.templateDescription = new System.Windows.Forms.TextBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.fileName = new System.Windows.Forms.TextBox();
            this.lbl_Templates = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Enabled = false;
            this.btn_OK.Location = new System.Drawing.Point(232, 256);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(90, 23);
            this.btn_OK.TabIndex = 9;
            this.btn_OK.Text = "Open";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(328, 256);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 23);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "Cancel";
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(424, 256);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(90, 23);
            this.btn_Help.TabIndex = 11;
            this.btn_Help.Text = "Help";
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 248);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 2);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // templateList
            // 
            this.templateList.HideSelection = false;
            this.templateList.Location = new System.Drawing.Point(8, 24);
            this.templateList.MultiSelect = false;
            this.templateList.Name = "templateList";
            this.templateList.Size = new System.Drawing.Size(504, 154);
            this.templateList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.templateList.TabIndex = 1;
            this.templateList.SelectedIndexChanged += new System.EventHandler(this.templateList_SelectedIndexChanged);
            // 
            // templateDescription
            // 
            this.templateDescription.Location = new System.Drawing.Point(8, 180);
            this.templateDescription.Name = "templateDescription";
            this.templateDescription.ReadOnly = true;
            this.templateDescription.Size = new System.Drawing.Size(504, 20);
            this.templateDescription.TabIndex = 2;
            this.templateDescription.TabStop = false;
            this.templateDescription.Text = "";
            // 
            // lbl_Name
            // 
            this.lbl_Name.Location = new System.Drawing.Point(8, 208);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(98, 13);
            this.lbl_Name.TabIndex = 3;
            this.lbl_Name.Text = "Name:";
            // 
            // fileName
            // 
            this.fileName.Location = new System.Drawing.Point(123, 208);
            this.fileName.Name = "fileName";
            this.fileName.Size = new System.Drawing.Size(389, 20);
            this.fileName.TabIndex = 4;
            this.fileName.Text = "";
            this.fileName.TextChanged += new System.EventHandler(this.fileName_TextChanged);
            // 
            // lbl_Templates
            // 
            this.lbl_Templates.Location = new System.Drawing.Point(8, 5);
            this.lbl_Templates.Name = "lbl_Templates";
            this.lbl_Templates.Size = new System.Drawing.Size(79, 13);
            this.lbl_Templates.TabIndex = 0;
            this.lbl_Templates.Text = "Templates:";
            // 
            // NewItemDialog
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(522, 287);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lbl_Templates,
                this.fileName,
                this.lbl_Name,
                this.templateDescription,
                this.templateList,
                this.groupBox1,
                this.btn_Help,
                this.btn_Cancel,
                this.btn_OK});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewItemDialog";
            this.ShowInTaskbar = false;
            this.Text = "Add New Item";
            this.ResumeLayout(false);

		}
		#endregion

		private void templateList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Template template = GetSelectedTemplate() ;
			if (template != null)
			{
				m_item = template.Item ; 
				templateDescription.Text = m_item.Description ;
				string newFileName = GetFileName(template.Extension) ;
				// Only the name part is shown; setting the text fires fileName_TextChanged, which
				// rebuilds m_fileName with the folder.
				fileName.Text = Path.GetFileName(newFileName) ;
			}
			else
			{
				// The typed name is left in the box, but m_fileName is cleared and OK is disabled.
				m_item = null ;
				templateDescription.Text = "";
				m_fileName = null ;
			}
			EnableOKButton() ;
		}

		private void fileName_TextChanged(object sender, System.EventArgs e)
		{
			if (fileName.Text.Length == 0)
			{
				m_fileName = null ;
			}
			else
			{
				if (m_folder != null)
				{
					m_fileName = Path.Combine(m_folder, fileName.Text) ;
				}
				else
				{
					m_fileName = fileName.Text ;
				}

				// Adds the template's extension only when none was typed: with .qcd selected,
				// "notes" becomes "notes.qcd" while "notes.txt" stays as it is.
				if ((Path.GetExtension(m_fileName)).Length == 0)
				{
					Template template = GetSelectedTemplate() ;
					if (template != null)
					{
						m_fileName += template.Extension ;
					}
				}
			}
			EnableOKButton() ;
		}

		/// <summary>
		/// Three outcomes: a name open in an editor only shows a message and keeps the dialog open;
		/// an existing file asks whether to replace it; otherwise the dialog closes with OK.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// check if file exits
			if (WorkBench.GetInstance().GetEditor(m_fileName) != null)
			{
				MessageBox.Show("A file with the name  " + m_fileName 
					+ " is in use and open.\nRename the new file or close the existing open file and try again"
					, Application.ProductName
					, MessageBoxButtons.OK
					, MessageBoxIcon.Question);
			}
			else
			{
				if (File.Exists(m_fileName))
				{
					DialogResult result = MessageBox.Show("A file with the name  " + m_fileName 
							  + " already exists.\nDo you want to replace it ?"
							  , Application.ProductName
							  , MessageBoxButtons.YesNoCancel
							  , MessageBoxIcon.Question) ;
					switch (result)
					{
						// Yes closes with OK, leaving the replacement to the caller, while Cancel
						// closes the whole dialog with Cancel.
						case DialogResult.No: // keep the dialog open
							break ;
						case DialogResult.Yes:
							this.DialogResult = DialogResult.OK ;
							Close() ;
							return ;
						case DialogResult.Cancel:
							this.DialogResult = DialogResult.Cancel ;
							Close() ;
							return ;
					}
				}
				else
				{// let the caller do this
					this.DialogResult = DialogResult.OK ;
					Close();
				}
			}
		}

        private void btn_Help_Click(object sender, System.EventArgs e)
		{
			WorkBench.GetInstance().ShowHelp(this, this.HelpTopic);
		}
	}
}
