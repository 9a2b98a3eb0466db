/*
 * Holds a single ordered list of column-name strings, stored as one vector member with no scalar
 * fields. Reads use only the vector slot, while add, set, insert and remove also pass the member
 * index and tag to the base class. The static constructor registers the type, its counts and the
 * column tag bound to its vector slot.
 */
namespace com.solralio.importer.baanerp.tableinfo {
    using System;
    using OpenWorld.Adapter.Boi;

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class SubColumns : BusinessObject {
        public static string _TAG_NAME = "SubColumns";

        private static string    _TYPE_NAME   = System.Type.GetType("com.solralio.importer.baanerp.tableinfo.SubColumns").AssemblyQualifiedName;
        private static string    TAG_columnName    = "columnName";

        /// <summary>
        /// The member index and the vector slot are both 0 here, because the list is the only
        /// member and the only vector.
        /// </summary>
        private static int m_columnName = 0;

        private static int v_columnName = 0;

        private static int s_memberCount = 1;
        private static int s_vectorCount = 1;
        private static int s_typeCount   = 0;
        /// <summary>
        /// There are no nested types, so this array is empty.
        /// </summary>
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];

            public SubColumns() : base(_TYPE_NAME) {
        }

        public SubColumns(BusinessObject bo) : base(bo) {
        }

        // vector methods
        public int  sizeColumnName() {
            return sizeVectorElements(v_columnName);
        }

        public String  getColumnNameAt(int index) {
            // Reads by position in the vector, and sizeColumnName gives the count to iterate
            // against.
            return (String)getPrimalMemberAt(TypeCode.String, v_columnName, index);
        }

        public void  addColumnName(String p_columnName) {
            addPrimalMember(TypeCode.String, m_columnName, p_columnName, TAG_columnName, v_columnName);
        }

        public void  setColumnNameAt(String p_columnName, int index) {
            setPrimalMemberAt(TypeCode.String, m_columnName, p_columnName, TAG_columnName, v_columnName, index);
        }

        public void  insertColumnNameAt(String p_columnName, int index) {
            insertPrimalMemberAt(TypeCode.String, m_columnName, p_columnName, TAG_columnName, v_columnName, index);
        }

        public void  removeAllColumnName() {
            // Clears the whole vector through the same member index and slot pair used by add and
            // set.
            base.removeAllMemberBusinessElement(m_columnName, v_columnName);
        }

        public void  removeColumnNameAt(int index) {
            base.removeMemberBusinessElementAt(m_columnName, v_columnName, index, "v_columnName");
        }


        /// <summary>
        /// This method is used to initializeClass
        /// </summary>
        public static System.Type initializeClass() {
            return System.Type.GetType(_TYPE_NAME);
        }


        /// <summary>
        /// Registers the single tag with v_columnName as its vector slot and -1 in the nested-type
        /// position.
        /// </summary>
        static SubColumns() {
            Type type = System.Type.GetType(_TYPE_NAME);
            BusinessObject.setNames(type, new String [] { _TAG_NAME, "SubColumns" });
            BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_columnName, m_columnName, v_columnName, -1);
        }
    }
}
