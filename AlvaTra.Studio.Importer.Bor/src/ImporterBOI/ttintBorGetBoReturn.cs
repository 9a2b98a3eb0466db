using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// Reply record of the get bo call: a status member at slot 0, the name at slot 1 and the
	/// description at slot 2.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetBoReturn :	BusinessObject
	{
		// Class identification and registration
		// Users of this interface must call initializeClass()
		// at least once before any instances are created

		public static string _TAG_NAME =					"ttint.bor.get.bo";
		/// <summary>
		/// Resolved from the full type name during static initialization; a rename makes
		/// Type.GetType return null here and the type cannot load.
		/// </summary>
		private static string _TYPE_NAME =					Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetBoReturn").AssemblyQualifiedName;	

		/// <summary>
		/// Tag strings are the wire names and must match the remote reply exactly.
		/// </summary>
		private static string TAG_ttintBorGetBo =	"ttint.bor.get.bo";
		private static string TAG_oBoName =			"o.bo.name";
		private static string TAG_oBoDescription =	"o.bo.description";

		/// <summary>
		/// Slots 0 to 2 must stay contiguous and unique, in step with s_memberCount.
		/// </summary>
		private static int m_ttintBorGetBo =		0;
		private static int m_oBoName =				1;
		private static int m_oBoDescription =		2;
	
		/// <summary>
		/// Three members, no vectors and no nested element types.
		/// </summary>
		private static int s_memberCount =		3; 
		private static int s_vectorCount =		0;
		private static int s_typeCount =		0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];
		
		//
		//	Constructors and initialization methods
		//

		public ttintBorGetBoReturn () : base(_TYPE_NAME) {	}
			
		public ttintBorGetBoReturn (BusinessObject bo) : base (bo) {}


		//
		//	Member access methods
		//

		public int getTtintBorGetBo() {
			// The unboxing cast throws if slot 0 holds no int; check hasTtintBorGetBo first.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetBo, null, true); }

		public bool hasTtintBorGetBo() {
			return hasMember( m_ttintBorGetBo); }

		public void setTtintBorGetBo ( int p_ttintBorGetBo ) { 
			setPrimalMember( TypeCode.Int32, m_ttintBorGetBo, p_ttintBorGetBo, TAG_ttintBorGetBo, true); }

		/// <summary>
		/// Returns the stored string; test with hasOBoName to tell an absent member apart.
		/// </summary>
		public string getOBoName() {
			return (string)getPrimalMember(TypeCode.String, m_oBoName, null, true); }

		public bool hasOBoName() {
			return hasMember( m_oBoName); }

		public void setOBoName ( string p_oBoName ) { 
			setPrimalMember( TypeCode.String, m_oBoName, p_oBoName, TAG_oBoName, true); }

		public string getOBoDescription() {
			return (string)getPrimalMember(TypeCode.String, m_oBoDescription, null, true); }

		public bool hasOBoDescription() {
			return hasMember( m_oBoDescription); }

		public void setOBoDescription ( string p_oBoDescription ) { 
			setPrimalMember( TypeCode.String, m_oBoDescription, p_oBoDescription, TAG_oBoDescription, true); }



		/// <summary>
		///	A copy of this class definition is initialized at load time. 
		/// When an instance of this class is created, it will be of the 
		/// type defined in this method, e.g. the type of the derived class.
		/// If there has not been one instance created, then use this method
		/// to have Business Object Services generate a class defintion and
		/// initialize the business object structures and registraries.
		/// </summary>

		static ttintBorGetBoReturn() {
			//
			//	Initialize 
			//
			s_typeElements =							new Type[s_typeCount];
			BusinessObject.setNames( Type.GetType(_TYPE_NAME), new string[] { "ttint.bor.get.bo","ttintBorGetBoReturn" } );

			//
			//	Configure business object class defintion 
			//
			BusinessObject.setDependencies( Type.GetType(_TYPE_NAME), s_typeElements );
			// The member count passed here must equal the three registerTagName calls below.
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_ttintBorGetBo, m_ttintBorGetBo, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oBoName, m_oBoName, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oBoDescription, m_oBoDescription, -1, -1 );
		}


		/// <summary>
		/// Calling this forces the static constructor to run before the first instance is created.
		/// </summary>
		public static Type initializeClass () { return Type.GetType(_TYPE_NAME); }

	}
}
