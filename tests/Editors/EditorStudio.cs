using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Plugins;
using AlvaTra.Studio.Framework.Properties;

namespace Tests.Editors
{
	/// <summary>
	/// Runs a test inside the running studio: BoiStudio.exe's Main in an application domain of its
	/// own (as Tests.Studio starts it), the test on the studio's thread once its window shows, then
	/// File ▸ Exit. Editors are opened as the studio opens them (PluginManager.GetEditor).
	/// </summary>
	public static class EditorStudio
	{
		public static readonly string Bin = Path.GetDirectoryName(typeof(EditorStudio).Assembly.Location);
		public static readonly string Data = Path.Combine(Bin, "..", "tests", "Editors", "data");
		static readonly string Files = Path.Combine(Path.GetTempPath(), "edtests");

		/// <summary>
		/// The test must capture nothing: it runs in the studio's domain. Each step after the first
		/// runs from the studio's message loop once the one before has returned and the loop has
		/// handled what it posted (keys, commands) and gone idle.
		/// </summary>
		public static void Run(params Action[] test)
		{
			string config = Path.Combine(Bin, "xunit", "xunit.console.xml");
			string home = Path.Combine(Path.GetTempPath(), "edstudio-" + Guid.NewGuid().ToString("N"));
			File.Copy(Path.Combine(Bin, "BoiStudio.xml"), config, true);
			Directory.CreateDirectory(home);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
			AppDomain domain = AppDomain.CreateDomain("studio", null, new AppDomainSetup { ApplicationBase = Bin });
			string failure;
			try
			{
				var runner = (StudioRunner)domain.CreateInstanceAndUnwrap(typeof(StudioRunner).Assembly.FullName, typeof(StudioRunner).FullName);
				failure = runner.Run(Path.Combine(Bin, "BoiStudio.exe"), test);
			}
			finally
			{
				AppDomain.Unload(domain);
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
				File.Delete(config);
				Directory.Delete(home, true);
				if (Directory.Exists(Files))
					Directory.Delete(Files, true);
			}
			if (failure != null)
				throw new Xunit.Sdk.XunitException(failure);
		}

		public static WorkBench WorkBench
		{
			get { return WorkBench.GetInstance(); }
		}

		/// <summary>A copy of a sample (or of the given text) in a fresh folder.</summary>
		public static string Copy(string sample, string name = null, string text = null)
		{
			string dir = Path.Combine(Files, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name ?? sample);
			File.WriteAllText(path, text ?? File.ReadAllText(Path.Combine(Data, sample)));
			return path;
		}

		public static IEditor Open(string path)
		{
			IEditor editor = PluginManager.GetInstance().GetEditor(path);
			editor.Open();
			Application.DoEvents();
			return editor;
		}

		/// <summary>Runs an action, handing each modal form that appears to handle, which closes it.</summary>
		public static void Modal(Action action, Action<Form> handle)
		{
			var timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
					if (f.Modal && f.Visible)
						handle(f);
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
		}

		/// <summary>
		/// Writes a file from outside while a control of its editor has the focus, runs the studio's
		/// messages and idle time for three seconds, the watcher's events with them, and gives the
		/// control the focus again.
		/// </summary>
		public static void ChangeOnDisk(Control focus, string path, string text)
		{
			Focus(focus);
			File.WriteAllText(path, text);
			for (var watch = System.Diagnostics.Stopwatch.StartNew(); watch.ElapsedMilliseconds < 3000; System.Threading.Thread.Sleep(20))
			{
				Application.DoEvents();
				Application.RaiseIdle(EventArgs.Empty);
			}
			// the user goes on in the editor
			Focus(focus);
			Application.RaiseIdle(EventArgs.Empty);
		}

		/// <summary>
		/// Posts keys to the window that has the keyboard focus, as Mono's keyboard driver does: a
		/// character as WM_CHAR, a key as WM_KEYDOWN and WM_KEYUP. The message loop handles them once
		/// the step returns.
		/// </summary>
		public static void Press(string chars, params Keys[] keys)
		{
			Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
			Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
			MethodInfo post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
			IntPtr focus = (IntPtr)xplat.GetMethod("GetFocus", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null);
			foreach (char c in chars)
				post.Invoke(null, new object[] { focus, Enum.ToObject(msg, 0x0102), (IntPtr)c, IntPtr.Zero });
			foreach (Keys key in keys)
				foreach (int m in new[] { 0x0100, 0x0101 })
					post.Invoke(null, new object[] { focus, Enum.ToObject(msg, m), (IntPtr)(int)key, IntPtr.Zero });
		}

		/// <summary>
		/// Chooses a command from the menu bar as the mouse does: the menu opens, which updates its
		/// commands, and the item is clicked unless it is grey.
		/// </summary>
		public static void Menu(string menu, string item)
		{
			foreach (ToolStripMenuItem top in Find<MenuStrip>(WorkBench, m => true).Items)
				if (top.Text.Replace("&", "") == menu)
				{
					top.ShowDropDown();
					foreach (ToolStripItem i in top.DropDownItems)
						if (i.Text.Replace("&", "") == item)
						{
							if (!i.Enabled)
							{
								top.HideDropDown();
								throw new InvalidOperationException(menu + " > " + item + " is grey");
							}
							i.PerformClick();
							return;
						}
				}
			throw new ArgumentException(menu + " > " + item);
		}

		/// <summary>Edit ▸ Go To with the line typed and Enter pressed.</summary>
		public static void GoTo(string line)
		{
			bool typed = false;
			Modal(() => Menu("Edit", "Go To..."), f =>
			{
				if (!typed)
					Press(line, Keys.Return);
				typed = true;
			});
		}

		/// <summary>Types characters into a text control as the keyboard does.</summary>
		public static void Type(Control control, string text)
		{
			foreach (char c in text)
				Call(control, "OnKeyPress", new KeyPressEventArgs(c));
		}

		public static void Focus(Control control)
		{
			control.Focus();
			Application.DoEvents();
		}

		public static Control Find(Control parent, string name)
		{
			foreach (Control c in parent.Controls)
			{
				Control found = c.Name == name ? c : Find(c, name);
				if (found != null)
					return found;
			}
			return null;
		}

		public static T Find<T>(Control parent, Predicate<T> match) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				T found = c is T && match((T)c) ? (T)c : Find(c, match);
				if (found != null)
					return found;
			}
			return null;
		}

		public static void Click(Control parent, string button)
		{
			((Button)Find(parent, button)).PerformClick();
		}

		public static PropertiesManager Grid
		{
			get { return (PropertiesManager)typeof(PropertiesManager).GetField("s_instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); }
		}

		/// <summary>Changes a row of the Properties pad as the user does.</summary>
		public static void EditProperty(string label, object value)
		{
			GridItem item = Grid.SelectedGridItem;
			while (item.Parent != null)
				item = item.Parent;
			// The grid row's own setter, which the row's editor calls.
			Call(FindItem(item, label), "SetValue", value, null);
		}

		static GridItem FindItem(GridItem parent, string label)
		{
			foreach (GridItem child in parent.GridItems)
			{
				GridItem found = child.Label == label ? child : FindItem(child, label);
				if (found != null)
					return found;
			}
			return null;
		}

		public static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null)
					return m.Invoke(o, args);
			}
			throw new MissingMethodException(o.GetType().Name, name);
		}

		/// <summary>Prints a document onto a bitmap (this machine has no printer); returns its pages.</summary>
		public static int PrintedPages(System.Drawing.Printing.PrintDocument doc, System.Drawing.Rectangle margins)
		{
			using (var bitmap = new System.Drawing.Bitmap(850, 1100))
			using (var g = System.Drawing.Graphics.FromImage(bitmap))
			{
				Call(doc, "OnBeginPrint", new System.Drawing.Printing.PrintEventArgs());
				int pages = 0;
				System.Drawing.Printing.PrintPageEventArgs e;
				do
				{
					e = new System.Drawing.Printing.PrintPageEventArgs(g, margins, new System.Drawing.Rectangle(0, 0, 850, 1100), null);
					Call(doc, "OnPrintPage", e);
					pages++;
				} while (e.HasMorePages && pages < 100);
				return pages;
			}
		}
	}

	/// <summary>Starts the studio in its domain and runs the test once the workbench shows.</summary>
	public class StudioRunner : MarshalByRefObject
	{
		Action[] m_test;
		int m_step;
		string m_failure;
		bool m_started;

		public string Run(string exe, Action[] test)
		{
			m_test = test;
			using (var timer = new Timer { Interval = 200 })
			{
				timer.Tick += Tick;
				timer.Start();
				AppDomain.CurrentDomain.ExecuteAssembly(exe);
			}
			return m_failure;
		}

		void Tick(object sender, EventArgs e)
		{
			// The licence stand-in refuses: its box comes before the window.
			foreach (Form form in new ArrayList(Application.OpenForms))
				if (form.Modal)
					form.Close();
			WorkBench workbench = WorkBench.GetInstance();
			if (m_started || !workbench.Visible)
				return;
			m_started = true;
			((Timer)sender).Stop();
			// Mono fires no tick while a tick runs, so the test runs from outside it.
			workbench.BeginInvoke(new MethodInvoker(Test));
		}

		void Test()
		{
			try
			{
				// Idle time asks the clipboard's owner whether Paste may be enabled; this studio takes
				// it from an earlier test's, which nobody pumps and which would keep the idle waiting.
				if (m_step == 0)
					Clipboard.SetText(" ");
				m_test[m_step++]();
			}
			catch (Exception e)
			{
				m_failure = e.ToString();
			}
			if (m_failure == null && m_step < m_test.Length)
			{
				var next = new Timer { Interval = 300 };
				next.Tick += delegate { next.Dispose(); WorkBench.GetInstance().BeginInvoke(new MethodInvoker(Test)); };
				next.Start();
				return;
			}
			foreach (IEditor editor in WorkBench.GetInstance().GetEditors())
				editor.Close(true);
			AlvaTra.Studio.Framework.Commands.CommandManager.GetInstance().Get("Exit").TriggerClick();
		}
	}
}
