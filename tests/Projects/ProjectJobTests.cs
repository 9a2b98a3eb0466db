using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;
using static Tests.Projects.RunningStudio;

namespace Tests.Projects
{
	[Collection("WorkBench")]
	public class ProjectJobTests : IDisposable
	{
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
		System.Collections.Generic.List<string> NewProject(string type, string name)
		{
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
			string file = Path.Combine(m_dir, "Orders", "Orders" + extension);
			Assert.Equal(file, Manager.FileName);
			Assert.True(Directory.Exists(Path.Combine(m_dir, "Orders", "obj")));
			var doc = new XmlDocument();
			doc.Load(file);
			Assert.Equal("Orders", doc.DocumentElement.GetAttribute("name"));
			Assert.Equal(buildType, Manager.BuildType);
			Assert.False(Manager.Dirty);
			Assert.Equal("Orders", Tree.Nodes[0].Text);
		}
	}
}
