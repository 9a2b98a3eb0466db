namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Interface for generated class copydatetimereturn.
	/// 
	/// @version Mon Feb 23 13:51:01 GMT+00:00 2015
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class copydatetimereturn : BusinessObject {

		// objectnames
		public static String _TAG_NAME = "copydatetime";
		/// <summary>
		/// The tag name differs from the class name, so setNames records both for lookup.
		/// </summary>
		private	static String _TYPE_NAME = typeof(copydatetimereturn).AssemblyQualifiedName;

		// XML tags
		private	static String TAG_datetime2 = "datetime2";
		private	static String TAG_copydatetime = "copydatetime";


		// BusinessObject model infos

		// class index
		private	static int	m_datetime2;
		private	static int	m_copydatetime;

		// dimension array
		private	static int	s_memberCount;
		private	static int	s_vectorCount;
		private	static int	s_typeCount;
		private	static Type[] s_typeElements;


		/// <summary>
		/// Constructor.
		/// </summary>
		public copydatetimereturn() : base(_TYPE_NAME) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bo">Initializer.
		/// </param>
		public copydatetimereturn(BusinessObject bo) : base(bo) {
		}

		/// <summary>
		/// Returns primal datetime2.
		///
		/// @return Member
		/// </summary>
		public DateTime getDatetime2() {
			// Casting to DateTime fails when the member is unset, so call hasDatetime2 first.
			return ((DateTime)getPrimalMember(TypeCode.DateTime, m_datetime2,	null, true));
		}

		/// <summary>
		/// Checks whether primal datetime2 is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasDatetime2() {
			return hasMember(m_datetime2);
		}


		/// <summary>
		/// Sets primal datetime2.
		/// 
		/// @param p_datetime2 The new datetime2 value.
		/// </summary>
		public void setDatetime2(DateTime p_datetime2) {
			setPrimalMember(TypeCode.DateTime, m_datetime2, p_datetime2, TAG_datetime2, true);
		}


		/// <summary>
		/// Returns primal copydatetime.
		///
		/// @return Member
		/// </summary>
		public int getCopydatetime() {
			return ((int)getPrimalMember(TypeCode.Int32, m_copydatetime,	null, true));
		}

		/// <summary>
		/// Checks whether primal copydatetime is set.
		///
		/// @return <code>true</code> if member has value set, <code>false</code> otherwise.
		/// </summary>
		public bool hasCopydatetime() {
			return hasMember(m_copydatetime);
		}


		/// <summary>
		/// Sets primal copydatetime.
		/// 
		/// @param p_copydatetime The new copydatetime value.
		/// </summary>
		public void setCopydatetime(int p_copydatetime) {
			setPrimalMember(TypeCode.Int32, m_copydatetime, p_copydatetime, TAG_copydatetime, true);
		}




		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Two plain members and no nested types, so s_typeElements is empty but not null.
		/// </summary>
		static copydatetimereturn () {
			// member/vector indexes (0 .. n)
			m_datetime2 = 0;
			m_copydatetime = 1;

			// Dimension infos
			s_memberCount = 2; 	// direct members + direct vector names
			s_vectorCount = 0;	// direct vector names
			s_typeCount   = 0;	// number of elements in the following array

			// Zero length here is intended; setDependencies and initializeTypeInfo still receive
			// an array.
			s_typeElements= new Type[s_typeCount];

			setNames(Type.GetType(_TYPE_NAME),				new String [] { _TAG_NAME, "copydatetimereturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Init businessobject reflection infos
			initializeTypeInfo(_TYPE_NAME,
							   _TAG_NAME,
							   s_memberCount,
							   s_vectorCount,
							   s_typeElements,
						       false);

			// Both members take -1 for the vector and the type slot because neither is a list or a
			// nested object.
			registerTagName(_TYPE_NAME, TAG_datetime2, m_datetime2, -1, -1);
			registerTagName(_TYPE_NAME, TAG_copydatetime, m_copydatetime, -1, -1);
		}
	}
}
