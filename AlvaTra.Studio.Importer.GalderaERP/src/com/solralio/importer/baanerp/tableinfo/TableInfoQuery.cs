/*
 * Carries a table name and a version as a request record for the adapter, with no nested elements.
 * The two strings sit in slots 0 and 1. Before any accessor runs, the static constructor registers
 * the names, an empty dependency list, two members, no vectors and both tags. Each get, has and
 * set passes its slot and tag to inherited helpers.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.tableinfo
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class TableInfoQuery : BusinessObject
  {
    public static String _TAG_NAME = "TableInfoQuery";
    private static String _TYPE_NAME = Type.GetType("com.solralio.importer.baanerp.tableinfo.TableInfoQuery").AssemblyQualifiedName;
    //tag declaration
    private static String TAG_tableName = "tableName";
    private static String TAG_version = "version";

    //tag declaration
    private static int m_tableName = 0;
    private static int m_version = 1;

    private static int s_memberCount = 2;
    private static int s_vectorCount = 0;
    private static int s_typeCount = 0;
    /// <summary>
    /// s_typeCount is 0, so this array is empty and the type registers no dependent types.
    /// </summary>
    private static Type[] s_typeElements  = new Type[s_typeCount];

    public TableInfoQuery() : base(_TYPE_NAME) { }

    /*!
    * Copy constructor.  Given a business object, creates a copy of
    * the member data of that business object.
    *
    * @param bo is the business object to create a copy of.
    */
    public TableInfoQuery(BusinessObject bo) : base(bo) { }

    public String getTableName() {
      return (String)getPrimalMember(System.TypeCode.String, m_tableName, null, true);
    }
    public Boolean hasTableName() {
        return hasMember(m_tableName);
    }
    public void setTableName(String p_tableName) {
        setPrimalMember(System.TypeCode.String, m_tableName, p_tableName, TAG_tableName, true);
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
    /// There are no nested types, so unlike TableInfo nothing is initialized before registration.
    /// </summary>
    static TableInfoQuery() {
      Type type = Type.GetType(_TYPE_NAME);
      String[] names = { _TAG_NAME, "TableInfoQuery" };
      BusinessObject.setNames(type, names);
      BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
      BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
      // Both tags pass -1 for vector and type slot because they are plain strings.
      BusinessObject.registerTagName(_TYPE_NAME, TAG_tableName, m_tableName, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_version, m_version, -1, -1);
    }
  }


}
