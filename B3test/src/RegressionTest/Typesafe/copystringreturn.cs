/*
 * Typed BusinessObject wrapper with a string member "string2" (slot 0) and an Int32 member
 * "copystring" (slot 1). Each accessor passes its slot index and TypeCode to the base
 * getPrimalMember or setPrimalMember, and setters also pass the tag name. The static constructor
 * registers both tags against the same indices, so a tag and its index must change together.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
[ClassInterface(ClassInterfaceType.AutoDual)]
public class copystringreturn : OpenWorld.Adapter.Boi.BusinessObject {
    public copystringreturn () : base (_TYPE_NAME)
    {
    }

    public copystringreturn (OpenWorld.Adapter.Boi.BusinessObject bo) : base (bo)
    {
    }

    public string getString2 ()
    {
        // The string cast passes null through, unlike the int getter below, whose unboxing cast
        // would throw on null.
        return ((string)getPrimalMember(TypeCode.String, m_string2));
    }

    public bool hasString2 ()
    {
        return (hasMember(m_string2));
    }

    public void setString2 (string p_string2)
    {
        setPrimalMember(TypeCode.String, m_string2, p_string2, TAG_string2);
    }

    public int getCopystring ()
    {
        return ((int)getPrimalMember(TypeCode.Int32, m_copystring));
    }

    public bool hasCopystring ()
    {
        return (hasMember(m_copystring));
    }

    public void setCopystring (int p_copystring)
    {
        setPrimalMember(TypeCode.Int32, m_copystring, p_copystring, TAG_copystring);
    }

    static copystringreturn ()
    {
        _TAG_NAME = "copystring";
        _TYPE_NAME = System.Type.GetType("RegressionTest.Typesafe.copystringreturn").AssemblyQualifiedName;
        TAG_string2 = "string2";
        TAG_copystring = "copystring";
        m_string2 = 0;
        // Slot indices run 0 and 1 against a member count of 2. Adding a member here takes a new
        // index, a higher count and one more registerTagName call.
        m_copystring = 1;
        s_memberCount = 2;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        setNames(System.Type.GetType(_TYPE_NAME), new String[] {_TAG_NAME, "copystringreturn"});
        setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG_string2, m_string2, -1, -1);
        registerTagName(_TYPE_NAME, TAG_copystring, m_copystring, -1, -1);
    }

    /// <summary>
    /// Touching this static method triggers the static constructor, so the tags are registered
    /// before the Type is returned.
    /// </summary>
    public static System.Type initializeClass ()
    {
        return System.Type.GetType (_TYPE_NAME) ;
    }

    public static string _TAG_NAME ;
    private static string _TYPE_NAME;
    private static string TAG_string2;
    private static string TAG_copystring;
    private static int m_string2;
    private static int m_copystring;
    private static int s_memberCount;
    private static int s_vectorCount;
    private static int s_typeCount;
    private static System.Type[] s_typeElements;
}
}
