/*
 * Defines a record with two members for the BusinessObject base class: an Int32 at index 0 with
 * the record's own tag, and a string at index 1 tagged "o.bo.name". The static constructor runs
 * once, before first use, to register the type's names, dependencies, member count and each tag's
 * index. Each accessor then pairs one of those indices with TypeCode.Int32 or TypeCode.String when
 * calling the base class.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorStartSessionBusinessObjectsReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorStartSessionBusinessObjects;
		private static string TAG_oBoName;
		/// <summary>
		/// Member indices. getPrimalMember, setPrimalMember, hasMember and registerTagName all
		/// receive them, so they must not drift apart.
		/// </summary>
		private static int m_ttintBorStartSessionBusinessObjects;
		private static int m_oBoName;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		public ttintBorStartSessionBusinessObjectsReturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Takes an existing BusinessObject in place of the registered type name.
		/// </summary>
		public ttintBorStartSessionBusinessObjectsReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorStartSessionBusinessObjects()
		{
			// Unboxing with (int) throws for a null or non-Int32 result.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorStartSessionBusinessObjects, null, true);
		}

		public bool hasTtintBorStartSessionBusinessObjects()
		{
			return hasMember(m_ttintBorStartSessionBusinessObjects);
		}

		public void setTtintBorStartSessionBusinessObjects(int p_ttintBorStartSessionBusinessObjects)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorStartSessionBusinessObjects, p_ttintBorStartSessionBusinessObjects, TAG_ttintBorStartSessionBusinessObjects, true);
		}

		public string getOBoName()
		{
			// A reference cast, so a null result is returned as null and a non-string result
			// throws InvalidCastException.
			return (string)getPrimalMember(TypeCode.String, m_oBoName, null, true);
		}

		public bool hasOBoName()
		{
			return hasMember(m_oBoName);
		}

		public void setOBoName(string p_oBoName)
		{
			setPrimalMember(TypeCode.String, m_oBoName, p_oBoName, TAG_oBoName, true);
		}

		/// <summary>
		/// Calling this triggers the static constructor first, so the Type is returned only after
		/// registration.
		/// </summary>
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorStartSessionBusinessObjectsReturn()
		{
			_TAG_NAME = "ttint.bor.start.session.business.objects";
			// The literal must match this class's full name, or Type.GetType returns null and type
			// initialization fails.
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorStartSessionBusinessObjectsReturn").AssemblyQualifiedName;
			TAG_ttintBorStartSessionBusinessObjects = "ttint.bor.start.session.business.objects";
			TAG_oBoName = "o.bo.name";
			m_ttintBorStartSessionBusinessObjects = 0;
			m_oBoName = 1;
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorStartSessionBusinessObjectsReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorStartSessionBusinessObjects, m_ttintBorStartSessionBusinessObjects, -1, -1);
			// This registration maps "o.bo.name" to index 1, and the string accessors above use
			// the same slot.
			registerTagName(_TYPE_NAME, TAG_oBoName, m_oBoName, -1, -1);
		}
	}
}
