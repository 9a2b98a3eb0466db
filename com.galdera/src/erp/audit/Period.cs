using System;
using OpenWorld.Adapter.Boi;

namespace com.galdera.erp.audit
{
	
				
	/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Period : BusinessObject
	{
		/// <summary>
		/// Tag name used in registration; it must match the element name the interface exchanges.
		/// </summary>
		public static System.String _TAG_NAME = "Period";
		private static System.String _TYPE_NAME;

		

		private static System.String TAG_from = "from";
		private static System.String TAG_to = "to";





		/// <summary>
		/// Slot indexes for from and to; they must match registerTagName below and stay under
		/// s_memberCount of 2.
		/// </summary>
		private static int m_from = 0;
		private static int m_to = 1;





		/// <summary>
		/// Two plain members, no lists, no nested types.
		/// </summary>
		private static int s_memberCount = 2;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 0;
		private static System.Type[] s_typeElements;
		
		public Period() : base(_TYPE_NAME)
		{
		}

		public Period(BusinessObject bo) : base(bo)
		{
		}

		// (from)
		/// <summary>
		/// Gets the value of the primal element from.
		/// @return	value of the primal element.
		/// </summary>
		public System.DateTime getFrom()
		{
			// The cast assumes a DateTime is stored; the TypeCode and return type must change
			// together.
			return (System.DateTime) getPrimalMember(System.TypeCode.DateTime, m_from, null, true);
		}

		public bool hasFrom()
		{
			return hasMember(m_from);
		}

		public void setFrom(System.DateTime p_from)
		{
			setPrimalMember(System.TypeCode.DateTime, m_from, p_from, TAG_from, true);
		}

		// (to)
		/// <summary>
		/// Gets the value of the primal element to.
		/// @return	value of the primal element.
		/// </summary>
		public System.DateTime getTo()
		{
			return (System.DateTime) getPrimalMember(System.TypeCode.DateTime, m_to, null, true);
		}

		public bool hasTo()
		{
			return hasMember(m_to);
		}

		public void setTo(System.DateTime p_to)
		{
			setPrimalMember(System.TypeCode.DateTime, m_to, p_to, TAG_to, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// Resolves its own type name before registering names, type info and tags, which all
		/// depend on it.
		/// </summary>
		static Period()
		{

			_TYPE_NAME = System.Type.GetType("com.galdera.erp.audit.Period").AssemblyQualifiedName;

			s_typeElements = new System.Type[s_typeCount]; 
				

			Type t = Type.GetType(_TYPE_NAME);
			setNames(t, new System.String[]{_TAG_NAME, "Period"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// The two -1 arguments mark a plain value with no list or nested type index.
			registerTagName(_TYPE_NAME, TAG_from, m_from, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_to, m_to, - 1, - 1);
		}
	}
}
