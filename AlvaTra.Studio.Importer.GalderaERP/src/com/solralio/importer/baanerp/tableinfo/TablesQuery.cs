/*
 * Carries a request for a range of tables: from and to package, from and to module, and a version,
 * all strings. The five values sit in slots 0 to 4. The static constructor registers the names, an
 * empty dependency list, five members, no vectors and one tag per slot. Each field has a get, has
 * and set that pass only its slot and tag to inherited helpers, so the type holds no logic beyond
 * that mapping. The from and to values are stored separately, and nothing here checks that from
 * does not come after to.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.tableinfo
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class TablesQuery : BusinessObject
  {
    public static String _TAG_NAME = "TablesQuery";
    private static String _TYPE_NAME = Type.GetType("com.solralio.importer.baanerp.tableinfo.TablesQuery").AssemblyQualifiedName;
    //tag declaration
    private static String TAG_fromPackage = "fromPackage";
    private static String TAG_toPackage = "toPackage";
    private static String TAG_fromModule = "fromModule";
    private static String TAG_toModule = "toModule";
    private static String TAG_version = "version";

    //tag declaration
    private static int m_fromPackage = 0;
    private static int m_toPackage = 1;
    private static int m_fromModule = 2;
    private static int m_toModule = 3;
    private static int m_version = 4;

    private static int s_memberCount = 5;
    private static int s_vectorCount = 0;
    private static int s_typeCount = 0;
    /// <summary>
    /// s_typeCount is 0, so the array is empty and no dependent types are registered.
    /// </summary>
    private static Type[] s_typeElements  = new Type[s_typeCount];

    public TablesQuery() : base(_TYPE_NAME) { }

    /*!
    * Copy constructor.  Given a business object, creates a copy of
    * the member data of that business object.
    *
    * @param bo is the business object to create a copy of.
    */
    public TablesQuery(BusinessObject bo) : base(bo) { }

    /// <summary>
    /// Like every getter here, it casts the result to String. A value of another type would throw,
    /// while a null result passes through as null.
    /// </summary>
    public String getFromPackage() {
      return (String)getPrimalMember(System.TypeCode.String, m_fromPackage, null, true);
    }
    public Boolean hasFromPackage() {
        return hasMember(m_fromPackage);
    }
    public void setFromPackage(String p_fromPackage) {
        setPrimalMember(System.TypeCode.String, m_fromPackage, p_fromPackage, TAG_fromPackage, true);
    }
    public String getToPackage() {
      return (String)getPrimalMember(System.TypeCode.String, m_toPackage, null, true);
    }
    public Boolean hasToPackage() {
        return hasMember(m_toPackage);
    }
    public void setToPackage(String p_toPackage) {
        setPrimalMember(System.TypeCode.String, m_toPackage, p_toPackage, TAG_toPackage, true);
    }
    public String getFromModule() {
      return (String)getPrimalMember(System.TypeCode.String, m_fromModule, null, true);
    }
    public Boolean hasFromModule() {
        return hasMember(m_fromModule);
    }
    public void setFromModule(String p_fromModule) {
        setPrimalMember(System.TypeCode.String, m_fromModule, p_fromModule, TAG_fromModule, true);
    }
    public String getToModule() {
      return (String)getPrimalMember(System.TypeCode.String, m_toModule, null, true);
    }
    public Boolean hasToModule() {
        return hasMember(m_toModule);
    }
    public void setToModule(String p_toModule) {
        setPrimalMember(System.TypeCode.String, m_toModule, p_toModule, TAG_toModule, true);
    }
    public String getVersion() {
      return (String)getPrimalMember(System.TypeCode.String, m_version, null, true);
    }
    public Boolean hasVersion() {
        return hasMember(m_version);
    }
    public void setVersion(String p_version) {
        setPrimalMember(System.TypeCode.String, m_version, p_version, TAG_version, true);
    }

    public new static Type initializeClass() {
        return Type.GetType(_TYPE_NAME);
    }
    /// <summary>
    /// There are no nested types, so nothing is initialized before registration. The tag name and
    /// class name given to setNames are the same string.
    /// </summary>
    static TablesQuery() {
      Type type = Type.GetType(_TYPE_NAME);
      String[] names = { _TAG_NAME, "TablesQuery" };
      BusinessObject.setNames(type, names);
      BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
      BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
      // Every member is a plain string, so each registration passes -1 for the vector and type
      // slots.
      BusinessObject.registerTagName(_TYPE_NAME, TAG_fromPackage, m_fromPackage, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_toPackage, m_toPackage, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_fromModule, m_fromModule, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_toModule, m_toModule, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_version, m_version, -1, -1);
    }
  }


}
