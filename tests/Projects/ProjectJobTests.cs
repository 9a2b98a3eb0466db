/*
 * Drives the project jobs of the File menu and the Options dialog in the shared running studio:
 * new, open, save, save as, close, recent projects, reopening at start, and failing templates.
 * Each test gets its own temporary folder and registers it as the default value of an
 * AssemblyFolders key, which creating a .NET project needs. Dispose closes any open project
 * without prompting and moves back to Bin before deleting the folder. NewProject answers the New
 * Project dialog and returns the texts of any message boxes. MakeProject builds on it to leave a
 * saved, closed Java project on disk for the open and recent-project tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using AlvaTra.Studio.BoiStudio.Project;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs.Panels;
using Crownwood.Magic.Menus;
using Xunit;
using static Tests.Projects.RunningStudio;

namespace Tests.Projects
{
	/// <summary>
	/// Belongs to the WorkBench collection so that it never runs alongside other tests that drive
	/// the same studio.
	/// </summary>
	[Collection("WorkBench")]
	public class ProjectJobTests : IDisposable
	{
		/// <summary>
		/// A key under HKLM whose default value (the empty value name) is set to the test folder.
		/// </summary>
		const string AssemblyFolders = @"SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\SSAIntegrationAssemblies";
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "projjobs-" + Guid.NewGuid().ToString("N"));

		public ProjectJobTests()
		{
			Start();
			Directory.CreateDirectory(m_dir);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AssemblyFolders))
				key.SetValue("", m_dir);
		}

		public void Dispose()
		{
			Manager.DoClose(true);
			Directory.SetCurrentDirectory(Bin);
			Directory.Delete(m_dir, true);
		}

		/// <summary>File ▸ New Project with the dialog answered.</summary>
		List<string> NewProject(string type, string name)
		{
			// Selects only the list item whose text equals the type. The returned list is empty
			// when creation succeeded and otherwise holds the error texts.
			return Dialogs.Answer(() => Command("NewProject").TriggerClick(), f =>
			{
				foreach (ListViewItem item in Get<ListView>(f, "projectList").Items)
					item.Selected = item.Text == type;
				Get<TextBox>(f, "projectName").Text = name;
				Get<TextBox>(f, "projectLocation").Text = m_dir;
				Dialogs.Click(f, "OK");
			});
		}

		[Theory]
		[InlineData(".NET Project File", ".ownp", "DotNet")]
		[InlineData("GalderaERP Project File", ".owbp", "GalderaERP")]
		[InlineData("Java Project File", ".owjp", "Java")]
		public void NewProjectMakesItsFolderAndFileFromTheTemplate(string type, string extension, string buildType)
		{
			Assert.Empty(NewProject(type, "Orders"));
			// The project gets a folder of its name under the location, with a file of that name
			// plus the extension and an obj folder. For example, a Java project Orders yields
			// m_dir/Orders/Orders.owjp.
			string file = Path.Combine(m_dir, "Orders", "Orders" + extension);
			Assert.Equal(file, Manager.FileName);
			Assert.True(Directory.Exists(Path.Combine(m_dir, "Orders", "obj")));
			var doc = new XmlDocument();
			doc.Load(file);
			Assert.Equal("Orders", doc.DocumentElement.GetAttribute("name"));
			Assert.Equal(buildType, Manager.BuildType);
			Assert.Equal("Orders", Tree.Nodes[0].Text);
		}
	
		/// <summary>A closed Java project of this name in the temporary folder, with a.qcd in it.</summary>
		string MakeProject(string name)
		{
			// After saving, DoClose(true) closes the project, so the returned path names a project
			// that is no longer open.
			NewProject("Java Project File", name);
			string file = Manager.FileName;
			File.WriteAllText(Path.Combine(m_dir, name, "a.qcd"), "<QCD/>");
			Manager.Add(Path.Combine(m_dir, name, "a.qcd"), false);
			Manager.Save();
			Manager.DoClose(true);
			return file;
		}

		static void Focus()
		{
			// Saving acts on the focused view, so the workbench is activated and the tree focused
			// first.
			WorkBench.GetInstance().Activate();
			Tree.Focus();
			Pump();
		}

		[Fact]
		public void OpenProjectLoadsTheFileAndItsItemsAndListsItFirstInRecentProjects()
		{
			string file = MakeProject("Shop");
			Assert.Empty(Dialogs.Answer(() => Command("OpenProject").TriggerClick(), Dialogs.File(file)));
			Assert.Equal(file, Manager.FileName);
			Assert.Equal("a.qcd", Tree.Nodes[0].Nodes[0].Text);
			// Opening also records the file as the most recent project and makes the project
			// folder the current directory.
			Assert.Equal(file, ((RecentProjectsCommand)Command("RecentProjects")).MostRecentProject());
			Assert.Equal(Path.GetDirectoryName(file), Directory.GetCurrentDirectory());
		}

		[Fact]
		public void OpenProjectRefusesAFileNoProjectPluginKnowsAndABrokenProjectFile()
		{
			string text = Path.Combine(m_dir, "notes.txt");
			File.WriteAllText(text, "");
			var texts = Dialogs.Answer(() => Command("OpenProject").TriggerClick(), Dialogs.File(text));
			// A .txt file that no plugin claims is refused as not a project file. A known
			// extension holding malformed XML fails on load; either way nothing stays open.
			Assert.Contains("is not a valid project file", Assert.Single(texts));
			Assert.False(Manager.IsProjectOpen);

			string broken = Path.Combine(m_dir, "Broken.owjp");
			File.WriteAllText(broken, "<project>");
			texts = Dialogs.Answer(() => Command("OpenProject").TriggerClick(), Dialogs.File(broken));
			Assert.Contains("Failed to open project file", Assert.Single(texts));
			Assert.False(Manager.IsProjectOpen);
		}

		[Fact]
		public void SaveAndSaveAsWriteTheProjectWhenTheExplorerHasTheFocus()
		{
			NewProject("Java Project File", "Shop");
			Focus();
			Manager.PackageName = "com.shop";
			Assert.True(Manager.Dirty);
			Command("Save").TriggerClick();
			Assert.False(Manager.Dirty);
			Assert.Contains("com.shop", File.ReadAllText(Manager.FileName));

			string copy = Path.Combine(m_dir, "Copy.owjp");
			Assert.Empty(Dialogs.Answer(() => Command("SaveAs").TriggerClick(), Dialogs.File(copy)));
			Assert.Equal(copy, Manager.FileName);
			Assert.Contains("com.shop", File.ReadAllText(copy));
		}

		[Fact]
		public void CloseProjectEmptiesTheExplorer()
		{
			NewProject("Java Project File", "Shop");
			Command("CloseProject").TriggerUpdate();
			Assert.True(Command("CloseProject").Enabled);
			// the explorer has the focus again and its properties marked the project changed
			Dialogs.Answer(() => Command("CloseProject").TriggerClick(), f => Dialogs.Click(f, "No"));
			// Answering No at the close prompt still closes the project and empties the tree,
			// after which CloseProject is disabled.
			Assert.False(Manager.IsProjectOpen);
			Assert.Empty(Tree.Nodes);
			Command("CloseProject").TriggerUpdate();
			Assert.False(Command("CloseProject").Enabled);
		}

		[Fact]
		public void RecentProjectsReopensAProjectAndDropsOneThatIsGone()
		{
			string first = MakeProject("First"), second = MakeProject("Second");
			var recent = (RecentProjectsCommand)Command("RecentProjects");
			// MakeProject opened Second last, so it heads the list.
			Assert.Equal(second, recent.MostRecentProject());
			PickRecent(recent, first);
			Assert.Equal(first, Manager.FileName);

			Manager.DoClose(true);
			File.Delete(second);
			// Picking a path whose file was deleted shows one message and opens nothing. The path
			// is also dropped, which leaves First at the head.
			var texts = Dialogs.Answer(() => PickRecent(recent, second));
			Assert.Contains("will be removed from the Recent Projects list", Assert.Single(texts));
			Assert.False(Manager.IsProjectOpen);
			Assert.Equal(first, recent.MostRecentProject());
		}

		/// <summary>Picks a path from the Recent Projects sub-menu.</summary>
		static void PickRecent(RecentProjectsCommand recent, string path)
		{
			// The update rebuilds the sub-menu before its items are searched. Each item's Tag
			// holds a full path, and the private click handler is invoked for the matching one.
			recent.RecentProjects_Update(null, null);
			foreach (MenuCommand item in Get<MenuCommand>(recent, "m_container").MenuCommands)
				if ((string)item.Tag == path)
					typeof(RecentProjectsCommand).GetMethod("RecentProjects_Click", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(recent, new object[] { item, EventArgs.Empty });
		}

		[Fact]
		public void TheLastProjectIsReopenedAtStartWhenTheOptionSaysSo()
		{
			string file = MakeProject("Shop");
			// Open followed by CanExit leaves no project open while the file is remembered as the
			// last project, so PreStartApp starts from a closed studio.
			Manager.FileName = file;
			Manager.Open();
			Assert.True(App.CanExit());
			Assert.False(Manager.IsProjectOpen);
			var options = new DataPersister("Options_Environment_Project");
			options.SetValue("LoadLastProject", "False");
			// With LoadLastProject set to False, PreStartApp opens nothing; with True it reopens
			// the remembered file.
			App.PreStartApp();
			Assert.False(Manager.IsProjectOpen);
			options.SetValue("LoadLastProject", "True");
			App.PreStartApp();
			Assert.Equal(file, Manager.FileName);

			Assert.True(App.CanExit());
			File.Delete(file);
			// A remembered project whose file is gone gives one message and no open project. The
			// option is set back to False afterwards so that later starts do not reopen anything.
			var texts = Dialogs.Answer(() => App.PreStartApp());
			Assert.Contains("cannot be opened and will be removed", Assert.Single(texts));
			Assert.False(Manager.IsProjectOpen);
			options.SetValue("LoadLastProject", "False");
		}
	
		[Fact]
		public void NewProjectRefusesABadOrTakenName()
		{
			// A name with a leading space is refused. A second Shop in the same location is
			// refused as already existing, and no project is left open.
			Assert.Contains("Project name cannot have", NewProject("Java Project File", " Shop")[0]);
			Assert.False(Manager.IsProjectOpen);
			NewProject("Java Project File", "Shop");
			Manager.DoClose(true);
			Assert.Contains("already exists", NewProject("Java Project File", "Shop")[0]);
			Assert.False(Manager.IsProjectOpen);
		}

		/// <summary>The plug-in of this name as the plug-in manager holds it, its template not yet loaded.</summary>
		static IProject Unloaded(string name)
		{
			foreach (IProject project in AlvaTra.Studio.Framework.Plugins.PluginManager.GetInstance().GetProjects())
				if (project.Name == name)
				{
					// Clearing the private m_templateFile makes the plugin load its template again
					// on the next New Project, so the failures below are reached.
					project.GetType().GetField("m_templateFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(project, null);
					return project;
				}
			return null;
		}

		[Fact]
		public void NewProjectMakesNoProjectWhenTheTemplateCannotLoad()
		{
			Unloaded(".NET Project File");
			// Removing the key makes creating a .NET project fail with a message naming the
			// missing key.
			Registry.LocalMachine.DeleteSubKey(AssemblyFolders);
			Assert.Contains("SSAIntegrationAssemblies does not exist", NewProject(".NET Project File", "Net")[0]);
			Assert.False(Manager.IsProjectOpen);

			Unloaded("Java Project File");
			string template = Path.Combine(Bin, "AlvaTra.Studio.Project.Java.template");
			// The Java template is moved aside and moved back in finally, so a failed assertion
			// cannot leave later tests without it.
			File.Move(template, template + ".away");
			try { Assert.Contains("Failed to load template file", NewProject("Java Project File", "Shop")[0]); }
			finally { File.Move(template + ".away", template); }
			Assert.False(Manager.IsProjectOpen);
		}

		[Fact]
		public void OptionsKeepTheRecentProjectsCountAndTheProjectLocationAndLastProjectChoice()
		{
			string location = Path.Combine(m_dir, "Projects");
			Directory.CreateDirectory(location);
			ProjectEnvironmentPanel panel = null;
			// The first answer fills the options form: node 0/0 selects the general panel and node
			// 0/1 the project panel, each before its controls are looked up. Browse then opens a
			// folder browser, answered OK, and the options form itself is closed with OK.
			var texts = Dialogs.Answer(() => Command("Options").TriggerClick(), f =>
			{
				TreeView tree = Get<TreeView>(f, "optionTreeView");
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				Get<NumericUpDown>(Find(f, typeof(GeneralEnvironmentPanel)), "spnbx_RecentProjects").Value = 2;
				tree.SelectedNode = tree.Nodes[0].Nodes[1];
				panel = (ProjectEnvironmentPanel)Find(f, typeof(ProjectEnvironmentPanel));
				Get<TextBox>(panel, "txtbx_projectLocation").Text = location;
				Get<CheckBox>(panel, "chkbx_LastProject").Checked = true;
				Dialogs.Click(panel, "Browse...");
			},
			f => Dialogs.Click(f, "OK"),   // the folder browser, on the folder typed
			f => Dialogs.Click(f, "OK"));
			Assert.Empty(texts);
			var general = new DataPersister("Options_Environment_General");
			Assert.Equal("2", general.GetValue("RecentProjects"));
			var recent = (RecentProjectsCommand)Command("RecentProjects");
			// The command's NO_OF_RECENT_PROJECTS follows the saved option. The option is then set
			// back to 4 and re-read by the command.
			Assert.Equal(2, Get<int>(recent, "NO_OF_RECENT_PROJECTS"));
			general.SetValue("RecentProjects", "4");
			recent.UpdateOptions();
			var options = new DataPersister("Options_Environment_Project");
			Assert.Equal(location, options.GetValue("ProjectLocation"));
			Assert.Equal("True", options.GetValue("LoadLastProject"));
			options.SetValue("LoadLastProject", "False");

			string proposed = null;
			// New Project proposes the saved ProjectLocation in its location box.
			Dialogs.Answer(() => Command("NewProject").TriggerClick(), f => proposed = Get<TextBox>(f, "projectLocation").Text);
			Assert.Equal(location, proposed);
		}
	}
}
