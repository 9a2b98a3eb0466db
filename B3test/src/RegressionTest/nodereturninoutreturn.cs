/*
 * Business object type whose two members hold XmlDocument values, registered under the Boi tag
 * "nodereturninout" plus the class name. The static constructor declares two members and no
 * vectors or dependent types, binding "_node" to slot 0 and "nodereturninout" to slot 1. Unlike
 * the char, int and short types in this document, the accessors pass TypeCode.Empty and cast what
 * the base returns to XmlDocument.
 */
using System;
using OpenWorld;
using OpenWorld.Adapter.Boi;
using OpenWorld.Boot.Mdk;
using System.Xml;

namespace RegressionTest
{ namespace Typesafe
{[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class nodereturninoutreturn :OpenWorld.Adapter.Boi.BusinessObject
{	 public static String _TAG_NAME ="nodereturninout";
	/// <summary>
	/// Resolved from the namespace-qualified name when the type loads. Type.GetType finds it
	/// without an assembly name because the type is in this same assembly, and the
	/// assembly-qualified result is what both constructors pass to the base class.
	/// </summary>
	private static String _TYPE_NAME=System.Type.GetType("RegressionTest.Typesafe.nodereturninoutreturn").AssemblyQualifiedName;
	private static String TAG__node="_node";
	private static String TAG_nodereturninout="nodereturninout";
	private static int m__node=0;
	private static int m_nodereturninout=1;
	private static int s_memberCount=2;
	private static int s_vectorCount=0;
	private static int s_typeCount=0;
	private static Type[] s_typeElements = new Type[ s_typeCount ];

	static nodereturninoutreturn()
	{
		System.Type loType = System.Type.GetType(_TYPE_NAME);
		String[] lstrTagNames = new String[2];
		lstrTagNames[0] = _TAG_NAME;
		lstrTagNames[1] = "nodereturninoutreturn";
		OpenWorld.Adapter.Boi.BusinessObject.setNames(loType,lstrTagNames);

		OpenWorld.Adapter.Boi.BusinessObject.setDependencies ( System.Type.GetType(_TYPE_NAME), s_typeElements );
		OpenWorld.Adapter.Boi.BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG__node, m__node, -1, -1 );
		OpenWorld.Adapter.Boi.BusinessObject.registerTagName( _TYPE_NAME, TAG_nodereturninout, m_nodereturninout, -1, -1 );
	}
	public nodereturninoutreturn () : base( _TYPE_NAME )
	{
	}

	public nodereturninoutreturn (OpenWorld.Adapter.Boi.BusinessObject bo ) : base( bo )
	{
	}

	public XmlDocument get_node()
	{
		// The cast expects the stored value to be an XmlDocument or null; casting null gives null.
		return (XmlDocument) getPrimalMember( System.TypeCode.Empty, m__node, null, true );
	}

	public bool has_node()
	{		return hasMember( m__node );
	}

	public void set_node( XmlDocument p__node )
	{
		setPrimalMember( System.TypeCode.Empty, m__node, p__node, TAG__node, true );
	}

	public XmlDocument getNodereturninout()
	{
		return (XmlDocument) getPrimalMember( System.TypeCode.Empty, m_nodereturninout, null, true );
	}

	public bool hasNodereturninout()
	{		return hasMember( m_nodereturninout );
	}

	public void setNodereturninout( XmlDocument p_nodereturninout )
	{
		setPrimalMember( System.TypeCode.Empty, m_nodereturninout, p_nodereturninout, TAG_nodereturninout, true );
	}

	// Makes sure static part of class is initialized
	public static Type initializeClass()
	{
		return System.Type.GetType(_TYPE_NAME);
	}

} // class nodereturninoutreturn
} //NameSpace Typesafe
} //NameSpace RegressionTest
