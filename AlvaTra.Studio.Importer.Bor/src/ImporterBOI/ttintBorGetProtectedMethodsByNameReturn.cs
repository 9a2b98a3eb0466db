/*
 * Models the reply of the bor get protected methods by name call as a BusinessObject with two
 * Int32 members, the second tagged o.prot.method.tree. Reads, writes and presence checks all go
 * through the base class by member index, and writes also carry the member's tag. Before any of
 * that, the static constructor registers the type's names, zero dependencies, two members and the
 * tag of each index. C# runs it before the first instance or static access, after the field
 * initializers have set the names.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorGetProtectedMethodsByNameReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetProtectedMethodsByNameReturn : BusinessObject
	{
		public static string	_TAG_NAME = "ttint.bor.get.protected.methods.by.name";
		private static string	_TYPE_NAME = typeof(ttintBorGetProtectedMethodsByNameReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorGetProtectedMethodsByName = "ttint.bor.get.protected.methods.by.name";
		private static string	TAG_oProtMethodTree = "o.prot.method.tree";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorGetProtectedMethodsByName = 0;
		/// <summary>
		/// Same index as registered for TAG_oProtMethodTree below; the accessors and the
		/// registration must use equal values.
		/// </summary>
		private static int		m_oProtMethodTree = 1;
		private static int		s_memberCount = 2;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorGetProtectedMethodsByNameReturn() : base(_TYPE_NAME)
		{
		}
		/// <summary>
		/// Reuses an existing BusinessObject rather than starting an empty one of this type.
		/// </summary>
		public ttintBorGetProtectedMethodsByNameReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorGetProtectedMethodsByName()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorGetProtectedMethodsByName, null, true);
		}
		
		public bool hasTtintBorGetProtectedMethodsByName()
		{
			return hasMember(m_ttintBorGetProtectedMethodsByName);
		}

		public void setTtintBorGetProtectedMethodsByName(Int32 p_ttintBorGetProtectedMethodsByName)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetProtectedMethodsByName, 
				p_ttintBorGetProtectedMethodsByName, TAG_ttintBorGetProtectedMethodsByName, true);
		}

		public Int32 getOProtMethodTree()
		{
			// Unboxes to Int32, so a stored value of another type throws InvalidCastException.
			return (Int32)getPrimalMember(TypeCode.Int32, m_oProtMethodTree, null, true);
		}
		
		public bool hasOProtMethodTree()
		{
			return hasMember(m_oProtMethodTree);
		}

		public void setOProtMethodTree(Int32 p_oProtMethodTree)
		{
			setPrimalMember(TypeCode.Int32, m_oProtMethodTree, 
				p_oProtMethodTree, TAG_oProtMethodTree, true);
		}


		public static Type initializeClass()
		{
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorGetProtectedMethodsByNameReturn()
		{
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetProtectedMethodsByNameReturn" );
			// Passes both the tag name and the plain class name for this type.
			setNames(self, new string[] {_TAG_NAME, "ttintBorGetProtectedMethodsByNameReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetProtectedMethodsByName, m_ttintBorGetProtectedMethodsByName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oProtMethodTree, m_oProtMethodTree, -1, -1);
		}
	}
}
