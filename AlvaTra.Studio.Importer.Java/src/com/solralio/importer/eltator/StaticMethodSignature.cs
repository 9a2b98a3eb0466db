/*
 * Wraps a method description stored in the OpenWorld.Adapter.Boi.BusinessObject base. It has three
 * single slots (method name, a data type string and a complex flag) and one repeating slot holding
 * Parameter objects. Single slots use get, has and set. The parameter list is reached through
 * size, indexed get, add, set, insert and remove methods that work on the vector slot v_Parameter.
 * The static constructor resolves Parameter through initializeClass, which runs Parameter's own
 * registration first, and then registers this type with one vector and one nested type.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.eltator
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class StaticMethodSignature : OpenWorld.Adapter.Boi.BusinessObject
    {
        #region Class Member Variables

        public static string _TAG_NAME = "StaticMethodSignature";
        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.StaticMethodSignature").AssemblyQualifiedName;
        private static string TAG_StaticMethodName = "StaticMethodName";
        private static string TAG_Datatype = "Datatype";
        private static string TAG_Complex = "Complex";
        private static string TAG_Parameter = "Parameter";

        /// <summary>
        /// Slots 0 to 3; slot 3 is the parameter list.
        /// </summary>
        private static int m_StaticMethodName = 0;
        private static int m_Datatype = 1;
        private static int m_Complex = 2;
        private static int m_Parameter = 3;

        /// <summary>
        /// Vector indices have their own numbering: m_Parameter is member 3 but vector 0.
        /// c_Parameter is Parameter's position in s_typeElements.
        /// </summary>
        private static int v_Parameter = 0;

        private static int c_Parameter = 0;

        /// <summary>
        /// Four member slots, one of them a vector, and one nested type; s_vectorCount must cover
        /// the highest v_ index, 0.
        /// </summary>
        private static int s_memberCount = 4;
        private static int s_vectorCount = 1;
        private static int s_typeCount = 1;

        private static Type[] s_typeElements = new Type[s_typeCount];

        #endregion

        #region Constructors
        public StaticMethodSignature() : base(_TYPE_NAME)
        {
        }

        public StaticMethodSignature(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
        {
        }
        #endregion

        #region Member Methods
        public String getStaticMethodName()
        {
            // Reference cast from object, so an unset name can come back as null without an
            // exception.
            return (String) this.getPrimalMember(TypeCode.String, StaticMethodSignature.m_StaticMethodName, (String) null, true);
        }

        public bool hasStaticMethodName()
        {
            return this.hasMember(StaticMethodSignature.m_StaticMethodName);
        }

        public void setStaticMethodName(String p_StaticMethodName)
        {
            this.setPrimalMember(TypeCode.String, StaticMethodSignature.m_StaticMethodName, (Object) p_StaticMethodName, StaticMethodSignature.TAG_StaticMethodName, true);
        }

        public String getDatatype()
        {
            return (String) this.getPrimalMember(TypeCode.String, StaticMethodSignature.m_Datatype, (String) null, true);
        }

        public bool hasDatatype()
        {
            return this.hasMember(StaticMethodSignature.m_Datatype);
        }

        public void setDatatype(String p_Datatype)
        {
            this.setPrimalMember(TypeCode.String, StaticMethodSignature.m_Datatype, (Object) p_Datatype, StaticMethodSignature.TAG_Datatype, true);
        }

        public bool getComplex()
        {
            // Unboxes a Boolean from slot 2; it must match the TypeCode.Boolean and boxed bool
            // used by setComplex.
            return (bool)(System.Boolean) this.getPrimalMember(TypeCode.Boolean, StaticMethodSignature.m_Complex, (String) null, true);
        }

        public bool hasComplex()
        {
            return this.hasMember(StaticMethodSignature.m_Complex);
        }

        public void setComplex(bool p_Complex)
        {
            this.setPrimalMember(TypeCode.Boolean, StaticMethodSignature.m_Complex, (Object) p_Complex, StaticMethodSignature.TAG_Complex, true);
        }

        public int sizeParameter()
        {
            // The count is taken through the vector index alone.
            return this.sizeVectorElements(StaticMethodSignature.v_Parameter);
        }

        public Parameter getParameterAt(int index)
        {
            // Reads pass only the vector index and wrap the element in a new Parameter on each
            // call.
            return new Parameter(this.getMemberBusinessElementAt(StaticMethodSignature.v_Parameter, index));
        }

        public void addParameter(Parameter p_Parameter)
        {
            // Mutators pass both the member slot and the vector slot, while reads pass only the
            // vector slot.
            this.addMemberBusinessElement(StaticMethodSignature.m_Parameter, (OpenWorld.Adapter.Boi.BusinessObject) p_Parameter, StaticMethodSignature.v_Parameter);
        }

        public void setParameterAt(Parameter p_Parameter, int index)
        {
            this.setMemberBusinessElementAt(StaticMethodSignature.m_Parameter, (OpenWorld.Adapter.Boi.BusinessObject) p_Parameter, StaticMethodSignature.v_Parameter, index);
        }

        public void insertParameterAt(Parameter p_Parameter, int index)
        {
            this.insertMemberBusinessElementAt(StaticMethodSignature.m_Parameter, (OpenWorld.Adapter.Boi.BusinessObject) p_Parameter, StaticMethodSignature.v_Parameter, index);
        }

        public void removeAllParameter()
        {
            this.removeAllMemberBusinessElement(StaticMethodSignature.m_Parameter, StaticMethodSignature.v_Parameter);
        }

        public void removeParameterAt(int index)
        {
            // The string "v_Parameter" spells this class's field name and is passed on both
            // removal paths.
            this.removeMemberBusinessElementAt(StaticMethodSignature.m_Parameter, StaticMethodSignature.v_Parameter, index, "v_Parameter");
        }

        public bool removeParameter(Parameter p_Parameter)
        {
            // Returns the base's bool result for removal by object rather than by index.
            return this.removeMemberBusinessElement(StaticMethodSignature.m_Parameter, (OpenWorld.Adapter.Boi.BusinessObject) p_Parameter, StaticMethodSignature.v_Parameter, "v_Parameter");
        }
        #endregion

        #region Class Methods
        public static Type initializeClass()
        {
            return Type.GetType(_TYPE_NAME);
        }
        #endregion

        #region Static Class Initializer
        static StaticMethodSignature()
        {
            // Calling Parameter.initializeClass runs Parameter's static constructor first, so
            // Parameter is registered before it is named as this type's dependency.
            s_typeElements[0] = Parameter.initializeClass();
            BusinessObject.setNames(Type.GetType(_TYPE_NAME), new String[2]
            {
                _TAG_NAME,
                "StaticMethodSignature"
            });
            BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_StaticMethodName, m_StaticMethodName, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Datatype, m_Datatype, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Complex, m_Complex, -1, -1);
            // The only registration here with a vector index: slot 3, vector 0 and type index 0.
            // The other three slots pass -1 for both.
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Parameter, m_Parameter, v_Parameter, c_Parameter);
        }
        #endregion
    }
}
