/*
 * Typed wrapper over a BusinessObject with one repeated list of strings, FieldName, at member slot
 * 0 and vector slot 0. Accessors pass these indices and the tag to base-class helpers. The static
 * constructor registers the names, counts and tag after the static fields have initialized in
 * textual order.
 */
using System;
using System.Runtime.InteropServices;
using com.galdera.erp.audit;
using OpenWorld.Adapter.Boi;
using TYPE = System.Type;

namespace com.galdera.erp.audit
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Out : BusinessObject
	{

		public static String _TAG_NAME = "Out";

		private static string _TYPE_NAME = TYPE.GetType("com.galdera.erp.audit.Out").AssemblyQualifiedName;

		private static String TAG_FieldName = "FieldName";

		private static int m_FieldName = 0;

		private static int v_FieldName = 0;

		private static int s_memberCount = 1;

		private static int s_vectorCount = 1;

		private static int s_typeCount = 0;

		private static TYPE[] s_typeElements = new TYPE[s_typeCount];

		public Out() : 
				base(_TYPE_NAME)
		{
		}

		public Out(BusinessObject bo) : 
				base(bo)
		{
		}

		public int sizeFieldName()
		{
			return sizeVectorElements(v_FieldName);
		}

		public string getFieldNameAt(int index)
		{
			return (string) getPrimalMemberAt(TypeCode.String, v_FieldName, index);
		}

		public void addFieldName(string p_FieldName)
		{
			addPrimalMember(TypeCode.String, m_FieldName, p_FieldName, TAG_FieldName, v_FieldName);
		}

		public void setFieldNameAt(string p_FieldName, int index)
		{
			setPrimalMemberAt(TypeCode.String, m_FieldName, p_FieldName, TAG_FieldName, v_FieldName, index);
		}

		public void insertFieldNameAt(string p_FieldName, int index)
		{
			insertPrimalMemberAt(TypeCode.String, m_FieldName, p_FieldName, TAG_FieldName, v_FieldName, index);
		}

		public void removeAllFieldName()
		{
			removeAllMemberBusinessElement(m_FieldName, v_FieldName);
		}

		public void removeFieldNameAt(int index)
		{
			// The literal must spell the v_FieldName field name, so a rename has to change both.
			removeMemberBusinessElementAt(m_FieldName, v_FieldName, index, "v_FieldName");
		}

		public static TYPE initializeClass()
		{
			return TYPE.GetType(_TYPE_NAME);
		}

		static Out()
		{
			// Here the extra name is the same as the tag, "Out", so NetListOut is the class that
			// adds a distinguishing name.
			setNames(TYPE.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "Out"});

			setDependencies(TYPE.GetType(_TYPE_NAME), s_typeElements);

			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);


			// Passing v_FieldName as the vector index makes the tag repeat; -1 means no child
			// type.
			registerTagName(_TYPE_NAME, TAG_FieldName, m_FieldName, v_FieldName, -1);
		}
	}
}
