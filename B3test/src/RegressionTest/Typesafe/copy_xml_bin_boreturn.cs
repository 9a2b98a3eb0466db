namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Interface for generated class copy_xml_bin_boreturn.
	/// 
	/// @version Mon Feb 23 13:51:01 GMT+00:00 2015
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class copy_xml_bin_boreturn : BusinessObject {

		// objectnames
		public static String _TAG_NAME = "copy_xml_bin_bo";
		/// <summary>
		/// The assembly-qualified name keys every registration below, so a renamed or moved class
		/// must still resolve through Type.GetType.
		/// </summary>
		private	static String _TYPE_NAME = typeof(copy_xml_bin_boreturn).AssemblyQualifiedName;

		// XML tags
		private	static String TAG_copy_xml_bin_bo = "copy_xml_bin_bo";
		private static String TAG_xml_bin_structout = "xml_bin_structout";


		// BusinessObject model infos

		// class index
		private	static int	m_copy_xml_bin_bo;
		private	static int	m_xml_bin_structout;
		private	static int 	c_xml_bin_structout;

		// dimension array
		private	static int	s_memberCount;
		private	static int	s_vectorCount;
		private	static int	s_typeCount;
		private	static Type[] s_typeElements;


		/// <summary>
		/// Constructor.
		/// </summary>
		public copy_xml_bin_boreturn() : base(_TYPE_NAME) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bo">Initializer.
		/// </param>
		public copy_xml_bin_boreturn(BusinessObject bo) : base(bo) {
		}

		/// <summary>
		/// Returns primal copy_xml_bin_bo.
		///
		/// @return Member
		/// </summary>
		public int getCopy_xml_bin_bo() {
			// The flag true reads a child element, not an attribute; an unset member cannot be
			// cast to int, so check hasCopy_xml_bin_bo first.
			return ((int)getPrimalMember(TypeCode.Int32, m_copy_xml_bin_bo,	null, true));
		}

		/// <summary>
		/// Checks whether primal copy_xml_bin_bo is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasCopy_xml_bin_bo() {
			return hasMember(m_copy_xml_bin_bo);
		}


		/// <summary>
		/// Sets primal copy_xml_bin_bo.
		/// 
		/// @param p_copy_xml_bin_bo The new copy_xml_bin_bo value.
		/// </summary>
		public void setCopy_xml_bin_bo(int p_copy_xml_bin_bo) {
			setPrimalMember(TypeCode.Int32, m_copy_xml_bin_bo, p_copy_xml_bin_bo, TAG_copy_xml_bin_bo, true);
		}


		/// <summary>
		/// Returns Business Object xml_bin_structout.
		///
		/// @return Member
		/// </summary>
		public xml_bin_structout getXml_bin_structout() {
			// An unset child comes back as null, so the wrapper is built only when the element
			// exists.
			BusinessObject element = getMemberElement(m_xml_bin_structout);
			return element != null ? new xml_bin_structout(element) : null;
		}

		/// <summary>
		/// Checks whether Business Object xml_bin_structout is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasXml_bin_structout() {
			return hasMember(m_xml_bin_structout);
		}


		/// <summary>
		/// Sets Business Object xml_bin_structout.
		/// 
		/// @param p_xml_bin_structout The new xml_bin_structout value.
		/// </summary>
		public void setXml_bin_structout(xml_bin_structout p_xml_bin_structout) {
			setMemberBusinessElement(m_xml_bin_structout, p_xml_bin_structout);
		}




		/// <summary>
		/// Other classes call this to list this type as a dependency, which also runs the static
		/// constructor.
		/// </summary>
		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Member indexes run 0 to s_memberCount minus 1 and must match the registerTagName calls
		/// below.
		/// </summary>
		static copy_xml_bin_boreturn () {
			// member/vector indexes (0 .. n)
			m_copy_xml_bin_bo = 0;
			m_xml_bin_structout = 1;
			c_xml_bin_structout = 0;

			// Dimension infos
			s_memberCount = 2; 	// direct members + direct vector names
			s_vectorCount = 0;	// direct vector names
			s_typeCount   = 1;	// number of elements in the following array

			s_typeElements= new Type[s_typeCount];

			// Slot 0 holds the type of the single nested object, so the nested class registers
			// before this one.
			s_typeElements[0] = xml_bin_structout.initializeClass();
			setNames(Type.GetType(_TYPE_NAME),			new String [] { _TAG_NAME, "copy_xml_bin_boreturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Init businessobject reflection infos
			initializeTypeInfo(_TYPE_NAME,
							   _TAG_NAME,
							   s_memberCount,
							   s_vectorCount,
							   s_typeElements,
						       false);

			registerTagName(_TYPE_NAME, TAG_copy_xml_bin_bo, m_copy_xml_bin_bo, -1, -1);
			// The last argument is the nested type's slot in s_typeElements; -1 in the vector
			// position marks a single child, not a list.
			registerTagName(_TYPE_NAME, TAG_xml_bin_structout, m_xml_bin_structout, -1, c_xml_bin_structout);
		}
	}
}
