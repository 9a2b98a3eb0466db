/*
 * Drives a five-page dialog in which the user picks a bus component from the directory, may enter
 * credentials, chooses one assembly, selects classes, and then imports them and sees a summary.
 * The page-enter handler does the work of each step. It uses m_currentPageIndex to tell forward
 * moves from backward ones, opens the importer on the way to the assembly page, and runs the
 * import on entering the import page. Assemblies and classes are not returned by the importer
 * calls. They arrive through the ItemReceived callback, which picks its target list from the page
 * currently shown. The Next button stays disabled until the selection handlers find a usable
 * choice on each page. The chosen bus component is stored on close and restored on the next
 * construction.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Crownwood.Magic.Controls;
using Crownwood.Magic.Forms;

using OpenWorld.Adapter.Boi;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Importer;

namespace AlvaTra.Studio.Importer.DotNet
{
	/// <summary>
	/// DotNet Importer Wizard.
	/// You can use this wizard to Import classes from .Net
	/// This wizard can only be used if you have installed a DotNet Server COnnector 
	/// and configured it in the Directory server
	/// </summary>
	public class DotNetImporterWizard : Crownwood.Magic.Forms.WizardDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxBusComponents;
		private Crownwood.Magic.Controls.WizardPage wizardPageBusComponent;
		private Crownwood.Magic.Controls.WizardPage wizardPageImport;
		private Crownwood.Magic.Controls.WizardPage wizardPageSummary;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelStatusText;
		private System.Windows.Forms.Label labelSummaryText;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxUserName;
		/// <summary>
		/// Index of the page entered last; compared with the control's new SelectedIndex to work
		/// out the direction of each page change.
		/// </summary>
		private int m_currentPageIndex = 0;
		/// <summary>
		/// Set only when the user names a user for a bus component that needs authentication;
		/// cleared on returning to the first page and on close.
		/// </summary>
		private UserSession m_userSession = null;
		private System.Windows.Forms.GroupBox groupBoxAuthentication;
		private System.Windows.Forms.Button buttonDetails;
		/// <summary>
		/// Maps each WizardPage to its help file path, looked up by SetHelpTopic whenever a page is
		/// entered.
		/// </summary>
		private Hashtable m_helpTopics = new Hashtable();
		/// <summary>
		/// Importer shared by every step; its ItemReceived and UpdateProgress events write into
		/// this dialog's controls.
		/// </summary>
		private DotNetImporterImpl m_DotNetImporter = null;
		private OpenWorld.Adapter.Boi.Directory m_directory = null;
		private WizardPage wizardPageSelectAssembly;
		private WizardPage wizardPageSelectClasses;
		private Label label4;
		private ListBox classesListBox;
		private ListView listViewAssemblies;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Label labelDefaultUserName;
	
		/// <summary>
		/// Create a new instance of a WizardDialog
		/// </summary>
		/// <param name="DotNetImporter">The DotNetImporter that will be used to do the importing</param>
		/// <param name="folderPath">The folder the imported items are placed in</param>
		public DotNetImporterWizard(DotNetImporter DotNetImporter, string folderPath)
		{
			// Set the WorkBench cursor to hourglass while starting up
			WorkBench.GetInstance().Cursor = Cursors.WaitCursor;

			m_DotNetImporter = new DotNetImporterImpl(DotNetImporter);
			m_directory = new OpenWorld.Adapter.Boi.Directory();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The handlers write into the list, label and progress bar controls, so they are
			// attached after InitializeComponent has created them.
			m_DotNetImporter.ItemReceived += new ImportListHandler(ItemReceived);
			m_DotNetImporter.UpdateProgress += new UpdateProgressHandler(UpdateProgress);
			m_DotNetImporter.FolderPath = folderPath;
			try 
			{
				// If the directory cannot be listed, an error dialog is shown and the combo box
				// stays empty, so Next can never be enabled.
				Array busComponents = m_directory.listAllBusComponentIds();
				foreach (String busCompName in busComponents)
				{
					comboBoxBusComponents.Items.Add(busCompName);
				}
			}
			catch (Exception e)
			{
				String helpMessage = "Check if the Directory server is properly configured in the Dorveren Integration configuration";
				ErrorDialog.Show("Retrieve list of bus components failed", helpMessage, MessageBoxIcon.Error, e);
			}

			// Next stays off until comboBoxBusComponents_SelectedIndexChanged accepts a bus
			// component.
			EnableNextButton(false);

			m_helpTopics.Add(wizardPageBusComponent, "htm\\BOIStudio\\DotNetImporter\\BusComponentPage.html");
			m_helpTopics.Add(wizardPageSelectAssembly, "htm\\BOIStudio\\DotNetImporter\\SelectAssemblyPage.html");
			m_helpTopics.Add(wizardPageSelectClasses, "htm\\BOIStudio\\DotNetImporter\\SelectClassesPage.html");
			m_helpTopics.Add(wizardPageImport,	"htm\\BOIStudio\\DotNetImporter\\ImportPage.html");
			m_helpTopics.Add(wizardPageSummary, "htm\\BOIStudio\\DotNetImporter\\SummaryPage.html");
			SetHelpTopic(wizardPageBusComponent);

			try 
			{
				// Restoring the stored selection raises SelectedIndexChanged, which runs the
				// authentication checks and may enable Next; any failure here is ignored so the
				// dialog still opens.
				DataPersister dataPersister = new DataPersister("DotNetImporter");
				comboBoxBusComponents.SelectedItem = dataPersister.GetValue("BusComponent");
			} 
			catch(Exception) 
			{
			}

			WorkBench.GetInstance().Cursor = Cursors.Default;
		}
		
		#region implementation

		private void Import()
		{
			// Imports the selected classes one after another on the UI thread. The progress bar
			// runs from 0 to 1000, and step uses integer division: 3 classes give step 333, so the
			// bar reads 0, 333 and 666 before each import. With no selection, step is 0 and the
			// loop does not run.
			IEnumerator enumClasses = classesListBox.SelectedItems.GetEnumerator();
			int nbClasses = classesListBox.SelectedItems.Count;
			int step = nbClasses > 0 ? 1000/nbClasses : 0;
			int percentage = 0;
			while (enumClasses.MoveNext())
			{
				
				String className = (String) enumClasses.Current;
				UpdateProgress(percentage, "importing class '" + className + "'");
				m_DotNetImporter.ImportClass(className);
				percentage = percentage + step;
			}
			// The summary comes from the importer's own tally, with the nouns given for one and
			// for several items.
			labelSummaryText.Text = m_DotNetImporter.GetSummaryText("class", "classes");
		}

		/// <summary>
		/// Set the help topic for the Help button
		/// </summary>
		private void SetHelpTopic(WizardPage page)
		{
			// Pages without a mapped topic leave the current F1 help unchanged.
			String helpTopic = (String)m_helpTopics[page];
			if (helpTopic != null)
				WorkBench.GetInstance().AddF1KeySupport(this, helpTopic);
		}

		/// <summary>
		/// Enable or disable the Next button for this Wizard
		/// </summary>
		/// <param name="enabled"></param>
		private void EnableNextButton(Boolean enabled)
		{
			wizardControl.EnableNextButton = enabled ? WizardControl.Status.Yes : WizardControl.Status.No;
		
		}

		#endregion implementation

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(DotNetImporterWizard));
			this.wizardPageBusComponent = new Crownwood.Magic.Controls.WizardPage();
			this.groupBoxAuthentication = new System.Windows.Forms.GroupBox();
			this.labelDefaultUserName = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxBusComponents = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.wizardPageSelectAssembly = new Crownwood.Magic.Controls.WizardPage();
			this.listViewAssemblies = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.wizardPageSelectClasses = new Crownwood.Magic.Controls.WizardPage();
			this.classesListBox = new System.Windows.Forms.ListBox();
			this.wizardPageImport = new Crownwood.Magic.Controls.WizardPage();
			this.label4 = new System.Windows.Forms.Label();
			this.labelStatusText = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.wizardPageSummary = new Crownwood.Magic.Controls.WizardPage();
			this.buttonDetails = new System.Windows.Forms.Button();
			this.labelSummaryText = new System.Windows.Forms.Label();
			this.wizardPageBusComponent.SuspendLayout();
			this.groupBoxAuthentication.SuspendLayout();
			this.wizardPageSelectAssembly.SuspendLayout();
			this.wizardPageSelectClasses.SuspendLayout();
			this.wizardPageImport.SuspendLayout();
			this.wizardPageSummary.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
			this.wizardControl.Profile = Crownwood.Magic.Controls.WizardControl.Profiles.Install;
			this.wizardControl.SelectedIndex = 0;
			this.wizardControl.Size = new System.Drawing.Size(456, 381);
			this.wizardControl.Title = ".Net Importer Wizard";
			this.wizardControl.Visible = true;
			this.wizardControl.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
																								  this.wizardPageBusComponent,
																								  this.wizardPageSelectAssembly,
																								  this.wizardPageSelectClasses,
																								  this.wizardPageImport,
																								  this.wizardPageSummary});
			this.wizardControl.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
			this.wizardControl.WizardPageLeave += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageLeave);
			// 
			// wizardPageBusComponent
			// 
			this.wizardPageBusComponent.CaptionTitle = "";
			this.wizardPageBusComponent.Controls.Add(this.groupBoxAuthentication);
			this.wizardPageBusComponent.Controls.Add(this.comboBoxBusComponents);
			this.wizardPageBusComponent.Controls.Add(this.label1);
			this.wizardPageBusComponent.FullPage = false;
			this.wizardPageBusComponent.Name = "wizardPageBusComponent";
			this.wizardPageBusComponent.Size = new System.Drawing.Size(456, 252);
			this.wizardPageBusComponent.SubTitle = "Select the BusComponent referencing a .Net Server Connector";
			this.wizardPageBusComponent.TabIndex = 0;
			// 
			// groupBoxAuthentication
			// 
			this.groupBoxAuthentication.Controls.Add(this.labelDefaultUserName);
			this.groupBoxAuthentication.Controls.Add(this.textBoxPassword);
			this.groupBoxAuthentication.Controls.Add(this.textBoxUserName);
			this.groupBoxAuthentication.Controls.Add(this.label3);
			this.groupBoxAuthentication.Controls.Add(this.label2);
			this.groupBoxAuthentication.Enabled = false;
			this.groupBoxAuthentication.Location = new System.Drawing.Point(16, 96);
			this.groupBoxAuthentication.Name = "groupBoxAuthentication";
			this.groupBoxAuthentication.Size = new System.Drawing.Size(392, 136);
			this.groupBoxAuthentication.TabIndex = 2;
			this.groupBoxAuthentication.TabStop = false;
			this.groupBoxAuthentication.Text = "This BusComponent requires Authentication";
			// 
			// labelDefaultUserName
			// 
			this.labelDefaultUserName.Location = new System.Drawing.Point(24, 96);
			this.labelDefaultUserName.Name = "labelDefaultUserName";
			this.labelDefaultUserName.Size = new System.Drawing.Size(352, 32);
			this.labelDefaultUserName.TabIndex = 5;
			this.labelDefaultUserName.Text = "Leave these fields empty to use the configured default user name and password fo" +
				"r this BusComponent.";
			this.labelDefaultUserName.Visible = false;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(144, 64);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(232, 21);
			this.textBoxPassword.TabIndex = 4;
			this.textBoxPassword.Text = "";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Location = new System.Drawing.Point(144, 32);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(232, 21);
			this.textBoxUserName.TabIndex = 3;
			this.textBoxUserName.Text = "";
			this.textBoxUserName.TextChanged += new System.EventHandler(this.textBoxUserName_TextChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 64);
			this.label3.Name = "label3";
			this.label3.TabIndex = 2;
			this.label3.Text = "Password:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 32);
			this.label2.Name = "label2";
			this.label2.TabIndex = 1;
			this.label2.Text = "User Name:";
			// 
			// comboBoxBusComponents
			// 
			this.comboBoxBusComponents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBusComponents.Location = new System.Drawing.Point(152, 32);
			this.comboBoxBusComponents.Name = "comboBoxBusComponents";
			this.comboBoxBusComponents.Size = new System.Drawing.Size(256, 21);
			this.comboBoxBusComponents.Sorted = true;
			this.comboBoxBusComponents.TabIndex = 1;
			this.comboBoxBusComponents.SelectedIndexChanged += new System.EventHandler(this.comboBoxBusComponents_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "BusComponent:";
			// 
			// wizardPageSelectAssembly
			// 
			this.wizardPageSelectAssembly.CaptionTitle = "Select the Assembly";
			this.wizardPageSelectAssembly.Controls.Add(this.listViewAssemblies);
			this.wizardPageSelectAssembly.FullPage = false;
			this.wizardPageSelectAssembly.Name = "wizardPageSelectAssembly";
			this.wizardPageSelectAssembly.Selected = false;
			this.wizardPageSelectAssembly.Size = new System.Drawing.Size(456, 252);
			this.wizardPageSelectAssembly.SubTitle = "Select the Assembly to import from";
			this.wizardPageSelectAssembly.TabIndex = 2;
			// 
			// listViewAssemblies
			// 
			this.listViewAssemblies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader1,
																								 this.columnHeader2});
			this.listViewAssemblies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewAssemblies.Location = new System.Drawing.Point(8, 16);
			this.listViewAssemblies.MultiSelect = false;
			this.listViewAssemblies.Name = "listViewAssemblies";
			this.listViewAssemblies.Size = new System.Drawing.Size(440, 224);
			this.listViewAssemblies.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewAssemblies.TabIndex = 0;
			this.listViewAssemblies.View = System.Windows.Forms.View.Details;
			this.listViewAssemblies.SelectedIndexChanged += new System.EventHandler(this.listViewAssemblies_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Assembly";
			this.columnHeader1.Width = 186;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Details";
			this.columnHeader2.Width = 250;
			// 
			// wizardPageSelectClasses
			// 
			this.wizardPageSelectClasses.CaptionTitle = "Select classes to import";
			this.wizardPageSelectClasses.Controls.Add(this.classesListBox);
			this.wizardPageSelectClasses.FullPage = false;
			this.wizardPageSelectClasses.Name = "wizardPageSelectClasses";
			this.wizardPageSelectClasses.Selected = false;
			this.wizardPageSelectClasses.Size = new System.Drawing.Size(456, 252);
			this.wizardPageSelectClasses.SubTitle = "Select the .Net Classes you want to import";
			this.wizardPageSelectClasses.TabIndex = 3;
			// 
			// classesListBox
			// 
			this.classesListBox.Location = new System.Drawing.Point(8, 16);
			this.classesListBox.Name = "classesListBox";
			this.classesListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.classesListBox.Size = new System.Drawing.Size(440, 225);
			this.classesListBox.TabIndex = 0;
			this.classesListBox.SelectedIndexChanged += new System.EventHandler(this.classesListBox_SelectedIndexChanged);
			// 
			// wizardPageImport
			// 
			this.wizardPageImport.CaptionTitle = "Import in progress";
			this.wizardPageImport.Controls.Add(this.label4);
			this.wizardPageImport.Controls.Add(this.labelStatusText);
			this.wizardPageImport.Controls.Add(this.progressBar);
			this.wizardPageImport.FullPage = false;
			this.wizardPageImport.Name = "wizardPageImport";
			this.wizardPageImport.Selected = false;
			this.wizardPageImport.Size = new System.Drawing.Size(456, 252);
			this.wizardPageImport.SubTitle = "Import in progress";
			this.wizardPageImport.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(168, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Import Progress:";
			// 
			// labelStatusText
			// 
			this.labelStatusText.Location = new System.Drawing.Point(16, 72);
			this.labelStatusText.Name = "labelStatusText";
			this.labelStatusText.Size = new System.Drawing.Size(392, 136);
			this.labelStatusText.TabIndex = 1;
			this.labelStatusText.Text = "status text";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(16, 32);
			this.progressBar.Maximum = 1000;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(392, 16);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 0;
			// 
			// wizardPageSummary
			// 
			this.wizardPageSummary.CaptionTitle = "Import Summary";
			this.wizardPageSummary.Controls.Add(this.buttonDetails);
			this.wizardPageSummary.Controls.Add(this.labelSummaryText);
			this.wizardPageSummary.FullPage = false;
			this.wizardPageSummary.Name = "wizardPageSummary";
			this.wizardPageSummary.Selected = false;
			this.wizardPageSummary.Size = new System.Drawing.Size(456, 252);
			this.wizardPageSummary.SubTitle = "Import Summary";
			this.wizardPageSummary.TabIndex = 5;
			// 
			// buttonDetails
			// 
			this.buttonDetails.Location = new System.Drawing.Point(312, 208);
			this.buttonDetails.Name = "buttonDetails";
			this.buttonDetails.Size = new System.Drawing.Size(104, 23);
			this.buttonDetails.TabIndex = 1;
			this.buttonDetails.Text = "Show Details";
			this.buttonDetails.Click += new System.EventHandler(this.buttonDetails_Click);
			// 
			// labelSummaryText
			// 
			this.labelSummaryText.Location = new System.Drawing.Point(8, 16);
			this.labelSummaryText.Name = "labelSummaryText";
			this.labelSummaryText.Size = new System.Drawing.Size(408, 184);
			this.labelSummaryText.TabIndex = 0;
			this.labelSummaryText.Text = "Import Summary text...";
			// 
			// DotNetImporterWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 381);
			this.Controls.Add(this.wizardControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DotNetImporterWizard";
			this.Text = ".Net Importer Wizard";
			this.TitleMode = Crownwood.Magic.Forms.WizardDialog.TitleModes.Steps;
			this.Closed += new System.EventHandler(this.DotNetImporterWizard_Closed);
			this.wizardPageBusComponent.ResumeLayout(false);
			this.groupBoxAuthentication.ResumeLayout(false);
			this.wizardPageSelectAssembly.ResumeLayout(false);
			this.wizardPageSelectClasses.ResumeLayout(false);
			this.wizardPageImport.ResumeLayout(false);
			this.wizardPageSummary.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region EventHandlers

		/// <summary>
		/// Raised when a new item has been loaded from the server view a DotNetServer connector 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="description"></param>
		private void ItemReceived(string name, string description)
		{
			// Items go where the current page expects them: on page 1 each item becomes an
			// assembly row with its description in the Details column, and on page 2 each item is
			// added as a class name. Items received on any other page are dropped.
			int currentPage = this.wizardControl.SelectedIndex;
			if (currentPage == 1)
			{
				System.Windows.Forms.ListViewItem listViewItem = this.listViewAssemblies.Items.Add(name);
				listViewItem.SubItems.Add(description);
			}
			if (currentPage == 2) 
			{
				this.classesListBox.Items.Add(name);
				// Lets the list box repaint while class names keep arriving during the blocking
				// getClasses call.
				System.Windows.Forms.Application.DoEvents();
			}
		}

		private void UpdateProgress(int percentage, String status)
		{
			// The value must stay within the bar's 0 to 1000 range, which Import's step
			// calculation respects. DoEvents repaints the bar because the import blocks the UI
			// thread.
			this.progressBar.Value = percentage;
			this.labelStatusText.Text = status;
			Application.DoEvents();
		}

		/// <summary>
		/// Raised when the dialog is being closed
		/// The UserSession is released
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DotNetImporterWizard_Closed(object sender, EventArgs e)
		{
			// Releases the importer's connection before the bus component text is saved for the
			// next session.
			m_DotNetImporter.Close();
			m_userSession = null;

			// Store the selection so we can remeber the next time
			DataPersister dataPersister = new DataPersister("DotNetImporter");
			dataPersister.SetValue("BusComponent", comboBoxBusComponents.Text);
		}

		/// <summary>
		/// Gets executed when we enter a Wizard page
		/// </summary>
		/// <param name="wp"></param>
		/// <param name="wc"></param>
		private void wizardControl_WizardPageEnter(WizardPage wp, WizardControl wc)
		{
			SetHelpTopic(wp);
			if (wp == wizardPageSelectClasses)
			{
				this.wizardControl.ButtonNextText = "Import";
			}
			// Direction is computed before m_currentPageIndex is overwritten; re-entering the same
			// index counts as neither direction.
			Boolean goingNext = wc.SelectedIndex > m_currentPageIndex;
			Boolean goingPrevious = wc.SelectedIndex < m_currentPageIndex;

			m_currentPageIndex = wc.SelectedIndex;

			if (goingPrevious) 
			{
				if (wp == wizardPageBusComponent)
				{
					// Closing here makes the next forward pass call Initialize again, picking up a
					// changed bus component or changed credentials.
					m_DotNetImporter.Close();
					m_userSession = null;
				}

				if ((wp == wizardPageBusComponent) || (wp == wizardPageSelectAssembly) || (wp == wizardPageSelectClasses) || (wp == wizardPageImport))
				{
					// A forward visit disabled Next while waiting for a choice. The earlier choice
					// is still in place on the way back, so Next is re-enabled.
					this.EnableNextButton(true);
				}
			}
			else if (goingNext )
			{
				if (wp == wizardPageSelectAssembly)
				{
					Cursor.Current = Cursors.WaitCursor;
					try
					{
						// A disabled group box means the bus component has no Activation section.
						// An empty user name means no session is added.
						if (groupBoxAuthentication.Enabled && textBoxUserName.Text != "")
						{
							m_userSession = new UserSession(textBoxUserName.Text, textBoxPassword.Text);
							m_DotNetImporter.AddToSession(m_userSession);
						}
						String busCompName = (String) comboBoxBusComponents.SelectedItem;
						// The order matters. Initialize connects to the chosen bus component, the
						// list is cleared, and getAssemblies then feeds rows through ItemReceived
						// while SelectedIndex is 1. Next stays off until a row is selected.
						m_DotNetImporter.Initialize(busCompName);
						EnableNextButton(false);
						this.listViewAssemblies.Items.Clear();
						m_DotNetImporter.getAssemblies();
					} 
					catch(Exception ex)
					{
						ErrorDialog.Show("Could not connect to server: " + ex.Message, null, MessageBoxIcon.Error, ex);
						// On failure the user is sent back to the bus component page.
						wc.SelectedIndex = 0;
					}
					Cursor.Current = Cursors.Default;					
				}

				if (wp == wizardPageSelectClasses)
				{
					Cursor.Current = Cursors.WaitCursor;
					try
					{
						// The list view allows only one selection, so the first selected row is
						// used. Its two columns are joined as "name, details" to form the full
						// assembly name passed to getClasses.
						IEnumerator enumAssemblies = this.listViewAssemblies.SelectedItems.GetEnumerator();
						enumAssemblies.MoveNext();
						ListViewItem selectedItem = (ListViewItem) enumAssemblies.Current;
						String assemblyName = selectedItem.SubItems[0].Text;
						String assemblyDetails = selectedItem.SubItems[1].Text;
						String fullAssemblyName = assemblyName + ", " + assemblyDetails;
						this.classesListBox.Items.Clear();
						EnableNextButton(false);
						m_DotNetImporter.getClasses(fullAssemblyName);
					}
					catch(Exception ex)
					{
						ErrorDialog.Show("Could not connect to server: " + ex.Message, null, MessageBoxIcon.Error, ex);
						// On failure the user returns to the assembly page to choose again.
						wc.SelectedIndex = 1;
					}
					Cursor.Current = Cursors.Default;
				}

				if (wp == wizardPageImport)
				{
					// Perform the actual import
					Import();
					// The import runs synchronously on entering this page; afterwards the wizard
					// moves straight on to the summary page.
					wc.SelectedIndex = wc.SelectedIndex + 1;
				}
			}
		}

		/// <summary>
		/// Gets run when you exit a Wizard Page
		/// </summary>
		/// <param name="wp"></param>
		/// <param name="wc"></param>
		private void wizardControl_WizardPageLeave(WizardPage wp, WizardControl wc)
		{
			if (wp == wizardPageSelectClasses)
			{
				// Restores the caption that was changed to "Import" on entering the class page.
				this.wizardControl.ButtonNextText = "Next >";
			}
		}

		/// <summary>
		/// Gets executed when the user chooses another BusComponent
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxBusComponents_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Next is enabled when the bus component needs no activation, has a default user name,
			// or already has a user name typed. Any lookup failure disables the authentication
			// box, hides the default-user label and disables Next.
			if (comboBoxBusComponents.SelectedItem != null) 
			{
				String busCompName = (String) comboBoxBusComponents.SelectedItem;
				try
				{
					BusComponent busComponent = m_directory.getBusComponent(busCompName);
					// Enable and disable the Authentication GroupBox dependent on
					// whether the BusComponent has an Activation section
					Activation activation = busComponent.getActivation();
					groupBoxAuthentication.Enabled = (activation != null); 

					// Enable and disable the labelDefaultUserName dependent on
					// whether the BusComponent has an Activation section and has been configured to have no default User Name
					bool hasDefaultUserName = busComponent.hasDefaultUserName();
					this.labelDefaultUserName.Visible = hasDefaultUserName;

					// Enable next button depending on User Name if Authentication is needed
					EnableNextButton(comboBoxBusComponents.SelectedItem != null &&
										(activation == null || hasDefaultUserName || textBoxUserName.Text != ""));
				}
				catch(Exception ex)
				{
					ErrorDialog.Show("Retrieve bus component " + busCompName + " failed", null, MessageBoxIcon.Error, ex);
					groupBoxAuthentication.Enabled = false;
					this.labelDefaultUserName.Visible = false;
					EnableNextButton(false);
					return;
				}
			}
			else 
			{
				groupBoxAuthentication.Enabled = false;
				this.labelDefaultUserName.Visible = false;
				EnableNextButton(false);
			}
		}

		/// <summary>
		/// Gets executed when the text in the textBoxUserName is changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxUserName_TextChanged(object sender, System.EventArgs e)
		{
			// Change state of Next button according to whether we have got a valid User Name
			EnableNextButton(comboBoxBusComponents.SelectedItem != null &&
								(this.labelDefaultUserName.Visible || textBoxUserName.Text != ""));
		}

		private void buttonDetails_Click(object sender, System.EventArgs e)
		{
			// Opens a modal dialog over the same importer so the per-class results of the finished
			// import can be shown.
			DetailsDialog dialog = new DetailsDialog("Class", m_DotNetImporter);
			dialog.ShowDialog();
		}

		private void classesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any change in the class selection turns Next, captioned "Import" on this page, back
			// on.
			EnableNextButton(true);
		}

		private void listViewAssemblies_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing an assembly turns Next back on, after the forward entry had disabled it.
			EnableNextButton(true);
		}
		#endregion EventHandlers
	}
}
