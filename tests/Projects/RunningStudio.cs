using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlvaTra.Studio.BoiStudio;
using AlvaTra.Studio.BoiStudio.Project;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;

namespace Tests.Projects
{
	/// <summary>
	/// The studio as Main and WorkBench.Run join it, once per process on the test thread, without a
	/// licence (the stand-in refuses): BoiStudio reads its configuration beside the running program
	/// (here the test runner, so BoiStudio.xml is copied there), initializes on the workbench, and
	/// the workbench is shown, without a message loop of its own (tests pump it).
	/// </summary>
	public static class RunningStudio
	{
		public static BoiStudio Studio;
		public static ProjectManager Manager;
		public static readonly string Bin = Path.GetDirectoryName(typeof(RunningStudio).Assembly.Location);

		public static void Start()
		{
			if (Studio != null)
				return;
			// the framework tests' configuration goes first: the managers are singletons
			Tests.Framework.Studio.Load();
			File.Copy(Path.Combine(Bin, "BoiStudio.xml"), Application.ExecutablePath.ToLower().Replace(".exe", ".xml"), true);
			WorkBench workbench = WorkBench.GetInstance();
			Dialogs.Answer(delegate
			{
				Studio = new BoiStudio(null);
				typeof(WorkBench).GetField("m_controller", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(workbench, Studio);
				Studio.Initialize(workbench);
				workbench.Show();
				Pump();
			}, null);
			Manager = (ProjectManager)typeof(BoiStudio).GetField("m_projectManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Studio);
		}

		public static ProjectView Explorer
		{
			get { return (ProjectView)Find(WorkBench.GetInstance(), typeof(ProjectView)); }
		}

		public static MultiSelectTreeView Tree
		{
			get { return Get<MultiSelectTreeView>(Explorer, "m_treeView"); }
		}

		public static ICommand Command(string id)
		{
			return CommandManager.GetInstance().Get(id);
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
				Application.DoEvents();
		}

		public static Control Find(Control parent, Type type)
		{
			foreach (Control c in parent.Controls)
			{
				Control found = type.IsInstanceOfType(c) ? c : Find(c, type);
				if (found != null)
					return found;
			}
			return null;
		}

		public static T Get<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}
	}

	/// <summary>
	/// Runs an action that opens modal forms on this thread. A message box is closed and its text
	/// kept; the first other modal form is handed to fill, which answers it as a user would (fill
	/// may open message boxes); any form left open afterwards is closed, its texts kept.
	/// </summary>
	public static class Dialogs
	{
		public static List<string> Answer(Action action, Action<Form> fill)
		{
			var texts = new List<string>();
			var seen = new List<Form>();
			bool busy = false;
			var timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				var open = new List<Form>();
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
						open.Add(f);
				foreach (Form f in open)
				{
					FieldInfo box = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (box != null)
					{
						texts.Add((string)box.GetValue(f));
						f.Close();
					}
					else if (busy)
						continue;
					else if (fill != null && !seen.Contains(f))
					{
						seen.Add(f);
						busy = true;
						try { fill(f); }
						finally { busy = false; }
					}
					else
					{
						texts.Add(Texts(f));
						f.Close();
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		/// <summary>Answers a file dialog with a path.</summary>
		public static Action<Form> File(string path)
		{
			return delegate(Form f)
			{
				foreach (Control c in f.Controls)
					if (c.GetType() == typeof(ComboBox))
					{
						c.Text = path;
						break;
					}
				Click(f, "Open", "Save");
			};
		}

		public static void Click(Control parent, params string[] texts)
		{
			foreach (Control c in parent.Controls)
				if (c is Button && Array.IndexOf(texts, c.Text) >= 0)
				{
					((Button)c).PerformClick();
					return;
				}
		}

		static string Texts(Control c)
		{
			string s = c.Text;
			foreach (Control child in c.Controls)
				s += " " + Texts(child);
			return s;
		}
	}
}
