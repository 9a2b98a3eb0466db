/*
 * Runs a five-page wizard that imports business-object metadata into the workbench, either from a
 * repository reached through a chosen bus component or from WSDL files picked on disk. The
 * constructor fills the bus-component list from the directory, restores the last saved choices and
 * subscribes to the importer's events, so objects it reports fill the list view and its progress
 * drives the bar. The work happens on page entry in wizardControl_WizardPageEnter: entering the
 * selection page connects and lists objects, and entering the import page imports them and moves
 * on to the summary. File mode jumps past the connection and selection pages. On close, the
 * connection is released and the choices are saved.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Forms;
using OpenWorld.Adapter.Boi;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Importer;

namespace AlvaTra.Studio.Importer.Bor
{
  /// <summary>
  /// This wizard import BOR Metadata to Enabler Studio.
  /// </summary>
  public class BorImporterWizard : WizardDialog
	{
    /// <summary>
    /// Maps each wizard page to its help file path; SetHelpTopic looks the entered page up here.
    /// </summary>
    private Hashtable m_helpTopics = new Hashtable();
    /// <summary>
    /// Maps a business object's short name (text after the last '/') to its full namespace;
    /// ItemReceived fills it and ImportFromBor reads it back.
    /// </summary>
    private Hashtable m_boNameSpaces = new Hashtable();
    /// <summary>
    /// Index of the page shown before the latest page change, compared with the new index to tell
    /// forward moves from backward ones.
    /// </summary>
    private int m_currentPageIndex;
    /// <summary>
    /// Holds credentials only when a user name was typed for a component with an activation;
    /// dropped on going back to the component page and on close.
    /// </summary>
    UserSession m_userSession;
    BorImporterImpl m_BorImporter;
    OpenWorld.Adapter.Boi.Directory m_directory;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox comboBoxBusComponents;
    private Crownwood.Magic.Controls.WizardPage wizardPageFileOrBor;
    private Crownwood.Magic.Controls.WizardPage wizardPageBusComponent;
    private Crownwood.Magic.Controls.WizardPage wizardPageSelectBusinessObject;
    private Crownwood.Magic.Controls.WizardPage wizardPageImport;
    private Crownwood.Magic.Controls.WizardPage wizardPageSummary;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label labelStatusText;
    private System.Windows.Forms.Label labelSummaryText;
    private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.GroupBox groupBoxFileOrBor;
		private System.Windows.Forms.RadioButton radioButtonFile;
		private System.Windows.Forms.RadioButton radioButtonBor;
		private System.Windows.Forms.GroupBox groupBoxAuthentication;
		private System.Windows.Forms.Button buttonDetails;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListView listViewBusinessObjects;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.Label labelDefaultUserName;
		private System.Windows.Forms.TextBox textBoxFiles;
		private System.Windows.Forms.Button buttonBrowse;
    private System.Windows.Forms.OpenFileDialog selectFilesDialogBrowse;
    private System.Windows.Forms.CheckBox checkBoxGenerateNamespace;
    private System.Windows.Forms.CheckBox checkBoxStoreMetadataLocally;

    /// <summary>
    /// Constructor called from the WorkBench
    /// </summary>
    /// <param name="BorImporter">instance of the importer</param>
    /// <param name="folderPath">the folder path</param>
    public BorImporterWizard(BorImporter BorImporter, string folderPath)
    {
      // The wait cursor stays up for the whole constructor, covering the directory lookup and the
      // restore of saved settings.
      Form workBench = WorkBench.GetInstance();
      workBench.Cursor = Cursors.WaitCursor;

      m_BorImporter = new BorImporterImpl(BorImporter);
      m_directory = new OpenWorld.Adapter.Boi.Directory();

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Subscribed before any listing or import, so objects reported by getBusinessObjects land in
      // the list view and progress reports reach the bar.
      m_BorImporter.ItemReceived += new ImportListHandler(ItemReceived);
      m_BorImporter.UpdateProgress += new UpdateProgressHandler(UpdateProgress);
      m_BorImporter.FolderPath = folderPath;

      // fill the combobox with all available bus components
      try
      {
        // If the directory call throws, the error is shown and the combo box stays empty, so the
        // component page cannot enable Next.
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
      EnableNextButton(false);

      // the help topics
      m_helpTopics.Add(wizardPageFileOrBor, "htm\\BOIStudio\\BorImporter\\ImportMethod.html");
      m_helpTopics.Add(wizardPageBusComponent, "htm\\BOIStudio\\BorImporter\\BusComponentPage.html");
      m_helpTopics.Add(wizardPageSelectBusinessObject, "htm\\BOIStudio\\BorImporter\\SelectBusinessObjectPage.html");
      m_helpTopics.Add(wizardPageImport, "htm\\BOIStudio\\BorImporter\\ImportPage.html");
      m_helpTopics.Add(wizardPageSummary, "htm\\BOIStudio\\BorImporter\\SummaryPage.html");

      // Only the first page's help topic is set here; the other pages register theirs as they are
      // entered.
      SetHelpTopic(wizardPageFileOrBor);

      // Restores the choices saved in BorImporterWizard_Closed. Any exception while reading is
      // swallowed, and whatever was not yet assigned keeps the designer defaults (repository mode,
      // no component).
      try
      {
        DataPersister persister = new DataPersister("BorImporter");
        string fromBor = (string)persister.GetValue("ImportFromBor");

        if (fromBor.Equals("True"))
        {
          radioButtonBor.Checked = true;
        }
        else
        {
          radioButtonBor.Checked = false;
        }

        // The file option is kept as the exact inverse of the repository option.
        radioButtonFile.Checked = !radioButtonBor.Checked;

        // When the saved id is in the list, selecting it raises
        // comboBoxBusComponents_SelectedIndexChanged, which sets up authentication for that
        // component.
        comboBoxBusComponents.SelectedItem = persister.GetValue("BusComponent");
      }
      catch(Exception)
      {
      }
      // Decides the final state of Next on page 1, overriding the earlier disable.
      ToggleNextButtonForImportSelectionPage();
      workBench.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Import the business objects
    /// </summary>
    private void Import()
    {
      if (radioButtonBor.Checked)
      {
        ImportFromBor();
      }
      else
      {
        ImportFromFiles();        
      }
      // Both import paths record into m_BorImporter, so the summary is read from it after either
      // one.
      labelSummaryText.Text = m_BorImporter.GetSummaryText("BOL", "BOLs");
    }
    
    /// <summary>
    /// Import the selected BOs
    /// </summary>
    private void ImportFromBor()
    {
      // Progress uses a 0..1000 scale matching progressBar.Maximum, stepping by 1000 / count in
      // integer division: 3 objects give a step of 333, so the bar shows 0, 333 and 666 before
      // each import.
      int itemCount = listViewBusinessObjects.SelectedItems.Count;
      int progressStep = 1000 / itemCount;
      int progressBarValue = 0;

      foreach (ListViewItem item in listViewBusinessObjects.SelectedItems)
      {
        string businessObject = item.SubItems[0].Text;
        string businessObjectDescription = item.SubItems[1].Text;
        // The namespace comes from the short-name map built by ItemReceived while listing.
        string nameSpace = (string)m_boNameSpaces[businessObject];
        // Reported before each import, so the label names the object currently being worked on.
        UpdateProgress(progressBarValue, "importing BOL '" + businessObject + "'");
        m_BorImporter.ImportBol(businessObject, nameSpace, checkBoxGenerateNamespace.Checked, checkBoxStoreMetadataLocally.Checked);        
        progressBarValue += progressStep;
      }
    }

    private void ImportFromFiles()
    {
      // Uses the dialog's confirmed FileNames, not the text box, so typing into textBoxFiles does
      // not change what is imported.
      int itemCount = selectFilesDialogBrowse.FileNames.Length;
      // Returning here keeps the step calculation below from dividing by zero.
      if (itemCount == 0)
        return;

      int progressStep = 1000 / itemCount;
      int progressBarValue = 0;

      foreach (string filePath in selectFilesDialogBrowse.FileNames)
      {
        UpdateProgress(progressBarValue, "importing WSDL file '" + Path.GetFileNameWithoutExtension(filePath) + "'");
        m_BorImporter.ImportWSDLFile(filePath, checkBoxGenerateNamespace.Checked);
        progressBarValue += progressStep;
      }
    }

    /// <summary>
    /// Register the F1 help topic defined for the given Wizard page
    /// </summary>
    /// <param name="page">Wizard Page</param>
    private void SetHelpTopic(WizardPage page)
    {
      // An unregistered page yields null and gets no F1 topic.
      string helpTopic = (string)m_helpTopics[page];
      if (helpTopic != null)
      {
        WorkBench.GetInstance().AddF1KeySupport(this, helpTopic);
      }      
    }

    #region Event handlers
    /// <summary>
    /// Event handler for the radiobuttons file or bor
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void radioButtonFileOrBor_CheckedChanged(object sender, System.EventArgs e)
    {
      // File controls work only in file mode; local storage applies only in repository mode,
      // because ImportFromFiles passes no such option.
      buttonBrowse.Enabled = !radioButtonBor.Checked;
      textBoxFiles.Enabled = !radioButtonBor.Checked;
      checkBoxStoreMetadataLocally.Enabled = radioButtonBor.Checked;

      ToggleNextButtonForImportSelectionPage();
    }

    /// <summary>
    /// Event handler for the browse button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonBrowse_Click(object sender, EventArgs e)
    {
      // The result is ignored; the selection is taken in selectFilesDialogBrowse_FileOk, which
      // runs only when the user confirms.
      selectFilesDialogBrowse.ShowDialog();
    }

    /// <summary>
    /// Event handler for the file dialog
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void selectFilesDialogBrowse_FileOk(object sender, CancelEventArgs e)
    {
      // Rebuilds the text from scratch as quoted file names without folders, separated by one
      // space, e.g. "a.wsdl" "b.wsdl".
      textBoxFiles.Text = "";
      if (selectFilesDialogBrowse.FileNames.Length > 0)
      {
        foreach (string filePath in selectFilesDialogBrowse.FileNames)
        {
          if (!textBoxFiles.Text.Equals(""))
          {
            textBoxFiles.Text += " ";
          }
          textBoxFiles.Text += "\"" + Path.GetFileName(filePath) + "\"";
        }
      }
      ToggleNextButtonForImportSelectionPage();
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here; the importer is closed in
        // BorImporterWizard_Closed.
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BorImporterWizard));
      this.wizardPageFileOrBor = new Crownwood.Magic.Controls.WizardPage();
      this.checkBoxStoreMetadataLocally = new System.Windows.Forms.CheckBox();
      this.checkBoxGenerateNamespace = new System.Windows.Forms.CheckBox();
      this.groupBoxFileOrBor = new System.Windows.Forms.GroupBox();
      this.buttonBrowse = new System.Windows.Forms.Button();
      this.textBoxFiles = new System.Windows.Forms.TextBox();
      this.radioButtonFile = new System.Windows.Forms.RadioButton();
      this.radioButtonBor = new System.Windows.Forms.RadioButton();
      this.wizardPageBusComponent = new Crownwood.Magic.Controls.WizardPage();
      this.groupBoxAuthentication = new System.Windows.Forms.GroupBox();
      this.labelDefaultUserName = new System.Windows.Forms.Label();
      this.textBoxPassword = new System.Windows.Forms.TextBox();
      this.textBoxUserName = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.comboBoxBusComponents = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.wizardPageSelectBusinessObject = new Crownwood.Magic.Controls.WizardPage();
      this.listViewBusinessObjects = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.wizardPageImport = new Crownwood.Magic.Controls.WizardPage();
      this.label4 = new System.Windows.Forms.Label();
      this.labelStatusText = new System.Windows.Forms.Label();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.wizardPageSummary = new Crownwood.Magic.Controls.WizardPage();
      this.buttonDetails = new System.Windows.Forms.Button();
      this.labelSummaryText = new System.Windows.Forms.Label();
      this.selectFilesDialogBrowse = new System.Windows.Forms.OpenFileDialog();
      this.wizardPageFileOrBor.SuspendLayout();
      this.groupBoxFileOrBor.SuspendLayout();
      this.wizardPageBusComponent.SuspendLayout();
      this.groupBoxAuthentication.SuspendLayout();
      this.wizardPageSelectBusinessObject.SuspendLayout();
      this.wizardPageImport.SuspendLayout();
      this.wizardPageSummary.SuspendLayout();
      this.SuspendLayout();
      // 
      // wizardControl
      // 
      this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
      this.wizardControl.SelectedIndex = 0;
      this.wizardControl.Size = new System.Drawing.Size(456, 381);
      this.wizardControl.Title = "BOR Importer Wizard";
      this.wizardControl.Visible = true;
      this.wizardControl.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
            this.wizardPageFileOrBor,
            this.wizardPageBusComponent,
            this.wizardPageSelectBusinessObject,
            this.wizardPageImport,
            this.wizardPageSummary});
      this.wizardControl.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
      this.wizardControl.WizardPageLeave += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageLeave);
      // 
      // wizardPageFileOrBor
      // 
      this.wizardPageFileOrBor.CaptionTitle = "Step 1 of 5";
      this.wizardPageFileOrBor.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBoxStoreMetadataLocally,
            this.checkBoxGenerateNamespace,
            this.groupBoxFileOrBor});
      this.wizardPageFileOrBor.FullPage = false;
      this.wizardPageFileOrBor.Name = "wizardPageFileOrBor";
      this.wizardPageFileOrBor.Size = new System.Drawing.Size(456, 252);
      this.wizardPageFileOrBor.SubTitle = "Select import method";
      this.wizardPageFileOrBor.TabIndex = 0;
      // 
      // checkBoxStoreMetadataLocally
      // 
      this.checkBoxStoreMetadataLocally.Location = new System.Drawing.Point(48, 184);
      this.checkBoxStoreMetadataLocally.Name = "checkBoxStoreMetadataLocally";
      this.checkBoxStoreMetadataLocally.Size = new System.Drawing.Size(384, 32);
      this.checkBoxStoreMetadataLocally.TabIndex = 1;
      this.checkBoxStoreMetadataLocally.Text = "Store imported metadata locally";
      // 
      // checkBoxGenerateNamespace
      // 
      this.checkBoxGenerateNamespace.Checked = true;
      this.checkBoxGenerateNamespace.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxGenerateNamespace.Location = new System.Drawing.Point(48, 160);
      this.checkBoxGenerateNamespace.Name = "checkBoxGenerateNamespace";
      this.checkBoxGenerateNamespace.Size = new System.Drawing.Size(384, 32);
      this.checkBoxGenerateNamespace.TabIndex = 0;
      this.checkBoxGenerateNamespace.Text = "Auto-generate package names for BOI proxies";
      // 
      // groupBoxFileOrBor
      // 
      this.groupBoxFileOrBor.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonBrowse,
            this.textBoxFiles,
            this.radioButtonFile,
            this.radioButtonBor});
      this.groupBoxFileOrBor.Location = new System.Drawing.Point(24, 40);
      this.groupBoxFileOrBor.Name = "groupBoxFileOrBor";
      this.groupBoxFileOrBor.Size = new System.Drawing.Size(400, 112);
      this.groupBoxFileOrBor.TabIndex = 0;
      this.groupBoxFileOrBor.TabStop = false;
      this.groupBoxFileOrBor.Text = "Import method";
      // 
      // buttonBrowse
      // 
      this.buttonBrowse.Enabled = false;
      this.buttonBrowse.Location = new System.Drawing.Point(352, 64);
      this.buttonBrowse.Name = "buttonBrowse";
      this.buttonBrowse.Size = new System.Drawing.Size(24, 20);
      this.buttonBrowse.TabIndex = 6;
      this.buttonBrowse.Text = "...";
      this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
      // 
      // textBoxFiles
      // 
      this.textBoxFiles.Enabled = false;
      this.textBoxFiles.Location = new System.Drawing.Point(88, 64);
      this.textBoxFiles.Name = "textBoxFiles";
      this.textBoxFiles.Size = new System.Drawing.Size(248, 21);
      this.textBoxFiles.TabIndex = 5;
      this.textBoxFiles.Text = "";
      this.textBoxFiles.Leave += new System.EventHandler(this.textBoxFiles_Leave);
      // 
      // radioButtonFile
      // 
      this.radioButtonFile.Location = new System.Drawing.Point(24, 64);
      this.radioButtonFile.Name = "radioButtonFile";
      this.radioButtonFile.Size = new System.Drawing.Size(56, 24);
      this.radioButtonFile.TabIndex = 1;
      this.radioButtonFile.Text = "Files:";
      this.radioButtonFile.CheckedChanged += new System.EventHandler(this.radioButtonFileOrBor_CheckedChanged);
      // 
      // radioButtonBor
      // 
      this.radioButtonBor.Checked = true;
      this.radioButtonBor.Location = new System.Drawing.Point(24, 32);
      this.radioButtonBor.Name = "radioButtonBor";
      this.radioButtonBor.Size = new System.Drawing.Size(184, 24);
      this.radioButtonBor.TabIndex = 0;
      this.radioButtonBor.TabStop = true;
      this.radioButtonBor.Text = "Business Object Repository";
      this.radioButtonBor.CheckedChanged += new System.EventHandler(this.radioButtonFileOrBor_CheckedChanged);
      // 
      // wizardPageBusComponent
      // 
      this.wizardPageBusComponent.CaptionTitle = "Step 2 of 5";
      this.wizardPageBusComponent.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBoxAuthentication,
            this.comboBoxBusComponents,
            this.label1});
      this.wizardPageBusComponent.FullPage = false;
      this.wizardPageBusComponent.Name = "wizardPageBusComponent";
      this.wizardPageBusComponent.Selected = false;
      this.wizardPageBusComponent.Size = new System.Drawing.Size(456, 252);
      this.wizardPageBusComponent.SubTitle = "Select the BusComponent referencing a GalderaERP 6.x server containing a Business Obj" +
        "ect Repository";
      this.wizardPageBusComponent.TabIndex = 1;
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
      // wizardPageSelectBusinessObject
      // 
      this.wizardPageSelectBusinessObject.CaptionTitle = "Step 3 of 5";
      this.wizardPageSelectBusinessObject.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewBusinessObjects});
      this.wizardPageSelectBusinessObject.FullPage = false;
      this.wizardPageSelectBusinessObject.Name = "wizardPageSelectBusinessObject";
      this.wizardPageSelectBusinessObject.Selected = false;
      this.wizardPageSelectBusinessObject.Size = new System.Drawing.Size(456, 252);
      this.wizardPageSelectBusinessObject.SubTitle = "Select the Business Object(s) to import";
      this.wizardPageSelectBusinessObject.TabIndex = 3;
      // 
      // listViewBusinessObjects
      // 
      this.listViewBusinessObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
      this.listViewBusinessObjects.FullRowSelect = true;
      this.listViewBusinessObjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listViewBusinessObjects.HideSelection = false;
      this.listViewBusinessObjects.Location = new System.Drawing.Point(8, 16);
      this.listViewBusinessObjects.Name = "listViewBusinessObjects";
      this.listViewBusinessObjects.Size = new System.Drawing.Size(440, 224);
      this.listViewBusinessObjects.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.listViewBusinessObjects.TabIndex = 0;
      this.listViewBusinessObjects.View = System.Windows.Forms.View.Details;
      this.listViewBusinessObjects.SelectedIndexChanged += new System.EventHandler(this.listViewBusinessObjects_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Business object";
      this.columnHeader1.Width = 175;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Namespace";
      this.columnHeader2.Width = 240;
      // 
      // wizardPageImport
      // 
      this.wizardPageImport.CaptionTitle = "Step 4 of 5";
      this.wizardPageImport.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label4,
            this.labelStatusText,
            this.progressBar});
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
      this.wizardPageSummary.CaptionTitle = "Step 5 of 5";
      this.wizardPageSummary.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonDetails,
            this.labelSummaryText});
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
      // selectFilesDialogBrowse
      // 
      this.selectFilesDialogBrowse.Filter = "WebServices Definition Language|*.wsdl";
      this.selectFilesDialogBrowse.Multiselect = true;
      this.selectFilesDialogBrowse.Title = "Open WSDL File";
      this.selectFilesDialogBrowse.FileOk += new System.ComponentModel.CancelEventHandler(this.selectFilesDialogBrowse_FileOk);
      // 
      // BorImporterWizard
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(456, 381);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.wizardControl});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BorImporterWizard";
      this.Text = "BOR Importer Wizard";
      this.Closed += new System.EventHandler(this.BorImporterWizard_Closed);
      this.wizardPageFileOrBor.ResumeLayout(false);
      this.groupBoxFileOrBor.ResumeLayout(false);
      this.wizardPageBusComponent.ResumeLayout(false);
      this.groupBoxAuthentication.ResumeLayout(false);
      this.wizardPageSelectBusinessObject.ResumeLayout(false);
      this.wizardPageImport.ResumeLayout(false);
      this.wizardPageSummary.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Receives import records
    /// </summary>
    /// <param name="nameSpace"></param>
    /// <param name="description"></param>
    private void ItemReceived(string nameSpace, string description)
    {
      string boLName = null;
      try
      {
        // The short name is the text after the last '/', e.g. "x/y/Order" gives "Order"; with no
        // '/', LastIndexOf gives -1 and the whole string is kept.
        boLName = nameSpace.Substring(nameSpace.LastIndexOf("/") + 1);
        // Hashtable.Add throws ArgumentException for a key already present, so a repeated short
        // name is skipped before reaching the list view and the first namespace stays.
        m_boNameSpaces.Add(boLName, nameSpace);

        // add new record to userinterface
        ListViewItem listViewItem = listViewBusinessObjects.Items.Add(boLName);
        listViewItem.SubItems.Add(description);
        // Pumps pending UI messages so rows appear while the listing is still running.
        Application.DoEvents();
      }
      catch (ArgumentException)
      {
      }
    }

    /// <summary>
    /// UI method for updating the progress bar and progress message
    /// </summary>
    /// <param name="percentage">value between 0 and progressBar.Maximum</param>
    /// <param name="status">status text</param>
    private void UpdateProgress(int percentage, string status)
    {
      // ProgressBar.Value must stay within 0..1000 here or the setter throws
      // ArgumentOutOfRangeException.
      progressBar.Value = percentage;
      labelStatusText.Text = status;
      // Lets the bar and label repaint, since the import runs on the UI thread.
      Application.DoEvents();
    }

		private void BorImporterWizard_Closed(object sender, System.EventArgs e)
		{
      // release resources
      m_BorImporter.Close();
      m_userSession = null;
      selectFilesDialogBrowse.Reset();

      // store data for next time
      DataPersister persister = new DataPersister("BorImporter");
      // The combo text saved here is read back as SelectedItem by the constructor.
      persister.SetValue("BusComponent", comboBoxBusComponents.Text);

      if (radioButtonBor.Checked)
      {
        // Stored as a string because the constructor compares against "True".
        persister.SetValue("ImportFromBor", "True");
      }
      else
      {
        persister.SetValue("ImportFromBor", "False");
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
      
      // The Next button reads "Import" only on the selection page; wizardControl_WizardPageLeave
      // restores it.
      if (wp == wizardPageSelectBusinessObject)
      {
        wizardControl.ButtonNextText = "Import";
      }

      // Direction comes from comparing with the previous index, which is updated before the index
      // jumps below.
      bool next = (wc.SelectedIndex > m_currentPageIndex);
      bool previous = (wc.SelectedIndex < m_currentPageIndex);
      m_currentPageIndex = wc.SelectedIndex;
      
      if (previous)
      {
        // Going back to the component page drops the connection and session, so the next forward
        // move reconnects with whatever component and credentials are then chosen.
        if (wp == wizardPageBusComponent)
        {
          // clean up the connection
          m_BorImporter.Close();
          m_userSession = null;
        }
        EnableNextButton(true);
        EnableFinishButton(false);
      }
      else if(next)
      {
        if (wp == wizardPageBusComponent)
        {
          // Index 3 is the import page, so file mode skips both the component and the selection
          // pages.
          if (!radioButtonBor.Checked)
          {
            // skip to the import selection page
            wc.SelectedIndex = 3;
          }
        }
        else if (wp == wizardPageSelectBusinessObject)
        {
          // initialize the bo enumeration page
          Cursor.Current = Cursors.WaitCursor;
          try
          {
            // A session is added only when the component has an activation (group enabled) and a
            // user name was typed; otherwise no session is added.
            if (groupBoxAuthentication.Enabled && textBoxUserName.Text != "")
            {
              m_userSession = new UserSession(textBoxUserName.Text, textBoxPassword.Text);
              m_BorImporter.AddToSession(m_userSession);
            }

            string busCompId = (string) comboBoxBusComponents.SelectedItem;
            // Initialize must precede listing. Rows and namespaces are cleared first, so
            // re-entering the page does not hit duplicate keys in m_boNameSpaces. Next stays off
            // until a row is selected.
            m_BorImporter.Initialize(busCompId);
            EnableNextButton(false);
            listViewBusinessObjects.Items.Clear();
            m_boNameSpaces.Clear();
            m_BorImporter.getBusinessObjects();
          }
          catch (Exception ex)
          {
            ErrorDialog.Show("Could not connect to server: " + ex.Message, null, MessageBoxIcon.Error, ex);
            // On failure the wizard returns to the first page.
            wc.SelectedIndex = 0;
          }
          Cursor.Current = Cursors.Default;
        }
        else if (wp == wizardPageImport)
        {
          // do the actual work, always skips into the next page
          EnableNextButton(false);
          EnableBackButton(false);
          EnableCancelButton(false);
          Import();
          wc.SelectedIndex += 1;
        }
        else if (wp == wizardPageSummary)
        {
          // Leaves Finish as the only enabled button on the summary page.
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
      // Counterpart to the relabel in wizardControl_WizardPageEnter.
      if (wp == wizardPageSelectBusinessObject)
      {
        wizardControl.ButtonNextText = "Next >";
      }
    }

    /// <summary>
    /// Defines which buttons are visible or enabled.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
		private void comboBoxBusComponents_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxBusComponents.SelectedItem != null)
			{
				string busCompId = (string)comboBoxBusComponents.SelectedItem;
				
				try
				{
          // find out if we can see an activation for this BusCompId
          BusComponent busComponent = m_directory.getBusComponent(busCompId);
          Activation activation = busComponent.getActivation();
          // Authentication is offered only when the component has an activation.
          groupBoxAuthentication.Enabled = (activation != null);
          bool hasDefaultUserName = busComponent.hasDefaultUserName();
          labelDefaultUserName.Visible = hasDefaultUserName;
          // enable next button
          EnableNextButton(comboBoxBusComponents.SelectedItem != null 
            && (activation == null || hasDefaultUserName || textBoxUserName.Text != ""));
          // Skips the reset below; a failed lookup falls through to it and disables Next.
          return;
        }
				catch (Exception ex)
				{
          ErrorDialog.Show("Retrieve bus component " + busCompId + " failed", null, MessageBoxIcon.Error, ex);
        }
      }
			groupBoxAuthentication.Enabled = false;
      labelDefaultUserName.Visible = false;
      EnableNextButton(false);
    }

    private void textBoxUserName_TextChanged(object sender, System.EventArgs e)
    {
      // The label's visibility stands in for the hasDefaultUserName result saved when the
      // component was selected.
      EnableNextButton(comboBoxBusComponents.SelectedItem != null && (labelDefaultUserName.Visible || textBoxUserName.Text != ""));
    }

    private void buttonDetails_Click(object sender, System.EventArgs e)
    {
      // The details dialog reads its results from the same importer instance.
      DetailsDialog detailsDialog = new DetailsDialog("BOL", m_BorImporter);
      detailsDialog.ShowDialog();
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

		private void listViewBusinessObjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (sender is ListView)
			{
        if (((ListView)sender).SelectedItems.Count > 0) 
        {
					EnableNextButton(true);
				} 
        else 
        {
					EnableNextButton(false);
				}
			}
		}

    private void textBoxFiles_Leave(object sender, System.EventArgs e)
    {
      ToggleNextButtonForImportSelectionPage();
    }

    private void ToggleNextButtonForImportSelectionPage()
    {
      // Repository mode needs nothing more on page 1; file mode needs at least one file confirmed
      // in the dialog.
      if (radioButtonBor.Checked || selectFilesDialogBrowse.FileNames.Length > 0)
      {
        EnableNextButton(true);
      }
      else
      {
        EnableNextButton(false);
      }
    }

  }
}
