/*
 * Typed wrapper over a BusinessObject holding two byte-array members: member 0 is tagged _bin, and
 * member 1 carries the same tag string as the type itself. Getters and setters reach the base
 * class by member index using TypeCode.Object. The static constructor sets the indices, records
 * names with an empty dependency list, initializes type info for two members and no vectors, and
 * registers both tags.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class binreturninoutreturn : BusinessObject
	{
		// static attributes
		public static String _TAG_NAME;
		private static String _TYPE_NAME;

		// member tags
		private static String TAG__bin;
		private static String TAG_binreturninout;

		// member indices
		private static int m__bin;
		private static int m_binreturninout;

		// member, vector, type and primitive constants
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;
		
		
		public binreturninoutreturn() : base(_TYPE_NAME)
		{
		}
		
		public binreturninoutreturn(BusinessObject bo) : base(bo)
		{
		}
		
		public System.Byte[] get_bin()
		{
			// Binary data is stored under TypeCode.Object and cast back to Byte[]; a null result
			// passes through the reference cast as null.
			return (System.Byte[]) getPrimalMember(TypeCode.Object, m__bin, null, true);
		}
		
		public bool has_bin()
		{
			return hasMember(m__bin);
		}
		
		public void set_bin(System.Byte[] p__bin)
		{
			setPrimalMember(TypeCode.Object, m__bin, p__bin, TAG__bin, true);
		}
		
		public System.Byte[] getBinreturninout()
		{
			return (System.Byte[]) getPrimalMember(TypeCode.Object, m_binreturninout, null, true);
		}
		
		public bool hasBinreturninout()
		{
			return hasMember(m_binreturninout);
		}
		
		public void setBinreturninout(System.Byte[] p_binreturninout)
		{
			setPrimalMember(TypeCode.Object, m_binreturninout, p_binreturninout, TAG_binreturninout, true);
		}
		
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
	
		static binreturninoutreturn()
		{
			// reference TAG names
			_TAG_NAME = "binreturninout";

			// static class constants
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.binreturninoutreturn").AssemblyQualifiedName;

			// member tags
			TAG__bin = "_bin";
			TAG_binreturninout = "binreturninout";
			
			// member indices
			m__bin = 0;
			m_binreturninout = 1;

			// member, vector, type and primitive constants
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			// Because s_typeCount is 0, this is a zero-length array rather than null, so
			// setDependencies and initializeTypeInfo still receive an array.
			s_typeElements = new Type[s_typeCount];
			// set names
			setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "binreturninoutreturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			// initialize type information
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			
			// register with tag names
			registerTagName(_TYPE_NAME, TAG__bin, m__bin, -1, -1);
			registerTagName(_TYPE_NAME, TAG_binreturninout, m_binreturninout, -1, -1);
		}
	}
}
