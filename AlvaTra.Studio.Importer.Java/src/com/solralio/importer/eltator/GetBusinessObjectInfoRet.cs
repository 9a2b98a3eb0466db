/*
 * Wraps a two-slot result object, an integer in slot 0 and a nested BusinessObjectInfo in slot 1,
 * stored in the OpenWorld.Adapter.Boi.BusinessObject base. Its tag, "getBusinessObjectInfo",
 * differs from the class name and is also the tag of the integer slot. The static constructor
 * calls BusinessObjectInfo.initializeClass, which runs that class's static constructor first. The
 * nested type is therefore registered before this one names it as a dependency.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.eltator
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetBusinessObjectInfoRet : OpenWorld.Adapter.Boi.BusinessObject
    {
        #region Class Member Variables

        /// <summary>
        /// Passed to setNames and initializeTypeInfo as the object's tag; setNames also receives
        /// the class name as a second name.
        /// </summary>
        public static string _TAG_NAME = "getBusinessObjectInfo";
        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.GetBusinessObjectInfoRet").AssemblyQualifiedName;
        private static string TAG_getBusinessObjectInfo = "getBusinessObjectInfo";
        private static string TAG_BusinessObjectInfo = "BusinessObjectInfo";

        /// <summary>
        /// Slot 0 holds the integer and slot 1 the nested object; c_BusinessObjectInfo 0 points at
        /// the only entry of s_typeElements.
        /// </summary>
        private static int m_getBusinessObjectInfo = 0;
        private static int m_BusinessObjectInfo = 1;

        private static int c_BusinessObjectInfo = 0;

        private static int s_memberCount = 2;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 1;

        private static Type[] s_typeElements = new Type[s_typeCount];

        #endregion

        #region Constructors
        public GetBusinessObjectInfoRet() : base(_TYPE_NAME)
        {
        }

        public GetBusinessObjectInfoRet(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
        {
        }
        #endregion

        #region Member Methods
        public int getGetBusinessObjectInfo()
        {
            // The inner cast unboxes the object result, so the slot must hold a boxed Int32, which
            // is what setGetBusinessObjectInfo stores. If the base returned null, unboxing would
            // throw, so hasGetBusinessObjectInfo is the way to test presence first.
            return (int)(System.Int32) this.getPrimalMember(TypeCode.Int32, GetBusinessObjectInfoRet.m_getBusinessObjectInfo, (String) null, true);
        }

        public bool hasGetBusinessObjectInfo()
        {
            return this.hasMember(GetBusinessObjectInfoRet.m_getBusinessObjectInfo);
        }

        public void setGetBusinessObjectInfo(int p_getBusinessObjectInfo)
        {
            // The int is boxed to object and written with TypeCode.Int32, matching the getter's
            // unboxing.
            this.setPrimalMember(TypeCode.Int32, GetBusinessObjectInfoRet.m_getBusinessObjectInfo, (Object) p_getBusinessObjectInfo, GetBusinessObjectInfoRet.TAG_getBusinessObjectInfo, true);
        }

        public BusinessObjectInfo getBusinessObjectInfo()
        {
            // Wraps slot 1's element in a new BusinessObjectInfo on each call; that constructor
            // passes the element straight to the base.
            return new BusinessObjectInfo(this.getMemberElement(GetBusinessObjectInfoRet.m_BusinessObjectInfo));
        }

        public bool hasBusinessObjectInfo()
        {
            return this.hasMember(GetBusinessObjectInfoRet.m_BusinessObjectInfo);
        }

        public void setBusinessObjectInfo(BusinessObjectInfo p_BusinessObjectInfo)
        {
            this.setMemberBusinessElement(GetBusinessObjectInfoRet.m_BusinessObjectInfo, (OpenWorld.Adapter.Boi.BusinessObject) p_BusinessObjectInfo);
        }
        #endregion

        #region Class Methods
        public static Type initializeClass()
        {
            return Type.GetType(_TYPE_NAME);
        }
        #endregion

        #region Static Class Initializer
        static GetBusinessObjectInfoRet()
        {
            s_typeElements[0] = BusinessObjectInfo.initializeClass();
            BusinessObject.setNames(Type.GetType(_TYPE_NAME), new String[2]
            {
                _TAG_NAME,
                "GetBusinessObjectInfoRet"
            });
            BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            // The integer slot registers -1 as its type index because it has no nested type, while
            // slot 1 below registers type index 0.
            BusinessObject.registerTagName(_TYPE_NAME, TAG_getBusinessObjectInfo, m_getBusinessObjectInfo, -1, -1);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_BusinessObjectInfo, m_BusinessObjectInfo, -1, c_BusinessObjectInfo);
        }
        #endregion
    }
}
