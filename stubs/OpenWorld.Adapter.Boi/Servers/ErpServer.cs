// Stand-in for the ERP server a bus component reaches: tables held in memory (defined by <table>
// elements under the bus component in BusComponents.xml), the SQL queries and synchronize changes
// the runtime sends, an audit trail of the changes synchronize made, and the DLL libraries it holds
// (the tm boa test library "otmboab3server"). A function no library of its own holds goes to the
// .NET class of that name, as the .NET Server Connector calls it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	/// <summary>A table: typed columns, the primary index _index1, rows in index order.</summary>
	public class ErpTable
	{
		private static readonly string[] s_numeric = { "i1", "i2", "i4", "i8", "int", "ui1", "ui2", "ui4", "ui8", "r4", "r8", "number" };

		public readonly string name;
		public readonly string[] index;
		private readonly HashSet<string> m_numeric = new HashSet<string>();
		public readonly SortedDictionary<string[], Row> rows;

		public ErpTable(XmlElement definition)
		{
			name = definition.GetAttribute("name");
			index = definition.GetAttribute("index").Split(',');
			foreach (XmlElement column in definition.SelectNodes("column"))
				if (Array.IndexOf(s_numeric, column.GetAttribute("type")) >= 0)
					m_numeric.Add(column.GetAttribute("name"));
			rows = new SortedDictionary<string[], Row>(Comparer<string[]>.Create(compareKeys));
			foreach (XmlElement row in definition.SelectNodes("row"))
			{
				Row values = new Row(name);
				foreach (XmlAttribute column in row.Attributes)
					values[column.Name] = column.Value;
				put(values);
			}
		}

		/// <summary>Numeric columns compare by value, the others as text; an absent value is 0 or empty.</summary>
		public int compare(string column, string a, string b)
		{
			if (m_numeric.Contains(column))
			{
				double x, y;
				double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x);
				double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y);
				return x.CompareTo(y);
			}
			return string.CompareOrdinal(a ?? "", b ?? "");
		}

		private int compareKeys(string[] a, string[] b)
		{
			for (int i = 0; i < index.Length; i++)
			{
				int c = compare(index[i], a[i], b[i]);
				if (c != 0)
					return c;
			}
			return 0;
		}

		public string[] keyOf(IDictionary<string, string> values)
		{
			string[] key = new string[index.Length];
			for (int i = 0; i < index.Length; i++)
				values.TryGetValue(index[i], out key[i]);
			return key;
		}

		public void put(IDictionary<string, string> values)
		{
			rows[keyOf(values)] = new Row(name, values);
		}
	}

	/// <summary>One change synchronize made: when, which table, its RecordStatus code (0 deleted, 1 updated, 2 inserted), the row before and after.</summary>
	public class AuditEntry
	{
		public const int DELETED = 0, UPDATED = 1, INSERTED = 2;

		public DateTime Time;
		public string Table;
		public int Status;
		public Row Old, New;
	}

	public class ErpServer : BusComponentServer
	{
		private Dictionary<string, ErpTable> m_tables;
		private readonly List<AuditEntry> m_audit = new List<AuditEntry>();
		private readonly Dictionary<string, object> m_libraries = new Dictionary<string, object>();

		public ErpServer()
		{
			m_libraries["otmboab3server"] = new TmboaTestLibrary(this);
		}

		/// <summary>The table of that name; "t" + name (the form the tm boa library functions take) names it too.</summary>
		public ErpTable table(string name)
		{
			lock (this)
			{
				if (m_tables == null)
				{
					m_tables = new Dictionary<string, ErpTable>();
					foreach (XmlElement definition in Settings.SelectNodes("table"))
						m_tables[definition.GetAttribute("name")] = new ErpTable(definition);
				}
				ErpTable found;
				if (m_tables.TryGetValue(name, out found) || (name.StartsWith("t") && m_tables.TryGetValue(name.Substring(1), out found)))
					return found;
				throw new BoiException("Table '" + name + "' does not exist");
			}
		}

		/// <summary>The changes synchronize made to a table (all tables when null), oldest first.</summary>
		public List<AuditEntry> auditTrail(string tableName)
		{
			lock (this)
				return m_audit.FindAll(entry => tableName == null || entry.Table == tableName);
		}

		public override object callFunction(string library, string function, DllArgument[] args)
		{
			object own;
			if (m_libraries.TryGetValue(library, out own) && own.GetType().GetMethod(function) != null)
				lock (this)
					return DotNetConnector.invoke(own, own.GetType(), function, args);
			return DotNetConnector.invoke(null, DotNetConnector.classOf(library), function, args);
		}

		public override List<Row> query(string sqlText, Dictionary<string, string> parameters)
		{
			SqlQuery query = SqlQuery.parse(sqlText);
			lock (this)
				return query.run(table(query.table), parameters);
		}

		private static bool same(IDictionary<string, string> a, IDictionary<string, string> b)
		{
			if (a.Count != b.Count)
				return false;
			foreach (KeyValuePair<string, string> column in a)
			{
				string other;
				if (!b.TryGetValue(column.Key, out other) || other != column.Value)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Applies the changes in order; an insert of an existing key, or an update or delete of a
		/// row that is gone or differs from the values the client read, is a conflict. With any
		/// conflict nothing stays applied and every conflict is reported.
		/// </summary>
		public override void synchronize(List<RowChange> changes)
		{
			lock (this)
			{
				List<string> conflicts = new List<string>();
				List<AuditEntry> applied = new List<AuditEntry>();
				foreach (RowChange change in changes)
				{
					ErpTable t = table(change.Table);
					Row current = null;
					string[] key = t.keyOf(change.Kind == RowChange.INSERT ? change.New : change.Old);
					string keyText = t.name + " (" + string.Join(", ", key) + ")";
					if (change.Kind == RowChange.INSERT)
					{
						if (t.rows.ContainsKey(key))
						{
							conflicts.Add("Duplicate key: row " + keyText + " already exists");
							continue;
						}
					}
					else if (!t.rows.TryGetValue(key, out current))
					{
						conflicts.Add("Row " + keyText + " does not exist");
						continue;
					}
					else if (!same(current, change.Old))
					{
						conflicts.Add("Row " + keyText + " was changed by someone else");
						continue;
					}
					else if (change.Kind == RowChange.UPDATE && t.rows.ContainsKey(t.keyOf(change.New)) && t.rows.Comparer.Compare(key, t.keyOf(change.New)) != 0)
					{
						conflicts.Add("Duplicate key: row " + t.name + " (" + string.Join(", ", t.keyOf(change.New)) + ") already exists");
						continue;
					}
					AuditEntry entry = new AuditEntry();
					entry.Time = DateTime.Now;
					entry.Table = t.name;
					entry.Status = change.Kind;
					entry.Old = current;
					if (current != null)
						t.rows.Remove(key);
					if (change.New != null)
					{
						t.put(change.New);
						entry.New = new Row(t.name, change.New);
					}
					applied.Add(entry);
				}
				if (conflicts.Count == 0)
				{
					m_audit.AddRange(applied);
					return;
				}
				for (int i = applied.Count - 1; i >= 0; i--)
				{
					ErpTable t = table(applied[i].Table);
					if (applied[i].New != null)
						t.rows.Remove(t.keyOf(applied[i].New));
					if (applied[i].Old != null)
						t.rows[t.keyOf(applied[i].Old)] = applied[i].Old;
				}
				throw new BoiSynchronizationException(string.Join("; ", conflicts.ToArray()));
			}
		}
	}

	/// <summary>
	/// The ERP side of the tm boa test library: the functions of "otmboab3server" that work on the
	/// tables tmboa100 (streets), tmboa110 (residents) and tmboa120 (data types), and the queries by
	/// DLL, which build their records without a table.
	/// </summary>
	public class TmboaTestLibrary
	{
		private readonly ErpServer m_erp;

		public TmboaTestLibrary(ErpServer erp)
		{
			m_erp = erp;
		}

		private static Dictionary<string, string> values(params object[] columnsAndValues)
		{
			Dictionary<string, string> row = new Dictionary<string, string>();
			for (int i = 0; i < columnsAndValues.Length; i += 2)
				row[(string) columnsAndValues[i]] = Wire.toWire(columnsAndValues[i + 1]);
			return row;
		}

		private static Dictionary<string, string> street(int code)
		{
			return values("strc", code, "stre", "street " + code, "numb", code, "zipc", "AAAA" + code);
		}

		private static Dictionary<string, string> resident(int street, int number)
		{
			return values("strc", street, "cnam", "resident " + number, "lnam", "of street " + street, "bdat", "1970-01-0" + (number + 1),
				"stat", number, "func", "function " + number, "sala", 1000.5 * (number + 1), "utcd", new DateTime(2000, 1, 1, 12, 0, number));
		}

		private static XmlElement element(XmlNode parent, string tag, Dictionary<string, string> row)
		{
			XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
			XmlElement element = (XmlElement) parent.AppendChild(doc.CreateElement(tag));
			foreach (KeyValuePair<string, string> column in row)
				element.AppendChild(doc.CreateElement(column.Key)).InnerText = column.Value;
			return element;
		}

		public int tableclear(string tablename)
		{
			m_erp.table(tablename).rows.Clear();
			return 0;
		}

		public int tablesize(string tablename)
		{
			return m_erp.table(tablename).rows.Count;
		}

		/// <summary>Clears the three test tables.</summary>
		public int initializetest()
		{
			tableclear("tmboa100");
			tableclear("tmboa110");
			tableclear("tmboa120");
			return 0;
		}

		/// <summary>Rows k = 1…n: lon1 = k, lon2 = k + 1, dou1 = 1.1, dou2 = 2.2, str1/str2 = "test string1/2 no" + k.</summary>
		public void fillTabletmboa120(int Nr_Records)
		{
			ErpTable t = m_erp.table("tmboa120");
			for (int k = 1; k <= Nr_Records; k++)
				t.put(values("lon1", k, "lon2", k + 1, "dou1", 1.1, "dou2", 2.2, "str1", "test string1 no" + k, "str2", "test string2 no" + k));
		}

		/// <summary>Streets 1…n, each with three residents.</summary>
		public void fillTabletmboa100_110(int Nr_Records)
		{
			for (int code = 1; code <= Nr_Records; code++)
			{
				m_erp.table("tmboa100").put(street(code));
				for (int number = 0; number < 3; number++)
					m_erp.table("tmboa110").put(resident(code, number));
			}
		}

		/// <summary>Changes the row lon1 = 1 of tmboa120 directly, as another user would.</summary>
		public void dllupdate()
		{
			Row row;
			ErpTable t = m_erp.table("tmboa120");
			if (t.rows.TryGetValue(new string[] { "1" }, out row))
				row["str1"] = "changed by dllupdate";
		}

		/// <summary>Records 0…numrows-1 with lon1 = lon2 = the record number.</summary>
		public XmlElement QueryByDLLDataTypes_List(int numrows)
		{
			XmlElement elements = new XmlDocument().CreateElement("elements");
			for (int k = 0; k < numrows; k++)
				element(elements, "tmboa120", values("lon1", k, "lon2", k, "dou1", k * 1.5, "dou2", k * 2.5, "str1", "string1 no" + k, "str2", "string2 no" + k));
			return elements;
		}

		/// <summary>Record numElement-1 alone.</summary>
		public XmlElement QueryByDLLDataTypes_show(int numElement)
		{
			XmlElement list = QueryByDLLDataTypes_List(numElement);
			while (list.ChildNodes.Count > 1)
				list.RemoveChild(list.FirstChild);
			return list;
		}

		/// <summary>Streets 0…numrows-1, each with two residents.</summary>
		public XmlElement QueryByDLLStreets_List(int numrows)
		{
			XmlElement elements = new XmlDocument().CreateElement("elements");
			for (int code = 0; code < numrows; code++)
			{
				XmlElement streetElement = element(elements, "tmboa100", street(code));
				for (int number = 0; number < 2; number++)
					element(streetElement, "tmboa110", resident(code, number));
			}
			return elements;
		}

		public XmlElement QueryByDLLStreets_show(int numElement)
		{
			XmlElement list = QueryByDLLStreets_List(numElement);
			while (list.ChildNodes.Count > 1)
				list.RemoveChild(list.FirstChild);
			return list;
		}
	}
}
