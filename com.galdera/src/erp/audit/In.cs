using System;
using OpenWorld.Adapter.Boi;

namespace com.galdera.erp.audit
{
	
				
	/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class In : BusinessObject
	{
		/// <summary>
		/// Tag name "In"; NetListIn registers the same tag name.
		/// </summary>
		public static System.String _TAG_NAME = "In";
		private static System.String _TYPE_NAME;

		

		private static System.String TAG_Parameter = "Parameter";





		/// <summary>
		/// m_, v_ and c_ are the member slot, list index and nested type index; all zero because
		/// Parameter is the only member.
		/// </summary>
		private static int m_Parameter = 0;
		private static int v_Parameter = 0;
		private static int c_Parameter = 0;





		/// <summary>
		/// One member which is also the one list and the one nested type.
		/// </summary>
		private static int s_memberCount = 1;
		private static int s_vectorCount = 1;
		private static int s_typeCount = 1;
		private static System.Type[] s_typeElements;
		
		public In() : base(_TYPE_NAME)
		{
		}

		public In(BusinessObject bo) : base(bo)
		{
		}

		// (Parameter)
		/// <summary>
		/// Gets the number of elements on the variable length list.
		/// @return Number of elements on the list.
		/// </summary>
		public int sizeParameter()
		{
			return sizeVectorElements(v_Parameter);
		}

		/// <summary>
		/// Gets the specific element in the list.
		///
		/// @param An index.
		/// @return	The element specified by the index.
		/// </summary>
		public Parameter getParameterAt(int index)
		{
			// Always returns a new wrapper; whether an out-of-range index throws depends on the
			// base class.
			return new Parameter(getMemberBusinessElementAt(v_Parameter, index));
		}

		/// <summary>
		/// Appends an element to the end of the list.
		///
		/// @param element The element to append.
		/// </summary>
		public void addParameter(Parameter p_Parameter)
		{
			addMemberBusinessElement(m_Parameter, p_Parameter, v_Parameter);
		}

		/// <summary>
		/// Sets the element at the specified location.
		///
		/// @param element The element to set.
		/// @param index The index to set the element at.
		/// </summary>
		public void setParameterAt(Parameter p_Parameter, int index)
		{
			setMemberBusinessElementAt(m_Parameter, p_Parameter, v_Parameter, index);
		}

		/// <summary>
		/// Insert an element at the specified location.
		///
		/// @param element The element to insert.
		/// @param index The index to insert the element before.
		/// </summary>
		public void insertParameterAt(Parameter p_Parameter, int index)
		{
			insertMemberBusinessElementAt(m_Parameter, p_Parameter, v_Parameter, index);
		}

		/// <summary>
		/// Removes all elements in the list.
		/// </summary>
		public void removeAllParameter()
		{
			removeAllMemberBusinessElement(m_Parameter, v_Parameter);
		}

		/// <summary>
		/// Removes the specific element in the list.
		///
		/// @param An index.
		/// </summary>
		public void removeParameterAt(int index)
		{
			// The string names the list slot for the base class's use.
			removeMemberBusinessElementAt(m_Parameter, v_Parameter, index, "v_Parameter");
		}

		/// <summary>
		/// Removes the specific element given.
		///
		/// @param element The element to remove.
		/// </summary>
		public bool removeParameter(Parameter p_Parameter)
		{
			// Returns the base class result, which reports whether the element was removed.
			return removeMemberBusinessElement(m_Parameter, p_Parameter, v_Parameter, "v_Parameter");
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// Calling Parameter.initializeClass first runs that type's static constructor so its type
		/// info exists before this one is registered.
		/// </summary>
		static In()
		{

			_TYPE_NAME = System.Type.GetType("com.galdera.erp.audit.In").AssemblyQualifiedName;

			s_typeElements = new System.Type[s_typeCount]; 
			s_typeElements[0] = Parameter.initializeClass();
				

			Type t = Type.GetType(_TYPE_NAME);
			setNames(t, new System.String[]{_TAG_NAME, "In"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// Registers Parameter as a list (v_Parameter) of nested type c_Parameter, unlike the
			// -1 used for single members.
			registerTagName(_TYPE_NAME, TAG_Parameter, m_Parameter, v_Parameter, c_Parameter);
		}
	}
}
