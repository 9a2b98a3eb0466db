/*
 * Shows three spin boxes for the number of window-menu items, recent files and recent projects,
 * and stores them through a DataPersister opened with a fixed section name. The constructor builds
 * the controls, creates the persister, then loads the stored values or falls back to defaults.
 * Save writes each value as a string and then raises ValuesChanged; RestoreValues reads the stored
 * values again, which discards unsaved edits. Handlers on ValueChanged and Leave check each box
 * against its limits and reset it to its default when it is out of range.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace AlvaTra.Studio.Framework.Dialogs.Panels
{
    public class GeneralEnvironmentPanel : UserControl, IOptionPanel
    {
        #region private variables

        /// <summary>
        /// These defaults are used when a key has no stored string and when a validation handler
        /// resets a box; each lies within its box's Maximum (24, 10 and 24).
        /// </summary>
        private const int DefaultRecentFiles = 4;
        private const int DefaultRecentProjects = 4;
        private const int DefaultWindowItems = 10;

        /// <summary>
        /// Holds the keys "RecentFiles", "WindowItems" and "RecentProjects", each as the decimal
        /// text of a spin box value.
        /// </summary>
        private DataPersister m_GeneralVariables;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_WindowItems;
        private System.Windows.Forms.Label lbl_RecentFiles;
        private System.Windows.Forms.NumericUpDown spnbx_RecentFiles;
        private System.Windows.Forms.NumericUpDown spnbx_WindowItems;
        private System.Windows.Forms.NumericUpDown spnbx_RecentProjects;
        private System.Windows.Forms.Label lbl_RecentProject;
        private System.Windows.Forms.Label lbl_Settings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The limits are read from each spin box's Maximum, set in InitializeComponent, so
        /// changing a limit there also updates the validation checks and messages; the cast to int
        /// drops any fraction.
        /// </summary>
        private int MaxRecentFiles
        {
            get { return (int)this.spnbx_RecentFiles.Maximum; }
        }

        private int MaxRecentProjects
        {
            get { return (int)this.spnbx_RecentProjects.Maximum; }
        }

        private int MaxWindowItems
        {
            get { return (int)this.spnbx_WindowItems.Maximum; }
        }

        #endregion

        #region Constructor

        public GeneralEnvironmentPanel ()
        {
            // Must run before GetValues, because GetValues assigns to the spin boxes that
            // InitializeComponent creates.
            this.InitializeComponent ();

            // Must be created before GetValues, which reads every value from this persister.
            this.m_GeneralVariables = new DataPersister ("Options_Environment_General");

            this.GetValues ();
        }

        #endregion

        #region Control

        /// <summary>
        /// Get the Control which represents this option panel.
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        #endregion

        #region OK and Cancel functions

        /// <summary>
        /// Save the state of the panel.
        /// </summary>
        public void Save ()
        {
            // Value.ToString() writes a value such as 4 as "4", which GetValues later parses back
            // with Convert.ToDecimal.
            this.m_GeneralVariables.SetValue ("RecentFiles", this.spnbx_RecentFiles.Value.ToString ());
            this.m_GeneralVariables.SetValue ("WindowItems", this.spnbx_WindowItems.Value.ToString ());
            this.m_GeneralVariables.SetValue ("RecentProjects", this.spnbx_RecentProjects.Value.ToString ());

            // Runs only after all three keys are written, so listeners see a complete set.
            OnChange ();
        }

        /// <summary>
        /// Restore the panel to the state it was in before the last Save.
        /// </summary>
        public void RestoreValues ()
        {
            this.GetValues ();
        }

        private void GetValues ()
        {
            // The as-cast gives null when the key has no entry or holds a non-string, and both
            // cases take the default branch; a non-numeric string makes Convert.ToDecimal throw.
            string value_RecFiles = this.m_GeneralVariables.GetValue ("RecentFiles") as string;

            // Assigning Value raises the box's ValueChanged handler, so a loaded value is
            // range-checked at once; NumericUpDown itself rejects a value outside Minimum..Maximum
            // with an exception.
            if (value_RecFiles != null)
                this.spnbx_RecentFiles.Value = System.Convert.ToDecimal (value_RecFiles);
            else
                this.spnbx_RecentFiles.Value = GeneralEnvironmentPanel.DefaultRecentFiles;

            string value_WinItems = this.m_GeneralVariables.GetValue ("WindowItems") as string;

            if (value_WinItems != null)
                this.spnbx_WindowItems.Value = System.Convert.ToDecimal (value_WinItems);
            else
                this.spnbx_WindowItems.Value = GeneralEnvironmentPanel.DefaultWindowItems;

            string value_RecProjs = this.m_GeneralVariables.GetValue ("RecentProjects") as string;

            if (value_RecProjs != null)
                this.spnbx_RecentProjects.Value = System.Convert.ToDecimal (value_RecProjs);
            else
                this.spnbx_RecentProjects.Value = GeneralEnvironmentPanel.DefaultRecentProjects;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // Only a call with disposing true releases the designer components; the base class
            // then disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose ();
                }
            }

            base.Dispose (disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.lbl_WindowItems = new System.Windows.Forms.Label();
			this.lbl_RecentFiles = new System.Windows.Forms.Label();
			this.lbl_RecentProject = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_Settings = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.spnbx_RecentFiles = new System.Windows.Forms.NumericUpDown();
			this.spnbx_WindowItems = new System.Windows.Forms.NumericUpDown();
			this.spnbx_RecentProjects = new System.Windows.Forms.NumericUpDown();
			this.SuspendLayout();
			// 
			// lbl_WindowItems
			// 
			this.lbl_WindowItems.Location = new System.Drawing.Point(32, 48);
			this.lbl_WindowItems.Name = "lbl_WindowItems";
			this.lbl_WindowItems.Size = new System.Drawing.Size(48, 16);
			this.lbl_WindowItems.TabIndex = 2;
			this.lbl_WindowItems.Text = "Display ";
			// 
			// lbl_RecentFiles
			// 
			this.lbl_RecentFiles.Location = new System.Drawing.Point(32, 80);
			this.lbl_RecentFiles.Name = "lbl_RecentFiles";
			this.lbl_RecentFiles.Size = new System.Drawing.Size(48, 16);
			this.lbl_RecentFiles.TabIndex = 4;
			this.lbl_RecentFiles.Text = "Display ";
			// 
			// lbl_RecentProject
			// 
			this.lbl_RecentProject.Location = new System.Drawing.Point(32, 112);
			this.lbl_RecentProject.Name = "lbl_RecentProject";
			this.lbl_RecentProject.Size = new System.Drawing.Size(48, 16);
			this.lbl_RecentProject.TabIndex = 6;
			this.lbl_RecentProject.Text = "Display";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(64, 22);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 2);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// lbl_Settings
			// 
			this.lbl_Settings.Location = new System.Drawing.Point(16, 16);
			this.lbl_Settings.Name = "lbl_Settings";
			this.lbl_Settings.Size = new System.Drawing.Size(48, 16);
			this.lbl_Settings.TabIndex = 0;
			this.lbl_Settings.Text = "Settings";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(128, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "items in windows menu";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(128, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 16);
			this.label2.TabIndex = 9;
			this.label2.Text = "items in most recently used files list";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(128, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(208, 16);
			this.label3.TabIndex = 10;
			this.label3.Text = "items in most recently used projects list";
			// 
			// spnbx_RecentFiles
			// 
			this.spnbx_RecentFiles.Location = new System.Drawing.Point(80, 80);
			this.spnbx_RecentFiles.Maximum = new System.Decimal(new int[] {
																			  24,
																			  0,
																			  0,
																			  0});
			this.spnbx_RecentFiles.Name = "spnbx_RecentFiles";
			this.spnbx_RecentFiles.Size = new System.Drawing.Size(40, 20);
			this.spnbx_RecentFiles.TabIndex = 5;
			this.spnbx_RecentFiles.Value = new System.Decimal(new int[] {
																			4,
																			0,
																			0,
																			0});
			this.spnbx_RecentFiles.ValueChanged += new System.EventHandler(this.spnbx_RecentFiles_ValueChanged);
			this.spnbx_RecentFiles.Leave += new System.EventHandler(this.spnbx_RecentFiles_Leave);
			// 
			// spnbx_WindowItems
			// 
			this.spnbx_WindowItems.Location = new System.Drawing.Point(80, 48);
			this.spnbx_WindowItems.Maximum = new System.Decimal(new int[] {
																			  10,
																			  0,
																			  0,
																			  0});
			this.spnbx_WindowItems.Name = "spnbx_WindowItems";
			this.spnbx_WindowItems.Size = new System.Drawing.Size(40, 20);
			this.spnbx_WindowItems.TabIndex = 3;
			this.spnbx_WindowItems.Value = new System.Decimal(new int[] {
																			10,
																			0,
																			0,
																			0});
			this.spnbx_WindowItems.ValueChanged += new System.EventHandler(this.spnbx_WindowItems_ValueChanged);
			this.spnbx_WindowItems.Leave += new System.EventHandler(this.spnbx_WindowItems_Leave);
			// 
			// spnbx_RecentProjects
			// 
			this.spnbx_RecentProjects.Location = new System.Drawing.Point(80, 112);
			this.spnbx_RecentProjects.Maximum = new System.Decimal(new int[] {
																				 24,
																				 0,
																				 0,
																				 0});
			this.spnbx_RecentProjects.Name = "spnbx_RecentProjects";
			this.spnbx_RecentProjects.Size = new System.Drawing.Size(40, 20);
			this.spnbx_RecentProjects.TabIndex = 7;
			this.spnbx_RecentProjects.Value = new System.Decimal(new int[] {
																			   4,
																			   0,
																			   0,
																			   0});
			this.spnbx_RecentProjects.ValueChanged += new System.EventHandler(this.spnbx_RecentProjects_ValueChanged);
			this.spnbx_RecentProjects.Leave += new System.EventHandler(this.spnbx_RecentProjects_Leave);
			((System.ComponentModel.ISupportInitialize)(this.spnbx_RecentFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnbx_WindowItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnbx_RecentProjects)).BeginInit();
			// 
			// GeneralEnvironmentPanel
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label3,
																		  this.label2,
																		  this.label1,
																		  this.lbl_Settings,
																		  this.groupBox1,
																		  this.lbl_WindowItems,
																		  this.spnbx_WindowItems,
																		  this.lbl_RecentFiles,
																		  this.spnbx_RecentFiles,
																		  this.lbl_RecentProject,
																		  this.spnbx_RecentProjects});
			this.Name = "GeneralEnvironmentPanel";
			this.Size = new System.Drawing.Size(416, 288);
			((System.ComponentModel.ISupportInitialize)(this.spnbx_RecentFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnbx_WindowItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnbx_RecentProjects)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region Validation Event Handlers

        private void spnbx_WindowItems_Leave(object sender, System.EventArgs e)
        {
            // Accepts 0 through the Maximum, for example 0 to 10 here; a rejected value shows the
            // limit in the message and is replaced by the default.
            if (this.spnbx_WindowItems.Value < 0 || this.spnbx_WindowItems.Value > this.MaxWindowItems)
            {
                MessageBox.Show ("Invalid data. Enter value between 0 and " + this.MaxWindowItems);

                // Setting the default raises ValueChanged again, but 10 is within range, so the
                // check passes and does not repeat.
                this.spnbx_WindowItems.Value = GeneralEnvironmentPanel.DefaultWindowItems;
            }
        }

        /// <summary>
        /// Same check as the Leave handler, run on each change so a bad value is caught before
        /// focus moves.
        /// </summary>
        private void spnbx_WindowItems_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.spnbx_WindowItems.Value < 0 || this.spnbx_WindowItems.Value > this.MaxWindowItems)
            {
                MessageBox.Show ("Invalid data. Enter value between 0 and " + this.MaxWindowItems);

                this.spnbx_WindowItems.Value = GeneralEnvironmentPanel.DefaultWindowItems;
            }
        }

        /// <summary>
        /// Limit is 24; an out-of-range value resets to 4.
        /// </summary>
        private void spnbx_RecentFiles_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.spnbx_RecentFiles.Value < 0 || this.spnbx_RecentFiles.Value > this.MaxRecentFiles)
            {
                MessageBox.Show ("Invalid data. Enter value between 0 and " + this.MaxRecentFiles);

                this.spnbx_RecentFiles.Value = GeneralEnvironmentPanel.DefaultRecentFiles;
            }
        }

        private void spnbx_RecentFiles_Leave(object sender, System.EventArgs e)
        {
            if (this.spnbx_RecentFiles.Value < 0 || this.spnbx_RecentFiles.Value > this.MaxRecentFiles)
            {
                MessageBox.Show ("Invalid data. Enter value between 0 and " + this.MaxRecentFiles);

                this.spnbx_RecentFiles.Value = GeneralEnvironmentPanel.DefaultRecentFiles;
            }
        }

        /// <summary>
        /// Limit is 24; an out-of-range value resets to 4.
        /// </summary>
        private void spnbx_RecentProjects_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.spnbx_RecentProjects.Value < 0 || this.spnbx_RecentProjects.Value > this.MaxRecentProjects)
            {
                MessageBox.Show ("Invalid data. Enter value between 0 and " + this.MaxRecentProjects);

                this.spnbx_RecentProjects.Value = GeneralEnvironmentPanel.DefaultRecentProjects;
            }
        }

        private void spnbx_RecentProjects_Leave(object sender, System.EventArgs e)
        {
            if (this.spnbx_RecentProjects.Value < 0 || this.spnbx_RecentProjects.Value > this.MaxRecentProjects)
            {
                MessageBox.Show ("Invalid data. Enter value between 0 and " + this.MaxRecentProjects);

                this.spnbx_RecentProjects.Value = GeneralEnvironmentPanel.DefaultRecentProjects;
            }
        }

        #endregion

        #region IOptionPanel Members

        /// <summary>
        /// Get a value indicating whether the panel data is valid.
		/// </summary>
		public bool IsDataValid 
		{
			// Returns true unconditionally; range checking is left to the spin box handlers.
			get { return true; }
        }

        #endregion

        #region ValuesChanged

        /// <summary>
        /// Raised only by Save, after the values are written.
        /// </summary>
        public event EventHandler ValuesChanged;

        private void OnChange ()
        {
            // The null check skips the call when nothing is subscribed; the EventArgs passed is
            // null, so handlers must not use it.
            if (this.ValuesChanged != null)
                this.ValuesChanged (this, null);
        }
        #endregion
    }
}
