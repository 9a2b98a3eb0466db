/*
 * Describes a record with two Int32 members for the BusinessObject base class. Index 0 uses the
 * record's own tag, and index 1 uses "o.bo.relation.tree". The static constructor registers the
 * names, member count and tag-to-index mappings once. After that, each get, set and has method
 * passes the same index and TypeCode to the base class.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetBoRelationsByNameReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorGetBoRelationsByName;
		private static string TAG_oBoRelationTree;
		/// <summary>
		/// Member indices. They must run from 0 to s_memberCount - 1 and match the numbers given to
		/// registerTagName, because each accessor finds its member only by this number.
		/// </summary>
		private static int m_ttintBorGetBoRelationsByName;
		private static int m_oBoRelationTree;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		/// <summary>
		/// C# runs the static constructor before any instance constructor, so _TYPE_NAME is already
		/// set when it is passed to the base.
		/// </summary>
		public ttintBorGetBoRelationsByNameReturn() : base(_TYPE_NAME)
		{
		}

		public ttintBorGetBoRelationsByNameReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorGetBoRelationsByName()
		{
			// The (int) cast unboxes the returned object, so a null or non-Int32 result throws
			// instead of giving 0.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetBoRelationsByName, null, true);
		}

		public bool hasTtintBorGetBoRelationsByName()
		{
			return hasMember(m_ttintBorGetBoRelationsByName);
		}

		public void setTtintBorGetBoRelationsByName(int p_ttintBorGetBoRelationsByName)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetBoRelationsByName, p_ttintBorGetBoRelationsByName, TAG_ttintBorGetBoRelationsByName, true);
		}

		public int getOBoRelationTree()
		{
			return (int)getPrimalMember(TypeCode.Int32, m_oBoRelationTree, null, true);
		}

		public bool hasOBoRelationTree()
		{
			return hasMember(m_oBoRelationTree);
		}

		public void setOBoRelationTree(int p_oBoRelationTree)
		{
			setPrimalMember(TypeCode.Int32, m_oBoRelationTree, p_oBoRelationTree, TAG_oBoRelationTree, true);
		}

		/// <summary>
		/// Calling this static method also triggers the static constructor, so registration is
		/// complete before the Type is resolved.
		/// </summary>
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorGetBoRelationsByNameReturn()
		{
			_TAG_NAME = "ttint.bor.get.bo.relations.by.name";
			// The literal must equal this class's namespace and name. Otherwise Type.GetType
			// returns null, reading AssemblyQualifiedName throws, and the type cannot be
			// initialized.
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetBoRelationsByNameReturn").AssemblyQualifiedName;
			TAG_ttintBorGetBoRelationsByName = "ttint.bor.get.bo.relations.by.name";
			TAG_oBoRelationTree = "o.bo.relation.tree";
			m_ttintBorGetBoRelationsByName = 0;
			m_oBoRelationTree = 1;
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetBoRelationsByNameReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetBoRelationsByName, m_ttintBorGetBoRelationsByName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oBoRelationTree, m_oBoRelationTree, -1, -1);
		}
	}
}
