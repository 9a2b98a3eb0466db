/* ================================================================================
 * THIS FILE HAS BEEN GENERATED !!!  (DO NOT MODIFY IT !!!)
 * --------------------------------------------------------------------------------
 * Type           : BusinessObject
 * Generator      : Boi-CSHARP with XML support
 * Name           : tablesizereturn
 * Namespace      : RegressionTest.Typesafe
 * File           : B3TestServer/RegressionTest/Typesafe/Functions/tablesizereturn.cs
 * Created (UTC)  : 2007-09-25 12:49:51 
 * ================================================================================
 */

using System;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	/// <summary>
	/// Typed wrapper over BusinessObject for one int member, tablesize. It is stored at member
	/// index 0 under the tag tablesize, which is also the object's own tag name.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(
         System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class tablesizereturn : BusinessObject
	{
		public static string _TAG_NAME;
        private static string _TYPE_NAME;


		static tablesizereturn()
		{
			_TAG_NAME = "tablesize";

			// Resolving the short name only works from this assembly or the core library; the
			// stored AssemblyQualifiedName is what the later GetType calls use.
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.tablesizereturn").AssemblyQualifiedName;
			TAG_tablesize = "tablesize";
			m_tablesize = 0;

			// One member, no vectors and no nested types, so the empty s_typeElements array is
			// what setDependencies and initializeTypeInfo receive.
			s_memberCount = 1;
			s_vectorCount = 0;
			s_typeCount = 0;

			s_typeElements = new Type[s_typeCount];
			
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME , "tablesizereturn"});
			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_tablesize, m_tablesize, -1, -1 );
		}

		/// <summary>
		/// Builds an empty object of this registered type; the next constructor instead wraps an
		/// existing BusinessObject handed to the base class.
		/// </summary>
		public tablesizereturn () : base( _TYPE_NAME ) {}

		public tablesizereturn (BusinessObject bo) : base ( bo ) {}

		public int getTablesize()
		{
			// The stored value comes back as an object and is unboxed to int.
			return (int) getPrimalMember( TypeCode.Int32, m_tablesize, null, true );
		}

		public bool hasTablesize()
		{
			return base.hasMember( m_tablesize );
		}

		public void setTablesize( int p_tablesize )
		{
			setPrimalMember( TypeCode.Int32, m_tablesize, p_tablesize, TAG_tablesize, true );
		}

		private static string TAG_tablesize;

		private static int m_tablesize;

		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;

		private static Type[] s_typeElements;

		/// <summary>
		/// Calling this method runs the static constructor first if needed, so the type is
		/// registered before its Type is returned.
		/// </summary>
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

	}
}
