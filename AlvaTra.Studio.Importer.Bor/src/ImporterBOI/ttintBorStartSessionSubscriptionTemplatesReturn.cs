/*
 * Wraps the reply of the bor start session subscription templates call as a BusinessObject with an
 * Int32 member at index 0 and a String member at index 1. Getters unbox or cast the object that
 * the base class's getPrimalMember returns. Setters hand value, index and tag to setPrimalMember,
 * and the has methods ask hasMember by index. The static constructor registers the type's names,
 * empty dependency list, two members and each index's tag, and the accessors rely on those pairs.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorStartSessionSubscriptionTemplatesReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorStartSessionSubscriptionTemplatesReturn : BusinessObject
	{
		public static string	_TAG_NAME = "ttint.bor.start.session.subscription.templates";
		private static string	_TYPE_NAME = typeof(ttintBorStartSessionSubscriptionTemplatesReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorStartSessionSubscriptionTemplates = "ttint.bor.start.session.subscription.templates";
		/// <summary>
		/// Tag for index 1, the String member.
		/// </summary>
		private static string	TAG_oSnam = "o.snam";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorStartSessionSubscriptionTemplates = 0;
		private static int		m_oSnam = 1;
		private static int		s_memberCount = 2;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		/// <summary>
		/// Length 0 because s_typeCount is 0 when this initializer runs.
		/// </summary>
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorStartSessionSubscriptionTemplatesReturn() : base(_TYPE_NAME)
		{
		}
		/// <summary>
		/// Builds this view over an existing BusinessObject instead of a new one of this type.
		/// </summary>
		public ttintBorStartSessionSubscriptionTemplatesReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorStartSessionSubscriptionTemplates()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorStartSessionSubscriptionTemplates, null, true);
		}
		
		public bool hasTtintBorStartSessionSubscriptionTemplates()
		{
			return hasMember(m_ttintBorStartSessionSubscriptionTemplates);
		}

		public void setTtintBorStartSessionSubscriptionTemplates(Int32 p_ttintBorStartSessionSubscriptionTemplates)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorStartSessionSubscriptionTemplates, 
				p_ttintBorStartSessionSubscriptionTemplates, TAG_ttintBorStartSessionSubscriptionTemplates, true);
		}

		public String getOSnam()
		{
			// Passes TypeCode.String and casts the result; null passes through, and a non-string
			// stored value throws InvalidCastException.
			return (String)getPrimalMember(TypeCode.String, m_oSnam, null, true);
		}
		
		public bool hasOSnam()
		{
			return hasMember(m_oSnam);
		}

		public void setOSnam(String p_oSnam)
		{
			setPrimalMember(TypeCode.String, m_oSnam, 
				p_oSnam, TAG_oSnam, true);
		}


		public static Type initializeClass()
		{
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorStartSessionSubscriptionTemplatesReturn()
		{
			// Type.GetType with this unqualified name looks in the calling assembly, which is this
			// type's own.
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorStartSessionSubscriptionTemplatesReturn" );
			setNames(self, new string[] {_TAG_NAME, "ttintBorStartSessionSubscriptionTemplatesReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorStartSessionSubscriptionTemplates, m_ttintBorStartSessionSubscriptionTemplates, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oSnam, m_oSnam, -1, -1);
		}
	}
}
