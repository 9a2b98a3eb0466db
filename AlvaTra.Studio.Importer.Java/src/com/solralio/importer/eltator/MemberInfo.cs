/*
 * Wraps a nine-slot description of one member, stored in the OpenWorld.Adapter.Boi.BusinessObject
 * base by slot index. The slots are minimum and maximum cardinality, a nested Description, a name,
 * Java and XML data type strings, and three flags for complex, read-only and attribute. Each
 * property has get, has and set methods that pass the base a fixed slot and, for primitives, a
 * TypeCode that must match the boxed value's type. Only Description is a nested element, so
 * s_typeElements has one entry. The static constructor registers the type and every slot's tag.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.eltator
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MemberInfo : OpenWorld.Adapter.Boi.BusinessObject
    {
        #region Class Member Variables

        public static string _TAG_NAME = "MemberInfo";
        /// <summary>
        /// Resolved by the literal class name; Type.GetType returns null if the name no longer
        /// matches, and the type initializer then throws.
        /// </summary>
        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.MemberInfo").AssemblyQualifiedName;
        private static string TAG_CardinalityMax = "CardinalityMax";
        private static string TAG_CardinalityMin = "CardinalityMin";
        private static string TAG_Description = "Description";
        private static string TAG_Name = "Name";
        private static string TAG_JavaDataType = "JavaDataType";
        private static string TAG_XmlDataType = "XmlDataType";
        private static string TAG_Complex = "Complex";
        private static string TAG_ReadOnly = "ReadOnly";
        private static string TAG_Attribute = "Attribute";

        /// <summary>
        /// Slots 0 to 8 in declaration order. Each must match its registerTagName call, and
        /// s_memberCount of 9 covers the highest index, 8.
        /// </summary>
        private static int m_CardinalityMax = 0;
        private static int m_CardinalityMin = 1;
        private static int m_Description = 2;
        /// <summary>
        /// Index of Description within s_typeElements, not a slot number. Slot 2 and type index 0
        /// are linked only through the registration.
        /// </summary>
        private static int c_Description = 0;
        private static int m_Name = 3;
        private static int m_JavaDataType = 4;
        private static int m_XmlDataType = 5;
        private static int m_Complex = 6;
        private static int m_ReadOnly = 7;
        private static int m_Attribute = 8;

        private static int s_memberCount = 9;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 1;

        /// <summary>
        /// Sized from s_typeCount, which is declared above so that it is already 1 when this
        /// initializer runs.
        /// </summary>
        private static Type[] s_typeElements = new Type[s_typeCount];

        #endregion

        #region Constructors
        public MemberInfo() : base(_TYPE_NAME)
        {
        }

        public MemberInfo(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
        {
        }
        #endregion

        #region Member Methods
        public int getCardinalityMax()
        {
            // The inner cast unboxes the result, so slot 0 must hold a boxed Int32, as
            // setCardinalityMax stores. If the base returned null, unboxing would throw
            // NullReferenceException, so hasCardinalityMax tells whether the slot is set.
            return (int)(System.Int32) this.getPrimalMember(TypeCode.Int32, MemberInfo.m_CardinalityMax, (String) null, true);
        }

        public bool hasCardinalityMax()
        {
            return this.hasMember(MemberInfo.m_CardinalityMax);
        }

        public void setCardinalityMax(int p_CardinalityMax)
        {
            // The int is boxed to object, and the tag travels with the slot index on each write.
            this.setPrimalMember(TypeCode.Int32, MemberInfo.m_CardinalityMax, (Object) p_CardinalityMax, MemberInfo.TAG_CardinalityMax, true);
        }

        /// <summary>
        /// Same path as getCardinalityMax but on slot 1; minimum and maximum are stored
        /// independently of each other.
        /// </summary>
        public int getCardinalityMin()
        {
            return (int)(System.Int32) this.getPrimalMember(TypeCode.Int32, MemberInfo.m_CardinalityMin, (String) null, true);
        }

        public bool hasCardinalityMin()
        {
            return this.hasMember(MemberInfo.m_CardinalityMin);
        }

        public void setCardinalityMin(int p_CardinalityMin)
        {
            this.setPrimalMember(TypeCode.Int32, MemberInfo.m_CardinalityMin, (Object) p_CardinalityMin, MemberInfo.TAG_CardinalityMin, true);
        }

        public Description getDescription()
        {
            // Builds a new Description wrapper around slot 2's element on each call.
            return new Description(this.getMemberElement(MemberInfo.m_Description));
        }

        public bool hasDescription()
        {
            return this.hasMember(MemberInfo.m_Description);
        }

        public void setDescription(Description p_Description)
        {
            this.setMemberBusinessElement(MemberInfo.m_Description, (OpenWorld.Adapter.Boi.BusinessObject) p_Description);
        }

        public String getName()
        {
            // The string cast is a reference cast, so a null result passes through as null rather
            // than throwing as the int and bool getters' unboxing would.
            return (String) this.getPrimalMember(TypeCode.String, MemberInfo.m_Name, (String) null, true);
        }

        public bool hasName()
        {
            return this.hasMember(MemberInfo.m_Name);
        }

        public void setName(String p_Name)
        {
            this.setPrimalMember(TypeCode.String, MemberInfo.m_Name, (Object) p_Name, MemberInfo.TAG_Name, true);
        }

        /// <summary>
        /// Slots 4 and 5 hold independent strings; neither data type is derived from the other in
        /// this class.
        /// </summary>
        public String getJavaDataType()
        {
            return (String) this.getPrimalMember(TypeCode.String, MemberInfo.m_JavaDataType, (String) null, true);
        }

        public bool hasJavaDataType()
        {
            return this.hasMember(MemberInfo.m_JavaDataType);
        }

        public void setJavaDataType(String p_JavaDataType)
        {
            this.setPrimalMember(TypeCode.String, MemberInfo.m_JavaDataType, (Object) p_JavaDataType, MemberInfo.TAG_JavaDataType, true);
        }

        public String getXmlDataType()
        {
            return (String) this.getPrimalMember(TypeCode.String, MemberInfo.m_XmlDataType, (String) null, true);
        }

        public bool hasXmlDataType()
        {
            return this.hasMember(MemberInfo.m_XmlDataType);
        }

        public void setXmlDataType(String p_XmlDataType)
        {
            this.setPrimalMember(TypeCode.String, MemberInfo.m_XmlDataType, (Object) p_XmlDataType, MemberInfo.TAG_XmlDataType, true);
        }

        public bool getComplex()
        {
            // Unboxing to bool requires a boxed Boolean in slot 6, which matches the
            // TypeCode.Boolean and boxed bool used by setComplex.
            return (bool)(System.Boolean) this.getPrimalMember(TypeCode.Boolean, MemberInfo.m_Complex, (String) null, true);
        }

        public bool hasComplex()
        {
            return this.hasMember(MemberInfo.m_Complex);
        }

        public void setComplex(bool p_Complex)
        {
            this.setPrimalMember(TypeCode.Boolean, MemberInfo.m_Complex, (Object) p_Complex, MemberInfo.TAG_Complex, true);
        }

        public bool getReadOnly()
        {
            return (bool)(System.Boolean) this.getPrimalMember(TypeCode.Boolean, MemberInfo.m_ReadOnly, (String) null, true);
        }

        public bool hasReadOnly()
        {
            return this.hasMember(MemberInfo.m_ReadOnly);
        }

        public void setReadOnly(bool p_ReadOnly)
        {
            this.setPrimalMember(TypeCode.Boolean, MemberInfo.m_ReadOnly, (Object) p_ReadOnly, MemberInfo.TAG_ReadOnly, true);
        }

        /// <summary>
        /// Slot 8 is the last index. Adding a member means using index 9, raising s_memberCount to
        /// 10 and adding a registerTagName call.
        /// </summary>
        public bool getAttribute()
        {
            return (bool)(System.Boolean) this.getPrimalMember(TypeCode.Boolean, MemberInfo.m_Attribute, (String) null, true);
        }

        public bool hasAttribute()
        {
            return this.hasMember(MemberInfo.m_Attribute);
        }

        public void setAttribute(bool p_Attribute)
        {
            this.setPrimalMember(TypeCode.Boolean, MemberInfo.m_Attribute, (Object) p_Attribute, MemberInfo.TAG_Attribute, true);
        }
        #endregion

        #region Class Methods
        public static Type initializeClass()
        {
            return Type.GetType(_TYPE_NAME);
        }
        #endregion

        #region Static Class Initializer
        static MemberInfo()
        {
            // The only nested type is resolved first so that the array passed to setDependencies
            // and initializeTypeInfo is filled. The registrations then list all nine slots, with
            // type index 0 only for Description and -1 for the others.
            s_typeElements[0] = Description.initializeClass();
            BusinessObject.setNames(Type.GetType(_TYPE_NAME), new String[2]
            {
                _TAG_NAME,
                "MemberInfo"
            });
            BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_CardinalityMax, m_CardinalityMax, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_CardinalityMin, m_CardinalityMin, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Description, m_Description, -1, c_Description);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Name, m_Name, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_JavaDataType, m_JavaDataType, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_XmlDataType, m_XmlDataType, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Complex, m_Complex, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_ReadOnly, m_ReadOnly, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Attribute, m_Attribute, -1, -1);
        }
        #endregion
    }
}
