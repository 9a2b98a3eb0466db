/*
 * Holds the reply of the bor list objects call as a BusinessObject with three members: an Int32 at
 * index 0 and two XmlDocument members at indices 1 and 2. Every accessor goes to the base class by
 * index, passing TypeCode.Int32 for the first member and TypeCode.Empty for the XML members. The
 * setters also pass each member's tag. The static constructor registers the type's names, its
 * three members and their tags; C# runs it after the static field initializers and before the
 * type's first use.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	// ************************************************************************
	//  ttintBorListObjectsReturn
	// ************************************************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorListObjectsReturn : BusinessObject
	{
		public static string	_TAG_NAME = "ttint.bor.list.objects";
		private static string	_TYPE_NAME = typeof(ttintBorListObjectsReturn).AssemblyQualifiedName;

		// ----------------------
		// Static Private Members
		// ----------------------
		private static string	TAG_ttintBorListObjects = "ttint.bor.list.objects";
		private static string	TAG_oResponse = "o.response";
		private static string	TAG_oResult = "o.result";

		// --------------------
		// Static Fields
		// --------------------
		private static int		m_ttintBorListObjects = 0;
		private static int		m_oResponse = 1;
		private static int		m_oResult = 2;
		/// <summary>
		/// Three members with indices 0, 1 and 2, and one registerTagName call each.
		/// </summary>
		private static int		s_memberCount = 3;
		private static int		s_vectorCount = 0;
		private static int		s_typeCount = 0;
		private static Type[]	s_typeElements = new Type[s_typeCount];

		public ttintBorListObjectsReturn() : base(_TYPE_NAME)
		{
		}
		public ttintBorListObjectsReturn(BusinessObject bo) : base(bo)
		{
		}

		public Int32 getTtintBorListObjects()
		{
			return (Int32)getPrimalMember(TypeCode.Int32, m_ttintBorListObjects, null, true);
		}
		
		public bool hasTtintBorListObjects()
		{
			return hasMember(m_ttintBorListObjects);
		}

		public void setTtintBorListObjects(Int32 p_ttintBorListObjects)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorListObjects, 
				p_ttintBorListObjects, TAG_ttintBorListObjects, true);
		}

		public XmlDocument getOResponse()
		{
			// The XML members are passed as TypeCode.Empty and the result is cast to XmlDocument,
			// so null passes through and any other stored type throws InvalidCastException.
			return (XmlDocument)getPrimalMember(TypeCode.Empty, m_oResponse, null, true);
		}
		
		public bool hasOResponse()
		{
			return hasMember(m_oResponse);
		}

		public void setOResponse(XmlDocument p_oResponse)
		{
			// Stored under index 1 with tag o.response; getOResponse reads the same index back.
			setPrimalMember(TypeCode.Empty, m_oResponse, 
				p_oResponse, TAG_oResponse, true);
		}

		public XmlDocument getOResult()
		{
			return (XmlDocument)getPrimalMember(TypeCode.Empty, m_oResult, null, true);
		}
		
		public bool hasOResult()
		{
			return hasMember(m_oResult);
		}

		public void setOResult(XmlDocument p_oResult)
		{
			setPrimalMember(TypeCode.Empty, m_oResult, 
				p_oResult, TAG_oResult, true);
		}


		public static Type initializeClass()
		{
			// Reading _TYPE_NAME triggers the static constructor, so the type comes back
			// registered.
			return(Type.GetType(_TYPE_NAME));
		}

		static ttintBorListObjectsReturn()
		{
			Type self = Type.GetType( "AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorListObjectsReturn" );
			setNames(self, new string[] {_TAG_NAME, "ttintBorListObjectsReturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorListObjects, m_ttintBorListObjects, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oResponse, m_oResponse, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oResult, m_oResult, -1, -1);
		}
	}
}
