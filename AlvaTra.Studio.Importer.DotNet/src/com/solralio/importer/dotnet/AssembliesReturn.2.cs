/*
 * Wraps the BusinessObject result of the getAssemblies call as a typed object holding one
 * XmlDocument member at slot 0 under the tag "Assemblies". AssemblyInfoManager builds it from the
 * raw result, and its getBusinessObjectTypes calls initializeClass to register this type's names,
 * member layout and tag with the base class.
 */
namespace com.solralio.importer.dotnet
{
	using System;
	using System.Xml;
	using OpenWorld.Adapter.Boi;


	/// <summary>
	/// Summary description for AssembliesReturn.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AssembliesReturn : BusinessObject {

//GEN-BEGIN:TAG_NAME
		public static string _TAG_NAME = "getAssemblies";
//GEN-END:TAG_NAME
		private static string _TYPE_NAME = Type.GetType ("com.solralio.importer.dotnet.AssembliesReturn").AssemblyQualifiedName;
		private static string TAG_Assemblies = "Assemblies";


		/// <summary>
		/// The slot index used by every accessor and by registerTagName; the accessors read the
		/// member that was filled under this tag only because both use the same index.
		/// </summary>
		private static int m_Assemblies = (int) 0;		// xml.node<Assemblies>

		private static int s_memberCount = (int) 1;
		private static int s_vectorCount = (int) 0;
		private static int s_typeCount = 0;
		private static Type[] s_typeElements = new Type [s_typeCount];

		/// <summary>
		/// Constructor. 
		/// </summary>
		public AssembliesReturn() : base (_TYPE_NAME)
		{
		}

		/// <summary>
		/// Constructor. Type checked, after wrap by the BusinessObjectManager
		/// </summary>
		public AssembliesReturn(BusinessObject bo): base (bo)
		{
		}

			


		public System.Xml.XmlDocument getAssemblies()
		{
			// TypeCode.Empty is passed for the XML member. The stored object is cast to
			// XmlDocument, so an object of another type makes the cast throw InvalidCastException.
			return (XmlDocument) getPrimalMember (TypeCode.Empty, m_Assemblies);
		}

		public bool hasAssemblies()
		{
			return hasMember (m_Assemblies);
		}

		public void setAssemblies(System.Xml.XmlDocument p_Assemblies)
		{
			setPrimalMember (TypeCode.Empty, m_Assemblies, p_Assemblies , TAG_Assemblies, true);
		}


		public static Type initializeClass()
		{
                    setNames (Type.GetType (_TYPE_NAME), new string [] {_TAG_NAME, "AssembliesReturn" });
                    setDependencies (Type.GetType (_TYPE_NAME), s_typeElements);
                    // Registers one member and no vectors, with the empty s_typeElements array as
                    // its dependencies.
                    initializeTypeInfo (_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                        registerTagName(_TYPE_NAME, TAG_Assemblies, AssembliesReturn.m_Assemblies, -1, -1);
					return Type.GetType (_TYPE_NAME);
		}

	}
}
