// Stand-in for the ERP server's SQL evaluator: the query forms the generated managers send
// (select <t>.* | * | <t>.c1, … from <t> [where …] [group by …] [order by …], with =, <>, <, >, <=, >=,
// inrange over a column or the composite primary index _index1, and, or, parentheses). Parameters
// (:name) are bound as values when the parsed query runs; nothing is pasted into the text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OpenWorld.Adapter.Boi.Servers
{
	internal class SqlQuery
	{
		private static readonly Dictionary<string, SqlQuery> s_parsed = new Dictionary<string, SqlQuery>();

		internal string table;
		private List<string> m_columns;
		private Condition m_where;
		private List<string> m_groupBy;
		private readonly List<KeyValuePair<string, bool>> m_orderBy = new List<KeyValuePair<string, bool>>();

		private List<string> m_tokens;
		private int m_next;

		internal static SqlQuery parse(string text)
		{
			lock (s_parsed)
			{
				SqlQuery query;
				if (!s_parsed.TryGetValue(text, out query))
				{
					query = new SqlQuery();
					query.m_tokens = tokenize(text);
					query.parseSelect();
					s_parsed[text] = query;
				}
				return query;
			}
		}

		#region parsing
		private static List<string> tokenize(string text)
		{
			List<string> tokens = new List<string>();
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				if (char.IsWhiteSpace(c))
				{
					i++;
					continue;
				}
				int start = i;
				if (c == '\'')
				{
					StringBuilder literal = new StringBuilder("'");
					for (i++; i < text.Length; i++)
					{
						if (text[i] == '\'' && (i + 1 == text.Length || text[i + 1] != '\''))
							break;
						if (text[i] == '\'')
							i++;
						literal.Append(text[i]);
					}
					i++;
					tokens.Add(literal.ToString());
					continue;
				}
				if (c == ':' || char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '-')
				{
					for (i++; i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'); i++)
					{
					}
					if (i < text.Length && text[i] == '*' && text[i - 1] == '.')
						i++;
				}
				else if ((c == '<' || c == '>') && i + 1 < text.Length && (text[i + 1] == '=' || text[i + 1] == '>'))
					i += 2;
				else
					i++;
				tokens.Add(text.Substring(start, i - start));
			}
			return tokens;
		}

		private string peek()
		{
			return m_next < m_tokens.Count ? m_tokens[m_next] : "";
		}

		private string next()
		{
			if (m_next >= m_tokens.Count)
				throw new BoiException("Unexpected end of SQL query");
			return m_tokens[m_next++];
		}

		private bool accept(string keyword)
		{
			if (!string.Equals(peek(), keyword, StringComparison.OrdinalIgnoreCase))
				return false;
			m_next++;
			return true;
		}

		private void expect(string keyword)
		{
			if (!accept(keyword))
				throw new BoiException("SQL syntax error: '" + keyword + "' expected before '" + peek() + "'");
		}

		private List<string> columnList()
		{
			List<string> columns = new List<string>();
			do
				columns.Add(column(next()));
			while (accept(","));
			return columns;
		}

		private static string column(string name)
		{
			return name.Substring(name.IndexOf('.') + 1);
		}

		private void parseSelect()
		{
			expect("select");
			if (peek() == "*" || peek().EndsWith(".*"))
				next();
			else
				m_columns = columnList();
			expect("from");
			table = next();
			if (accept("where"))
				m_where = parseOr();
			if (accept("group"))
			{
				expect("by");
				m_groupBy = columnList();
			}
			if (accept("order"))
			{
				expect("by");
				do
				{
					string orderColumn = column(next());
					bool descending = accept("desc");
					if (!descending)
						accept("asc");
					m_orderBy.Add(new KeyValuePair<string, bool>(orderColumn, descending));
				}
				while (accept(","));
			}
			if (m_next < m_tokens.Count)
				throw new BoiException("SQL syntax error at '" + peek() + "'");
		}

		private Condition parseOr()
		{
			Condition left = parseAnd();
			while (accept("or"))
				left = new Logical(left, parseAnd(), false);
			return left;
		}

		private Condition parseAnd()
		{
			Condition left = parsePrimary();
			while (accept("and"))
				left = new Logical(left, parsePrimary(), true);
			return left;
		}

		private Condition parsePrimary()
		{
			if (accept("("))
			{
				Condition inner = parseOr();
				expect(")");
				return inner;
			}
			string name = column(next());
			if (accept("inrange"))
			{
				string[] low = range();
				expect("and");
				return new InRange(name, low, range());
			}
			string op = next();
			if (op != "=" && op != "<>" && op != "<" && op != ">" && op != "<=" && op != ">=")
				throw new BoiException("SQL syntax error: unknown operator '" + op + "'");
			return new Comparison(name, op, next());
		}

		private string[] range()
		{
			if (!accept("{"))
				return new string[] { next() };
			List<string> values = new List<string>();
			do
				values.Add(next());
			while (accept(","));
			expect("}");
			return values.ToArray();
		}
		#endregion

		#region evaluation
		/// <summary>A parameter's bound value or a literal.</summary>
		private static string value(string token, Dictionary<string, string> parameters)
		{
			if (token.StartsWith(":"))
			{
				string bound;
				if (!parameters.TryGetValue(token.Substring(1), out bound))
					throw new BoiException("No value for the SQL parameter " + token);
				return bound;
			}
			return token.StartsWith("'") ? token.Substring(1) : token;
		}

		private abstract class Condition
		{
			internal abstract bool matches(ErpTable table, Row row, Dictionary<string, string> parameters);
		}

		private class Logical : Condition
		{
			private readonly Condition m_left, m_right;
			private readonly bool m_and;

			internal Logical(Condition left, Condition right, bool and)
			{
				m_left = left;
				m_right = right;
				m_and = and;
			}

			internal override bool matches(ErpTable table, Row row, Dictionary<string, string> parameters)
			{
				return m_and ? m_left.matches(table, row, parameters) && m_right.matches(table, row, parameters)
					: m_left.matches(table, row, parameters) || m_right.matches(table, row, parameters);
			}
		}

		private class Comparison : Condition
		{
			private readonly string m_column, m_op, m_value;

			internal Comparison(string column, string op, string value)
			{
				m_column = column;
				m_op = op;
				m_value = value;
			}

			internal override bool matches(ErpTable table, Row row, Dictionary<string, string> parameters)
			{
				int c = table.compare(m_column, row.get(m_column), value(m_value, parameters));
				switch (m_op)
				{
					case "=": return c == 0;
					case "<>": return c != 0;
					case "<": return c < 0;
					case ">": return c > 0;
					case "<=": return c <= 0;
					default: return c >= 0;
				}
			}
		}

		/// <summary>Between two bounds, inclusive; over _index1 the bounds may give the first columns of the index only.</summary>
		private class InRange : Condition
		{
			private readonly string m_column;
			private readonly string[] m_low, m_high;

			internal InRange(string column, string[] low, string[] high)
			{
				m_column = column;
				m_low = low;
				m_high = high;
			}

			private int compare(ErpTable table, Row row, string[] bound, Dictionary<string, string> parameters)
			{
				string[] columns = m_column == "_index1" ? table.index : new string[] { m_column };
				for (int i = 0; i < bound.Length && i < columns.Length; i++)
				{
					int c = table.compare(columns[i], row.get(columns[i]), value(bound[i], parameters));
					if (c != 0)
						return c;
				}
				return 0;
			}

			internal override bool matches(ErpTable table, Row row, Dictionary<string, string> parameters)
			{
				return compare(table, row, m_low, parameters) >= 0 && compare(table, row, m_high, parameters) <= 0;
			}
		}

		/// <summary>The matching rows in index order (or as ordered), as copies holding the selected columns.</summary>
		internal List<Row> run(ErpTable source, Dictionary<string, string> parameters)
		{
			IEnumerable<Row> rows = source.rows.Values.Where(row => m_where == null || m_where.matches(source, row, parameters));
			IOrderedEnumerable<Row> ordered = null;
			foreach (KeyValuePair<string, bool> order in m_orderBy)
			{
				string orderColumn = order.Key;
				Comparer<string> comparer = Comparer<string>.Create((a, b) => source.compare(orderColumn, a, b));
				Func<Row, string> key = row => row.get(orderColumn);
				ordered = ordered == null ? (order.Value ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer))
					: (order.Value ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer));
			}
			List<Row> result = new List<Row>();
			HashSet<string> groups = new HashSet<string>();
			foreach (Row row in ordered ?? rows)
			{
				if (m_groupBy != null && !groups.Add(string.Join("\u0001", m_groupBy.Select(c => row.get(c) ?? "").ToArray())))
					continue;
				Row copy = new Row(source.name);
				foreach (KeyValuePair<string, string> column in row)
					if (m_columns == null || m_columns.Contains(column.Key))
						copy[column.Key] = column.Value;
				result.Add(copy);
			}
			return result;
		}
		#endregion
	}
}
