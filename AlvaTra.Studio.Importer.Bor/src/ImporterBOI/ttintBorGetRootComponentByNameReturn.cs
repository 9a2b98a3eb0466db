using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// Reply record of the root component lookup by name: a status member at slot 0 and the root
	/// component name at slot 1.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetRootComponentByNameReturn :	BusinessObject
	{
		// Class identification and registration
		// Users of this interface must call initializeClass()
		// at least once before any instances are created

		public static string _TAG_NAME =					"ttint.bor.get.root.component.by.name";

		/// <summary>
		/// Resolved from the full type name during static initialization; a rename makes
		/// Type.GetType return null here and the type cannot load.
		/// </summary>
		private static string _TYPE_NAME =
			Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetRootComponentByNameReturn").AssemblyQualifiedName;	
		
		/// <summary>
		/// Tag strings are the wire names and must match the remote reply exactly.
		/// </summary>
		private static string TAG_ttintBorGetRootComponentByName =	"ttint.bor.get.root.component.by.name";
		private static string TAG_oBoRootComponent =	"o.bo.root.component";
		
		/// <summary>
		/// Slot indexes run from 0 to s_memberCount - 1 without gaps.
		/// </summary>
		private static int m_ttintBorGetRootComponentByName =		0;
		private static int m_oBoRootComponent =		1;

		private static int s_memberCount =		2; 
		private static int s_vectorCount =		0;
		private static int s_typeCount =		0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];
		

		//
		//	Constructors and initialization methods
		//

		public ttintBorGetRootComponentByNameReturn () : base(_TYPE_NAME) {	}
			
		public ttintBorGetRootComponentByNameReturn (BusinessObject bo) : base (bo) {}


		//
		//	Member access methods
		//

		public int getTtintBorGetRootComponentByName() {
			// The unboxing cast throws if slot 0 holds no int; check
			// hasTtintBorGetRootComponentByName first.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetRootComponentByName, null, true); }

		public bool hasTtintBorGetRootComponentByName() {
			return hasMember( m_ttintBorGetRootComponentByName); }

		public void setTtintBorGetRootComponentByName ( int p_ttintBorGetRootComponentByName ) { 
			setPrimalMember( TypeCode.Int32, m_ttintBorGetRootComponentByName, p_ttintBorGetRootComponentByName, TAG_ttintBorGetRootComponentByName, true); }

		/// <summary>
		/// Returns the stored string; use hasOBoRootComponent to detect an absent member.
		/// </summary>
		public string getOBoRootComponent() {
			return (string)getPrimalMember(TypeCode.String, m_oBoRootComponent, null, true); }

		public bool hasOBoRootComponent() {
			return hasMember( m_oBoRootComponent); }

		public void setOBoRootComponent ( string p_oBoRootComponent ) { 
			setPrimalMember( TypeCode.String, m_oBoRootComponent, p_oBoRootComponent, TAG_oBoRootComponent, true); }



		/// <summary>
		///	A copy of this class definition is initialized at load time. 
		/// When an instance of this class is created, it will be of the 
		/// type defined in this method, e.g. the type of the derived class.
		/// If there has not been one instance created, then use this method
		/// to have Business Object Services generate a class defintion and
		/// initialize the business object structures and registraries.
		/// </summary>

		static ttintBorGetRootComponentByNameReturn() {
			//
			//	Initialize 
			//
			s_typeElements =							new Type[s_typeCount];
			BusinessObject.setNames( Type.GetType(_TYPE_NAME), new string[] { "ttint.bor.get.root.component.by.name","ttintBorGetRootComponentByNameReturn" } );

			//
			//	Configure business object class defintion 
			//
			BusinessObject.setDependencies( Type.GetType(_TYPE_NAME), s_typeElements );
			// The member count passed here must equal the number of registered tags.
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_ttintBorGetRootComponentByName, m_ttintBorGetRootComponentByName, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oBoRootComponent, m_oBoRootComponent, -1, -1 );
		}


		/// <summary>
		/// Calling this forces the static constructor to run before the first instance is created.
		/// </summary>
		public static Type initializeClass () { return Type.GetType(_TYPE_NAME); }

	}
}
