/*
 * Defines a record with two members for the BusinessObject base class: an Int32 at index 0 with
 * the record's own tag, and a string at index 1 tagged "o.bo.ext.ref.table". The static
 * constructor sets up names, type info and tag-to-index mappings before any instance exists. The
 * accessors route through the base class using only those indices and their TypeCodes.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetExtRefTableReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorGetExtRefTable;
		private static string TAG_oBoExtRefTable;
		/// <summary>
		/// The accessors use these indices, and registerTagName uses them too, so the two must stay
		/// in step.
		/// </summary>
		private static int m_ttintBorGetExtRefTable;
		private static int m_oBoExtRefTable;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		/// <summary>
		/// The static constructor runs before this one, so _TYPE_NAME is never unset here.
		/// </summary>
		public ttintBorGetExtRefTableReturn() : base(_TYPE_NAME)
		{
		}

		public ttintBorGetExtRefTableReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorGetExtRefTable()
		{
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetExtRefTable, null, true);
		}

		public bool hasTtintBorGetExtRefTable()
		{
			return hasMember(m_ttintBorGetExtRefTable);
		}

		public void setTtintBorGetExtRefTable(int p_ttintBorGetExtRefTable)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetExtRefTable, p_ttintBorGetExtRefTable, TAG_ttintBorGetExtRefTable, true);
		}

		public string getOBoExtRefTable()
		{
			// A null result comes back as null, while a non-string value throws
			// InvalidCastException at the cast.
			return (string)getPrimalMember(TypeCode.String, m_oBoExtRefTable, null, true);
		}

		public bool hasOBoExtRefTable()
		{
			return hasMember(m_oBoExtRefTable);
		}

		public void setOBoExtRefTable(string p_oBoExtRefTable)
		{
			setPrimalMember(TypeCode.String, m_oBoExtRefTable, p_oBoExtRefTable, TAG_oBoExtRefTable, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorGetExtRefTableReturn()
		{
			_TAG_NAME = "ttint.bor.get.ext.ref.table";
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetExtRefTableReturn").AssemblyQualifiedName;
			TAG_ttintBorGetExtRefTable = "ttint.bor.get.ext.ref.table";
			TAG_oBoExtRefTable = "o.bo.ext.ref.table";
			m_ttintBorGetExtRefTable = 0;
			m_oBoExtRefTable = 1;
			s_memberCount = 2;
			s_vectorCount = 0;
			s_typeCount = 0;
			// s_typeCount is 0, so this allocates an empty array of dependent types.
			s_typeElements = new Type[s_typeCount];
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetExtRefTableReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			// initializeTypeInfo receives the member count of 2 and vector count of 0 set above,
			// so it must run after those assignments.
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetExtRefTable, m_ttintBorGetExtRefTable, -1, -1);
			// Maps "o.bo.ext.ref.table" to index 1, the same slot its get, set and has methods
			// use.
			registerTagName(_TYPE_NAME, TAG_oBoExtRefTable, m_oBoExtRefTable, -1, -1);
		}
	}
}
