using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;


namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
	/// <summary>
	/// Reply record of the version, release and customization call: a status member at slot 0 and
	/// three strings at slots 1 to 3.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ttintBorGetBoVrcReturn :	BusinessObject
	{
		// Class identification and registration
		// Users of this interface must call initializeClass()
		// at least once before any instances are created

		public static string _TAG_NAME =					"ttint.bor.get.bo.vrc";

		/// <summary>
		/// Resolved from the full type name during static initialization; a rename makes
		/// Type.GetType return null here and the type cannot load.
		/// </summary>
		private static string _TYPE_NAME =
			Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetBoVrcReturn").AssemblyQualifiedName;	
		
		/// <summary>
		/// Tag strings are the wire names and must match the remote reply exactly. The same three
		/// result tags are used by ttintBorGetBoVrcByNameReturn, but each type registers them
		/// separately.
		/// </summary>
		private static string TAG_ttintBorGetBoVrc =		"ttint.bor.get.bo.vrc";
		private static string TAG_oVers =							"o.vers";
		private static string TAG_oRele =							"o.rele";
		private static string TAG_oCust =							"o.cust";
		
		/// <summary>
		/// Slots 0 to 3 must stay contiguous and unique, in step with s_memberCount.
		/// </summary>
		private static int m_ttintBorGetBoVrc =		0;
		private static int m_oVers =								1;
		private static int m_oRele =								2;
		private static int m_oCust =								3;

		/// <summary>
		/// Four members: the status plus three strings.
		/// </summary>
		private static int s_memberCount =		4; 
		private static int s_vectorCount =		0;
		private static int s_typeCount =		0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];
		

		//
		//	Constructors and initialization methods
		//

		public ttintBorGetBoVrcReturn () : base(_TYPE_NAME) {	}
			
		public ttintBorGetBoVrcReturn (BusinessObject bo) : base (bo) {}


		//
		//	Member access methods
		//

		public int getTtintBorGetBoVrc() {
			// The unboxing cast throws if slot 0 holds no int; check hasTtintBorGetBoVrc first.
			return (int)getPrimalMember(TypeCode.Int32, m_ttintBorGetBoVrc, null, true); }

		public bool hasTtintBorGetBoVrc() {
			return hasMember( m_ttintBorGetBoVrc); }

		public void setTtintBorGetBoVrc ( int p_ttintBorGetBoVrc ) { 
			setPrimalMember( TypeCode.Int32, m_ttintBorGetBoVrc, p_ttintBorGetBoVrc, TAG_ttintBorGetBoVrc, true); }

		/// <summary>
		/// Returns the stored string; test with hasOVers and its siblings to tell an absent member
		/// apart.
		/// </summary>
		public string getOVers() {
			return (string)getPrimalMember(TypeCode.String, m_oVers, null, true); }

		public bool hasOVers() {
			return hasMember( m_oVers); }

		public void setOVers ( string p_oVers ) { 
			setPrimalMember( TypeCode.String, m_oVers, p_oVers, TAG_oVers, true); }

		public string getORele() {
			return (string)getPrimalMember(TypeCode.String, m_oRele, null, true); }

		public bool hasORele() {
			return hasMember( m_oRele); }

		public void setORele ( string p_oRele ) { 
			setPrimalMember( TypeCode.String, m_oRele, p_oRele, TAG_oRele, true); }

		public string getOCust() {
			return (string)getPrimalMember(TypeCode.String, m_oCust, null, true); }

		public bool hasOCust() {
			return hasMember( m_oCust); }

		public void setOCust ( string p_oCust ) { 
			setPrimalMember( TypeCode.String, m_oCust, p_oCust, TAG_oCust, true); }



		/// <summary>
		///	A copy of this class definition is initialized at load time. 
		/// When an instance of this class is created, it will be of the 
		/// type defined in this method, e.g. the type of the derived class.
		/// If there has not been one instance created, then use this method
		/// to have Business Object Services generate a class defintion and
		/// initialize the business object structures and registraries.
		/// </summary>

		static ttintBorGetBoVrcReturn() {
			//
			//	Initialize 
			//
			s_typeElements =							new Type[s_typeCount];
			BusinessObject.setNames( Type.GetType(_TYPE_NAME), new string[] { "ttint.bor.get.bo.vrc","ttintBorGetBoVrcReturn" } );

			//
			//	Configure business object class defintion 
			//
			BusinessObject.setDependencies( Type.GetType(_TYPE_NAME), s_typeElements );
			// The member count passed here must equal the four registerTagName calls below.
			BusinessObject.initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_ttintBorGetBoVrc, m_ttintBorGetBoVrc, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oVers, m_oVers, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oRele, m_oRele, -1, -1 );
			BusinessObject.registerTagName( _TYPE_NAME, TAG_oCust, m_oCust, -1, -1 );

		}


		/// <summary>
		/// Calling this forces the static constructor to run, registering the type before any
		/// instance is built.
		/// </summary>
		public static Type initializeClass () { return Type.GetType(_TYPE_NAME); }

	}
}
