using System;
using OpenWorld.Adapter.Boi;

namespace com.galdera.boi.netlist
{
	
				
	/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class NetListIn : BusinessObject
	{
		/// <summary>
		/// Registers under "In", the same tag as the audit In block.
		/// </summary>
		public static System.String _TAG_NAME = "In";
		private static System.String _TYPE_NAME;

		

		private static System.String TAG_NetListParameter = "Parameter";





		/// <summary>
		/// Slot, list index and nested type index are all zero since this is the only member.
		/// </summary>
		private static int m_NetListParameter = 0;
		private static int v_NetListParameter = 0;
		private static int c_NetListParameter = 0;





		/// <summary>
		/// One member that is both the single list and the single nested type.
		/// </summary>
		private static int s_memberCount = 1;
		private static int s_vectorCount = 1;
		private static int s_typeCount = 1;
		private static System.Type[] s_typeElements;
		
		public NetListIn() : base(_TYPE_NAME)
		{
		}

		public NetListIn(BusinessObject bo) : base(bo)
		{
		}

		// (NetListParameter)
		/// <summary>
		/// Gets the number of elements on the variable length list.
		/// @return Number of elements on the list.
		/// </summary>
		public int sizeNetListParameter()
		{
			return sizeVectorElements(v_NetListParameter);
		}

		/// <summary>
		/// Gets the specific element in the list.
		///
		/// @param An index.
		/// @return	The element specified by the index.
		/// </summary>
		public NetListParameter getNetListParameterAt(int index)
		{
			// Always wraps in a new NetListParameter; the element is read by list index, not by
			// member slot.
			return new NetListParameter(getMemberBusinessElementAt(v_NetListParameter, index));
		}

		/// <summary>
		/// Appends an element to the end of the list.
		///
		/// @param element The element to append.
		/// </summary>
		public void addNetListParameter(NetListParameter p_NetListParameter)
		{
			// Appends at the end; insertNetListParameterAt places an element before a given index
			// instead.
			addMemberBusinessElement(m_NetListParameter, p_NetListParameter, v_NetListParameter);
		}

		/// <summary>
		/// Sets the element at the specified location.
		///
		/// @param element The element to set.
		/// @param index The index to set the element at.
		/// </summary>
		public void setNetListParameterAt(NetListParameter p_NetListParameter, int index)
		{
			setMemberBusinessElementAt(m_NetListParameter, p_NetListParameter, v_NetListParameter, index);
		}

		/// <summary>
		/// Insert an element at the specified location.
		///
		/// @param element The element to insert.
		/// @param index The index to insert the element before.
		/// </summary>
		public void insertNetListParameterAt(NetListParameter p_NetListParameter, int index)
		{
			insertMemberBusinessElementAt(m_NetListParameter, p_NetListParameter, v_NetListParameter, index);
		}

		/// <summary>
		/// Removes all elements in the list.
		/// </summary>
		public void removeAllNetListParameter()
		{
			removeAllMemberBusinessElement(m_NetListParameter, v_NetListParameter);
		}

		/// <summary>
		/// Removes the specific element in the list.
		///
		/// @param An index.
		/// </summary>
		public void removeNetListParameterAt(int index)
		{
			// The string names the list slot for the base class's use.
			removeMemberBusinessElementAt(m_NetListParameter, v_NetListParameter, index, "v_NetListParameter");
		}

		/// <summary>
		/// Removes the specific element given.
		///
		/// @param element The element to remove.
		/// </summary>
		public bool removeNetListParameter(NetListParameter p_NetListParameter)
		{
			return removeMemberBusinessElement(m_NetListParameter, p_NetListParameter, v_NetListParameter, "v_NetListParameter");
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// NetListParameter is initialised first so its type info exists before this type registers
		/// it as a dependency.
		/// </summary>
		static NetListIn()
		{

			_TYPE_NAME = System.Type.GetType("com.galdera.boi.netlist.NetListIn").AssemblyQualifiedName;

			s_typeElements = new System.Type[s_typeCount]; 
			s_typeElements[0] = NetListParameter.initializeClass();
				

			Type t = Type.GetType(_TYPE_NAME);
			setNames(t, new System.String[]{_TAG_NAME, "NetListIn"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// Registers the entry as a list using v_NetListParameter, where single members pass
			// -1.
			registerTagName(_TYPE_NAME, TAG_NetListParameter, m_NetListParameter, v_NetListParameter, c_NetListParameter);
		}
	}
}
