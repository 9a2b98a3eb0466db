/*
 * Wraps a record of five slots (an error string, a nested Description, a nested Members object, a
 * type name and an XML data type) over the OpenWorld.Adapter.Boi.BusinessObject base, which holds
 * the values by slot index. Each property has a get, has and set method that forwards to the base
 * with a fixed slot number and, for strings, a TypeCode and tag. The static constructor registers
 * the type, its tag, its two nested types and each slot's tag with the base. The index fields
 * below must stay in step with those registrations.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.eltator
{
    /// <summary>
    /// AutoDual makes the runtime generate a COM dual interface for the class, so these accessor
    /// methods are reachable from COM clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BusinessObjectInfo : OpenWorld.Adapter.Boi.BusinessObject
    {
        #region Class Member Variables

        public static string _TAG_NAME = "BusinessObjectInfo";
        /// <summary>
        /// Type.GetType with a namespace-qualified name searches only the calling assembly and the
        /// core library. If the class is renamed or moved without changing this string, it returns
        /// null and the type initializer throws.
        /// </summary>
        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.BusinessObjectInfo").AssemblyQualifiedName;
        private static string TAG_ErrorString = "ErrorString";
        private static string TAG_Description = "Description";
        private static string TAG_Members = "Members";
        private static string TAG_TypeName = "TypeName";
        private static string TAG_XmlDataType = "XmlDataType";

        /// <summary>
        /// Slot indices 0 to 4 address the members in the base. Each m_ value is paired with a TAG_
        /// string in the static constructor, and each accessor must use the same index as its
        /// registration.
        /// </summary>
        private static int m_ErrorString = 0;
        private static int m_Description = 1;
        /// <summary>
        /// c_ values index s_typeElements, not slots: Description is at 0 and Members is at 1,
        /// matching the order in which the static constructor fills the array.
        /// </summary>
        private static int c_Description = 0;
        private static int m_Members = 2;
        private static int c_Members = 1;
        private static int m_TypeName = 3;
        private static int m_XmlDataType = 4;

        /// <summary>
        /// Five slots, no vector members and two nested element types; s_memberCount must cover the
        /// highest m_ index, 4.
        /// </summary>
        private static int s_memberCount = 5;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 2;

        /// <summary>
        /// Static field initializers run in textual order, so s_typeCount must be declared above
        /// this line. Otherwise it would still be 0 here, the array would be empty, and the static
        /// constructor's writes to index 0 and 1 would throw.
        /// </summary>
        private static Type[] s_typeElements = new Type[s_typeCount];

        #endregion

        #region Constructors
        public BusinessObjectInfo() : base(_TYPE_NAME)
        {
        }

        /// <summary>
        /// Wraps an existing base object, as the typed getters in this namespace do with what
        /// getMemberElement returns.
        /// </summary>
        public BusinessObjectInfo(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
        {
        }
        #endregion

        #region Member Methods
        public String getErrorString()
        {
            // The result comes back as object and is cast to string; a reference cast lets a null
            // result pass through unchanged.
            return (String) this.getPrimalMember(TypeCode.String, BusinessObjectInfo.m_ErrorString, (String) null, true);
        }

        public bool hasErrorString()
        {
            return this.hasMember(BusinessObjectInfo.m_ErrorString);
        }

        public void setErrorString(String p_ErrorString)
        {
            this.setPrimalMember(TypeCode.String, BusinessObjectInfo.m_ErrorString, (Object) p_ErrorString, BusinessObjectInfo.TAG_ErrorString, true);
        }

        /// <summary>
        /// Builds a new Description wrapper around slot 1's element on every call, so two calls
        /// never return the same reference.
        /// </summary>
        public Description getDescription()
        {
            return new Description(this.getMemberElement(BusinessObjectInfo.m_Description));
        }

        public bool hasDescription()
        {
            return this.hasMember(BusinessObjectInfo.m_Description);
        }

        public void setDescription(Description p_Description)
        {
            // The upcast hands the nested object to the base for slot 1; unlike the primitive
            // setters, no tag string is passed.
            this.setMemberBusinessElement(BusinessObjectInfo.m_Description, (OpenWorld.Adapter.Boi.BusinessObject) p_Description);
        }

        public Members getMembers()
        {
            return new Members(this.getMemberElement(BusinessObjectInfo.m_Members));
        }

        public bool hasMembers()
        {
            return this.hasMember(BusinessObjectInfo.m_Members);
        }

        public void setMembers(Members p_Members)
        {
            this.setMemberBusinessElement(BusinessObjectInfo.m_Members, (OpenWorld.Adapter.Boi.BusinessObject) p_Members);
        }

        public String getTypeName()
        {
            return (String) this.getPrimalMember(TypeCode.String, BusinessObjectInfo.m_TypeName, (String) null, true);
        }

        public bool hasTypeName()
        {
            return this.hasMember(BusinessObjectInfo.m_TypeName);
        }

        public void setTypeName(String p_TypeName)
        {
            this.setPrimalMember(TypeCode.String, BusinessObjectInfo.m_TypeName, (Object) p_TypeName, BusinessObjectInfo.TAG_TypeName, true);
        }

        public String getXmlDataType()
        {
            return (String) this.getPrimalMember(TypeCode.String, BusinessObjectInfo.m_XmlDataType, (String) null, true);
        }

        public bool hasXmlDataType()
        {
            return this.hasMember(BusinessObjectInfo.m_XmlDataType);
        }

        public void setXmlDataType(String p_XmlDataType)
        {
            this.setPrimalMember(TypeCode.String, BusinessObjectInfo.m_XmlDataType, (Object) p_XmlDataType, BusinessObjectInfo.TAG_XmlDataType, true);
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// Other classes call this when filling their s_typeElements. Because calling a static
        /// method runs this class's static constructor first, that call also registers this type.
        /// </summary>
        public static Type initializeClass()
        {
            return Type.GetType(_TYPE_NAME);
        }
        #endregion

        #region Static Class Initializer
        /// <summary>
        /// The nested types are resolved first so that setDependencies and initializeTypeInfo
        /// receive a filled array. Each slot is then registered with its tag, its index, -1 for the
        /// vector slot, and its s_typeElements index, or -1 for a primitive.
        /// </summary>
        static BusinessObjectInfo()
        {
            s_typeElements[0] = Description.initializeClass();
            s_typeElements[1] = Members.initializeClass();
            BusinessObject.setNames(Type.GetType(_TYPE_NAME), new String[2]
            {
                _TAG_NAME,
                "BusinessObjectInfo"
            });
            BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_ErrorString, m_ErrorString, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Description, m_Description, -1, c_Description);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_Members, m_Members, -1, c_Members);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_TypeName, m_TypeName, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_XmlDataType, m_XmlDataType, -1, -1);
        }
        #endregion
    }
}
