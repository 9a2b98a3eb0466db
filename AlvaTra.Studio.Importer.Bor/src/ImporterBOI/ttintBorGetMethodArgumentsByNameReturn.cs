/*
 * Carries the reply of the bor get method arguments by name call as a BusinessObject with two
 * Int32 members at indices 0 and 1. Each get, has and set accessor hands its index to the base
 * class, and the set accessor also hands over its tag. The base class looks these up in what the
 * static constructor registered under _TYPE_NAME. That constructor must therefore declare the
 * member count and one tag per index before any instance is used. C# ensures this by running it
 * before the type's first use.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorGetMethodArgumentsByNameReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetMethodArgumentsByNameReturn : BusinessObject
	{
		public static string	_TAG_NAME = "ttint.bor.get.method.arguments.by.name";
		/// <summary>
		/// Key under which the static constructor registers the type, and which the parameterless
		/// constructor passes to the base.
		/// </summary>
		private static string	_TYPE_NAME = typeof(ttintBorGetMethodArgumentsByNameReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorGetMethodArgumentsByName = "ttint.bor.get.method.arguments.by.name";
		private static string	TAG_oArgumentTree = "o.argument.tree";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorGetMethodArgumentsByName = 0;
		private static int		m_oArgumentTree = 1;
		/// <summary>
		/// Equals the number of registerTagName calls, here one each for indices 0 and 1.
		/// </summary>
		private static int		s_memberCount = 2;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorGetMethodArgumentsByNameReturn() : base(_TYPE_NAME)
		{
		}
		/// <summary>
		/// Wraps an existing BusinessObject instead of creating an empty one of this type.
		/// </summary>
		public ttintBorGetMethodArgumentsByNameReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorGetMethodArgumentsByName()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorGetMethodArgumentsByName, null, true);
		}
		
		public bool hasTtintBorGetMethodArgumentsByName()
		{
			return hasMember(m_ttintBorGetMethodArgumentsByName);
		}

		public void setTtintBorGetMethodArgumentsByName(Int32 p_ttintBorGetMethodArgumentsByName)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetMethodArgumentsByName, 
				p_ttintBorGetMethodArgumentsByName, TAG_ttintBorGetMethodArgumentsByName, true);
		}

		public Int32 getOArgumentTree()
		{
			// Unboxes the stored value to Int32; any other stored type throws
			// InvalidCastException.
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


		public static Type initializeClass()
		{
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorGetMethodArgumentsByNameReturn()
		{
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetMethodArgumentsByNameReturn" );
			setNames(self, new string[] {_TAG_NAME, "ttintBorGetMethodArgumentsByNameReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetMethodArgumentsByName, m_ttintBorGetMethodArgumentsByName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oArgumentTree, m_oArgumentTree, -1, -1);
		}
	}
}
