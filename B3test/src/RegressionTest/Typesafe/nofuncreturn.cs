/*
 * Typed wrapper for a BusinessObject type with no members: the static constructor only records its
 * names, an empty dependency list and type info with zero counts, and registers no tags.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class nofuncreturn : BusinessObject
	{
		// static attributes
		public static String _TAG_NAME;
		private static String _TYPE_NAME;

		// member, vector, type and primitive constants
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;
		
		
		public nofuncreturn() : base(_TYPE_NAME)
		{
		}
		
		public nofuncreturn(BusinessObject bo) : base(bo)
		{
		}
		
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
	
		static nofuncreturn()
		{
			// reference TAG names
			_TAG_NAME = "nofunc";

			// static class constants
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.nofuncreturn").AssemblyQualifiedName;

			// member, vector, type and primitive constants
			s_memberCount = 0;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			// set names
			setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "nofuncreturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			// initialize type information
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
		}
	}
}
