// Stand-in for the manager class of the OpenWorld runtime (OpenWorld.Adapter.Boi), written from its
// callers: connection to a bus component, the unit of work (add, remove, release, synchronize), SQL
// query specs with layouts and sub-layouts, DLL-call specs and query by DLL.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using OpenWorld.Adapter.Boi.Servers;

namespace OpenWorld.Adapter.Boi
{
	/// <summary>Walks the objects a query or a query by DLL returned.</summary>
	public class Iterator
	{
		private readonly IList<BoState> m_items;
		private int m_position;

		internal Iterator(IList<BoState> items)
		{
			m_items = items;
		}

		public bool hasMoreElements()
		{
			return m_position < m_items.Count;
		}

		public BusinessObject nextElement()
		{
			return hasMoreElements() ? BusinessObject.wrap(m_items[m_position++]) : null;
		}

		/// <summary>The results are already at hand in process, so the fetch size changes nothing.</summary>
		public void setFetchSize(int size)
		{
		}
	}

	public class BusinessObjectManager
	{
		#region specs
		/// <summary>A SQL query; :name placeholders take the values of the parameter specs.</summary>
		public class GalderaSqlQuerySpec
		{
			internal readonly string sqlText;
			internal readonly string queryName;
			internal readonly Type businessObjectType;
			internal GalderaSqlQueryParameterSpec[] parameters = new GalderaSqlQueryParameterSpec[0];
			public GalderaSqlQueryLayoutSpec layoutDef;

			public GalderaSqlQuerySpec(string sqlText, string queryName, GalderaSqlQueryLayoutSpec layout, Type businessObjectType)
			{
				this.sqlText = sqlText;
				this.queryName = queryName;
				this.layoutDef = layout;
				this.businessObjectType = businessObjectType;
			}

			public void setParameters(GalderaSqlQueryParameterSpec[] parameters)
			{
				this.parameters = parameters ?? new GalderaSqlQueryParameterSpec[0];
			}
		}

		public class GalderaSqlQueryLayoutSpec
		{
			internal readonly string tagName;
			internal readonly bool reference;
			internal GalderaSqlQuerySubLayoutSpec[] subLayouts = new GalderaSqlQuerySubLayoutSpec[0];

			public GalderaSqlQueryLayoutSpec(string tagName, bool reference)
			{
				this.tagName = tagName;
				this.reference = reference;
			}

			public void setSubLayouts(GalderaSqlQuerySubLayoutSpec[] subLayouts)
			{
				this.subLayouts = subLayouts ?? new GalderaSqlQuerySubLayoutSpec[0];
			}
		}

		/// <summary>A query run once per parent row; its parameters name the parent's columns.</summary>
		public class GalderaSqlQuerySubLayoutSpec
		{
			internal readonly GalderaSqlQueryLayoutSpec layout;
			internal readonly bool reference;
			internal readonly GalderaSqlQuerySpec query;

			public GalderaSqlQuerySubLayoutSpec(GalderaSqlQueryLayoutSpec layout, bool reference, GalderaSqlQuerySpec query, bool b4, bool b5)
			{
				this.layout = layout;
				this.reference = reference;
				this.query = query;
			}
		}

		public class GalderaSqlQueryParameterSpec
		{
			internal readonly string name, datatype, column;

			public GalderaSqlQueryParameterSpec(string name, string datatype, string column)
			{
				this.name = name;
				this.datatype = datatype;
				this.column = column;
			}
		}

		public class GalderaSqlQueryIterator : Iterator
		{
			internal GalderaSqlQueryIterator(IList<BoState> items) : base(items)
			{
			}
		}

		public class GalderaDllCallSpec
		{
			internal readonly string component, function, returnType, returnModel;
			internal readonly Type returnBusinessObjectType;
			internal GalderaDllCallParameterSpec[] parameters = new GalderaDllCallParameterSpec[0];

			public GalderaDllCallSpec(string component, string function, string returnType, string returnModel, Type returnBusinessObjectType)
			{
				this.component = component;
				this.function = function;
				this.returnType = returnType;
				this.returnModel = returnModel;
				this.returnBusinessObjectType = returnBusinessObjectType;
			}

			public void setParameters(GalderaDllCallParameterSpec[] parameters)
			{
				this.parameters = parameters ?? new GalderaDllCallParameterSpec[0];
			}
		}

		public class GalderaDllCallParameterSpec
		{
			internal readonly bool isBusinessObject;
			internal readonly ScopeValue scope;
			internal readonly string name, datatype, length;

			public GalderaDllCallParameterSpec(bool isBusinessObject, ScopeValue scope, string name, string datatype, string length)
			{
				this.isBusinessObject = isBusinessObject;
				this.scope = scope;
				this.name = name;
				this.datatype = datatype;
				this.length = length;
			}
		}

		public class QueryByDllSpec
		{
			internal readonly string queryName, library, function, returnType, returnModel;
			internal readonly Type businessObjectType;
			internal QueryByDllParameterSpec[] parameters = new QueryByDllParameterSpec[0];

			public QueryByDllSpec(string queryName, string library, string function, string returnType, string returnModel, Type businessObjectType)
			{
				this.queryName = queryName;
				this.library = library;
				this.function = function;
				this.returnType = returnType;
				this.returnModel = returnModel;
				this.businessObjectType = businessObjectType;
			}

			public void setParameters(QueryByDllParameterSpec[] parameters)
			{
				this.parameters = parameters ?? new QueryByDllParameterSpec[0];
			}
		}

		public class QueryByDllParameterSpec : GalderaDllCallParameterSpec
		{
			public QueryByDllParameterSpec(bool isBusinessObject, ScopeValue scope, string name, string datatype, string length)
				: base(isBusinessObject, scope, name, datatype, length)
			{
			}
		}
		#endregion

		private BusComponentServer m_server;
		private string m_busComponent;
		internal UserSession m_session;
		private readonly List<BoState> m_held = new List<BoState>();
		private readonly List<KeyValuePair<GalderaSqlQuerySpec, string[]>> m_queued = new List<KeyValuePair<GalderaSqlQuerySpec, string[]>>();

		public BusinessObjectManager()
		{
		}

		/// <summary>Overridden by every generated manager; initialize() calls it so the wrappers register.</summary>
		protected virtual Type[] getBusinessObjectTypes()
		{
			return new Type[0];
		}

		/// <summary>Seconds a call may take, 0 = endless; calls are answered in process.</summary>
		public int Timeout { get; set; }

		public string CurrentBackend
		{
			get { return m_server == null ? "" : m_busComponent + " (" + m_server.GetType().Name + ")"; }
		}

		public void initialize(string busComponent)
		{
			Type[] types = getBusinessObjectTypes();
			if (types != null)
				foreach (Type type in types)
					if (type != null)
						RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			m_server = Directory.connect(busComponent, m_session);
			m_busComponent = busComponent;
		}

		public void close()
		{
			releaseAll();
			m_server = null;
		}

		internal BusComponentServer server
		{
			get
			{
				if (m_server == null)
					throw new BoiException("The manager is not initialized");
				return m_server;
			}
		}

		#region unit of work
		private void hold(BoState state, int status)
		{
			lock (m_held)
			{
				if (state.manager != this)
				{
					if (state.manager != null)
						state.manager.release(state);
					state.manager = this;
					m_held.Add(state);
				}
				state.status = status;
			}
		}

		public void add(BusinessObject bo)
		{
			BoState state = bo.m_state;
			if (state.type.readOnly)
				throw new BoiException("Objects of '" + state.type.tag + "' are read-only and cannot be added");
			if (state.manager == this)
			{
				if (state.status == BoState.REMOVED)
					state.status = state.original == null ? BoState.NEW : BoState.CLEAN;
				return;
			}
			state.table = state.type.tag;
			state.original = null;
			hold(state, BoState.NEW);
		}

		public void remove(BusinessObject bo)
		{
			BoState state = bo.m_state;
			if (state.type.readOnly)
				throw new BoiException("Objects of '" + state.type.tag + "' are read-only and cannot be removed");
			if (state.manager == this && state.status == BoState.NEW)
				release(state);
			else
			{
				if (state.table == null)
					state.table = state.type.tag;
				hold(state, BoState.REMOVED);
			}
		}

		public void release(BusinessObject bo)
		{
			release(bo.m_state);
		}

		private void release(BoState state)
		{
			lock (m_held)
			{
				if (state.manager != this)
					return;
				m_held.Remove(state);
				state.manager = null;
			}
		}

		public void releaseAll()
		{
			lock (m_held)
			{
				foreach (BoState state in m_held)
					state.manager = null;
				m_held.Clear();
			}
		}

		/// <summary>The inserts, updates and deletes of the held objects, in the order they were taken up.</summary>
		internal List<RowChange> changes()
		{
			List<RowChange> list = new List<RowChange>();
			lock (m_held)
			{
				foreach (BoState state in m_held)
				{
					RowChange change = new RowChange();
					change.state = state;
					change.Table = state.table;
					if (state.status == BoState.NEW)
					{
						change.Kind = RowChange.INSERT;
						change.New = state.rowValues();
					}
					else if (state.status == BoState.REMOVED)
					{
						change.Kind = RowChange.DELETE;
						change.Old = state.original ?? state.rowValues();
					}
					else
					{
						change.Kind = RowChange.UPDATE;
						change.Old = state.original;
						change.New = new Dictionary<string, string>(state.original);
						bool changed = false;
						foreach (KeyValuePair<string, string> column in state.rowValues())
						{
							string old;
							changed |= !change.Old.TryGetValue(column.Key, out old) || old != column.Value;
							change.New[column.Key] = column.Value;
						}
						if (!changed)
							continue;
					}
					list.Add(change);
				}
			}
			return list;
		}

		/// <summary>After the back end applied the changes: the objects are held as clean, removed ones let go.</summary>
		internal void commit(List<RowChange> list)
		{
			foreach (RowChange change in list)
			{
				if (change.Kind == RowChange.DELETE)
					release(change.state);
				else
				{
					change.state.original = change.New;
					change.state.status = BoState.CLEAN;
				}
			}
		}

		public void synchronize()
		{
			List<RowChange> list = changes();
			if (list.Count > 0)
				server.synchronize(list);
			commit(list);
			lock (m_queued)
			{
				foreach (KeyValuePair<GalderaSqlQuerySpec, string[]> queued in m_queued)
					runQuery(queued.Key, queued.Value);
				m_queued.Clear();
			}
		}
		#endregion

		#region SQL queries
		private static Dictionary<string, string> bind(GalderaSqlQueryParameterSpec[] parameters, string[] values)
		{
			Dictionary<string, string> bound = new Dictionary<string, string>();
			for (int i = 0; i < parameters.Length && i < values.Length; i++)
				bound[parameters[i].name] = values[i];
			return bound;
		}

		/// <summary>Runs the query and its sub-layouts; every row becomes an object held by this manager.</summary>
		private List<BoState> runQuery(GalderaSqlQuerySpec spec, string[] values)
		{
			List<BoState> result = new List<BoState>();
			BoTypeInfo type = BoTypeInfo.of(spec.businessObjectType);
			foreach (Row row in server.query(spec.sqlText, bind(spec.parameters, values)))
				result.Add(rowState(type, row, spec.layoutDef));
			return result;
		}

		private BoState rowState(BoTypeInfo type, Row row, GalderaSqlQueryLayoutSpec layout)
		{
			BoState state = new BoState(type);
			foreach (KeyValuePair<string, string> column in row)
				state.setFromWire(column.Key, column.Value);
			state.table = row.Table;
			state.original = new Dictionary<string, string>(row);
			hold(state, BoState.CLEAN);
			if (layout == null)
				return state;
			foreach (GalderaSqlQuerySubLayoutSpec sub in layout.subLayouts)
			{
				BoMember member;
				if (!type.byTag.TryGetValue(sub.layout.tagName, out member) || member.c < 0)
					continue;
				BoTypeInfo childType = type.elementType(member);
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				foreach (GalderaSqlQueryParameterSpec parameter in sub.query.parameters)
				{
					string column = parameter.column == null ? parameter.name : parameter.column.Substring(parameter.column.IndexOf('.') + 1);
					string value;
					row.TryGetValue(column, out value);
					parameters[parameter.name] = value;
				}
				foreach (Row childRow in server.query(sub.query.sqlText, parameters))
				{
					BoState child = rowState(childType, childRow, sub.layout);
					if (member.v >= 0)
						state.vector(member.v).Add(child);
					else
						state.setSlot(member.m, child);
				}
			}
			return state;
		}

		protected BusinessObject galderaSqlQueryBusinessObject(GalderaSqlQuerySpec spec, string[] values)
		{
			List<BoState> result = runQuery(spec, values);
			for (int i = 1; i < result.Count; i++)
				release(result[i]);
			return result.Count == 0 ? null : BusinessObject.wrap(result[0]);
		}

		protected GalderaSqlQueryIterator galderaSqlQueryIterator(GalderaSqlQuerySpec spec, string[] values)
		{
			return new GalderaSqlQueryIterator(runQuery(spec, values));
		}

		/// <summary>Queues the query; it runs with the next synchronize, its rows then held like any query's.</summary>
		protected void addGalderaSqlQuery(GalderaSqlQuerySpec spec, string[] values)
		{
			lock (m_queued)
				m_queued.Add(new KeyValuePair<GalderaSqlQuerySpec, string[]>(spec, values));
		}
		#endregion

		#region DLL calls
		/// <summary>
		/// One argument per parameter spec: in and in/out take the next value (or business object);
		/// out-only parameters take none.
		/// </summary>
		private static DllArgument[] arguments(GalderaDllCallParameterSpec[] parameters, string[] values, BusinessObject[] businessObjects)
		{
			DllArgument[] args = new DllArgument[parameters.Length];
			int nextValue = 0, nextObject = 0;
			XmlDocument doc = new XmlDocument();
			for (int i = 0; i < parameters.Length; i++)
			{
				GalderaDllCallParameterSpec p = parameters[i];
				DllArgument arg = args[i] = new DllArgument();
				arg.Name = p.name;
				arg.Datatype = p.datatype;
				arg.IsBusinessObject = p.isBusinessObject;
				arg.In = Scope.isIn(p.scope);
				arg.Out = Scope.isOut(p.scope);
				if (!arg.In)
					continue;
				if (p.isBusinessObject)
				{
					BoState state = nextObject < businessObjects.Length ? BusinessObject.stateOf(businessObjects[nextObject]) : null;
					nextObject++;
					if (state != null)
						arg.Value = state.toXml(doc, state.type.tag);
				}
				else if (nextValue < values.Length)
					arg.Value = values[nextValue++];
			}
			return args;
		}

		/// <summary>The reply, filled by tag: the return value under the function name, each out and in/out parameter under its name.</summary>
		protected BusinessObject galderaDllCallBusinessObject(GalderaDllCallSpec spec, string[] values, BusinessObject[] businessObjects)
		{
			DllArgument[] args = arguments(spec.parameters, values ?? new string[0], businessObjects ?? new BusinessObject[0]);
			object result = server.callFunction(spec.component, spec.function, args);
			BoState reply = new BoState(BoTypeInfo.of(spec.returnBusinessObjectType));
			reply.setFromWire(spec.function, result);
			foreach (DllArgument arg in args)
				if (arg.Out)
					reply.setFromWire(arg.Name, arg.Value);
			return BusinessObject.wrap(reply);
		}

		/// <summary>The function returns an element whose child elements are the objects.</summary>
		private List<BoState> queryByDll(QueryByDllSpec spec, string[] values, BusinessObject[] businessObjects)
		{
			DllArgument[] args = arguments(spec.parameters, values ?? new string[0], businessObjects ?? new BusinessObject[0]);
			List<BoState> result = new List<BoState>();
			XmlElement elements = server.callFunction(spec.library, spec.function, args) as XmlElement;
			if (elements == null)
				return result;
			BoTypeInfo type = BoTypeInfo.of(spec.businessObjectType);
			foreach (XmlNode node in elements.ChildNodes)
			{
				if (!(node is XmlElement))
					continue;
				BoState state = new BoState(type);
				state.readXml((XmlElement) node);
				result.Add(state);
			}
			return result;
		}

		protected Iterator queryByDllIterator(QueryByDllSpec spec, string[] values, BusinessObject[] businessObjects)
		{
			return new Iterator(queryByDll(spec, values, businessObjects));
		}

		protected BusinessObject queryByDllBusinessObject(QueryByDllSpec spec, string[] values, BusinessObject[] businessObjects)
		{
			List<BoState> result = queryByDll(spec, values, businessObjects);
			return result.Count == 0 ? null : BusinessObject.wrap(result[0]);
		}
		#endregion

		#region wire forms
		protected static string XMLNode2String(XmlNode node)
		{
			return Wire.toWire(node);
		}

		protected static string ByteArray2String(byte[] data)
		{
			return Wire.toWire(data);
		}

		protected static string DateTime2String(DateTime value)
		{
			return Wire.toWire(value);
		}
		#endregion
	}
}
