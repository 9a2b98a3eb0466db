/*
 * Holds a table description for the adapter: table name, description, version, one nested Columns
 * element and one nested Indices element. Members live in base-class slots 0 to 4. Before any
 * instance is used, the static constructor registers the names, the dependency on Columns and
 * Indices, the counts and each tag with its slot. Accessors pass those slots to inherited helpers.
 * Both nested elements are single members, not vectors, so s_vectorCount is 0.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.tableinfo
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class TableInfo : BusinessObject
  {
    public static String _TAG_NAME = "TableInfo";
    private static String _TYPE_NAME = Type.GetType("com.solralio.importer.baanerp.tableinfo.TableInfo").AssemblyQualifiedName;
    //tag declaration
    private static String TAG_tableName = "tableName";
    private static String TAG_description = "description";
    private static String TAG_version = "version";
    private static String TAG_Columns = "Columns";
    private static String TAG_Indices = "Indices";

    //tag declaration
    private static int m_tableName = 0;
    private static int m_description = 1;
    private static int m_version = 2;
    private static int m_Columns = 3;
    private static int m_Indices = 4;

    /// <summary>
    /// These index s_typeElements, which the static constructor fills with Columns at 0 and Indices
    /// at 1. Reordering those assignments without changing these values would tie each tag to the
    /// wrong type.
    /// </summary>
    private static int c_Columns = 0;
    private static int c_Indices = 1;

    private static int s_memberCount = 5;
    private static int s_vectorCount = 0;
    private static int s_typeCount = 2;
    /// <summary>
    /// s_typeCount is declared above, so it is already 2 when this array is sized.
    /// </summary>
    private static Type[] s_typeElements  = new Type[s_typeCount];

    public TableInfo() : base(_TYPE_NAME) { }

    /*!
    * Copy constructor.  Given a business object, creates a copy of
    * the member data of that business object.
    *
    * @param bo is the business object to create a copy of.
    */
    public TableInfo(BusinessObject bo) : base(bo) { }

    public String getTableName() {
      return (String)getPrimalMember(System.TypeCode.String, m_tableName, null, true);
    }
    public Boolean hasTableName() {
        return hasMember(m_tableName);
    }
    public void setTableName(String p_tableName) {
        setPrimalMember(System.TypeCode.String, m_tableName, p_tableName, TAG_tableName, true);
    }
    public String getDescription() {
      return (String)getPrimalMember(System.TypeCode.String, m_description, null, true);
    }
    public Boolean hasDescription() {
        return hasMember(m_description);
    }
    public void setDescription(String p_description) {
        setPrimalMember(System.TypeCode.String, m_description, p_description, TAG_description, true);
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
    /// <summary>
    /// Returns null when no Columns element is stored. Otherwise it wraps the stored object in a
    /// new Columns on each call.
    /// </summary>
    public Columns getColumns() {
        BusinessObject temp = getMemberElement(m_Columns);
        if (temp != null) { return new Columns(temp); }
        return null;
    }
    public Boolean hasColumns() {
        return hasMember(m_Columns);
    }
    /// <summary>
    /// Columns is a single member in slot 3, not a list, so every call targets that same slot.
    /// </summary>
    public void setColumns(Columns p_Columns) {
        setMemberBusinessElement(m_Columns, p_Columns);
    }
    /// <summary>
    /// Follows the same null rule as getColumns, using slot 4.
    /// </summary>
    public Indices getIndices() {
        BusinessObject temp = getMemberElement(m_Indices);
        if (temp != null) { return new Indices(temp); }
        return null;
    }
    public Boolean hasIndices() {
        return hasMember(m_Indices);
    }
    public void setIndices(Indices p_Indices) {
        setMemberBusinessElement(m_Indices, p_Indices);
    }

    public new static Type initializeClass() {
        return Type.GetType(_TYPE_NAME);
    }
    static TableInfo() {
      // Both nested types are initialized here, so their own registration runs before this type
      // lists them as dependencies.
      s_typeElements[0] = Columns.initializeClass();
      s_typeElements[1] = Indices.initializeClass();
      Type type = Type.GetType(_TYPE_NAME);
      String[] names = { _TAG_NAME, "TableInfo" };
      BusinessObject.setNames(type, names);
      BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
      BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_tableName, m_tableName, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_description, m_description, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_version, m_version, -1, -1);
      // Single nested elements pass -1 for the vector slot and their s_typeElements index as the
      // type slot, unlike vector members.
      BusinessObject.registerTagName(_TYPE_NAME, TAG_Columns, m_Columns, -1, c_Columns);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_Indices, m_Indices, -1, c_Indices);
    }
  }


}
