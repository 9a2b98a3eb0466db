using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using Crownwood.Magic.Menus;
using Xunit;

namespace Tests.Studio
{
	/// <summary>
	/// Starts the studio through BoiStudio.exe's Main, each start in an application domain of its
	/// own: the workbench and the managers are singletons of the domain, and running Main gives the
	/// domain its entry assembly, where the studio looks up configured classes first. The licence
	/// stand-in refuses, so the studio runs unlicensed. A timer closes each modal box as it appears
	/// (keeping its texts) and, once the main window shows, looks at it and chooses File ▸ Exit.
	/// </summary>
	public class StudioTests : IDisposable
	{
		static readonly string Bin = Path.GetDirectoryName(typeof(StudioTests).Assembly.Location);
		readonly string m_home = Path.Combine(Path.GetTempPath(), "studio-" + Guid.NewGuid().ToString("N"));
		readonly string m_config = Path.Combine(Bin, "xunit", "xunit.console.xml");

		public StudioTests()
		{
			// The studio loads the configuration beside the running program, here the test runner;
			// its layout file goes to the user's configuration folder.
			File.Copy(Path.Combine(Bin, "BoiStudio.xml"), m_config, true);
			Directory.CreateDirectory(m_home);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_home);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
			File.Delete(m_config);
			Directory.Delete(m_home, true);
		}

		static Seen Start(bool hideProperties, params string[] args)
		{
			AppDomain domain = AppDomain.CreateDomain("studio", null, new AppDomainSetup { ApplicationBase = Bin });
			try
			{
				var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
				return runner.Run(Path.Combine(Bin, "BoiStudio.exe"), args, hideProperties);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
		}

		[Fact]
		public void StartsUnlicensedWithMenusPadsAndWiredCommandsAndExits()
		{
			Seen seen = Start(false);

			Assert.Contains(seen.Boxes, b => b.Contains("Failed to retrieve license: The licence server refused the request"));
			Assert.Contains(seen.Boxes, b => b.Contains("User Name            :   No valid license"));   // Help ▸ About
			Assert.DoesNotContain(seen.Boxes, b => b.Contains("Not yet implemented"));
			Assert.Equal("BOI Studio", seen.Title);
			Assert.Equal("WorkBench", seen.Forms);   // the splash screen closed when the workbench loaded
			Assert.Equal(new[] { "&File", "&Edit", "&View", "&Project", "&Build", "&Tools", "&Window", "&Help" }, seen.Menus);
			Assert.Equal(new[] { "Find Results", "Output", "Project Explorer", "Properties Window" }, seen.Pads);
			// Update handlers of the project manager and the studio: no project, no editor.
			Assert.Equal("False &Save False", seen.Commands);
			// CanExit records that no project was open; the layout is written at exit.
			Assert.Equal("", seen.LastProjectLocation);
			Assert.True(File.Exists(Path.Combine(m_home, "BoiStudio", "BOI Studio", "layout.xml")));
		}

		[Fact]
		public void ReadsTheLayoutBackAndOpensTheFileNamedOnTheCommandLine()
		{
			Assert.Contains("Properties Window", Start(true).Pads);

			string file = Path.Combine(m_home, "notes.txt");
			File.WriteAllText(file, "");
			Seen seen = Start(false, file);

			Assert.DoesNotContain("Properties Window", seen.Pads);
			Assert.Contains("Project Explorer", seen.Pads);
			Assert.Equal(file, seen.RecentFile);
		}
	}

	[Serializable]
	public class Seen
	{
		public List<string> Boxes = new List<string>();
		public string Title, Forms, Commands, LastProjectLocation, RecentFile;
		public string[] Menus, Pads;
	}

	/// <summary>Runs Main in its domain and watches the windows from a timer.</summary>
	public class Runner : MarshalByRefObject
	{
		readonly Seen m_seen = new Seen();
		bool m_hideProperties, m_looked;

		public Seen Run(string exe, string[] args, bool hideProperties)
		{
			m_hideProperties = hideProperties;
			using (var timer = new Timer { Interval = 200 })
			{
				timer.Tick += Tick;
				timer.Start();
				AppDomain.CurrentDomain.ExecuteAssembly(exe, args);
			}
			m_seen.LastProjectLocation = (string)new DataPersister("Options_Environment_Project").GetValue("LastProjectLocation");
			m_seen.RecentFile = (string)new DataPersister("RecentFiles").GetValue("File1");
			return m_seen;
		}

		void Tick(object sender, EventArgs e)
		{
			foreach (Form form in new List<Form>(OpenForms()))
			{
				if (form.Modal)
				{
					m_seen.Boxes.Add(string.Join("|", Texts(form, new List<string>())));
					form.Close();
				}
			}
			WorkBench workbench = WorkBench.GetInstance();
			if (m_looked || !workbench.Visible)
				return;
			m_looked = true;

			m_seen.Title = workbench.Text;
			var forms = new List<string>();
			foreach (Form form in OpenForms())
				forms.Add(form.GetType().Name);
			m_seen.Forms = string.Join(" ", forms);
			var menus = new List<string>();
			foreach (Control control in workbench.Controls)
				if (control is MenuControl)
					foreach (MenuCommand menu in ((MenuControl)control).MenuCommands)
						menus.Add(menu.Text);
			m_seen.Menus = menus.ToArray();
			var pads = new List<string>();
			Pages(workbench, pads);
			pads.Sort();
			m_seen.Pads = pads.ToArray();

			CommandManager commands = CommandManager.GetInstance();
			ICommand closeProject = commands.Get("CloseProject"), save = commands.Get("Save");
			closeProject.TriggerUpdate();
			save.TriggerUpdate();
			m_seen.Commands = closeProject.Enabled + " " + save.Label + " " + save.Enabled;
			// Mono fires no tick while a tick runs, so the boxes that follow are opened from outside it.
			workbench.BeginInvoke(new MethodInvoker(AboutAndExit));
		}

		void AboutAndExit()
		{
			CommandManager commands = CommandManager.GetInstance();
			WorkBench workbench = WorkBench.GetInstance();
			commands.Get("HelpAbout").TriggerClick();
			// Help ▸ Contents, Index, Search reach WorkBench.ShowHelp (Mono shows no help viewer).
			foreach (string help in new[] { "Contents", "Index", "Search" })
				commands.Get(help).TriggerClick();
			if (m_hideProperties)
				workbench.HidePad("Properties");
			new DataPersister("Options_Environment_Project").SetValue("LastProjectLocation", "before exit");
			commands.Get("Exit").TriggerClick();
		}

		static IEnumerable<Form> OpenForms()
		{
			foreach (Form form in Application.OpenForms)
				yield return form;
		}

		static List<string> Texts(Control control, List<string> texts)
		{
			texts.Add(control.Text);
			foreach (Control child in control.Controls)
				Texts(child, texts);
			return texts;
		}

		static void Pages(Control control, List<string> pads)
		{
			if (control is System.Windows.Forms.TabPage)
				pads.Add(control.Text);
			foreach (Control child in control.Controls)
				Pages(child, pads);
		}
	}
}
