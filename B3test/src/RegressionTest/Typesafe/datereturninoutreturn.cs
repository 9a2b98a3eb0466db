/*
 * Typed BusinessObject wrapper whose two members, "_date" in slot 0 and "datereturninout" in slot
 * 1, both carry dates as strings accessed with TypeCode.String. The static constructor fills the
 * name, tag and index fields and registers them with the base class. It runs before the first
 * instance is created or static member is used, so the default constructor's base(_TYPE_NAME) call
 * sees a set name.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
[ClassInterface(ClassInterfaceType.AutoDual)]
public class datereturninoutreturn : OpenWorld.Adapter.Boi.BusinessObject {
    public datereturninoutreturn () : base (_TYPE_NAME)
    {
    }

    public datereturninoutreturn (OpenWorld.Adapter.Boi.BusinessObject bo) : base (bo)
    {
    }

    public string get_date ()
    {
        // No date parsing happens here: the format is whatever the stored string holds, and a null
        // result passes through the cast.
        return ((string)getPrimalMember(TypeCode.String, m__date));
    }

    public bool has_date ()
    {
        return (hasMember(m__date));
    }

    public void set_date (string p__date)
    {
        setPrimalMember(TypeCode.String, m__date, p__date, TAG__date);
    }

    public string getDatereturninout ()
    {
        return ((string)getPrimalMember(TypeCode.String, m_datereturninout));
    }

    public bool hasDatereturninout ()
    {
        return (hasMember(m_datereturninout));
    }

    public void setDatereturninout (string p_datereturninout)
    {
        setPrimalMember(TypeCode.String, m_datereturninout, p_datereturninout, TAG_datereturninout);
    }

    static datereturninoutreturn ()
    {
        _TAG_NAME = "datereturninout";
        _TYPE_NAME = System.Type.GetType("RegressionTest.Typesafe.datereturninoutreturn").AssemblyQualifiedName;
        TAG__date = "_date";
        TAG_datereturninout = "datereturninout";
        m__date = 0;
        m_datereturninout = 1;
        s_memberCount = 2;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        // Two names are recorded for the type: the tag name and the class name.
        setNames(System.Type.GetType(_TYPE_NAME), new String[] {_TAG_NAME, "datereturninoutreturn"});
        setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG__date, m__date, -1, -1);
        registerTagName(_TYPE_NAME, TAG_datereturninout, m_datereturninout, -1, -1);
    }

    /// <summary>
    /// Returns the Type resolved from the stored assembly-qualified name. Calling it is enough to
    /// run the static registration.
    /// </summary>
    public static System.Type initializeClass ()
    {
        return System.Type.GetType (_TYPE_NAME) ;
    }

    public static string _TAG_NAME ;
    private static string _TYPE_NAME;
    private static string TAG__date;
    private static string TAG_datereturninout;
    private static int m__date;
    private static int m_datereturninout;
    private static int s_memberCount;
    private static int s_vectorCount;
    private static int s_typeCount;
    private static System.Type[] s_typeElements;
}
}
