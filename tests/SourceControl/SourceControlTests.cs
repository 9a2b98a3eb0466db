using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlvaTra.Studio.BoiStudio.Project;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.SourceControl;
using Xunit;
using static Tests.SourceControl.StudioHost;

namespace Tests.SourceControl
{
	/// <summary>
	/// The source-control jobs of the Project Explorer, through its command handlers, on a Java project put
	/// under the file-based provider's control; the store is read to see what each job did.
	/// </summary>
	[Collection("WorkBench")]
	public class SourceControlTests : IDisposable
	{
		string m_project, m_file, m_store;

		public SourceControlTests()
		{
			Load();
			m_store = NewFolder();
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FileSourceControl").SetValue("StoreFolder", m_store);
			m_project = OpenProject("Shop", "A.java", "class A {\n}\n",
				"Q.qcd", File.ReadAllText(Path.Combine(Bin, "..", "tests", "Editors", "data", "sample.qcd")));
			m_file = Path.Combine(Path.GetDirectoryName(m_project), "A.java");
			Modal(() => Run("AddProjectToSourceControl"));
		}

		public void Dispose()
		{
			Manager.DoClose(true);
			Environment.CurrentDirectory = Bin;
			Directory.Delete(Path.GetDirectoryName(m_project), true);
			Directory.Delete(m_store, true);
		}

		static void Run(string handler)
		{
			Call(Explorer, handler, new object[] { null });
		}

		ProjectExplorerNode Select(string path)
		{
			var node = (ProjectExplorerNode)Call(Explorer, "GetNodeFromFileName", path);
			((AlvaTra.Studio.Framework.MultiSelectTreeView)Field(Explorer, "m_treeView")).SelNode = null;
			((AlvaTra.Studio.Framework.MultiSelectTreeView)Field(Explorer, "m_treeView")).SelNode = node;
			return node;
		}

		/// <summary>Runs a job on the file, accepting its dialog with the comment given.</summary>
		System.Collections.Generic.List<string> Job(string handler, string comment = null)
		{
			Select(m_file);
			return Modal(() => Run(handler), f =>
			{
				if (f is SourceControlForm)
				{
					foreach (Control c in f.Controls)
						if (c is TextBox)
							c.Text = comment;
					f.AcceptButton.PerformClick();
				}
			});
		}

		string Stored(string name)
		{
			return Path.Combine(m_store, "Shop", name);
		}

		[Fact]
		public void AddProjectStoresTheFilesCheckedInAndShowsTheirStatusIcons()
		{
			Assert.Equal("Shop", SCCAssistant.GetInstance().ProjectName);
			Assert.Contains("name=\"scc.project.name\" value=\"Shop\"", File.ReadAllText(m_project));
			Assert.Equal(File.ReadAllText(m_project), File.ReadAllText(Path.Combine(Stored("Shop.owjp"), "1")));
			ProjectExplorerNode node = Select(m_file);
			Assert.Equal("CheckedIn", node.State);
			Assert.Equal(node.Item.GetImageIndex("CheckedIn"), node.ImageIndex);
			Assert.NotEqual(node.Item.GetImageIndex("default"), node.ImageIndex);
			Assert.Equal("CheckedIn", ((ProjectExplorerNode)Call(Explorer, "GetNodeFromFileName", m_project)).State);
		}

		[Fact]
		public void CheckOutThenCheckInWithACommentStoresANewVersion()
		{
			Assert.Equal(new[] { "Check Out" }, Job("Checkout"));
			Assert.Equal("CheckedOut", Select(m_file).State);
			File.WriteAllText(m_file, "class A {\n\tint b;\n}\n");
			Assert.Equal(new[] { "Check In" }, Job("Checkin", "adds b"));
			Assert.Equal("CheckedIn", Select(m_file).State);
			Assert.Equal("class A {\n\tint b;\n}\n", File.ReadAllText(Path.Combine(Stored("A.java"), "2")));
			Assert.EndsWith("\tadds b", File.ReadAllLines(Path.Combine(Stored("A.java"), "history"))[1]);
		}

		[Fact]
		public void CheckingInAFileNoLongerCheckedOutFails()
		{
			Job("Checkout");
			File.Delete(Path.Combine(Stored("A.java"), "checkout"));
			var texts = Job("Checkin", "late");
			Assert.Equal("Check in failed: " + m_file + " is not checked out.\r\n", texts[1]);
			Assert.Single(File.ReadAllLines(Path.Combine(Stored("A.java"), "history")));
		}

		[Fact]
		public void UndoCheckOutRestoresTheStoredVersion()
		{
			Job("Checkout");
			File.WriteAllText(m_file, "changed");
			Assert.Equal(new[] { "Undo Checkout" }, Job("UndoCheckout"));
			Assert.Equal("class A {\n}\n", File.ReadAllText(m_file));
			Assert.Equal("CheckedIn", Select(m_file).State);
		}

		[Fact]
		public void GetLatestVersionReplacesAChangedWorkingFile()
		{
			File.WriteAllText(m_file, "stale");
			Assert.Empty(Job("GetLatestVersion"));
			Assert.Equal("class A {\n}\n", File.ReadAllText(m_file));
		}

		[Fact]
		public void CompareHistoryAndPropertiesShowTheStore()
		{
			Job("Checkout");
			File.WriteAllText(m_file, "class A {\n\tint b;\n}\n");
			Job("Checkin", "adds b");
			Job("Checkout");
			File.WriteAllText(m_file, "class A {\n\tint c;\n}\n");
			Assert.Equal("Version 2 (-) and the working file (+):\r\n\r\n- 2: \tint b;\r\n+ 2: \tint c;\r\n", Job("CompareVersions").Single());
			string[] history = Job("ShowHistory").Single().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(new[] { "1", "2" }, history.Skip(1).Select(l => l.Split('\t')[0]));
			Assert.EndsWith("\tadds b", history[2]);
			Assert.Contains("Latest version: 2\r\nStatus: checked out by " + SystemInformation.UserName, Job("ShowSccProperties").Single());
		}

		[Fact]
		public void ACheckedInFileTakesNoEditsUntilCheckedOut()
		{
			string qcd = Path.Combine(Path.GetDirectoryName(m_project), "Q.qcd");
			Manager.OpenFile(qcd);
			object view = ((System.Collections.IList)Field(WorkBench.GetInstance().GetEditor(qcd), "m_views"))[0];
			var text = (ICSharpCode.TextEditor.TextAreaControl)view.GetType().GetProperty("ViewControl").GetValue(view);
			string stored = text.Document.TextContent;
			Call(text.TextAreaPainter, "OnKeyPress", new KeyPressEventArgs('x'));
			Assert.Equal(stored, text.Document.TextContent);
			m_file = qcd;
			Job("Checkout");
			Call(text.TextAreaPainter, "OnKeyPress", new KeyPressEventArgs('x'));
			Assert.Equal("x" + stored, text.Document.TextContent);
		}

		[Fact]
		public void OptionsPanelListsTheInstalledProviderAndItsAdvancedOptions()
		{
			var panel = new SourceControlPanel();
			var combo = (ComboBox)panel.Controls.Cast<Control>().Single(c => c is ComboBox);
			Assert.Equal(new object[] { "File Source Control" }, combo.Items.Cast<object>());
			Assert.Equal("File Source Control", combo.SelectedItem);
			Button advanced = panel.Controls.OfType<Button>().Single();
			Assert.Equal(new[] { "File Source Control Options" }, Modal(() => advanced.PerformClick()));
		}
	}
}
