/*
 * Defines a two-member BusinessObject tagged ttint.bor.get.tables.and.relations, with an Int32 at
 * slot 0 under that same tag and an Int32 at slot 1 under o.table.tree. Accessors pass slot, type
 * code and tag to the base class. The static constructor first records the names, the count and
 * the tag-to-slot map.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ttintBorGetTablesAndRelationsReturn : BusinessObject
    {
        #region Static Members
        private static int s_memberCount = 2;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 0;
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];
        /// <summary>
        /// The object's tag equals the tag of slot 0, but they are separate fields, so editing one
        /// leaves the other unchanged.
        /// </summary>
        public static string _TAG_NAME = "ttint.bor.get.tables.and.relations";
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetTablesAndRelationsReturn").AssemblyQualifiedName;
        private static string TAG_ttintBorGetTablesAndRelations = "ttint.bor.get.tables.and.relations";
        private static string TAG_oTableTree = "o.table.tree";
        private static int m_ttintBorGetTablesAndRelations = 0;
        private static int m_oTableTree = 1;
        #endregion

        public ttintBorGetTablesAndRelationsReturn() : base(_TYPE_NAME) { }

        /// <summary>
        /// Hands an existing BusinessObject to the base instead of _TYPE_NAME; the accessors then
        /// work on whatever the base built from it.
        /// </summary>
        public ttintBorGetTablesAndRelationsReturn(BusinessObject bo) : base(bo) { }

        public int getTtintBorGetTablesAndRelations()
        {
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetTablesAndRelations, null, true);
        }

        public bool hasTtintBorGetTablesAndRelations()
        {
            return hasMember(m_ttintBorGetTablesAndRelations);
        }

        public void setTtintBorGetTablesAndRelations(int p_ttintBorGetTablesAndRelations)
        {
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetTablesAndRelations, p_ttintBorGetTablesAndRelations, TAG_ttintBorGetTablesAndRelations, true);
        }

        public int getOTableTree()
        {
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

        /// <summary>
        /// Calling this static method triggers the static constructor first, so a caller can use it
        /// to force registration and get the Type back. GetType on the assembly-qualified name can
        /// resolve the type from any calling assembly.
        /// </summary>
        public static System.Type initializeClass()
        {
            return System.Type.GetType(_TYPE_NAME);
        }

        #region Static Constructor
        static ttintBorGetTablesAndRelationsReturn()
        {
            setNames(System.Type.GetType(_TYPE_NAME), new string[] {
                    _TAG_NAME,
                    "ttintBorGetTablesAndRelationsReturn"});

            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount,
                    s_typeElements, false);

            registerTagName(_TYPE_NAME, TAG_ttintBorGetTablesAndRelations, m_ttintBorGetTablesAndRelations, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oTableTree, m_oTableTree, -1, -1);
        }
        #endregion
    }



}
