// Stand-in for the OpenWorld runtime's link to its back-end servers: a bus component named in
// BusComponents.xml is served in process by an object of the class the file names, derived from
// BusComponentServer. Values travel in their wire form: text for primitive values (booleans 1/0,
// numbers in the invariant culture, ISO dates, base64 bytes, XML as its outer text) and an element
// for a business object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	/// <summary>One parameter of a DLL call, in the order of the call spec.</summary>
	public class DllArgument
	{
		public string Name;
		public string Datatype;
		public bool In, Out;
		public bool IsBusinessObject;
		/// <summary>The value sent (in, in/out) and the value returned (out, in/out): a string or an XmlElement.</summary>
		public object Value;
	}

	/// <summary>A table row: wire text by column, and the table it belongs to.</summary>
	public class Row : Dictionary<string, string>
	{
		public string Table;

		public Row(string table) { Table = table; }

		public Row(string table, IDictionary<string, string> values) : base(values) { Table = table; }

		/// <summary>The column's value, null when the row does not hold it.</summary>
		public string get(string column)
		{
			string value;
			TryGetValue(column, out value);
			return value;
		}
	}

	/// <summary>One change a synchronize sends: an insert (New only), an update (Old and New) or a delete (Old only).</summary>
	public class RowChange
	{
		public const int DELETE = 0, UPDATE = 1, INSERT = 2;

		public int Kind;
		public string Table;
		public Dictionary<string, string> Old, New;
		internal BoState state;
	}

	/// <summary>Base of the class that serves a bus component.</summary>
	public abstract class BusComponentServer
	{
		/// <summary>The bus component's element in BusComponents.xml.</summary>
		public XmlElement Settings;

		public virtual void open(string userName, string password)
		{
		}

		/// <summary>Calls a function of a library; fills the Value of out and in/out arguments and returns the return value.</summary>
		public virtual object callFunction(string library, string function, DllArgument[] args)
		{
			throw new BoiApplicationException("Function '" + function + "' of '" + library + "' does not exist");
		}

		/// <summary>Runs a query; parameter values are bound by name, never pasted into the text.</summary>
		public virtual List<Row> query(string sqlText, Dictionary<string, string> parameters)
		{
			throw new BoiException("This bus component does not answer SQL queries");
		}

		/// <summary>Applies all changes or none; a conflict raises BoiSynchronizationException.</summary>
		public virtual void synchronize(List<RowChange> changes)
		{
			throw new BoiException("This bus component holds no tables");
		}
	}

	/// <summary>Conversions between values and their wire text.</summary>
	public static class Wire
	{
		private static readonly CultureInfo s_inv = CultureInfo.InvariantCulture;

		public static string toWire(object value)
		{
			if (value == null)
				return null;
			if (value is string)
				return (string) value;
			if (value is bool)
				return (bool) value ? "1" : "0";
			if (value is DateTime)
				return ((DateTime) value).ToString("yyyy-MM-dd'T'HH:mm:ss.FFFFFFF", s_inv);
			if (value is byte[])
				return Convert.ToBase64String((byte[]) value);
			if (value is XmlDocument)
				return ((XmlDocument) value).DocumentElement == null ? "" : ((XmlDocument) value).DocumentElement.OuterXml;
			if (value is XmlNode)
				return ((XmlNode) value).OuterXml;
			if (value is float)
				return ((float) value).ToString("R", s_inv);
			if (value is double)
				return ((double) value).ToString("R", s_inv);
			if (value is IFormattable)
				return ((IFormattable) value).ToString(null, s_inv);
			return value.ToString();
		}

		/// <summary>The value as the TypeCode a getter asks for; absent values give the type's default.</summary>
		public static object convert(object value, TypeCode type)
		{
			if (value == null || (value is string && ((string) value).Length == 0 && type != TypeCode.String))
			{
				switch (type)
				{
					case TypeCode.String: return "";
					case TypeCode.Empty:
					case TypeCode.Object: return null;
					case TypeCode.DateTime: return default(DateTime);
					case TypeCode.Char: return '\0';
					default: return Convert.ChangeType(0, type, s_inv);
				}
			}
			if (type == TypeCode.String)
				return toWire(value);
			string s = value as string;
			if (s == null)
				return Type.GetTypeCode(value.GetType()) == type || type == TypeCode.Empty || type == TypeCode.Object ? value : Convert.ChangeType(value, type, s_inv);
			switch (type)
			{
				case TypeCode.Empty:
					XmlDocument doc = new XmlDocument();
					doc.PreserveWhitespace = true;
					doc.LoadXml(s);
					return doc;
				case TypeCode.Object: return Convert.FromBase64String(s);
				case TypeCode.Boolean: return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
				case TypeCode.Char: return s[0];
				case TypeCode.DateTime: return DateTime.Parse(s, s_inv, DateTimeStyles.RoundtripKind);
				default: return Convert.ChangeType(s, type, s_inv);
			}
		}
	}
}
