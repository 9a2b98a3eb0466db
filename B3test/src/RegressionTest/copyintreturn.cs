/*
 * Business object type carrying two int members, int2 and copyint, under the Boi tag "copyint",
 * with the class name registered as a second name. Its static constructor runs once. It declares
 * two members, no vectors and no dependent types, and binds int2 to slot 0 and copyint to slot 1.
 * The accessors pass TypeCode.Int32 and the matching slot to the base class and cast what they
 * read back to int.
 */
using System;
using OpenWorld;
using OpenWorld.Adapter.Boi;
using OpenWorld.Boot.Mdk;

namespace RegressionTest
{ namespace Typesafe
{[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class copyintreturn :OpenWorld.Adapter.Boi.BusinessObject
{	 public static String _TAG_NAME ="copyint";
	private static String _TYPE_NAME=System.Type.GetType("RegressionTest.Typesafe.copyintreturn").AssemblyQualifiedName;
	private static String TAG_int2="int2";
	private static String TAG_copyint="copyint";
	/// <summary>
	/// Slots 0 and 1 match s_memberCount of 2 and the registerTagName calls below. Every accessor
	/// of a member uses that member's slot.
	/// </summary>
	private static int m_int2=0;
	private static int m_copyint=1;
	private static int s_memberCount=2;
	private static int s_vectorCount=0;
	private static int s_typeCount=0;
	private static Type[] s_typeElements = new Type[ s_typeCount ];

	static copyintreturn()
	{
		System.Type loType = System.Type.GetType(_TYPE_NAME);
		String[] lstrTagNames = new String[2];
		lstrTagNames[0] = _TAG_NAME;
		lstrTagNames[1] = "copyintreturn";
		OpenWorld.Adapter.Boi.BusinessObject.setNames(loType,lstrTagNames);

		OpenWorld.Adapter.Boi.BusinessObject.setDependencies ( System.Type.GetType(_TYPE_NAME), s_typeElements );
		OpenWorld.Adapter.Boi.BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG_int2, m_int2, -1, -1 );
		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG_copyint, m_copyint, -1, -1 );
	}
	public copyintreturn () : base( _TYPE_NAME )
	{
	}

	public copyintreturn (OpenWorld.Adapter.Boi.BusinessObject bo ) : base( bo )
	{
	}

	public int getInt2()
	{
		return (int) getPrimalMember( System.TypeCode.Int32, m_int2, null, true );
	}

	public bool hasInt2()
	{		return hasMember( m_int2 );
	}

	public void setInt2( int p_int2 )
	{
		setPrimalMember( System.TypeCode.Int32, m_int2, p_int2, TAG_int2, true );
	}

	public int getCopyint()
	{
		return (int) getPrimalMember( System.TypeCode.Int32, m_copyint, null, true );
	}

	public bool hasCopyint()
	{		return hasMember( m_copyint );
	}

	public void setCopyint( int p_copyint )
	{
		// The tag name sent with the value is the one registered for slot 1.
		setPrimalMember( System.TypeCode.Int32, m_copyint, p_copyint, TAG_copyint, true );
	}

	// Makes sure static part of class is initialized
	public static Type initializeClass()
	{
		return System.Type.GetType(_TYPE_NAME);
	}

} // class copyintreturn
} //NameSpace Typesafe
} //NameSpace RegressionTest
