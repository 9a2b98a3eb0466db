/*
 * Wraps a business object whose single XML document member, tagged ImportTypeLib, carries the
 * result of importing one type library. Unlike the listing wrapper, it has no static constructor.
 * Registration with the base class happens only in initializeClass, so that method must run before
 * instances are used, and TypeLibManager.getBusinessObjectTypes calls it. The accessors read or
 * write member slot zero.
 */
using System.Xml;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.viper
{
	/// <summary>
	/// Summary description for ImportTypeLibReturn.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ImportTypeLibReturn : OpenWorld.Adapter.Boi.BusinessObject {
		public static string _TAG_NAME = "ImportTypeLib";
		private static string _TYPE_NAME = System.Type.GetType("com.solralio.importer.viper.ImportTypeLibReturn").AssemblyQualifiedName;
		private static string TAG_ImportTypeLib = "ImportTypeLib";
		public static int m_ImportTypeLib = 0;
		public static int s_memberCount = 1;
		public static int s_vectorCount = 0;
		public static int s_typeCount = 0;
		/// <summary>
		/// The length comes from s_typeCount, which is declared above as zero, so this array is
		/// empty.
		/// </summary>
		public static System.Type[] s_typeElements= new System.Type[s_typeCount];
		public static string[] s_names = {_TAG_NAME, "ImportTypeLibReturn"};
		/// <summary>
		/// Declares TypeLib as the one dependent type registered for this wrapper.
		/// </summary>
		public static System.Type[] s_dependencies = {System.Type.GetType("com.solralio.importer.viper.TypeLib"), };

		public ImportTypeLibReturn() : 
				base(_TYPE_NAME)
		{
		}

		public ImportTypeLibReturn(OpenWorld.Adapter.Boi.BusinessObject bo) : 
				base(bo)
		{
		}

		public System.Xml.XmlDocument getImportTypeLib()
		{
			return (System.Xml.XmlDocument) getPrimalMember(System.TypeCode.Empty, m_ImportTypeLib, null, true);
		}

		public bool hasImportTypeLib()
		{
			return hasMember(m_ImportTypeLib);
		}

		public void setImportTypeLib(System.Xml.XmlDocument p_ImportTypeLib)
		{
			setPrimalMember(System.TypeCode.Empty, m_ImportTypeLib, p_ImportTypeLib, TAG_ImportTypeLib, true);
		}

		/// <summary>
		/// Each call repeats the dependency, name, type-info and tag registration, then returns the
		/// type.
		/// </summary>
		public static new System.Type initializeClass() {
			setDependencies(System.Type.GetType(_TYPE_NAME), s_dependencies);
			setNames(System.Type.GetType(_TYPE_NAME), s_names);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ImportTypeLib,  m_ImportTypeLib, -1, -1);
			return System.Type.GetType(_TYPE_NAME);
		}
	} // ImportTypeLibReturn
} // Namespace
