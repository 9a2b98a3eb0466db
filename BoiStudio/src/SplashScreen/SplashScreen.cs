using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaTra.Studio.BoiStudio.SplashScreen
{
	/// <summary>
	/// The window shown while the studio starts. Main shows it before the licence check; it is
	/// closed when the workbench has loaded (IController.CloseSplashScreen) or when the start
	/// fails.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		private static SplashScreen s_instance;

		private System.Windows.Forms.Label labelProduct;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelStatus;

		/// <summary>
		/// A closed splash screen is disposed, so the next call builds a new one.
		/// </summary>
		public static SplashScreen GetInstance()
		{
			if (s_instance == null || s_instance.IsDisposed)
			{
				s_instance = new SplashScreen();
			}
			return s_instance;
		}

		private SplashScreen()
		{
			InitializeComponent();

			labelProduct.Text = Application.ProductName;
			labelVersion.Text = "Version " + Application.ProductVersion;
		}

		/// <summary>
		/// Main shows the splash screen before any message loop runs, so it is painted at once.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Refresh();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelProduct = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelProduct
			// 
			this.labelProduct.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.labelProduct.Location = new System.Drawing.Point(16, 40);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new System.Drawing.Size(368, 40);
			this.labelProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(16, 88);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(368, 20);
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(16, 160);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(368, 20);
			this.labelStatus.Text = "Starting...";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SplashScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelStatus,
																		  this.labelVersion,
																		  this.labelProduct});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
