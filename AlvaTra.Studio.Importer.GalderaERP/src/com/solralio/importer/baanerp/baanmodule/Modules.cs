/*
 * Gives typed access to a record of four values held by the BusinessObject base: three strings in
 * slots 0 to 2 and an int in slot 3. Each get, has and set call passes the field's slot index, and
 * the setters also pass the field's short tag. The static constructor registers the type under the
 * tag "ttadv101" with the name "Modules" and pairs each tag with its slot. The runtime runs it
 * before the class is first used.
 */
using System;
using System.Runtime.InteropServices;

using com.solralio.importer.baanerp.baanmodule;
using com.solralio.importer.baanerp;

using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.baanmodule
{
	/// <summary>
	/// Generated from IDL interface
	/// </summary>

	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Modules : BusinessObject
	{
		
		// typeName and tags
		public static String _TAG_NAME = "ttadv101";
		/// <summary>
		/// Type.GetType with a namespace-qualified name searches the calling assembly, so this
		/// finds this class and keeps its assembly-qualified name for every later lookup.
		/// </summary>
		private static String _TYPE_NAME = System.Type.GetType("com.solralio.importer.baanerp.baanmodule.Modules").AssemblyQualifiedName;
		private static String TAG_module = "cmod";
		private static String TAG_ModulesPackage = "cpac";
		private static String TAG_description = "dsca";
		private static String TAG_statusLine = "stal";

		// members
		private static int m_module = 0;
		/// <summary>
		/// Slot indices are 0 to 3 with no gaps, matching s_memberCount = 4.
		/// </summary>
		private static int m_ModulesPackage = 1;
		private static int m_description = 2;
		private static int m_statusLine = 3;

		// vectors
		private static int s_memberCount = 4;
		private static int s_vectorCount = 0;

		// dependent businesobjects
		private static int s_typeCount = 0;
		/// <summary>
		/// Static initializers run in textual order, so s_typeCount is set before this array is
		/// sized. With 0 the array is empty, as no field here is a nested business object.
		/// </summary>
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// default constructor
		
		public Modules() : base(_TYPE_NAME)
			{}
		public Modules(BusinessObject bo) : base(bo)
			{}
		
		// member methods

//==========================================
// Module

		public String getModule()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_module, null, true);
		}

		//-------------------------------------------------
		public bool hasModule()
		{
			return hasMember(m_module);
		}

		//-------------------------------------------------
		public void setModule(String p_module)
		{
			this.setPrimalMember(TypeCode.String, m_module, p_module, TAG_module, true);
		}

//==========================================
// ModulesPackage

		public String getModulesPackage()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_ModulesPackage, null, true);
		}

		//-------------------------------------------------
		public bool hasModulesPackage()
		{
			return hasMember(m_ModulesPackage);
		}

		//-------------------------------------------------
		public void setModulesPackage(String p_ModulesPackage)
		{
			this.setPrimalMember(TypeCode.String, m_ModulesPackage, p_ModulesPackage, TAG_ModulesPackage, true);
		}
//==========================================
// Description

		public String getDescription()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_description, null, true);
		}

		//-------------------------------------------------
		public bool hasDescription()
		{
			return hasMember(m_description);
		}

		//-------------------------------------------------
		public void setDescription(String p_description)
		{
			this.setPrimalMember(TypeCode.String, m_description, p_description, TAG_description, true);
		}

//==========================================
// StatusLine

		public int getStatusLine()
		{
			// The cast unboxes, so a null from the base would throw NullReferenceException here,
			// where the String getters would just return null.
			return (int) this.getPrimalMember(TypeCode.Int32, m_statusLine, null, true);
		}

		//-------------------------------------------------
		public bool hasStatusLine()
		{
			return hasMember(m_statusLine);
		}

		//-------------------------------------------------
		public void setStatusLine(int p_statusLine)
		{
			this.setPrimalMember(TypeCode.Int32, m_statusLine, p_statusLine, TAG_statusLine, true);
		}
	
		//==========================================
		// Initialization

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
		//-------------------------------------------------

		static Modules()
		{
			BusinessObject.setNames(System.Type.GetType(_TYPE_NAME), new String[2]{_TAG_NAME, "Modules"});

			BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			
			// Every tag below is registered with -1, -1, which marks a plain slot rather than a
			// vector, consistent with s_vectorCount = 0.
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_module, m_module, -1, -1);
			registerTagName(_TYPE_NAME, TAG_ModulesPackage, m_ModulesPackage, -1, -1);
			registerTagName(_TYPE_NAME, TAG_description, m_description, -1, -1);
			registerTagName(_TYPE_NAME, TAG_statusLine, m_statusLine, -1, -1);
		}
	}
}
