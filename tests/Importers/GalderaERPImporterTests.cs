/*
 * Tests the table and library importers against the "erpdictionary" bus component, both directly
 * and through the wizard, and provides WizardSteps, which plays scripted wizard pages. Both
 * importers are built on one plugin whose FileCreated feeds m_created, share the test's temp
 * folder, and are initialized in the constructor. Dispose closes both before deleting the folder.
 * A table import writes a .dcd and a Manager .qcd per table; a library import writes one Manager
 * .qcd.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using AlvaTra.Studio.Importer.GalderaERP;
using Crownwood.Magic.Forms;
using Xunit;

namespace Tests.Importers
{
	/// <summary>
	/// The GalderaERP importer as its wizard drives it, against the ERP data-dictionary stand-in
	/// (bus component "erpdictionary"): tables become a .dcd and a Manager .qcd each, libraries a
	/// Manager .qcd each.
	/// </summary>
	[Collection("WorkBench")]
	public class GalderaERPImporterTests : IDisposable
	{
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "erp-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly List<string> m_created = new List<string>();
		readonly List<string> m_items = new List<string>();
		readonly CalmeTia m_plugin = new CalmeTia();
		readonly GalderaERPTableImporter m_tables;
		readonly GalderaERPLibraryImporter m_libraries;

		public GalderaERPImporterTests()
		{
			m_plugin.FileCreated += m_created.Add;
			m_tables = new GalderaERPTableImporter(m_plugin);
			m_libraries = new GalderaERPLibraryImporter(m_plugin);
			m_tables.FolderPath = m_libraries.FolderPath = m_dir;
			m_tables.ItemReceived += (name, description) => m_items.Add(name + " | " + description);
			m_libraries.ItemReceived += (name, description) => m_items.Add(name + " | " + description);
			m_tables.Initialize("erpdictionary");
			m_libraries.Initialize("erpdictionary");
		}

		public void Dispose()
		{
			m_tables.Close();
			m_libraries.Close();
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Created("b.dcd", "a.dcd") gives the full paths of a.dcd, then b.dcd. Tests sort
		/// m_created with the same default ordering, so the order in which files were created never
		/// matters.
		/// </summary>
		string[] Created(params string[] names)
		{
			return names.Select(name => Path.Combine(m_dir, name)).OrderBy(path => path).ToArray();
		}

		XmlDocument Load(string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(m_dir, name));
			return doc;
		}

		static string Texts(XmlNode node, string xpath)
		{
			return string.Join(" ", node.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText));
		}

		[Fact]
		public void ImportsTheChosenTableAndTheTablesItReferences()
		{
			m_tables.GetList("td", "sls");
			Assert.Equal(new[] { "tdsls040 | Sales Orders" }, m_items);
			m_tables.AddToList("tdsls040");
			// With true, the tables the chosen one references are imported too: one chosen table
			// yields three tables and six files. The extra tables appear in SucceededList with "
			// (referenced)" appended.
			m_tables.ImportTables(true);

			Assert.Equal(Created("Countries.dcd", "CountriesManager.qcd", "Customers.dcd", "CustomersManager.qcd", "SalesOrders.dcd", "SalesOrdersManager.qcd"),
				m_created.OrderBy(path => path));
			Assert.Equal("Import succeeded.\r\n    3 tables imported", m_tables.GetSummaryText("table", "tables"));
			Assert.True(m_tables.SucceededList.ContainsKey("tccom010 (referenced)"));

			// columns by description, required and optional groups, array columns, repeated
			// descriptions numbered, and the referencing table as a reference element
			XmlDocument dcd = Load("Customers.dcd");
			XmlNode root = dcd.SelectSingleNode("/DCD/ElementDef[@Id='Customers'][@Type='tccom010'][@Root='True']");
			Assert.Equal("Customer Name", Texts(root, "Group/Group[@Occurs='Required']/Element"));
			Assert.Equal("Name2 Country CreditLimit Telephone", Texts(root, "Group/Group[@Occurs='Optional']/Element"));
			Assert.Equal("SalesOrders", Texts(root, "Group/Group[@Occurs='ZeroOrMore']/Element[@Reference='True']"));
			// An array column becomes its own element, whose members are the column name with _0
			// and _1 appended.
			Assert.Equal("Telephone_0 Telephone_1", Texts(dcd, "/DCD/ElementDef[@Id='Telephone']/Group/Element"));
			Assert.Equal("35", ((XmlElement)dcd.SelectSingleNode("/DCD/ElementDef[@Id='Name2']")).GetAttribute("Length"));

			// list and show over the primary key, and the association from the referencing table
			XmlDocument qcd = Load("CustomersManager.qcd");
			Assert.Equal("list show SalesOrders_by_Customers", Texts(qcd, "/QCD/ManagerDef[@Type='CustomersManager']/Query"));
			// The list query ranges over _index1 between from and to parameters, while show
			// matches a single key. Both name their parameters after the element, Customer.
			Assert.Equal("select tccom010.* from tccom010 where tccom010._index1 inrange {:fromCustomer} and {:toCustomer}",
				Texts(qcd, "/QCD/QueryDef[@Type='list']/QueryText"));
			Assert.Equal("select tccom010.* from tccom010 where tccom010.cuno = :thisCustomer", Texts(qcd, "/QCD/QueryDef[@Type='show']/QueryText"));
			Assert.Equal("select tdsls040.* from tdsls040 where tdsls040.cuno = :relatedCustomer",
				Texts(qcd, "/QCD/QueryDef[@Type='_SalesOrders_by_Customers_']/QueryText"));
			Assert.Equal("SalesOrders", Texts(qcd, "/QCD/LayoutDef[@Id='Customers_containing_SalesOrders']/Layout[@Query='_SalesOrders_by_Customers_'][@Reference='True']"));

			// the wizard's Import again (after Back), on the same importer: the tables import afresh
			m_tables.ResetList();
			m_tables.AddToList("tdsls040");
			m_tables.ImportTables(true);
			Assert.Equal("Import succeeded.\r\n    3 tables imported", m_tables.GetSummaryText("table", "tables"));
			Assert.Equal("list show SalesOrders_by_Customers", Texts(Load("CustomersManager.qcd"), "/QCD/ManagerDef[@Type='CustomersManager']/Query"));
		}

		[Fact]
		public void ImportsTheDllsOfAModuleAsManagers()
		{
			m_libraries.GetList("tc", "com");
			// only DLL scripts are listed, named package + module + script
			Assert.Equal(new[] { "tccomdll0010 | Customer functions" }, m_items);
			m_libraries.AddToList("tccomdll0010", "Customer functions");
			m_libraries.ImportLibraries();

			Assert.Equal(Created("tccomdll0010Manager.qcd"), m_created);
			XmlDocument qcd = Load("tccomdll0010Manager.qcd");
			Assert.Equal("creditLimit setCreditLimit", Texts(qcd, "/QCD/ManagerDef[@Type='tccomdll0010Manager'][@Description='Customer functions']/Query"));
			XmlNode set = qcd.SelectSingleNode("/QCD/QueryDef[@Type='setCreditLimit'][@Language='GalderaDLL']");
			// The DLL name is the library name with "o" in front: tccomdll0010 gives
			// otccomdll0010.
			Assert.Equal("otccomdll0010", set["DLL"].InnerText);
			// setCreditLimit has no return value and its Method has no Scope. creditLimit returns
			// one, and its Method has Scope Out.
			Assert.Equal("", ((XmlElement)set["Method"]).GetAttribute("Scope"));
			Assert.Equal("In:customer InOut:limit Out:message",
				string.Join(" ", set.SelectNodes("Parameters/Element").Cast<XmlElement>().Select(e => e.GetAttribute("Scope") + ":" + e.InnerText)));
			// the return object holds the return value (if any) and every parameter that is not in
			Assert.Equal("limit message", Texts(qcd, "/QCD/ElementDef[@Id='setCreditLimitReturn']/Group/Element"));
			Assert.Equal("creditLimit", Texts(qcd, "/QCD/ElementDef[@Id='creditLimitReturn']/Group/Element"));
			Assert.Equal("Out", ((XmlElement)qcd.SelectSingleNode("/QCD/QueryDef[@Type='creditLimit']/Method")).GetAttribute("Scope"));
			Assert.Equal("80", ((XmlElement)qcd.SelectSingleNode("/QCD/ElementDef[@Id='message']")).GetAttribute("Length"));
		}

		[Fact]
		public void ATableOrLibraryTheDictionaryLacksFailsAlone()
		{
			m_tables.AddToList("tccom001");
			m_tables.AddToList("tcxyz999");
			m_tables.ImportTables(false);
			// The dictionary call's return code becomes the failure message. The missing table
			// does not stop tccom001 from importing.
			Assert.Equal("getTableInfo returns 1", ((Exception)m_tables.FailedList["tcxyz999"]).Message);
			// GetSummaryText takes the singular and plural words, and a count of one uses the
			// singular. A mix of successes and failures reads "partially succeeded".
			Assert.Equal("Import partially succeeded.\r\n    1 table imported\r\n    1 table failed", m_tables.GetSummaryText("table", "tables"));

			m_libraries.AddToList("tccomdll0099", "");
			m_libraries.ImportLibraries();
			Assert.Equal("getDllInfo returns 1", ((Exception)m_libraries.FailedList["tccomdll0099"]).Message);
			Assert.Equal(Created("Countries.dcd", "CountriesManager.qcd"), m_created.OrderBy(path => path));
		}

		[Fact]
		public void TheWizardImportsTheTablesChosenInIt()
		{
			string summary = null;
			// as ProjectView starts an import: FileCreated, then Import on the target folder
			List<string> boxes = WizardSteps.Run(() => m_plugin.CreateImporterInstance().Import(m_dir),
				w => { WizardSteps.Choose(w, "comboBoxBusComponents", "erpdictionary"); WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Get<RadioButton>(w, "radioButtonTables").Checked = true; WizardSteps.Get<CheckBox>(w, "checkBoxImportReferences").Checked = false; WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Choose(w, "comboBoxPackages", "td - Distribution"); WizardSteps.Choose(w, "comboBoxModules", "sls - Sales Control"); WizardSteps.Click(w, "Next >"); },
				w => { WizardSteps.Get<ListView>(w, "listViewItems").Items[0].Selected = true; WizardSteps.Click(w, "Import"); },
				w => { summary = WizardSteps.Get<Label>(w, "labelSummaryText").Text; WizardSteps.Click(w, "Finish"); });

			// No message box appeared, and the wizard closed itself on Finish. Had it still been
			// open after the last step, Run would have closed it and recorded its title here.
			Assert.Empty(boxes);
			Assert.Equal("Import succeeded.\r\n    1 table imported", summary);
			Assert.Equal(Created("SalesOrders.dcd", "SalesOrdersManager.qcd"), m_created.OrderBy(path => path));
		}
	}

	/// <summary>
	/// Runs code that opens a modal wizard and plays the steps on it one per timer tick, as a user
	/// would. Any other modal form (message box, error dialog), and the wizard once the steps are
	/// done or a step failed, is closed and its text kept.
	/// </summary>
	static class WizardSteps
	{
		/// <summary>
		/// open runs on the calling thread and shows the modal wizard. The Windows Forms Timer
		/// ticks through that dialog's message loop every 150 ms, and each tick acts once on the
		/// topmost modal form. The list returned holds the text of every form the timer closed and
		/// of every step failure.
		/// </summary>
		public static List<string> Run(Action open, params Action<Form>[] steps)
		{
			List<string> texts = new List<string>();
			int next = 0;
			// busy keeps a tick from acting while the previous one is still running. That happens
			// when a step opens another modal form, whose own message loop keeps the timer
			// ticking.
			bool busy = false;
			Timer timer = new Timer { Interval = 150 };
			timer.Tick += delegate
			{
				if (busy)
					return;
				busy = true;
				// OpenForms lists forms in the order they were opened, so the last modal one is
				// the form on top.
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				try
				{
					// next is advanced before the step runs, so a failing first step is reported
					// as "step 1".
					if (top is WizardDialog && next < steps.Length)
						steps[next++](top);
					else if (top != null)
					{
						// The text comes from a private msgbox_text field where the form has one;
						// otherwise the title is kept.
						FieldInfo field = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						texts.Add(field != null ? (string)field.GetValue(top) : top.Text);
						top.Close();
					}
				}
				catch (Exception e)
				{
					texts.Add("step " + next + " failed: " + e.Message);
					// Closing the form after a failure lets open return instead of waiting on a
					// wizard that nothing drives.
					top.Close();
				}
				busy = false;
			};
			timer.Start();
			// Stopping and disposing in finally keeps the timer from ticking into later tests,
			// even if open throws.
			try { open(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		public static T Get<T>(Form wizard, string name) where T : Control
		{
			// Find searches all nested controls. Single throws unless exactly one matches, which
			// Run then records as a failed step.
			return (T)wizard.Controls.Find(name, true).Single();
		}

		public static void Choose(Form wizard, string comboBox, string item)
		{
			ComboBox box = Get<ComboBox>(wizard, comboBox);
			// The item is matched by its displayed text. Setting SelectedItem raises the combo
			// box's change events, as a user's choice would.
			box.SelectedItem = box.Items.Cast<object>().Single(o => o.ToString() == item);
		}

		/// <summary>Clicks the wizard button with this text; it must be enabled.</summary>
		public static void Click(Form wizard, string text)
		{
			// Only visible buttons are considered, so a hidden button with the same text does not
			// make Single fail.
			Button button = Descendants(wizard).OfType<Button>().Single(b => b.Text == text && b.Visible);
			// PerformClick does nothing on a disabled button. This check turns a click that would
			// be ignored into a recorded failure, rather than a wizard that waits forever.
			if (!button.Enabled)
				throw new InvalidOperationException("'" + text + "' is disabled");
			button.PerformClick();
		}

		/// <summary>
		/// Yields every control beneath parent depth-first, each parent before its own children.
		/// </summary>
		static IEnumerable<Control> Descendants(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in Descendants(child))
					yield return grandChild;
			}
		}
	}
}
