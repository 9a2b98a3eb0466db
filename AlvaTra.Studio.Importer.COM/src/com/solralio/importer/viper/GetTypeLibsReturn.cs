/*
 * Wraps a business object that holds one XML document member, tagged GetTypeLibs, which carries
 * the result of the type-library listing call. The static constructor registers the type's names,
 * dependencies, member layout and tag with the base class once, before the type is first used. The
 * accessors then read or write member slot zero. initializeClass only returns the type, but
 * touching it also triggers that registration.
 */
using System.Xml;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.viper
{
	/// <summary>
	/// Summary description for GetTypeLibsReturn.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GetTypeLibsReturn : OpenWorld.Adapter.Boi.BusinessObject {
		public static string _TAG_NAME = "GetTypeLibs";
		/// <summary>
		/// Static initializers run in textual order before the static constructor, so this name is
		/// already set when registration uses it.
		/// </summary>
		private static string _TYPE_NAME = System.Type.GetType("com.solralio.importer.viper.GetTypeLibsReturn").AssemblyQualifiedName;
		private static string TAG_GetTypeLibs = "GetTypeLibs";
		private static int m_GetTypeLibs = 0;
		private static int s_memberCount = 1;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 0;
		private static System.Type[] s_typeElements= new System.Type[s_typeCount];

		static GetTypeLibsReturn()
		{
			setNames(System.Type.GetType(_TYPE_NAME), new string[] {_TAG_NAME, "GetTypeLibsReturn"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_GetTypeLibs,  m_GetTypeLibs, -1, -1);
		}

		public GetTypeLibsReturn() : 
				base(_TYPE_NAME)
		{
		}

		public GetTypeLibsReturn(OpenWorld.Adapter.Boi.BusinessObject bo) : 
				base(bo)
		{
		}

		public System.Xml.XmlDocument getGetTypeLibs()
		{
			return (System.Xml.XmlDocument) getPrimalMember(System.TypeCode.Empty, m_GetTypeLibs, null, true);
		}

		public bool hasGetTypeLibs()
		{
			return hasMember(m_GetTypeLibs);
		}

		public void setGetTypeLibs(System.Xml.XmlDocument p_GetTypeLibs)
		{
			setPrimalMember(System.TypeCode.Empty, m_GetTypeLibs, p_GetTypeLibs, TAG_GetTypeLibs, true);
		}

		/// <summary>
		/// Registers nothing itself, because the static constructor has already done so.
		/// </summary>
		public static new System.Type initializeClass() {
			return System.Type.GetType(_TYPE_NAME);
		}
	} // GetTypeLibsReturn
} // Namespace
