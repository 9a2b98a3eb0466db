/*
 * Tests drive the BOR importer the way its wizard does: a BorImporterImpl is wrapped around a
 * BorImporter plug-in, pointed at a fresh temporary folder, and the plug-in's FileCreated and the
 * importer's ItemReceived events are recorded into lists the tests compare. Business objects are
 * reached either through the bus component "bor" (Initialize, then getBusinessObjects and
 * ImportBol) or straight from a WSDL file with ImportWSDLFile. Each generated .qcd is reloaded and
 * checked with XPath. Failures land in FailedList instead of throwing. Dispose closes the importer
 * and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AlvaTra.Studio.Importer.Bor;
using Xunit;

namespace Tests.Importers
{
	/// <summary>
	/// The BOR importer as its wizard drives it: from the repository stand-in (bus component "bor",
	/// the WSDL files of bin/BackEnds/Bor) or from WSDL files; each business object becomes a
	/// Manager .qcd.
	/// </summary>
	[Collection("WorkBench")]
	public class BorImporterTests : IDisposable
	{
		/// <summary>
		/// Used both as the namespace passed to ImportBol and as the name expected back from
		/// getBusinessObjects.
		/// </summary>
		const string SalesOrder = "http://www.galdera.example/bor/SalesOrder";
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own empty output
		/// folder.
		/// </summary>
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bor-" + Guid.NewGuid().ToString("N"))).FullName;
		/// <summary>
		/// Paths announced through the plug-in's FileCreated event, in announcement order.
		/// </summary>
		readonly List<string> m_created = new List<string>();
		readonly List<string> m_items = new List<string>();
		readonly BorImporter m_plugin = new BorImporter();
		readonly BorImporterImpl m_importer;

		public BorImporterTests()
		{
			// The handler goes on the plug-in, so files from the importer the wizard test creates
			// with CreateImporterInstance are recorded too.
			m_plugin.FileCreated += m_created.Add;
			m_importer = new BorImporterImpl(m_plugin);
			m_importer.FolderPath = m_dir;
			m_importer.ItemReceived += (name, description) => m_items.Add(name + " | " + description);
		}

		public void Dispose()
		{
			m_importer.Close();
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Reads a generated file back from this test's output folder by its bare name.
		/// </summary>
		XmlDocument Load(string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(m_dir, name));
			return doc;
		}

		[Fact]
		public void ImportsABusinessObjectOfTheRepository()
		{
			// Initialize selects the bus component; getBusinessObjects then reports each object
			// through ItemReceived as "namespace | description".
			m_importer.Initialize("bor");
			m_importer.getBusinessObjects();
			Assert.Equal(new[] { "http://www.galdera.example/bor/Customer | Customers", SalesOrder + " | Sales orders with their lines" }, m_items);

			// These arguments also write a SalesOrder.wsdl copy into the folder, which is checked
			// below but never announced.
			m_importer.ImportBol("SalesOrder", SalesOrder, true, true);

			// the stored WSDL copy is not announced
			Assert.Equal(new[] { Path.Combine(m_dir, "SalesOrderManager.qcd") }, m_created);
			Assert.Equal("SalesOrder", Load("SalesOrder.wsdl").DocumentElement.GetAttribute("name"));
			XmlDocument qcd = Load("SalesOrderManager.qcd");
			XmlElement manager = (XmlElement)qcd.SelectSingleNode("/QCD/ManagerDef[@Type='SalesOrderManager']");
			Assert.Equal("example.galdera.bor.SalesOrder Galdera.Bor.SalesOrder", manager.GetAttribute("JavaPackage") + " " + manager.GetAttribute("Namespace"));
			Assert.Equal("Show Create", string.Join(" ", manager.SelectNodes("Query").Cast<XmlNode>().Select(n => n.InnerText)));
			XmlNode show = qcd.SelectSingleNode("/QCD/QueryDef[@Type='Show'][@Language='GalderaDLL']");
			Assert.Equal("SalesOrder Show", show["DLL"].InnerText + " " + show["Method"].InnerText);
			Assert.Equal("In:OrderKey Out:Order Out:Fault",
				string.Join(" ", show.SelectNodes("Parameters/Element").Cast<XmlElement>().Select(e => e.GetAttribute("Scope") + ":" + e.InnerText)));
			// members grouped by cardinality, simple types as data elements, the attribute's enumeration as its description
			Assert.Equal("orderNumber customer|OrderLine", string.Join("|", qcd.SelectNodes("/QCD/ElementDef[@Id='Order']/Group/Group").Cast<XmlNode>()
				.Select(g => string.Join(" ", g.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText)))));
			Assert.Equal("i4", ((XmlElement)qcd.SelectSingleNode("/QCD/ElementDef[@Id='orderNumber']")).GetAttribute("Datatype"));
			Assert.Contains("'open', 'closed'", ((XmlElement)qcd.SelectSingleNode("/QCD/AttributeDef[@Id='status']")).GetAttribute("Description"));
		}

		[Fact]
		public void ImportsAWsdlFile()
		{
			// The WSDL file is read from BackEnds/Bor beside the importer assembly.
			string file = Path.Combine(Path.GetDirectoryName(typeof(BorImporter).Assembly.Location), "BackEnds", "Bor", "Customer.wsdl");
			m_importer.ImportWSDLFile(file, false);

			Assert.Equal(new[] { Path.Combine(m_dir, "CustomerManager.qcd") }, m_created);
			// SucceededList is keyed by the WSDL's target namespace, not by the file path.
			Assert.Equal("Generated 'CustomerManager.qcd'", m_importer.SucceededList["http://www.galdera.example/bor/Customer"]);
			XmlElement manager = (XmlElement)Load("CustomerManager.qcd").SelectSingleNode("/QCD/ManagerDef[@Type='CustomerManager']");
			Assert.False(manager.HasAttribute("JavaPackage"));
			// an attribute of a built-in type keeps its own name
			Assert.Equal("region", ((XmlElement)Load("CustomerManager.qcd").SelectSingleNode("/QCD/AttributeDef[@Id='region']")).GetAttribute("Name"));
			// an xs:double keeps its double precision
			Assert.Equal("r8", ((XmlElement)Load("CustomerManager.qcd").SelectSingleNode("/QCD/AttributeDef[@Id='discount']")).GetAttribute("Datatype"));
		}

		[Fact]
		public void AnObjectTheRepositoryLacksOrAFileWithoutItsNamespaceFails()
		{
			m_importer.Initialize("bor");
			// FailedList is keyed by the object name here, and by the file path for ImportWSDLFile
			// below. Its values are cast to Exception to read the message.
			m_importer.ImportBol("Invoice", "http://www.galdera.example/bor/Invoice", false, false);
			// the back end's error reply goes into the message
			Assert.Contains("is not in the repository", ((Exception)m_importer.FailedList["Invoice"]).Message);

			string file = Path.Combine(m_dir, "plain.wsdl");
			// A WSDL document with no targetNamespace, which the importer cannot name a manager
			// from.
			File.WriteAllText(file, "<definitions xmlns=\"http://schemas.xmlsoap.org/wsdl/\"/>");
			m_importer.ImportWSDLFile(file, false);
			Assert.Contains("Unable to retrieve namespace information", ((Exception)m_importer.FailedList[file]).Message);
			Assert.Empty(m_created);
		}

		[Fact]
		public void TheWizardImportsTheObjectChosenInIt()
		{
			string summary = null;
			// Each lambda fills one wizard page in turn. Run returns the texts of the message
			// boxes shown along the way.
			List<string> boxes = WizardSteps.Run(() => m_plugin.CreateImporterInstance().Import(m_dir),
				w => { WizardSteps.Get<RadioButton>(w, "radioButtonBor").Checked = true; WizardSteps.Get<CheckBox>(w, "checkBoxStoreMetadataLocally").Checked = false; WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Choose(w, "comboBoxBusComponents", "bor"); WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Get<ListView>(w, "listViewBusinessObjects").Items.Cast<ListViewItem>().Single(i => i.Text == "Customer").Selected = true; WizardSteps.Click(w, "Import"); },
				w => { summary = WizardSteps.Get<Label>(w, "labelSummaryText").Text; WizardSteps.Click(w, "Finish"); });

			// the deprecation notice comes first
			Assert.StartsWith("Using the Business Object Repository (BOR) importer", boxes.Single());
			Assert.Equal("Import succeeded.\r\n    1 BOL imported", summary);
			Assert.Equal(new[] { Path.Combine(m_dir, "CustomerManager.qcd") }, m_created);
		}
	}
}
