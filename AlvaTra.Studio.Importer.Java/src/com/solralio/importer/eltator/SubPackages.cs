/*
 * Wraps a BusinessObject that holds a list of strings, each stored under the tag SubPackageName.
 * Every accessor addresses that list through member slot 0 and vector 0. Reads and writes pass
 * TypeCode.String, and removals use the same element-removal calls as the other wrappers. The
 * static constructor registers the names, an empty dependency array and the layout once, before
 * the first instance or static call.
 */
namespace com.solralio.importer.eltator{
    using System;
    using System.Runtime.InteropServices;
    using OpenWorld.Adapter.Boi;

    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SubPackages : BusinessObject{
        public static string _TAG_NAME = "SubPackages";

        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.SubPackages").AssemblyQualifiedName;

        private static string TAG_SubPackageName = "SubPackageName";

        private static int m_SubPackageName = 0;

        private static int v_SubPackageName = 0;

        private static int s_memberCount = 0x1;

        private static int s_vectorCount = 0x1;

        private static int s_typeCount = 0;

        /// <summary>
        /// s_typeCount is 0, so this array is empty: the list holds strings only and no dependent
        /// element types.
        /// </summary>
        private static Type[] s_typeElements = new Type[s_typeCount];

        public SubPackages() : base(_TYPE_NAME) {
        }

        public SubPackages(BusinessObject bo) : base(bo) {
        }

        public int sizeSubPackageName() {
            return (this.sizeVectorElements(v_SubPackageName));
        }

        public string getSubPackageNameAt(int index) {
            // The cast leaves a null result as null, but throws InvalidCastException if the stored
            // value is not a string.
            return ((string) (this.getPrimalMemberAt(TypeCode.String, v_SubPackageName, index)));
        }

        public void addSubPackageName(string p_SubPackageName) {
            this.addPrimalMember(TypeCode.String, m_SubPackageName, p_SubPackageName, TAG_SubPackageName, v_SubPackageName);
        }

        public void setSubPackageNameAt(string p_SubPackageName, int index) {
            this.setPrimalMemberAt(TypeCode.String, m_SubPackageName, p_SubPackageName, TAG_SubPackageName, v_SubPackageName, index);
        }

        public void insertSubPackageNameAt(string p_SubPackageName, int index) {
            this.insertPrimalMemberAt(TypeCode.String, m_SubPackageName, p_SubPackageName, TAG_SubPackageName, v_SubPackageName, index);
        }

        public void removeAllSubPackageName() {
            this.removeAllMemberBusinessElement(m_SubPackageName, v_SubPackageName);
        }

        public void removeSubPackageNameAt(int index) {
            this.removeMemberBusinessElementAt(m_SubPackageName, v_SubPackageName, index, "v_SubPackageName");
        }

        public static Type initializeClass() {
            return (Type.GetType(_TYPE_NAME));
        }

        static SubPackages() {
            Type tempVar0 = Type.GetType(_TYPE_NAME);
            string[] tempVar1 = new string[0x2];
            tempVar1[0x0] = _TAG_NAME;
            tempVar1[0x1] = "SubPackages";
            setNames(tempVar0, tempVar1);
            setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            // The tag is registered with member slot 0 and vector 0. The last argument is -1 here,
            // where Members passes its c_MemberInfo field.
            registerTagName(_TYPE_NAME, TAG_SubPackageName, m_SubPackageName, v_SubPackageName, -1);
        }
    }
}
