/*
 * Typed wrapper over a BusinessObject with two 32-bit integer members: index 0 is tagged _long,
 * and index 1 is tagged longreturninout, the same string as the type tag. Each getter, has-check
 * and setter forwards its fixed member index to the base class with TypeCode.Int32. The static
 * constructor fills in indices and tags, records names with no dependencies, initializes type info
 * for two members and no vectors, and registers both tags.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class longreturninoutreturn : BusinessObject
	{
		// static attributes
		public static String _TAG_NAME;
		private static String _TYPE_NAME;

		// member tags
		private static String TAG__long;
		private static String TAG_longreturninout;

		// member indices
		private static int m__long;
		private static int m_longreturninout;

		// member, vector, type and primitive constants
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;
		
		
		public longreturninoutreturn() : base(_TYPE_NAME)
		{
		}
		
		public longreturninoutreturn(BusinessObject bo) : base(bo)
		{
		}
		
		public int get_long()
		{
			// The value is stored and read as TypeCode.Int32, range -2147483648 to 2147483647. The
			// cast unboxes, so a null result throws NullReferenceException.
			return (int) getPrimalMember(TypeCode.Int32, m__long, null, true);
		}
		
		public bool has_long()
		{
			return hasMember(m__long);
		}
		
		public void set_long(int p__long)
		{
			setPrimalMember(TypeCode.Int32, m__long, p__long, TAG__long, true);
		}
		
		public int getLongreturninout()
		{
			return (int) getPrimalMember(TypeCode.Int32, m_longreturninout, null, true);
		}
		
		public bool hasLongreturninout()
		{
			return hasMember(m_longreturninout);
		}
		
		public void setLongreturninout(int p_longreturninout)
		{
			setPrimalMember(TypeCode.Int32, m_longreturninout, p_longreturninout, TAG_longreturninout, true);
		}
		
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
	
		static longreturninoutreturn()
		{
			// reference TAG names
			_TAG_NAME = "longreturninout";

			// static class constants
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.longreturninoutreturn").AssemblyQualifiedName;

			// member tags
			TAG__long = "_long";
			TAG_longreturninout = "longreturninout";
			
			// member indices
			m__long = 0;
			m_longreturninout = 1;

			// member, vector, type and primitive constants
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			// set names
			setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "longreturninoutreturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			// initialize type information
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			
			// register with tag names
			registerTagName(_TYPE_NAME, TAG__long, m__long, -1, -1);
			registerTagName(_TYPE_NAME, TAG_longreturninout, m_longreturninout, -1, -1);
		}
	}
}
