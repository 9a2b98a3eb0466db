/*
 * Represents the reply of the bor get method arguments call as a BusinessObject with two Int32
 * members. Values live in the base class and are reached by member index. The getters unbox what
 * getPrimalMember returns, the setters pass value, index and tag to setPrimalMember, and the has
 * methods ask hasMember. The static constructor links this type's tag name, its member count and
 * the tag of each index, so the indices in the fields below and in registerTagName must agree.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorGetMethodArgumentsReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetMethodArgumentsReturn : BusinessObject
	{
		public static string	_TAG_NAME = "ttint.bor.get.method.arguments";
		private static string	_TYPE_NAME = typeof(ttintBorGetMethodArgumentsReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorGetMethodArguments = "ttint.bor.get.method.arguments";
		/// <summary>
		/// Tag registered for index 1 and passed along with each write of that member.
		/// </summary>
		private static string	TAG_oArgumentTree = "o.argument.tree";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorGetMethodArguments = 0;
		private static int		m_oArgumentTree = 1;
		private static int		s_memberCount = 2;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		/// <summary>
		/// s_typeCount is initialized above this line, so the array is built with length 0.
		/// </summary>
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorGetMethodArgumentsReturn() : base(_TYPE_NAME)
		{
		}
		public ttintBorGetMethodArgumentsReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorGetMethodArguments()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorGetMethodArguments, null, true);
		}
		
		public bool hasTtintBorGetMethodArguments()
		{
			return hasMember(m_ttintBorGetMethodArguments);
		}

		public void setTtintBorGetMethodArguments(Int32 p_ttintBorGetMethodArguments)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetMethodArguments, 
				p_ttintBorGetMethodArguments, TAG_ttintBorGetMethodArguments, true);
		}

		public Int32 getOArgumentTree()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_oArgumentTree, null, true);
		}
		
		public bool hasOArgumentTree()
		{
			return hasMember(m_oArgumentTree);
		}

		public void setOArgumentTree(Int32 p_oArgumentTree)
		{
			setPrimalMember(TypeCode.Int32, m_oArgumentTree, 
				p_oArgumentTree, TAG_oArgumentTree, true);
		}


		/// <summary>
		/// Touching _TYPE_NAME triggers the static constructor, so callers get the type only after
		/// its registration.
		/// </summary>
		public static Type initializeClass()
		{
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorGetMethodArgumentsReturn()
		{
			// Type.GetType looks up a name that is not assembly-qualified in the calling assembly,
			// which here is this type's own.
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetMethodArgumentsReturn" );
			setNames(self, new string[] {_TAG_NAME, "ttintBorGetMethodArgumentsReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetMethodArguments, m_ttintBorGetMethodArguments, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oArgumentTree, m_oArgumentTree, -1, -1);
		}
	}
}
