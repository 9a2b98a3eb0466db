/*
 * Creates a project through the New Project dialog, runs two importers into it one after the
 * other, and checks that both imported definition files end up on disk, in the project tree and in
 * the saved project file. The constructor starts the shared studio and Dispose closes it again.
 * Import finds the import sub-menu item by its label and calls the command's non-public click
 * handler inside WizardSteps.Run. WizardSteps.Run feeds each wizard page to the next step delegate
 * and returns the texts of any message boxes shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using Crownwood.Magic.Menus;
using Tests.Projects;
using Xunit;
using static Tests.Projects.RunningStudio;

namespace Tests.Importers
{
	/// <summary>
	/// Project ▸ Import in the running studio, behind the licence gate (the stand-in refuses, so the
	/// menu stays disabled): the import menu item's click runs ProjectView's import handler with
	/// the item's importer on the selected project folder, and each wizard is stepped through as a
	/// user would.
	/// </summary>
	[Collection("WorkBench")]
	public class GalderaERPAndBorStudioTests : IDisposable
	{
		/// <summary>
		/// A unique folder for each test instance, created by the field initialiser before the
		/// constructor runs, so projects from different runs never collide; Dispose deletes it
		/// recursively.
		/// </summary>
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "erpbor-" + Guid.NewGuid().ToString("N"))).FullName;

		public GalderaERPAndBorStudioTests()
		{
			// The studio is shared by the WorkBench collection, whose tests xUnit runs one at a
			// time rather than in parallel.
			Start();
		}

		public void Dispose()
		{
			// The project is closed without prompting before its folder goes. The current
			// directory is set back to Bin first, because the studio moves it into the project
			// folder when a project is opened.
			Manager.DoClose(true);
			Directory.SetCurrentDirectory(Bin);
			Directory.Delete(m_dir, true);
		}

		/// <summary>Clicks the menu item Project ▸ Import ▸ label, with the wizard's steps.</summary>
		static List<string> Import(string label, params Action<Form>[] steps)
		{
			// CreateMenuItems()[0] is the Import sub-menu. Single throws if no item, or more than
			// one, carries the label, so a renamed importer fails here instead of importing
			// nothing.
			ImportCommand command = (ImportCommand)Command("Import");
			MenuCommand item = command.CreateMenuItems()[0].MenuCommands.Cast<MenuCommand>().Single(m => m.Text == label);
			// The click handler is private, so it is fetched by reflection and invoked with the
			// menu item as sender, as a real click would pass it.
			MethodInfo click = typeof(ImportCommand).GetMethod("ImportClickHandler", BindingFlags.NonPublic | BindingFlags.Instance);
			return WizardSteps.Run(() => click.Invoke(command, new object[] { item, EventArgs.Empty }), steps);
		}

		[Fact]
		public void ImportedDefinitionsJoinTheProject()
		{
			// Answer returns the texts of message boxes raised while the action runs, so Empty
			// means the project was created without any error.
			Assert.Empty(Dialogs.Answer(() => Command("NewProject").TriggerClick(), f =>
			{
				foreach (ListViewItem item in Get<ListView>(f, "projectList").Items)
					item.Selected = item.Text == "GalderaERP Project File";
				Get<TextBox>(f, "projectName").Text = "Orders";
				Get<TextBox>(f, "projectLocation").Text = m_dir;
				Dialogs.Click(f, "OK");
			}));
			// The new project is the tree's only root; selecting it makes its folder the import
			// target.
			TreeNode project = Tree.Nodes[0];
			Tree.SelNode = project;

			Assert.Empty(Import("Import from GalderaERP",
				w => { WizardSteps.Choose(w, "comboBoxBusComponents", "erpdictionary"); WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Get<RadioButton>(w, "radioButtonLibraries").Checked = true; WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Choose(w, "comboBoxPackages", "tc - Common"); WizardSteps.Choose(w, "comboBoxModules", "com - Common Data"); WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Get<ListView>(w, "listViewItems").Items[0].Selected = true; WizardSteps.Click(w, "Import"); },
				w => WizardSteps.Click(w, "Finish")));
			// Reselected so that the second import also targets the project folder, whatever
			// selection the first import left behind.
			Tree.SelNode = project;
			List<string> boxes = Import("Import from Business Object Repository (BOR)",
				w => { WizardSteps.Get<RadioButton>(w, "radioButtonBor").Checked = true; WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Choose(w, "comboBoxBusComponents", "bor"); WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Get<ListView>(w, "listViewBusinessObjects").Items[0].Selected = true; WizardSteps.Click(w, "Import"); },
				w => WizardSteps.Click(w, "Finish"));
			// The second wizard raises exactly one message box; Single fails if there are none or
			// several.
			Assert.StartsWith("Using the Business Object Repository", boxes.Single());

			string folder = Path.Combine(m_dir, "Orders");
			Assert.True(File.Exists(Path.Combine(folder, "tccomdll0010Manager.qcd")));
			Assert.True(File.Exists(Path.Combine(folder, "CustomerManager.qcd")));
			// Ordinal ordering sorts uppercase 'C' before lowercase 't', so CustomerManager comes
			// first whatever order the tree holds them in.
			Assert.Equal(new[] { "CustomerManager.qcd", "tccomdll0010Manager.qcd" },
				project.Nodes.Cast<TreeNode>().Select(n => n.Text).Where(t => t.EndsWith(".qcd")).OrderBy(t => t, StringComparer.Ordinal));
			// The saved file names both files only if the imports added them as project entries,
			// not just as tree nodes.
			Manager.Save();
			string saved = File.ReadAllText(Manager.FileName);
			Assert.Contains("tccomdll0010Manager.qcd", saved);
			Assert.Contains("CustomerManager.qcd", saved);
		}
	}
}
