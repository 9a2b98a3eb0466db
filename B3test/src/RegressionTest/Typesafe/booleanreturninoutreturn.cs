/*
 * Typed wrapper over a BusinessObject with two Boolean members, stored at slots 0 and 1 and tagged
 * "_boolean" and "booleanreturninout". The static constructor records the type name, tag names and
 * slot indices with the base class before any instance exists, so the default constructor can pass
 * _TYPE_NAME to base. Each get/has/set trio then reads, tests or writes one slot by index and tag.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
[ClassInterface(ClassInterfaceType.AutoDual)]
public class booleanreturninoutreturn : OpenWorld.Adapter.Boi.BusinessObject {
    public booleanreturninoutreturn () : base (_TYPE_NAME)
    {
    }

    public booleanreturninoutreturn (OpenWorld.Adapter.Boi.BusinessObject bo) : base (bo)
    {
    }

    public bool get_boolean ()
    {
        // The unboxing cast requires the stored value to be a bool and would throw on a null
        // result. has_boolean reports presence without going through this cast.
        return ((bool)getPrimalMember(TypeCode.Boolean, m__boolean));
    }

    public bool has_boolean ()
    {
        return (hasMember(m__boolean));
    }

    public void set_boolean (bool p__boolean)
    {
        setPrimalMember(TypeCode.Boolean, m__boolean, p__boolean, TAG__boolean);
    }

    public bool getBooleanreturninout ()
    {
        return ((bool)getPrimalMember(TypeCode.Boolean, m_booleanreturninout));
    }

    public bool hasBooleanreturninout ()
    {
        return (hasMember(m_booleanreturninout));
    }

    public void setBooleanreturninout (bool p_booleanreturninout)
    {
        setPrimalMember(TypeCode.Boolean, m_booleanreturninout, p_booleanreturninout, TAG_booleanreturninout);
    }

    static booleanreturninoutreturn ()
    {
        _TAG_NAME = "booleanreturninout";
        // GetType with only a namespace-qualified name resolves here because the type lives in
        // this assembly. The assembly-qualified result is what the base calls receive.
        _TYPE_NAME = System.Type.GetType("RegressionTest.Typesafe.booleanreturninoutreturn").AssemblyQualifiedName;
        TAG__boolean = "_boolean";
        TAG_booleanreturninout = "booleanreturninout";
        m__boolean = 0;
        m_booleanreturninout = 1;
        // The count of 2 matches the two slot indices assigned above. There are no vectors or
        // nested types, so the dependency array is empty.
        s_memberCount = 2;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        setNames(System.Type.GetType(_TYPE_NAME), new String[] {_TAG_NAME, "booleanreturninoutreturn"});
        setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG__boolean, m__boolean, -1, -1);
        registerTagName(_TYPE_NAME, TAG_booleanreturninout, m_booleanreturninout, -1, -1);
    }

    /// <summary>
    /// Calling this static method forces the static constructor to run, so registration is done
    /// before the returned Type is used.
    /// </summary>
    public static System.Type initializeClass ()
    {
        return System.Type.GetType (_TYPE_NAME) ;
    }

    public static string _TAG_NAME ;
    private static string _TYPE_NAME;
    private static string TAG__boolean;
    private static string TAG_booleanreturninout;
    private static int m__boolean;
    private static int m_booleanreturninout;
    private static int s_memberCount;
    private static int s_vectorCount;
    private static int s_typeCount;
    private static System.Type[] s_typeElements;
}
}
