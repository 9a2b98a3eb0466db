using System;
using OpenWorld.Adapter.Boi;

namespace com.galdera.boi.netlist
{
	
				
	/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class NetListParameter : BusinessObject
	{
		/// <summary>
		/// Tag "Parameter" is the element name used for each entry in the NetListIn list.
		/// </summary>
		public static System.String _TAG_NAME = "Parameter";
		private static System.String _TYPE_NAME;

		

		private static System.String TAG_FieldName = "FieldName";
		private static System.String TAG_From = "From";
		private static System.String TAG_To = "To";





		/// <summary>
		/// Slot indexes for FieldName, From and To; they must match registerTagName and stay under
		/// s_memberCount of 3.
		/// </summary>
		private static int m_FieldName = 0;
		private static int m_From = 1;
		private static int m_To = 2;





		private static int s_memberCount = 3;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 0;
		private static System.Type[] s_typeElements;
		
		public NetListParameter() : base(_TYPE_NAME)
		{
		}

		public NetListParameter(BusinessObject bo) : base(bo)
		{
		}

		// (FieldName)
		/// <summary>
		/// Gets the value of the primal element FieldName.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getFieldName()
		{
			return (System.String) getPrimalMember(System.TypeCode.String, m_FieldName, null, true);
		}

		public bool hasFieldName()
		{
			return hasMember(m_FieldName);
		}

		public void setFieldName(System.String p_FieldName)
		{
			setPrimalMember(System.TypeCode.String, m_FieldName, p_FieldName, TAG_FieldName, true);
		}

		// (From)
		/// <summary>
		/// Gets the value of the primal element From.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getFrom()
		{
			// From and To are held as strings, unlike the DateTime bounds of Period.
			return (System.String) getPrimalMember(System.TypeCode.String, m_From, null, true);
		}

		public bool hasFrom()
		{
			return hasMember(m_From);
		}

		public void setFrom(System.String p_From)
		{
			setPrimalMember(System.TypeCode.String, m_From, p_From, TAG_From, true);
		}

		// (To)
		/// <summary>
		/// Gets the value of the primal element To.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getTo()
		{
			return (System.String) getPrimalMember(System.TypeCode.String, m_To, null, true);
		}

		public bool hasTo()
		{
			return hasMember(m_To);
		}

		public void setTo(System.String p_To)
		{
			setPrimalMember(System.TypeCode.String, m_To, p_To, TAG_To, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// Resolves the type name before registering names and type info; tags are registered last.
		/// </summary>
		static NetListParameter()
		{

			_TYPE_NAME = System.Type.GetType("com.galdera.boi.netlist.NetListParameter").AssemblyQualifiedName;

			s_typeElements = new System.Type[s_typeCount]; 
				

			Type t = Type.GetType(_TYPE_NAME);
			setNames(t, new System.String[]{_TAG_NAME, "NetListParameter"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// -1 arguments mark plain values with no list or nested type index.
			registerTagName(_TYPE_NAME, TAG_FieldName, m_FieldName, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_From, m_From, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_To, m_To, - 1, - 1);
		}
	}
}
