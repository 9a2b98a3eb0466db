/*
 * Holds an ordered list of Column elements, its only member, on top of the BusinessObject base.
 * Its single slot and its single vector both have index 0, and every list method passes them
 * through to the base. Reads wrap each element in a new Column. The static constructor registers
 * Column as its one dependency, then the type and its one vector tag.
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
	public class Columns : BusinessObject
	{
		
		// typeName and tags
		public static String _TAG_NAME = "Columns";
		private static String _TYPE_NAME = System.Type.GetType("com.solralio.importer.baanerp.tableinfo.Columns").AssemblyQualifiedName;
		private static String TAG_Column = "Column";

		// members
		private static int m_Column = 0;

		// vectors
		private static int v_Column = 0;
		/// <summary>
		/// m_Column and v_Column are both 0 but count different things, member slots and vectors,
		/// so neither can stand in for the other if fields are added.
		/// </summary>
		private static int c_Column = 0;

		private static int s_memberCount = 1;
		private static int s_vectorCount = 1;

		// dependent businesobjects
		private static int s_typeCount = 1;
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// default constructor
		
		public Columns() : base(_TYPE_NAME)
			{}
		public Columns(BusinessObject bo) : base(bo)
			{}
		
		// member methods

//==========================================
// Column

		public int sizeColumn()
		{
			return base.sizeVectorElements(v_Column);
		}

		//---------------
		public Column getColumnAt(int index)
		{	
			// Each call builds a new Column around the stored element, so two reads of the same
			// index give two distinct wrappers.
			return (Column) new Column(base.getMemberBusinessElementAt(v_Column, index));
		}
		//---------------
		public void addColumn(Column p_Column)
		{
			addMemberBusinessElement(m_Column, p_Column, v_Column);
		}
		//---------------
		public void setColumnAt(Column p_Column, int index)
		{
			setMemberBusinessElementAt(m_Column, p_Column, v_Column, index);
		}
		//---------------
		public void insertColumnAt(Column p_Column, int index)
		{
			insertMemberBusinessElementAt(m_Column, p_Column, v_Column, index);
		}
		//---------------
		public void removeAllColumn()
		{
			removeAllMemberBusinessElement(m_Column, v_Column);
		}
		//---------------
		public void removeColumnAt(int index)
		{
			// The vector's field name is passed as a string along with the index.
			removeMemberBusinessElementAt(m_Column, v_Column, index, "v_Column");
		}
		//---------------
		public bool removeColumn(Column p_Column)
		{
			return removeMemberBusinessElement(m_Column, p_Column, v_Column, "v_Column");
		}
	//==========================================
		// Initialization

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
		//-------------------------------------------------

		static Columns()
		{
			// Calling Column.initializeClass runs Column's static constructor first and fills the
			// dependency slot before the array is passed on below.
			s_typeElements[0] = Column.initializeClass();

			BusinessObject.setNames(System.Type.GetType(_TYPE_NAME), new String[2]{_TAG_NAME, "Columns"});

			BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_Column, m_Column, v_Column, c_Column);
		}
	}
}
