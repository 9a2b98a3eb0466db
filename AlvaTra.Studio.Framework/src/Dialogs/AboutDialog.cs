/*
 * Shows an about box that fills product, runtime and bundled library labels from file version
 * resources when it is built, then appends license details or a fallback text. Each of the three
 * version lookups has its own try/catch, so a missing or unreadable file shows an error dialog,
 * leaves that label at its designer default and lets the remaining lookups continue. The System
 * Info button looks up the msinfo32 location in the registry, checks that the file exists, and
 * only then starts it as a process.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

namespace AlvaTra.Studio.Framework.Dialogs
{
	public class AboutDialog : Form
	{
		private Button OK;
		private GroupBox Line;
		private Label OW_Version;
		private Label MS_Version;
		private PictureBox AboutPicture;
		private Label WarningText;
		private Label OW_Copyright;
		private Label MS_Copyright;
		private Label ML_Copyright;
		private Label OW_ProductName;
		private Label MS_ProductName;
		private Label ML_ProductName;
		private Label ML_Version;
		private Button SysInfo;
		private Label License_Username;
		private Label Expiration_Date;
		private Label DeskTop_Name;
		private GroupBox groupBox1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AboutDialog(ILicense license)
		{
			// Must run first, because the labels read and written below are created here.
			InitializeComponent();

			WorkBench.GetInstance().AddF1KeySupport(this, "htm\\BOIStudio\\AboutDialog.html");

			// Set the window title
			this.Text = "About " + Application.ProductName;

			try
			{
				// Set product name and version
				FileVersionInfo objFVIAppl = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
				OW_ProductName.Text = objFVIAppl.ProductName;
				OW_Version.Text = "Version " + objFVIAppl.ProductVersion;
				OW_Copyright.Text = objFVIAppl.LegalCopyright;
			}
			catch(Exception e)
			{
				// The only detail shown is the exception's own message, so the reported file name
				// is whatever that message contains.
				ErrorDialog.Show("Can not retrieve information from " + 
					e.Message, "File not found or corrupted", 
					MessageBoxIcon.Error, e);
			}

			try
			{
				// Set .Net version and framework
				FileVersionInfo objFVIRuntime = FileVersionInfo.GetVersionInfo
					(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory() + "\\" + "mscorlib.dll");
				// Name and major.minor are joined with no separator added; for a runtime of
				// 2.0.50727 the version label reads "Version 2.0.50727".
				MS_ProductName.Text = objFVIRuntime.ProductName + 
					Environment.Version.Major.ToString() + "." + 
					Environment.Version.Minor.ToString();
				MS_Version.Text = "Version " + Environment.Version.Major.ToString() + "." + 
					Environment.Version.Minor.ToString() + "." + Environment.Version.Build.ToString();
				MS_Copyright.Text = objFVIRuntime.LegalCopyright;
			}
			catch(Exception e)
			{
				ErrorDialog.Show("Can not retrieve information from " + 
					e.Message, "File not found or corrupted", 
					MessageBoxIcon.Error, e);
			}
			try
			{
				// Set Magic version	
				FileVersionInfo objFVIMagic = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\" + "MagicLibrary.dll");
				ML_ProductName.Text = objFVIMagic.LegalTrademarks;
				ML_Version.Text = "Version " + objFVIMagic.ProductVersion;
				ML_Copyright.Text = objFVIMagic.LegalCopyright + " www.dotnetmagic.com";
			}
			catch(Exception e)
			{
				ErrorDialog.Show("Can not retrieve information from " + 
					e.Message, "File not found or corrupted", 
					MessageBoxIcon.Error, e);
			}
			
			// A license with 0 days left still counts as valid; a null license or a negative count
			// puts the fallback text in all three labels.
			if ((license != null) && (license.getDaysLeft() >= 0))
			{
				// The designer gives each license label a caption such as "User Name :", so +=
				// appends the value after it.
				License_Username.Text += license.getUserName();
				DeskTop_Name.Text += license.getHostName();
				Expiration_Date.Text += license.getFormattedExpirationDate();
			}
			else
			{
				License_Username.Text += "No valid license";
				DeskTop_Name.Text += "No valid license";
				Expiration_Date.Text += "No valid license";
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only for an explicit Dispose call, not when disposing is
			// false.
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
		/// Try to retrieve the path to the file msinfo32.exe
		/// </summary>
		/// <param name="strPath">Stores the path if found else empty</param>
		/// <returns>true if a file exists at the found path</returns>
		private  bool GetMsinfo32Path(ref string strPath)
		{
			//Initialize string to empty
			strPath = String.Empty;
			Object objRegValue = null;
					
			// Try to open the key from HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Shared Tools\MSInfo
			// This key exists if Office 2000, Office XP w/ PSS Updates, or
			// Office 2003 is installed.
			RegistryKey objMSInfo32Key = Registry.LocalMachine;

			if (objMSInfo32Key != null)
			{
				objMSInfo32Key = objMSInfo32Key.OpenSubKey(@"Software\Microsoft\Shared Tools\MSInfo");

				// The "Path" value under the first key is taken as the full path of the
				// executable.
				if (objMSInfo32Key != null)
					objRegValue = objMSInfo32Key.GetValue("Path");

				// If objRegValue is null, the Registry key exists but doesn't contain the REG_SZ we
				// are expecting.  Resort to using the location of Office 2000's MSInfo32.exe
				if (objRegValue == null)
				{ 
					// Try to open: HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Shared Tools Location  
					// Look for the MSInfo value
					// This key exists id Office 97, Office XP RTM, Office 2002, or Office 2003 is installed.
					objMSInfo32Key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Shared Tools Location");

					if (objMSInfo32Key != null)
					{
						// The fallback "MSInfo" value holds a folder, so the file name is combined
						// onto it.
						objRegValue = objMSInfo32Key.GetValue("MSInfo");
						
						if (objRegValue != null)
							strPath = Path.Combine(objRegValue.ToString(), "MSInfo32.exe");
					}
				}
				else
				{
					strPath = objRegValue.ToString();	
				}

				// If neither key yields a value, strPath is still empty; FileInfo then throws
				// ArgumentException, which is caught, and false is returned.
				try
				{
					return new FileInfo(strPath).Exists;
				}
				catch (ArgumentException)
				{
					strPath = String.Empty;
				}
			}

			return false;
		}
		
		private void StartSysInfo(string strSysInfo)
		{
			// Only Win32Exception is caught here; any other exception from Process.Start reaches
			// the caller.
			try
			{
				// Try to start System Information
				Process.Start(strSysInfo);
			}
			catch (Win32Exception exc)
			{
				// Notify the user that System Information is not installed.
				ErrorDialog.Show(exc.Message, Application.ProductName, MessageBoxIcon.Warning);
			}
		}
		
		/// <summary>
		/// Designer code; the texts set here are the defaults that stay visible when a version
		/// lookup fails.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
			this.OK = new System.Windows.Forms.Button();
			this.Line = new System.Windows.Forms.GroupBox();
			this.OW_ProductName = new System.Windows.Forms.Label();
			this.OW_Version = new System.Windows.Forms.Label();
			this.OW_Copyright = new System.Windows.Forms.Label();
			this.MS_ProductName = new System.Windows.Forms.Label();
			this.MS_Version = new System.Windows.Forms.Label();
			this.MS_Copyright = new System.Windows.Forms.Label();
			this.AboutPicture = new System.Windows.Forms.PictureBox();
			this.WarningText = new System.Windows.Forms.Label();
			this.ML_ProductName = new System.Windows.Forms.Label();
			this.ML_Copyright = new System.Windows.Forms.Label();
			this.Expiration_Date = new System.Windows.Forms.Label();
			this.DeskTop_Name = new System.Windows.Forms.Label();
			this.License_Username = new System.Windows.Forms.Label();
			this.SysInfo = new System.Windows.Forms.Button();
			this.ML_Version = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.AboutPicture)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(452, 370);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(81, 23);
			this.OK.TabIndex = 12;
			this.OK.Text = "OK";
			// 
			// Line
			// 
			this.Line.Location = new System.Drawing.Point(14, 360);
			this.Line.Name = "Line";
			this.Line.Size = new System.Drawing.Size(519, 2);
			this.Line.TabIndex = 10;
			this.Line.TabStop = false;
			// 
			// OW_ProductName
			// 
			this.OW_ProductName.Location = new System.Drawing.Point(88, 8);
			this.OW_ProductName.Name = "OW_ProductName";
			this.OW_ProductName.Size = new System.Drawing.Size(240, 16);
			this.OW_ProductName.TabIndex = 0;
			this.OW_ProductName.Text = "Dorveren Integration BOI Studio";
			// 
			// OW_Version
			// 
			this.OW_Version.Location = new System.Drawing.Point(336, 8);
			this.OW_Version.Name = "OW_Version";
			this.OW_Version.Size = new System.Drawing.Size(100, 16);
			this.OW_Version.TabIndex = 1;
			this.OW_Version.Text = "Version 0.0.0.0";
			this.OW_Version.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// OW_Copyright
			// 
			this.OW_Copyright.Location = new System.Drawing.Point(88, 24);
			this.OW_Copyright.Name = "OW_Copyright";
			this.OW_Copyright.Size = new System.Drawing.Size(352, 40);
			this.OW_Copyright.TabIndex = 2;
			this.OW_Copyright.Text = "© Copyright 2007 Dorveren. All rights reserved.";
			// 
			// MS_ProductName
			// 
			this.MS_ProductName.Location = new System.Drawing.Point(88, 72);
			this.MS_ProductName.Name = "MS_ProductName";
			this.MS_ProductName.Size = new System.Drawing.Size(240, 16);
			this.MS_ProductName.TabIndex = 3;
			this.MS_ProductName.Text = "Microsoft .NET Framework 1.0";
			// 
			// MS_Version
			// 
			this.MS_Version.Location = new System.Drawing.Point(336, 72);
			this.MS_Version.Name = "MS_Version";
			this.MS_Version.Size = new System.Drawing.Size(100, 16);
			this.MS_Version.TabIndex = 4;
			this.MS_Version.Text = "Version 1.0.3705";
			this.MS_Version.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// MS_Copyright
			// 
			this.MS_Copyright.Location = new System.Drawing.Point(88, 88);
			this.MS_Copyright.Name = "MS_Copyright";
			this.MS_Copyright.Size = new System.Drawing.Size(352, 16);
			this.MS_Copyright.TabIndex = 5;
			this.MS_Copyright.Text = "Copyright © 1998 - 2001 Microsoft Corporation. All rights reserved";
			// 
			// AboutPicture
			// 
			this.AboutPicture.Image = ((System.Drawing.Image)(resources.GetObject("AboutPicture.Image")));
			this.AboutPicture.Location = new System.Drawing.Point(14, 8);
			this.AboutPicture.Name = "AboutPicture";
			this.AboutPicture.Size = new System.Drawing.Size(64, 344);
			this.AboutPicture.TabIndex = 12;
			this.AboutPicture.TabStop = false;
			// 
			// WarningText
			// 
			this.WarningText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WarningText.Location = new System.Drawing.Point(14, 370);
			this.WarningText.Name = "WarningText";
			this.WarningText.Size = new System.Drawing.Size(424, 54);
			this.WarningText.TabIndex = 11;
			this.WarningText.Text = resources.GetString("WarningText.Text");
			// 
			// ML_ProductName
			// 
			this.ML_ProductName.Location = new System.Drawing.Point(88, 112);
			this.ML_ProductName.Name = "ML_ProductName";
			this.ML_ProductName.Size = new System.Drawing.Size(240, 16);
			this.ML_ProductName.TabIndex = 6;
			this.ML_ProductName.Text = "Magic - The User Interface Library for .NET";
			// 
			// ML_Copyright
			// 
			this.ML_Copyright.Location = new System.Drawing.Point(88, 128);
			this.ML_Copyright.Name = "ML_Copyright";
			this.ML_Copyright.Size = new System.Drawing.Size(352, 32);
			this.ML_Copyright.TabIndex = 8;
			this.ML_Copyright.Text = "Copyright © 2002 - Crownwood Consulting Ltd.";
			// 
			// Expiration_Date
			// 
			this.Expiration_Date.Location = new System.Drawing.Point(10, 57);
			this.Expiration_Date.Name = "Expiration_Date";
			this.Expiration_Date.Size = new System.Drawing.Size(336, 16);
			this.Expiration_Date.TabIndex = 2;
			this.Expiration_Date.Text = "Expiration Date      :   ";
			// 
			// DeskTop_Name
			// 
			this.DeskTop_Name.Location = new System.Drawing.Point(10, 41);
			this.DeskTop_Name.Name = "DeskTop_Name";
			this.DeskTop_Name.Size = new System.Drawing.Size(336, 16);
			this.DeskTop_Name.TabIndex = 1;
			this.DeskTop_Name.Text = "Desktop  Name     :   ";
			// 
			// License_Username
			// 
			this.License_Username.Location = new System.Drawing.Point(10, 25);
			this.License_Username.Name = "License_Username";
			this.License_Username.Size = new System.Drawing.Size(336, 16);
			this.License_Username.TabIndex = 0;
			this.License_Username.Text = "User Name            :   ";
			// 
			// SysInfo
			// 
			this.SysInfo.Location = new System.Drawing.Point(452, 296);
			this.SysInfo.Name = "SysInfo";
			this.SysInfo.Size = new System.Drawing.Size(81, 23);
			this.SysInfo.TabIndex = 13;
			this.SysInfo.Text = "System Info";
			this.SysInfo.Click += new System.EventHandler(this.btn_SysInfo_Click);
			// 
			// ML_Version
			// 
			this.ML_Version.Location = new System.Drawing.Point(336, 112);
			this.ML_Version.Name = "ML_Version";
			this.ML_Version.Size = new System.Drawing.Size(100, 16);
			this.ML_Version.TabIndex = 7;
			this.ML_Version.Text = "Version 1.7.0.0";
			this.ML_Version.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.License_Username);
			this.groupBox1.Controls.Add(this.DeskTop_Name);
			this.groupBox1.Controls.Add(this.Expiration_Date);
			this.groupBox1.Location = new System.Drawing.Point(88, 168);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 86);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "License Information";
			// 
			// AboutDialog
			// 
			this.AcceptButton = this.OK;
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(542, 439);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ML_Version);
			this.Controls.Add(this.SysInfo);
			this.Controls.Add(this.ML_Copyright);
			this.Controls.Add(this.ML_ProductName);
			this.Controls.Add(this.WarningText);
			this.Controls.Add(this.AboutPicture);
			this.Controls.Add(this.MS_Copyright);
			this.Controls.Add(this.MS_Version);
			this.Controls.Add(this.MS_ProductName);
			this.Controls.Add(this.OW_Copyright);
			this.Controls.Add(this.OW_Version);
			this.Controls.Add(this.OW_ProductName);
			this.Controls.Add(this.Line);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.ShowInTaskbar = false;
			this.Text = "About Dorveren Integration BOI Studio";
			((System.ComponentModel.ISupportInitialize)(this.AboutPicture)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Control Events

		private void btn_SysInfo_Click(object sender, System.EventArgs e)
		{
			string strSysInfo = String.Empty;
			
			// When no existing msinfo32 file is found, the click does nothing and no message is
			// shown.
			if (GetMsinfo32Path(ref strSysInfo))
				StartSysInfo(strSysInfo);
		}

		#endregion
	}
}
