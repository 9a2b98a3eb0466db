/*
 * Keeps the reply of the bor start session sync views call as a BusinessObject with an Int32
 * member at index 0 and a String member at index 1, both stored in the base class and reached by
 * index. The static constructor, which C# runs once before the type is first used, registers the
 * type's names, its member count and each index's tag under the assembly-qualified name.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorStartSessionSyncViewsReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorStartSessionSyncViewsReturn : BusinessObject
	{
		public static string	_TAG_NAME = "ttint.bor.start.session.sync.views";
		private static string	_TYPE_NAME = typeof(ttintBorStartSessionSyncViewsReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorStartSessionSyncViews = "ttint.bor.start.session.sync.views";
		private static string	TAG_oSviw = "o.sviw";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorStartSessionSyncViews = 0;
		private static int		m_oSviw = 1;
		/// <summary>
		/// Counts index 0 and index 1; adding a member means raising this and registering its tag.
		/// </summary>
		private static int		s_memberCount = 2;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorStartSessionSyncViewsReturn() : base(_TYPE_NAME)
		{
		}
		public ttintBorStartSessionSyncViewsReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorStartSessionSyncViews()
		{
			// Unboxes to Int32, so a stored value of another type throws InvalidCastException.
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorStartSessionSyncViews, null, true);
		}
		
		public bool hasTtintBorStartSessionSyncViews()
		{
			return hasMember(m_ttintBorStartSessionSyncViews);
		}

		public void setTtintBorStartSessionSyncViews(Int32 p_ttintBorStartSessionSyncViews)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorStartSessionSyncViews, 
				p_ttintBorStartSessionSyncViews, TAG_ttintBorStartSessionSyncViews, true);
		}

		public String getOSviw()
		{
			// Reference cast: null comes back as null, and a non-string value throws
			// InvalidCastException.
			return (String)getPrimalMember(TypeCode.String, m_oSviw, null, true);
		}
		
		public bool hasOSviw()
		{
			return hasMember(m_oSviw);
		}

		public void setOSviw(String p_oSviw)
		{
			setPrimalMember(TypeCode.String, m_oSviw, 
				p_oSviw, TAG_oSviw, true);
		}


		public static Type initializeClass()
		{
			// Reading _TYPE_NAME runs the static constructor first, so the returned type is
			// already registered.
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorStartSessionSyncViewsReturn()
		{
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorStartSessionSyncViewsReturn" );
			setNames(self, new string[] {_TAG_NAME, "ttintBorStartSessionSyncViewsReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorStartSessionSyncViews, m_ttintBorStartSessionSyncViews, -1, -1);
			// Registers index 1 with its tag; the index matches the one each String accessor
			// passes.
			registerTagName(_TYPE_NAME, TAG_oSviw, m_oSviw, -1, -1);
		}
	}
}
