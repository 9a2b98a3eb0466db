/* ================================================================================
 * THIS FILE HAS BEEN GENERATED !!!  (DO NOT MODIFY IT !!!)
 * --------------------------------------------------------------------------------
 * Type           : BusinessObject
 * Generator      : Boi-CSHARP with XML support
 * Name           : bytereturninoutreturn
 * Namespace      : RegressionTest.Typesafe
 * File           : B3TestServer/RegressionTest/Typesafe/bytereturninoutreturn.cs
 * Created (UTC)  : 2008-08-12 16:11:39 
 * ================================================================================
 */

using System;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	/// <summary>
	/// Typed wrapper over BusinessObject for a result with two sbyte members, _byte and
	/// bytereturninout. The static constructor registers their tags and member indexes with
	/// BusinessObject, and each accessor reads or writes by index.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(
         System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class bytereturninoutreturn : BusinessObject
	{
		public static string _TAG_NAME;
        private static string _TYPE_NAME;


		static bytereturninoutreturn()
		{
			_TAG_NAME = "bytereturninout";

			// Type.GetType with a name that has no assembly part only searches the executing
			// assembly and the core library. Storing the AssemblyQualifiedName lets the later
			// GetType(_TYPE_NAME) calls resolve the class from anywhere.
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.bytereturninoutreturn").AssemblyQualifiedName;
			TAG__byte = "_byte";
			TAG_bytereturninout = "bytereturninout";
			// Indexes 0 and 1 are the slots every get, has and set method passes to
			// BusinessObject; registerTagName below ties each tag to the same index.
			m__byte = 0;
			m_bytereturninout = 1;

			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;

			s_typeElements = new Type[s_typeCount];
			
			// These registration calls read _TYPE_NAME, the tag strings and the indexes, so they
			// must come after the assignments above.
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME , "bytereturninoutreturn"});
			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG__byte, m__byte, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_bytereturninout, m_bytereturninout, -1, -1 );
		}

		public bytereturninoutreturn () : base( _TYPE_NAME ) {}

		public bytereturninoutreturn (BusinessObject bo) : base ( bo ) {}

		public sbyte get_byte()
		{
			// getPrimalMember returns an object, which is unboxed to sbyte here.
			return (sbyte) getPrimalMember( TypeCode.SByte, m__byte, null, true );
		}

		public bool has_byte()
		{
			return base.hasMember( m__byte );
		}

		public void set_byte( sbyte p__byte )
		{
			setPrimalMember( TypeCode.SByte, m__byte, p__byte, TAG__byte, true );
		}

		public sbyte getBytereturninout()
		{
			return (sbyte) getPrimalMember( TypeCode.SByte, m_bytereturninout, null, true );
		}

		public bool hasBytereturninout()
		{
			return base.hasMember( m_bytereturninout );
		}

		public void setBytereturninout( sbyte p_bytereturninout )
		{
			setPrimalMember( TypeCode.SByte, m_bytereturninout, p_bytereturninout, TAG_bytereturninout, true );
		}

		private static string TAG__byte;
		private static string TAG_bytereturninout;

		private static int m__byte;
		private static int m_bytereturninout;

		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;

		private static Type[] s_typeElements;

		/// <summary>
		/// Calling this static method first runs the static constructor if it has not run yet, so
		/// it forces the type's registration and then returns its Type.
		/// </summary>
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

	}
}
