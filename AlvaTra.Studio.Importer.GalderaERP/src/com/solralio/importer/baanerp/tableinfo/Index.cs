/*
 * Holds one index record with a number (Int16) and a description as scalar members, plus an
 * ordered list of column names stored as a vector. The scalars use get, has and set methods keyed
 * by member index. The column list uses the vector slot v_columnName to read and size it, and uses
 * both the member index and the vector slot to add, set, insert or remove. The static constructor
 * registers the type, its counts and all three tags, binding the column tag to its vector slot.
 */
namespace com.solralio.importer.baanerp.tableinfo {
    using System;
    using OpenWorld.Adapter.Boi;

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Index : BusinessObject {
        public static string _TAG_NAME = "Index";

        private static string    _TYPE_NAME   = System.Type.GetType("com.solralio.importer.baanerp.tableinfo.Index").AssemblyQualifiedName;
        private static string    TAG_indexNr    = "indexNr";
        private static string    TAG_description    = "description";
        private static string    TAG_columnName    = "columnName";

        /// <summary>
        /// Member indices 0 to 2 cover all three tags, matching s_memberCount.
        /// </summary>
        private static int m_indexNr = 0;
        private static int m_description = 1;
        private static int m_columnName = 2;

        /// <summary>
        /// Vector slot 0 is the only vector, matching s_vectorCount of 1. It is distinct from the
        /// member index m_columnName, which is 2.
        /// </summary>
        private static int v_columnName = 0;


        private static int s_memberCount = 3;
        private static int s_vectorCount = 1;
        private static int s_typeCount   = 0;
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];

            public Index() : base(_TYPE_NAME) {
        }

        public Index(BusinessObject bo) : base(bo) {
        }

        // primitive methods
        public Int16 getIndexNr() {
            // Unboxing to Int16 throws if the base call returns null, so hasIndexNr can guard the
            // read.
            return (Int16)getPrimalMember(TypeCode.Int16, m_indexNr, null, true);
        }

        public bool hasIndexNr() {
            return hasMember(m_indexNr);
        }

        public void setIndexNr(Int16 p_indexNr) {
            setPrimalMember(TypeCode.Int16, m_indexNr, p_indexNr, TAG_indexNr, true);
        }

        // primitive methods
        public String getDescription() {
            return (String)getPrimalMember(TypeCode.String, m_description, null, true);
        }

        public bool hasDescription() {
            return hasMember(m_description);
        }

        public void setDescription(String p_description) {
            setPrimalMember(TypeCode.String, m_description, p_description, TAG_description, true);
        }

        // vector methods
        public int  sizeColumnName() {
            // Counts the entries in the column vector. Reads take only the vector slot, while the
            // writes below also need the member index and tag.
            return sizeVectorElements(v_columnName);
        }

        public String  getColumnNameAt(int index) {
            return (String)getPrimalMemberAt(TypeCode.String, v_columnName, index);
        }

        public void  addColumnName(String p_columnName) {
            // Appends after the last entry, so with two names already stored the new one is read
            // back with getColumnNameAt(2).
            addPrimalMember(TypeCode.String, m_columnName, p_columnName, TAG_columnName, v_columnName);
        }

        public void  setColumnNameAt(String p_columnName, int index) {
            setPrimalMemberAt(TypeCode.String, m_columnName, p_columnName, TAG_columnName, v_columnName, index);
        }

        public void  insertColumnNameAt(String p_columnName, int index) {
            // Unlike setColumnNameAt, which overwrites the entry at index, this inserts a new
            // entry at index.
            insertPrimalMemberAt(TypeCode.String, m_columnName, p_columnName, TAG_columnName, v_columnName, index);
        }

        public void  removeAllColumnName() {
            base.removeAllMemberBusinessElement(m_columnName, v_columnName);
        }

        public void  removeColumnNameAt(int index) {
            // Removes one entry by position, while removeAllColumnName clears the whole vector
            // through the same base pair of indices.
            base.removeMemberBusinessElementAt(m_columnName, v_columnName, index, "v_columnName");
        }


        /// <summary>
        /// This method is used to initializeClass
        /// </summary>
        public static System.Type initializeClass() {
            return System.Type.GetType(_TYPE_NAME);
        }


        /// <summary>
        /// The column tag is registered with v_columnName as its vector slot, while the two scalar
        /// tags get -1 there. There are no nested types, so the last argument is -1 for all three.
        /// </summary>
        static Index() {
            Type type = System.Type.GetType(_TYPE_NAME);
            BusinessObject.setNames(type, new String [] { _TAG_NAME, "Index" });
            BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_indexNr, m_indexNr, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_description, m_description, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_columnName, m_columnName, v_columnName, -1);
        }
    }
}
