/*
 * Typed BusinessObject wrapper with no members. The static constructor registers its tag name
 * "fillTabletmboa120", a member count of 0 and an empty type array, so an instance carries only
 * the type identity. That constructor runs before either instance constructor, so _TYPE_NAME is
 * set when the default constructor passes it to base.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
[ClassInterface(ClassInterfaceType.AutoDual)]
public class fillTabletmboa120return : OpenWorld.Adapter.Boi.BusinessObject {
    public fillTabletmboa120return () : base (_TYPE_NAME)
    {
    }

    public fillTabletmboa120return (OpenWorld.Adapter.Boi.BusinessObject bo) : base (bo)
    {
    }

    static fillTabletmboa120return ()
    {
        _TAG_NAME = "fillTabletmboa120";
        _TYPE_NAME = System.Type.GetType("RegressionTest.Typesafe.fillTabletmboa120return").AssemblyQualifiedName;
        s_memberCount = 0;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        setNames(System.Type.GetType(_TYPE_NAME), new String[] {_TAG_NAME, "fillTabletmboa120return"});
        setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
    }

    /// <summary>
    /// Calling this runs the static registration and returns the resolved Type.
    /// </summary>
    public static System.Type initializeClass ()
    {
        return System.Type.GetType (_TYPE_NAME) ;
    }

    public static string _TAG_NAME ;
    private static string _TYPE_NAME;
    private static int s_memberCount;
    private static int s_vectorCount;
    private static int s_typeCount;
    private static System.Type[] s_typeElements;
}
}
