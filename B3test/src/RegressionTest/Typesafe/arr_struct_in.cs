namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Interface for generated class arr_struct_in.
	/// 
	/// @version Mon Feb 23 13:51:00 GMT+00:00 2015
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class arr_struct_in : BusinessObject {

		// objectnames
		public static String _TAG_NAME = "arr_struct_in";
		/// <summary>
		/// Used as the key in every registration call of the static constructor.
		/// </summary>
		private	static String _TYPE_NAME = typeof(arr_struct_in).AssemblyQualifiedName;

		// XML tags
		private	static String TAG__struct = "_struct";


		// BusinessObject model infos

		// class index
		private	static int	m__struct;
		/// <summary>
		/// Vector index 0 is the only list; m__struct and v__struct name the same field, once as a
		/// member and once as a vector.
		/// </summary>
		private	static int	v__struct;
		private	static int 	c__struct;

		// dimension array
		private	static int	s_memberCount;
		private	static int	s_vectorCount;
		private	static int	s_typeCount;
		private	static Type[] s_typeElements;


		/// <summary>
		/// Constructor.
		/// </summary>
		public arr_struct_in() : base(_TYPE_NAME) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bo">Initializer.
		/// </param>
		public arr_struct_in(BusinessObject bo) : base(bo) {
		}


		/// <summary>
		/// ___A_1_Returns the size of the member vector _struct.
		///
		/// @return size of vector _struct
		/// </summary>
		public int size_struct() {
			// Returns the element count of the list; an empty list gives 0.
			return sizeVectorElements(v__struct);
		}


		/// <summary>
		/// ___A_1_Returns the member at position "index" of member vector _struct.
		///
		/// @param index position of member vector _struct to retrieve
		/// @return &lt;code&gt;_struct&lt;/code&gt; vector member at position index.
		/// </summary>
		public _struct get_structAt(int index) {
			// A new wrapper is built on every call around the stored element, so two calls yield
			// distinct wrapper objects.
			return new _struct(getMemberBusinessElementAt(v__struct, index));
		}

		/// <summary>
		/// ___A_1_Appends the specified user__defined element to the end of 
		/// member vector _struct.
		///
		/// @param p__struct user__defined element to be added as vector member
		/// </summary>
		public void add_struct(_struct p__struct) {
			// Both indexes are passed because the field is registered as a member and as vector 0.
			addMemberBusinessElement(m__struct, p__struct, v__struct);			
		}

		/// <summary>
		/// ___A_1_Replaces the user__defined element at the specified
		/// position in member vector _struct with the specified user__defined element.
		///
		/// @param p__struct user__defined element to be added as vector member
		/// @param index position where the element has to be moved
		/// </summary>
		public void set_structAt(_struct p__struct, int index) {
			setMemberBusinessElementAt(m__struct, p__struct, v__struct, index);			
		}

		/// <summary>
		/// ___A_1_Inserts the specified user__defined element to the specific position
		/// in the member vector _struct.
		///
		/// @param p__struct user__defined element to be added as vector member
		/// @param index position where the element has to be moved
		/// </summary>
		public void insert_structAt(_struct p__struct, int index) {
			insertMemberBusinessElementAt(m__struct, p__struct, v__struct, index);			
		}

		/// <summary>
		/// ___A_1_Removes all of elements from member vector _struct.
		/// </summary>
		public void removeAll_struct() {
			removeAllMemberBusinessElement(m__struct, v__struct);
		}

		/// <summary>
		/// ___A_1_Removes the member element at the specified position
		/// from member vector _struct.
		///
		/// @param index user__defined element to be removed from the vector of members.
		/// @return true
		/// @exception BoDataTypeException Index out of range
		/// </summary>
		public void remove_structAt(int index) {
			// The string names the vector in the exception raised for an index out of range.
			removeMemberBusinessElementAt(m__struct, v__struct, index, "v__struct");
		}

		/// <summary>
		/// ___A_1_Removes the specific user__defined element from member vector _struct.
		///
		/// @param p__struct user__defined element to be removed from the vector of members.
		/// @return true if elements existed and removed
		/// @exception BoDataTypeException Illegal attempt to remove and empty vector
		/// </summary>
		public bool remove_struct(_struct p__struct) {
			// Removal goes by the element given; the summary documents an exception for an empty
			// vector.
			return removeMemberBusinessElement(m__struct, p__struct, v__struct, "v__struct");
		}
	


		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Static constructor.
		/// </summary>
		static arr_struct_in () {
			// member/vector indexes (0 .. n)
			m__struct = 0;
			v__struct = 0;
			c__struct = 0;

			// Dimension infos
			s_memberCount = 1; 	// direct members + direct vector names
			s_vectorCount = 1;	// direct vector names
			s_typeCount   = 1;	// number of elements in the following array

			s_typeElements= new Type[s_typeCount];

			// _struct must be initialized first so its type is registered as a dependency before
			// this class.
			s_typeElements[0] = _struct.initializeClass();
			setNames(Type.GetType(_TYPE_NAME),					new String [] { _TAG_NAME, "arr_struct_in" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Init businessobject reflection infos
			initializeTypeInfo(_TYPE_NAME,
							   _TAG_NAME,
							   s_memberCount,
							   s_vectorCount,
							   s_typeElements,
						       false);

			// Registers the tag with its member, vector and type slot, so the XML elements are
			// read into the list.
			registerTagName(_TYPE_NAME, TAG__struct, m__struct, v__struct, c__struct);
		}
	}
}
