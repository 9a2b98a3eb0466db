/*
 * Typed wrapper over a BusinessObject with one nested arr_struct2 element at member 0 and one int
 * at member 1. The nested member is read through getMemberElement and wrapped, while the int uses
 * the primal getter and setter. The static constructor names the type, declares arr_struct2 as its
 * only dependency, initializes type info for two members and no vectors, and registers both tags.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class copyarraystructreturn : BusinessObject
	{
		// static attributes
		public static String _TAG_NAME;
		private static String _TYPE_NAME;

		// member tags
		private static String TAG_arr_struct2;
		private static String TAG_copyarraystruct;

		// member indices
		private static int m_arr_struct2;
		private static int m_copyarraystruct;

		// chunk sizes
		private static int c_arr_struct2;

		// member, vector, type and primitive constants
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;
		
		
		public copyarraystructreturn() : base(_TYPE_NAME)
		{
		}
		
		public copyarraystructreturn(BusinessObject bo) : base(bo)
		{
		}
		
		public arr_struct2 getArr_struct2()
		{
			// When getMemberElement returns null, the getter returns null instead of a wrapper
			// around nothing.
			BusinessObject v0 = getMemberElement(m_arr_struct2);
			if (v0 != null)
				return new arr_struct2(v0);
			return null;
		}
		
		public bool hasArr_struct2()
		{
			return hasMember(m_arr_struct2);
		}
		
		public void setArr_struct2(arr_struct2 p_arr_struct2)
		{
			setMemberBusinessElement(m_arr_struct2, p_arr_struct2);
		}
		
		public int getCopyarraystruct()
		{
			return (int) getPrimalMember(TypeCode.Int32, m_copyarraystruct, null, true);
		}
		
		public bool hasCopyarraystruct()
		{
			return hasMember(m_copyarraystruct);
		}
		
		public void setCopyarraystruct(int p_copyarraystruct)
		{
			setPrimalMember(TypeCode.Int32, m_copyarraystruct, p_copyarraystruct, TAG_copyarraystruct, true);
		}
		
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
	
		static copyarraystructreturn()
		{
			// reference TAG names
			_TAG_NAME = "copyarraystruct";

			// static class constants
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.copyarraystructreturn").AssemblyQualifiedName;

			// member tags
			TAG_arr_struct2 = "arr_struct2";
			TAG_copyarraystruct = "copyarraystruct";
			
			// member indices
			m_arr_struct2 = 0;
			// c_arr_struct2 is 0 and is passed as the chunk size for a member whose vector index
			// is -1, unlike the int member, which passes -1 for both.
			c_arr_struct2 = 0;
			m_copyarraystruct = 1;

			// member, vector, type and primitive constants
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 1;
			s_typeElements = new Type[s_typeCount];
			// arr_struct2.initializeClass() supplies the dependency's Type, and calling it
			// initializes the arr_struct2 class before this constructor continues.
			s_typeElements[0] = arr_struct2.initializeClass();
			// set names
			setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "copyarraystructreturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			// initialize type information
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			
			// register with tag names
			registerTagName(_TYPE_NAME, TAG_arr_struct2, m_arr_struct2, -1, c_arr_struct2);
			registerTagName(_TYPE_NAME, TAG_copyarraystruct, m_copyarraystruct, -1, -1);
		}
	}
}
