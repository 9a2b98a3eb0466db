/*
 * Holds an ordered list of Index objects in a single vector member. Each list method passes the
 * member index m_Index and the vector slot v_Index to the base class, and reads wrap each stored
 * element in a new Index. The static constructor first records Index as the one nested type, then
 * registers this type's names, dependency, counts and tag.
 */
namespace com.solralio.importer.baanerp.tableinfo {
    using System;
    using OpenWorld.Adapter.Boi;

    /// <summary>
    /// This is the vector for the elements: Index.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Indices : BusinessObject {
        public static string _TAG_NAME = "Indices";

        private static string    _TYPE_NAME   = System.Type.GetType("com.solralio.importer.baanerp.tableinfo.Indices").AssemblyQualifiedName;
        private static string    TAG_Index    = "Index";

        private static int m_Index = 0;

        private static int v_Index = 0;
        /// <summary>
        /// This is the position of Index in s_typeElements, passed as the last argument to
        /// registerTagName.
        /// </summary>
        private static int c_Index = 0;


        private static int s_memberCount = 1;
        private static int s_vectorCount = 1;
        /// <summary>
        /// There is one nested type, so s_typeElements has one entry, which is filled in the static
        /// constructor.
        /// </summary>
        private static int s_typeCount   = 1;
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];

            public Indices() : base(_TYPE_NAME) {
        }

        public Indices(BusinessObject bo) : base(bo) {
        }

        // vector methods
        public int  sizeIndex() {
            return sizeVectorElements(v_Index);
        }

        public Index  getIndexAt(int index) {
            // A new Index wrapper is built on each call around the stored element, so two calls
            // with the same index return different wrapper objects.
            return new Index(getMemberBusinessElementAt(v_Index, index));
        }

        public void  addIndex(Index p_Index) {
            base.addMemberBusinessElement(m_Index, p_Index, v_Index);
        }

        public void  setIndexAt(Index p_Index, int index) {
            base.setMemberBusinessElementAt(m_Index, p_Index, v_Index, index);
        }

        public void  insertIndexAt(Index p_Index, int index) {
            base.insertMemberBusinessElementAt(m_Index, p_Index, v_Index, index);
        }

        public void  removeAllIndex() {
            base.removeAllMemberBusinessElement(m_Index, v_Index);
        }

        public void  removeIndexAt(int index) {
            base.removeMemberBusinessElementAt(m_Index, v_Index, index, "v_Index");
        }

        public bool  removeIndex(Index p_Index) {
            // Removes by object rather than by position and returns the bool result of the base
            // call.
            return  base.removeMemberBusinessElement(m_Index, p_Index, v_Index, "v_Index");
        }


        /// <summary>
        /// This method is used to initializeClass
        /// </summary>
        public static System.Type initializeClass() {
            return System.Type.GetType(_TYPE_NAME);
        }

        static Indices() {
            // This step must come first, because the array element is null until set and
            // setDependencies and initializeTypeInfo below read it. Calling Index.initializeClass
            // also runs the Index static constructor, so Index is registered before Indices.
            s_typeElements[0] = Index.initializeClass();
            Type type = System.Type.GetType(_TYPE_NAME);
            BusinessObject.setNames(type, new String [] { _TAG_NAME, "Indices" });
            BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Index, m_Index, v_Index, c_Index);
        }
    }
}
