/*
 * Defines a record with two Int32 members for the BusinessObject base class. Index 0 carries the
 * record's own tag, and index 1 carries "o.comp.relation.tree". The static constructor sets up
 * names, dependencies, type info and tag mappings once per process. The typed accessors then read
 * and write the base class's storage through those fixed indices.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// AutoDual makes .NET generate a COM dual class interface from the public members, so renaming
	/// or reordering them changes what COM clients see.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetComponentRelationsByNameReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorGetComponentRelationsByName;
		private static string TAG_oCompRelationTree;
		private static int m_ttintBorGetComponentRelationsByName;
		private static int m_oCompRelationTree;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		public ttintBorGetComponentRelationsByNameReturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Hands an existing BusinessObject to the base constructor instead of the registered type
		/// name.
		/// </summary>
		public ttintBorGetComponentRelationsByNameReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorGetComponentRelationsByName()
		{
			// Unboxing with (int) requires a boxed Int32; a null result raises
			// NullReferenceException and another type raises InvalidCastException.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetComponentRelationsByName, null, true);
		}

		public bool hasTtintBorGetComponentRelationsByName()
		{
			return hasMember(m_ttintBorGetComponentRelationsByName);
		}

		public void setTtintBorGetComponentRelationsByName(int p_ttintBorGetComponentRelationsByName)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetComponentRelationsByName, p_ttintBorGetComponentRelationsByName, TAG_ttintBorGetComponentRelationsByName, true);
		}

		public int getOCompRelationTree()
		{
			return (int)getPrimalMember(TypeCode.Int32, m_oCompRelationTree, null, true);
		}

		public bool hasOCompRelationTree()
		{
			return hasMember(m_oCompRelationTree);
		}

		public void setOCompRelationTree(int p_oCompRelationTree)
		{
			setPrimalMember(TypeCode.Int32, m_oCompRelationTree, p_oCompRelationTree, TAG_oCompRelationTree, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorGetComponentRelationsByNameReturn()
		{
			// This is the same string as the tag of member 0, so the record and its first member
			// share one name.
			_TAG_NAME = "ttint.bor.get.component.relations.by.name";
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetComponentRelationsByNameReturn").AssemblyQualifiedName;
			TAG_ttintBorGetComponentRelationsByName = "ttint.bor.get.component.relations.by.name";
			TAG_oCompRelationTree = "o.comp.relation.tree";
			m_ttintBorGetComponentRelationsByName = 0;
			m_oCompRelationTree = 1;
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			// With s_typeCount at 0 this array is empty, so setDependencies and initializeTypeInfo
			// receive no dependent types.
			s_typeElements = new Type[s_typeCount];
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetComponentRelationsByNameReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetComponentRelationsByName, m_ttintBorGetComponentRelationsByName, -1, -1);
			// Each member needs its own registerTagName call, here mapping "o.comp.relation.tree"
			// to index 1.
			registerTagName(_TYPE_NAME, TAG_oCompRelationTree, m_oCompRelationTree, -1, -1);
		}
	}
}
