/*
 * Holds the reply of the bor get bo relations call as a BusinessObject with two Int32 members,
 * reached by index through the base class's getPrimalMember, setPrimalMember and hasMember. The
 * static constructor passes the type's names, its empty dependency list, its member count and each
 * tag with its index to the base class, and every accessor relies on those index and tag pairs. C#
 * runs the static field initializers first, so the names and tags are already set when the
 * constructor reads them.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorGetBoRelationsReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetBoRelationsReturn : BusinessObject
	{
		public static string	_TAG_NAME = "ttint.bor.get.bo.relations";
		private static string	_TYPE_NAME = typeof(ttintBorGetBoRelationsReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorGetBoRelations = "ttint.bor.get.bo.relations";
		private static string	TAG_oBoRelationTree = "o.bo.relation.tree";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorGetBoRelations = 0;
		/// <summary>
		/// Indices must stay in step with s_memberCount and with the index registered for the same
		/// tag below.
		/// </summary>
		private static int		m_oBoRelationTree = 1;
		private static int		s_memberCount = 2;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		/// <summary>
		/// Zero-length because s_typeCount is 0; the same array goes to setDependencies and
		/// initializeTypeInfo.
		/// </summary>
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorGetBoRelationsReturn() : base(_TYPE_NAME)
		{
		}
		public ttintBorGetBoRelationsReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorGetBoRelations()
		{
			// The base result is unboxed here, so a stored value of another type throws
			// InvalidCastException.
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorGetBoRelations, null, true);
		}
		
		public bool hasTtintBorGetBoRelations()
		{
			return hasMember(m_ttintBorGetBoRelations);
		}

		public void setTtintBorGetBoRelations(Int32 p_ttintBorGetBoRelations)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetBoRelations, 
				p_ttintBorGetBoRelations, TAG_ttintBorGetBoRelations, true);
		}

		public Int32 getOBoRelationTree()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_oBoRelationTree, null, true);
		}
		
		public bool hasOBoRelationTree()
		{
			return hasMember(m_oBoRelationTree);
		}

		public void setOBoRelationTree(Int32 p_oBoRelationTree)
		{
			setPrimalMember(TypeCode.Int32, m_oBoRelationTree, 
				p_oBoRelationTree, TAG_oBoRelationTree, true);
		}


		public static Type initializeClass()
		{
			// Reading _TYPE_NAME runs the static constructor first, so the type is returned only
			// after its registration.
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorGetBoRelationsReturn()
		{
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetBoRelationsReturn" );
			setNames(self, new string[] {_TAG_NAME, "ttintBorGetBoRelationsReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetBoRelations, m_ttintBorGetBoRelations, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oBoRelationTree, m_oBoRelationTree, -1, -1);
		}
	}
}
