/*
 * Wraps a business object that holds one vector of TableInfo elements. Each public accessor
 * forwards to the base class with the same member and vector index, which the static constructor
 * sets to 0. The static constructor also registers this type with the base class before any
 * instance exists.
 */
namespace com.solralio.importer.baanerp.tableinfo
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Tables : OpenWorld.Adapter.Boi.BusinessObject
	{
		public static string _TAG_NAME;
		
		private static string _TYPE_NAME;
		
		private static string TAG_TableInfo;

		private static int m_TableInfo;

		private static int v_TableInfo;

		private static int c_TableInfo;

		private static int s_memberCount;

		private static int s_vectorCount;

		private static int s_typeCount;

		private static System.Type[] s_typeElements;
		/// <summary>
		/// _TYPE_NAME is this class's assembly-qualified name, set in the static constructor, which
		/// runs before any instance constructor.
		/// </summary>
		public Tables() : base(_TYPE_NAME)
		{
		}
		
		public Tables(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
		{
		}
		
		public int sizeTableInfo()
		{
			return base.sizeVectorElements(v_TableInfo);
		}
		
		public TableInfo getTableInfoAt(int index)
		{
			// Each call builds a new TableInfo wrapper around the base element, so two calls with
			// the same index return distinct objects.
			return new TableInfo(base.getMemberBusinessElementAt(v_TableInfo, index));
		}
		
		public void addTableInfo(TableInfo p_TableInfo)
		{
			base.addMemberBusinessElement(m_TableInfo, p_TableInfo, v_TableInfo);
		}
		
		public void setTableInfoAt(TableInfo p_TableInfo, int index)
		{
			base.setMemberBusinessElementAt(m_TableInfo, p_TableInfo, v_TableInfo, index);
		}
		
		public void insertTableInfoAt(TableInfo p_TableInfo, int index)
		{
			base.insertMemberBusinessElementAt(m_TableInfo, p_TableInfo, v_TableInfo, index);
		}

		public void removeAllTableInfo()
		{
			base.removeAllMemberBusinessElement(m_TableInfo, v_TableInfo);
		}

		public void removeTableInfoAt(int index)
		{
			base.removeMemberBusinessElementAt(m_TableInfo, v_TableInfo, index, "v_TableInfo");
		}

		public bool removeTableInfo(TableInfo p_TableInfo)
		{
			return base.removeMemberBusinessElement(m_TableInfo, p_TableInfo, v_TableInfo, "v_TableInfo");
		}

		public static System.Type initializeClass()
		{
			// Resolves the assembly-qualified name back to the Tables type, which the static
			// constructor also does for TableInfo to list it as a dependency.
			return System.Type.GetType(_TYPE_NAME);
		}
		
		static Tables()
		{
			_TAG_NAME = "Tables";
			_TYPE_NAME = typeof(Tables).AssemblyQualifiedName;
			TAG_TableInfo = "TableInfo";

			// All indexes are 0 because there is exactly one member and one vector, and every
			// accessor above passes these same values.
			m_TableInfo = 0;
			v_TableInfo = 0;
			c_TableInfo = 0;

			s_memberCount = 1;
			s_vectorCount = 1;

			s_typeCount = 1;
			s_typeElements = new System.Type[s_typeCount];
			s_typeElements[0] = TableInfo.initializeClass();
			OpenWorld.Adapter.Boi.BusinessObject.setNames(typeof(Tables), new string[] { _TAG_NAME, "Tables" });
			OpenWorld.Adapter.Boi.BusinessObject.setDependencies(typeof(Tables), s_typeElements);
			OpenWorld.Adapter.Boi.BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			// Binds the "TableInfo" tag to index 0 so the base class can map that tag to this
			// vector.
			OpenWorld.Adapter.Boi.BusinessObject.registerTagName(_TYPE_NAME, TAG_TableInfo, m_TableInfo, v_TableInfo, c_TableInfo);
		}
		
	}
}
