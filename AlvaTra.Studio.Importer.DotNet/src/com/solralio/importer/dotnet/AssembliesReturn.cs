/*
 * Wraps the reply to a "getAssemblies" call as a BusinessObject holding a single XmlDocument
 * member tagged "Assemblies". The static constructor registers the type's names, member layout and
 * empty dependency list with BusinessObject. Because it runs before any instance or static member
 * is used, every construction and accessor sees a registered type. Instances are created either
 * empty from the assembly-qualified type name or by wrapping an existing BusinessObject.
 */
namespace com.solralio.importer.dotnet 
{
using System;
using OpenWorld.Adapter.Boi;
using System.Xml;
using System.Runtime.InteropServices;


/// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/*" />
[ClassInterface(ClassInterfaceType.AutoDual)]
public class AssembliesReturn : BusinessObject
{
    /// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/_TAG_NAME/*" />
    public static string _TAG_NAME;
    /// <summary>
    /// Assembly-qualified name computed in the static constructor; used as the registration key and
    /// passed to the base constructor.
    /// </summary>
    static string _TYPE_NAME;
    static string TAG_Assemblies;

    /// <summary>
    /// Member index 0, shared by the get, has and set accessors and by registerTagName so that all
    /// of them address the same slot.
    /// </summary>
    static int m_Assemblies;
    static int s_memberCount;
    static int s_vectorCount;
    static int s_typeCount;
    /// <summary>
    /// Empty because s_typeCount is 0; this type declares no nested business-object types.
    /// </summary>
    static System.Type[] s_typeElements;


    /// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/constructor/*" />
    public AssembliesReturn() : base (_TYPE_NAME)
    {
    }

    /// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/constructor/*" />
    public AssembliesReturn(BusinessObject bo) : base (bo)
    {
    }
    

    /// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/getAssemblies/*" />
    public XmlDocument getAssemblies()
    {
        // The stored member is cast to XmlDocument; a value of another non-null type would throw
        // InvalidCastException.
        return (XmlDocument) base.getPrimalMember(System.TypeCode.Empty, m_Assemblies, null, true);
    }

    /// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/hasAssemblies/*" />
    public bool hasAssemblies()
    {
        return (base.hasMember(m_Assemblies));
    }

    /// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/setAssemblies/*" />
    public void setAssemblies(XmlDocument p_Assemblies)
    {
        base.setPrimalMember(System.TypeCode.Empty, m_Assemblies, p_Assemblies, TAG_Assemblies, true);
    }

    /// <include file="class.AssembliesReturn.doc.xml" path="Class[@name=&apos;AssembliesReturn&apos;]/initializeClass/*" />
    public static System.Type initializeClass()
    {
        // Calling this static method forces the static constructor to run, so the returned Type is
        // already registered.
        return System.Type.GetType(_TYPE_NAME);
    }

    static AssembliesReturn()
    {
        _TAG_NAME = "getAssemblies";
        // Type.GetType without an assembly name resolves only within the calling assembly or the
        // core library, so this class must live alongside this code.
        _TYPE_NAME = System.Type.GetType("com.solralio.importer.dotnet.AssembliesReturn").AssemblyQualifiedName;
        TAG_Assemblies = "Assemblies";

        m_Assemblies = 0;
        s_memberCount = 1;
        s_vectorCount = 0;
        s_typeCount = 0;
        s_typeElements = new System.Type[s_typeCount];
        
        System.Type type = System.Type.GetType(_TYPE_NAME);
        string[] names = { _TAG_NAME, "AssembliesReturn" };
        BusinessObject.setNames(type, names);
        BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
        BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        BusinessObject.registerTagName(_TYPE_NAME, TAG_Assemblies, m_Assemblies, -1, -1);
    }
}

} // namespace com.solralio.importer.dotnet 
