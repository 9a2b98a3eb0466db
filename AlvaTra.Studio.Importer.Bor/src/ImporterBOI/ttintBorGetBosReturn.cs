using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// Reply record of the get bos call: a status member at slot 0 and a components tree handle at
	/// slot 1.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetBosReturn :	BusinessObject
	{
		// Class identification and registration
		// Users of this interface must call initializeClass()
		// at least once before any instances are created

		public static string _TAG_NAME =					"ttint.bor.get.bos";

		/// <summary>
		/// Resolved from the full type name during static initialization; renaming the class or
		/// namespace makes Type.GetType return null here and the type cannot load.
		/// </summary>
		private static string _TYPE_NAME =
			Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetBosReturn").AssemblyQualifiedName;	
		
		/// <summary>
		/// Tag strings are the wire names and must match the remote reply exactly.
		/// </summary>
		private static string TAG_ttintBorGetBos =	"ttint.bor.get.bos";
		private static string TAG_oComponentsTree =	"o.components.tree";

		/// <summary>
		/// Slot indexes run from 0 to s_memberCount - 1 without gaps.
		/// </summary>
		private static int m_ttintBorGetBos =		0;
		private static int m_oComponentsTree =	1;

		private static int s_memberCount =		2; 
		private static int s_vectorCount =		0;
		private static int s_typeCount =		0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];
		

		//
		//	Constructors and initialization methods
		//

		public ttintBorGetBosReturn () : base(_TYPE_NAME) {	}
			
		public ttintBorGetBosReturn (BusinessObject bo) : base (bo) {}


		//
		//	Member access methods
		//

		public int getTtintBorGetBos() {
			// The unboxing cast throws if slot 0 holds no int; check hasTtintBorGetBos first.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetBos, null, true); }

		public bool hasTtintBorGetBos() {
			return hasMember( m_ttintBorGetBos); }

		public void setTtintBorGetBos ( int p_ttintBorGetBos ) { 
			setPrimalMember( TypeCode.Int32, m_ttintBorGetBos, p_ttintBorGetBos, TAG_ttintBorGetBos, true); }

		/// <summary>
		/// The components tree arrives as an int handle.
		/// </summary>
		public int getOComponentsTree() {
			return (int)getPrimalMember(TypeCode.Int32, m_oComponentsTree, null, true); }

		public bool hasOComponentsTree() {
			return hasMember( m_oComponentsTree); }

		public void setOComponentsTree ( int p_oComponentsTree ) { 
			setPrimalMember( TypeCode.Int32, m_oComponentsTree, p_oComponentsTree, TAG_oComponentsTree, true); }



		/// <summary>
		///	A copy of this class definition is initialized at load time. 
		/// When an instance of this class is created, it will be of the 
		/// type defined in this method, e.g. the type of the derived class.
		/// If there has not been one instance created, then use this method
		/// to have Business Object Services generate a class defintion and
		/// initialize the business object structures and registraries.
		/// </summary>

		static ttintBorGetBosReturn() {
			//
			//	Initialize 
			//
			s_typeElements =							new Type[s_typeCount];
			BusinessObject.setNames( Type.GetType(_TYPE_NAME), new string[] { "ttint.bor.get.bos","ttintBorGetBosReturn" } );

			//
			//	Configure business object class defintion 
			//
			BusinessObject.setDependencies( Type.GetType(_TYPE_NAME), s_typeElements );
			// The member count passed here must equal the number of registered tags.
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_ttintBorGetBos, m_ttintBorGetBos, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oComponentsTree, m_oComponentsTree, -1, -1 );
		}


		/// <summary>
		/// Calling this forces the static constructor to run, so the type is registered before use.
		/// </summary>
		public static Type initializeClass () { return Type.GetType(_TYPE_NAME); }

	}
}
