/*
 * Defines a record with a single Int32 member for the BusinessObject base class, stored at index 0
 * under the record's own tag. The static constructor registers the type with a member count of 1.
 * It then maps that tag to index 0, which the get, set and has methods use.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorIsLicensedReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorIsLicensed;
		/// <summary>
		/// This is the only member index. s_memberCount must stay 1 while it is the sole entry.
		/// </summary>
		private static int m_ttintBorIsLicensed;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		/// <summary>
		/// The base receives _TYPE_NAME, which the static constructor sets before any instance
		/// constructor runs.
		/// </summary>
		public ttintBorIsLicensedReturn() : base(_TYPE_NAME)
		{
		}

		public ttintBorIsLicensedReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorIsLicensed()
		{
			// The (int) unbox throws if the stored value is null or not an Int32.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorIsLicensed, null, true);
		}

		public bool hasTtintBorIsLicensed()
		{
			return hasMember(m_ttintBorIsLicensed);
		}

		public void setTtintBorIsLicensed(int p_ttintBorIsLicensed)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorIsLicensed, p_ttintBorIsLicensed, TAG_ttintBorIsLicensed, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorIsLicensedReturn()
		{
			_TAG_NAME = "ttint.bor.is.licensed";
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorIsLicensedReturn").AssemblyQualifiedName;
			TAG_ttintBorIsLicensed = "ttint.bor.is.licensed";
			m_ttintBorIsLicensed = 0;
			// This equals one, matching the single registerTagName call below.
			s_memberCount = 1;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorIsLicensedReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorIsLicensed, m_ttintBorIsLicensed, -1, -1);
		}
	}
}
