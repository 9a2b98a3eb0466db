using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlvaTra.Studio.BoiStudio.Project;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.SourceControl;
using Tests.Projects;

namespace Tests.SourceControl
{
	/// <summary>
	/// The studio running in the test process (RunningStudio), with the file-based source-control provider
	/// registered (HKLM, a fresh registry in tests/run); opens projects as the studio does.
	/// </summary>
	public static class StudioHost
	{
		public static readonly string Bin = RunningStudio.Bin;
		public static ProjectManager Manager;
		public static ProjectView Explorer;

		public static void Load()
		{
			if (Manager != null)
				return;
			RunningStudio.Start();
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
			key.CreateSubKey(@"SOFTWARE\SourceCodeControlProvider").SetValue("ProviderRegKey", @"SOFTWARE\FileSourceControl");
			key.CreateSubKey(@"SOFTWARE\SourceCodeControlProvider\InstalledSCCProviders").SetValue("File Source Control", @"SOFTWARE\FileSourceControl");
			key.CreateSubKey(@"SOFTWARE\FileSourceControl").SetValue("SCCServerPath", Path.Combine(Bin, "FileSourceControl.dll"));
			// The provider is loaded when the assistant is first used, here before the registration.
			Call(SCCAssistant.GetInstance(), "LoadProvider");
			Manager = RunningStudio.Manager;
			Explorer = (ProjectView)((IList)Field(Manager, "m_views"))[0];
		}

		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "scctests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>A Java project (the plug-in's template) holding the given files (name, text), opened; its file.</summary>
		public static string OpenProject(string name, params string[] files)
		{
			return OpenProject("Java", ".owjp", name, files);
		}

		/// <summary>A project of the named plug-in's template and file extension, as above.</summary>
		public static string OpenProject(string plugin, string extension, string name, string[] files)
		{
			string dir = NewFolder(), list = "";
			for (int i = 0; i < files.Length; i += 2)
			{
				File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1]);
				list += "<file path='" + files[i] + "' type='File'/>";
			}
			string project = Path.Combine(dir, name + extension);
			File.WriteAllText(project, File.ReadAllText(Path.Combine(Bin, "AlvaTra.Studio.Project." + plugin + ".template"))
				.Replace("<project name=\"\"", "<project name=\"" + name + "\"").Replace("<target name=\"projectFiles\">", "<target name=\"projectFiles\">" + list));
			Manager.DoClose(true);
			Call(Manager, "OpenProject", project);
			return project;
		}

		public static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
				if (m.Name == name && m.GetParameters().Length == args.Length
					&& (args.Length == 0 || args[0] == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(args[0])))
					return m.Invoke(o, args);
			throw new MissingMethodException(name);
		}

		/// <summary>
		/// Runs an action, handing each modal form that appears to handle, which may click it; a form
		/// handle leaves open is closed. Returns the text each form showed (a message box's or an error
		/// dialog's message, else the title).
		/// </summary>
		public static List<string> Modal(Action action, Action<Form> handle = null)
		{
			var texts = new List<string>();
			var handled = new List<Form>();
			var timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (!f.Modal || !f.Visible)
						continue;
					FieldInfo box = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					FieldInfo message = f.GetType().GetField("m_Message", BindingFlags.NonPublic | BindingFlags.Instance);
					texts.Add(box != null ? (string)box.GetValue(f) : message != null ? ((Control)message.GetValue(f)).Text : f.Text);
					if (handle != null)
						handle(f);
					if (f.Visible)
						f.Close();
					if (!handled.Contains(f))
						handled.Add(f);
				}
			};
			timer.Start();
			try { action(); }
			finally
			{
				timer.Stop();
				timer.Dispose();
				// Left to the finalizer, a dialog would stall the test domain's unload under Mono.
				foreach (Form f in handled)
					f.Dispose();
			}
			return texts;
		}
	}
}
