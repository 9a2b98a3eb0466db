/*
 * Defines a record with three members for the BusinessObject base class: an Int32 tagged like the
 * record at index 0, a string "o.dll" at index 1 and a string "o.function" at index 2. The static
 * constructor fixes these indices and registers each tag against them. The get, set and has
 * methods then pass those indices, with TypeCode.Int32 or TypeCode.String, to getPrimalMember,
 * setPrimalMember and hasMember.
 */
using System;
using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetDllfunctioncodeReturn : BusinessObject
	{
		public static string _TAG_NAME;
		private static string _TYPE_NAME;
		private static string TAG_ttintBorGetDllfunctioncode;
		private static string TAG_oDll;
		private static string TAG_oFunction;
		/// <summary>
		/// Member slots 0, 1 and 2. Each accessor pair must use the same slot as the
		/// registerTagName call for its tag.
		/// </summary>
		private static int m_ttintBorGetDllfunctioncode;
		private static int m_oDll;
		private static int m_oFunction;
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;

		/// <summary>
		/// The static constructor has run by now, so _TYPE_NAME holds the assembly-qualified name
		/// passed to the base.
		/// </summary>
		public ttintBorGetDllfunctioncodeReturn() : base(_TYPE_NAME)
		{
		}

		public ttintBorGetDllfunctioncodeReturn(BusinessObject bo) : base(bo)
		{
		}

		public int getTtintBorGetDllfunctioncode()
		{
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetDllfunctioncode, null, true);
		}

		public bool hasTtintBorGetDllfunctioncode()
		{
			return hasMember(m_ttintBorGetDllfunctioncode);
		}

		public void setTtintBorGetDllfunctioncode(int p_ttintBorGetDllfunctioncode)
		{
			setPrimalMember(TypeCode.Int32, m_ttintBorGetDllfunctioncode, p_ttintBorGetDllfunctioncode, TAG_ttintBorGetDllfunctioncode, true);
		}

		public string getODll()
		{
			// The cast to string is a reference cast, so a null result passes through as null,
			// while a non-string object throws InvalidCastException.
			return (string)getPrimalMember(TypeCode.String, m_oDll, null, true);
		}

		public bool hasODll()
		{
			return hasMember(m_oDll);
		}

		public void setODll(string p_oDll)
		{
			// The TypeCode passed here must agree with the getter's TypeCode for the same slot, or
			// the getter's cast will fail.
			setPrimalMember(TypeCode.String, m_oDll, p_oDll, TAG_oDll, true);
		}

		public string getOFunction()
		{
			return (string)getPrimalMember(TypeCode.String, m_oFunction, null, true);
		}

		public bool hasOFunction()
		{
			return hasMember(m_oFunction);
		}

		public void setOFunction(string p_oFunction)
		{
			setPrimalMember(TypeCode.String, m_oFunction, p_oFunction, TAG_oFunction, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		static ttintBorGetDllfunctioncodeReturn()
		{
			_TAG_NAME = "ttint.bor.get.dllfunctioncode";
			_TYPE_NAME = Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetDllfunctioncodeReturn").AssemblyQualifiedName;
			TAG_ttintBorGetDllfunctioncode = "ttint.bor.get.dllfunctioncode";
			TAG_oDll = "o.dll";
			TAG_oFunction = "o.function";
			m_ttintBorGetDllfunctioncode = 0;
			m_oDll = 1;
			m_oFunction = 2;
			// This count must equal the number of slots. Adding a member means using slot 3,
			// setting this to 4, and adding a matching registerTagName call.
			s_memberCount = 3;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			setNames(Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetDllfunctioncodeReturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_ttintBorGetDllfunctioncode, m_ttintBorGetDllfunctioncode, -1, -1);
			registerTagName(_TYPE_NAME, TAG_oDll, m_oDll, -1, -1);
			// This registration is the last of the three, mapping "o.function" to slot 2.
			registerTagName(_TYPE_NAME, TAG_oFunction, m_oFunction, -1, -1);
		}
	}
}
