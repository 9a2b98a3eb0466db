/*
 * Defines a record with two Int32 members for the BusinessObject base class. Index 0 carries the
 * record's own tag, and index 1 carries "o.prot.attr.tree". The static constructor runs once
 * before first use to register the type name, short names, member count and each tag's index.
 * After that, the accessors pair an index with TypeCode.Int32 for every read and write.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetProtectedAttributesByNameReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorGetProtectedAttributesByName;
		private static string TAG_oProtAttrTree;
		/// <summary>
		/// Indices 0 and 1. They address members in the base class and are also passed to
		/// registerTagName, so a change must touch both places.
		/// </summary>
		private static int m_ttintBorGetProtectedAttributesByName;
		private static int m_oProtAttrTree;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		/// <summary>
		/// The base receives _TYPE_NAME, which is set because C# runs the static constructor first.
		/// </summary>
		public ttintBorGetProtectedAttributesByNameReturn() : base(_TYPE_NAME)
		{
		}

		public ttintBorGetProtectedAttributesByNameReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorGetProtectedAttributesByName()
		{
			// Unboxing to int needs a boxed Int32; a null result or any other type throws instead
			// of giving 0.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetProtectedAttributesByName, null, true);
		}

		public bool hasTtintBorGetProtectedAttributesByName()
		{
			return hasMember(m_ttintBorGetProtectedAttributesByName);
		}

		public void setTtintBorGetProtectedAttributesByName(int p_ttintBorGetProtectedAttributesByName)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetProtectedAttributesByName, p_ttintBorGetProtectedAttributesByName, TAG_ttintBorGetProtectedAttributesByName, true);
		}

		public int getOProtAttrTree()
		{
			return (int)getPrimalMember(TypeCode.Int32, m_oProtAttrTree, null, true);
		}

		public bool hasOProtAttrTree()
		{
			return hasMember(m_oProtAttrTree);
		}

		public void setOProtAttrTree(int p_oProtAttrTree)
		{
			setPrimalMember(TypeCode.Int32, m_oProtAttrTree, p_oProtAttrTree, TAG_oProtAttrTree, true);
		}

		/// <summary>
		/// Any static call, this one included, first triggers the static constructor. The returned
		/// Type is therefore already registered.
		/// </summary>
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorGetProtectedAttributesByNameReturn()
		{
			_TAG_NAME = "ttint.bor.get.protected.attributes.by.name";
			// Type.GetType looks this name up without an assembly. If the class or namespace is
			// renamed without updating the literal, the lookup returns null and the static
			// constructor throws.
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetProtectedAttributesByNameReturn").AssemblyQualifiedName;
			TAG_ttintBorGetProtectedAttributesByName = "ttint.bor.get.protected.attributes.by.name";
			TAG_oProtAttrTree = "o.prot.attr.tree";
			m_ttintBorGetProtectedAttributesByName = 0;
			m_oProtAttrTree = 1;
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			// Registers two names for the type: the dotted tag and the plain class name.
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetProtectedAttributesByNameReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetProtectedAttributesByName, m_ttintBorGetProtectedAttributesByName, -1, -1);
			// Ties "o.prot.attr.tree" to index 1, matching getOProtAttrTree and setOProtAttrTree.
			registerTagName(_TYPE_NAME, TAG_oProtAttrTree, m_oProtAttrTree, -1, -1);
		}
	}
}
