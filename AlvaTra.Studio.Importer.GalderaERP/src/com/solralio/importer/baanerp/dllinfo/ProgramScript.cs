/*
 * Gives typed access to a nine-field record held by the BusinessObject base: seven strings and two
 * bytes, in slots 0 to 8. Each getter, has-check and setter passes its field's slot index, and the
 * setters also pass the field's short tag. The static constructor registers the type under
 * "ttadv230" with the name "ProgramScript", then pairs each of the nine tags with its slot. There
 * are no vectors and no nested business objects, so every tag is registered with -1, -1 and the
 * dependency array is empty.
 */
using System;
using System.Runtime.InteropServices;

using com.solralio.importer.baanerp.dllinfo;
using com.solralio.importer.baanerp;

using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.dllinfo
{
	/// <summary>
	/// Generated from IDL interface
	/// </summary>

	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ProgramScript : BusinessObject
	{
		
		// typeName and tags
		public static String _TAG_NAME = "ttadv230";
		/// <summary>
		/// The namespace-qualified lookup resolves within this assembly. Every GetType(_TYPE_NAME)
		/// in the static constructor needs this value, and textual initializer order sets it first.
		/// </summary>
		private static String _TYPE_NAME = System.Type.GetType("com.solralio.importer.baanerp.dllinfo.ProgramScript").AssemblyQualifiedName;
		/// <summary>
		/// The static constructor binds these tag strings to slots. "cpac" and "cmod" are also used
		/// by Modules, but each type registers its own under its own type name.
		/// </summary>
		private static String TAG_programScriptsPackage = "cpac";
		private static String TAG_module = "cmod";
		private static String TAG_programScriptLibrary = "cprs";
		private static String TAG_programScriptDescription = "desc";
		private static String TAG_expired = "expi";
		private static String TAG_programScriptType = "ptyp";
		private static String TAG_version = "vers";
		private static String TAG_release = "rele";
		private static String TAG_customer = "cust";

		// members
		private static int m_programScriptsPackage = 0;
		/// <summary>
		/// Slots run 0 to 8 without gaps. A new field would take index 9, raise s_memberCount to 10
		/// and need one more registerTagName call.
		/// </summary>
		private static int m_module = 1;
		private static int m_programScriptLibrary = 2;
		private static int m_programScriptDescription = 3;
		private static int m_expired = 4;
		private static int m_programScriptType = 5;
		private static int m_version = 6;
		private static int m_release = 7;
		private static int m_customer = 8;

		// vectors
		private static int s_memberCount = 9;
		private static int s_vectorCount = 0;

		// dependent businesobjects
		private static int s_typeCount = 0;
		/// <summary>
		/// Sized from s_typeCount, which is initialized first because it comes earlier in the file;
		/// with 0 the array is empty.
		/// </summary>
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// default constructor
		
		public ProgramScript() : base(_TYPE_NAME)
			{}
		/// <summary>
		/// Wraps an existing BusinessObject rather than creating an empty one under _TYPE_NAME.
		/// ProgramScriptIterator uses this to wrap each element it returns.
		/// </summary>
		public ProgramScript(BusinessObject bo) : base(bo)
			{}
		
		// member methods

//==========================================
// ProgramScriptsPackage

		public String getProgramScriptsPackage()
		{
			// The String getters cast with (String), which lets a null result through unchanged.
			return (String) this.getPrimalMember(TypeCode.String, m_programScriptsPackage, null, true);
		}

		//-------------------------------------------------
		public bool hasProgramScriptsPackage()
		{
			return hasMember(m_programScriptsPackage);
		}

		//-------------------------------------------------
		public void setProgramScriptsPackage(String p_programScriptsPackage)
		{
			this.setPrimalMember(TypeCode.String, m_programScriptsPackage, p_programScriptsPackage, TAG_programScriptsPackage, true);
		}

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
// ProgramScriptLibrary

		public String getProgramScriptLibrary()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_programScriptLibrary, null, true);
		}

		//-------------------------------------------------
		public bool hasProgramScriptLibrary()
		{
			return hasMember(m_programScriptLibrary);
		}

		//-------------------------------------------------
		public void setProgramScriptLibrary(String p_programScriptLibrary)
		{
			this.setPrimalMember(TypeCode.String, m_programScriptLibrary, p_programScriptLibrary, TAG_programScriptLibrary, true);
		}

//==========================================
// ProgramScriptDescription

		public String getProgramScriptDescription()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_programScriptDescription, null, true);
		}

		//-------------------------------------------------
		public bool hasProgramScriptDescription()
		{
			return hasMember(m_programScriptDescription);
		}

		//-------------------------------------------------
		public void setProgramScriptDescription(String p_programScriptDescription)
		{
			this.setPrimalMember(TypeCode.String, m_programScriptDescription, p_programScriptDescription, TAG_programScriptDescription, true);
		}

//==========================================
// Expired

		public byte getExpired()
		{
			// Unboxing needs exactly a boxed byte: a boxed int would throw InvalidCastException,
			// and null would throw NullReferenceException.
			return (byte) this.getPrimalMember(TypeCode.Byte, m_expired, null, true);
		}

		//-------------------------------------------------
		public bool hasExpired()
		{
			return hasMember(m_expired);
		}

		//-------------------------------------------------
		public void setExpired(byte p_expired)
		{
			// The value is boxed as a byte and sent with TypeCode.Byte, the type the getter
			// unboxes.
			this.setPrimalMember(TypeCode.Byte, m_expired, p_expired, TAG_expired, true);
		}

//==========================================
// ProgramScriptType

		public byte getProgramScriptType()
		{
			// The same unboxing rule as getExpired applies: only a boxed byte can be read.
			return (byte) this.getPrimalMember(TypeCode.Byte, m_programScriptType, null, true);
		}

		//-------------------------------------------------
		public bool hasProgramScriptType()
		{
			return hasMember(m_programScriptType);
		}

		//-------------------------------------------------
		public void setProgramScriptType(byte p_programScriptType)
		{
			this.setPrimalMember(TypeCode.Byte, m_programScriptType, p_programScriptType, TAG_programScriptType, true);
		}
//==========================================
// Version

		public String getVersion()
		{
			// Version and release are plain strings, so no parsing or range check happens here.
			return (String) this.getPrimalMember(TypeCode.String, m_version, null, true);
		}

		//-------------------------------------------------
		public bool hasVersion()
		{
			return hasMember(m_version);
		}

		//-------------------------------------------------
		public void setVersion(String p_version)
		{
			this.setPrimalMember(TypeCode.String, m_version, p_version, TAG_version, true);
		}

//==========================================
// Release

		public String getRelease()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_release, null, true);
		}

		//-------------------------------------------------
		public bool hasRelease()
		{
			return hasMember(m_release);
		}

		//-------------------------------------------------
		public void setRelease(String p_release)
		{
			this.setPrimalMember(TypeCode.String, m_release, p_release, TAG_release, true);
		}
//==========================================
// Customer

		public String getCustomer()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_customer, null, true);
		}

		//-------------------------------------------------
		public bool hasCustomer()
		{
			return hasMember(m_customer);
		}

		//-------------------------------------------------
		public void setCustomer(String p_customer)
		{
			this.setPrimalMember(TypeCode.String, m_customer, p_customer, TAG_customer, true);
		}
	
		//==========================================
		// Initialization

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
		//-------------------------------------------------

		static ProgramScript()
		{
			// The pair gives the tag "ttadv230" and the readable class name.
			BusinessObject.setNames(System.Type.GetType(_TYPE_NAME), new String[2]{_TAG_NAME, "ProgramScript"});

			BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			
			// The type is declared with 9 members and 0 vectors before any tag is registered.
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_programScriptsPackage, m_programScriptsPackage, -1, -1);
			registerTagName(_TYPE_NAME, TAG_module, m_module, -1, -1);
			registerTagName(_TYPE_NAME, TAG_programScriptLibrary, m_programScriptLibrary, -1, -1);
			registerTagName(_TYPE_NAME, TAG_programScriptDescription, m_programScriptDescription, -1, -1);
			// Both byte fields register the same way as the strings; the field type is given only
			// at get and set time, through TypeCode.
			registerTagName(_TYPE_NAME, TAG_expired, m_expired, -1, -1);
			registerTagName(_TYPE_NAME, TAG_programScriptType, m_programScriptType, -1, -1);
			registerTagName(_TYPE_NAME, TAG_version, m_version, -1, -1);
			registerTagName(_TYPE_NAME, TAG_release, m_release, -1, -1);
			registerTagName(_TYPE_NAME, TAG_customer, m_customer, -1, -1);
		}
	}
}
