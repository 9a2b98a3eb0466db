/*
 * Wraps a six-slot description of one parameter, stored in the
 * OpenWorld.Adapter.Boi.BusinessObject base by slot index. The slots are name, scope, data type,
 * array depth, element size and a complex flag. All six hold primitives, so the class has no
 * nested types and an empty s_typeElements array. Get, has and set methods forward to the base
 * with a slot index and a TypeCode that must agree between the get and the set of each property.
 * StaticMethodSignature keeps a vector of these and resolves this type through initializeClass,
 * which runs the static constructor below first.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.eltator
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Parameter : OpenWorld.Adapter.Boi.BusinessObject
    {
        #region Class Member Variables

        public static string _TAG_NAME = "Parameter";
        /// <summary>
        /// Type.GetType resolves this literal name in the calling assembly; a rename without
        /// updating it leaves null and makes the type initializer throw.
        /// </summary>
        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.Parameter").AssemblyQualifiedName;
        private static string TAG_ParameterName = "ParameterName";
        private static string TAG_Scope = "Scope";
        private static string TAG_Datatype = "Datatype";
        private static string TAG_ArrayDepth = "ArrayDepth";
        private static string TAG_ElementSize = "ElementSize";
        private static string TAG_Complex = "Complex";

        /// <summary>
        /// Slots 0 to 5, each paired with the TAG_ string of the same property in the static
        /// constructor; s_memberCount of 6 covers them.
        /// </summary>
        private static int m_ParameterName = 0;
        private static int m_Scope = 1;
        private static int m_Datatype = 2;
        private static int m_ArrayDepth = 3;
        private static int m_ElementSize = 4;
        private static int m_Complex = 5;

        private static int s_memberCount = 6;
        private static int s_vectorCount = 0;
        /// <summary>
        /// Zero nested types, so s_typeElements is a zero-length array, and the static constructor
        /// writes nothing into it before passing it on.
        /// </summary>
        private static int s_typeCount = 0;

        private static Type[] s_typeElements = new Type[s_typeCount];

        #endregion

        #region Constructors
        public Parameter() : base(_TYPE_NAME)
        {
        }

        public Parameter(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
        {
        }
        #endregion

        #region Member Methods
        public String getParameterName()
        {
            // Reference cast from object, so a null result comes back as null instead of throwing.
            return (String) this.getPrimalMember(TypeCode.String, Parameter.m_ParameterName, (String) null, true);
        }

        public bool hasParameterName()
        {
            return this.hasMember(Parameter.m_ParameterName);
        }

        public void setParameterName(String p_ParameterName)
        {
            this.setPrimalMember(TypeCode.String, Parameter.m_ParameterName, (Object) p_ParameterName, Parameter.TAG_ParameterName, true);
        }

        public String getScope()
        {
            return (String) this.getPrimalMember(TypeCode.String, Parameter.m_Scope, (String) null, true);
        }

        public bool hasScope()
        {
            return this.hasMember(Parameter.m_Scope);
        }

        public void setScope(String p_Scope)
        {
            this.setPrimalMember(TypeCode.String, Parameter.m_Scope, (Object) p_Scope, Parameter.TAG_Scope, true);
        }

        public String getDatatype()
        {
            return (String) this.getPrimalMember(TypeCode.String, Parameter.m_Datatype, (String) null, true);
        }

        public bool hasDatatype()
        {
            return this.hasMember(Parameter.m_Datatype);
        }

        public void setDatatype(String p_Datatype)
        {
            this.setPrimalMember(TypeCode.String, Parameter.m_Datatype, (Object) p_Datatype, Parameter.TAG_Datatype, true);
        }

        /// <summary>
        /// ArrayDepth is a byte, so it ranges from 0 to 255. Unboxing requires a boxed Byte in slot
        /// 3, so a value stored there as a boxed Int32 would make the cast throw
        /// InvalidCastException.
        /// </summary>
        public byte getArrayDepth()
        {
            return (byte)(System.Byte) this.getPrimalMember(TypeCode.Byte, Parameter.m_ArrayDepth, (String) null, true);
        }

        public bool hasArrayDepth()
        {
            return this.hasMember(Parameter.m_ArrayDepth);
        }

        public void setArrayDepth(byte p_ArrayDepth)
        {
            // Boxing a byte keeps the stored type aligned with TypeCode.Byte and the getter's
            // unboxing; changing any one of the three means changing the other two.
            this.setPrimalMember(TypeCode.Byte, Parameter.m_ArrayDepth, (Object) p_ArrayDepth, Parameter.TAG_ArrayDepth, true);
        }

        public int getElementSize()
        {
            // ElementSize is a 32-bit int in slot 4, read and written with TypeCode.Int32. Unlike
            // ArrayDepth, it is not limited to 255.
            return (int)(System.Int32) this.getPrimalMember(TypeCode.Int32, Parameter.m_ElementSize, (String) null, true);
        }

        public bool hasElementSize()
        {
            return this.hasMember(Parameter.m_ElementSize);
        }

        public void setElementSize(int p_ElementSize)
        {
            this.setPrimalMember(TypeCode.Int32, Parameter.m_ElementSize, (Object) p_ElementSize, Parameter.TAG_ElementSize, true);
        }

        public bool getComplex()
        {
            // Unboxes a Boolean from slot 5; if the base returned null for an unset slot, the cast
            // would throw, so hasComplex can be checked first.
            return (bool)(System.Boolean) this.getPrimalMember(TypeCode.Boolean, Parameter.m_Complex, (String) null, true);
        }

        public bool hasComplex()
        {
            return this.hasMember(Parameter.m_Complex);
        }

        public void setComplex(bool p_Complex)
        {
            this.setPrimalMember(TypeCode.Boolean, Parameter.m_Complex, (Object) p_Complex, Parameter.TAG_Complex, true);
        }
        #endregion

        #region Class Methods
        public static Type initializeClass()
        {
            return Type.GetType(_TYPE_NAME);
        }
        #endregion

        #region Static Class Initializer
        static Parameter()
        {
            // Unlike the classes with nested elements, nothing is resolved before setNames. The
            // empty array still goes to setDependencies and initializeTypeInfo.
            BusinessObject.setNames(Type.GetType(_TYPE_NAME), new String[2]
            {
                _TAG_NAME,
                "Parameter"
            });
            BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            // Each slot registers -1 for both the vector and the type index, since none is a
            // vector or a nested element.
            BusinessObject.registerTagName(_TYPE_NAME, TAG_ParameterName, m_ParameterName, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Scope, m_Scope, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Datatype, m_Datatype, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_ArrayDepth, m_ArrayDepth, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_ElementSize, m_ElementSize, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Complex, m_Complex, -1, -1);
        }
        #endregion
    }
}
