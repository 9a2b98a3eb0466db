/*
 * Holds one parameter record with five scalar fields on top of the generic BusinessObject storage:
 * name, scope and data type as strings, array depth as a byte, and element size as an Int32. Each
 * field has a get, has and set method that passes its fixed member index, TypeCode and tag to the
 * base class. The static constructor registers the type names, an empty dependency list, the
 * member counts and each tag's index before any instance is used.
 */
namespace com.solralio.importer.baanerp.dllinfo {
    using System;
    using OpenWorld.Adapter.Boi;

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Parameter : BusinessObject {
        public static string _TAG_NAME = "Parameter";

        /// <summary>
        /// This assembly-qualified name is the registry key in every static base call below.
        /// </summary>
        private static string    _TYPE_NAME   = System.Type.GetType("com.solralio.importer.baanerp.dllinfo.Parameter").AssemblyQualifiedName;
        private static string    TAG_parameterName    = "parameterName";
        private static string    TAG_scope    = "scope";
        private static string    TAG_datatype    = "datatype";
        private static string    TAG_arrayDepth    = "arrayDepth";
        private static string    TAG_elementSize    = "elementSize";

        /// <summary>
        /// Member indices run from 0 to 4. Each must be unique, stay below s_memberCount, and match
        /// the index passed to registerTagName for the same tag.
        /// </summary>
        private static int m_parameterName = 0;
        private static int m_scope = 1;
        private static int m_datatype = 2;
        private static int m_arrayDepth = 3;
        private static int m_elementSize = 4;


        /// <summary>
        /// There are five scalar members, no vectors and no nested types, so s_typeElements is an
        /// empty array.
        /// </summary>
        private static int s_memberCount = 5;
        private static int s_vectorCount = 0;
        private static int s_typeCount   = 0;
        private static System.Type[] s_typeElements = new System.Type[s_typeCount];

            /// <summary>
            /// Creates an empty record registered under _TYPE_NAME.
            /// </summary>
            public Parameter() : base(_TYPE_NAME) {
        }

        /// <summary>
        /// Wraps an existing BusinessObject, such as one produced by a query or DLL call, as a
        /// Parameter.
        /// </summary>
        public Parameter(BusinessObject bo) : base(bo) {
        }

        // primitive methods
        public String getParameterName() {
            return (String)getPrimalMember(TypeCode.String, m_parameterName, null, true);
        }

        public bool hasParameterName() {
            return hasMember(m_parameterName);
        }

        public void setParameterName(String p_parameterName) {
            setPrimalMember(TypeCode.String, m_parameterName, p_parameterName, TAG_parameterName, true);
        }

        // primitive methods
        public String getScope() {
            return (String)getPrimalMember(TypeCode.String, m_scope, null, true);
        }

        public bool hasScope() {
            return hasMember(m_scope);
        }

        public void setScope(String p_scope) {
            setPrimalMember(TypeCode.String, m_scope, p_scope, TAG_scope, true);
        }

        // primitive methods
        public String getDatatype() {
            return (String)getPrimalMember(TypeCode.String, m_datatype, null, true);
        }

        public bool hasDatatype() {
            return hasMember(m_datatype);
        }

        public void setDatatype(String p_datatype) {
            setPrimalMember(TypeCode.String, m_datatype, p_datatype, TAG_datatype, true);
        }

        // primitive methods
        public Byte getArrayDepth() {
            // If getPrimalMember returns null for an unset member, unboxing to Byte throws, so
            // hasArrayDepth can be checked first.
            return (Byte)getPrimalMember(TypeCode.Byte, m_arrayDepth, null, true);
        }

        public bool hasArrayDepth() {
            return hasMember(m_arrayDepth);
        }

        public void setArrayDepth(Byte p_arrayDepth) {
            setPrimalMember(TypeCode.Byte, m_arrayDepth, p_arrayDepth, TAG_arrayDepth, true);
        }

        // primitive methods
        public Int32 getElementSize() {
            // The same unboxing rule as in getArrayDepth applies to this Int32 value.
            return (Int32)getPrimalMember(TypeCode.Int32, m_elementSize, null, true);
        }

        public bool hasElementSize() {
            return hasMember(m_elementSize);
        }

        public void setElementSize(Int32 p_elementSize) {
            setPrimalMember(TypeCode.Int32, m_elementSize, p_elementSize, TAG_elementSize, true);
        }


        /// <summary>
        /// This method is used to initializeClass
        /// </summary>
        public static System.Type initializeClass() {
            // Referencing this static method triggers the static constructor, so calling it
            // ensures registration has run. The Type is returned for callers that list it as a
            // dependency.
            return System.Type.GetType(_TYPE_NAME);
        }


        /// <summary>
        /// Every member here is a single scalar, so each registerTagName call gets -1 in both the
        /// vector-slot and nested-type positions.
        /// </summary>
        static Parameter() {
            Type type = System.Type.GetType(_TYPE_NAME);
            BusinessObject.setNames(type, new String [] { _TAG_NAME, "Parameter" });
            BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_parameterName, m_parameterName, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_scope, m_scope, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_datatype, m_datatype, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_arrayDepth, m_arrayDepth, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_elementSize, m_elementSize, -1, -1);
        }
    }
}
