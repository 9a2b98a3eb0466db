/*
 * Wraps the getClasses result as a typed object with one XmlDocument member at slot 0 under the
 * tag "Classes". Registration takes place only when initializeClass is called, which
 * AssemblyInfoManager does before it lists its types.
 */
namespace com.solralio.importer.dotnet
{
	using System;
	using System.Xml;
	using OpenWorld.Adapter.Boi;


	/// <summary>
	/// Summary description for ClassesReturn.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ClassesReturn : BusinessObject {

//GEN-BEGIN:TAG_NAME
		public static string _TAG_NAME = "getClasses";
//GEN-END:TAG_NAME
		private static string _TYPE_NAME = Type.GetType ("com.solralio.importer.dotnet.ClassesReturn").AssemblyQualifiedName;
		private static string TAG_Classes = "Classes";


		/// <summary>
		/// Slot 0 is the only member, which is why s_memberCount is 1.
		/// </summary>
		private static int m_Classes = (int) 0;		// xml.node<Classes>

		private static int s_memberCount = (int) 1;
		private static int s_vectorCount = (int) 0;
		private static int s_typeCount = 0;
		private static Type[] s_typeElements = new Type [s_typeCount];

		/// <summary>
		/// Constructor. 
		/// </summary>
		public ClassesReturn() : base (_TYPE_NAME)
		{
		}

		/// <summary>
		/// Constructor. Type checked, after wrap by the BusinessObjectManager
		/// </summary>
		public ClassesReturn(BusinessObject bo): base (bo)
		{
		}

			


		public System.Xml.XmlDocument getClasses()
		{
			// The result is cast to XmlDocument; DotNetImporterImpl passes it straight to the
			// Classes constructor.
			return (XmlDocument) getPrimalMember (TypeCode.Empty, m_Classes);
		}

		public bool hasClasses()
		{
			return hasMember (m_Classes);
		}

		public void setClasses(System.Xml.XmlDocument p_Classes)
		{
			setPrimalMember (TypeCode.Empty, m_Classes, p_Classes , TAG_Classes, true);
		}


		public static Type initializeClass()
		{
                    setNames (Type.GetType (_TYPE_NAME), new string [] {_TAG_NAME, "ClassesReturn" });
                    setDependencies (Type.GetType (_TYPE_NAME), s_typeElements);
                    initializeTypeInfo (_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                        // Ties the tag "Classes" to slot m_Classes, the same index the accessors
                        // use, so getClasses reads the member filled under that tag.
                        registerTagName(_TYPE_NAME, TAG_Classes, ClassesReturn.m_Classes, -1, -1);
					return Type.GetType (_TYPE_NAME);
		}

	}
}
