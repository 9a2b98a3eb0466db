/*
 * Typed wrapper over a BusinessObject holding an XmlDocument member "node2" in slot 0 and an Int32
 * member "copynode" in slot 1. The static constructor registers the names, the slot indices and
 * the two-member count with the base class. It runs before any instance constructor, so _TYPE_NAME
 * is set by the time the default constructor passes it to base.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{

[ClassInterface(ClassInterfaceType.AutoDual)]
public class copynodereturn : OpenWorld.Adapter.Boi.BusinessObject {
    public copynodereturn () : base (_TYPE_NAME)
    {
    }

    public copynodereturn (OpenWorld.Adapter.Boi.BusinessObject bo) : base (bo)
    {
    }

    public XmlDocument getNode2 ()
    {
        // XmlDocument has no TypeCode of its own, so the slot is accessed with TypeCode.Empty. The
        // reference cast passes a null result through unchanged but throws if another object type
        // is stored.
        return ((XmlDocument)getPrimalMember(TypeCode.Empty, m_node2));
    }

    public bool hasNode2 ()
    {
        return (hasMember(m_node2));
    }

    public void setNode2 (XmlDocument p_node2)
    {
        setPrimalMember(TypeCode.Empty, m_node2, p_node2, TAG_node2);
    }

    public int getCopynode ()
    {
        // Unboxing to int requires an Int32 value and throws on null or on any other numeric type.
        return ((int)getPrimalMember(TypeCode.Int32, m_copynode));
    }

    public bool hasCopynode ()
    {
        return (hasMember(m_copynode));
    }

    public void setCopynode (int p_copynode)
    {
        setPrimalMember(TypeCode.Int32, m_copynode, p_copynode, TAG_copynode);
    }

    static copynodereturn ()
    {
        _TAG_NAME = "copynode";
        _TYPE_NAME = System.Type.GetType("RegressionTest.Typesafe.copynodereturn").AssemblyQualifiedName;
        TAG_node2 = "node2";
        TAG_copynode = "copynode";
        m_node2 = 0;
        m_copynode = 1;
        s_memberCount = 2;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        setNames(System.Type.GetType(_TYPE_NAME), new String[] {_TAG_NAME, "copynodereturn"});
        setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG_node2, m_node2, -1, -1);
        registerTagName(_TYPE_NAME, TAG_copynode, m_copynode, -1, -1);
    }

    public static System.Type initializeClass ()
    {
        return System.Type.GetType (_TYPE_NAME) ;
    }

    public static string _TAG_NAME ;
    private static string _TYPE_NAME;
    private static string TAG_node2;
    private static string TAG_copynode;
    private static int m_node2;
    private static int m_copynode;
    private static int s_memberCount;
    private static int s_vectorCount;
    private static int s_typeCount;
    private static System.Type[] s_typeElements;
}
}
