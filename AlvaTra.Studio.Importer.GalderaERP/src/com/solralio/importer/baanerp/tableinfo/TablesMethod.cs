/*
 * Holds the result of a gettables operation: an Int32 value and one nested Tables element. It
 * registers under the tag gettables rather than its class name, and both names go to setNames.
 * Slots 0 and 1 hold the two members. Tables is initialized first in the static constructor so it
 * can be listed as the single dependency.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.tableinfo
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class TablesMethod : BusinessObject
  {
    /// <summary>
    /// This equals the Int32 member's tag, but the two are separate registrations. This one names
    /// the type; TAG_gettables names member slot 0.
    /// </summary>
    public static String _TAG_NAME = "gettables";
    private static String _TYPE_NAME = Type.GetType("com.solralio.importer.baanerp.tableinfo.TablesMethod").AssemblyQualifiedName;
    //tag declaration
    private static String TAG_gettables = "gettables";
    private static String TAG_Tables = "Tables";

    //tag declaration
    private static int m_gettables = 0;
    private static int m_Tables = 1;

    private static int c_Tables = 0;

    private static int s_memberCount = 2;
    private static int s_vectorCount = 0;
    private static int s_typeCount = 1;
    private static Type[] s_typeElements  = new Type[s_typeCount];

    public TablesMethod() : base(_TYPE_NAME) { }

    /*!
    * Copy constructor.  Given a business object, creates a copy of
    * the member data of that business object.
    *
    * @param bo is the business object to create a copy of.
    */
    public TablesMethod(BusinessObject bo) : base(bo) { }

    /// <summary>
    /// The cast unboxes to int, so it throws if getPrimalMember returns null or a value that is not
    /// an Int32.
    /// </summary>
    public int getGettables() {
      return (int)getPrimalMember(System.TypeCode.Int32, m_gettables, null, true);
    }
    public Boolean hasGettables() {
        return hasMember(m_gettables);
    }
    public void setGettables(int p_gettables) {
        setPrimalMember(System.TypeCode.Int32, m_gettables, p_gettables, TAG_gettables, true);
    }
    /// <summary>
    /// Returns null when no Tables element is stored. Otherwise it wraps it in a new Tables.
    /// </summary>
    public Tables getTables() {
        BusinessObject temp = getMemberElement(m_Tables);
        if (temp != null) { return new Tables(temp); }
        return null;
    }
    public Boolean hasTables() {
        return hasMember(m_Tables);
    }
    public void setTables(Tables p_Tables) {
        setMemberBusinessElement(m_Tables, p_Tables);
    }

    public new static Type initializeClass() {
        return Type.GetType(_TYPE_NAME);
    }
    static TablesMethod() {
      s_typeElements[0] = Tables.initializeClass();
      Type type = Type.GetType(_TYPE_NAME);
      String[] names = { _TAG_NAME, "TablesMethod" };
      BusinessObject.setNames(type, names);
      BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
      BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_gettables, m_gettables, -1, -1);
      // Tables is a single element, so the vector slot is -1 and c_Tables points at
      // s_typeElements[0].
      BusinessObject.registerTagName(_TYPE_NAME, TAG_Tables, m_Tables, -1, c_Tables);
    }
  }


}
