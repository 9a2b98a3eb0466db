using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// Reply record of the root table call: a status member at slot 0 and the root table name at
	/// slot 1.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetRootTableReturn :	BusinessObject
	{
		// Class identification and registration
		// Users of this interface must call initializeClass()
		// at least once before any instances are created

		public static string _TAG_NAME =					"ttint.bor.get.root.table";

		/// <summary>
		/// Resolved from the full type name during static initialization; a rename makes
		/// Type.GetType return null here and the type cannot load.
		/// </summary>
		private static string _TYPE_NAME =
			Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetRootTableReturn").AssemblyQualifiedName;	
		
		/// <summary>
		/// Tag strings are the wire names and must match the remote reply exactly.
		/// </summary>
		private static string TAG_ttintBorGetRootTable =	"ttint.bor.get.root.table";
		private static string TAG_oBoRootTable =	"o.bo.root.table";
		
		/// <summary>
		/// Slot indexes run from 0 to s_memberCount - 1 without gaps.
		/// </summary>
		private static int m_ttintBorGetRootTable =		0;
		private static int m_oBoRootTable =		1;

		private static int s_memberCount =		2; 
		private static int s_vectorCount =		0;
		private static int s_typeCount =		0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];
		

		//
		//	Constructors and initialization methods
		//

		public ttintBorGetRootTableReturn () : base(_TYPE_NAME) {	}
			
		public ttintBorGetRootTableReturn (BusinessObject bo) : base (bo) {}


		//
		//	Member access methods
		//

		public int getTtintBorGetRootTable() {
			// The unboxing cast throws if slot 0 holds no int; check hasTtintBorGetRootTable
			// first.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetRootTable, null, true); }

		public bool hasTtintBorGetRootTable() {
			return hasMember( m_ttintBorGetRootTable); }

		public void setTtintBorGetRootTable ( int p_ttintBorGetRootTable ) { 
			setPrimalMember( TypeCode.Int32, m_ttintBorGetRootTable, p_ttintBorGetRootTable, TAG_ttintBorGetRootTable, true); }

		/// <summary>
		/// Returns the stored string; use hasOBoRootTable to detect an absent member.
		/// </summary>
		public string getOBoRootTable() {
			return (string)getPrimalMember(TypeCode.String, m_oBoRootTable, null, true); }

		public bool hasOBoRootTable() {
			return hasMember( m_oBoRootTable); }

		public void setOBoRootTable ( string p_oBoRootTable ) { 
			setPrimalMember( TypeCode.String, m_oBoRootTable, p_oBoRootTable, TAG_oBoRootTable, true); }



		/// <summary>
		///	A copy of this class definition is initialized at load time. 
		/// When an instance of this class is created, it will be of the 
		/// type defined in this method, e.g. the type of the derived class.
		/// If there has not been one instance created, then use this method
		/// to have Business Object Services generate a class defintion and
		/// initialize the business object structures and registraries.
		/// </summary>

		static ttintBorGetRootTableReturn() {
			//
			//	Initialize 
			//
			s_typeElements =							new Type[s_typeCount];
			BusinessObject.setNames( Type.GetType(_TYPE_NAME), new string[] { "ttint.bor.get.root.table","ttintBorGetRootTableReturn" } );

			//
			//	Configure business object class defintion 
			//
			BusinessObject.setDependencies( Type.GetType(_TYPE_NAME), s_typeElements );
			// The member count passed here must equal the number of registered tags.
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_ttintBorGetRootTable, m_ttintBorGetRootTable, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oBoRootTable, m_oBoRootTable, -1, -1 );
		}


		/// <summary>
		/// Calling this forces the static constructor to run, so the type is registered before use.
		/// </summary>
		public static Type initializeClass () { return Type.GetType(_TYPE_NAME); }

	}
}
