/*
 * Wraps a single slot holding a nested ClassSignature element over the
 * OpenWorld.Adapter.Boi.BusinessObject base. The get, has and set methods forward to the base with
 * slot 0, and the static constructor registers the type, its one dependency and the slot's tag.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.eltator
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ClassInfo : OpenWorld.Adapter.Boi.BusinessObject
    {
        #region Class Member Variables

        public static string _TAG_NAME = "ClassInfo";
        /// <summary>
        /// Resolved by the literal name at type load; renaming or moving the class without changing
        /// this string makes Type.GetType return null and the type initializer throw.
        /// </summary>
        private static string _TYPE_NAME = Type.GetType("com.solralio.importer.eltator.ClassInfo").AssemblyQualifiedName;
        private static string TAG_ClassSignature = "ClassSignature";

        /// <summary>
        /// Slot 0 is the member index, while c_ClassSignature separately gives ClassSignature's
        /// position in s_typeElements; both happen to be 0.
        /// </summary>
        private static int m_ClassSignature = 0;

        private static int c_ClassSignature = 0;

        private static int s_memberCount = 1;
        private static int s_vectorCount = 0;
        private static int s_typeCount = 1;

        private static Type[] s_typeElements = new Type[s_typeCount];

        #endregion

        #region Constructors
        public ClassInfo() : base(_TYPE_NAME)
        {
        }

        public ClassInfo(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
        {
        }
        #endregion

        #region Member Methods
        public ClassSignature getClassSignature()
        {
            // A fresh ClassSignature wrapper is built around the slot's element on each call.
            return new ClassSignature(this.getMemberElement(ClassInfo.m_ClassSignature));
        }

        public bool hasClassSignature()
        {
            return this.hasMember(ClassInfo.m_ClassSignature);
        }

        public void setClassSignature(ClassSignature p_ClassSignature)
        {
            this.setMemberBusinessElement(ClassInfo.m_ClassSignature, (OpenWorld.Adapter.Boi.BusinessObject) p_ClassSignature);
        }
        #endregion

        #region Class Methods
        public static Type initializeClass()
        {
            return Type.GetType(_TYPE_NAME);
        }
        #endregion

        #region Static Class Initializer
        static ClassInfo()
        {
            // Filled before setDependencies and initializeTypeInfo, which both take the array.
            // registerTagName then maps the tag to slot 0, with -1 for the vector slot and type
            // index 0.
            s_typeElements[0] = ClassSignature.initializeClass();
            BusinessObject.setNames(Type.GetType(_TYPE_NAME), new String[2]
            {
                _TAG_NAME,
                "ClassInfo"
            });
            BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
            BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
            BusinessObject.registerTagName(_TYPE_NAME, TAG_ClassSignature, m_ClassSignature, -1, c_ClassSignature);
        }
        #endregion
    }
}
