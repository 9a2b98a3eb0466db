namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class DataTypes.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.DataTypes'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class DataTypes : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "tmboa120";
		/// <summary>
		/// Static initializers run in textual order before the static constructor, so this and
		/// every count below are set by the time registration runs.
		/// </summary>
		private static string _TYPE_NAME = typeof(DataTypes).AssemblyQualifiedName;
		/// <summary>
		/// Short tags such as dou1 and lon1 are the table field names, so they must not be renamed
		/// to match the C# names.
		/// </summary>
		private static string TAG_double1 = "dou1";
		private static string TAG_double2 = "dou2";
		private static string TAG_long1 = "lon1";
		private static string TAG_long2 = "lon2";
		private static string TAG_string1 = "str1";
		private static string TAG_string2 = "str2";
		
		// Member Indices
		private static int m_double1 = 0;
		/// <summary>
		/// Indices 0 to 5 must stay contiguous and match s_memberCount; adding a member means
		/// adding an index, raising the count and registering the tag.
		/// </summary>
		private static int m_double2 = 1;
		private static int m_long1 = 2;
		private static int m_long2 = 3;
		private static int m_string1 = 4;
		private static int m_string2 = 5;
		/// <summary>
		/// Six members; it must equal the highest index plus one.
		/// </summary>
		private static int s_memberCount = 6;
		
		// Vector Indices
		private static int s_vectorCount = 0;
		
		// Type Indices
		private static int s_typeCount = 0;
		
		// Object Dependencies
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// constructors

		public DataTypes() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Used by DataTypesManager to wrap the row that a query returns.
		/// </summary>
		public DataTypes(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method getDouble1
		/// Type-safe accessor method for the javadoc:
		/// <p><i>double1</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>double</b></returns>
		public double getDouble1()
		{
			// Unboxing to double fails if the member is unset and comes back as null.
			return (double) this.getPrimalMember(TypeCode.Double, m_double1, null, true);
		}


		/// <summary>
		/// Method hasDouble1
		/// </summary>
		/// <returns><b>bool</b> Returns true if double1 was sent by the Class 'RegressionTest.Typesafe.DataTypes'.</returns>
		public bool hasDouble1()
		{
			// Check presence first, because the typed getters cast directly and cannot return a
			// missing value.
			return this.hasMember(m_double1);
		}

		/// <summary>
		/// Method setDouble1
		/// Type-safe accessor method for the javadoc:
		/// <p><i>double1</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_double1">double</param>
		public void setDouble1(double p_double1)
		{
			this.setPrimalMember(TypeCode.Double, m_double1, p_double1, TAG_double1, true);
		}

		/// <summary>
		/// Method getDouble2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>double2</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>double</b></returns>
		public double getDouble2()
		{
			return (double) this.getPrimalMember(TypeCode.Double, m_double2, null, true);
		}


		/// <summary>
		/// Method hasDouble2
		/// </summary>
		/// <returns><b>bool</b> Returns true if double2 was sent by the Class 'RegressionTest.Typesafe.DataTypes'.</returns>
		public bool hasDouble2()
		{
			return this.hasMember(m_double2);
		}

		/// <summary>
		/// Method setDouble2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>double2</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_double2">double</param>
		public void setDouble2(double p_double2)
		{
			this.setPrimalMember(TypeCode.Double, m_double2, p_double2, TAG_double2, true);
		}

		/// <summary>
		/// Method getLong1
		/// Type-safe accessor method for the javadoc:
		/// <p><i></i><i>long1</i><br>
		/// Tag Name: lon1<br>
		/// parameter variable<br>
		/// Field Name#1: lon1
		/// </p>
		/// </summary>
		/// <returns><b>int</b></returns>
		public int getLong1()
		{
			// Named long, but the member is a 32-bit Int32; the query parameters for lon1 are
			// likewise declared as i4.
			return (int) this.getPrimalMember(TypeCode.Int32, m_long1, null, true);
		}


		/// <summary>
		/// Method hasLong1
		/// </summary>
		/// <returns><b>bool</b> Returns true if long1 was sent by the Class 'RegressionTest.Typesafe.DataTypes'.</returns>
		public bool hasLong1()
		{
			return this.hasMember(m_long1);
		}

		/// <summary>
		/// Method setLong1
		/// Type-safe accessor method for the javadoc:
		/// <p><i>long1</i><br>
		/// Tag Name: lon1<br>
		/// parameter variable<br>
		/// Field Name#1: lon1
		/// </p>
		/// </summary>
		/// <param name="p_long1">int</param>
		public void setLong1(int p_long1)
		{
			// The value must fit in Int32, and the setter signature already enforces this.
			this.setPrimalMember(TypeCode.Int32, m_long1, p_long1, TAG_long1, true);
		}

		/// <summary>
		/// Method getLong2
		/// Type-safe accessor method for the javadoc:
		/// <p><i></i><i>long2</i><br>
		/// Tag Name: lon2<br>
		/// parameter variable<br>
		/// Field Name#1: lon2
		/// </p>
		/// </summary>
		/// <returns><b>int</b></returns>
		public int getLong2()
		{
			// Same Int32 mapping as getLong1, for field lon2.
			return (int) this.getPrimalMember(TypeCode.Int32, m_long2, null, true);
		}


		/// <summary>
		/// Method hasLong2
		/// </summary>
		/// <returns><b>bool</b> Returns true if long2 was sent by the Class 'RegressionTest.Typesafe.DataTypes'.</returns>
		public bool hasLong2()
		{
			return this.hasMember(m_long2);
		}

		/// <summary>
		/// Method setLong2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>long2</i><br>
		/// Tag Name: lon2<br>
		/// parameter variable<br>
		/// Field Name#1: lon2
		/// </p>
		/// </summary>
		/// <param name="p_long2">int</param>
		public void setLong2(int p_long2)
		{
			this.setPrimalMember(TypeCode.Int32, m_long2, p_long2, TAG_long2, true);
		}

		/// <summary>
		/// Method getString1
		/// Type-safe accessor method for the javadoc:
		/// <p><i></i><i>string1</i><br>
		/// Tag Name: str1<br>
		/// parameter variable<br>
		/// Field Name#1: str1
		/// </p>
		/// </summary>
		/// <returns><b>string</b></returns>
		public string getString1()
		{
			// A reference cast, so an unset member returns null here instead of throwing, unlike
			// the numeric getters.
			return (string) this.getPrimalMember(TypeCode.String, m_string1, null, true);
		}


		/// <summary>
		/// Method hasString1
		/// </summary>
		/// <returns><b>bool</b> Returns true if string1 was sent by the Class 'RegressionTest.Typesafe.DataTypes'.</returns>
		public bool hasString1()
		{
			return this.hasMember(m_string1);
		}

		/// <summary>
		/// Method setString1
		/// Type-safe accessor method for the javadoc:
		/// <p><i>string1</i><br>
		/// Tag Name: str1<br>
		/// parameter variable<br>
		/// Field Name#1: str1
		/// </p>
		/// </summary>
		/// <param name="p_string1">string</param>
		public void setString1(string p_string1)
		{
			// Passing null goes straight to setPrimalMember; what is stored then depends on the
			// base class.
			this.setPrimalMember(TypeCode.String, m_string1, p_string1, TAG_string1, true);
		}

		/// <summary>
		/// Method getString2
		/// Type-safe accessor method for the javadoc:
		/// <p><i></i><i>string2</i><br>
		/// Tag Name: str2<br>
		/// parameter variable<br>
		/// Field Name#1: str2
		/// </p>
		/// </summary>
		/// <returns><b>string</b></returns>
		public string getString2()
		{
			// Like getString1, may return null when the member was not sent.
			return (string) this.getPrimalMember(TypeCode.String, m_string2, null, true);
		}


		/// <summary>
		/// Method hasString2
		/// </summary>
		/// <returns><b>bool</b> Returns true if string2 was sent by the Class 'RegressionTest.Typesafe.DataTypes'.</returns>
		public bool hasString2()
		{
			return this.hasMember(m_string2);
		}

		/// <summary>
		/// Method setString2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>string2</i><br>
		/// Tag Name: str2<br>
		/// parameter variable<br>
		/// Field Name#1: str2
		/// </p>
		/// </summary>
		/// <param name="p_string2">string</param>
		public void setString2(string p_string2)
		{
			this.setPrimalMember(TypeCode.String, m_string2, p_string2, TAG_string2, true);
		}

		/// <summary>
		/// Method initializeClass
		/// Loads the type-safe wrapper class.
		/// </summary>
		/// <returns><b>Type</b> The type of the wrapper class.</returns>
		public static Type initializeClass()
		{
			// DataTypesManager calls this to make sure registration has run before queries build
			// DataTypes objects.
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// The order matches the other wrappers: names, dependencies, type info, then one tag per
		/// member index.
		/// </summary>
		static DataTypes()
		{
			
			// The array pairs the table tag tmboa120 with the class name.
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "DataTypes"});

			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// Each tag is bound to its member index; if a pair is mismatched, the values land in
			// the wrong member.
			BusinessObject.registerTagName(_TYPE_NAME, TAG_double1, m_double1, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_double2, m_double2, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_long1, m_long1, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_long2, m_long2, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_string1, m_string1, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_string2, m_string2, -1, -1);
		}
	}

}
