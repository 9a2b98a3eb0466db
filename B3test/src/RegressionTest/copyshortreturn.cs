/*
 * Business object type with a short member, short2, and an int member, copyshort, registered under
 * the Boi tag "copyshort" and, as a second name, the class name. The static constructor declares
 * two members with no vectors or dependent types and binds short2 to slot 0 and copyshort to slot
 * 1. Accessors pass the slot and a type code to the base class: Int16 for short2 and Int32 for
 * copyshort, so the two members are read and written at different widths.
 */
using System;
using OpenWorld;
using OpenWorld.Adapter.Boi;
using OpenWorld.Boot.Mdk;

namespace RegressionTest
{ namespace Typesafe
{[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class copyshortreturn :OpenWorld.Adapter.Boi.BusinessObject
{	 public static String _TAG_NAME ="copyshort";
	private static String _TYPE_NAME=System.Type.GetType("RegressionTest.Typesafe.copyshortreturn").AssemblyQualifiedName;
	private static String TAG_short2="short2";
	private static String TAG_copyshort="copyshort";
	private static int m_short2=0;
	private static int m_copyshort=1;
	private static int s_memberCount=2;
	private static int s_vectorCount=0;
	private static int s_typeCount=0;
	/// <summary>
	/// Created after s_typeCount is set to 0, because static initializers run in text order, so the
	/// array is empty.
	/// </summary>
	private static Type[] s_typeElements = new Type[ s_typeCount ];

	static copyshortreturn()
	{
		System.Type loType = System.Type.GetType(_TYPE_NAME);
		String[] lstrTagNames = new String[2];
		lstrTagNames[0] = _TAG_NAME;
		lstrTagNames[1] = "copyshortreturn";
		OpenWorld.Adapter.Boi.BusinessObject.setNames(loType,lstrTagNames);

		OpenWorld.Adapter.Boi.BusinessObject.setDependencies ( System.Type.GetType(_TYPE_NAME), s_typeElements );
		OpenWorld.Adapter.Boi.BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG_short2, m_short2, -1, -1 );
		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG_copyshort, m_copyshort, -1, -1 );
	}
	public copyshortreturn () : base( _TYPE_NAME )
	{
	}

	public copyshortreturn (OpenWorld.Adapter.Boi.BusinessObject bo ) : base( bo )
	{
	}

	public short getShort2()
	{
		// Reads slot 0 as Int16 and casts it to short, while copyshort below uses Int32 and int.
		return (short) getPrimalMember( System.TypeCode.Int16, m_short2, null, true );
	}

	public bool hasShort2()
	{		return hasMember( m_short2 );
	}

	public void setShort2( short p_short2 )
	{
		setPrimalMember( System.TypeCode.Int16, m_short2, p_short2, TAG_short2, true );
	}

	public int getCopyshort()
	{
		return (int) getPrimalMember( System.TypeCode.Int32, m_copyshort, null, true );
	}

	public bool hasCopyshort()
	{		return hasMember( m_copyshort );
	}

	public void setCopyshort( int p_copyshort )
	{
		setPrimalMember( System.TypeCode.Int32, m_copyshort, p_copyshort, TAG_copyshort, true );
	}

	// Makes sure static part of class is initialized
	public static Type initializeClass()
	{
		return System.Type.GetType(_TYPE_NAME);
	}

} // class copyshortreturn
} //NameSpace Typesafe
} //NameSpace RegressionTest
