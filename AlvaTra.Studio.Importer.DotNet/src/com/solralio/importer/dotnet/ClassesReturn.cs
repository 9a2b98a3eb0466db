/*
 * Wraps the reply to a "getClasses" call as a BusinessObject whose one member, tagged "Classes",
 * is an XmlDocument. Registration with BusinessObject happens once, in the static constructor,
 * before any instance or accessor is used. It records the tag and class names, a member count of
 * one, no vectors and no dependent types. The accessors read, test and write member slot 0 through
 * the base primal-member methods.
 */
namespace com.solralio.importer.dotnet 
{

using System;
using OpenWorld.Adapter.Boi;
using System.Xml;
using System.Runtime.InteropServices;


/// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/*" />
[ClassInterface(ClassInterfaceType.AutoDual)]
public class ClassesReturn : BusinessObject
{
    /// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/_TAG_NAME/*" />
    public static string _TAG_NAME;
    /// <summary>
    /// Assembly-qualified name derived once in the static constructor; both the registration calls
    /// and the parameterless constructor depend on it.
    /// </summary>
    static string _TYPE_NAME;
    static string TAG_Classes;

    /// <summary>
    /// Slot 0; getClasses, hasClasses, setClasses and registerTagName must all agree on this index.
    /// </summary>
    static int m_Classes;
    static int s_memberCount;
    static int s_vectorCount;
    static int s_typeCount;
    static System.Type[] s_typeElements;

    /// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/constructor/*" />
    public ClassesReturn() : base (_TYPE_NAME)
    {
    }

    /// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/constructor/*" />
    public ClassesReturn(BusinessObject bo) : base (bo)
    {
    }
    
    /// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/getClasses/*" />
    public XmlDocument getClasses()
    {
        // The raw member is cast to XmlDocument, which throws if the slot holds some other type.
        return (XmlDocument) base.getPrimalMember(System.TypeCode.Empty, m_Classes, null, true);
    }

    /// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/hasClasses/*" />
    public bool hasClasses()
    {
        return (base.hasMember(m_Classes));
    }

    /// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/setClasses/*" />
    public void setClasses(XmlDocument p_Classes)
    {
        base.setPrimalMember(System.TypeCode.Empty, m_Classes, p_Classes, TAG_Classes, true);
    }

    /// <include file="class.ClassesReturn.doc.xml" path="Class[@name=&apos;ClassesReturn&apos;]/initializeClass/*" />
    public static System.Type initializeClass()
    {
        return System.Type.GetType(_TYPE_NAME);
    }

    static ClassesReturn()
    {
        _TAG_NAME = "getClasses";
        // The lookup omits the assembly name, so it succeeds only while this class is compiled
        // into the same assembly as this code.
        _TYPE_NAME = System.Type.GetType("com.solralio.importer.dotnet.ClassesReturn").AssemblyQualifiedName;
        TAG_Classes = "Classes";

        m_Classes = 0;
        s_memberCount = 1;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        
        System.Type type = System.Type.GetType(_TYPE_NAME);
        string[] names = { _TAG_NAME, "ClassesReturn" };
        BusinessObject.setNames(type, names);
        BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
        BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        // Links the "Classes" tag to slot 0 so the member can be matched by its tag name.
        BusinessObject.registerTagName(_TYPE_NAME, TAG_Classes, m_Classes, -1, -1);
    }
}

} // namespace com.solralio.importer.dotnet 
