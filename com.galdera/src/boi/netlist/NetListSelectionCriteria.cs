using System;
using OpenWorld.Adapter.Boi;

namespace com.galdera.boi.netlist
{
	
				
/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class NetListSelectionCriteria : BusinessObject
	{
		/// <summary>
		/// Registers under "SelectionCriteria", the same tag as the audit class, while setNames
		/// below also gives "NetListSelectionCriteria".
		/// </summary>
		public static System.String _TAG_NAME = "SelectionCriteria";
		private static System.String _TYPE_NAME;

		

		/// <summary>
		/// Element names match the audit criteria; only the C# member names carry the NetList
		/// prefix.
		/// </summary>
		private static System.String TAG_NetListPeriod = "Period";
		private static System.String TAG_NetListIn = "In";
		private static System.String TAG_NetListOut = "Out";




		/// <summary>
		/// Each m_ slot pairs with the c_ position of its nested type in s_typeElements.
		/// </summary>
		private static int m_NetListPeriod = 0;
		private static int c_NetListPeriod = 0;
		private static int m_NetListIn = 1;
		private static int c_NetListIn = 1;
		private static int m_NetListOut = 2;
		private static int c_NetListOut = 2;




		private static int s_memberCount = 3;
		private static int s_vectorCount = 0;
		/// <summary>
		/// Three nested types in the order NetListPeriod, NetListIn, NetListOut; c_ values depend
		/// on this order.
		/// </summary>
		private static int s_typeCount = 3;
		private static System.Type[] s_typeElements;
		
		public NetListSelectionCriteria() : base(_TYPE_NAME)
		{
		}

		public NetListSelectionCriteria(BusinessObject bo) : base(bo)
		{
		}

		// (NetListPeriod)
		//
		// Gets the component block.
		public NetListPeriod getNetListPeriod()
		{
			// Unlike SelectionCriteria.getPeriod there is no null check, so an unset block is
			// passed straight to the wrapper constructor.
			return new NetListPeriod(getMemberElement(m_NetListPeriod));
		}

		//
		// Returns true if the component block exists and has previously been set.
		public bool hasNetListPeriod()
		{
			return hasMember(m_NetListPeriod);
		}

		public void setNetListPeriod(NetListPeriod p_NetListPeriod)
		{
			setMemberBusinessElement(m_NetListPeriod, p_NetListPeriod);
		}

		// (NetListIn)
		//
		// Gets the component block.
		public NetListIn getNetListIn()
		{
			// No null check here either; hasNetListIn tells whether the block was set.
			return new NetListIn(getMemberElement(m_NetListIn));
		}

		//
		// Returns true if the component block exists and has previously been set.
		public bool hasNetListIn()
		{
			return hasMember(m_NetListIn);
		}

		public void setNetListIn(NetListIn p_NetListIn)
		{
			setMemberBusinessElement(m_NetListIn, p_NetListIn);
		}

		// (NetListOut)
		//
		// Gets the component block.
		public NetListOut getNetListOut()
		{
			return new NetListOut(getMemberElement(m_NetListOut));
		}

		//
		// Returns true if the component block exists and has previously been set.
		public bool hasNetListOut()
		{
			return hasMember(m_NetListOut);
		}

		public void setNetListOut(NetListOut p_NetListOut)
		{
			setMemberBusinessElement(m_NetListOut, p_NetListOut);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// Nested types are initialised first so their type info exists when dependencies are
		/// registered.
		/// </summary>
		static NetListSelectionCriteria()
		{

			_TYPE_NAME = System.Type.GetType("com.galdera.boi.netlist.NetListSelectionCriteria").AssemblyQualifiedName;

			s_typeElements = new System.Type[s_typeCount]; 
			s_typeElements[0] = NetListPeriod.initializeClass();
			s_typeElements[1] = NetListIn.initializeClass();
			s_typeElements[2] = NetListOut.initializeClass();
				

			Type t = Type.GetType(_TYPE_NAME);
			setNames(t, new System.String[]{_TAG_NAME, "NetListSelectionCriteria"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// -1 marks single blocks; the last argument indexes s_typeElements.
			registerTagName(_TYPE_NAME, TAG_NetListPeriod, m_NetListPeriod, - 1, c_NetListPeriod);
			registerTagName(_TYPE_NAME, TAG_NetListIn, m_NetListIn, - 1, c_NetListIn);
			registerTagName(_TYPE_NAME, TAG_NetListOut, m_NetListOut, - 1, c_NetListOut);
		}
	}
}
