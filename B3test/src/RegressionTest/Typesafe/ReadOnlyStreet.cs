namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Interface for generated class ReadOnlyStreet.
	/// 
	/// @version Mon Feb 23 13:50:55 GMT+00:00 2015
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ReadOnlyStreet : BusinessObject {

		// objectnames
		public static String _TAG_NAME = "tmboa100";
		/// <summary>
		/// Key for every registration below; the XML tag is the short name tmboa100, not the class
		/// name.
		/// </summary>
		private	static String _TYPE_NAME = typeof(ReadOnlyStreet).AssemblyQualifiedName;

		// XML tags
		private	static String TAG_streetNumber = "numb";
		private	static String TAG_streetCode = "strc";
		private	static String TAG_streetName = "stre";
		private	static String TAG_zipcode = "zipc";
		/// <summary>
		/// The list tag is taken from Residents, so renaming that tag changes this one too.
		/// </summary>
		private	static String TAG_Residents = Residents._TAG_NAME;


		// BusinessObject model infos

		// class index
		private	static int	m_streetNumber;
		private	static int	m_streetCode;
		private	static int	m_streetName;
		private	static int	m_zipcode;
		private	static int	m_Residents;
		private	static int	v_Residents;
		private	static int 	c_Residents;

		// dimension array
		private	static int	s_memberCount;
		private	static int	s_vectorCount;
		private	static int	s_typeCount;
		private	static Type[] s_typeElements;


		/// <summary>
		/// Constructor.
		/// </summary>
		public ReadOnlyStreet() : base(_TYPE_NAME) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bo">Initializer.
		/// </param>
		public ReadOnlyStreet(BusinessObject bo) : base(bo) {
		}

		/// <summary>
		/// Returns primal streetNumber.
		///
		/// @return Member
		/// </summary>
		public int getStreetNumber() {
			// The casts need the member set; call hasStreetNumber first.
			return ((int)getPrimalMember(TypeCode.Int32, m_streetNumber,	null, true));
		}

		/// <summary>
		/// Checks whether primal streetNumber is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasStreetNumber() {
			return hasMember(m_streetNumber);
		}


		/// <summary>
		/// Sets primal streetNumber.
		/// 
		/// @param p_streetNumber The new streetNumber value.
		/// </summary>
		public void setStreetNumber(int p_streetNumber) {
			setPrimalMember(TypeCode.Int32, m_streetNumber, p_streetNumber, TAG_streetNumber, true);
		}


		/// <summary>
		/// Returns primal streetCode.
		///
		/// @return Member
		/// </summary>
		public int getStreetCode() {
			return ((int)getPrimalMember(TypeCode.Int32, m_streetCode,	null, true));
		}

		/// <summary>
		/// Checks whether primal streetCode is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasStreetCode() {
			return hasMember(m_streetCode);
		}


		/// <summary>
		/// Sets primal streetCode.
		/// 
		/// @param p_streetCode The new streetCode value.
		/// </summary>
		public void setStreetCode(int p_streetCode) {
			setPrimalMember(TypeCode.Int32, m_streetCode, p_streetCode, TAG_streetCode, true);
		}


		/// <summary>
		/// Returns primal streetName.
		///
		/// @return Member
		/// </summary>
		public String getStreetName() {
			// String members may come back as null when unset, unlike the value-type getters,
			// which fail on the cast.
			return ((string)getPrimalMember(TypeCode.String, m_streetName,	null, true));
		}

		/// <summary>
		/// Checks whether primal streetName is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasStreetName() {
			return hasMember(m_streetName);
		}


		/// <summary>
		/// Sets primal streetName.
		/// 
		/// @param p_streetName The new streetName value.
		/// </summary>
		public void setStreetName(String p_streetName) {
			setPrimalMember(TypeCode.String, m_streetName, p_streetName, TAG_streetName, true);
		}


		/// <summary>
		/// Returns primal zipcode.
		///
		/// @return Member
		/// </summary>
		public String getZipcode() {
			return ((string)getPrimalMember(TypeCode.String, m_zipcode,	null, true));
		}

		/// <summary>
		/// Checks whether primal zipcode is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasZipcode() {
			return hasMember(m_zipcode);
		}


		/// <summary>
		/// Sets primal zipcode.
		/// 
		/// @param p_zipcode The new zipcode value.
		/// </summary>
		public void setZipcode(String p_zipcode) {
			setPrimalMember(TypeCode.String, m_zipcode, p_zipcode, TAG_zipcode, true);
		}


		/// <summary>
		/// ___A_1_Returns the size of the member vector Residents.
		///
		/// @return size of vector Residents
		/// </summary>
		public int sizeResidents() {
			// Returns the element count of vector 0; an empty list gives 0.
			return sizeVectorElements(v_Residents);
		}


		/// <summary>
		/// ___A_1_Returns the member at position "index" of member vector Residents.
		///
		/// @param index position of member vector Residents to retrieve
		/// @return &lt;code&gt;Residents&lt;/code&gt; vector member at position index.
		/// </summary>
		public Residents getResidentsAt(int index) {
			// Uses the Reference variants, unlike arr_struct_in, so the wrapper is built through
			// getMemberBusinessElementAtReference.
			return new Residents(getMemberBusinessElementAtReference(v_Residents, index));
		}

		/// <summary>
		/// ___A_1_Appends the specified user__defined element to the end of 
		/// member vector Residents.
		///
		/// @param p_Residents user__defined element to be added as vector member
		/// </summary>
		public void addResidents(Residents p_Residents) {
			// The add, set and insert calls all use the Reference variants; keep them consistent
			// with the getter.
			addMemberBusinessElementReference(m_Residents, p_Residents, v_Residents);			
		}

		/// <summary>
		/// ___A_1_Replaces the user__defined element at the specified
		/// position in member vector Residents with the specified user__defined element.
		///
		/// @param p_Residents user__defined element to be added as vector member
		/// @param index position where the element has to be moved
		/// </summary>
		public void setResidentsAt(Residents p_Residents, int index) {
			setMemberBusinessElementAtReference(m_Residents, p_Residents, v_Residents, index);			
		}

		/// <summary>
		/// ___A_1_Inserts the specified user__defined element to the specific position
		/// in the member vector Residents.
		///
		/// @param p_Residents user__defined element to be added as vector member
		/// @param index position where the element has to be moved
		/// </summary>
		public void insertResidentsAt(Residents p_Residents, int index) {
			insertMemberBusinessElementAtReference(m_Residents, p_Residents, v_Residents, index);			
		}

		/// <summary>
		/// ___A_1_Removes all of elements from member vector Residents.
		/// </summary>
		public void removeAllResidents() {
			removeAllMemberBusinessElement(m_Residents, v_Residents);
		}

		/// <summary>
		/// ___A_1_Removes the member element at the specified position
		/// from member vector Residents.
		///
		/// @param index user__defined element to be removed from the vector of members.
		/// @return true
		/// @exception BoDataTypeException Index out of range
		/// </summary>
		public void removeResidentsAt(int index) {
			// The string names the vector in the exception raised for an index out of range.
			removeMemberBusinessElementAt(m_Residents, v_Residents, index, "v_Residents");
		}

		/// <summary>
		/// ___A_1_Removes the specific user__defined element from member vector Residents.
		///
		/// @param p_Residents user__defined element to be removed from the vector of members.
		/// @return true if elements existed and removed
		/// @exception BoDataTypeException Illegal attempt to remove and empty vector
		/// </summary>
		public bool removeResidents(Residents p_Residents) {
			return removeMemberBusinessElement(m_Residents, p_Residents, v_Residents, "v_Residents");
		}
	


		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Indexes 0 to 3 are plain fields and 4 is the Residents list, which is also vector 0.
		/// </summary>
		static ReadOnlyStreet () {
			// member/vector indexes (0 .. n)
			m_streetNumber = 0;
			m_streetCode = 1;
			m_streetName = 2;
			m_zipcode = 3;
			m_Residents = 4;
			v_Residents = 0;
			c_Residents = 0;

			// Dimension infos
			s_memberCount = 5; 	// direct members + direct vector names
			s_vectorCount = 1;	// direct vector names
			s_typeCount   = 1;	// number of elements in the following array

			s_typeElements= new Type[s_typeCount];

			// Residents registers first so it can be listed as a dependency.
			s_typeElements[0] = Residents.initializeClass();
			setNames(Type.GetType(_TYPE_NAME),				new String [] { _TAG_NAME, "ReadOnlyStreet" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Init businessobject reflection infos
			initializeTypeInfo(_TYPE_NAME,
							   _TAG_NAME,
							   s_memberCount,
							   s_vectorCount,
							   s_typeElements,
						       true);

			registerTagName(_TYPE_NAME, TAG_streetNumber, m_streetNumber, -1, -1);
			registerTagName(_TYPE_NAME, TAG_streetCode, m_streetCode, -1, -1);
			registerTagName(_TYPE_NAME, TAG_streetName, m_streetName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_zipcode, m_zipcode, -1, -1);
			// Only the list entry carries a vector index and a type slot; the plain fields pass -1
			// for both.
			registerTagName(_TYPE_NAME, TAG_Residents, m_Residents, v_Residents, c_Residents);
		}
	}
}
