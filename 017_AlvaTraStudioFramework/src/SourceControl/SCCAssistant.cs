using System;
using System.Collections;

namespace AlvaTra.Studio.Framework.SourceControl
{
	/// <summary>
	/// The studio's access to a source-control provider. With no provider installed, nothing is
	/// under source control, every edit may proceed, and the operations throw SCCException.
	/// </summary>
	public class SCCAssistant
	{
		#region Types

		public enum SCCFileStatus
		{
			NotInSourceControl,
			CheckedIn,
			CheckedOut,
			CheckedOutExclusive,
			NotAvailableForCheckOut
		}

		/// <summary>
		/// fileStatus maps each file's full path to its SCCFileStatus.
		/// </summary>
		public delegate void StatusChangedHandler(object sender, Hashtable fileStatus);
		public delegate void SCCPropertyChangeDelegate();

		public event StatusChangedHandler OnStatusChange;

		#endregion

		#region Constructors

		private SCCAssistant()
		{
		}

		public static SCCAssistant GetInstance()
		{
			return s_instance;
		}

		#endregion

		#region Providers

		/// <summary>
		/// The names of the installed providers; null when there are none.
		/// </summary>
		public static string[] GetInstalledProviders()
		{
			return null;
		}

		public static string GetDefaultProvider()
		{
			return null;
		}

		public bool IsProviderAvailable
		{
			get { return false; }
		}

		public bool IsSCCProjectOpen
		{
			get { return m_projectName != null; }
		}

		public bool IsGetLatestVersionsSupported
		{
			get { return false; }
		}

		public string ProjectName
		{
			get { return m_projectName; }
		}

		public void ShowAdvanceOptions(IntPtr ownerHandle)
		{
			throw NoProvider();
		}

		#endregion

		#region Project and Files

		public void OpenProject(string projectFile, string sccProjectName)
		{
			throw NoProvider();
		}

		public void CloseProject()
		{
			m_projectName = null;
		}

		/// <summary>
		/// True when the file may be changed now.
		/// </summary>
		public bool CanChange(string fileName)
		{
			return true;
		}

		public SCCFileStatus GetFileStatus(string fileName)
		{
			return SCCFileStatus.NotInSourceControl;
		}

		public void AddProject(string projectFile, string[] files, SCCPropertyChangeDelegate onChange)
		{
			throw NoProvider();
		}

		public void CheckOut(ArrayList files)
		{
			throw NoProvider();
		}

		public void UndoCheckOut(ArrayList files)
		{
			throw NoProvider();
		}

		public void CheckIn(ArrayList files)
		{
			throw NoProvider();
		}

		public void GetLatestVersions(ArrayList files)
		{
			throw NoProvider();
		}

		public void CompareVersions(string fileName)
		{
			throw NoProvider();
		}

		public void History(string fileName)
		{
			throw NoProvider();
		}

		public void Properties(string fileName)
		{
			throw NoProvider();
		}

		private static SCCException NoProvider()
		{
			string text = "No source control provider is available.";
			return new SCCException("", "", text, text);
		}

		#endregion

		#region Class Data
		static SCCAssistant s_instance = new SCCAssistant();
		string m_projectName;
		#endregion
	}
}
