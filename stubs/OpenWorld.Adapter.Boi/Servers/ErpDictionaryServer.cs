// Stand-in for the data dictionary of an ERP server: the dictionary tables ttadv100 (packages),
// ttadv101 (modules) and ttadv230 (program scripts), answered to SQL queries, and the libraries
// ottstptableinfo (gettables, gettableinfo) and ottstpdllinfo (getdllinfo), all from the data file
// that the bus component's "data" attribute names (relative to the runtime's folder). A function
// returns 0 when it answers and 1 when the table or library asked for is not in the dictionary.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	public class ErpDictionaryServer : BusComponentServer
	{
		private static readonly string[] s_dllTypes = { "6", "7", "16" };

		private XmlDocument m_data;
		private Dictionary<string, ErpTable> m_tables;

		private XmlElement data()
		{
			lock (this)
			{
				if (m_data == null)
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(Path.Combine(Path.GetDirectoryName(typeof(ErpDictionaryServer).Assembly.Location), Settings.GetAttribute("data")));
					m_data = doc;
				}
				return m_data.DocumentElement;
			}
		}

		#region dictionary tables
		public override List<Row> query(string sqlText, Dictionary<string, string> parameters)
		{
			SqlQuery query = SqlQuery.parse(sqlText);
			lock (this)
			{
				if (m_tables == null)
					m_tables = dictionaryTables();
				ErpTable table;
				if (!m_tables.TryGetValue(query.table, out table))
					throw new BoiException("Table '" + query.table + "' does not exist");
				return query.run(table, parameters);
			}
		}

		/// <summary>ttadv100, ttadv101 and ttadv230 with one row per package, module and program script of the data.</summary>
		private Dictionary<string, ErpTable> dictionaryTables()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement packages = definition(doc, "ttadv100", "cpac", "cpac", "dsca");
			XmlElement modules = definition(doc, "ttadv101", "cpac,cmod", "cpac", "cmod", "dsca", "stal:i4");
			XmlElement scripts = definition(doc, "ttadv230", "cpac,cmod,cprs", "cpac", "cmod", "cprs", "desc", "ptyp:i4", "expi:i4");
			foreach (XmlElement package in data().SelectNodes("package"))
			{
				string cpac = package.GetAttribute("code");
				row(packages, "cpac", cpac, "dsca", package.GetAttribute("description"));
				foreach (XmlElement module in package.SelectNodes("module"))
				{
					string cmod = module.GetAttribute("code");
					row(modules, "cpac", cpac, "cmod", cmod, "dsca", module.GetAttribute("description"), "stal", module.GetAttribute("status"));
					foreach (XmlElement script in module.SelectNodes("script"))
						row(scripts, "cpac", cpac, "cmod", cmod, "cprs", script.GetAttribute("name"), "desc", script.GetAttribute("description"),
							"ptyp", script.GetAttribute("type"), "expi", script.GetAttribute("expired") == "1" ? "1" : "2");
				}
			}
			Dictionary<string, ErpTable> tables = new Dictionary<string, ErpTable>();
			foreach (XmlElement table in new XmlElement[] { packages, modules, scripts })
				tables[table.GetAttribute("name")] = new ErpTable(table);
			return tables;
		}

		/// <summary>A table definition; a column is "name" (a string) or "name:type".</summary>
		private static XmlElement definition(XmlDocument doc, string name, string index, params string[] columns)
		{
			XmlElement table = doc.CreateElement("table");
			table.SetAttribute("name", name);
			table.SetAttribute("index", index);
			foreach (string column in columns)
			{
				string[] parts = column.Split(':');
				XmlElement c = (XmlElement) table.AppendChild(doc.CreateElement("column"));
				c.SetAttribute("name", parts[0]);
				c.SetAttribute("type", parts.Length > 1 ? parts[1] : "string");
			}
			return table;
		}

		private static void row(XmlElement table, params string[] values)
		{
			XmlElement row = (XmlElement) table.AppendChild(table.OwnerDocument.CreateElement("row"));
			for (int i = 0; i < values.Length; i += 2)
				row.SetAttribute(values[i], values[i + 1]);
		}
		#endregion

		#region dictionary libraries
		public override object callFunction(string library, string function, DllArgument[] args)
		{
			if (library == "ottstptableinfo" && function == "gettables")
				return gettables(args[0], args[1]);
			if (library == "ottstptableinfo" && function == "gettableinfo")
				return gettableinfo(args[0], args[1]);
			if (library == "ottstpdllinfo" && function == "getdllinfo")
				return getdllinfo(args[0], args[1]);
			return base.callFunction(library, function, args);
		}

		/// <summary>The text of a member of the business object sent as the argument, "" when absent.</summary>
		private static string member(DllArgument arg, string tag)
		{
			XmlElement bo = arg.Value as XmlElement;
			XmlElement value = bo == null ? null : bo[tag];
			return value == null ? "" : value.InnerText;
		}

		private static bool inRange(string value, string from, string to)
		{
			return string.CompareOrdinal(value, from) >= 0 && string.CompareOrdinal(value, to) <= 0;
		}

		private static XmlElement add(XmlNode parent, string tag, string text)
		{
			XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
			XmlElement element = (XmlElement) parent.AppendChild(doc.CreateElement(tag));
			if (text != null)
				element.InnerText = text;
			return element;
		}

		private static string attribute(XmlElement element, string name, string absent)
		{
			return element.HasAttribute(name) ? element.GetAttribute(name) : absent;
		}

		/// <summary>The tables of the packages and modules in the ranges of the TablesQuery.</summary>
		private string gettables(DllArgument query, DllArgument result)
		{
			XmlElement tables = add(new XmlDocument(), "Tables", null);
			foreach (XmlElement package in data().SelectNodes("package"))
				if (inRange(package.GetAttribute("code"), member(query, "fromPackage"), member(query, "toPackage")))
					foreach (XmlElement module in package.SelectNodes("module"))
						if (inRange(module.GetAttribute("code"), member(query, "fromModule"), member(query, "toModule")))
							foreach (XmlElement table in module.SelectNodes("table"))
							{
								XmlElement info = add(tables, "TableInfo", null);
								add(info, "tableName", table.GetAttribute("name"));
								add(info, "description", table.GetAttribute("description"));
							}
			result.Value = tables;
			return "0";
		}

		/// <summary>The columns of the table the TableInfoQuery names; its primary index is the composite column _index1.</summary>
		private string gettableinfo(DllArgument query, DllArgument result)
		{
			string tableName = member(query, "tableName");
			XmlElement table = null;
			foreach (XmlElement candidate in data().SelectNodes("package/module/table"))
				if (candidate.GetAttribute("name") == tableName)
					table = candidate;
			if (table == null)
				return "1";

			XmlElement info = add(new XmlDocument(), "TableInfo", null);
			add(info, "tableName", tableName);
			add(info, "description", table.GetAttribute("description"));
			XmlElement columns = add(info, "Columns", null);
			foreach (XmlElement column in table.SelectNodes("column"))
			{
				XmlElement c = add(columns, "Column", null);
				add(c, "columnName", column.GetAttribute("name"));
				add(c, "description", column.GetAttribute("description"));
				add(c, "domainName", column.GetAttribute("domain"));
				add(c, "datatype", column.GetAttribute("datatype"));
				add(c, "mustBeFilled", attribute(column, "mustBeFilled", "0"));
				add(c, "size", attribute(column, "size", "0"));
				add(c, "numElements", attribute(column, "elements", "1"));
				if (column.HasAttribute("references"))
				{
					string[] target = column.GetAttribute("references").Split('.');
					XmlElement reference = add(c, "Reference", null);
					add(reference, "tableName", target[0]);
					add(reference, "columnName", target[1]);
				}
			}
			XmlElement indices = add(info, "Indices", null);
			int number = 0;
			foreach (XmlElement index in table.SelectNodes("index"))
			{
				number++;
				XmlElement composite = add(columns, "Column", null);
				add(composite, "columnName", "_index" + number);
				XmlElement subColumns = add(composite, "SubColumns", null);
				XmlElement i = add(indices, "Index", null);
				add(i, "indexNr", number.ToString());
				foreach (string name in index.GetAttribute("columns").Split(','))
				{
					add(subColumns, "columnName", name);
					add(i, "columnName", name);
				}
			}
			result.Value = info;
			return "0";
		}

		/// <summary>The functions of a DLL script; the library's name is "o" + package + module + script.</summary>
		private string getdllinfo(DllArgument dllName, DllArgument result)
		{
			foreach (XmlElement script in data().SelectNodes("package/module/script"))
			{
				XmlElement module = (XmlElement) script.ParentNode;
				string name = "o" + ((XmlElement) module.ParentNode).GetAttribute("code") + module.GetAttribute("code") + script.GetAttribute("name");
				if (name != (string) dllName.Value || Array.IndexOf(s_dllTypes, script.GetAttribute("type")) < 0)
					continue;

				XmlElement info = add(new XmlDocument(), "DllInfo", null);
				XmlElement signature = add(info, "DllSignature", null);
				add(signature, "dllName", name);
				foreach (XmlElement function in script.SelectNodes("function"))
				{
					XmlElement method = add(signature, "MethodSignature", null);
					add(method, "methodName", function.GetAttribute("name"));
					add(method, "datatype", function.GetAttribute("datatype"));
					foreach (XmlElement parameter in function.SelectNodes("parameter"))
					{
						XmlElement p = add(method, "Parameter", null);
						add(p, "parameterName", parameter.GetAttribute("name"));
						add(p, "scope", parameter.GetAttribute("scope"));
						add(p, "datatype", parameter.GetAttribute("datatype"));
						add(p, "arrayDepth", attribute(parameter, "arrayDepth", "0"));
						add(p, "elementSize", attribute(parameter, "size", "0"));
					}
				}
				result.Value = info;
				return "0";
			}
			return "1";
		}
		#endregion
	}
}
