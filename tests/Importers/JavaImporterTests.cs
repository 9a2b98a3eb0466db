using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlvaTra.Studio.Importer.Java;
using Tests.Common;
using Xunit;

namespace Tests.Importers
{
	/// <summary>
	/// The Java importer as its wizard drives it, against the Java class stand-in (bus component
	/// "java"): list a package's classes, queue the chosen ones, import them.
	/// </summary>
	public class JavaImporterTests : IDisposable
	{
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "java-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly List<string> m_created = new List<string>();
		readonly List<string> m_items = new List<string>();
		readonly JavaClassImporter m_importer;

		public JavaImporterTests()
		{
			JavaImporter plugin = new JavaImporter();
			plugin.FileCreated += m_created.Add;
			m_importer = new JavaClassImporter(plugin);
			m_importer.FolderPath = m_dir;
			m_importer.ItemReceived += (name, description) => m_items.Add(name);
			m_importer.Initialize("java");
		}

		public void Dispose()
		{
			m_importer.Close();
			Directory.Delete(m_dir, true);
		}

		[Fact]
		public void ImportsTheChosenClassWithItsBusinessObjects()
		{
			m_importer.GetList("com.contoso.orders");
			Assert.Equal(new[] { "com.contoso.orders.OrderService", "com.contoso.orders.Order", "com.contoso.orders.OrderLine", "com.contoso.orders.Invoicing" }, m_items);
			m_importer.AddToList("com.contoso.orders.OrderService");
			m_importer.ImportClasses();

			string file = Path.Combine(m_dir, "OrderServiceManager.qcd");
			Assert.Equal(new[] { file }, m_created);
			Assert.Equal("Import succeeded.\r\n    1 class imported", m_importer.GetSummaryText("class", "classes"));
			XmlDocument qcd = new XmlDocument();
			qcd.Load(file);
			// the static methods only, names kept as written; complex types become Elements-model
			// definitions whose bean properties are grouped by cardinality, read-only without a setter
			Assert.Equal("getOrder countOrders cancel", string.Join(" ", ComImporterTests.Texts(qcd, "/QCD/ManagerDef/Query")));
			Assert.Equal("com.contoso.orders.OrderService", qcd.SelectSingleNode("/QCD/QueryDef[@Type='getOrder']/DLL").InnerText);
			Assert.Equal("Order", qcd.SelectSingleNode("/QCD/ElementDef[@Id='getOrder']/Group/Element").InnerText);
			XmlNode order = qcd.SelectSingleNode("/QCD/ElementDef[@Id='Order' and @Model='Elements']");
			Assert.Equal("number urgent", string.Join(" ", ComImporterTests.Texts(order, "Group[@Occurs='Required']/Element")));
			Assert.Equal("customer", order.SelectSingleNode("Group[@Occurs='Optional']/Element").InnerText);
			Assert.Equal("OrderLine", order.SelectSingleNode("Group[@Occurs='ZeroOrMore']/Element").InnerText);
			Assert.NotNull(qcd.SelectSingleNode("/QCD/ElementDef[@Id='number' and @Datatype='i4' and @ReadOnly='True']"));
			Assert.NotNull(qcd.SelectSingleNode("/QCD/ElementDef[@Id='quantity' and @Datatype='r8' and not(@ReadOnly)]"));
			Assert.NotNull(qcd.SelectSingleNode("/QCD/ElementDef[@Id='since' and @Datatype='dateTime']"));
			// a line refers back to its order: one definition of Order, referenced from the line
			Assert.Single(qcd.SelectNodes("/QCD/ElementDef[@Id='Order']"));
			Assert.NotNull(qcd.SelectSingleNode("/QCD/ElementDef[@Id='OrderLine']/Group/Element[.='Order']"));
			// a business object parameter refers to the object's definition
			Assert.Equal("Order", qcd.SelectSingleNode("/QCD/QueryDef[@Type='cancel']/Parameters/Element").InnerText);
		}

		[Fact]
		public void AnUnknownPackageOrClassImportsNothing()
		{
			// the service's non-zero reply for a package it does not know is shown
			Assert.Single(ModalBoxes.Run(() => m_importer.GetList("com.contoso.nothing")));
			Assert.Empty(m_items);

			// an unknown class, and a class using a type the service does not know, fail alone
			m_importer.AddToList("com.contoso.orders.Nothing");
			m_importer.AddToList("com.contoso.orders.Invoicing");
			m_importer.ImportClasses();
			Assert.Equal("getClassInfo returns -1", ((Exception)m_importer.FailedList["com.contoso.orders.Nothing"]).Message);
			Assert.Equal("getBusinessObjectInfo returns -1", ((Exception)m_importer.FailedList["com.contoso.orders.Invoicing"]).Message);
			Assert.Empty(m_created);
		}
	}
}
