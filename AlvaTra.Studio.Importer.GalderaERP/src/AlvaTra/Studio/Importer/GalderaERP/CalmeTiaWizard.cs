/*
 * Walks the user through importing tables or libraries from a remote server into the folder the
 * import was started on. The wizard lists bus components from a directory and enables login fields
 * when the chosen one needs them. On entering the second page it connects both importers and the
 * package and module managers. Later forward page entries fill the package, module and item lists.
 * Entering the import page runs the import synchronously and then jumps to the summary. The
 * importers call back into ItemReceived and UpdateProgress, which pump messages so the UI stays
 * live. The last choices are stored when the dialog closes and restored when it is next built.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Forms;
using OpenWorld.Adapter.Boi;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Importer;
using com.solralio.importer.baanerp.baanpackage;
using com.solralio.importer.baanerp.baanmodule;

namespace AlvaTra.Studio.Importer.GalderaERP
{
	/// <summary>
	/// Six-page wizard: bus component and sign-in, tables or libraries, package and module, the
	/// tables or libraries to import, import, summary. Tables become a .dcd and a Manager .qcd each,
	/// libraries a Manager .qcd each, written to the folder the import was started on.
	/// </summary>
	public class CalmeTiaWizard : WizardDialog
	{
		// package and module codes are compared as text; these bounds take in every code
		private static string s_lowestCode = "";
		private static string s_highestCode = "zzz";

		/// <summary>
		/// Maps each wizard page to its F1 help path; a page without an entry gets no F1
		/// registration.
		/// </summary>
		private Hashtable m_helpTopics = new Hashtable();
		/// <summary>
		/// The index of the last page entered; the page-enter handler compares the new index with
		/// it to tell forward moves from backward ones. It starts at 0, the first page.
		/// </summary>
		private int m_currentPageIndex;
		/// <summary>
		/// Set only by Connect when a login is used, and cleared by Disconnect.
		/// </summary>
		private UserSession m_userSession;
		private GalderaERPTableImporter m_tableImporter;
		private GalderaERPLibraryImporter m_libraryImporter;
		private GalderaPackageManager m_packageManager = new GalderaPackageManager();
		private ModulesManager m_modulesManager = new ModulesManager();
		private OpenWorld.Adapter.Boi.Directory m_directory;
		// the package and module chosen (last time, until listed), selected again when listed
		private string m_package;
		private string m_module;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxBusComponents;
		private System.Windows.Forms.GroupBox groupBoxAuthentication;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label labelDefaultUserName;
		private System.Windows.Forms.GroupBox groupBoxImportType;
		private System.Windows.Forms.RadioButton radioButtonTables;
		private System.Windows.Forms.RadioButton radioButtonLibraries;
		private System.Windows.Forms.CheckBox checkBoxImportReferences;
		private System.Windows.Forms.ComboBox comboBoxPackages;
		private System.Windows.Forms.ComboBox comboBoxModules;
		private System.Windows.Forms.ListView listViewItems;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.Label labelStatusText;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelSummaryText;
		private System.Windows.Forms.Button buttonDetails;
		private Crownwood.Magic.Controls.WizardPage wizardPageBusComponent;
		private Crownwood.Magic.Controls.WizardPage wizardPageImportType;
		private Crownwood.Magic.Controls.WizardPage wizardPagePackageModule;
		private Crownwood.Magic.Controls.WizardPage wizardPageSelect;
		private Crownwood.Magic.Controls.WizardPage wizardPageImport;
		private Crownwood.Magic.Controls.WizardPage wizardPageSummary;

		/// <summary>
		/// Constructor called by the plugin
		/// </summary>
		/// <param name="galderaImporter">the plugin, which raises FileCreated for every file written</param>
		/// <param name="folderPath">the folder the files are written to</param>
		public CalmeTiaWizard(CalmeTia galderaImporter, string folderPath)
		{
			WorkBench.GetInstance().Cursor = Cursors.WaitCursor;

			m_tableImporter = new GalderaERPTableImporter(galderaImporter);
			m_libraryImporter = new GalderaERPLibraryImporter(galderaImporter);
			m_directory = new OpenWorld.Adapter.Boi.Directory();

			InitializeComponent();

			// Both importers report to the same handlers; only the one matching the radio buttons
			// lists or imports at any time.
			m_tableImporter.ItemReceived += new ImportListHandler(ItemReceived);
			m_tableImporter.UpdateProgress += new UpdateProgressHandler(UpdateProgress);
			m_tableImporter.FolderPath = folderPath;
			m_libraryImporter.ItemReceived += new ImportListHandler(ItemReceived);
			m_libraryImporter.UpdateProgress += new UpdateProgressHandler(UpdateProgress);
			m_libraryImporter.FolderPath = folderPath;

			// fill the combobox with all available bus components
			try
			{
				// If this fails, the combo box stays empty, so no bus component can be chosen and
				// Next stays off.
				Array componentIds = m_directory.listAllBusComponentIds();
				foreach (string componentId in componentIds)
				{
					comboBoxBusComponents.Items.Add(componentId);
				}
			}
			catch (Exception ex)
			{
				string text = "Check if the Directory server is properly configured in the Dorveren Integration configuration";
				ErrorDialog.Show("Retrieve list of bus components failed", text, MessageBoxIcon.Error, ex);
			}
			// Next stays off until comboBoxBusComponents_SelectedIndexChanged finds a usable bus
			// component.
			EnableNextButton(false);

			// the help topics
			m_helpTopics.Add(wizardPageBusComponent, "htm\\BOIStudio\\GalderaERPImporter\\BusComponentPage.html");
			m_helpTopics.Add(wizardPageImportType, "htm\\BOIStudio\\GalderaERPImporter\\ImportTypePage.html");
			m_helpTopics.Add(wizardPagePackageModule, "htm\\BOIStudio\\GalderaERPImporter\\PackageModulePage.html");
			m_helpTopics.Add(wizardPageSelect, "htm\\BOIStudio\\GalderaERPImporter\\SelectPage.html");
			m_helpTopics.Add(wizardPageImport, "htm\\BOIStudio\\GalderaERPImporter\\ImportPage.html");
			m_helpTopics.Add(wizardPageSummary, "htm\\BOIStudio\\GalderaERPImporter\\SummaryPage.html");

			SetHelpTopic(wizardPageBusComponent);

			// fill in last user data; a value never stored leaves the designer defaults
			try
			{
				// Any failure while reading stored values is swallowed; settings applied before
				// the failure stay in place.
				DataPersister persister = new DataPersister("GalderaERPImporter");
				// Comparing from the literal side keeps a missing value (null) from throwing: it
				// counts as false, so Tables is chosen.
				radioButtonLibraries.Checked = "Libraries".Equals(persister.GetValue("ImportType"));
				radioButtonTables.Checked = !radioButtonLibraries.Checked;
				checkBoxImportReferences.Checked = "True".Equals(persister.GetValue("ImportReferences"));
				// Only the codes are kept; FillPackages and FillModules select matching entries
				// when they list them.
				m_package = (string)persister.GetValue("Package");
				m_module = (string)persister.GetValue("Module");
				// Setting SelectedItem raises SelectedIndexChanged, which looks up the bus
				// component and sets the login fields and Next. A stored id that is not in the
				// list leaves nothing selected.
				comboBoxBusComponents.SelectedItem = persister.GetValue("BusComponent");
			}
			catch (Exception)
			{
			}
			WorkBench.GetInstance().Cursor = Cursors.Default;
		}

		/// <summary>
		/// The importer of the kind chosen on the second page
		/// </summary>
		private CommonImporter SelectedImporter
		{
			get
			{
				// Cancel and Details both use this, so they follow the radio button as it is at
				// the moment of the call.
				if (radioButtonTables.Checked)
					return m_tableImporter;
				return m_libraryImporter;
			}
		}

		/// <summary>
		/// Connects the importers and the package and module managers to the bus component; a
		/// session is used only when the bus component asks for a login and a user name was typed.
		/// </summary>
		private void Connect()
		{
			// The group is enabled only for a bus component with an activation; with an empty user
			// name no session is created.
			if (groupBoxAuthentication.Enabled && textBoxUserName.Text != "")
			{
				m_userSession = new UserSession(textBoxUserName.Text, textBoxPassword.Text);
				m_tableImporter.AddToSession(m_userSession);
				m_libraryImporter.AddToSession(m_userSession);
				m_userSession.addManager(m_packageManager);
				m_userSession.addManager(m_modulesManager);
			}

			// the list managers first: a failure there is thrown, and the wizard goes back
			string busCompId = (string)comboBoxBusComponents.SelectedItem;
			// If this throws, the importers are not initialized, and the handler on the second
			// page sends the wizard back to page 0.
			m_packageManager.initialize(busCompId);
			m_modulesManager.initialize(busCompId);
			m_tableImporter.Initialize(busCompId);
			m_libraryImporter.Initialize(busCompId);
		}

		private void Disconnect()
		{
			// All four are closed and the session is dropped, so the next Connect builds a new
			// session from the text boxes as they are then.
			m_tableImporter.Close();
			m_libraryImporter.Close();
			m_packageManager.close();
			m_modulesManager.close();
			m_userSession = null;
		}

		/// <summary>
		/// Lists all packages; the one chosen last time is selected, which lists its modules.
		/// </summary>
		private void FillPackages()
		{
			Cursor.Current = Cursors.WaitCursor;
			comboBoxPackages.Items.Clear();
			// Modules are cleared as well because they belong to the previous package; reselecting
			// a package below refills them through comboBoxPackages_SelectedIndexChanged.
			comboBoxModules.Items.Clear();
			EnableNextButton(false);
			try
			{
				// Lists every package whose code falls between the two text bounds.
				GalderaPackageIterator packages = m_packageManager.list(s_lowestCode, s_highestCode);
				while (packages.hasMoreElements())
				{
					GalderaPackageItem item = new GalderaPackageItem(packages.nextElement());
					comboBoxPackages.Items.Add(item);
					// String == compares values. A null m_package matches nothing, so on a first
					// run no package is preselected.
					if (item.GetPackage().getPackageCode() == m_package)
					{
						comboBoxPackages.SelectedItem = item;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorDialog.Show("Retrieve list of packages failed", null, MessageBoxIcon.Error, ex);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Lists the modules of the selected package
		/// </summary>
		private void FillModules()
		{
			comboBoxModules.Items.Clear();
			EnableNextButton(false);
			GalderaPackageItem package = (GalderaPackageItem)comboBoxPackages.SelectedItem;
			// Nothing is listed without a package; the module list stays empty and Next stays off.
			if (package == null)
				return;

			try
			{
				string packageCode = package.GetPackage().getPackageCode();
				// Using the same code as both package bounds limits the list to that one package,
				// across every module code.
				ModulesIterator modules = m_modulesManager.list(packageCode, packageCode, s_lowestCode, s_highestCode);
				while (modules.hasMoreElements())
				{
					GalderaModuleItem item = new GalderaModuleItem(modules.nextElement());
					comboBoxModules.Items.Add(item);
					if (item.GetModule().getModule() == m_module)
					{
						// Selecting a module raises comboBoxModules_SelectedIndexChanged, which
						// records m_module and enables Next.
						comboBoxModules.SelectedItem = item;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorDialog.Show("Retrieve list of modules failed", null, MessageBoxIcon.Error, ex);
			}
		}

		/// <summary>
		/// Lists the tables or libraries of the selected package and module
		/// </summary>
		private void FillItemList()
		{
			Cursor.Current = Cursors.WaitCursor;
			listViewItems.Items.Clear();
			EnableNextButton(false);
			// Both combo boxes are expected to have a selection here, because Next on the previous
			// page is enabled only after a module is chosen.
			string package = ((GalderaPackageItem)comboBoxPackages.SelectedItem).GetPackage().getPackageCode();
			string module = ((GalderaModuleItem)comboBoxModules.SelectedItem).GetModule().getModule();
			if (radioButtonTables.Checked)
			{
				// GetList delivers each entry through the ItemReceived event, which adds it to
				// listViewItems; Next is enabled later by a selection.
				m_tableImporter.GetList(package, module);
			}
			else
			{
				m_libraryImporter.GetList(package, module);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Import the selected tables or libraries
		/// </summary>
		private void Import()
		{
			if (radioButtonTables.Checked)
			{
				// The importer's list is rebuilt from the current selection only.
				m_tableImporter.ResetList();
				foreach (ListViewItem item in listViewItems.SelectedItems)
				{
					// SubItems[0] is the Name column; libraries also pass the Description column.
					m_tableImporter.AddToList(item.SubItems[0].Text);
				}
				m_tableImporter.ImportTables(checkBoxImportReferences.Checked);
				// The summary text is built after the import has finished and is shown on the
				// summary page.
				labelSummaryText.Text = m_tableImporter.GetSummaryText("table", "tables");
			}
			else
			{
				m_libraryImporter.ResetList();
				foreach (ListViewItem item in listViewItems.SelectedItems)
				{
					m_libraryImporter.AddToList(item.SubItems[0].Text, item.SubItems[1].Text);
				}
				m_libraryImporter.ImportLibraries();
				labelSummaryText.Text = m_libraryImporter.GetSummaryText("library", "libraries");
			}
		}

		/// <summary>
		/// Register the F1 help topic defined for the given Wizard page
		/// </summary>
		/// <param name="page">Wizard Page</param>
		private void SetHelpTopic(WizardPage page)
		{
			string helpTopic = (string)m_helpTopics[page];
			if (helpTopic != null)
			{
				WorkBench.GetInstance().AddF1KeySupport(this, helpTopic);
			}
		}

		private void EnableNextButton(bool enabled)
		{
			wizardControl.EnableNextButton = (enabled) ? WizardControl.Status.Yes : WizardControl.Status.No;
		}

		private void EnableBackButton(bool enabled)
		{
			wizardControl.EnableBackButton = (enabled) ? WizardControl.Status.Yes : WizardControl.Status.No;
		}

		private void EnableCancelButton(bool enabled)
		{
			wizardControl.EnableCancelButton = (enabled) ? WizardControl.Status.Yes : WizardControl.Status.No;
		}

		private void EnableFinishButton(bool enabled)
		{
			wizardControl.EnableFinishButton = (enabled) ? WizardControl.Status.Yes : WizardControl.Status.No;
		}

		protected override void OnCancelClick(object sender, System.EventArgs e)
		{
			// Cancel on the import page stops the running import after the current item; the
			// import runs inside the page-enter handler and pumps messages through DoEvents.
			if (wizardControl.SelectedIndex == 4)
			{
				SelectedImporter.Cancel();
			}
			else
			{
				base.OnCancelClick(sender, e);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CalmeTiaWizard));
			this.wizardPageBusComponent = new Crownwood.Magic.Controls.WizardPage();
			this.groupBoxAuthentication = new System.Windows.Forms.GroupBox();
			this.labelDefaultUserName = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxBusComponents = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.wizardPageImportType = new Crownwood.Magic.Controls.WizardPage();
			this.groupBoxImportType = new System.Windows.Forms.GroupBox();
			this.radioButtonTables = new System.Windows.Forms.RadioButton();
			this.radioButtonLibraries = new System.Windows.Forms.RadioButton();
			this.checkBoxImportReferences = new System.Windows.Forms.CheckBox();
			this.wizardPagePackageModule = new Crownwood.Magic.Controls.WizardPage();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBoxPackages = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxModules = new System.Windows.Forms.ComboBox();
			this.wizardPageSelect = new Crownwood.Magic.Controls.WizardPage();
			this.listViewItems = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.wizardPageImport = new Crownwood.Magic.Controls.WizardPage();
			this.label4 = new System.Windows.Forms.Label();
			this.labelStatusText = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.wizardPageSummary = new Crownwood.Magic.Controls.WizardPage();
			this.buttonDetails = new System.Windows.Forms.Button();
			this.labelSummaryText = new System.Windows.Forms.Label();
			this.wizardPageBusComponent.SuspendLayout();
			this.groupBoxAuthentication.SuspendLayout();
			this.wizardPageImportType.SuspendLayout();
			this.groupBoxImportType.SuspendLayout();
			this.wizardPagePackageModule.SuspendLayout();
			this.wizardPageSelect.SuspendLayout();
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
			this.wizardControl.Title = "GalderaERP Importer Wizard";
			this.wizardControl.Visible = true;
			this.wizardControl.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
																								  this.wizardPageBusComponent,
																								  this.wizardPageImportType,
																								  this.wizardPagePackageModule,
																								  this.wizardPageSelect,
																								  this.wizardPageImport,
																								  this.wizardPageSummary});
			this.wizardControl.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
			this.wizardControl.WizardPageLeave += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageLeave);
			// 
			// wizardPageBusComponent
			// 
			this.wizardPageBusComponent.CaptionTitle = "Select BusComponent";
			this.wizardPageBusComponent.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.groupBoxAuthentication,
																								 this.comboBoxBusComponents,
																								 this.label1});
			this.wizardPageBusComponent.FullPage = false;
			this.wizardPageBusComponent.Name = "wizardPageBusComponent";
			this.wizardPageBusComponent.Size = new System.Drawing.Size(464, 252);
			this.wizardPageBusComponent.SubTitle = "Select the BusComponent referencing a GalderaERP server";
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
			// wizardPageImportType
			// 
			this.wizardPageImportType.CaptionTitle = "Select what to import";
			this.wizardPageImportType.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.groupBoxImportType});
			this.wizardPageImportType.FullPage = false;
			this.wizardPageImportType.Name = "wizardPageImportType";
			this.wizardPageImportType.Selected = false;
			this.wizardPageImportType.Size = new System.Drawing.Size(464, 252);
			this.wizardPageImportType.SubTitle = "Import tables or libraries (DLLs) of GalderaERP";
			this.wizardPageImportType.TabIndex = 1;
			// 
			// groupBoxImportType
			// 
			this.groupBoxImportType.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.checkBoxImportReferences,
																							 this.radioButtonLibraries,
																							 this.radioButtonTables});
			this.groupBoxImportType.Location = new System.Drawing.Point(16, 16);
			this.groupBoxImportType.Name = "groupBoxImportType";
			this.groupBoxImportType.Size = new System.Drawing.Size(392, 136);
			this.groupBoxImportType.TabIndex = 0;
			this.groupBoxImportType.TabStop = false;
			this.groupBoxImportType.Text = "Import";
			// 
			// radioButtonTables
			// 
			this.radioButtonTables.Checked = true;
			this.radioButtonTables.Location = new System.Drawing.Point(16, 24);
			this.radioButtonTables.Name = "radioButtonTables";
			this.radioButtonTables.Size = new System.Drawing.Size(360, 24);
			this.radioButtonTables.TabIndex = 0;
			this.radioButtonTables.TabStop = true;
			this.radioButtonTables.Text = "Tables (data and query definitions)";
			this.radioButtonTables.CheckedChanged += new System.EventHandler(this.radioButtonTables_CheckedChanged);
			// 
			// checkBoxImportReferences
			// 
			this.checkBoxImportReferences.Location = new System.Drawing.Point(40, 52);
			this.checkBoxImportReferences.Name = "checkBoxImportReferences";
			this.checkBoxImportReferences.Size = new System.Drawing.Size(336, 24);
			this.checkBoxImportReferences.TabIndex = 1;
			this.checkBoxImportReferences.Text = "Import referenced tables";
			// 
			// radioButtonLibraries
			// 
			this.radioButtonLibraries.Location = new System.Drawing.Point(16, 88);
			this.radioButtonLibraries.Name = "radioButtonLibraries";
			this.radioButtonLibraries.Size = new System.Drawing.Size(360, 24);
			this.radioButtonLibraries.TabIndex = 2;
			this.radioButtonLibraries.Text = "Libraries (DLL functions)";
			// 
			// wizardPagePackageModule
			// 
			this.wizardPagePackageModule.CaptionTitle = "Select package and module";
			this.wizardPagePackageModule.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.comboBoxModules,
																								  this.label6,
																								  this.comboBoxPackages,
																								  this.label5});
			this.wizardPagePackageModule.FullPage = false;
			this.wizardPagePackageModule.Name = "wizardPagePackageModule";
			this.wizardPagePackageModule.Selected = false;
			this.wizardPagePackageModule.Size = new System.Drawing.Size(464, 252);
			this.wizardPagePackageModule.SubTitle = "Select the package and the module holding the tables or libraries";
			this.wizardPagePackageModule.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(128, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Package:";
			// 
			// comboBoxPackages
			// 
			this.comboBoxPackages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPackages.Location = new System.Drawing.Point(152, 32);
			this.comboBoxPackages.Name = "comboBoxPackages";
			this.comboBoxPackages.Size = new System.Drawing.Size(256, 21);
			this.comboBoxPackages.TabIndex = 1;
			this.comboBoxPackages.SelectedIndexChanged += new System.EventHandler(this.comboBoxPackages_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(128, 16);
			this.label6.TabIndex = 2;
			this.label6.Text = "Module:";
			// 
			// comboBoxModules
			// 
			this.comboBoxModules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxModules.Location = new System.Drawing.Point(152, 72);
			this.comboBoxModules.Name = "comboBoxModules";
			this.comboBoxModules.Size = new System.Drawing.Size(256, 21);
			this.comboBoxModules.TabIndex = 3;
			this.comboBoxModules.SelectedIndexChanged += new System.EventHandler(this.comboBoxModules_SelectedIndexChanged);
			// 
			// wizardPageSelect
			// 
			this.wizardPageSelect.CaptionTitle = "Select tables or libraries to import";
			this.wizardPageSelect.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.listViewItems});
			this.wizardPageSelect.FullPage = false;
			this.wizardPageSelect.Name = "wizardPageSelect";
			this.wizardPageSelect.Selected = false;
			this.wizardPageSelect.Size = new System.Drawing.Size(464, 252);
			this.wizardPageSelect.SubTitle = "Select the tables or libraries you want to import";
			this.wizardPageSelect.TabIndex = 3;
			// 
			// listViewItems
			// 
			this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeaderName,
																							this.columnHeaderDescription});
			this.listViewItems.FullRowSelect = true;
			this.listViewItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewItems.HideSelection = false;
			this.listViewItems.Location = new System.Drawing.Point(8, 16);
			this.listViewItems.Name = "listViewItems";
			this.listViewItems.Size = new System.Drawing.Size(448, 224);
			this.listViewItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewItems.TabIndex = 0;
			this.listViewItems.View = System.Windows.Forms.View.Details;
			this.listViewItems.SelectedIndexChanged += new System.EventHandler(this.listViewItems_SelectedIndexChanged);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 160;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 284;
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
			// CalmeTiaWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 381);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.wizardControl});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalmeTiaWizard";
			this.Text = "GalderaERP Importer Wizard";
			this.TitleMode = Crownwood.Magic.Forms.WizardDialog.TitleModes.Steps;
			this.Closed += new System.EventHandler(this.CalmeTiaWizard_Closed);
			this.wizardPageBusComponent.ResumeLayout(false);
			this.groupBoxAuthentication.ResumeLayout(false);
			this.wizardPageImportType.ResumeLayout(false);
			this.groupBoxImportType.ResumeLayout(false);
			this.wizardPagePackageModule.ResumeLayout(false);
			this.wizardPageSelect.ResumeLayout(false);
			this.wizardPageImport.ResumeLayout(false);
			this.wizardPageSummary.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Receives the tables or libraries listed by the importer
		/// </summary>
		private void ItemReceived(string name, string description)
		{
			// DoEvents repaints the growing list and handles input while the importer goes on
			// listing.
			ListViewItem item = listViewItems.Items.Add(name);
			item.SubItems.Add(description);
			Application.DoEvents();
		}

		/// <summary>
		/// UI method for updating the progress bar and progress message
		/// </summary>
		/// <param name="percentage">value between 0 and 100</param>
		/// <param name="status">status text</param>
		private void UpdateProgress(int percentage, string status)
		{
			// ProgressBar keeps its default 0 to 100 range, so a value outside it throws
			// ArgumentOutOfRangeException.
			progressBar.Value = percentage;
			labelStatusText.Text = status;
			// DoEvents also lets a Cancel click reach OnCancelClick while the import runs.
			Application.DoEvents();
		}

		/// <summary>
		/// Closed fires however the dialog is closed, so the connection is always closed and the
		/// choices are always stored.
		/// </summary>
		private void CalmeTiaWizard_Closed(object sender, System.EventArgs e)
		{
			// release resources
			Disconnect();

			// store data for next time
			DataPersister persister = new DataPersister("GalderaERPImporter");
			// The text is stored, and the constructor matches it against the list items next time.
			persister.SetValue("BusComponent", comboBoxBusComponents.Text);
			persister.SetValue("ImportType", radioButtonTables.Checked ? "Tables" : "Libraries");
			persister.SetValue("ImportReferences", checkBoxImportReferences.Checked ? "True" : "False");
			// A null code means none was ever chosen or stored, so any stored value is left
			// untouched.
			if (m_package != null)
			{
				persister.SetValue("Package", m_package);
			}
			if (m_module != null)
			{
				persister.SetValue("Module", m_module);
			}
		}

		/// <summary>
		/// This method is called every time a new page is entered.
		/// </summary>
		/// <param name="wp">page entered</param>
		/// <param name="wc">WizardControl</param>
		private void wizardControl_WizardPageEnter(WizardPage wp, WizardControl wc)
		{
			SetHelpTopic(wp);

			if (wp == wizardPageSelect)
			{
				wizardControl.ButtonNextText = "Import";
			}

			bool next = (wc.SelectedIndex > m_currentPageIndex);
			bool previous = (wc.SelectedIndex < m_currentPageIndex);
			m_currentPageIndex = wc.SelectedIndex;

			if (previous)
			{
				// Going back to the bus component page closes the connection and drops the
				// session, so the next visit connects again with the current choices.
				if (wp == wizardPageBusComponent)
				{
					Disconnect();
				}
				// Going back enables Next because the choices made on the earlier page are still
				// in place.
				EnableNextButton(true);
			}
			else if (next)
			{
				if (wp == wizardPageImportType)
				{
					Cursor.Current = Cursors.WaitCursor;
					try
					{
						Connect();
					}
					catch (Exception ex)
					{
						ErrorDialog.Show("Could not connect to server: " + ex.Message, null, MessageBoxIcon.Error, ex);
						// Setting the index re-enters this handler for the first page as a
						// backward move.
						wc.SelectedIndex = 0;
					}
					Cursor.Current = Cursors.Default;
				}
				else if (wp == wizardPagePackageModule)
				{
					// Each forward entry refills the list, so a changed choice on an earlier page
					// is picked up.
					FillPackages();
				}
				else if (wp == wizardPageSelect)
				{
					FillItemList();
				}
				else if (wp == wizardPageImport)
				{
					// do the actual work, then move on to the summary page
					EnableNextButton(false);
					EnableBackButton(false);
					Import();
					// The import has finished by now; moving on re-enters this handler as a
					// forward move onto the summary page.
					wc.SelectedIndex += 1;
				}
				else if (wp == wizardPageSummary)
				{
					// On the summary page only Finish is left active.
					EnableCancelButton(false);
					EnableNextButton(false);
					EnableBackButton(false);
					EnableFinishButton(true);
				}
			}
		}

		/// <summary>
		/// Just used to restore the WizardPage button text
		/// </summary>
		private void wizardControl_WizardPageLeave(WizardPage wp, WizardControl wc)
		{
			if (wp == wizardPageSelect)
			{
				// The text is restored whichever way the page is left.
				wizardControl.ButtonNextText = "Next >";
			}
		}

		private void comboBoxBusComponents_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxBusComponents.SelectedItem != null)
			{
				string busCompId = (string)comboBoxBusComponents.SelectedItem;
				try
				{
					BusComponent busComponent = m_directory.getBusComponent(busCompId);
					Activation activation = busComponent.getActivation();
					// A non-null activation means the bus component asks for a login.
					groupBoxAuthentication.Enabled = (activation != null);
					bool hasDefaultUserName = busComponent.hasDefaultUserName();
					labelDefaultUserName.Visible = hasDefaultUserName;
					// Next is on when no login is needed, a default user exists, or a name has
					// been typed. For example, with an activation, no default user and an empty
					// name, Next stays off.
					EnableNextButton(activation == null || hasDefaultUserName || textBoxUserName.Text != "");
					return;
				}
				catch (Exception ex)
				{
					ErrorDialog.Show("Retrieve bus component " + busCompId + " failed", null, MessageBoxIcon.Error, ex);
				}
			}
			// Reached when nothing is selected or the lookup failed.
			groupBoxAuthentication.Enabled = false;
			labelDefaultUserName.Visible = false;
			EnableNextButton(false);
		}

		private void textBoxUserName_TextChanged(object sender, System.EventArgs e)
		{
			// Uses the same rule as the bus component handler without re-checking the activation,
			// since the box takes typing only while its group is enabled.
			EnableNextButton(comboBoxBusComponents.SelectedItem != null && (labelDefaultUserName.Visible || textBoxUserName.Text != ""));
		}

		private void radioButtonTables_CheckedChanged(object sender, System.EventArgs e)
		{
			// referenced tables only apply to a table import
			checkBoxImportReferences.Enabled = radioButtonTables.Checked;
		}

		private void comboBoxPackages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxPackages.SelectedItem != null)
			{
				// The code is remembered so the selection survives a refill and is stored on
				// close.
				m_package = ((GalderaPackageItem)comboBoxPackages.SelectedItem).GetPackage().getPackageCode();
			}
			// This runs even when nothing is selected; in that case FillModules empties the module
			// list.
			FillModules();
		}

		private void comboBoxModules_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxModules.SelectedItem != null)
			{
				m_module = ((GalderaModuleItem)comboBoxModules.SelectedItem).GetModule().getModule();
			}
			EnableNextButton(comboBoxModules.SelectedItem != null);
		}

		private void listViewItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// At least one row must be selected; the list view allows several rows to be selected
			// at once.
			EnableNextButton(listViewItems.SelectedItems.Count > 0);
		}

		private void buttonDetails_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the importer matching the current radio button, together with its
			// kind.
			DetailsDialog detailsDialog = new DetailsDialog(radioButtonTables.Checked ? "Table" : "Library", SelectedImporter);
			detailsDialog.ShowDialog();
		}
	}
}
