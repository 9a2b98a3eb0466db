/*
 * Shows and stores the source-control options: the chosen provider and a login ID. The constructor
 * fills the provider list from SCCAssistant and then calls LoadValues, which reads both settings
 * from the "Options_SourceControl" store and falls back to the default provider and the current
 * user name. Save writes the settings back and raises ValuesChanged. When the panel loads, it
 * enables or disables the login box and the Advanced button from the provider state. The m_loading
 * flag tells the combo-box handler whether a selection change came from the code or from the user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlvaTra.Studio.Framework.Dialogs;

namespace AlvaTra.Studio.Framework.SourceControl
{
	public class SourceControlPanel : System.Windows.Forms.UserControl, IOptionPanel
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lbl_AdvanceProviderOptions;
		private System.Windows.Forms.TextBox txtbx_LoginId;
		private System.Windows.Forms.Label lbl_LoginId;
		private System.Windows.Forms.Label lbl_SourceControl;
        private System.Windows.Forms.Button btn_AdvanceProviderOptions;
        private System.Windows.Forms.Label lbl_SCCProvider;
        private System.Windows.Forms.ComboBox comboBoxSCCProvider;
        private DataPersister m_SourceControl;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public event System.EventHandler ValuesChanged;

		/// <summary>
		/// Construct an instance of the panel
		/// </summary>
		public SourceControlPanel()
		{
            InitializeComponent();

            m_SourceControl = new DataPersister("Options_SourceControl");

            // The providers must be in the list before LoadValues runs, because LoadValues picks
            // the provider by matching a stored or default name against these items.
            string[] providerList = SCCAssistant.GetInstalledProviders();
            if (providerList != null)
                comboBoxSCCProvider.Items.AddRange(providerList);

            LoadValues();
		}

        /// <summary>
        /// restore the data in the control
        /// </summary>
        public void RestoreValues()
        {
            LoadValues();
        }

        /// <summary>
        /// True only while LoadValues is running, so the selection changes it makes don't show the
        /// restart warning.
        /// </summary>
        private bool m_loading;

        private void LoadValues()
        {
            m_loading = true;

            //load sccprovider
            object provider = m_SourceControl.GetValue("Provider");
            if (provider != null)
            {
                // The stored value is cast to string, so anything else stored under "Provider"
                // throws here.
                comboBoxSCCProvider.SelectedItem = (string)provider;
            }
            else
            {
                string defaultProvider = SCCAssistant.GetDefaultProvider();
                if (defaultProvider != null)
                    comboBoxSCCProvider.SelectedItem = defaultProvider;
            }

            object loginId = m_SourceControl.GetValue("LoginId");
            if (loginId != null)
            {
                txtbx_LoginId.Text = (string)loginId;
            }
            else
            {
                // Used only when no login ID has been stored yet.
                txtbx_LoginId.Text = SystemInformation.UserName; //default to the Windows user
            }

            m_loading = false;
        }

		public void Save()
		{
            // Each setting is written only when it has a value, so an empty provider selection
            // keeps whatever was stored before.
            if ( comboBoxSCCProvider.SelectedItem != null )
                m_SourceControl.SetValue("Provider", comboBoxSCCProvider.SelectedItem);

            if ( txtbx_LoginId.Text != null )
                m_SourceControl.SetValue("LoginId", txtbx_LoginId.Text);

            // Listeners are notified after both settings are written; the event args are null.
            OnChange();
		}

        public Control Control
        {
            get { return this; }
        }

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbl_AdvanceProviderOptions = new System.Windows.Forms.Label();
            this.txtbx_LoginId = new System.Windows.Forms.TextBox();
            this.lbl_LoginId = new System.Windows.Forms.Label();
            this.lbl_SourceControl = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_AdvanceProviderOptions = new System.Windows.Forms.Button();
            this.lbl_SCCProvider = new System.Windows.Forms.Label();
            this.comboBoxSCCProvider = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbl_AdvanceProviderOptions
            // 
            this.lbl_AdvanceProviderOptions.Location = new System.Drawing.Point(32, 152);
            this.lbl_AdvanceProviderOptions.Name = "lbl_AdvanceProviderOptions";
            this.lbl_AdvanceProviderOptions.Size = new System.Drawing.Size(192, 16);
            this.lbl_AdvanceProviderOptions.TabIndex = 6;
            this.lbl_AdvanceProviderOptions.Text = "Set provider-specific options:";
            // 
            // txtbx_LoginId
            // 
            this.txtbx_LoginId.Location = new System.Drawing.Point(32, 112);
            this.txtbx_LoginId.Name = "txtbx_LoginId";
            this.txtbx_LoginId.Size = new System.Drawing.Size(176, 20);
            this.txtbx_LoginId.TabIndex = 3;
            this.txtbx_LoginId.Text = "";
            // 
            // lbl_LoginId
            // 
            this.lbl_LoginId.Location = new System.Drawing.Point(32, 96);
            this.lbl_LoginId.Name = "lbl_LoginId";
            this.lbl_LoginId.Size = new System.Drawing.Size(192, 16);
            this.lbl_LoginId.TabIndex = 2;
            this.lbl_LoginId.Text = "Login ID:";
            // 
            // lbl_SourceControl
            // 
            this.lbl_SourceControl.Location = new System.Drawing.Point(16, 16);
            this.lbl_SourceControl.Name = "lbl_SourceControl";
            this.lbl_SourceControl.Size = new System.Drawing.Size(80, 16);
            this.lbl_SourceControl.TabIndex = 0;
            this.lbl_SourceControl.Text = "Source Control";
            // 
            // groupBox1
            // 
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(104, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 8);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // btn_AdvanceProviderOptions
            // 
            this.btn_AdvanceProviderOptions.Location = new System.Drawing.Point(32, 176);
            this.btn_AdvanceProviderOptions.Name = "btn_AdvanceProviderOptions";
            this.btn_AdvanceProviderOptions.Size = new System.Drawing.Size(120, 32);
            this.btn_AdvanceProviderOptions.TabIndex = 7;
            this.btn_AdvanceProviderOptions.Text = "Advanced...";
            this.btn_AdvanceProviderOptions.Click += new System.EventHandler(this.btn_AdvanceProviderOptions_Click);
            // 
            // lbl_SCCProvider
            // 
            this.lbl_SCCProvider.Location = new System.Drawing.Point(32, 40);
            this.lbl_SCCProvider.Name = "lbl_SCCProvider";
            this.lbl_SCCProvider.Size = new System.Drawing.Size(100, 16);
            this.lbl_SCCProvider.TabIndex = 8;
            this.lbl_SCCProvider.Text = "SCC Provider:";
            // 
            // comboBoxSCCProvider
            // 
            this.comboBoxSCCProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSCCProvider.Location = new System.Drawing.Point(32, 56);
            this.comboBoxSCCProvider.Name = "comboBoxSCCProvider";
            this.comboBoxSCCProvider.Size = new System.Drawing.Size(208, 21);
            this.comboBoxSCCProvider.TabIndex = 9;
            this.comboBoxSCCProvider.SelectedIndexChanged += new System.EventHandler(this.comboBoxSCCProvider_SelectedIndexChanged);
            // 
            // SourceControlPanel
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.comboBoxSCCProvider,
                                                                          this.lbl_SCCProvider,
                                                                          this.btn_AdvanceProviderOptions,
                                                                          this.lbl_SourceControl,
                                                                          this.groupBox1,
                                                                          this.txtbx_LoginId,
                                                                          this.lbl_LoginId,
                                                                          this.lbl_AdvanceProviderOptions});
            this.Name = "SourceControlPanel";
            this.Size = new System.Drawing.Size(416, 288);
            this.Load += new System.EventHandler(this.SourceControlPanel_Load);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// check if the data is valid and returns appropriate value
        /// </summary>
        public bool IsDataValid 
        {
            // No checks are made, so the panel never blocks its options from being saved.
            get { return true; }
        }

		void OnChange()
		{
			if (ValuesChanged != null)
				ValuesChanged(this, null);
		}

        private void btn_AdvanceProviderOptions_Click(object sender, System.EventArgs e)
        {
            SCCAssistant.GetInstance().ShowAdvanceOptions(this.Handle);
        }

        private void SourceControlPanel_Load(object sender, System.EventArgs e)
        {
            SCCAssistant sccAssistant = SCCAssistant.GetInstance();
            if (sccAssistant.IsProviderAvailable)
            {
                // With an SCC project open, the login ID can't be edited.
                if (sccAssistant.IsSCCProjectOpen)
                    txtbx_LoginId.Enabled = false;
                else
                    txtbx_LoginId.Enabled = true;
            }
            else
            {
                // Without a provider, the login ID is cleared from the box but not from the store,
                // unless Save runs afterwards.
                txtbx_LoginId.Text = "";
                txtbx_LoginId.Enabled = false;
                btn_AdvanceProviderOptions.Enabled = false;
            }
        }

        private void comboBoxSCCProvider_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only changes made by the user bring up the restart warning.
            if (!m_loading)
                MessageBox.Show(this, "Changing the SCC Provider requires a restart of BOI Studio before the new settings take effect.", "Warning");
        }

    }
}
