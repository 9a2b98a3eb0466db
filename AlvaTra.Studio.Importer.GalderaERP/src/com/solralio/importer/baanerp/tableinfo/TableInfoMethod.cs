/*
 * Holds a record tagged "gettableinfo" with two members: an int in slot 0, whose tag matches the
 * type's own tag, and a single nested TableInfo in slot 1. The nested object is read and written
 * as a whole element, not as a vector. Reads wrap it in a new TableInfo or return null. The static
 * constructor registers TableInfo as the one dependency before it declares the type.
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
	public class TableInfoMethod : BusinessObject
	{
		
		// typeName and tags
		public static String _TAG_NAME = "gettableinfo";
		private static String _TYPE_NAME = System.Type.GetType("com.solralio.importer.baanerp.tableinfo.TableInfoMethod").AssemblyQualifiedName;
		private static String TAG_gettableinfo = "gettableinfo";
		private static String TAG_TableInfo = "TableInfo";

		// members
		private static int m_gettableinfo = 0;
		private static int m_TableInfo = 1;

		// vectors
		private static int c_TableInfo = 0;

		/// <summary>
		/// There are two members but no vectors: the TableInfo slot holds one element, so it has no
		/// v_ index.
		/// </summary>
		private static int s_memberCount = 2;
		private static int s_vectorCount = 0;

		// dependent businesobjects
		private static int s_typeCount = 1;

		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// default constructor
		
		public TableInfoMethod() : base(_TYPE_NAME)
			{}
		public TableInfoMethod(BusinessObject bo) : base(bo)
			{}
		
		// member methods

//==========================================
// Gettableinfo

		public int getGettableinfo()
		{
			// Unboxing needs a boxed int; a null from the base would throw NullReferenceException.
			return (int) this.getPrimalMember(TypeCode.Int32, m_gettableinfo, null, true);
		}

		//-------------------------------------------------
		public bool hasGettableinfo()
		{
			return hasMember(m_gettableinfo);
		}

		//-------------------------------------------------
		public void setGettableinfo(int p_gettableinfo)
		{
			this.setPrimalMember(TypeCode.Int32, m_gettableinfo, p_gettableinfo, TAG_gettableinfo, true);
		}

//==========================================
// TableInfo

		public TableInfo getTableInfo()
		{
			// A missing element yields null instead of a wrapper, so callers need to check the
			// result. When the element is present, each call wraps it in a new TableInfo.
			BusinessObject element = getMemberElement(m_TableInfo);
			if(element != null)
			{
				return (TableInfo) new TableInfo(element);
			}
			else
			{
				return null;
			}
		}

		//-------------------------------------------------
		public bool hasTableInfo()
		{
			return hasMember(m_TableInfo);
		}

		//-------------------------------------------------
		public void setTableInfo(TableInfo p_TableInfo)
		{
			setMemberBusinessElement(m_TableInfo, p_TableInfo);
		}
	//==========================================
		// Initialization

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
		//-------------------------------------------------

		static TableInfoMethod()
		{
			s_typeElements[0] = TableInfo.initializeClass();

			BusinessObject.setNames(System.Type.GetType(_TYPE_NAME), new String[2]{_TAG_NAME, "TableInfoMethod"});

			BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_gettableinfo, m_gettableinfo, -1, -1);
			// Registered with -1 as the vector index, since the member is a single element, but
			// with c_TableInfo as the last argument, like the vector tags in the other types.
			registerTagName(_TYPE_NAME, TAG_TableInfo, m_TableInfo, -1, c_TableInfo);
		}
	}
}
