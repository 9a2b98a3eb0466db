using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AlvaTra.Studio.Framework.SourceControl
{
	/// <summary>
	/// The studio's access to a source-control provider. The installed providers are those named
	/// under HKLM\SOFTWARE\SourceCodeControlProvider\InstalledSCCProviders (each value: the
	/// provider's registry key, whose SCCServerPath names the provider's assembly); the one chosen in
	/// the Source Control options, else the default (ProviderRegKey), is loaded once, at start. With
	/// no provider, nothing is under source control, every edit may proceed, and the operations
	/// throw SCCException.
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
			LoadProvider();
		}

		public static SCCAssistant GetInstance()
		{
			return s_instance;
		}

		/// <summary>
		/// Loads the chosen provider: the public class of its assembly that has the source-control
		/// functions (SccOpenProject, ...).
		/// </summary>
		private void LoadProvider()
		{
			m_provider = null;
			m_projectName = null;
			m_providerName = new DataPersister("Options_SourceControl").GetValue("Provider") as string;
			if (m_providerName == null)
			{
				m_providerName = GetDefaultProvider();
			}
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(GetProviderKey(m_providerName)))
				{
					foreach (Type type in Assembly.LoadFrom((string)key.GetValue("SCCServerPath")).GetExportedTypes())
					{
						if (type.GetMethod("SccOpenProject") != null)
						{
							m_provider = Activator.CreateInstance(type);
						}
					}
				}
			}
			catch (Exception)
			{
				// Not installed, or its assembly can't be loaded: no source control.
			}
		}

		#endregion

		#region Providers

		/// <summary>
		/// The names of the installed providers; null when there are none.
		/// </summary>
		public static string[] GetInstalledProviders()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(InstalledProvidersKey))
			{
				return (key == null || key.ValueCount == 0) ? null : key.GetValueNames();
			}
		}

		public static string GetDefaultProvider()
		{
			string defaultKey;
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ProvidersKey))
			{
				defaultKey = key == null ? null : key.GetValue("ProviderRegKey") as string;
			}
			string[] providers = GetInstalledProviders();
			if (defaultKey != null && providers != null)
			{
				foreach (string name in providers)
				{
					if (String.Compare(GetProviderKey(name), defaultKey, true) == 0)
					{
						return name;
					}
				}
			}
			return null;
		}

		private static string GetProviderKey(string providerName)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(InstalledProvidersKey))
			{
				return key == null || providerName == null ? null : key.GetValue(providerName) as string;
			}
		}

		public bool IsProviderAvailable
		{
			get { return m_provider != null; }
		}

		public bool IsSCCProjectOpen
		{
			get { return m_projectName != null; }
		}

		public bool IsGetLatestVersionsSupported
		{
			get { return m_provider != null && m_provider.GetType().GetMethod("SccGet") != null; }
		}

		public string ProjectName
		{
			get { return m_projectName; }
		}

		public void ShowAdvanceOptions(IntPtr ownerHandle)
		{
			Call("SccGetCommandOptions", ownerHandle);
		}

		#endregion

		#region Project and Files

		/// <summary>
		/// Opens the provider's project for the project file's folder, as the user of the Source
		/// Control options (login id), else the system's user.
		/// </summary>
		public void OpenProject(string projectFile, string sccProjectName)
		{
			string user = new DataPersister("Options_SourceControl").GetValue("LoginId") as string;
			if (user == null || user.Length == 0)
			{
				user = SystemInformation.UserName;
			}
			Call("SccOpenProject", user, sccProjectName, Path.GetDirectoryName(Path.GetFullPath(projectFile)));
			m_projectName = sccProjectName;
		}

		public void CloseProject()
		{
			if (m_projectName != null)
			{
				Call("SccCloseProject");
			}
			m_projectName = null;
		}

		/// <summary>
		/// True when the file may be changed now: not while it is checked in, or checked out by another.
		/// </summary>
		public bool CanChange(string fileName)
		{
			SCCFileStatus status = GetFileStatus(fileName);
			return status != SCCFileStatus.CheckedIn && status != SCCFileStatus.NotAvailableForCheckOut;
		}

		public SCCFileStatus GetFileStatus(string fileName)
		{
			if (m_provider == null || m_projectName == null)
			{
				return SCCFileStatus.NotInSourceControl;
			}
			int status = (int)Call("SccQueryInfo", fileName);
			if ((status & StatusOutOther) != 0)
			{
				return SCCFileStatus.NotAvailableForCheckOut;
			}
			if ((status & StatusCheckedOut) != 0)
			{
				return SCCFileStatus.CheckedOut;
			}
			return (status & StatusControlled) != 0 ? SCCFileStatus.CheckedIn : SCCFileStatus.NotInSourceControl;
		}

		/// <summary>
		/// Puts the project under source control: the provider names its project for the project
		/// file, onChange records that name in the project file, then the project file and the given
		/// files (null for none) are added.
		/// </summary>
		public void AddProject(string projectFile, string[] files, SCCPropertyChangeDelegate onChange)
		{
			string name = (string)Call("SccGetProjPath", projectFile);
			OpenProject(projectFile, name);
			if (onChange != null)
			{
				onChange();
			}
			ArrayList toAdd = new ArrayList();
			toAdd.Add(projectFile);
			if (files != null)
			{
				toAdd.AddRange(files);
			}
			for (int i = toAdd.Count - 1; i >= 0; i--)
			{
				if (GetFileStatus((string)toAdd[i]) != SCCFileStatus.NotInSourceControl)
				{
					toAdd.RemoveAt(i);
				}
			}
			try
			{
				Call("SccAdd", ToArray(toAdd), "");
			}
			finally
			{
				RaiseStatusChange(toAdd);
			}
		}

		public void CheckOut(ArrayList files)
		{
			CheckOutForm form = new CheckOutForm();
			string[] selected = Select(form, files);
			if (selected != null)
			{
				Run("SccCheckout", selected, form.Comments);
			}
		}

		public void UndoCheckOut(ArrayList files)
		{
			string[] selected = Select(new UndoCheckOutForm(), files);
			if (selected != null)
			{
				Run("SccUncheckout", selected, null);
			}
		}

		/// <summary>
		/// Checks in the selected files with the comment; those not yet under source control are added.
		/// </summary>
		public void CheckIn(ArrayList files)
		{
			CheckInForm form = new CheckInForm();
			string[] selected = Select(form, files);
			if (selected != null)
			{
				ArrayList toAdd = new ArrayList();
				ArrayList toCheckIn = new ArrayList();
				foreach (string file in selected)
				{
					(GetFileStatus(file) == SCCFileStatus.NotInSourceControl ? toAdd : toCheckIn).Add(file);
				}
				try
				{
					Call("SccAdd", ToArray(toAdd), form.Comments);
					Call("SccCheckin", ToArray(toCheckIn), form.Comments);
				}
				finally
				{
					RaiseStatusChange(new ArrayList(selected));
				}
			}
		}

		public void GetLatestVersions(ArrayList files)
		{
			Run("SccGet", ToArray(files), null);
		}

		public void CompareVersions(string fileName)
		{
			Call("SccDiff", fileName);
		}

		public void History(string fileName)
		{
			Call("SccHistory", fileName);
		}

		public void Properties(string fileName)
		{
			Call("SccProperties", fileName);
		}

		private static SCCException NoProvider()
		{
			string text = "No source control provider is available.";
			return new SCCException("", "", text, text);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Lists the files in the dialog, all checked; the checked ones after OK, else null.
		/// </summary>
		private static string[] Select(SourceControlForm form, ArrayList files)
		{
			using (form)
			{
				foreach (string file in files)
				{
					form.AddFile(file);
				}
				return form.ShowDialog() == DialogResult.OK ? form.CheckedFiles : null;
			}
		}

		/// <summary>
		/// Runs a provider function on the files (with the comment, unless null), then reports
		/// their status.
		/// </summary>
		private void Run(string function, string[] files, string comment)
		{
			try
			{
				if (comment == null)
				{
					Call(function, new object[] { files });
				}
				else
				{
					Call(function, files, comment);
				}
			}
			finally
			{
				RaiseStatusChange(new ArrayList(files));
			}
		}

		private void RaiseStatusChange(ArrayList files)
		{
			Hashtable fileStatus = new Hashtable();
			foreach (string file in files)
			{
				fileStatus[file] = GetFileStatus(file);
			}
			if (OnStatusChange != null && fileStatus.Count > 0)
			{
				OnStatusChange(this, fileStatus);
			}
		}

		/// <summary>
		/// Calls a function of the provider; what it refuses is thrown as SCCException.
		/// </summary>
		private object Call(string function, params object[] args)
		{
			if (m_provider == null)
			{
				throw NoProvider();
			}
			try
			{
				return m_provider.GetType().GetMethod(function).Invoke(m_provider, args);
			}
			catch (TargetInvocationException e)
			{
				throw new SCCException("Source control provider: " + m_providerName, "", "", e.InnerException.Message);
			}
		}

		private static string[] ToArray(ArrayList files)
		{
			return (string[])files.ToArray(typeof(string));
		}

		#endregion

		#region Class Data
		const string ProvidersKey = @"SOFTWARE\SourceCodeControlProvider";
		const string InstalledProvidersKey = ProvidersKey + @"\InstalledSCCProviders";
		// The provider's status flags
		const int StatusControlled = 1, StatusCheckedOut = 2, StatusOutOther = 4;
		static SCCAssistant s_instance = new SCCAssistant();
		object m_provider;
		string m_providerName;
		string m_projectName;
		#endregion
	}
}
