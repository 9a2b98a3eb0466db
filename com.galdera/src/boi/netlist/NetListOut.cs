/*
 * Typed wrapper over a BusinessObject that holds two repeated lists of strings, FieldNameWithOld
 * and FieldNameWithoutOld. Each list is addressed by an m_ member index, a v_ vector index and a
 * tag, and every accessor passes those to a base-class helper instead of keeping data here. The
 * static constructor registers the class's names, its empty dependency list, its counts and the
 * two tags. Static field initializers run first, in textual order, so the indices and counts it
 * reads are already set.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
using TYPE = System.Type;

namespace com.galdera.boi.netlist
{
	/// <summary>
	/// Shares the tag name "Out" with com.galdera.erp.audit.Out; setNames also registers
	/// "NetListOut", which tells the two apart.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class NetListOut : BusinessObject
	{

		public static String _TAG_NAME = "Out";

		/// <summary>
		/// Type.GetType with a namespace-qualified name searches only the calling assembly and
		/// mscorlib; if it returns null, reading AssemblyQualifiedName throws and the whole type
		/// initializer fails.
		/// </summary>
		private static string _TYPE_NAME = TYPE.GetType("com.galdera.boi.netlist.NetListOut").AssemblyQualifiedName;

		private static String TAG_FieldNameWithOld = "FieldNameWithOld";

		private static String TAG_FieldNameWithoutOld = "FieldNameWithoutOld";

		/// <summary>
		/// FieldNameWithOld owns member slot 0 and vector slot 0. The mutators pass both; readers
		/// and sizeFieldNameWithOld pass only the vector slot.
		/// </summary>
		private static int m_FieldNameWithOld = 0;

		private static int v_FieldNameWithOld = 0;

		private static int m_FieldNameWithoutOld = 1;

		private static int v_FieldNameWithoutOld = 1;

		/// <summary>
		/// Equals the two m_ slots, 0 and 1, just as s_vectorCount equals the two v_ slots; adding
		/// a list means raising both counts and registering its tag.
		/// </summary>
		private static int s_memberCount = 2;

		private static int s_vectorCount = 2;

		private static int s_typeCount = 0;

		/// <summary>
		/// Empty because s_typeCount is 0: both lists hold strings, not child business objects.
		/// </summary>
		private static TYPE[] s_typeElements = new TYPE[s_typeCount];

		public NetListOut() : 
				base(_TYPE_NAME)
		{
		}

		public NetListOut(BusinessObject bo) : 
				base(bo)
		{
		}

		public int sizeFieldNameWithOld()
		{
			return sizeVectorElements(v_FieldNameWithOld);
		}

		public string getFieldNameWithOldAt(int index)
		{
			return (string) getPrimalMemberAt(TypeCode.String, v_FieldNameWithOld, index);
		}

		public void addFieldNameWithOld(string p_FieldNameWithOld)
		{
			addPrimalMember(TypeCode.String, m_FieldNameWithOld, p_FieldNameWithOld, TAG_FieldNameWithOld, v_FieldNameWithOld);
		}

		public void setFieldNameWithOldAt(string p_FieldNameWithOld, int index)
		{
			setPrimalMemberAt(TypeCode.String, m_FieldNameWithOld, p_FieldNameWithOld, TAG_FieldNameWithOld, v_FieldNameWithOld, index);
		}

		public void insertFieldNameWithOldAt(string p_FieldNameWithOld, int index)
		{
			insertPrimalMemberAt(TypeCode.String, m_FieldNameWithOld, p_FieldNameWithOld, TAG_FieldNameWithOld, v_FieldNameWithOld, index);
		}

		public void removeAllFieldNameWithOld()
		{
			removeAllMemberBusinessElement(m_FieldNameWithOld, v_FieldNameWithOld);
		}

		public void removeFieldNameWithOldAt(int index)
		{
			// The literal spells this vector's field name, so renaming v_FieldNameWithOld means
			// changing the string too.
			removeMemberBusinessElementAt(m_FieldNameWithOld, v_FieldNameWithOld, index, "v_FieldNameWithOld");
		}

		public int sizeFieldNameWithoutOld()
		{
			return sizeVectorElements(v_FieldNameWithoutOld);
		}

		public string getFieldNameWithoutOldAt(int index)
		{
			return (string) getPrimalMemberAt(TypeCode.String, v_FieldNameWithoutOld, index);
		}

		public void addFieldNameWithoutOld(string p_FieldNameWithoutOld)
		{
			addPrimalMember(TypeCode.String, m_FieldNameWithoutOld, p_FieldNameWithoutOld, TAG_FieldNameWithoutOld, v_FieldNameWithoutOld);
		}

		public void setFieldNameWithoutOldAt(string p_FieldNameWithoutOld, int index)
		{
			setPrimalMemberAt(TypeCode.String, m_FieldNameWithoutOld, p_FieldNameWithoutOld, TAG_FieldNameWithoutOld, v_FieldNameWithoutOld, index);
		}

		public void insertFieldNameWithoutOldAt(string p_FieldNameWithoutOld, int index)
		{
			insertPrimalMemberAt(TypeCode.String, m_FieldNameWithoutOld, p_FieldNameWithoutOld, TAG_FieldNameWithoutOld, v_FieldNameWithoutOld, index);
		}

		public void removeAllFieldNameWithoutOld()
		{
			removeAllMemberBusinessElement(m_FieldNameWithoutOld, v_FieldNameWithoutOld);
		}

		public void removeFieldNameWithoutOldAt(int index)
		{
			removeMemberBusinessElementAt(m_FieldNameWithoutOld, v_FieldNameWithoutOld, index, "v_FieldNameWithoutOld");
		}

		public static TYPE initializeClass()
		{
			return TYPE.GetType(_TYPE_NAME);
		}

		static NetListOut()
		{
			setNames(TYPE.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "NetListOut"});

			setDependencies(TYPE.GetType(_TYPE_NAME), s_typeElements);

			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);


			// Passing v_FieldNameWithOld as the third index makes the tag repeat, and the final -1
			// points at no entry of the empty s_typeElements.
			registerTagName(_TYPE_NAME, TAG_FieldNameWithOld, m_FieldNameWithOld, v_FieldNameWithOld, -1);
			registerTagName(_TYPE_NAME, TAG_FieldNameWithoutOld, m_FieldNameWithoutOld, v_FieldNameWithoutOld, -1);
		}
	}
}
