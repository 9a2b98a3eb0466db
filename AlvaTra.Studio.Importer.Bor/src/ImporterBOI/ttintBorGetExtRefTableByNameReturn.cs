/*
 * Defines a two-member BusinessObject tagged ttint.bor.get.ext.ref.table.by.name, with an Int32 at
 * slot 0 and a String at slot 1. Each member is read and written only through the base class, by
 * slot index, type code and tag. The static constructor registers the names, the member count and
 * the tag-to-slot map. C# runs it before any static or instance member of the class is used.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{

    /// <summary>
    /// AutoDual exposes the public members to COM through a generated dual interface whose layout
    /// follows member order, so adding, removing or reordering public members changes what COM
    /// clients bind to.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ttintBorGetExtRefTableByNameReturn : BusinessObject
    {
        #region Static Members
        private static int s_memberCount = 2;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 0;
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];
        public static string _TAG_NAME = "ttint.bor.get.ext.ref.table.by.name";
        /// <summary>
        /// Type.GetType with a name that carries no assembly searches only the calling assembly and
        /// the core library. A rename of the class or namespace not mirrored in this string yields
        /// null here, and the type then fails to initialize with a TypeInitializationException.
        /// </summary>
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetExtRefTableByNameReturn").AssemblyQualifiedName;
        private static string TAG_ttintBorGetExtRefTableByName = "ttint.bor.get.ext.ref.table.by.name";
        private static string TAG_oBoExtRefTable = "o.bo.ext.ref.table";
        private static int m_ttintBorGetExtRefTableByName = 0;
        private static int m_oBoExtRefTable = 1;
        #endregion

        public ttintBorGetExtRefTableByNameReturn() : base(_TYPE_NAME) { }

        public ttintBorGetExtRefTableByNameReturn(BusinessObject bo) : base(bo) { }

        public int getTtintBorGetExtRefTableByName()
        {
            // The (int) cast unboxes, so the object returned by the base must be a boxed Int32; a
            // null would throw a NullReferenceException instead of giving 0.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetExtRefTableByName, null, true);
        }

        public bool hasTtintBorGetExtRefTableByName()
        {
            return hasMember(m_ttintBorGetExtRefTableByName);
        }

        public void setTtintBorGetExtRefTableByName(int p_ttintBorGetExtRefTableByName)
        {
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetExtRefTableByName, p_ttintBorGetExtRefTableByName, TAG_ttintBorGetExtRefTableByName, true);
        }

        public string getOBoExtRefTable()
        {
            return (string)getPrimalMember(System.TypeCode.String, m_oBoExtRefTable, null, true);
        }

        public bool hasOBoExtRefTable()
        {
            return hasMember(m_oBoExtRefTable);
        }

        public void setOBoExtRefTable(string p_oBoExtRefTable)
        {
            setPrimalMember(System.TypeCode.String, m_oBoExtRefTable, p_oBoExtRefTable, TAG_oBoExtRefTable, true);
        }

        public static System.Type initializeClass()
        {
            return System.Type.GetType(_TYPE_NAME);
        }

        #region Static Constructor
        static ttintBorGetExtRefTableByNameReturn()
        {
            setNames(System.Type.GetType(_TYPE_NAME), new string[] {
                    _TAG_NAME,
                    "ttintBorGetExtRefTableByNameReturn"});

            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount,
                    s_typeElements, false);

            registerTagName(_TYPE_NAME, TAG_ttintBorGetExtRefTableByName, m_ttintBorGetExtRefTableByName, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oBoExtRefTable, m_oBoExtRefTable, -1, -1);
        }
        #endregion
    }

}
