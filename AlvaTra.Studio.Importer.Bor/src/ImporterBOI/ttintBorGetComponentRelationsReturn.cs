using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// Reply record of the component relations call: a status member at slot 0 and a relation tree
	/// handle at slot 1. AutoDual exposes its public members to COM callers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetComponentRelationsReturn :	BusinessObject
	{
		// Class identification and registration
		// Users of this interface must call initializeClass()
		// at least once before any instances are created

		public static string _TAG_NAME =					"ttint.bor.get.component.relations";

		/// <summary>
		/// Resolved from the full type name during static initialization; renaming the class or
		/// namespace makes Type.GetType return null here and the type cannot load.
		/// </summary>
		private static string _TYPE_NAME =
			Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetComponentRelationsReturn").AssemblyQualifiedName;	
		
		/// <summary>
		/// Tag strings are the wire names; they must match the remote reply exactly or the member
		/// stays unset.
		/// </summary>
		private static string TAG_ttintBorGetComponentRelations =	"ttint.bor.get.component.relations";
		private static string TAG_oCompRelationTree =	"o.comp.relation.tree";
		
		/// <summary>
		/// Slot indexes must run from 0 to s_memberCount - 1 without gaps or repeats.
		/// </summary>
		private static int m_ttintBorGetComponentRelations =		0;
		private static int m_oCompRelationTree =		1;

		/// <summary>
		/// Two members, no vectors and no nested element types.
		/// </summary>
		private static int s_memberCount =		2; 
		private static int s_vectorCount =		0;
		private static int s_typeCount =		0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];
		

		//
		//	Constructors and initialization methods
		//

		public ttintBorGetComponentRelationsReturn () : base(_TYPE_NAME) {	}
			
		public ttintBorGetComponentRelationsReturn (BusinessObject bo) : base (bo) {}


		//
		//	Member access methods
		//

		public int getTtintBorGetComponentRelations() {
			// The unboxing cast throws if slot 0 holds no int; check
			// hasTtintBorGetComponentRelations first.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetComponentRelations, null, true); }

		public bool hasTtintBorGetComponentRelations() {
			return hasMember( m_ttintBorGetComponentRelations); }

		public void setTtintBorGetComponentRelations ( int p_ttintBorGetComponentRelations ) { 
			setPrimalMember( TypeCode.Int32, m_ttintBorGetComponentRelations, p_ttintBorGetComponentRelations, TAG_ttintBorGetComponentRelations, true); }

		/// <summary>
		/// The relation tree arrives as an int handle.
		/// </summary>
		public int getOCompRelationTree() {
			return (int)getPrimalMember(TypeCode.Int32, m_oCompRelationTree, null, true); }

		public bool hasOCompRelationTree() {
			return hasMember( m_oCompRelationTree); }

		public void setOCompRelationTree ( int p_oCompRelationTree ) { 
			setPrimalMember( TypeCode.Int32, m_oCompRelationTree, p_oCompRelationTree, TAG_oCompRelationTree, true); }



		/// <summary>
		///	A copy of this class definition is initialized at load time. 
		/// When an instance of this class is created, it will be of the 
		/// type defined in this method, e.g. the type of the derived class.
		/// If there has not been one instance created, then use this method
		/// to have Business Object Services generate a class defintion and
		/// initialize the business object structures and registraries.
		/// </summary>

		static ttintBorGetComponentRelationsReturn() {
			//
			//	Initialize 
			//
			s_typeElements =							new Type[s_typeCount];
			BusinessObject.setNames( Type.GetType(_TYPE_NAME), new string[] { "ttint.bor.get.component.relations","ttintBorGetComponentRelationsReturn" } );

			//
			//	Configure business object class defintion 
			//
			BusinessObject.setDependencies( Type.GetType(_TYPE_NAME), s_typeElements );
			// The member count passed here must equal the number of registerTagName calls that
			// follow.
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_ttintBorGetComponentRelations, m_ttintBorGetComponentRelations, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oCompRelationTree, m_oCompRelationTree, -1, -1 );
			
		}


		/// <summary>
		/// Calling this only forces the static constructor to run, registering the type before
		/// first use.
		/// </summary>
		public static Type initializeClass () { return Type.GetType(_TYPE_NAME); }

	}
}
