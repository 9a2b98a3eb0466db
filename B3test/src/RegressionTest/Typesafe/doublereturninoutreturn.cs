/*
 * Typed BusinessObject wrapper with two Double members, "_double" at slot 0 and
 * "doublereturninout" at slot 1. Its static constructor computes the assembly-qualified type name,
 * assigns tags and indices, and then calls setNames, setDependencies, initializeTypeInfo and
 * registerTagName in that order. Type info is initialized before any tag is registered against it.
 * Instances then read and write slots by index through the base primal-member calls.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
[ClassInterface(ClassInterfaceType.AutoDual)]
public class doublereturninoutreturn : OpenWorld.Adapter.Boi.BusinessObject {
    public doublereturninoutreturn () : base (_TYPE_NAME)
    {
    }

    public doublereturninoutreturn (OpenWorld.Adapter.Boi.BusinessObject bo) : base (bo)
    {
    }

    public double get_double ()
    {
        // Unboxing needs a stored double exactly. A boxed float or int in the slot, or a null
        // result, would throw.
        return ((double)getPrimalMember(TypeCode.Double, m__double));
    }

    public bool has_double ()
    {
        return (hasMember(m__double));
    }

    public void set_double (double p__double)
    {
        // Writes pass the tag along with the slot index, while reads use the index alone.
        setPrimalMember(TypeCode.Double, m__double, p__double, TAG__double);
    }

    public double getDoublereturninout ()
    {
        return ((double)getPrimalMember(TypeCode.Double, m_doublereturninout));
    }

    public bool hasDoublereturninout ()
    {
        return (hasMember(m_doublereturninout));
    }

    public void setDoublereturninout (double p_doublereturninout)
    {
        setPrimalMember(TypeCode.Double, m_doublereturninout, p_doublereturninout, TAG_doublereturninout);
    }

    static doublereturninoutreturn ()
    {
        _TAG_NAME = "doublereturninout";
        _TYPE_NAME = System.Type.GetType("RegressionTest.Typesafe.doublereturninoutreturn").AssemblyQualifiedName;
        TAG__double = "_double";
        TAG_doublereturninout = "doublereturninout";
        m__double = 0;
        m_doublereturninout = 1;
        s_memberCount = 2;
        s_vectorCount = 0;
        s_typeCount = 0;
        // s_typeCount is 0, so this allocates an empty Type array, which is passed both as the
        // dependency list and as the type elements.
        s_typeElements = new System.Type[s_typeCount];
        setNames(System.Type.GetType(_TYPE_NAME), new String[] {_TAG_NAME, "doublereturninoutreturn"});
        setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG__double, m__double, -1, -1);
        registerTagName(_TYPE_NAME, TAG_doublereturninout, m_doublereturninout, -1, -1);
    }

    public static System.Type initializeClass ()
    {
        return System.Type.GetType (_TYPE_NAME) ;
    }

    public static string _TAG_NAME ;
    private static string _TYPE_NAME;
    private static string TAG__double;
    private static string TAG_doublereturninout;
    private static int m__double;
    private static int m_doublereturninout;
    private static int s_memberCount;
    private static int s_vectorCount;
    private static int s_typeCount;
    private static System.Type[] s_typeElements;
}
}
