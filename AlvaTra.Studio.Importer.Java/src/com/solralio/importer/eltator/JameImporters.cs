/*
 * Defines two BusinessObject wrappers: Members, which holds a list of MemberInfo elements, and
 * GetSubPackagesRet, which holds an Int32 value and one SubPackages element. Each class describes
 * its layout with static integer slot indices and counts. Its static constructor hands these, its
 * tag names and the types it depends on to the base class before any instance or static call is
 * used. Instance methods only pass those fixed indices and tags to BusinessObject accessors, and
 * wrap returned elements in the typed class. Either class can be created empty from its type name
 * or wrap an existing BusinessObject.
 */
namespace com.solralio.importer.eltator{
    using System;
    using System.Runtime.InteropServices;
    using OpenWorld.Adapter.Boi;

    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Members : BusinessObject{
        public static string _TAG_NAME = "Members";

        /// <summary>
        /// Type.GetType gets this literal without an assembly name, so it must match the class's
        /// namespace and name exactly. If it does not, reading AssemblyQualifiedName on the null
        /// result throws while the type is initialised.
        /// </summary>
        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.Members").AssemblyQualifiedName;

        private static string TAG_MemberInfo = "MemberInfo";

        /// <summary>
        /// Member slot 0 is the only one, since s_memberCount is 1, and v_MemberInfo below selects
        /// vector 0 of the single vector counted by s_vectorCount.
        /// </summary>
        private static int m_MemberInfo = 0;

        private static int v_MemberInfo = 0;

        private static int c_MemberInfo = 0;

        private static int s_memberCount = 1;

        private static int s_vectorCount = 1;

        private static int s_typeCount = 1;

        /// <summary>
        /// Field initialisers run in textual order, so s_typeCount must stay declared above this
        /// line. Otherwise the array is created with length 0 and the static constructor's store at
        /// index 0 throws.
        /// </summary>
        private static Type[] s_typeElements = new Type[s_typeCount];

        public Members() : base(_TYPE_NAME) {
        }

        public Members(BusinessObject bo) : base(bo) {
        }

        public int sizeMemberInfo() {
            return (this.sizeVectorElements(v_MemberInfo));
        }

        /// <summary>
        /// Each call wraps the element found at index in a new MemberInfo object, so two calls
        /// return two distinct wrappers.
        /// </summary>
        public MemberInfo getMemberInfoAt(int index) {
            return (new MemberInfo(this.getMemberBusinessElementAt(v_MemberInfo, index)));
        }

        public void addMemberInfo(MemberInfo p_MemberInfo) {
            this.addMemberBusinessElement(m_MemberInfo, p_MemberInfo, v_MemberInfo);
        }

        public void setMemberInfoAt(MemberInfo p_MemberInfo, int index) {
            this.setMemberBusinessElementAt(m_MemberInfo, p_MemberInfo, v_MemberInfo, index);
        }

        public void insertMemberInfoAt(MemberInfo p_MemberInfo, int index) {
            this.insertMemberBusinessElementAt(m_MemberInfo, p_MemberInfo, v_MemberInfo, index);
        }

        public void removeAllMemberInfo() {
            this.removeAllMemberBusinessElement(m_MemberInfo, v_MemberInfo);
        }

        public void removeMemberInfoAt(int index) {
            this.removeMemberBusinessElementAt(m_MemberInfo, v_MemberInfo, index, "v_MemberInfo");
        }

        public bool removeMemberInfo(MemberInfo p_MemberInfo) {
            return (this.removeMemberBusinessElement(m_MemberInfo, p_MemberInfo, v_MemberInfo, "v_MemberInfo"));
        }

        public static Type initializeClass() {
            return (Type.GetType(_TYPE_NAME));
        }

        static Members() {
            // The dependency array is filled first because setDependencies and initializeTypeInfo
            // below both read it.
            s_typeElements[0x0] = MemberInfo.initializeClass();
            Type tempVar1 = Type.GetType(_TYPE_NAME);
            string[] tempVar2 = new string[0x2];
            tempVar2[0x0] = _TAG_NAME;
            tempVar2[0x1] = "Members";
            setNames(tempVar1, tempVar2);
            setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            registerTagName(_TYPE_NAME, TAG_MemberInfo, m_MemberInfo, v_MemberInfo, c_MemberInfo);
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetSubPackagesRet : BusinessObject{
        public static string _TAG_NAME = "getSubPackages";

        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.GetSubPackagesRet").AssemblyQualifiedName;

        private static string TAG_getSubPackages = "getSubPackages";

        private static string TAG_SubPackages = "SubPackages";

        /// <summary>
        /// Slots 0 and 1 cover s_memberCount 2. Because s_vectorCount is 0, the registrations below
        /// pass -1 where Members passes a vector index.
        /// </summary>
        private static int m_getSubPackages = 0;

        private static int m_SubPackages = 0x1;

        private static int c_SubPackages = 0;

        private static int s_memberCount = 0x2;

        private static int s_vectorCount = 0;

        private static int s_typeCount = 0x1;

        private static Type[] s_typeElements = new Type[s_typeCount];

        public GetSubPackagesRet() : base(_TYPE_NAME) {
        }

        public GetSubPackagesRet(BusinessObject bo) : base(bo) {
        }

        public int getGetSubPackages() {
            return ((int) (this.getPrimalMember(TypeCode.Int32, m_getSubPackages, null, true)));
        }

        public bool hasGetSubPackages() {
            return (this.hasMember(m_getSubPackages));
        }

        public void setGetSubPackages(int p_getSubPackages) {
            this.setPrimalMember(TypeCode.Int32, m_getSubPackages, p_getSubPackages, TAG_getSubPackages, true);
        }

        public SubPackages getSubPackages() {
            return (new SubPackages(this.getMemberElement(m_SubPackages)));
        }

        public bool hasSubPackages() {
            return (this.hasMember(m_SubPackages));
        }

        public void setSubPackages(SubPackages p_SubPackages) {
            this.setMemberBusinessElement(m_SubPackages, p_SubPackages);
        }

        public static Type initializeClass() {
            return (Type.GetType(_TYPE_NAME));
        }

        static GetSubPackagesRet() {
            // Calling SubPackages.initializeClass runs SubPackages' static constructor first, so
            // that type is registered before this one records it as a dependency.
            s_typeElements[0x0] = SubPackages.initializeClass();
            Type tempVar1 = Type.GetType(_TYPE_NAME);
            string[] tempVar2 = new string[0x2];
            tempVar2[0x0] = _TAG_NAME;
            tempVar2[0x1] = "GetSubPackagesRet";
            setNames(tempVar1, tempVar2);
            setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            // The Int32 member's tag is the same string, "getSubPackages", as this type's own
            // _TAG_NAME.
            registerTagName(_TYPE_NAME, TAG_getSubPackages, m_getSubPackages, -1, -1);
            registerTagName(_TYPE_NAME, TAG_SubPackages, m_SubPackages, -1, c_SubPackages);
        }
    }
}
