/*
 * Defines a two-member BusinessObject tagged ttint.bor.get.tables.and.relations.by.name whose
 * slots 0 and 1 both hold Int32 values, the second under o.table.tree. Each accessor hands its
 * slot index, type code and tag to the base class. The static constructor registers that
 * slot-to-tag map once per type, before any accessor runs.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ttintBorGetTablesAndRelationsByNameReturn : BusinessObject
    {
        #region Static Members
        private static int s_memberCount = 2;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 0;
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];
        public static string _TAG_NAME = "ttint.bor.get.tables.and.relations.by.name";
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetTablesAndRelationsByNameReturn").AssemblyQualifiedName;
        private static string TAG_ttintBorGetTablesAndRelationsByName = "ttint.bor.get.tables.and.relations.by.name";
        private static string TAG_oTableTree = "o.table.tree";
        /// <summary>
        /// Slot indices run from 0 to s_memberCount - 1, and each one pairs with the tag registered
        /// for it below. Adding a member means a new index, a higher s_memberCount and a matching
        /// registerTagName call.
        /// </summary>
        private static int m_ttintBorGetTablesAndRelationsByName = 0;
        private static int m_oTableTree = 1;
        #endregion

        public ttintBorGetTablesAndRelationsByNameReturn() : base(_TYPE_NAME) { }

        public ttintBorGetTablesAndRelationsByNameReturn(BusinessObject bo) : base(bo) { }

        public int getTtintBorGetTablesAndRelationsByName()
        {
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetTablesAndRelationsByName, null, true);
        }

        public bool hasTtintBorGetTablesAndRelationsByName()
        {
            return hasMember(m_ttintBorGetTablesAndRelationsByName);
        }

        public void setTtintBorGetTablesAndRelationsByName(int p_ttintBorGetTablesAndRelationsByName)
        {
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetTablesAndRelationsByName, p_ttintBorGetTablesAndRelationsByName, TAG_ttintBorGetTablesAndRelationsByName, true);
        }

        public int getOTableTree()
        {
            // Unlike a string member, this unboxing cast has no fallback: the base must return a
            // boxed Int32, and a null result throws.
            return (int)getPrimalMember(System.TypeCode.Int32, m_oTableTree, null, true);
        }

        public bool hasOTableTree()
        {
            return hasMember(m_oTableTree);
        }

        public void setOTableTree(int p_oTableTree)
        {
            setPrimalMember(System.TypeCode.Int32, m_oTableTree, p_oTableTree, TAG_oTableTree, true);
        }

        public static System.Type initializeClass()
        {
            return System.Type.GetType(_TYPE_NAME);
        }

        #region Static Constructor
        /// <summary>
        /// initializeTypeInfo receives the member count before the registerTagName calls name slots
        /// 0 and 1. Both use the assembly-qualified _TYPE_NAME, which the static field initializers
        /// have already set before this body runs.
        /// </summary>
        static ttintBorGetTablesAndRelationsByNameReturn()
        {
            setNames(System.Type.GetType(_TYPE_NAME), new string[] {
                    _TAG_NAME,
                    "ttintBorGetTablesAndRelationsByNameReturn"});

            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount,
                    s_typeElements, false);

            registerTagName(_TYPE_NAME, TAG_ttintBorGetTablesAndRelationsByName, m_ttintBorGetTablesAndRelationsByName, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oTableTree, m_oTableTree, -1, -1);
        }
        #endregion
    }

}
