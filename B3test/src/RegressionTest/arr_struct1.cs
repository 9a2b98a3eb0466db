/*
 * Business object type holding one vector of _struct elements, registered with the Boi runtime.
 * The static constructor registers the tag names, records _struct as its one dependency, declares
 * one member and one vector, and maps the tag "_struct" to member slot 0 and vector slot 0. The
 * instance methods are thin wrappers that pass those slot numbers to the base class vector
 * operations.
 */
using System;
using OpenWorld;
using OpenWorld.Adapter.Boi;
using OpenWorld.Boot.Mdk;

namespace RegressionTest
{ namespace Typesafe
{[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class arr_struct1 :OpenWorld.Adapter.Boi.BusinessObject
{	 public static String _TAG_NAME ="arr_struct1";
	private static String _TYPE_NAME=System.Type.GetType("RegressionTest.Typesafe.arr_struct1").AssemblyQualifiedName;
	private static String TAG__struct="_struct";
	private static int m__struct=0;
	private static int v__struct=0;
	private static int c__struct=0;
	private static int s_memberCount=1;
	private static int s_vectorCount=1;
	private static int s_typeCount=1;
	/// <summary>
	/// Sized from s_typeCount, which is declared above this line. Static initializers run in text
	/// order, so if this line moved above that declaration the array would be created with length 0
	/// and the assignment in the static constructor would fail.
	/// </summary>
	private static Type[] s_typeElements = new Type[ s_typeCount ];

	static arr_struct1()
	{
		System.Type loType = System.Type.GetType(_TYPE_NAME);
		String[] lstrTagNames = new String[2];
		lstrTagNames[0] = _TAG_NAME;
		lstrTagNames[1] = "arr_struct1";
		OpenWorld.Adapter.Boi.BusinessObject.setNames(loType,lstrTagNames);

		// Stores the Type returned by _struct.initializeClass as the single dependency that
		// setDependencies and initializeTypeInfo receive.
		s_typeElements[0] = RegressionTest.Typesafe._struct.initializeClass();

		OpenWorld.Adapter.Boi.BusinessObject.setDependencies ( System.Type.GetType(_TYPE_NAME), s_typeElements );
		OpenWorld.Adapter.Boi.BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG__struct, m__struct, v__struct, c__struct );
	}
	public arr_struct1 () : base( _TYPE_NAME )
	{
	}

	public arr_struct1 (OpenWorld.Adapter.Boi.BusinessObject bo ) : base( bo )
	{
	}

	public int size_struct()
	{
		return sizeVectorElements( v__struct );
	}

	public RegressionTest.Typesafe._struct get_structAt( int index )
	{
		// Builds a new _struct wrapper around the element on each call, so two calls with the same
		// index return distinct wrapper objects.
		return new RegressionTest.Typesafe._struct( getMemberBusinessElementAt( v__struct, index ) );
	}

	public void add_struct( RegressionTest.Typesafe._struct p__struct )
	{
		addMemberBusinessElement( m__struct, p__struct, v__struct );
	}

	public void set_structAt( RegressionTest.Typesafe._struct p__struct, int index )
	{
		setMemberBusinessElementAt( m__struct, p__struct, v__struct, index );
	}

	public void insert_structAt( RegressionTest.Typesafe._struct p__struct, int index )
	{
		insertMemberBusinessElementAt( m__struct, p__struct, v__struct, index );
	}

	public void removeAll_struct()
	{
		removeAllMemberBusinessElement( m__struct, v__struct );
	}

	public void remove_structAt( int index )
	{
		// The vector field name is passed as a string alongside the slot numbers, the same as in
		// remove_struct.
		removeMemberBusinessElementAt( m__struct, v__struct, index, "v__struct" );
	}

	public bool remove_struct( RegressionTest.Typesafe._struct p__struct )
	{
		return removeMemberBusinessElement( m__struct, p__struct, v__struct, "v__struct" );
	}

	// Makes sure static part of class is initialized
	public static Type initializeClass()
	{
		// Reading _TYPE_NAME runs the static constructor above on first use, so calling this
		// method completes the registration before the Type is returned.
		return System.Type.GetType(_TYPE_NAME);
	}

} // class arr_struct1
} //NameSpace Typesafe
} //NameSpace RegressionTest
