/*
 * Defines a four-member BusinessObject tagged ttint.bor.sync.view.get.by.name, with an Int32 at
 * slot 0 under that same tag. Slots 1 to 3 hold Strings under o.bo.name, o.config.lib and
 * o.syncview.desc. Every get, has and set accessor forwards its slot index, type code and, for
 * sets, its tag to the base class, and the class holds no instance state of its own. The static
 * constructor registers the names, the member count and the four tag-to-slot pairs, and it runs
 * before any accessor or initializeClass.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ttintBorSyncViewGetByNameReturn : BusinessObject
    {
        #region Static Members
        /// <summary>
        /// Matches the four slots 0 to 3 registered below. Because s_vectorCount and s_typeCount
        /// are 0, the dependency array passed to setDependencies is empty.
        /// </summary>
        private static int s_memberCount = 4;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 0;
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];
        public static string _TAG_NAME = "ttint.bor.sync.view.get.by.name";
        /// <summary>
        /// Resolving a namespace-qualified name without an assembly looks only in this assembly and
        /// the core library. A rename not mirrored here makes GetType return null, and the type
        /// initializer then throws.
        /// </summary>
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorSyncViewGetByNameReturn").AssemblyQualifiedName;
        private static string TAG_ttintBorSyncViewGetByName = "ttint.bor.sync.view.get.by.name";
        private static string TAG_oBoName = "o.bo.name";
        private static string TAG_oConfigLib = "o.config.lib";
        private static string TAG_oSyncviewDesc = "o.syncview.desc";
        private static int m_ttintBorSyncViewGetByName = 0;
        private static int m_oBoName = 1;
        private static int m_oConfigLib = 2;
        private static int m_oSyncviewDesc = 3;
        #endregion

        public ttintBorSyncViewGetByNameReturn() : base(_TYPE_NAME) { }

        public ttintBorSyncViewGetByNameReturn(BusinessObject bo) : base(bo) { }

        public int getTtintBorSyncViewGetByName()
        {
            // This is an unboxing cast, so a null from the base throws rather than reading as 0.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorSyncViewGetByName, null, true);
        }

        public bool hasTtintBorSyncViewGetByName()
        {
            return hasMember(m_ttintBorSyncViewGetByName);
        }

        public void setTtintBorSyncViewGetByName(int p_ttintBorSyncViewGetByName)
        {
            setPrimalMember(System.TypeCode.Int32, m_ttintBorSyncViewGetByName, p_ttintBorSyncViewGetByName, TAG_ttintBorSyncViewGetByName, true);
        }

        public string getOBoName()
        {
            // A (string) cast passes a null result through instead of throwing, unlike the (int)
            // unboxing in getTtintBorSyncViewGetByName.
            return (string)getPrimalMember(System.TypeCode.String, m_oBoName, null, true);
        }

        public bool hasOBoName()
        {
            return hasMember(m_oBoName);
        }

        public void setOBoName(string p_oBoName)
        {
            setPrimalMember(System.TypeCode.String, m_oBoName, p_oBoName, TAG_oBoName, true);
        }

        public string getOConfigLib()
        {
            return (string)getPrimalMember(System.TypeCode.String, m_oConfigLib, null, true);
        }

        public bool hasOConfigLib()
        {
            return hasMember(m_oConfigLib);
        }

        public void setOConfigLib(string p_oConfigLib)
        {
            setPrimalMember(System.TypeCode.String, m_oConfigLib, p_oConfigLib, TAG_oConfigLib, true);
        }

        public string getOSyncviewDesc()
        {
            return (string)getPrimalMember(System.TypeCode.String, m_oSyncviewDesc, null, true);
        }

        public bool hasOSyncviewDesc()
        {
            return hasMember(m_oSyncviewDesc);
        }

        public void setOSyncviewDesc(string p_oSyncviewDesc)
        {
            setPrimalMember(System.TypeCode.String, m_oSyncviewDesc, p_oSyncviewDesc, TAG_oSyncviewDesc, true);
        }

        public static System.Type initializeClass()
        {
            return System.Type.GetType(_TYPE_NAME);
        }

        #region Static Constructor
        static ttintBorSyncViewGetByNameReturn()
        {
            setNames(System.Type.GetType(_TYPE_NAME), new string[] {
                    _TAG_NAME,
                    "ttintBorSyncViewGetByNameReturn"});

            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount,
                    s_typeElements, false);

            // Each tag maps to the slot its accessors use; a wrong index here would make the tag
            // address a different member than the getter and setter.
            registerTagName(_TYPE_NAME, TAG_ttintBorSyncViewGetByName, m_ttintBorSyncViewGetByName, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oBoName, m_oBoName, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oConfigLib, m_oConfigLib, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oSyncviewDesc, m_oSyncviewDesc, -1, -1);
        }
        #endregion
    }
}
