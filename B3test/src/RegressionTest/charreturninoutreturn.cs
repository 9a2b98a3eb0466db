/*
 * Business object type with two scalar char members, registered under the tag "charreturninout",
 * which differs from the class name; both names go to setNames. The static constructor declares
 * two members and no vectors or dependent types, then binds "_char" to slot 0 and
 * "charreturninout" to slot 1. Each member has a getter, a has test and a setter, and each of them
 * passes TypeCode.Char and that member's slot to the base class.
 */
using System;
using OpenWorld;
using OpenWorld.Adapter.Boi;
using OpenWorld.Boot.Mdk;

namespace RegressionTest
{ namespace Typesafe
{[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class charreturninoutreturn :OpenWorld.Adapter.Boi.BusinessObject
{	 public static String _TAG_NAME ="charreturninout";
	private static String _TYPE_NAME=System.Type.GetType("RegressionTest.Typesafe.charreturninoutreturn").AssemblyQualifiedName;
	private static String TAG__char="_char";
	private static String TAG_charreturninout="charreturninout";
	private static int m__char=0;
	private static int m_charreturninout=1;
	private static int s_memberCount=2;
	private static int s_vectorCount=0;
	private static int s_typeCount=0;
	/// <summary>
	/// s_typeCount is 0, so this array is empty and setDependencies receives no types.
	/// </summary>
	private static Type[] s_typeElements = new Type[ s_typeCount ];

	static charreturninoutreturn()
	{
		System.Type loType = System.Type.GetType(_TYPE_NAME);
		String[] lstrTagNames = new String[2];
		lstrTagNames[0] = _TAG_NAME;
		lstrTagNames[1] = "charreturninoutreturn";
		OpenWorld.Adapter.Boi.BusinessObject.setNames(loType,lstrTagNames);

		OpenWorld.Adapter.Boi.BusinessObject.setDependencies ( System.Type.GetType(_TYPE_NAME), s_typeElements );
		OpenWorld.Adapter.Boi.BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

		// Passes -1 in the two positions that arr_struct1 fills with vector slot numbers, because
		// s_vectorCount is 0 and neither member is a vector.
		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG__char, m__char, -1, -1 );
		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG_charreturninout, m_charreturninout, -1, -1 );
	}
	public charreturninoutreturn () : base( _TYPE_NAME )
	{
	}

	public charreturninoutreturn (OpenWorld.Adapter.Boi.BusinessObject bo ) : base( bo )
	{
	}

	public char get_char()
	{
		// The base returns an object that is cast to char. The tag name is passed only when
		// setting a value, not when reading one.
		return (char) getPrimalMember( System.TypeCode.Char, m__char, null, true );
	}

	public bool has_char()
	{		return hasMember( m__char );
	}

	public void set_char( char p__char )
	{
		setPrimalMember( System.TypeCode.Char, m__char, p__char, TAG__char, true );
	}

	public char getCharreturninout()
	{
		return (char) getPrimalMember( System.TypeCode.Char, m_charreturninout, null, true );
	}

	public bool hasCharreturninout()
	{		return hasMember( m_charreturninout );
	}

	public void setCharreturninout( char p_charreturninout )
	{
		setPrimalMember( System.TypeCode.Char, m_charreturninout, p_charreturninout, TAG_charreturninout, true );
	}

	// Makes sure static part of class is initialized
	public static Type initializeClass()
	{
		return System.Type.GetType(_TYPE_NAME);
	}

} // class charreturninoutreturn
} //NameSpace Typesafe
} //NameSpace RegressionTest
