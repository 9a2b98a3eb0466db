/*
 * A five-page wizard for importing Java classes: the user picks a bus component and optional
 * credentials, names a package, picks classes from the list the importer returns, runs the import
 * and sees a summary. The constructor fills the bus component list from the Directory and restores
 * the last bus component and package. The page-enter handler does the real work on forward moves:
 * it connects on entering the package page, lists classes on entering the selection page, and
 * imports on entering the import page. Importer events feed the class list and the progress bar,
 * and closing the dialog saves the chosen values.
 */
namespace AlvaTra.Studio.Importer.Java
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Resources;

	using OpenWorld.Adapter.Boi;
	using Crownwood.Magic.Controls;
	using AlvaTra.Studio.Framework;
	using AlvaTra.Studio.Framework.Dialogs;
	using SFImporter = AlvaTra.Studio.Framework.Importer;
	

	/// <summary>
	/// The JavaImporter Import Wizard. When completed, the selected Java objects are written to the Model tree and editable
	/// as JavaClasses in this tree
	/// </summary>
	public class JavaImporterWizard: Crownwood.Magic.Forms.WizardDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxBusComponents;
		private Crownwood.Magic.Controls.WizardPage wizardPageBusComponent;
		private Crownwood.Magic.Controls.WizardPage wizardPagePackages;
		private Crownwood.Magic.Controls.WizardPage wizardPageSelect;
		private Crownwood.Magic.Controls.WizardPage wizardPageImport;
		private Crownwood.Magic.Controls.WizardPage wizardPageSummary;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelStatusText;
		private System.Windows.Forms.Label labelSummaryText;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxUserName;
		/// <summary>
		/// Index of the last page entered; comparing it with the new index tells a forward move
		/// from a backward one.
		/// </summary>
		private int m_currentPageIndex;
		/// <summary>
		/// Set only when authentication is enabled and a user name was typed; cleared when
		/// returning to the first page or closing.
		/// </summary>
		private UserSession m_userSession = null;
		/// <summary>
		/// Wraps the passed importer; every connect, list, import and cancel call goes through it.
		/// </summary>
		private JavaClassImporter m_javaImporter;
		private System.Windows.Forms.GroupBox groupBoxAuthentication;
		private System.Windows.Forms.Button buttonDetails;
		private OpenWorld.Adapter.Boi.Directory m_directory;
		private System.Windows.Forms.TextBox textBoxPackage;
		private System.Windows.Forms.ListBox listBoxClasses;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelDefaultUserName;
		// Help Topics hashtable
		Hashtable m_helpTopics = new Hashtable();

		#region Constructors

		/// <summary>
		/// Constructor which takes the importer and the target folder
		/// </summary>
		/// <param name="javaImporter">The importer that performs the import</param>
		/// <param name="folderPath">The folder to import the Java classes into</param>
		public JavaImporterWizard( JavaImporter javaImporter, string folderPath )
		{
			// The Directory calls below can block, so the wait cursor covers the whole
			// construction.
			WorkBench.GetInstance().Cursor = Cursors.WaitCursor;
			m_javaImporter = new JavaClassImporter( javaImporter );
			m_directory = new OpenWorld.Adapter.Boi.Directory();

			// Required for Windows Form Designer support
			InitializeComponent();
			// Both handlers write to controls, so they are attached only after InitializeComponent
			// has created them.
			m_javaImporter.ItemReceived += new SFImporter.ImportListHandler( ItemReceived );
			m_javaImporter.UpdateProgress += new SFImporter.UpdateProgressHandler( UpdateProgress );

			m_javaImporter.FolderPath = folderPath;

			// retrieve list of Directory's bus components
			try
			{
				// If the Directory cannot be reached the list stays empty, and Next stays disabled
				// because nothing can be selected.
				Array busComponentIds = m_directory.listAllBusComponentIds();
				foreach ( string busCompId in busComponentIds )
				{
					comboBoxBusComponents.Items.Add( busCompId );
				}
			}
			catch ( System.Exception ex )
			{
				string message = "Check if the Directory server is properly configured in the Dorveren Integration configuration";
				ErrorDialog.Show( "Retrieve list of bus components failed", message, MessageBoxIcon.Error, ex );
			}

			// Next stays off until a bus component selection makes it valid.
			EnableNextButton( false );

			// register helptopics for WizardPages
			m_helpTopics.Add( wizardPageBusComponent, "htm\\BOIStudio\\JavaImporter\\BusComponentPage.html" );
			m_helpTopics.Add( wizardPagePackages, "htm\\BOIStudio\\JavaImporter\\PackagesPage.html" );
			m_helpTopics.Add( wizardPageSelect, "htm\\BOIStudio\\JavaImporter\\SelectPage.html" ); 
			m_helpTopics.Add( wizardPageImport, "htm\\BOIStudio\\JavaImporter\\ImportPage.html" ); 
			m_helpTopics.Add( wizardPageSummary, "htm\\BOIStudio\\JavaImporter\\SummaryPage.html" );

			// Binds F1 for the first page; later pages are bound as they are entered.
			SetHelpTopic( wizardPageBusComponent );

			try
			{
				DataPersister persister = new DataPersister( "JavaImporter" );
				// Setting SelectedItem fires SelectedIndexChanged, which re-evaluates
				// authentication and the Next button. Missing or unmatched saved values are
				// ignored by the empty catch.
				comboBoxBusComponents.SelectedItem = persister.GetValue( "BusComponent" );
				textBoxPackage.Text = (string) persister.GetValue( "Package" );
			}
			catch ( Exception )
			{
			}
			WorkBench.GetInstance().Cursor = Cursors.Default;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Gets the Java class list and puts it in the listBox
		/// </summary>
		void FillItemList()
		{
			Cursor.Current = Cursors.WaitCursor;
			// Clearing first keeps a repeat visit from duplicating classes, since GetList adds
			// each class through ItemReceived.
			listBoxClasses.Items.Clear();	// remove last time's items
			// add this page's items
			m_javaImporter.GetList( textBoxPackage.Text );
			Cursor.Current = Cursors.Default;
		}


		/// <summary>
		/// Start import
		/// </summary>
		void Import()
		{
			// Only the selected class names are queued. Entry to the selection page disables Next
			// and the selection handler keeps it off until at least one class is selected.
			IEnumerator enumerator = listBoxClasses.SelectedItems.GetEnumerator();
			while ( enumerator.MoveNext() )
			{
				string typeName = (string) enumerator.Current;
				m_javaImporter.AddToList( typeName );
			}

			m_javaImporter.ImportClasses();
			// The importer chooses between the singular and plural noun for its count.
			labelSummaryText.Text = m_javaImporter.GetSummaryText( "class", "classes" );
		}

		/// <summary>
		/// Sets the specified helptopic
		/// </summary>
		/// <param name="page">The page for which the helptopic must be set</param>
		private void SetHelpTopic( Crownwood.Magic.Controls.WizardPage page )
		{
			string helpTopic = (string) m_helpTopics[ page ];
			// Pages without a registered topic keep whatever F1 binding is already active.
			if ( helpTopic != null )
			{
				WorkBench.GetInstance().AddF1KeySupport( this, helpTopic );
			}
		}

		/// <summary>
		/// Enables the next and finish button at the same time
		/// </summary>
		/// <param name="enabled">true for enable next/finish button, false for disable next/finish button</param>
		private void EnableNextButton( bool enabled )
		{
			this.wizardControl.EnableNextButton = ( enabled ) ? WizardControl.Status.Enable : WizardControl.Status.Disable;
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		protected override void OnCancelClick( Object sender, System.EventArgs e )
		{
			// Index 3 is the import page, so Cancel there stops the running import instead of
			// closing the dialog.
			if ( wizardControl.SelectedIndex == 3 ) // Running Import
			{
				m_javaImporter.Cancel();
			}
			else
			{
				base.OnCancelClick( sender, e );
			}
		}

		#region Wizard Synthesized Code

		/// <summary>
		/// The order of pages added to WizardPages fixes the indices 0 to 4 that the handlers
		/// compare against.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( JavaImporterWizard ) );
			this.wizardPageBusComponent = new Crownwood.Magic.Controls.WizardPage();
			this.groupBoxAuthentication = new System.Windows.Forms.GroupBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxBusComponents = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.wizardPagePackages = new Crownwood.Magic.Controls.WizardPage();
			this.textBoxPackage = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.wizardPageSelect = new Crownwood.Magic.Controls.WizardPage();
			this.label5 = new System.Windows.Forms.Label();
			this.listBoxClasses = new System.Windows.Forms.ListBox();
			this.wizardPageImport = new Crownwood.Magic.Controls.WizardPage();
			this.labelStatusText = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.wizardPageSummary = new Crownwood.Magic.Controls.WizardPage();
			this.buttonDetails = new System.Windows.Forms.Button();
			this.labelSummaryText = new System.Windows.Forms.Label();
			this.labelDefaultUserName = new System.Windows.Forms.Label();
			this.wizardPageBusComponent.SuspendLayout();
			this.groupBoxAuthentication.SuspendLayout();
			this.wizardPagePackages.SuspendLayout();
			this.wizardPageSelect.SuspendLayout();
			this.wizardPageImport.SuspendLayout();
			this.wizardPageSummary.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Picture = ( (System.Drawing.Image)( resources.GetObject( "wizardControl.Picture" ) ) );
			this.wizardControl.Profile = Crownwood.Magic.Controls.WizardControl.Profiles.Install;
			this.wizardControl.SelectedIndex = 0;
			this.wizardControl.Size = new System.Drawing.Size( 456, 413 );
			this.wizardControl.Title = "Welcome to the Java importer";
			this.wizardControl.Visible = true;
			this.wizardControl.WizardPages.AddRange( new Crownwood.Magic.Controls.WizardPage[] {
																								   this.wizardPageBusComponent,
																								   this.wizardPagePackages,
																								   this.wizardPageSelect,
																								   this.wizardPageImport,
																								   this.wizardPageSummary} );
			this.wizardControl.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler( this.wizardControl_WizardPageEnter );
			this.wizardControl.WizardPageLeave += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler( this.wizardControl_WizardPageLeave );
			// 
			// wizardPageBusComponent
			// 
			this.wizardPageBusComponent.CaptionTitle = "";
			this.wizardPageBusComponent.Controls.AddRange( new System.Windows.Forms.Control[] {
																								 this.groupBoxAuthentication,
																								 this.comboBoxBusComponents,
																								 this.label1} );
			this.wizardPageBusComponent.FullPage = false;
			this.wizardPageBusComponent.Name = "wizardPageBusComponent";
			this.wizardPageBusComponent.Size = new System.Drawing.Size( 456, 284 );
			this.wizardPageBusComponent.SubTitle = "Select the BusComponent referencing a Java Server (Eltator)";
			this.wizardPageBusComponent.TabIndex = 0;
			// 
			// groupBoxAuthentication
			// 
			this.groupBoxAuthentication.Controls.AddRange( new System.Windows.Forms.Control[] {
																								   this.labelDefaultUserName,
																								   this.textBoxPassword,
																								   this.textBoxUserName,
																								   this.label3,
																								   this.label2} );
			this.groupBoxAuthentication.Enabled = false;
			this.groupBoxAuthentication.Location = new System.Drawing.Point( 24, 128 );
			this.groupBoxAuthentication.Name = "groupBoxAuthentication";
			this.groupBoxAuthentication.Size = new System.Drawing.Size( 416, 136 );
			this.groupBoxAuthentication.TabIndex = 2;
			this.groupBoxAuthentication.TabStop = false;
			this.groupBoxAuthentication.Text = "This BusComponent requires Authentication";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point( 136, 64 );
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size( 256, 21 );
			this.textBoxPassword.TabIndex = 4;
			this.textBoxPassword.Text = "";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Location = new System.Drawing.Point( 136, 32 );
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size( 256, 21 );
			this.textBoxUserName.TabIndex = 3;
			this.textBoxUserName.Text = "";
			this.textBoxUserName.TextChanged += new System.EventHandler( this.textBoxUserName_TextChanged );
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point( 24, 64 );
			this.label3.Name = "label3";
			this.label3.TabIndex = 2;
			this.label3.Text = "Password:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point( 24, 32 );
			this.label2.Name = "label2";
			this.label2.TabIndex = 1;
			this.label2.Text = "User Name:";
			// 
			// comboBoxBusComponents
			// 
			this.comboBoxBusComponents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBusComponents.Location = new System.Drawing.Point( 192, 48 );
			this.comboBoxBusComponents.Name = "comboBoxBusComponents";
			this.comboBoxBusComponents.Size = new System.Drawing.Size( 248, 21 );
			this.comboBoxBusComponents.Sorted = true;
			this.comboBoxBusComponents.TabIndex = 1;
			this.comboBoxBusComponents.SelectedIndexChanged += new System.EventHandler( this.comboBoxBusComponents_SelectedIndexChanged );
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 32, 48 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 128, 16 );
			this.label1.TabIndex = 0;
			this.label1.Text = "BusComponent:";
			// 
			// wizardPagePackages
			// 
			this.wizardPagePackages.CaptionTitle = "Specify the Java Package";
			this.wizardPagePackages.Controls.AddRange( new System.Windows.Forms.Control[] {
																							  this.textBoxPackage,
																							  this.label4} );
			this.wizardPagePackages.FullPage = false;
			this.wizardPagePackages.Name = "wizardPagePackages";
			this.wizardPagePackages.Selected = false;
			this.wizardPagePackages.Size = new System.Drawing.Size( 456, 284 );
			this.wizardPagePackages.SubTitle = "Specify the Java Package";
			this.wizardPagePackages.TabIndex = 2;
			// 
			// textBoxPackage
			// 
			this.textBoxPackage.Location = new System.Drawing.Point( 136, 40 );
			this.textBoxPackage.Name = "textBoxPackage";
			this.textBoxPackage.Size = new System.Drawing.Size( 288, 21 );
			this.textBoxPackage.TabIndex = 1;
			this.textBoxPackage.Text = "";
			this.textBoxPackage.TextChanged += new System.EventHandler( this.textBoxPackage_TextChanged );
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point( 24, 40 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 100, 16 );
			this.label4.TabIndex = 0;
			this.label4.Text = "Java Package:";
			// 
			// wizardPageSelect
			// 
			this.wizardPageSelect.CaptionTitle = "Select classes to import";
			this.wizardPageSelect.Controls.AddRange( new System.Windows.Forms.Control[] {
																							this.label5,
																							this.listBoxClasses} );
			this.wizardPageSelect.FullPage = false;
			this.wizardPageSelect.Name = "wizardPageSelect";
			this.wizardPageSelect.Selected = false;
			this.wizardPageSelect.Size = new System.Drawing.Size( 456, 284 );
			this.wizardPageSelect.SubTitle = "Select classes to import";
			this.wizardPageSelect.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point( 32, 16 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 100, 16 );
			this.label5.TabIndex = 0;
			this.label5.Text = "Class Names:";
			// 
			// listBoxClasses
			// 
			this.listBoxClasses.HorizontalScrollbar = true;
			this.listBoxClasses.Location = new System.Drawing.Point( 32, 40 );
			this.listBoxClasses.Name = "listBoxClasses";
			this.listBoxClasses.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxClasses.Size = new System.Drawing.Size( 392, 225 );
			this.listBoxClasses.Sorted = true;
			this.listBoxClasses.TabIndex = 1;
			this.listBoxClasses.SelectedIndexChanged += new System.EventHandler( this.listBoxClasses_SelectedIndexChanged );
			// 
			// wizardPageImport
			// 
			this.wizardPageImport.CaptionTitle = "Import in progress";
			this.wizardPageImport.Controls.AddRange( new System.Windows.Forms.Control[] {
																							this.labelStatusText,
																							this.progressBar} );
			this.wizardPageImport.FullPage = false;
			this.wizardPageImport.Name = "wizardPageImport";
			this.wizardPageImport.Selected = false;
			this.wizardPageImport.Size = new System.Drawing.Size( 456, 284 );
			this.wizardPageImport.SubTitle = "Import in progress";
			this.wizardPageImport.TabIndex = 4;
			// 
			// labelStatusText
			// 
			this.labelStatusText.Location = new System.Drawing.Point( 32, 128 );
			this.labelStatusText.Name = "labelStatusText";
			this.labelStatusText.Size = new System.Drawing.Size( 384, 96 );
			this.labelStatusText.TabIndex = 1;
			this.labelStatusText.Text = "status text";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point( 32, 88 );
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size( 384, 24 );
			this.progressBar.TabIndex = 0;
			// 
			// wizardPageSummary
			// 
			this.wizardPageSummary.CaptionTitle = "Import Summary";
			this.wizardPageSummary.Controls.AddRange( new System.Windows.Forms.Control[] {
																							 this.buttonDetails,
																							 this.labelSummaryText} );
			this.wizardPageSummary.FullPage = false;
			this.wizardPageSummary.Name = "wizardPageSummary";
			this.wizardPageSummary.Selected = false;
			this.wizardPageSummary.Size = new System.Drawing.Size( 456, 284 );
			this.wizardPageSummary.SubTitle = "Import Summary";
			this.wizardPageSummary.TabIndex = 5;
			// 
			// buttonDetails
			// 
			this.buttonDetails.Location = new System.Drawing.Point( 344, 216 );
			this.buttonDetails.Name = "buttonDetails";
			this.buttonDetails.Size = new System.Drawing.Size( 80, 23 );
			this.buttonDetails.TabIndex = 1;
			this.buttonDetails.Text = "Show Details";
			this.buttonDetails.Click += new System.EventHandler( this.buttonDetails_Click );
			// 
			// labelSummaryText
			// 
			this.labelSummaryText.Location = new System.Drawing.Point( 32, 32 );
			this.labelSummaryText.Name = "labelSummaryText";
			this.labelSummaryText.Size = new System.Drawing.Size( 392, 168 );
			this.labelSummaryText.TabIndex = 0;
			this.labelSummaryText.Text = "Import Summary text...";
			// 
			// labelDefaultUserName
			// 
			this.labelDefaultUserName.Location = new System.Drawing.Point( 24, 96 );
			this.labelDefaultUserName.Name = "labelDefaultUserName";
			this.labelDefaultUserName.Size = new System.Drawing.Size( 368, 32 );
			this.labelDefaultUserName.TabIndex = 5;
			this.labelDefaultUserName.Text = "Leave these fields empty to use the configured default user name and password for" +
				" this BusComponent.";
			this.labelDefaultUserName.Visible = false;
			// 
			// JavaImporterWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 456, 413 );
			this.Controls.AddRange( new System.Windows.Forms.Control[] {
																		   this.wizardControl} );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JavaImporterWizard";
			this.Text = "Java Importer Wizard";
			this.TitleMode = Crownwood.Magic.Forms.WizardDialog.TitleModes.Steps;
			this.Closed += new System.EventHandler( this.JavaImporterWizard_Closed );
			this.wizardPageBusComponent.ResumeLayout( false );
			this.groupBoxAuthentication.ResumeLayout( false );
			this.wizardPagePackages.ResumeLayout( false );
			this.wizardPageSelect.ResumeLayout( false );
			this.wizardPageImport.ResumeLayout( false );
			this.wizardPageSummary.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		#region WizardControl Events
		
		/// <summary>
		/// Notification of a received list item
		/// </summary>
		private void ItemReceived( string name, string description )
		{
			// The description is not shown; DoEvents lets the list repaint while GetList is still
			// running.
			listBoxClasses.Items.Add( name );
			// listen so that the form gets redrawn
			Application.DoEvents();
		}

		/// <summary>
		/// Notification of import progress
		/// </summary>
		/// <param name="percentage"> % completed</param>
		/// <param name="status">String describing the current operation</param>
		private void UpdateProgress( int percentage, string status )
		{
			// The percentage goes straight into the bar, so it must stay within the bar's range (0
			// to 100 by default).
			progressBar.Value = percentage;
			labelStatusText.Text = status;
			// listen so that the form gets redrawn
			Application.DoEvents();
		}

		private void JavaImporterWizard_Closed(object sender, System.EventArgs e)
		{
			// Saves the bus component and package text for the constructor to restore next time.
			m_javaImporter.Close();
			m_userSession = null;

			DataPersister persister = new DataPersister( "JavaImporter" );
			persister.SetValue( "BusComponent", comboBoxBusComponents.Text );
			persister.SetValue( "Package", textBoxPackage.Text );
		}

		private void wizardControl_WizardPageEnter( Crownwood.Magic.Controls.WizardPage wp, Crownwood.Magic.Controls.WizardControl wc )
		{
			SetHelpTopic( wp );

			if ( wp == wizardPageSelect )
			{
				// Next on the selection page starts the import, so its caption is changed here and
				// restored in the leave handler.
				this.wizardControl.ButtonNextText = "Import";
			}

			// Both flags are computed before m_currentPageIndex is updated; a move to the same
			// index counts as neither.
			bool nextPage = ( wc.SelectedIndex > m_currentPageIndex );
			bool prevPage = ( wc.SelectedIndex < m_currentPageIndex );
			m_currentPageIndex = wc.SelectedIndex;

			if ( prevPage )
			{				
				// Going back to the first page drops the connection and session, so moving forward
				// again reconnects with the current choices.
				if ( wp == wizardPageBusComponent )
				{
					m_javaImporter.Close();
					m_userSession = null;
				}

				// Any earlier page already passed its checks once, so Next is re-enabled on the
				// way back.
				EnableNextButton( true );
			}
			else if ( nextPage )
			{			
				// from Select Bus Comp page to Packages page
				if ( wp == wizardPagePackages )
				{
					Cursor.Current = Cursors.WaitCursor;
					try
					{
						// Credentials are sent only when the bus component needs authentication
						// and a user name was entered; otherwise the configured defaults apply.
						if ( groupBoxAuthentication.Enabled && textBoxUserName.Text != "" )
						{
							m_userSession = new UserSession( textBoxUserName.Text, textBoxPassword.Text );
							m_javaImporter.AddToSession( m_userSession );
						}

						string busCompId = (string) comboBoxBusComponents.SelectedItem;
						m_javaImporter.Initialize( busCompId );
					}
					catch ( System.Exception ex )
					{
						ErrorDialog.Show( "Could not connect to server: " + ex.Message, null, MessageBoxIcon.Error, ex );
						// A failed connection sends the user back to the bus component page.
						wc.SelectedIndex = 0;
					}

					Cursor.Current = Cursors.Default;
					// Only if the connection succeeded and the wizard is still on the package page
					// does the package text decide Next.
					if ( wc.SelectedIndex == 1 )
						EnableNextButton( textBoxPackage.Text.Length > 0 );
				}
				else if ( wp == wizardPageSelect )
				{
					FillItemList();
					EnableNextButton( listBoxClasses.SelectedItems.Count > 0 );
				}
				else if ( wp == wizardPageImport ) 
				{
					// The import runs synchronously while this page shows progress, then the
					// wizard moves on to the summary page.
					Import();
					wc.SelectedIndex = wc.SelectedIndex + 1;
				}
			}
		}


		/// <summary>
		/// Restores the Next button text when the selection page is left
		/// </summary>
		/// <param name="wp">Page being left</param>
		/// <param name="wc">WizardControl holding pages</param>
		private void wizardControl_WizardPageLeave( Crownwood.Magic.Controls.WizardPage wp, Crownwood.Magic.Controls.WizardControl wc )
		{
			if ( wp == wizardPageSelect )
			{
				this.wizardControl.ButtonNextText = "Next >";
			}
		}
		#endregion

		#region Control Events

		private void comboBoxBusComponents_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( comboBoxBusComponents.SelectedItem != null )
			{
				string busCompId = (string)comboBoxBusComponents.SelectedItem;
				try
				{
					BusComponent busComp = m_directory.getBusComponent( busCompId );
					Activation activation = busComp.getActivation();
					
					// A bus component with an activation needs authentication, so the credential
					// fields are enabled only then.
					groupBoxAuthentication.Enabled = ( activation != null );
					bool hasDefaultUserName = busComp.hasDefaultUserName();
					labelDefaultUserName.Visible = hasDefaultUserName;

					// Example: with an activation, no default user name and an empty user name
					// field, Next stays disabled until a name is typed.
					EnableNextButton( comboBoxBusComponents.SelectedItem != null && 
						( activation == null || hasDefaultUserName || textBoxUserName.Text != "" ) );
				}
				catch ( System.Exception ex )
				{
					ErrorDialog.Show( "Retrieve bus component " + busCompId + " failed", null, MessageBoxIcon.Error, ex );
					groupBoxAuthentication.Enabled = false;
					labelDefaultUserName.Visible = false;
					EnableNextButton( false );
				}
			}
			else
			{
				groupBoxAuthentication.Enabled = false;
				labelDefaultUserName.Visible = false;
				EnableNextButton( false );
			}
		}

		private void textBoxUserName_TextChanged(object sender, System.EventArgs e)
		{
			// The visibility of the default-user-name label stands in for the bus component's
			// default-user-name flag recorded above.
			EnableNextButton( comboBoxBusComponents.SelectedItem != null && 
				(labelDefaultUserName.Visible || textBoxUserName.Text != "" ));
		}

		private void textBoxPackage_TextChanged(object sender, System.EventArgs e)
		{
			// Limited to the package page so that the restored package text set in the constructor
			// does not enable Next on the first page.
			if ( wizardControl.SelectedIndex == 1 )
				EnableNextButton( textBoxPackage.Text.Length > 0 );
		}

		private void listBoxClasses_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableNextButton( listBoxClasses.SelectedItems.Count > 0 );
		}

		private void buttonDetails_Click(object sender, System.EventArgs e)
		{
			// The dialog reads its details from the importer after the import has run.
			SFImporter.DetailsDialog detailsDialog = new SFImporter.DetailsDialog( "Class", m_javaImporter );
			detailsDialog.ShowDialog();
		}
		#endregion
	}
}
