namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using System.Xml;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Interface for generated class xml_bin_structin.
	/// 
	/// @version Mon Feb 23 13:51:01 GMT+00:00 2015
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class xml_bin_structin : BusinessObject {

		// objectnames
		public static String _TAG_NAME = "xml_bin_structin";
		/// <summary>
		/// Key for the registrations in the static constructor.
		/// </summary>
		private	static String _TYPE_NAME = typeof(xml_bin_structin).AssemblyQualifiedName;

		// XML tags
		private	static String TAG_binary01 = "binary01";
		private	static String TAG_xmlnode01 = "xmlnode01";
		private	static String TAG_binary_attr01 = "binary_attr01";
		private	static String TAG_xmlnode_attr01 = "xmlnode_attr01";


		// BusinessObject model infos

		// class index
		private	static int	m_binary01;
		private	static int	m_xmlnode01;
		private	static int	m_binary_attr01;
		private	static int	m_xmlnode_attr01;

		// dimension array
		private	static int	s_memberCount;
		private	static int	s_vectorCount;
		private	static int	s_typeCount;
		private	static Type[] s_typeElements;


		/// <summary>
		/// Constructor.
		/// </summary>
		public xml_bin_structin() : base(_TYPE_NAME) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bo">Initializer.
		/// </param>
		public xml_bin_structin(BusinessObject bo) : base(bo) {
		}

		/// <summary>
		/// Returns primal binary01.
		///
		/// @return Member
		/// </summary>
		public byte[] getBinary01() {
			// Byte arrays use TypeCode.Object because TypeCode has no code for arrays.
			return ((byte[])getPrimalMember(TypeCode.Object, m_binary01,	null, true));
		}

		/// <summary>
		/// Checks whether primal binary01 is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasBinary01() {
			return hasMember(m_binary01);
		}


		/// <summary>
		/// Sets primal binary01.
		/// 
		/// @param p_binary01 The new binary01 value.
		/// </summary>
		public void setBinary01(byte[] p_binary01) {
			setPrimalMember(TypeCode.Object, m_binary01, p_binary01, TAG_binary01, true);
		}


		/// <summary>
		/// Returns primal xmlnode01.
		///
		/// @return Member
		/// </summary>
		public XmlDocument getXmlnode01() {
			// XmlDocument values use TypeCode.Empty; get and set must use the same code.
			return ((XmlDocument)getPrimalMember(TypeCode.Empty, m_xmlnode01,	null, true));
		}

		/// <summary>
		/// Checks whether primal xmlnode01 is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasXmlnode01() {
			return hasMember(m_xmlnode01);
		}


		/// <summary>
		/// Sets primal xmlnode01.
		/// 
		/// @param p_xmlnode01 The new xmlnode01 value.
		/// </summary>
		public void setXmlnode01(XmlDocument p_xmlnode01) {
			setPrimalMember(TypeCode.Empty, m_xmlnode01, p_xmlnode01, TAG_xmlnode01, true);
		}


		/// <summary>
		/// Returns primal binary_attr01.
		///
		/// @return Member
		/// </summary>
		public byte[] getBinary_attr01() {
			// false with a tag name reads an XML attribute, not a child element.
			return ((byte[])getPrimalMember(TypeCode.Object, m_binary_attr01,	TAG_binary_attr01, false));
		}

		/// <summary>
		/// Sets primal binary_attr01.
		/// 
		/// @param p_binary_attr01 The new binary_attr01 value.
		/// </summary>
		public void setBinary_attr01(byte[] p_binary_attr01) {
			setPrimalMember(TypeCode.Object, m_binary_attr01, p_binary_attr01, TAG_binary_attr01, false);
		}

		/// <summary>
		/// Checks whether primal binary_attr01 is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasBinary_attr01() {
			// Attribute members are checked by tag name through hasAttribute instead of by index.
			return hasAttribute(TAG_binary_attr01);
		}


		/// <summary>
		/// Returns primal xmlnode_attr01.
		///
		/// @return Member
		/// </summary>
		public XmlDocument getXmlnode_attr01() {
			return ((XmlDocument)getPrimalMember(TypeCode.Empty, m_xmlnode_attr01,	TAG_xmlnode_attr01, false));
		}

		/// <summary>
		/// Sets primal xmlnode_attr01.
		/// 
		/// @param p_xmlnode_attr01 The new xmlnode_attr01 value.
		/// </summary>
		public void setXmlnode_attr01(XmlDocument p_xmlnode_attr01) {
			setPrimalMember(TypeCode.Empty, m_xmlnode_attr01, p_xmlnode_attr01, TAG_xmlnode_attr01, false);
		}

		/// <summary>
		/// Checks whether primal xmlnode_attr01 is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasXmlnode_attr01() {
			return hasAttribute(TAG_xmlnode_attr01);
		}




		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Indexes 2 and 3 belong to attributes but still count toward s_memberCount.
		/// </summary>
		static xml_bin_structin () {
			// member/vector indexes (0 .. n)
			m_binary01 = 0;
			m_xmlnode01 = 1;
			m_binary_attr01 = 2;
			m_xmlnode_attr01 = 3;

			// Dimension infos
			s_memberCount = 4; 	// direct members + direct vector names
			s_vectorCount = 0;	// direct vector names
			s_typeCount   = 0;	// number of elements in the following array

			s_typeElements= new Type[s_typeCount];

			setNames(Type.GetType(_TYPE_NAME),				new String [] { _TAG_NAME, "xml_bin_structin" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Init businessobject reflection infos
			initializeTypeInfo(_TYPE_NAME,
							   _TAG_NAME,
							   s_memberCount,
							   s_vectorCount,
							   s_typeElements,
						       false);

			registerTagName(_TYPE_NAME, TAG_binary01, m_binary01, -1, -1);
			registerTagName(_TYPE_NAME, TAG_xmlnode01, m_xmlnode01, -1, -1);
			registerTagName(_TYPE_NAME, TAG_binary_attr01, m_binary_attr01, -1, -1);
			registerTagName(_TYPE_NAME, TAG_xmlnode_attr01, m_xmlnode_attr01, -1, -1);
		}
	}
}
