using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlvaTra.Studio.Importer.DotNet;
using Tests.Common;
using Xunit;

namespace Tests.Importers
{
	/// <summary>
	/// The .NET importer as its wizard drives it, against the assembly exporter stand-in (bus
	/// component "dotnetexporter", which reflects over the assemblies in bin/): list the
	/// assemblies, list one assembly's classes, import the chosen ones.
	/// </summary>
	public class DotNetImporterTests : IDisposable
	{
		static readonly string Server = Path.Combine(Path.GetDirectoryName(typeof(DotNetImporterTests).Assembly.Location), "otmboab3server.dll");
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dotnet-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly List<string> m_created = new List<string>();
		readonly Dictionary<string, string> m_items = new Dictionary<string, string>();
		readonly DotNetImporterImpl m_importer;

		public DotNetImporterTests()
		{
			DotNetImporter plugin = new DotNetImporter();
			plugin.FileCreated += m_created.Add;
			m_importer = new DotNetImporterImpl(plugin);
			m_importer.FolderPath = m_dir;
			m_importer.ItemReceived += (name, description) => m_items[name] = description;
			m_importer.Initialize("dotnetexporter");
		}

		public void Dispose()
		{
			m_importer.Close();
			Directory.Delete(m_dir, true);
		}

		[Fact]
		public void ImportsTheChosenClassAsAQcdFile()
		{
			m_importer.getAssemblies();
			string assembly = Server + ", " + m_items[Server];
			Assert.StartsWith("otmboab3server, Version=", m_items[Server]);
			m_items.Clear();
			m_importer.getClasses(assembly);
			Assert.Equal(new[] { "otmboab3server" }, new List<string>(m_items.Keys).ToArray());

			m_importer.ImportClass("otmboab3server");

			string file = Path.Combine(m_dir, "otmboab3serverManager.qcd");
			Assert.Equal(new[] { file }, m_created);
			Assert.Equal("Import succeeded.\r\n    1 class imported", m_importer.GetSummaryText("class", "classes"));
			XmlDocument qcd = new XmlDocument();
			qcd.Load(file);
			// the public static methods, out and ref parameters as Out and InOut; a parameter name
			// met again with another datatype gets a numbered suffix
			Assert.Equal(0, Array.IndexOf(ComImporterTests.Texts(qcd, "/QCD/ManagerDef/Query"), "noargs"));
			XmlNode copyint = qcd.SelectSingleNode("/QCD/QueryDef[@Type='copyint']");
			Assert.Equal("otmboab3server, " + assembly, copyint["DLL"].InnerText);
			Assert.Equal("In:i1 Out:i2", Scopes(copyint));
			Assert.Equal("InOut:l", Scopes(qcd.SelectSingleNode("/QCD/QueryDef[@Type='intreturninout']")));
			Assert.Equal("In:b1_2 Out:b2_2", Scopes(qcd.SelectSingleNode("/QCD/QueryDef[@Type='copyboolean']")));
			Assert.Equal("boolean", ((XmlElement)qcd.SelectSingleNode("/QCD/ElementDef[@Id='b1_2']")).GetAttribute("Datatype"));
			Assert.Equal("dateTime", ((XmlElement)qcd.SelectSingleNode("/QCD/ElementDef[@Id='datetimereturninout']")).GetAttribute("Datatype"));
		}

		[Fact]
		public void AnUnknownClassOrAssemblyImportsNothing()
		{
			m_importer.getAssemblies();
			m_importer.getClasses(Server + ", " + m_items[Server]);
			m_importer.ImportClass("NoSuchClass");
			Assert.Contains("'NoSuchClass' does not exist", ((Exception)m_importer.FailedList["NoSuchClass"]).Message);
			Assert.Empty(m_created);

			// the exporter's error reply for an assembly that is not there is shown
			m_items.Clear();
			Assert.Single(ModalBoxes.Run(() => m_importer.getClasses("/nowhere/missing.dll, missing")));
			Assert.Empty(m_items);
		}

		static string Scopes(XmlNode queryDef)
		{
			return string.Join(" ", Array.ConvertAll(ComImporterTests.Nodes(queryDef, "Parameters/Element"), e => e.GetAttribute("Scope") + ":" + e.InnerText));
		}
	}
}
