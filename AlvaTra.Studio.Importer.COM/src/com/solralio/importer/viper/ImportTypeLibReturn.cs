/*
 * Wraps one XmlDocument result as the single member, at index 0, of a BusinessObject tagged
 * "ImportTypeLib". Before any instance is used, the static constructor registers several things
 * with BusinessObject: the type's names, its empty dependency list, its one-member, zero-vector
 * layout, and the mapping from tag to member. The getter, the presence check and the setter then
 * all address that same member index.
 */
namespace com.solralio.importer.viper
{
	using System;
	using System.Runtime.InteropServices;
	
	using OpenWorld.Adapter.Boi;

	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ImportTypeLibReturn : BusinessObject
	{
		public static String _TAG_NAME = "ImportTypeLib";
		private static String _TYPE_NAME = typeof(ImportTypeLibReturn).AssemblyQualifiedName;

		private static String TAG_ImportTypeLib = "ImportTypeLib";

		/// <summary>
		/// The get, has and set methods and registerTagName all use this index, so changing it here
		/// moves them together.
		/// </summary>
		private static int m_ImportTypeLib = 0;

		private static int s_memberCount = 1;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 0;
		/// <summary>
		/// The array is sized from s_typeCount, which is zero, so the dependency array registered
		/// below is empty.
		/// </summary>
		private static Type[] s_typeElements = new Type[s_typeCount];

		public ImportTypeLibReturn() : base(_TYPE_NAME)
		{
		}

		public ImportTypeLibReturn(BusinessObject bo) : base(bo)
		{
		}

		public System.Xml.XmlDocument getImportTypeLib()
		{
			return (System.Xml.XmlDocument)
				getPrimalMember(System.TypeCode.Empty, m_ImportTypeLib, null, true);
		}
	
		public bool hasImportTypeLib()
		{
			return hasMember(m_ImportTypeLib);
		}
	
		public void setImportTypeLib(System.Xml.XmlDocument p_ImportTypeLib)
		{
			setPrimalMember(System.TypeCode.Empty, m_ImportTypeLib, p_ImportTypeLib, TAG_ImportTypeLib, true);
		}

		public static System.Type initializeClass() 
		{ 
			// Resolves the type from the assembly-qualified name captured when the type was
			// initialized.
			return System.Type.GetType(_TYPE_NAME);	
		}

		static ImportTypeLibReturn()
		{
			BusinessObject.setNames(System.Type.GetType(_TYPE_NAME), 
				new String[] { ImportTypeLibReturn._TAG_NAME, "ImportTypeLibReturn" }); 
			BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			BusinessObject.initializeTypeInfo(
				_TYPE_NAME, 
				_TAG_NAME, 
				s_memberCount, 
				s_vectorCount, 
				s_typeElements, 
				false);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_ImportTypeLib, m_ImportTypeLib, -1, -1);
		}
	}
}
