/*
 * Stores the reply of the bor get public attributes call as a BusinessObject holding two Int32
 * members at indices 0 and 1. The members are reached through the base class's indexed
 * getPrimalMember, setPrimalMember and hasMember. The static constructor records the type's names,
 * empty dependency list, member count and per-index tags under the assembly-qualified name, and
 * the accessors depend on that record agreeing with the index fields.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorGetPublicAttributesReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetPublicAttributesReturn : BusinessObject
	{
		/// <summary>
		/// Tag of the whole object, also used as the tag of member 0.
		/// </summary>
		public static string	_TAG_NAME = "ttint.bor.get.public.attributes";
		private static string	_TYPE_NAME = typeof(ttintBorGetPublicAttributesReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorGetPublicAttributes = "ttint.bor.get.public.attributes";
		private static string	TAG_oPublAttrTree = "o.publ.attr.tree";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorGetPublicAttributes = 0;
		private static int		m_oPublAttrTree = 1;
		/// <summary>
		/// Two members; adding one needs a new index, an increase here and its own registerTagName
		/// call.
		/// </summary>
		private static int		s_memberCount = 2;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorGetPublicAttributesReturn() : base(_TYPE_NAME)
		{
		}
		public ttintBorGetPublicAttributesReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorGetPublicAttributes()
		{
			// Unboxed to Int32; a stored value of any other type throws InvalidCastException.
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorGetPublicAttributes, null, true);
		}
		
		public bool hasTtintBorGetPublicAttributes()
		{
			return hasMember(m_ttintBorGetPublicAttributes);
		}

		public void setTtintBorGetPublicAttributes(Int32 p_ttintBorGetPublicAttributes)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetPublicAttributes, 
				p_ttintBorGetPublicAttributes, TAG_ttintBorGetPublicAttributes, true);
		}

		public Int32 getOPublAttrTree()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_oPublAttrTree, null, true);
		}
		
		public bool hasOPublAttrTree()
		{
			return hasMember(m_oPublAttrTree);
		}

		public void setOPublAttrTree(Int32 p_oPublAttrTree)
		{
			setPrimalMember(TypeCode.Int32, m_oPublAttrTree, 
				p_oPublAttrTree, TAG_oPublAttrTree, true);
		}


		/// <summary>
		/// Any static access, including this one, runs the static constructor first, so the
		/// returned type is registered.
		/// </summary>
		public static Type initializeClass()
		{
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorGetPublicAttributesReturn()
		{
			// Type.GetType with this unqualified name searches the calling assembly, which is this
			// class's own.
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetPublicAttributesReturn" );
			setNames(self, new string[] {_TAG_NAME, "ttintBorGetPublicAttributesReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetPublicAttributes, m_ttintBorGetPublicAttributes, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oPublAttrTree, m_oPublAttrTree, -1, -1);
		}
	}
}
