/*
 * Wraps the getMethodInfo result as a typed object with one XmlDocument member at slot 0 under the
 * tag "MethodInfo". Unlike the other two return wrappers, it registers its names and layout in a
 * static constructor, so the registration happens on first use of the type and initializeClass
 * only returns the Type.
 */
namespace com.solralio.importer.dotnet
{
	using System;
	using System.Xml;
	using OpenWorld.Adapter.Boi;


	/// <summary>
	/// Summary description for MethodInfoReturn.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class MethodInfoReturn : BusinessObject {

//GEN-BEGIN:TAG_NAME
		public static string _TAG_NAME = "getMethodInfo";
//GEN-END:TAG_NAME
		private static string _TYPE_NAME = Type.GetType ("com.solralio.importer.dotnet.MethodInfoReturn").AssemblyQualifiedName;
		private static string TAG_MethodInfo = "MethodInfo";


		private static int m_MethodInfo = (int) 0;		// xml.node<MethodInfo>

		private static int s_memberCount = (int) 1;
		private static int s_vectorCount = (int) 0;
		private static int s_typeCount = 0;
		private static Type[] s_typeElements = new Type [s_typeCount];

		/// <summary>
		/// Static field initializers, including _TYPE_NAME and s_typeElements, finish before this
		/// body runs, so the registration sees their values.
		/// </summary>
		static MethodInfoReturn()
		{
                    setNames (Type.GetType (_TYPE_NAME), new string [] {_TAG_NAME, "MethodInfoReturn" });
                    setDependencies (Type.GetType (_TYPE_NAME), s_typeElements);
                    initializeTypeInfo (_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                        registerTagName(_TYPE_NAME, TAG_MethodInfo, MethodInfoReturn.m_MethodInfo, -1, -1);
		}

		/// <summary>
		/// Constructor. 
		/// </summary>
		public MethodInfoReturn() : base (_TYPE_NAME)
		{
		}

		/// <summary>
		/// Constructor. Type checked, after wrap by the BusinessObjectManager
		/// </summary>
		public MethodInfoReturn(BusinessObject bo): base (bo)
		{
		}

			


		public System.Xml.XmlDocument getMethodInfo()
		{
			// Passes two extra arguments, null and true, that the other wrappers' getters leave
			// out; the result is cast to XmlDocument and passed to the Methods constructor.
			return (XmlDocument) getPrimalMember (TypeCode.Empty, m_MethodInfo, null, true);
		}

		public bool hasMethodInfo()
		{
			return hasMember (m_MethodInfo);
		}

		public void setMethodInfo(System.Xml.XmlDocument p_MethodInfo)
		{
			setPrimalMember (TypeCode.Empty, m_MethodInfo, p_MethodInfo , TAG_MethodInfo, true);
		}


		public static Type initializeClass()
		{
					// Calling this static method runs the static constructor first, so the
					// registration is done before getBusinessObjectTypes returns.
					return Type.GetType (_TYPE_NAME);
		}

	}
}
