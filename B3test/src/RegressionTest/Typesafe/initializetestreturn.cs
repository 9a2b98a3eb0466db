/*
 * Typed BusinessObject wrapper with one Int32 member tagged "initializetest" at slot 0, matching
 * the s_memberCount of 1. The static constructor registers the type and its single tag with the
 * base class before any instance exists. The get/has/set methods reach that slot by index.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
[ClassInterface(ClassInterfaceType.AutoDual)]
public class initializetestreturn : OpenWorld.Adapter.Boi.BusinessObject {
    public initializetestreturn () : base (_TYPE_NAME)
    {
    }

    public initializetestreturn (OpenWorld.Adapter.Boi.BusinessObject bo) : base (bo)
    {
    }

    public int getInitializetest ()
    {
        // Unboxing to int throws on a null or non-Int32 result. hasInitializetest tests presence
        // without this cast.
        return ((int)getPrimalMember(TypeCode.Int32, m_initializetest));
    }

    public bool hasInitializetest ()
    {
        return (hasMember(m_initializetest));
    }

    public void setInitializetest (int p_initializetest)
    {
        setPrimalMember(TypeCode.Int32, m_initializetest, p_initializetest, TAG_initializetest);
    }

    static initializetestreturn ()
    {
        _TAG_NAME = "initializetest";
        _TYPE_NAME = System.Type.GetType("RegressionTest.Typesafe.initializetestreturn").AssemblyQualifiedName;
        TAG_initializetest = "initializetest";
        // The member's tag text is the same as the type's own tag name, but the two are stored in
        // separate fields.
        m_initializetest = 0;
        s_memberCount = 1;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        setNames(System.Type.GetType(_TYPE_NAME), new String[] {_TAG_NAME, "initializetestreturn"});
        setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG_initializetest, m_initializetest, -1, -1);
    }

    /// <summary>
    /// Invoking this is enough to trigger the static constructor.
    /// </summary>
    public static System.Type initializeClass ()
    {
        return System.Type.GetType (_TYPE_NAME) ;
    }

    public static string _TAG_NAME ;
    private static string _TYPE_NAME;
    private static string TAG_initializetest;
    private static int m_initializetest;
    private static int s_memberCount;
    private static int s_vectorCount;
    private static int s_typeCount;
    private static System.Type[] s_typeElements;
}
}
