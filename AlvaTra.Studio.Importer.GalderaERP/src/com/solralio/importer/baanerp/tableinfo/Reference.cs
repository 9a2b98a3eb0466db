/*
 * Gives typed access to a six-field record held by the BusinessObject base: a table name, a column
 * name, three mode strings and one bool, in slots 0 to 5. Getters pass the slot index and cast the
 * result, has-checks test the slot, and setters pass the slot, the value and the field's tag. The
 * static constructor registers the type under the tag and name "Reference" and pairs each tag with
 * its slot as a plain, non-vector member. Each tag equals its field's name.
 */
using System;
using System.Runtime.InteropServices;

using com.solralio.importer.baanerp.tableinfo;
using com.solralio.importer.baanerp;

using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.tableinfo
{
	/// <summary>
	/// Generated from IDL interface
	/// </summary>

	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Reference : BusinessObject
	{
		
		// typeName and tags
		public static String _TAG_NAME = "Reference";
		/// <summary>
		/// The namespace-qualified lookup finds this class in the calling assembly. The
		/// constructors and registrations use the resulting assembly-qualified name.
		/// </summary>
		private static String _TYPE_NAME = System.Type.GetType("com.solralio.importer.baanerp.tableinfo.Reference").AssemblyQualifiedName;
		private static String TAG_tableName = "tableName";
		private static String TAG_columnName = "columnName";
		private static String TAG_referenceMode = "referenceMode";
		private static String TAG_referenceDBCheck = "referenceDBCheck";
		private static String TAG_referenceUpdateMode = "referenceUpdateMode";
		private static String TAG_referenceDeleteMode = "referenceDeleteMode";

		// members
		private static int m_tableName = 0;
		/// <summary>
		/// Slots 0 to 5 have no gaps, six in all, matching s_memberCount. Getters, setters and
		/// registrations all read these fields, so each value needs to stay distinct.
		/// </summary>
		private static int m_columnName = 1;
		private static int m_referenceMode = 2;
		private static int m_referenceDBCheck = 3;
		private static int m_referenceUpdateMode = 4;
		private static int m_referenceDeleteMode = 5;

		// vectors
		private static int s_memberCount = 6;
		private static int s_vectorCount = 0;

		// dependent businesobjects
		private static int s_typeCount = 0;
		/// <summary>
		/// Empty because no field here is a nested business object. s_typeCount already holds its
		/// value here because it is declared first.
		/// </summary>
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// default constructor
		
		public Reference() : base(_TYPE_NAME)
			{}
		/// <summary>
		/// Wraps an existing BusinessObject instead of creating an empty one under _TYPE_NAME.
		/// </summary>
		public Reference(BusinessObject bo) : base(bo)
			{}
		
		// member methods

//==========================================
// TableName

		public String getTableName()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_tableName, null, true);
		}

		//-------------------------------------------------
		public bool hasTableName()
		{
			return hasMember(m_tableName);
		}

		//-------------------------------------------------
		public void setTableName(String p_tableName)
		{
			this.setPrimalMember(TypeCode.String, m_tableName, p_tableName, TAG_tableName, true);
		}

//==========================================
// ColumnName

		public String getColumnName()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_columnName, null, true);
		}

		//-------------------------------------------------
		public bool hasColumnName()
		{
			return hasMember(m_columnName);
		}

		//-------------------------------------------------
		public void setColumnName(String p_columnName)
		{
			this.setPrimalMember(TypeCode.String, m_columnName, p_columnName, TAG_columnName, true);
		}

//==========================================
// ReferenceMode

		public String getReferenceMode()
		{
			// The three mode fields are free strings; nothing in this class limits them to a set
			// of values.
			return (String) this.getPrimalMember(TypeCode.String, m_referenceMode, null, true);
		}

		//-------------------------------------------------
		public bool hasReferenceMode()
		{
			return hasMember(m_referenceMode);
		}

		//-------------------------------------------------
		public void setReferenceMode(String p_referenceMode)
		{
			this.setPrimalMember(TypeCode.String, m_referenceMode, p_referenceMode, TAG_referenceMode, true);
		}
//==========================================
// ReferenceDBCheck

		public bool getReferenceDBCheck()
		{
			// The cast unboxes, so the base must return a boxed bool. A null would throw
			// NullReferenceException here, while the String getters would return null.
			return (bool) this.getPrimalMember(TypeCode.Boolean, m_referenceDBCheck, null, true);
		}

		//-------------------------------------------------
		public bool hasReferenceDBCheck()
		{
			return hasMember(m_referenceDBCheck);
		}

		//-------------------------------------------------
		public void setReferenceDBCheck(bool p_referenceDBCheck)
		{
			// The bool is boxed and sent with TypeCode.Boolean, the same type code
			// getReferenceDBCheck reads with.
			this.setPrimalMember(TypeCode.Boolean, m_referenceDBCheck, p_referenceDBCheck, TAG_referenceDBCheck, true);
		}
//==========================================
// ReferenceUpdateMode

		public String getReferenceUpdateMode()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_referenceUpdateMode, null, true);
		}

		//-------------------------------------------------
		public bool hasReferenceUpdateMode()
		{
			return hasMember(m_referenceUpdateMode);
		}

		//-------------------------------------------------
		public void setReferenceUpdateMode(String p_referenceUpdateMode)
		{
			this.setPrimalMember(TypeCode.String, m_referenceUpdateMode, p_referenceUpdateMode, TAG_referenceUpdateMode, true);
		}
//==========================================
// ReferenceDeleteMode

		public String getReferenceDeleteMode()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_referenceDeleteMode, null, true);
		}

		//-------------------------------------------------
		public bool hasReferenceDeleteMode()
		{
			return hasMember(m_referenceDeleteMode);
		}

		//-------------------------------------------------
		public void setReferenceDeleteMode(String p_referenceDeleteMode)
		{
			this.setPrimalMember(TypeCode.String, m_referenceDeleteMode, p_referenceDeleteMode, TAG_referenceDeleteMode, true);
		}
	
		//==========================================
		// Initialization

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
		//-------------------------------------------------

		static Reference()
		{
			BusinessObject.setNames(System.Type.GetType(_TYPE_NAME), new String[2]{_TAG_NAME, "Reference"});

			BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			
			// The type info is declared first, with six members and no vectors. Each tag call
			// below then adds one slot's tag, with -1, -1 for its vector data.
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_tableName, m_tableName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_columnName, m_columnName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_referenceMode, m_referenceMode, -1, -1);
			registerTagName(_TYPE_NAME, TAG_referenceDBCheck, m_referenceDBCheck, -1, -1);
			registerTagName(_TYPE_NAME, TAG_referenceUpdateMode, m_referenceUpdateMode, -1, -1);
			registerTagName(_TYPE_NAME, TAG_referenceDeleteMode, m_referenceDeleteMode, -1, -1);
		}
	}
}
