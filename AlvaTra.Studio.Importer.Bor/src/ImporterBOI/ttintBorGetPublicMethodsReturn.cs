/*
 * Defines a record with two Int32 members for the BusinessObject base class. Index 0 carries the
 * record's own tag, and index 1 carries "o.publ.method.tree". The static constructor registers the
 * type and maps each tag to its index. The get, set and has methods then reach the base class's
 * storage only through those indices.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetPublicMethodsReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorGetPublicMethods;
		private static string TAG_oPublMethodTree;
		/// <summary>
		/// Slot numbers for the two members. They must stay contiguous from 0 and agree with
		/// s_memberCount, which is 2 here.
		/// </summary>
		private static int m_ttintBorGetPublicMethods;
		private static int m_oPublMethodTree;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		/// <summary>
		/// The static constructor has already assigned _TYPE_NAME before this passes it to the
		/// base.
		/// </summary>
		public ttintBorGetPublicMethodsReturn() : base(_TYPE_NAME)
		{
		}

		public ttintBorGetPublicMethodsReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorGetPublicMethods()
		{
			// An (int) unbox of null or a non-Int32 object throws, so this gives no default value.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetPublicMethods, null, true);
		}

		public bool hasTtintBorGetPublicMethods()
		{
			return hasMember(m_ttintBorGetPublicMethods);
		}

		public void setTtintBorGetPublicMethods(int p_ttintBorGetPublicMethods)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetPublicMethods, p_ttintBorGetPublicMethods, TAG_ttintBorGetPublicMethods, true);
		}

		public int getOPublMethodTree()
		{
			return (int)getPrimalMember(TypeCode.Int32, m_oPublMethodTree, null, true);
		}

		public bool hasOPublMethodTree()
		{
			return hasMember(m_oPublMethodTree);
		}

		public void setOPublMethodTree(int p_oPublMethodTree)
		{
			setPrimalMember(TypeCode.Int32, m_oPublMethodTree, p_oPublMethodTree, TAG_oPublMethodTree, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorGetPublicMethodsReturn()
		{
			// The record tag equals the tag of member 0, the first string in the names array
			// below.
			_TAG_NAME = "ttint.bor.get.public.methods";
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetPublicMethodsReturn").AssemblyQualifiedName;
			TAG_ttintBorGetPublicMethods = "ttint.bor.get.public.methods";
			TAG_oPublMethodTree = "o.publ.method.tree";
			m_ttintBorGetPublicMethods = 0;
			m_oPublMethodTree = 1;
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			// The array is empty because s_typeCount is 0, so there are no dependent types.
			s_typeElements = new Type[s_typeCount];
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetPublicMethodsReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetPublicMethods, m_ttintBorGetPublicMethods, -1, -1);
			// Registers index 1 for "o.publ.method.tree", the slot its accessors use.
			registerTagName(_TYPE_NAME, TAG_oPublMethodTree, m_oPublMethodTree, -1, -1);
		}
	}
}
