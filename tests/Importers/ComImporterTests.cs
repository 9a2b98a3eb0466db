using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlvaTra.Studio.Importer.COM;
using Tests.Common;
using Xunit;

namespace Tests.Importers
{
	/// <summary>
	/// The COM importer as its wizard drives it, against the type-library stand-in (bus component
	/// "com"): list the type libraries, list one library's interfaces, import the chosen ones.
	/// </summary>
	public class ComImporterTests : IDisposable
	{
		const string OrderEntry = @"C:\Program Files\Contoso\OrderEntry\OrderEntry.dll";
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "com-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly List<string> m_created = new List<string>();
		readonly List<string> m_items = new List<string>();
		readonly COMImporterImpl m_importer;

		public ComImporterTests()
		{
			COMImporter plugin = new COMImporter();
			plugin.FileCreated += m_created.Add;
			m_importer = new COMImporterImpl(plugin);
			m_importer.FolderPath = m_dir;
			m_importer.ItemReceived += (name, description) => m_items.Add(name + " | " + description);
			m_importer.Initialize("com");
		}

		public void Dispose()
		{
			m_importer.Close();
			Directory.Delete(m_dir, true);
		}

		[Fact]
		public void ImportsTheChosenInterfacesAsQcdFiles()
		{
			m_importer.getTypeLibraries();
			Assert.Contains("OrderEntry 1.0 Type Library | " + OrderEntry, m_items);
			m_items.Clear();
			m_importer.getInterfaces(OrderEntry);
			Assert.Equal(new[] { "IOrder | Order, {5C0B6E31-7A52-4C1E-9D3B-2F4A8E61B7C0}", "IOrderTotals | Order, {5C0B6E31-7A52-4C1E-9D3B-2F4A8E61B7C0}" }, m_items);

			m_importer.ImportInterface("IOrder");
			m_importer.ImportInterface("IOrderTotals");

			string file = Path.Combine(m_dir, "IOrderManager.qcd");
			Assert.Equal(new[] { file, Path.Combine(m_dir, "IOrderTotalsManager.qcd") }, m_created);
			Assert.Equal("Import succeeded.\r\n    2 Interfaces imported", m_importer.GetSummaryText("class", "Interfaces"));
			XmlDocument qcd = new XmlDocument();
			qcd.Load(file);
			// one GalderaDLL query per method on the coclass GUID; names start upper case, scopes
			// map in/out/inout, and the return object holds the return value and the out parameters
			Assert.Equal("GetCustomerName AddLine Cancel", string.Join(" ", Texts(qcd, "/QCD/ManagerDef/Query")));
			XmlNode addLine = qcd.SelectSingleNode("/QCD/QueryDef[@Type='AddLine']");
			Assert.Equal("{5C0B6E31-7A52-4C1E-9D3B-2F4A8E61B7C0}", addLine["DLL"].InnerText);
			Assert.Equal("In:OrderNumber In:ItemCode InOut:Quantity Out:LineNumber",
				string.Join(" ", Array.ConvertAll(Nodes(addLine, "Parameters/Element"), e => e.GetAttribute("Scope") + ":" + e.InnerText)));
			Assert.Equal("AddLine Quantity LineNumber", string.Join(" ", Texts(qcd, "/QCD/ElementDef[@Id='AddLineReturn']/Group/Element")));
			Assert.Equal("r8", ((XmlElement)qcd.SelectSingleNode("/QCD/ElementDef[@Id='Quantity']")).GetAttribute("Datatype"));
			Assert.Null(qcd.SelectSingleNode("/QCD/QueryDef[@Type='Cancel']/Method/@Scope"));
		}

		[Fact]
		public void AnErrorReplyOrAnUnlistedInterfaceImportsNothing()
		{
			// the service answers <error> for a library it does not know: shown, nothing listed
			List<string> boxes = ModalBoxes.Run(() => m_importer.getInterfaces(@"C:\nowhere\missing.dll"));
			Assert.Single(boxes);
			Assert.Empty(m_items);

			m_importer.getInterfaces(OrderEntry);
			m_importer.ImportInterface("IMissing");
			Assert.Contains("'IMissing'", ((Exception)m_importer.FailedList["IMissing"]).Message);
			Assert.Empty(m_created);
		}

		internal static XmlElement[] Nodes(XmlNode node, string xpath)
		{
			List<XmlElement> list = new List<XmlElement>();
			foreach (XmlElement e in node.SelectNodes(xpath))
				list.Add(e);
			return list.ToArray();
		}

		internal static string[] Texts(XmlNode node, string xpath)
		{
			return Array.ConvertAll(Nodes(node, xpath), e => e.InnerText);
		}
	}
}
