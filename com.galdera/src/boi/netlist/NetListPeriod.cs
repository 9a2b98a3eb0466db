/*
 * Typed wrapper over a BusinessObject that holds two optional DateTime values, from and to, in
 * member slots 0 and 1 under the tags "from" and "to". Nothing repeats, so s_vectorCount is 0 and
 * the tags register with -1 for the vector slot.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
using TYPE = System.Type;

namespace com.galdera.boi.netlist
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class NetListPeriod : BusinessObject
	{

		public static String _TAG_NAME = "Period";

		private static string _TYPE_NAME = TYPE.GetType("com.galdera.boi.netlist.NetListPeriod").AssemblyQualifiedName;

		private static String TAG_from = "from";

		private static String TAG_to = "to";

		private static int m_from = 0;

		private static int m_to = 1;

		private static int s_memberCount = 2;

		private static int s_vectorCount = 0;

		private static int s_typeCount = 0;

		private static TYPE[] s_typeElements = new TYPE[s_typeCount];

		public NetListPeriod() : 
				base(_TYPE_NAME)
		{
		}

		public NetListPeriod(BusinessObject bo) : 
				base(bo)
		{
		}

		public DateTime getFrom()
		{
			// The result is unboxed to DateTime, so a null from getPrimalMember would throw;
			// hasFrom lets a caller test first.
			return (DateTime) getPrimalMember(TypeCode.DateTime, m_from, null, true);
		}

		public bool hasFrom()
		{
			return hasMember(m_from);
		}

		public void setFrom(DateTime p_from)
		{
			setPrimalMember(TypeCode.DateTime, m_from, p_from, TAG_from, true);
		}

		public DateTime getTo()
		{
			return (DateTime) getPrimalMember(TypeCode.DateTime, m_to, null, true);
		}

		public bool hasTo()
		{
			return hasMember(m_to);
		}

		public void setTo(DateTime p_to)
		{
			setPrimalMember(TypeCode.DateTime, m_to, p_to, TAG_to, true);
		}

		public static TYPE initializeClass()
		{
			return TYPE.GetType(_TYPE_NAME);
		}

		static NetListPeriod()
		{
			setNames(TYPE.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "NetListPeriod"});

			setDependencies(TYPE.GetType(_TYPE_NAME), s_typeElements);

			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);


			// Both tags pass -1 for the vector and child-type indices because each member holds a
			// single DateTime.
			registerTagName(_TYPE_NAME, TAG_from, m_from, -1, -1);
			registerTagName(_TYPE_NAME, TAG_to, m_to, -1, -1);
		}
	}
}
