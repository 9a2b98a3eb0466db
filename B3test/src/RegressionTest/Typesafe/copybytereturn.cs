namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Interface for generated class copybytereturn.
	/// 
	/// @version Mon Feb 23 13:51:01 GMT+00:00 2015
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class copybytereturn : BusinessObject {

		// objectnames
		public static String _TAG_NAME = "copybyte";
		/// <summary>
		/// Key for every registration below.
		/// </summary>
		private	static String _TYPE_NAME = typeof(copybytereturn).AssemblyQualifiedName;

		// XML tags
		private	static String TAG_byte2 = "byte2";
		private	static String TAG_copybyte = "copybyte";


		// BusinessObject model infos

		// class index
		private	static int	m_byte2;
		private	static int	m_copybyte;

		// dimension array
		private	static int	s_memberCount;
		private	static int	s_vectorCount;
		private	static int	s_typeCount;
		private	static Type[] s_typeElements;


		/// <summary>
		/// Constructor.
		/// </summary>
		public copybytereturn() : base(_TYPE_NAME) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bo">Initializer.
		/// </param>
		public copybytereturn(BusinessObject bo) : base(bo) {
		}

		/// <summary>
		/// Returns primal byte2.
		///
		/// @return Member
		/// </summary>
		public sbyte getByte2() {
			// The byte member is signed and uses TypeCode.SByte, so values range from -128 to 127;
			// a cast fails when the member is unset.
			return ((sbyte)getPrimalMember(TypeCode.SByte, m_byte2,	null, true));
		}

		/// <summary>
		/// Checks whether primal byte2 is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasByte2() {
			return hasMember(m_byte2);
		}


		/// <summary>
		/// Sets primal byte2.
		/// 
		/// @param p_byte2 The new byte2 value.
		/// </summary>
		public void setByte2(sbyte p_byte2) {
			// The value is boxed as sbyte; getter and setter must use the same TypeCode.
			setPrimalMember(TypeCode.SByte, m_byte2, p_byte2, TAG_byte2, true);
		}


		/// <summary>
		/// Returns primal copybyte.
		///
		/// @return Member
		/// </summary>
		public int getCopybyte() {
			return ((int)getPrimalMember(TypeCode.Int32, m_copybyte,	null, true));
		}

		/// <summary>
		/// Checks whether primal copybyte is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasCopybyte() {
			return hasMember(m_copybyte);
		}


		/// <summary>
		/// Sets primal copybyte.
		/// 
		/// @param p_copybyte The new copybyte value.
		/// </summary>
		public void setCopybyte(int p_copybyte) {
			setPrimalMember(TypeCode.Int32, m_copybyte, p_copybyte, TAG_copybyte, true);
		}




		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Indexes 0 and 1 match the two registerTagName calls at the end.
		/// </summary>
		static copybytereturn () {
			// member/vector indexes (0 .. n)
			m_byte2 = 0;
			m_copybyte = 1;

			// Dimension infos
			s_memberCount = 2; 	// direct members + direct vector names
			s_vectorCount = 0;	// direct vector names
			s_typeCount   = 0;	// number of elements in the following array

			s_typeElements= new Type[s_typeCount];

			setNames(Type.GetType(_TYPE_NAME),				new String [] { _TAG_NAME, "copybytereturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Init businessobject reflection infos
			initializeTypeInfo(_TYPE_NAME,
							   _TAG_NAME,
							   s_memberCount,
							   s_vectorCount,
							   s_typeElements,
						       false);

			registerTagName(_TYPE_NAME, TAG_byte2, m_byte2, -1, -1);
			registerTagName(_TYPE_NAME, TAG_copybyte, m_copybyte, -1, -1);
		}
	}
}
