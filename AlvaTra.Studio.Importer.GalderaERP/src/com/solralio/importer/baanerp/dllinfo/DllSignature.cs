/*
 * Describes a named library and an ordered list of MethodSignature elements on top of the
 * BusinessObject base. The name is a string in slot 0. The list uses slot 1 and vector 0: reads
 * pass only the vector index, while changes pass both indices. Each read wraps the stored element
 * in a new MethodSignature, so callers get a fresh wrapper on every call. The static constructor
 * registers MethodSignature as the one dependency before it declares the type info and tags.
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
	public class DllSignature : BusinessObject
	{
		
		// typeName and tags
		public static String _TAG_NAME = "DllSignature";
		private static String _TYPE_NAME = System.Type.GetType("com.solralio.importer.baanerp.dllinfo.DllSignature").AssemblyQualifiedName;
		private static String TAG_dllName = "dllName";
		private static String TAG_MethodSignature = "MethodSignature";

		// members
		private static int m_dllName = 0;

		// vectors
		private static int m_MethodSignature = 1;
		/// <summary>
		/// m_MethodSignature is the member slot (1) and v_MethodSignature the vector index (0). The
		/// two numbering schemes are separate, so the list is slot 1 but vector 0.
		/// </summary>
		private static int v_MethodSignature = 0;
		private static int c_MethodSignature = 0;

		/// <summary>
		/// There are two members, the name and the list, and one of them is a vector.
		/// </summary>
		private static int s_memberCount = 2;
		private static int s_vectorCount = 1;

		// dependent businesobjects
		private static int s_typeCount = 1;

		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// default constructor
		
		public DllSignature() : base(_TYPE_NAME)
			{}
		public DllSignature(BusinessObject bo) : base(bo)
			{}
		
		// member methods

//==========================================
// DllName

		public String getDllName()
		{
			return (String) this.getPrimalMember(TypeCode.String, m_dllName, null, true);
		}

		//-------------------------------------------------
		public bool hasDllName()
		{
			return hasMember(m_dllName);
		}

		//-------------------------------------------------
		public void setDllName(String p_dllName)
		{
			this.setPrimalMember(TypeCode.String, m_dllName, p_dllName, TAG_dllName, true);
		}

//==========================================
// MethodSignature

		public int sizeMethodSignature()
		{
			return base.sizeVectorElements(v_MethodSignature);
		}

		//---------------
		public MethodSignature getMethodSignatureAt(int index)
		{	
			// Reading passes only the vector index; the changing methods below pass the slot and
			// vector index together.
			return (MethodSignature) new MethodSignature(base.getMemberBusinessElementAt(v_MethodSignature, index));
		}
		//---------------
		public void addMethodSignature(MethodSignature p_MethodSignature)
		{
			addMemberBusinessElement(m_MethodSignature, p_MethodSignature, v_MethodSignature);
		}
		//---------------
		public void setMethodSignatureAt(MethodSignature p_MethodSignature, int index)
		{
			setMemberBusinessElementAt(m_MethodSignature, p_MethodSignature, v_MethodSignature, index);
		}
		//---------------
		public void insertMethodSignatureAt(MethodSignature p_MethodSignature, int index)
		{
			insertMemberBusinessElementAt(m_MethodSignature, p_MethodSignature, v_MethodSignature, index);
		}
		//---------------
		public void removeAllMethodSignature()
		{
			removeAllMemberBusinessElement(m_MethodSignature, v_MethodSignature);
		}
		//---------------
		public void removeMethodSignatureAt(int index)
		{
			removeMemberBusinessElementAt(m_MethodSignature, v_MethodSignature, index, "v_MethodSignature");
		}
		//---------------
		public bool removeMethodSignature(MethodSignature p_MethodSignature)
		{
			return removeMemberBusinessElement(m_MethodSignature, p_MethodSignature, v_MethodSignature, "v_MethodSignature");
		}
	//==========================================
		// Initialization

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
		//-------------------------------------------------

		static DllSignature()
		{
			// Calling a static method of MethodSignature first runs its static constructor, so
			// that type is registered too. The slot is filled here before the array is handed to
			// setDependencies and initializeTypeInfo.
			s_typeElements[0] = MethodSignature.initializeClass();

			BusinessObject.setNames(System.Type.GetType(_TYPE_NAME), new String[2]{_TAG_NAME, "DllSignature"});

			BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_dllName, m_dllName, -1, -1);
			// Unlike the scalar tag above, this tag is registered with its vector index and
			// c_MethodSignature instead of -1, -1.
			registerTagName(_TYPE_NAME, TAG_MethodSignature, m_MethodSignature, v_MethodSignature, c_MethodSignature);
		}
	}
}
