// Stand-in for a source-control provider, the client of a version-control system that the studio drives
// through SCCAssistant, which can't be had: a plain file-based store. Its folder (value StoreFolder of the key
// the provider is registered under, HKLM\SOFTWARE\FileSourceControl; set with SccGetCommandOptions) holds one
// folder per project and, in it, one folder per added file (its path relative to the project folder) with each
// version as 1, 2, ..., a history file (version, date, user, comment per line) and, while the file is checked
// out, a checkout file naming the user. A checked-in file is made read-only in the working folder, a
// checked-out one writable.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FileSourceControl
{
	public class FileSccProvider
	{
		/// <summary>Status flags returned by SccQueryInfo.</summary>
		public const int Controlled = 1, CheckedOut = 2, OutOther = 4;

		const string SettingsKey = @"SOFTWARE\FileSourceControl";
		string m_user, m_project, m_localFolder;

		public static string StoreFolder
		{
			get
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SettingsKey))
				{
					return (string)key.GetValue("StoreFolder",
						Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "FileSourceControl"));
				}
			}
			set
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SettingsKey))
				{
					key.SetValue("StoreFolder", value);
				}
			}
		}

		/// <summary>The store project for a project file (named after it), created when missing.</summary>
		public string SccGetProjPath(string projectFile)
		{
			string name = Path.GetFileNameWithoutExtension(projectFile);
			Directory.CreateDirectory(Path.Combine(StoreFolder, name));
			return name;
		}

		public void SccOpenProject(string user, string sccProject, string localFolder)
		{
			if (!Directory.Exists(Path.Combine(StoreFolder, sccProject)))
				throw new IOException("The project '" + sccProject + "' is not in the store " + StoreFolder + ".");
			m_user = user;
			m_project = sccProject;
			m_localFolder = Path.GetFullPath(localFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		public void SccCloseProject()
		{
			m_project = null;
		}

		public int SccQueryInfo(string file)
		{
			string entry = Entry(file);
			if (entry == null || !Directory.Exists(entry))
				return 0;
			string owner = Owner(entry);
			return owner == null ? Controlled : owner == m_user ? Controlled | CheckedOut : Controlled | OutOther;
		}

		public void SccAdd(string[] files, string comment)
		{
			foreach (string file in files)
			{
				string entry = Entry(file);
				if (entry == null || Directory.Exists(entry))
					throw new IOException(file + " is already under source control or outside the project folder.");
				Directory.CreateDirectory(entry);
				AddVersion(entry, file, comment);
				File.SetAttributes(file, File.GetAttributes(file) | FileAttributes.ReadOnly);
			}
		}

		public void SccCheckout(string[] files, string comment)
		{
			foreach (string file in files)
			{
				string entry = Stored(file);
				if (Owner(entry) != null)
					throw new IOException(file + " is checked out by " + Owner(entry) + ".");
				File.WriteAllText(Path.Combine(entry, "checkout"), m_user + "\n" + comment);
				File.SetAttributes(file, File.GetAttributes(file) & ~FileAttributes.ReadOnly);
			}
		}

		public void SccCheckin(string[] files, string comment)
		{
			foreach (string file in files)
			{
				string entry = Mine(file);
				if (File.ReadAllText(file) != File.ReadAllText(Path.Combine(entry, Latest(entry).ToString())))
					AddVersion(entry, file, comment);
				File.Delete(Path.Combine(entry, "checkout"));
				File.SetAttributes(file, File.GetAttributes(file) | FileAttributes.ReadOnly);
			}
		}

		public void SccUncheckout(string[] files)
		{
			foreach (string file in files)
			{
				string entry = Mine(file);
				File.Delete(Path.Combine(entry, "checkout"));
				GetLatest(entry, file);
			}
		}

		/// <summary>Copies each file's latest version over the working file, except where the user has it checked out.</summary>
		public void SccGet(string[] files)
		{
			foreach (string file in files)
			{
				string entry = Stored(file);
				if (Owner(entry) != m_user)
					GetLatest(entry, file);
			}
		}

		public void SccDiff(string file)
		{
			string entry = Stored(file);
			string[] stored = File.ReadAllLines(Path.Combine(entry, Latest(entry).ToString()));
			string[] local = File.ReadAllLines(file);
			string diff = Diff(stored, local);
			Show("Compare " + Path.GetFileName(file), diff == null ? "The working file is identical to version " + Latest(entry) + "."
				: "Version " + Latest(entry) + " (-) and the working file (+):\r\n\r\n" + diff);
		}

		public void SccHistory(string file)
		{
			StringBuilder text = new StringBuilder("Version\tDate\tUser\tComment\r\n");
			foreach (string line in File.ReadAllLines(Path.Combine(Stored(file), "history")))
				text.Append(line).Append("\r\n");
			Show("History of " + Path.GetFileName(file), text.ToString());
		}

		public void SccProperties(string file)
		{
			string entry = Stored(file);
			string owner = Owner(entry);
			Show("Properties of " + Path.GetFileName(file), "File: " + file + "\r\nStored in: " + entry
				+ "\r\nLatest version: " + Latest(entry) + "\r\nStatus: " + (owner == null ? "checked in" : "checked out by " + owner));
		}

		/// <summary>Lets the user choose the store folder.</summary>
		public void SccGetCommandOptions(IntPtr owner)
		{
			using (Form form = new Form())
			{
				TextBox folder = new TextBox();
				Button ok = new Button(), cancel = new Button();
				form.Text = "File Source Control Options";
				form.ClientSize = new System.Drawing.Size(420, 80);
				folder.SetBounds(8, 12, 404, 20);
				folder.Text = StoreFolder;
				ok.SetBounds(250, 44, 75, 23);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				cancel.SetBounds(337, 44, 75, 23);
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				form.Controls.AddRange(new Control[] { folder, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog(Control.FromHandle(owner)) == DialogResult.OK)
					StoreFolder = folder.Text;
			}
		}

		#region Store

		/// <summary>The file's folder in the store; null outside the project folder.</summary>
		string Entry(string file)
		{
			if (m_project == null)
				throw new InvalidOperationException("No source-control project is open.");
			file = Path.GetFullPath(file);
			if (!file.StartsWith(m_localFolder, StringComparison.OrdinalIgnoreCase))
				return null;
			return Path.Combine(Path.Combine(StoreFolder, m_project), file.Substring(m_localFolder.Length));
		}

		string Stored(string file)
		{
			string entry = Entry(file);
			if (entry == null || !Directory.Exists(entry))
				throw new IOException(file + " is not under source control.");
			return entry;
		}

		string Mine(string file)
		{
			string entry = Stored(file);
			if (Owner(entry) != m_user)
				throw new IOException(file + " is not checked out" + (Owner(entry) == null ? "." : " by you."));
			return entry;
		}

		static string Owner(string entry)
		{
			string checkout = Path.Combine(entry, "checkout");
			return File.Exists(checkout) ? File.ReadAllText(checkout).Split('\n')[0] : null;
		}

		static int Latest(string entry)
		{
			string history = Path.Combine(entry, "history");
			return File.Exists(history) ? File.ReadAllLines(history).Length : 0;
		}

		void AddVersion(string entry, string file, string comment)
		{
			int version = Latest(entry) + 1;
			File.Copy(file, Path.Combine(entry, version.ToString()));
			File.AppendAllText(Path.Combine(entry, "history"), version + "\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t"
				+ m_user + "\t" + (comment ?? "").Replace("\r", "").Replace('\n', ' ') + "\n");
		}

		static void GetLatest(string entry, string file)
		{
			if (File.Exists(file))
				File.SetAttributes(file, File.GetAttributes(file) & ~FileAttributes.ReadOnly);
			File.Copy(Path.Combine(entry, Latest(entry).ToString()), file, true);
			File.SetAttributes(file, File.GetAttributes(file) | FileAttributes.ReadOnly);
		}

		#endregion

		#region Display

		/// <summary>The lines only in a (-) and only in b (+), in order, by the longest common subsequence; null when equal.</summary>
		static string Diff(string[] a, string[] b)
		{
			int[,] common = new int[a.Length + 1, b.Length + 1];
			for (int i = a.Length - 1; i >= 0; i--)
				for (int j = b.Length - 1; j >= 0; j--)
					common[i, j] = a[i] == b[j] ? common[i + 1, j + 1] + 1 : Math.Max(common[i + 1, j], common[i, j + 1]);
			StringBuilder text = new StringBuilder();
			int x = 0, y = 0;
			while (x < a.Length || y < b.Length)
			{
				if (x < a.Length && y < b.Length && a[x] == b[y])
				{
					x++;
					y++;
				}
				else if (y == b.Length || (x < a.Length && common[x + 1, y] >= common[x, y + 1]))
					text.Append("- " + (x + 1) + ": ").Append(a[x++]).Append("\r\n");
				else
					text.Append("+ " + (y + 1) + ": ").Append(b[y++]).Append("\r\n");
			}
			return text.Length == 0 ? null : text.ToString();
		}

		static void Show(string title, string text)
		{
			MessageBox.Show(text, title);
		}

		#endregion
	}
}
