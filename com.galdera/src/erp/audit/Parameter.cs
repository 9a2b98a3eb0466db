/*
 * Typed wrapper over a BusinessObject that holds three optional strings, FieldName, From and To,
 * in member slots 0 to 2. Each value has has, get and set accessors that pass its slot and tag to
 * the base class. Nothing repeats, so s_vectorCount is 0 and every tag registers with -1 as both
 * vector and child-type index.
 */
using System;
using System.Runtime.InteropServices;
using com.galdera.erp.audit;
using OpenWorld.Adapter.Boi;
using TYPE = System.Type;

namespace com.galdera.erp.audit
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Parameter : BusinessObject
	{

		public static String _TAG_NAME = "Parameter";

		private static string _TYPE_NAME = TYPE.GetType("com.galdera.erp.audit.Parameter").AssemblyQualifiedName;

		private static String TAG_FieldName = "FieldName";

		private static String TAG_From = "From";

		private static String TAG_To = "To";

		private static int m_FieldName = 0;

		private static int m_From = 1;

		private static int m_To = 2;

		/// <summary>
		/// Counts the m_ slots 0, 1 and 2; a new member needs the next slot, a higher count and its
		/// own registerTagName call.
		/// </summary>
		private static int s_memberCount = 3;

		private static int s_vectorCount = 0;

		private static int s_typeCount = 0;

		private static TYPE[] s_typeElements = new TYPE[s_typeCount];

		public Parameter() : 
				base(_TYPE_NAME)
		{
		}

		public Parameter(BusinessObject bo) : 
				base(bo)
		{
		}

		public string getFieldName()
		{
			return (string) getPrimalMember(TypeCode.String, m_FieldName, null, true);
		}

		public bool hasFieldName()
		{
			return hasMember(m_FieldName);
		}

		public void setFieldName(string p_FieldName)
		{
			setPrimalMember(TypeCode.String, m_FieldName, p_FieldName, TAG_FieldName, true);
		}

		public string getFrom()
		{
			// From and To are strings here, unlike the DateTime from and to in NetListPeriod, so
			// these getters cast to string and do no unboxing.
			return (string) getPrimalMember(TypeCode.String, m_From, null, true);
		}

		public bool hasFrom()
		{
			return hasMember(m_From);
		}

		public void setFrom(string p_From)
		{
			setPrimalMember(TypeCode.String, m_From, p_From, TAG_From, true);
		}

		public string getTo()
		{
			return (string) getPrimalMember(TypeCode.String, m_To, null, true);
		}

		public bool hasTo()
		{
			return hasMember(m_To);
		}

		public void setTo(string p_To)
		{
			setPrimalMember(TypeCode.String, m_To, p_To, TAG_To, true);
		}

		public static TYPE initializeClass()
		{
			return TYPE.GetType(_TYPE_NAME);
		}

		static Parameter()
		{
			setNames(TYPE.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "Parameter"});

			setDependencies(TYPE.GetType(_TYPE_NAME), s_typeElements);

			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);


			// Tags here are capitalized, From and To, while NetListPeriod uses lower case; the tag
			// string is what registerTagName binds to the slot.
			registerTagName(_TYPE_NAME, TAG_FieldName, m_FieldName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_From, m_From, -1, -1);
			registerTagName(_TYPE_NAME, TAG_To, m_To, -1, -1);
		}
	}
}
