/*
 * Exercises the project explorer's jobs on one project that is rebuilt for every test in the
 * shared running studio. The constructor creates a Java project through the New Project dialog,
 * writes and includes a file and a folder, leaves one file unincluded, saves, refreshes and gives
 * the tree the focus. Dispose turns Show All Files back off and closes the project, so the next
 * test finds a clean explorer. The helpers drive the tree as a user would: they find nodes by
 * label, select them and rename them in place. The tests then check the files on disk, the
 * manager's entries and the message boxes that Dialogs.Answer collects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlvaTra.Studio.BoiStudio.Project;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Properties;
using Xunit;
using static Tests.Projects.RunningStudio;

namespace Tests.Projects
{
	/// <summary>
	/// The project explorer's jobs on an open Java project "Shop" holding a.qcd and the folder Defs,
	/// with b.txt beside them outside the project.
	/// </summary>
	[Collection("WorkBench")]
	public class ExplorerTests : IDisposable
	{
		/// <summary>
		/// Created in the constructor. The project lives in its subfolder Shop, so a file written
		/// directly into m_dir, as in the AddExistingItem test, lies outside the project.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "projexplorer-" + Guid.NewGuid().ToString("N"));
		readonly string m_shop;

		public ExplorerTests()
		{
			Start();
			Directory.CreateDirectory(m_dir);
			Dialogs.Answer(() => Command("NewProject").TriggerClick(), f =>
			{
				foreach (ListViewItem item in Get<ListView>(f, "projectList").Items)
					item.Selected = item.Text == "Java Project File";
				Get<TextBox>(f, "projectName").Text = "Shop";
				Get<TextBox>(f, "projectLocation").Text = m_dir;
				Dialogs.Click(f, "OK");
			});
			// The project folder as the manager reports it, read once New Project has succeeded;
			// At builds every path from it.
			m_shop = Manager.ProjectFolder;
			File.WriteAllText(At("a.qcd"), "<QCD/>");
			File.WriteAllText(At("b.txt"), "");
			Directory.CreateDirectory(At("Defs"));
			// a.qcd is added as a file and Defs as a folder (second argument true). b.txt is
			// written but never added, which is what the Show All Files and IncludeExclude tests
			// rely on.
			Manager.Add(At("a.qcd"), false);
			Manager.Add(At("Defs"), true);
			// Saved, then refreshed, so the tree is rebuilt from the stored entries.
			Manager.Save();
			Command("Refresh").TriggerClick();
			// The workbench is activated, the tree focused and messages pumped, because the reload
			// question and saving act on the view that has the focus.
			WorkBench.GetInstance().Activate();
			Tree.Focus();
			Pump();
		}

		public void Dispose()
		{
			// Show All Files is a toggle that stays set on the shared explorer. It is clicked only
			// when a test left it on, since an unconditional click would switch it on for the next
			// test.
			if (Explorer.ShowAllFiles)
				Command("ShowAllFiles").TriggerClick();
			Manager.DoClose(true);
			Directory.SetCurrentDirectory(Bin);
			Directory.Delete(m_dir, true);
		}

		string At(params string[] parts)
		{
			return System.IO.Path.Combine(m_shop, System.IO.Path.Combine(parts));
		}

		/// <summary>
		/// Depth-first search by label from the roots (nodes null) or from a given subtree,
		/// returning the first match in pre-order. When a label occurs twice, as a.qcd does after a
		/// copy into Defs, callers pass the subtree that holds the one they want.
		/// </summary>
		static ProjectExplorerNode Node(string text, TreeNodeCollection nodes = null)
		{
			foreach (ProjectExplorerNode node in nodes ?? Tree.Nodes)
			{
				ProjectExplorerNode found = node.Text == text ? node : Node(text, node.Nodes);
				if (found != null)
					return found;
			}
			return null;
		}

		static void Select(string text)
		{
			// Clearing the selection first makes the next assignment a real change, so the
			// selection handlers run even when that node was already selected.
			Tree.SelNode = null;
			Tree.SelNode = Node(text);
		}

		[Fact]
		public void ShowAllFilesAddsWhatIsOutsideTheProjectAndRefreshReadsTheDisk()
		{
			// Before Show All Files, only included items have nodes. Afterwards an unincluded file
			// shows as Excluded, and obj, the folder New Project makes, shows as
			// ExcludedCollapsed.
			Assert.NotNull(Node("a.qcd"));
			Assert.Null(Node("b.txt"));
			Command("ShowAllFiles").TriggerClick();
			Assert.Equal("Excluded", Node("b.txt").State);
			Assert.Equal("ExcludedCollapsed", Node("obj").State);
			File.WriteAllText(At("Defs", "c.txt"), "");
			// A file written after the listing gets no node until Refresh reads the disk again.
			Assert.Null(Node("c.txt"));
			Command("Refresh").TriggerClick();
			Assert.Equal("Excluded", Node("c.txt").State);
		}

		[Fact]
		public void OpenHandsTheSelectedFileToItsEditorPlugin()
		{
			File.WriteAllText(At("x.fwtest"), "");
			Manager.Add(At("x.fwtest"), false);
			Command("Refresh").TriggerClick();
			Select("x.fwtest");
			Command("Open").TriggerClick();
			// FwTestEditorPlugin records the path it was asked to open, and the .fwtest extension
			// routes the file to it.
			Assert.Equal(At("x.fwtest"), Tests.Framework.FwTestEditorPlugin.Created);
		}

		/// <summary>Renames the node as a user does: F2, type, Enter.</summary>
		static System.Collections.Generic.List<string> Rename(string text, string label)
		{
			Select(text);
			Command("Rename").TriggerClick();
			ProjectExplorerNode node = Node(text);
			Assert.True(node.IsEditing);
			((TextBox)Find(Tree, typeof(TextBox))).Text = label;
			// The in-place edit box is the TextBox child of the tree. EndEdit(false) commits the
			// typed label rather than cancelling it, and Pump lets the rename handler run. The
			// returned list holds any message text that the handler showed.
			return Dialogs.Answer(() => { node.EndEdit(false); Pump(); });
		}

		[Fact]
		public void RenameRenamesTheFileAndItsProjectEntry()
		{
			Assert.Empty(Rename("a.qcd", "c.qcd"));
			Assert.False(File.Exists(At("a.qcd")));
			Assert.True(File.Exists(At("c.qcd")));
			Assert.NotNull(Node("c.qcd"));
			Assert.NotNull(Manager.Get(At("c.qcd")));
			// '..' is refused with exactly one message box, and the file keeps its earlier name.
			Assert.Contains("Please enter a valid name", Assert.Single(Rename("c.qcd", "..")));
			Assert.True(File.Exists(At("c.qcd")));
		}

		[Fact]
		public void RenamingTheProjectNodeRenamesTheProjectOnlyToAValidName()
		{
			Assert.Empty(Rename("Shop", "Store"));
			Assert.Equal("Store", Manager.ProjectName);
			// Renaming the project only marks it dirty. A name containing a dot is refused with
			// one message, and the name stays unchanged.
			Assert.True(Manager.Dirty);
			Assert.Contains("Project name cannot have", Assert.Single(Rename("Store", "a.b")));
			Assert.Equal("Store", Manager.ProjectName);
		}

		[Fact]
		public void DeleteRemovesTheFileAndItsEntryOnlyWhenConfirmed()
		{
			Select("a.qcd");
			// Without an OK answer the delete confirmation is declined and the file survives;
			// answering OK deletes the file, its node and its entry.
			Assert.Single(Dialogs.Answer(() => Explorer.Delete()));
			Assert.True(File.Exists(At("a.qcd")));
			Assert.Contains("will be deleted permanently", Assert.Single(Dialogs.Answer(() => Explorer.Delete(), "OK")));
			Assert.False(File.Exists(At("a.qcd")));
			Assert.Null(Node("a.qcd"));
			Assert.Null(Manager.Get(At("a.qcd")));
		}

		[Fact]
		public void CopyAndCutPasteIntoAFolderAndIncludeTheCopy()
		{
			Select("a.qcd");
			Assert.True(Explorer.CanCopy());
			Explorer.Copy();
			Select("Defs");
			Assert.True(Explorer.CanPaste());
			Explorer.Paste();
			Assert.True(File.Exists(At("a.qcd")));
			// The copy leaves the original at the root and adds an included copy under Defs. Node
			// searches Defs' children because a.qcd now appears twice.
			Assert.NotNull(Manager.Get(At("Defs", "a.qcd")));
			Assert.Equal("Defs", Node("a.qcd", Node("Defs").Nodes).Parent.Text);

			File.WriteAllText(At("d.qcd"), "<QCD/>");
			Manager.Add(At("d.qcd"), false);
			Command("Refresh").TriggerClick();
			Select("d.qcd");
			Explorer.Cut();
			Select("Defs");
			Explorer.Paste();
			// Cut and paste moves the file: both the file and its project entry leave the root and
			// reappear under Defs.
			Assert.False(File.Exists(At("d.qcd")));
			Assert.True(File.Exists(At("Defs", "d.qcd")));
			Assert.NotNull(Manager.Get(At("Defs", "d.qcd")));
			Assert.Null(Manager.Get(At("d.qcd")));
		}

		[Fact]
		public void DraggingAFileOntoAFolderMovesIt()
		{
			Select("a.qcd");
			var bounds = Node("Defs").Bounds;
			// The drop point lies two pixels inside the Defs node and is converted to screen
			// coordinates, as DragEventArgs carries them, so the drop lands on Defs.
			var point = Tree.PointToScreen(new System.Drawing.Point(bounds.X + 2, bounds.Y + 2));
			var data = new DataObject(new ProjectDataObject("DragDrop", new[] { At("a.qcd") }));
			// The private drop handler is invoked directly. The allowed effects are Move|Copy and
			// the chosen effect is Move, so the file is moved rather than copied.
			typeof(ProjectView).GetMethod("treeView_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Explorer,
				new object[] { Tree, new DragEventArgs(data, 0, point.X, point.Y, DragDropEffects.Move | DragDropEffects.Copy, DragDropEffects.Move) });
			Assert.True(File.Exists(At("Defs", "a.qcd")));
			Assert.False(File.Exists(At("a.qcd")));
			Assert.Equal("Defs", Node("a.qcd").Parent.Text);
			Assert.NotNull(Manager.Get(At("Defs", "a.qcd")));
		}

		[Fact]
		public void ThePropertiesPadShowsTheProjectsSettingsAndSetsThem()
		{
			var pad = (PropertiesManager)Find(WorkBench.GetInstance(), typeof(PropertiesManager));
			Select("a.qcd");
			// With a file selected the pad shows nothing; with the project node selected it shows
			// the manager itself.
			Assert.Null(pad.SelectedObject);
			Select("Shop");
			Assert.Same(Manager, pad.SelectedObject);
			// Setting through the property descriptor goes through the manager's setter, as the
			// pad's grid would.
			TypeDescriptor.GetProperties(pad.SelectedObject)["PackageName"].SetValue(pad.SelectedObject, "com.shop");
			Assert.True(Manager.Dirty);
			Command("Save").TriggerClick();
			Assert.Contains("value=\"com.shop\"", File.ReadAllText(Manager.FileName));
		}

		[Theory]
		[InlineData("PackageName", "com shop", "may not contain spaces")]
		[InlineData("DomainName", "  ", "at least one character")]
		[InlineData("OutputDir", @"...\out", "'...' is not allowed")]
		public void ProjectSettersRefuseBadValues(string property, string value, string message)
		{
			// The setter's exception may arrive wrapped, so its message is read from the inner
			// exception when there is one. A refused value must leave the project clean.
			Exception e = Record.Exception(() => TypeDescriptor.GetProperties(Manager)[property].SetValue(Manager, value));
			Assert.Contains(message, (e.InnerException ?? e).Message);
			Assert.False(Manager.Dirty);
		}

		[Fact]
		public void AChangeOnDiskIsOfferedForReloadWhenTheExplorerHasTheFocus()
		{
			string file = Manager.FileName;
			var pad = (PropertiesManager)Find(WorkBench.GetInstance(), typeof(PropertiesManager));
			pad.Focus();
			Pump();
			// The project file is changed on disk while the properties pad has the focus. The
			// manager's private m_fileOnDiskModified flag is then polled, for up to 10 seconds
			// with messages pumped, until the watcher has seen the change.
			File.WriteAllText(file, File.ReadAllText(file).Replace("name=\"Shop\"", "name=\"Changed\""));
			var watch = System.Diagnostics.Stopwatch.StartNew();
			while (!Get<bool>(Manager, "m_fileOnDiskModified") && watch.ElapsedMilliseconds < 10000)
				Pump();
			// the write's further change events
			System.Threading.Thread.Sleep(1000);
			Pump();
			// Moving the focus back to the tree raises the reload question. Answering Yes reloads
			// the file, so the new name shows both in the manager and on the root node.
			var texts = Dialogs.Answer(() => { Tree.Focus(); Pump(); }, "Yes");
			Assert.Contains("has been changed, do you want to reload it?", Assert.Single(texts));
			Assert.Equal("Changed", Manager.ProjectName);
			Assert.Equal("Changed", Tree.Nodes[0].Text);

			// with the focus in the explorer the question comes at once
			Tree.Focus();
			// With the focus already in the tree, the question comes while events are pumped for
			// two seconds. Answering No keeps the name that was loaded before.
			texts = Dialogs.Answer(() =>
			{
				File.WriteAllText(file, File.ReadAllText(file).Replace("name=\"Changed\"", "name=\"Again\""));
				for (watch.Restart(); watch.ElapsedMilliseconds < 2000; System.Threading.Thread.Sleep(50))
					Application.DoEvents();
			}, "No");
			Assert.Contains("has been changed", texts[0]);
			Assert.Equal("Changed", Manager.ProjectName);
		}
	
		[Fact]
		public void TheRefusingLicenceKeepsTheProjectEditsDisabled()
		{
			Select("Shop");
			foreach (string id in new[] { "NewFolder", "AddNewItem", "AddExistingItem" })
			{
				// TriggerUpdate recomputes Enabled. Each of the three commands must stay disabled
				// on the project node, and IncludeExclude on a file.
				Command(id).TriggerUpdate();
				Assert.False(Command(id).Enabled, id);
			}
			Select("a.qcd");
			Command("IncludeExclude").TriggerUpdate();
			Assert.False(Command("IncludeExclude").Enabled);
		}

		// Behind the licence gate: the handlers, as a test calls them.

		[Fact]
		public void NewFolderMakesAFreshlyNamedIncludedFolderToRename()
		{
			// Run twice on Defs: the first folder takes the name NewFolder, and the second,
			// finding that name taken, becomes NewFolder2, which is left in label editing.
			for (int i = 0; i < 2; i++)
			{
				Select("Defs");
				Command("NewFolder").TriggerClick();
			}
			Assert.True(Directory.Exists(At("Defs", "NewFolder")));
			ProjectExplorerNode node = Node("NewFolder2");
			Assert.True(node.IsEditing);
			// Cancelling the edit keeps the proposed name; the folder is already a project entry
			// by then.
			node.EndEdit(true);
			Assert.NotNull(Manager.Get(At("Defs", "NewFolder2")));
		}

		/// <summary>
		/// Returns a dialog answer that selects only the named template, types the file name and
		/// presses Open.
		/// </summary>
		static Action<Form> NewItem(string template, string name)
		{
			return f =>
			{
				foreach (ListViewItem item in Get<ListView>(f, "templateList").Items)
					item.Selected = item.Text == template;
				Get<TextBox>(f, "fileName").Text = name;
				Dialogs.Click(f, "Open");
			};
		}

		[Theory]
		[InlineData("Query Content Description File", "q", "q.qcd", "<QCD />")]
		[InlineData("Document Content Description File", "d", "d.dcd", "<DCD />")]
		[InlineData("Text File", "t.txt", "t.txt", "")]
		public void AddNewItemMakesTheFileOfItsTemplateInTheFolderAndIncludesIt(string template, string name, string file, string content)
		{
			// Selecting a.qcd places the new file in its folder, the project root. The template
			// adds its extension, so q becomes q.qcd, while t.txt already carries one and stays
			// t.txt.
			Select("a.qcd");
			Assert.Empty(Dialogs.Answer(() => Command("AddNewItem").TriggerClick(), NewItem(template, name)));
			Assert.Equal(content, File.ReadAllText(At(file)).Trim());
			Assert.NotNull(Manager.Get(At(file)));
			Assert.Same(Node(file), Tree.SelNode);
		}

		[Fact]
		public void AddNewItemKeepsAnExistingFileUnlessToldToReplaceIt()
		{
			Select("Shop");
			// The New Project Item form is answered by the delegate; No is the answer to the
			// already-exists question, so a.qcd keeps its content.
			var texts = Dialogs.Answer(() => Command("AddNewItem").TriggerClick(), "No", NewItem("Query Content Description File", "a.qcd"));
			Assert.Contains("already exists", texts[0]);
			Assert.Equal("<QCD/>", File.ReadAllText(At("a.qcd")));
		}

		[Fact]
		public void AddExistingItemCopiesTheFileInAndIncludesItButNoProjectFile()
		{
			// e.dcd lies in m_dir, outside the project, so adding it copies it into the selected
			// folder Defs and includes the copy.
			string outside = System.IO.Path.Combine(m_dir, "e.dcd");
			File.WriteAllText(outside, "<DCD/>");
			Select("Defs");
			Assert.Empty(Dialogs.Answer(() => Command("AddExistingItem").TriggerClick(), Dialogs.File(outside)));
			Assert.True(File.Exists(At("Defs", "e.dcd")));
			Assert.NotNull(Manager.Get(At("Defs", "e.dcd")));
			Assert.True(Tree.IsTreeNodeSelected(Node("e.dcd")));

			// Picking the project's own file is refused with a message.
			var texts = Dialogs.Answer(() => Command("AddExistingItem").TriggerClick(), Dialogs.File(Manager.FileName));
			Assert.Contains("Project Files cannot be added", texts[0]);
		}

		[Fact]
		public void IncludeAndExcludeToggleTheProjectEntry()
		{
			// Show All Files gives the unincluded b.txt a node to select. The command's label
			// follows the state of the selected node, so it changes after each click.
			Command("ShowAllFiles").TriggerClick();
			Select("b.txt");
			ICommand command = Command("IncludeExclude");
			command.TriggerUpdate();
			Assert.Equal("Include In Project", command.Label);
			command.TriggerClick();
			Assert.NotNull(Manager.Get(At("b.txt")));
			Assert.Equal("default", Node("b.txt").State);
			command.TriggerUpdate();
			Assert.Equal("Exclude From Project", command.Label);
			command.TriggerClick();
			Assert.Null(Manager.Get(At("b.txt")));
			Assert.Equal("Excluded", Node("b.txt").State);
		}
	}
}
