using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlvaTra.Studio.BoiStudio;
using AlvaTra.Studio.BoiStudio.Project;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;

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
		public static BoiStudio App;
		public static ProjectManager Manager;
		public static readonly string Bin = Path.GetDirectoryName(typeof(RunningStudio).Assembly.Location);

		public static void Start()
		{
			if (App != null)
				return;
			// the framework tests' configuration goes first: the managers are singletons
			Tests.Framework.Studio.Load();
			File.Copy(Path.Combine(Bin, "BoiStudio.xml"), Application.ExecutablePath.ToLower().Replace(".exe", ".xml"), true);
			// Mono's file dialogs open on the desktop folder and refuse every name while it is missing
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			WorkBench workbench = WorkBench.GetInstance();
			// the options dialog, made with the framework tests' configuration, found no Options command to hook
			bool hookOptions = Command("Options") == null;
			Dialogs.Answer(delegate
			{
				App = new BoiStudio(null);
				typeof(WorkBench).GetField("m_controller", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(workbench, App);
				App.Initialize(workbench);
				workbench.Show();
				// as WorkBench.Run shows the visible pads when no layout is stored
				workbench.ShowPad("Properties");
				Pump();
			});
			if (hookOptions)
				Command("Options").Click += (Command.CommandHandler)Delegate.CreateDelegate(typeof(Command.CommandHandler),
					OptionsDialog.GetInstance(), "ShowOptionsDialog");
			Manager = (ProjectManager)typeof(BoiStudio).GetField("m_projectManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(App);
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

		/// <summary>Handles the pending messages, then goes idle, as the message loop does.</summary>
		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
				Application.DoEvents();
			Application.RaiseIdle(EventArgs.Empty);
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
	/// Runs an action that opens modal forms on this thread. A message box is answered with the
	/// button given (else closed) and its text kept. Otherwise the topmost modal form is handed to
	/// the next fill, which answers it as a user would, or, with no fill left, closed and its texts
	/// kept. Mono's timer does not tick while its handler runs, so buttons are clicked after the
	/// handler returns.
	/// </summary>
	public static class Dialogs
	{
		public static List<string> Answer(Action action, params Action<Form>[] fills)
		{
			return Answer(action, null, fills);
		}

		public static List<string> Answer(Action action, string button, params Action<Form>[] fills)
		{
			var texts = new List<string>();
			var handled = new List<Form>();
			int used = 0;
			var timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form top = null;
				bool boxes = false;
				foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
				{
					// Mono's form finalizer lays out the owner, which fails once the domain unloads
					GC.SuppressFinalize(f);
					FieldInfo box = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (box != null)
					{
						boxes = true;
						texts.Add((string)box.GetValue(f));
						if (button == null || !Click(f, button))
							f.Close();
					}
					else if (f.Modal)
						top = f;
				}
				if (boxes || top == null)
					return;
				if (!handled.Contains(top))
					handled.Add(top);
				if (used < fills.Length)
					fills[used++](top);
				else
				{
					texts.Add(Texts(top));
					top.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally
			{
				timer.Stop();
				timer.Dispose();
				// The studio leaves its dialogs to the finalizer, which under Mono fails when the test
				// domain unloads (their fonts are finalized first) and stalls the unload.
				foreach (Form f in handled)
					f.Dispose();
			}
			return texts;
		}

		/// <summary>Answers a file dialog with a path.</summary>
		public static Action<Form> File(string path)
		{
			return delegate(Form f)
			{
				foreach (Control c in f.Controls)
					if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
						c.Text = path;
				Click(f, "Open", "Save");
			};
		}

		/// <summary>Clicks the first button (anywhere in the form) labelled with one of the texts.</summary>
		public static bool Click(Control parent, params string[] texts)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is Button && Array.IndexOf(texts, c.Text.Replace("&", "")) >= 0)
				{
					Button button = (Button)c;
					button.BeginInvoke((MethodInvoker)button.PerformClick);
					return true;
				}
				if (Click(c, texts))
					return true;
			}
			return false;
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
