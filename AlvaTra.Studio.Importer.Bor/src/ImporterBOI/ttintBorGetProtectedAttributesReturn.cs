using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// Reply record of the protected attributes call: a status member at slot 0 and a protected
	/// attribute tree handle at slot 1. AutoDual exposes its public members to COM callers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetProtectedAttributesReturn :	BusinessObject
	{
		// Class identification and registration
		// Users of this interface must call initializeClass()
		// at least once before any instances are created

		public static string _TAG_NAME =					"ttint.bor.get.protected.attributes";

		/// <summary>
		/// Resolved from the full type name during static initialization; renaming the class or
		/// namespace makes Type.GetType return null here and the type cannot load.
		/// </summary>
		private static string _TYPE_NAME =
			Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetProtectedAttributesReturn").AssemblyQualifiedName;	
		
		/// <summary>
		/// Tag strings are the wire names; they must match the remote reply exactly or the member
		/// stays unset.
		/// </summary>
		private static string TAG_ttintBorGetProtectedAttributes =	"ttint.bor.get.protected.attributes";
		private static string TAG_oProtAttrTree =					"o.prot.attr.tree";
		
		/// <summary>
		/// Slot indexes must run from 0 to s_memberCount - 1 without gaps or repeats.
		/// </summary>
		private static int m_ttintBorGetProtectedAttributes =		0;
		private static int m_oProtAttrTree =						1;

		/// <summary>
		/// Two members, no vectors and no nested element types, so s_typeElements is empty.
		/// </summary>
		private static int s_memberCount =		2; 
		private static int s_vectorCount =		0;
		private static int s_typeCount =		0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];
		

		//
		//	Constructors and initialization methods
		//

		public ttintBorGetProtectedAttributesReturn () : base(_TYPE_NAME) {	}
			
		public ttintBorGetProtectedAttributesReturn (BusinessObject bo) : base (bo) {}


		//
		//	Member access methods
		//

		public int getTtintBorGetProtectedAttributes() {
			// Reads slot 0 as Int32; the unboxing cast throws if the slot holds no int, so check
			// hasTtintBorGetProtectedAttributes first.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetProtectedAttributes, null, true); }

		public bool hasTtintBorGetProtectedAttributes() {
			return hasMember( m_ttintBorGetProtectedAttributes); }

		public void setTtintBorGetProtectedAttributes ( int p_ttintBorGetProtectedAttributes ) { 
			setPrimalMember( TypeCode.Int32, m_ttintBorGetProtectedAttributes, p_ttintBorGetProtectedAttributes, TAG_ttintBorGetProtectedAttributes, true); }

		/// <summary>
		/// The tree is passed as an int handle, not as a nested object.
		/// </summary>
		public int getOProtAttrTree() {
			return (int)getPrimalMember(TypeCode.Int32, m_oProtAttrTree, null, true); }

		public bool hasOProtAttrTree() {
			return hasMember( m_oProtAttrTree); }

		public void setOProtAttrTree ( int p_oProtAttrTree ) { 
			setPrimalMember( TypeCode.Int32, m_oProtAttrTree, p_oProtAttrTree, TAG_oProtAttrTree, true); }



		/// <summary>
		///	A copy of this class definition is initialized at load time. 
		/// When an instance of this class is created, it will be of the 
		/// type defined in this method, e.g. the type of the derived class.
		/// If there has not been one instance created, then use this method
		/// to have Business Object Services generate a class defintion and
		/// initialize the business object structures and registraries.
		/// </summary>

		static ttintBorGetProtectedAttributesReturn() {
			//
			//	Initialize 
			//
			s_typeElements =							new Type[s_typeCount];
			// Registers both the wire tag and the class name as names for this type.
			BusinessObject.setNames( Type.GetType(_TYPE_NAME), new string[] { "ttint.bor.get.protected.attributes","ttintBorGetProtectedAttributesReturn" } );

			//
			//	Configure business object class defintion 
			//
			BusinessObject.setDependencies( Type.GetType(_TYPE_NAME), s_typeElements );
			// The member count passed here must equal the number of registerTagName calls that
			// follow.
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_ttintBorGetProtectedAttributes, m_ttintBorGetProtectedAttributes, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oProtAttrTree, m_oProtAttrTree, -1, -1 );
			
		}


		/// <summary>
		/// Calling this only forces the static constructor to run, so the type is registered before
		/// any instance is built.
		/// </summary>
		public static Type initializeClass () { return Type.GetType(_TYPE_NAME); }

	}
}
