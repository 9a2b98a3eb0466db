/*
 * Runs a five-page wizard that imports COM interfaces into the folder passed in. The user picks a
 * bus component from a directory and may enter credentials, then picks a type library and then the
 * interfaces to import. The wrapped importer pushes list rows back through ItemReceived and
 * progress through UpdateProgress. wizardControl_WizardPageEnter does the work for each forward
 * move and uses m_currentPageIndex to tell forward from backward. The chosen bus component name is
 * saved when the dialog closes and restored in the constructor.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Crownwood.Magic.Forms;
using Crownwood.Magic.Controls;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;

using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.COM {

	/// <summary>
	/// Five-page wizard: bus component and sign-in, type library, interfaces, import, summary. Page
	/// indexes 0 to 4 are relied on by ItemReceived and the error handlers in
	/// wizardControl_WizardPageEnter.
	/// </summary>
	public class COMImporterWizard : WizardDialog {
		private Label label1;
		private Label label2;
		private Label label3;
		private ComboBox comboBoxBusComponents;
		private WizardPage wizardPageBusComponent;
		private WizardPage wizardPageImport;
		private WizardPage wizardPageSummary;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelStatusText;
		private Label labelSummaryText;
		private System.Windows.Forms.ProgressBar progressBar;
		private TextBox textBoxPassword;
		private TextBox textBoxUserName;
		/// <summary>
		/// Index of the last page entered, compared with the new index to tell forward from
		/// backward moves.
		/// </summary>
		private int m_currentPageIndex;
		/// <summary>
		/// Built from the typed credentials on entering the type library page, and cleared on
		/// returning to the first page or closing.
		/// </summary>
		private UserSession m_userSession;
		/// <summary>
		/// Wraps the importer passed to the constructor; its ItemReceived and UpdateProgress events
		/// feed this form's lists, progress bar and status label.
		/// </summary>
		private COMImporterImpl m_COMImporter;
		private GroupBox groupBoxAuthentication;
		private Button buttonDetails;
		/// <summary>
		/// Supplies the bus component ids for the combo box and the per-component details read when
		/// the selection changes.
		/// </summary>
		private Directory m_directory;
		/// <summary>
		/// Maps each WizardPage to its help file path; SetHelpTopic looks pages up here on every
		/// page enter.
		/// </summary>
		private Hashtable m_helpTopics = new Hashtable();
		private System.Windows.Forms.Label label4;
		private WizardPage wizardPageSelectTypeLibrary;
		private WizardPage wizardPageSelectInterfaces;
		private ListView listViewTypeLibs;
		private ColumnHeader TypeLibName;
		private ColumnHeader TypeLibFile;
		private ListView listViewInterfaces;
		private ColumnHeader InterfaceHeader;
		private ColumnHeader ImplHeader;
		private Label labelDefaultUserName;

		/// <summary>
		/// Handlers must be attached after InitializeComponent, because ItemReceived and
		/// UpdateProgress write into controls it creates.
		/// </summary>
		public COMImporterWizard(COMImporter COMImporter, string folderPath) {
			// The wait cursor is reset at the end even if a lookup fails, because both try blocks
			// below handle their own exceptions.
			WorkBench.GetInstance().Cursor = Cursors.WaitCursor;

			m_COMImporter = new COMImporterImpl(COMImporter);
			m_directory = new Directory();

			InitializeComponent();

			m_COMImporter.ItemReceived += new AlvaTra.Studio.Framework.Importer.ImportListHandler(ItemReceived);
			m_COMImporter.UpdateProgress += new AlvaTra.Studio.Framework.Importer.UpdateProgressHandler(UpdateProgress);

			m_COMImporter.FolderPath = folderPath;

			// populate list of business components
			try { 
				// If the directory call throws, the combo box stays empty, so Next can never be
				// enabled on the first page.
				Array ids = m_directory.listAllBusComponentIds();
				foreach(String id in ids) {
					comboBoxBusComponents.Items.Add(id);
				}
			} catch (Exception exception){
				string details = "Check if the Directory server is properly configured in the Dorveren Integration configuration";
				ErrorDialog.Show("Retrieve list of bus components failed", details, MessageBoxIcon.Error, exception);
			}
            
			// Next stays disabled until a bus component is picked, which happens below when the
			// saved choice is restored.
			EnableNextButton(false);

			// create list of help topics
			m_helpTopics.Add(wizardPageBusComponent, "htm\\BOIStudio\\COMImporter\\BusComponentPage.html");
			m_helpTopics.Add(wizardPageSelectTypeLibrary, "htm\\BOIStudio\\COMImporter\\SelectTypeLibraryPage.html");
			m_helpTopics.Add(wizardPageSelectInterfaces, "htm\\BOIStudio\\COMImporter\\SelectInterfacesPage.html");
			m_helpTopics.Add(wizardPageImport, "htm\\BOIStudio\\COMImporter\\ImportPage.html");
			m_helpTopics.Add(wizardPageSummary, "htm\\BOIStudio\\COMImporter\\SummaryPage.html");

			// Registers F1 help for the starting page; later pages get theirs in
			// wizardControl_WizardPageEnter.
			SetHelpTopic(wizardPageBusComponent);

			// fill in last user data
			try {
				DataPersister persister = new DataPersister("COMImporter");
				// Setting SelectedItem fires the selection handler, which re-evaluates
				// authentication and the Next button. A missing or unknown saved value leaves
				// nothing selected.
				comboBoxBusComponents.SelectedItem = persister.GetValue("BusComponent");
			} catch (Exception) {}

			WorkBench.GetInstance().Cursor = Cursors.Default;
		}

		/// <summary>
		/// Imports each selected interface in the order of the list's selected items, reporting
		/// progress before each, then shows the importer's summary text on the summary page.
		/// </summary>
		private void Import() {
			// work out how much to increment the process bar for each imported class
			IEnumerator ie = listViewInterfaces.SelectedItems.GetEnumerator();
			int items = listViewInterfaces.SelectedItems.Count;
			// The bar runs to 1000, so each interface adds 1000 / count. For example, 3 items give
			// 333, and the bar stops at 999. Zero items give an increment of 0.
			int progressIncrement = items > 0 ? 1000 / items : 0;
			int progress = 0;

			while(ie.MoveNext()) {
				ListViewItem item = (ListViewItem)ie.Current;
				// The first column holds the interface name that was added through ItemReceived.
				string interfacename = item.SubItems[0].Text;
				// Progress is reported before each import, so the last item shows the value
				// reached before it starts, never the full 1000.
				UpdateProgress(progress, "importing Interface '" + interfacename + "'");
				m_COMImporter.ImportInterface(interfacename);
				progress += progressIncrement;
			}

			labelSummaryText.Text = m_COMImporter.GetSummaryText("class", "Interfaces");
		}

		/// <summary>
		/// Sets the help topic associated with the page
		/// </summary>
		/// <param name="page"></param>
		private void SetHelpTopic(WizardPage page) {
			// A page with no entry gives null, and then the current F1 binding is left as it is.
			string helptopic = (string)m_helpTopics[page];
			if (helptopic != null) {
				WorkBench.GetInstance().AddF1KeySupport(this, helptopic);
			}
		}

		private void EnableNextButton(bool enabled) {
			// Turns the flag into the wizard control's Yes or No status for the Next button.
			wizardControl.EnableNextButton = enabled ? WizardControl.Status.Yes : WizardControl.Status.No;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(COMImporterWizard));
            this.wizardPageBusComponent = new Crownwood.Magic.Controls.WizardPage();
            this.groupBoxAuthentication = new System.Windows.Forms.GroupBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxBusComponents = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.wizardPageSelectTypeLibrary = new Crownwood.Magic.Controls.WizardPage();
            this.listViewTypeLibs = new System.Windows.Forms.ListView();
            this.TypeLibName = new System.Windows.Forms.ColumnHeader();
            this.TypeLibFile = new System.Windows.Forms.ColumnHeader();
            this.wizardPageSelectInterfaces = new Crownwood.Magic.Controls.WizardPage();
            this.listViewInterfaces = new System.Windows.Forms.ListView();
            this.InterfaceHeader = new System.Windows.Forms.ColumnHeader();
            this.ImplHeader = new System.Windows.Forms.ColumnHeader();
            this.wizardPageImport = new Crownwood.Magic.Controls.WizardPage();
            this.label4 = new System.Windows.Forms.Label();
            this.labelStatusText = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.wizardPageSummary = new Crownwood.Magic.Controls.WizardPage();
            this.buttonDetails = new System.Windows.Forms.Button();
            this.labelSummaryText = new System.Windows.Forms.Label();
            this.labelDefaultUserName = new System.Windows.Forms.Label();
            this.wizardPageBusComponent.SuspendLayout();
            this.groupBoxAuthentication.SuspendLayout();
            this.wizardPageSelectTypeLibrary.SuspendLayout();
            this.wizardPageSelectInterfaces.SuspendLayout();
            this.wizardPageImport.SuspendLayout();
            this.wizardPageSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
            this.wizardControl.Profile = Crownwood.Magic.Controls.WizardControl.Profiles.Install;
            this.wizardControl.SelectedIndex = 0;
            this.wizardControl.Size = new System.Drawing.Size(464, 381);
            this.wizardControl.Title = "COM Importer Wizard";
            this.wizardControl.Visible = true;
            this.wizardControl.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                                                                                  this.wizardPageBusComponent,
                                                                                                  this.wizardPageSelectTypeLibrary,
                                                                                                  this.wizardPageSelectInterfaces,
                                                                                                  this.wizardPageImport,
                                                                                                  this.wizardPageSummary});
            this.wizardControl.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
            this.wizardControl.WizardPageLeave += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageLeave);
            // 
            // wizardPageBusComponent
            // 
            this.wizardPageBusComponent.CaptionTitle = "";
            this.wizardPageBusComponent.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                 this.groupBoxAuthentication,
                                                                                                 this.comboBoxBusComponents,
                                                                                                 this.label1});
            this.wizardPageBusComponent.FullPage = false;
            this.wizardPageBusComponent.Name = "wizardPageBusComponent";
            this.wizardPageBusComponent.Size = new System.Drawing.Size(464, 252);
            this.wizardPageBusComponent.SubTitle = "Select the BusComponent referencing a COM Server Connector";
            this.wizardPageBusComponent.TabIndex = 0;
            // 
            // groupBoxAuthentication
            // 
            this.groupBoxAuthentication.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                  this.labelDefaultUserName,
                                                                                                  this.textBoxPassword,
                                                                                                  this.textBoxUserName,
                                                                                                  this.label3,
                                                                                                  this.label2});
            this.groupBoxAuthentication.Enabled = false;
            this.groupBoxAuthentication.Location = new System.Drawing.Point(16, 96);
            this.groupBoxAuthentication.Name = "groupBoxAuthentication";
            this.groupBoxAuthentication.Size = new System.Drawing.Size(392, 136);
            this.groupBoxAuthentication.TabIndex = 2;
            this.groupBoxAuthentication.TabStop = false;
            this.groupBoxAuthentication.Text = "This BusComponent requires Authentication";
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
            // wizardPageSelectTypeLibrary
            // 
            this.wizardPageSelectTypeLibrary.CaptionTitle = "Select the TypeLibrary";
            this.wizardPageSelectTypeLibrary.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                       this.listViewTypeLibs});
            this.wizardPageSelectTypeLibrary.FullPage = false;
            this.wizardPageSelectTypeLibrary.Name = "wizardPageSelectTypeLibrary";
            this.wizardPageSelectTypeLibrary.Selected = false;
            this.wizardPageSelectTypeLibrary.Size = new System.Drawing.Size(464, 252);
            this.wizardPageSelectTypeLibrary.SubTitle = "Select the COM TypeLibrary to import from";
            this.wizardPageSelectTypeLibrary.TabIndex = 2;
            // 
            // listViewTypeLibs
            // 
            this.listViewTypeLibs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                this.TypeLibName,
                                                                                                this.TypeLibFile});
            this.listViewTypeLibs.FullRowSelect = true;
            this.listViewTypeLibs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTypeLibs.Location = new System.Drawing.Point(8, 16);
            this.listViewTypeLibs.MultiSelect = false;
            this.listViewTypeLibs.Name = "listViewTypeLibs";
            this.listViewTypeLibs.Size = new System.Drawing.Size(448, 224);
            this.listViewTypeLibs.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewTypeLibs.TabIndex = 0;
            this.listViewTypeLibs.View = System.Windows.Forms.View.Details;
            this.listViewTypeLibs.SelectedIndexChanged += new System.EventHandler(this.listViewTypeLibs_SelectedIndexChanged);
            // 
            // TypeLibName
            // 
            this.TypeLibName.Text = "TypeLibrary";
            this.TypeLibName.Width = 220;
            // 
            // TypeLibFile
            // 
            this.TypeLibFile.Text = "Implementation File";
            this.TypeLibFile.Width = 224;
            // 
            // wizardPageSelectInterfaces
            // 
            this.wizardPageSelectInterfaces.CaptionTitle = "Select Interfaces to import";
            this.wizardPageSelectInterfaces.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                      this.listViewInterfaces});
            this.wizardPageSelectInterfaces.FullPage = false;
            this.wizardPageSelectInterfaces.Name = "wizardPageSelectInterfaces";
            this.wizardPageSelectInterfaces.Selected = false;
            this.wizardPageSelectInterfaces.Size = new System.Drawing.Size(464, 252);
            this.wizardPageSelectInterfaces.SubTitle = "Select the COM Interface or Interfaces you want to import";
            this.wizardPageSelectInterfaces.TabIndex = 3;
            // 
            // listViewInterfaces
            // 
            this.listViewInterfaces.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                 this.InterfaceHeader,
                                                                                                 this.ImplHeader});
            this.listViewInterfaces.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewInterfaces.Location = new System.Drawing.Point(8, 16);
            this.listViewInterfaces.Name = "listViewInterfaces";
            this.listViewInterfaces.Size = new System.Drawing.Size(448, 224);
            this.listViewInterfaces.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewInterfaces.TabIndex = 0;
            this.listViewInterfaces.View = System.Windows.Forms.View.Details;
            this.listViewInterfaces.SelectedIndexChanged += new System.EventHandler(this.listViewInterfaces_SelectedIndexChanged);
            // 
            // InterfaceHeader
            // 
            this.InterfaceHeader.Text = "Interface";
            this.InterfaceHeader.Width = 220;
            // 
            // ImplHeader
            // 
            this.ImplHeader.Text = "Object Implementation";
            this.ImplHeader.Width = 224;
            // 
            // wizardPageImport
            // 
            this.wizardPageImport.CaptionTitle = "Import in progress";
            this.wizardPageImport.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.label4,
                                                                                            this.labelStatusText,
                                                                                            this.progressBar});
            this.wizardPageImport.FullPage = false;
            this.wizardPageImport.Name = "wizardPageImport";
            this.wizardPageImport.Selected = false;
            this.wizardPageImport.Size = new System.Drawing.Size(464, 252);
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
            this.wizardPageSummary.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.buttonDetails,
                                                                                             this.labelSummaryText});
            this.wizardPageSummary.FullPage = false;
            this.wizardPageSummary.Name = "wizardPageSummary";
            this.wizardPageSummary.Selected = false;
            this.wizardPageSummary.Size = new System.Drawing.Size(464, 252);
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
            // labelDefaultUserName
            // 
            this.labelDefaultUserName.Location = new System.Drawing.Point(24, 96);
            this.labelDefaultUserName.Name = "labelDefaultUserName";
            this.labelDefaultUserName.Size = new System.Drawing.Size(352, 32);
            this.labelDefaultUserName.TabIndex = 5;
            this.labelDefaultUserName.Text = "Leave these fields empty to use the configured default user name and password for" +
                " this BusComponent.";
            this.labelDefaultUserName.Visible = false;
            // 
            // COMImporterWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(464, 381);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.wizardControl});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COMImporterWizard";
            this.Text = "COM Importer Wizard";
            this.TitleMode = Crownwood.Magic.Forms.WizardDialog.TitleModes.Steps;
            this.Closed += new System.EventHandler(this.COMImporterWizard_Closed);
            this.wizardPageBusComponent.ResumeLayout(false);
            this.groupBoxAuthentication.ResumeLayout(false);
            this.wizardPageSelectTypeLibrary.ResumeLayout(false);
            this.wizardPageSelectInterfaces.ResumeLayout(false);
            this.wizardPageImport.ResumeLayout(false);
            this.wizardPageSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		/// <summary>
		/// Rows arrive through the importer's event while a page loads. The current page decides
		/// the target list: index 1 gets type libraries and index 2 gets interfaces. Items on other
		/// pages are dropped.
		/// </summary>
		private void ItemReceived( string name, string description) {
			int selectedpage = wizardControl.SelectedIndex;
			if (selectedpage == 1)
			{
				ListViewItem item = listViewTypeLibs.Items.Add(name);
				// The description becomes the second column; for type libraries this column is
				// read back as the implementation file when the interfaces page is entered.
				item.SubItems.Add(description);
			}
			if (selectedpage == 2)
			{
				ListViewItem item = listViewInterfaces.Items.Add(name);
				item.SubItems.Add(description);
			}
		}

		private void UpdateProgress(int percentage, string status) {
			// The bar's Maximum is 1000, so callers pass values on that scale and not percentages.
			progressBar.Value = percentage;
			labelStatusText.Text = status;
			// Pumps messages so the label and bar repaint during the synchronous import loop.
			Application.DoEvents();
		}

		private void COMImporterWizard_Closed(object sender, System.EventArgs e) {
			// Releases the importer and drops the session, in the same way as a backward move to
			// the first page.
			m_COMImporter.Close();
			m_userSession = null;

			// With a DropDownList combo box and nothing selected, Text is empty, so an empty name
			// is saved and nothing is preselected next time.
			DataPersister persister = new DataPersister("COMImporter");
			// The persisted name is read back in the constructor to preselect the combo box next
			// time.
			persister.SetValue("BusComponent", comboBoxBusComponents.Text);
		}

		private void wizardControl_WizardPageEnter(WizardPage wp, WizardControl wc) {
			SetHelpTopic(wp);
			// The Import caption lasts only while this page is shown;
			// wizardControl_WizardPageLeave puts back "Next >".
			if (wp == wizardPageSelectInterfaces) {
				// change the wording of the next button
				wizardControl.ButtonNextText="Import";
			}

			// Page-enter fires for programmatic index changes too, including the error-path resets
			// and the jump past the import page. Those moves are classified the same way.
			bool directionForward = (wc.SelectedIndex > m_currentPageIndex);
			bool directionBackward = (wc.SelectedIndex < m_currentPageIndex);
			// The index is stored before any branch resets wc.SelectedIndex. For example, a
			// failure on page 1 sets the index to 0, and 0 < 1 is then treated as a backward move,
			// so the importer is closed and the session dropped.
			m_currentPageIndex = wc.SelectedIndex;

			if (directionBackward) {
				// Returning to the first page drops the connection and session, so going forward
				// again reconnects with the current credentials.
				if (wp == wizardPageBusComponent) {
					m_COMImporter.Close();
					m_userSession = null;
				}

				// Lists keep their earlier selection when returning, so Next is re-enabled without
				// a new selection event.
				EnableNextButton(true);
			} else if (directionForward) {
				if (wp == wizardPageSelectTypeLibrary) {
					Cursor.Current = Cursors.WaitCursor;
					try {
						// With authentication enabled but a blank user name, no session is added.
						// The text beside the fields says the configured default user applies.
						if (groupBoxAuthentication.Enabled && (textBoxUserName.Text != "")) {
							// The password is used as typed, and an empty password is passed on as
							// it is.
							m_userSession = new OpenWorld.Adapter.Boi.UserSession(textBoxUserName.Text, textBoxPassword.Text);
							m_COMImporter.AddToSession(m_userSession);
						}

						string busComp = (string)comboBoxBusComponents.SelectedItem;
						m_COMImporter.Initialize(busComp);
						// Next stays off until a type library row is selected.
						EnableNextButton(false);

						Cursor.Current = Cursors.WaitCursor;
						listViewTypeLibs.Items.Clear();
						// Rows come back through ItemReceived, and they land in listViewTypeLibs
						// because the selected index is 1 at this point.
						m_COMImporter.getTypeLibraries();
						// Lets the filled list repaint before the cursor is restored.
						Application.DoEvents();
						Cursor.Current = Cursors.Default;						
					} catch (Exception exception) {
						ErrorDialog.Show("Could not connect to server: " + exception.Message, null, MessageBoxIcon.Error, exception);
						// On failure the wizard is sent back to the bus component page.
						wc.SelectedIndex = 0;
					}
					Cursor.Current = Cursors.Default;
				} else if (wp == wizardPageSelectInterfaces)
				{
					Cursor.Current = Cursors.WaitCursor;
					try {
						//Get Selected item that was picked 
						IEnumerator ie = listViewTypeLibs.SelectedItems.GetEnumerator();
						ie.MoveNext();
						ListViewItem item = (ListViewItem)ie.Current;
						// The second column, the implementation file, is passed on, not the
						// displayed library name. MultiSelect is off, so only the first selected
						// item counts.
						string typeLib = item.SubItems[1].Text;

						// Clearing first stops rows from an earlier type library from mixing with
						// the new ones when this page is entered again.
						listViewInterfaces.Items.Clear();
						EnableNextButton(false);

						Cursor.Current = Cursors.WaitCursor;
						// Rows arrive through ItemReceived into listViewInterfaces, because the
						// selected index is now 2.
						m_COMImporter.getInterfaces(typeLib);
						Application.DoEvents();
						Cursor.Current = Cursors.Default;						
					} catch (Exception exception) {
						ErrorDialog.Show("Could not connect to server: " + exception.Message, null, MessageBoxIcon.Error, exception);
						// On failure the wizard goes back to the type library page, where the
						// earlier list and selection are still in place.
						wc.SelectedIndex = 1;
					}
					Cursor.Current = Cursors.Default;
				} else if (wp == wizardPageImport) {
					// Do the import, then move on to the summary page
					Import();
					// Import runs inside page-enter and then advances straight to the summary, so
					// the import page is only seen while work is in progress.
					wc.SelectedIndex += 1;
				}
			}
		}

		private void wizardControl_WizardPageLeave(WizardPage wp, WizardControl wc) {
			// Runs on leaving in either direction, so going back from the interfaces page also
			// restores the caption.
			if (wp == wizardPageSelectInterfaces) {
				wizardControl.ButtonNextText="Next >";
			}
		}

		private void comboBoxBusComponents_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (comboBoxBusComponents.SelectedItem != null) {
				string busCompName = (string)comboBoxBusComponents.SelectedItem;
				try { 
					// Looks up the component again on each selection change, so the authentication
					// state always matches the current choice.
					BusComponent busComp = m_directory.getBusComponent(busCompName);
					Activation activation = busComp.getActivation();
					// A null activation means the component needs no sign-in, and the credential
					// fields stay disabled.
					groupBoxAuthentication.Enabled = (activation != null);
					bool hasDefaultUserName = busComp.hasDefaultUserName();
					labelDefaultUserName.Visible = hasDefaultUserName;
					// Next needs a selection, plus either no activation, a configured default
					// user, or a typed user name.
					EnableNextButton((comboBoxBusComponents.SelectedItem != null) && ((activation == null) || (hasDefaultUserName || textBoxUserName.Text != "")));
				} catch (Exception exception) {
					ErrorDialog.Show("Retrieve bus component " + busCompName + " failed", null, MessageBoxIcon.Error, exception);
					// After a failed lookup the page goes back to the state it has with nothing
					// selected.
					groupBoxAuthentication.Enabled = false;
					labelDefaultUserName.Visible = false;
					EnableNextButton(false);
				}
			} else {
                groupBoxAuthentication.Enabled = false;
				labelDefaultUserName.Visible = false;
				EnableNextButton(false);
			}
		}

		private void textBoxUserName_TextChanged(object sender, System.EventArgs e) {
			// Unlike the selection handler, this does not check activation. Typing while the group
			// is disabled cannot happen, because the text box sits inside it.
			EnableNextButton((comboBoxBusComponents.SelectedItem != null) && (labelDefaultUserName.Visible || (textBoxUserName.Text != "")));
		}

		private void buttonDetails_Click(object sender, System.EventArgs e) {
			// The dialog gets the importer itself, so it can show the details of the import that
			// just ran.
			AlvaTra.Studio.Framework.Importer.DetailsDialog	access = new AlvaTra.Studio.Framework.Importer.DetailsDialog("Class", m_COMImporter);
			access.ShowDialog();
		}

		private void listViewTypeLibs_SelectedIndexChanged(object sender, System.EventArgs e) {
			{EnableNextButton(true);}
		}

		private void listViewInterfaces_SelectedIndexChanged(object sender, System.EventArgs e) {
			// As with the type library list, Next is turned off when this list is refilled and
			// turned back on by any selection change.
			EnableNextButton(true);
		}
	}
}
