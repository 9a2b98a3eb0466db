/*
 * Gives a BusinessObject typed get, set and has methods for forty-four values: twenty-two kinds of
 * value (integers of each width, reals, booleans, dates, strings, bytes and XML), each appearing
 * once as a _test member and once as an _attribute member. Each accessor forwards to the base
 * class with a fixed TypeCode, an index from the m__ constants and, where needed, a tag from the
 * TAG__ constants, then casts the boxed result to the declared type. The static constructor pairs
 * every tag with its index in the base class, and the C# runtime runs it before any accessor can
 * be reached. The tag, index and count tables are static and shared by all instances, so they must
 * be changed together.
 */
using System;
using System.Xml;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	// Shut up the compiler warnings about property accessors
    #pragma warning disable 1591

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    
    public class datatypestest: BusinessObject
    {

		// ********************************************************************
        // Tag Names for CBO companion class definitions
        // ********************************************************************

		public static string _TAG_NAME                    = "datatypestest";
		/// <summary>
		/// Type.GetType is given the namespace-qualified name and this keeps the assembly-qualified
		/// form, which the default constructor, setNames, setDependencies, initializeTypeInfo and
		/// every registerTagName call use. If the class or namespace is renamed without editing
		/// this string, GetType returns null, reading AssemblyQualifiedName throws, and the type
		/// fails with a TypeInitializationException on first use.
		/// </summary>
		private static string _TYPE_NAME = Type.GetType( "RegressionTest.Typesafe.datatypestest" ).AssemblyQualifiedName ;
    
        /// <summary>
        /// Tags for the twenty-two _test members; each setter passes its tag and the static
        /// constructor pairs it with the m__ index of the same suffix. The tag text ends in _type
        /// and the member name does not, so anything that matches on tags must use these strings
        /// rather than the member names.
        /// </summary>
        private static string TAG__enumeration_test = "_enumeration_test_type";
        private static string TAG__string_test = "_string_test_type";
        private static string TAG__number_test = "_number_test_type";
        private static string TAG__int_test = "_int_test_type";
        private static string TAG__boolean_test = "_boolean_test_type";
        /// <summary>
        /// Only this _test tag and dateTime_attribute belong to members stored with
        /// TypeCode.DateTime; the other date and time tags belong to members stored as plain
        /// strings.
        /// </summary>
        private static string TAG__dateTime_test = "_dateTime_test_type";
        private static string TAG__dateTime_tz_test = "_dateTime_tz_test_type";
        private static string TAG__date_test = "_date_test_type";
        private static string TAG__time_test = "_time_test_type";
        private static string TAG__time_tz_test = "_time_tz_test_type";
        private static string TAG__i1_test = "_i1_test_type";
        private static string TAG__i2_test = "_i2_test_type";
        private static string TAG__i4_test = "_i4_test_type";
        private static string TAG__i8_test = "_i8_test_type";
        private static string TAG__ui1_test = "_ui1_test_type";
        private static string TAG__ui2_test = "_ui2_test_type";
        private static string TAG__ui4_test = "_ui4_test_type";
        private static string TAG__ui8_test = "_ui8_test_type";
        private static string TAG__r4_test = "_r4_test_type";
        private static string TAG__r8_test = "_r8_test_type";
        /// <summary>
        /// The two bin_base64 members and the two xml_node members are the only ones whose tags go
        /// with non-primitive type codes, Object and Empty.
        /// </summary>
        private static string TAG__bin_base64_test = "_bin_base64_test_type";
        private static string TAG__xml_node_test = "_xml_node_test_type";
        /// <summary>
        /// Tags for the twenty-two _attribute members. Unlike the _test tags these are passed to
        /// getPrimalMember as well as to setPrimalMember, and they are the key hasAttribute checks,
        /// so editing one changes the read, the write and the presence check at once.
        /// </summary>
        private static string TAG__enumeration_attribute = "enumeration_attribute";
        private static string TAG__string_attribute = "string_attribute";
        private static string TAG__number_attribute = "number_attribute";
        private static string TAG__int_attribute = "int_attribute";
        private static string TAG__boolean_attribute = "boolean_attribute";
        private static string TAG__dateTime_attribute = "dateTime_attribute";
        private static string TAG__dateTime_tz_attribute = "dateTime_tz_attribute";
        private static string TAG__date_attribute = "date_attribute";
        private static string TAG__time_attribute = "time_attribute";
        private static string TAG__time_tz_attribute = "time_tz_attribute";
        private static string TAG__i1_attribute = "i1_attribute";
        private static string TAG__i2_attribute = "i2_attribute";
        private static string TAG__i4_attribute = "i4_attribute";
        private static string TAG__i8_attribute = "i8_attribute";
        private static string TAG__ui1_attribute = "ui1_attribute";
        private static string TAG__ui2_attribute = "ui2_attribute";
        private static string TAG__ui4_attribute = "ui4_attribute";
        private static string TAG__ui8_attribute = "ui8_attribute";
        private static string TAG__r4_attribute = "r4_attribute";
        private static string TAG__r8_attribute = "r8_attribute";
        private static string TAG__bin_base64_attribute = "bin_base64_attribute";
        private static string TAG__xml_node_attribute = "xml_node_attribute";

		// ********************************************************************
        // Member/Vector/Type counts
        // ********************************************************************

		private static int s_memberCount = 44;
		/// <summary>
		/// There are no vector members. s_memberCount above equals the number of m__ indices, 0
		/// through 43; a new member needs a new index, a raised count, a tag and a registration.
		/// </summary>
		private static int s_vectorCount = 0;
		private static int s_typeCount = 0;
		/// <summary>
		/// Static field initializers run in textual order, so s_typeCount is already 0 when this
		/// line runs and the array is empty; the same empty array goes to both setDependencies and
		/// initializeTypeInfo.
		/// </summary>
		private static Type[] s_typeElements = new Type[ s_typeCount ];

		// ********************************************************************
        // Member Id Constants
        // ********************************************************************

		private static int m__enumeration_test = 0;
		/// <summary>
		/// Indices 0 to 21 belong to the _test members and are the key that the _test has_ methods
		/// pass to hasMember. Indices 22 to 43 belong to the _attribute members, whose has_ methods
		/// check by tag instead.
		/// </summary>
		private static int m__string_test = 1;
		private static int m__number_test = 2;
		private static int m__int_test = 3;
		private static int m__boolean_test = 4;
		private static int m__dateTime_test = 5;
		private static int m__dateTime_tz_test = 6;
		private static int m__date_test = 7;
		private static int m__time_test = 8;
		private static int m__time_tz_test = 9;
		private static int m__i1_test = 10;
		private static int m__i2_test = 11;
		private static int m__i4_test = 12;
		private static int m__i8_test = 13;
		private static int m__ui1_test = 14;
		private static int m__ui2_test = 15;
		private static int m__ui4_test = 16;
		private static int m__ui8_test = 17;
		private static int m__r4_test = 18;
		private static int m__r8_test = 19;
		private static int m__bin_base64_test = 20;
		private static int m__xml_node_test = 21;
		/// <summary>
		/// The attribute indices follow the last _test index, 21, with no gap. For example,
		/// m__xml_node_attribute is 22 + 21 = 43, the highest slot below s_memberCount of 44.
		/// </summary>
		private static int m__enumeration_attribute = 22;
		private static int m__string_attribute = 23;
		private static int m__number_attribute = 24;
		private static int m__int_attribute = 25;
		private static int m__boolean_attribute = 26;
		private static int m__dateTime_attribute = 27;
		private static int m__dateTime_tz_attribute = 28;
		private static int m__date_attribute = 29;
		private static int m__time_attribute = 30;
		private static int m__time_tz_attribute = 31;
		private static int m__i1_attribute = 32;
		private static int m__i2_attribute = 33;
		private static int m__i4_attribute = 34;
		private static int m__i8_attribute = 35;
		private static int m__ui1_attribute = 36;
		private static int m__ui2_attribute = 37;
		private static int m__ui4_attribute = 38;
		private static int m__ui8_attribute = 39;
		private static int m__r4_attribute = 40;
		private static int m__r8_attribute = 41;
		private static int m__bin_base64_attribute = 42;
		/// <summary>
		/// The highest index; a member added after it takes 44, and s_memberCount must then become
		/// 45.
		/// </summary>
		private static int m__xml_node_attribute = 43;

        // ********************************************************************
        // Constructors
        // ********************************************************************

		public datatypestest(): base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Hands an existing BusinessObject to the base constructor instead of the type name, so
		/// these typed accessors can be used on it. Whether its data is shared or copied is decided
		/// by the base class.
		/// </summary>
		public datatypestest(BusinessObject bo) : base(bo) { ; }
	
    
        // ********************************************************************
        // Accessors for Primal member: _enumeration_test
        // Enumeration int
        // ********************************************************************


        public int get_enumeration_test()
        {
            // Every _test getter passes a null tag and true; every _attribute getter passes its
            // tag and false. The boxed result is unboxed straight to int, which needs a boxed
            // Int32: a null from an unset member throws NullReferenceException, so call
            // has_enumeration_test first.
            return( (int)getPrimalMember(  TypeCode.Int32, m__enumeration_test, null, true  ) );
        }

        /// <summary>
        /// _test presence is checked by member index through hasMember, here index 0, not by tag.
        /// Compare has_enumeration_attribute, which asks hasAttribute by tag.
        /// </summary>
        public bool has_enumeration_test()
        {
            return ( hasMember(  m__enumeration_test ) );
        }

        /// <summary>
        /// The setter also passes TAG__enumeration_test, so the tag written here and the one
        /// registered in the static constructor must be the same string. The enumeration is stored
        /// as a plain Int32 and no range is checked here, so any int is accepted.
        /// </summary>
        public void set_enumeration_test( int p__enumeration_test )
        {
            setPrimalMember(  TypeCode.Int32, m__enumeration_test, p__enumeration_test, TAG__enumeration_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _string_test
        // 
        // ********************************************************************


        public String get_string_test()
        {
            // Casting to String is a reference cast, so a null result comes back as null instead
            // of throwing, unlike the value-typed getters such as get_int_test.
            return (String)( getPrimalMember(  TypeCode.String, m__string_test, null, true  ) );
        }

        public bool has_string_test()
        {
            return ( hasMember(  m__string_test ) );
        }

        public void set_string_test(String p__string_test )
        {
            // No null or length check happens here; a null or empty string goes to setPrimalMember
            // unchanged with TypeCode.String.
            setPrimalMember(  TypeCode.String, m__string_test, p__string_test, TAG__string_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _number_test
        // 
        // ********************************************************************


        public String get_number_test()
        {
            // The number member uses TypeCode.String, not a numeric code, so callers pass and
            // receive text such as "12.50" and do any parsing themselves.
            return (String)( getPrimalMember(  TypeCode.String, m__number_test, null, true  ) );
        }

        public bool has_number_test()
        {
            return ( hasMember(  m__number_test ) );
        }

        public void set_number_test(String p__number_test )
        {
            setPrimalMember(  TypeCode.String, m__number_test, p__number_test, TAG__number_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _int_test
        // 
        // ********************************************************************


        public int get_int_test()
        {
            // get_int_test and get_i4_test use the same TypeCode.Int32 and cast; they differ only
            // by index, 3 against 12, and by tag.
            return( (int)getPrimalMember(  TypeCode.Int32, m__int_test, null, true  ) );
        }

        public bool has_int_test()
        {
            return ( hasMember(  m__int_test ) );
        }

        public void set_int_test( int p__int_test )
        {
            setPrimalMember(  TypeCode.Int32, m__int_test, p__int_test, TAG__int_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _boolean_test
        // 
        // ********************************************************************


        public bool get_boolean_test()
        {
            // Unboxing to bool needs a boxed Boolean. A stored Int32 1 would throw
            // InvalidCastException here rather than become true, and a null result throws
            // NullReferenceException.
            return (bool)( getPrimalMember(  TypeCode.Boolean, m__boolean_test, null, true  ) );
        }

        public bool has_boolean_test()
        {
            return ( hasMember(  m__boolean_test ) );
        }

        public void set_boolean_test( bool p__boolean_test )
        {
            // The value is boxed as a Boolean with TypeCode.Boolean, which matches what
            // get_boolean_test unboxes.
            setPrimalMember(  TypeCode.Boolean, m__boolean_test, p__boolean_test, TAG__boolean_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _dateTime_test
        // 
        // ********************************************************************


        public DateTime get_dateTime_test()
        {
            // DateTime is a value type, so a null result throws here just as in the integer
            // getters. Among the five date and time _test members, only this one uses
            // TypeCode.DateTime.
            return (DateTime)( getPrimalMember(  TypeCode.DateTime, m__dateTime_test, null, true  ) );
        }

        public bool has_dateTime_test()
        {
            return ( hasMember(  m__dateTime_test ) );
        }

        public void set_dateTime_test(DateTime p__dateTime_test )
        {
            // The DateTime is boxed with its Kind unchanged; this method does no conversion to or
            // from any time zone.
            setPrimalMember(  TypeCode.DateTime, m__dateTime_test, p__dateTime_test, TAG__dateTime_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _dateTime_tz_test
        // 
        // ********************************************************************


        public String get_dateTime_tz_test()
        {
            // The time-zone variant is carried as TypeCode.String, so its offset is whatever text
            // the caller supplies; nothing in this class parses or checks it.
            return (String)( getPrimalMember(  TypeCode.String, m__dateTime_tz_test, null, true  ) );
        }

        public bool has_dateTime_tz_test()
        {
            return ( hasMember(  m__dateTime_tz_test ) );
        }

        public void set_dateTime_tz_test(String p__dateTime_tz_test )
        {
            setPrimalMember(  TypeCode.String, m__dateTime_tz_test, p__dateTime_tz_test, TAG__dateTime_tz_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _date_test
        // 
        // This date is missing the trialing "Z".
        // ********************************************************************


        public String get_date_test()
        {
            // Uses the same String path as dateTime_tz_test. This class adds or strips no suffix,
            // so the text read back is whatever the base class holds for index 7.
            return (String)( getPrimalMember(  TypeCode.String, m__date_test, null, true  ) );
        }

        public bool has_date_test()
        {
            return ( hasMember(  m__date_test ) );
        }

        public void set_date_test(String p__date_test )
        {
            setPrimalMember(  TypeCode.String, m__date_test, p__date_test, TAG__date_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _time_test
        // 
        // 
        // ********************************************************************


        public String get_time_test()
        {
            // Time values also go through TypeCode.String, so a caller that needs a TimeSpan or
            // DateTime must parse the result itself.
            return (String)( getPrimalMember(  TypeCode.String, m__time_test, null, true  ) );
        }

        public bool has_time_test()
        {
            return ( hasMember(  m__time_test ) );
        }

        public void set_time_test(String p__time_test )
        {
            setPrimalMember(  TypeCode.String, m__time_test, p__time_test, TAG__time_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _time_tz_test
        // 
        // Same as time_test, but  with time zone. SendTime will be the server's  
        // time zone.
        // ********************************************************************


        public String get_time_tz_test()
        {
            // Same String path as get_time_test at index 9; the zone text is not interpreted here.
            return (String)( getPrimalMember(  TypeCode.String, m__time_tz_test, null, true  ) );
        }

        public bool has_time_tz_test()
        {
            return ( hasMember(  m__time_tz_test ) );
        }

        public void set_time_tz_test(String p__time_tz_test )
        {
            setPrimalMember(  TypeCode.String, m__time_tz_test, p__time_tz_test, TAG__time_tz_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _i1_test
        // 
        // ********************************************************************


        public SByte get_i1_test()
        {
            // The unbox needs a boxed SByte, range -128 to 127. A value held as any other integer
            // type, even a small one, makes this cast throw InvalidCastException instead of
            // narrowing.
            return (SByte)( getPrimalMember(  TypeCode.SByte, m__i1_test, null, true  ) );
        }

        public bool has_i1_test()
        {
            return ( hasMember(  m__i1_test ) );
        }

        public void set_i1_test( SByte p__i1_test )
        {
            // The parameter type fixes the range. A C# caller needs an explicit (sbyte) cast for a
            // value like 200, which wraps to 200 - 256 = -56 in an unchecked context.
            setPrimalMember(  TypeCode.SByte, m__i1_test, p__i1_test, TAG__i1_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _i2_test
        // 
        // ********************************************************************


        public Int16 get_i2_test()
        {
            // Int16 holds -32768 to 32767. As with every value-typed getter, a null result throws
            // NullReferenceException and a boxed Int32 throws InvalidCastException.
            return (Int16)( getPrimalMember(  TypeCode.Int16, m__i2_test, null, true  ) );
        }

        public bool has_i2_test()
        {
            return ( hasMember(  m__i2_test ) );
        }

        public void set_i2_test( Int16 p__i2_test )
        {
            setPrimalMember(  TypeCode.Int16, m__i2_test, p__i2_test, TAG__i2_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _i4_test
        // 
        // ********************************************************************


        public int get_i4_test()
        {
            // Same Int32 code and cast as get_int_test; only index 12 and the tag differ.
            return( (int)getPrimalMember(  TypeCode.Int32, m__i4_test, null, true  ) );
        }

        public bool has_i4_test()
        {
            return ( hasMember(  m__i4_test ) );
        }

        public void set_i4_test( int p__i4_test )
        {
            setPrimalMember(  TypeCode.Int32, m__i4_test, p__i4_test, TAG__i4_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _i8_test
        // 
        // ********************************************************************


        public Int64 get_i8_test()
        {
            // Int64 is needed for values beyond ±2147483647, such as 3000000000, which would not
            // fit the i4 member.
            return (Int64)( getPrimalMember(  TypeCode.Int64, m__i8_test, null, true  ) );
        }

        public bool has_i8_test()
        {
            return ( hasMember(  m__i8_test ) );
        }

        public void set_i8_test( Int64 p__i8_test )
        {
            setPrimalMember(  TypeCode.Int64, m__i8_test, p__i8_test, TAG__i8_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _ui1_test
        // 
        // ********************************************************************


        public Byte get_ui1_test()
        {
            // The unsigned counterpart of i1, range 0 to 255. The same bit pattern that reads as
            // -56 through i1 reads as 200 here.
            return (Byte)( getPrimalMember(  TypeCode.Byte, m__ui1_test, null, true  ) );
        }

        public bool has_ui1_test()
        {
            return ( hasMember(  m__ui1_test ) );
        }

        public void set_ui1_test( Byte p__ui1_test )
        {
            setPrimalMember(  TypeCode.Byte, m__ui1_test, p__ui1_test, TAG__ui1_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _ui2_test
        // 
        // ********************************************************************


        public UInt16 get_ui2_test()
        {
            // UInt16 holds 0 to 65535; the unbox needs exactly a boxed UInt16, not an Int32 of the
            // same value.
            return (UInt16)( getPrimalMember(  TypeCode.UInt16, m__ui2_test, null, true  ) );
        }

        public bool has_ui2_test()
        {
            return ( hasMember(  m__ui2_test ) );
        }

        public void set_ui2_test( UInt16 p__ui2_test )
        {
            setPrimalMember(  TypeCode.UInt16, m__ui2_test, p__ui2_test, TAG__ui2_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _ui4_test
        // 
        // ********************************************************************


        public UInt32 get_ui4_test()
        {
            // UInt32 reaches 4294967295, beyond the 2147483647 of the i4 member, so values above
            // that limit only fit here or in wider members.
            return (UInt32)( getPrimalMember(  TypeCode.UInt32, m__ui4_test, null, true  ) );
        }

        public bool has_ui4_test()
        {
            return ( hasMember(  m__ui4_test ) );
        }

        public void set_ui4_test( UInt32 p__ui4_test )
        {
            setPrimalMember(  TypeCode.UInt32, m__ui4_test, p__ui4_test, TAG__ui4_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _ui8_test
        // 
        // ********************************************************************


        public UInt64 get_ui8_test()
        {
            // UInt64 reaches 18446744073709551615, which Int64 cannot hold; values above
            // 9223372036854775807 fit only this member.
            return (UInt64)( getPrimalMember(  TypeCode.UInt64, m__ui8_test, null, true  ) );
        }

        public bool has_ui8_test()
        {
            return ( hasMember(  m__ui8_test ) );
        }

        public void set_ui8_test( UInt64 p__ui8_test )
        {
            setPrimalMember(  TypeCode.UInt64, m__ui8_test, p__ui8_test, TAG__ui8_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _r4_test
        // 
        // ********************************************************************


        public Single get_r4_test()
        {
            // Single keeps about seven significant digits. Setting 0.1f and widening the result to
            // double shows 0.100000001490116, so compare r4 results with a tolerance.
            return (Single)( getPrimalMember(  TypeCode.Single, m__r4_test, null, true  ) );
        }

        public bool has_r4_test()
        {
            return ( hasMember(  m__r4_test ) );
        }

        public void set_r4_test( Single p__r4_test )
        {
            setPrimalMember(  TypeCode.Single, m__r4_test, p__r4_test, TAG__r4_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _r8_test
        // 
        // ********************************************************************


        public Double get_r8_test()
        {
            // Double needs a boxed Double; a boxed Single from elsewhere would make this cast
            // throw InvalidCastException even though float converts to double implicitly.
            return (Double)( getPrimalMember(  TypeCode.Double, m__r8_test, null, true  ) );
        }

        public bool has_r8_test()
        {
            return ( hasMember(  m__r8_test ) );
        }

        public void set_r8_test( Double p__r8_test )
        {
            setPrimalMember(  TypeCode.Double, m__r8_test, p__r8_test, TAG__r8_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _bin_base64_test
        // 
        // ********************************************************************


        public  byte[] get_bin_base64_test()
        {
            // Binary data uses TypeCode.Object because TypeCode has no entry for arrays. The
            // reference cast means an unset member returns null rather than throwing.
            return (byte[])( getPrimalMember(  TypeCode.Object, m__bin_base64_test, null, true  ) );
        }

        public bool has_bin_base64_test()
        {
            return ( hasMember(  m__bin_base64_test ) );
        }

        public void set_bin_base64_test(  byte[] p__bin_base64_test )
        {
            // No encoding happens in this method; the byte array goes to setPrimalMember as given,
            // and a null array is passed on as well.
            setPrimalMember(  TypeCode.Object, m__bin_base64_test, p__bin_base64_test, TAG__bin_base64_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal member: _xml_node_test
        // 
        // ********************************************************************


        public XmlDocument get_xml_node_test()
        {
            // The xml_node members are the only ones passed TypeCode.Empty, which keeps them apart
            // from the byte-array members that use TypeCode.Object. The result must be an
            // XmlDocument: an XmlElement or other XmlNode would make the cast throw
            // InvalidCastException.
            return (XmlDocument)( getPrimalMember(  TypeCode.Empty, m__xml_node_test, null, true  ) );
        }

        /// <summary>
        /// Checks index 21 through hasMember, like every other _test presence check.
        /// </summary>
        public bool has_xml_node_test()
        {
            return ( hasMember(  m__xml_node_test ) );
        }

        // Although type of param is specified as "XmlDocument", this does not get marshalled properly by the asp clsBO
        // wrapper.  To set it in VB you must give an XMLDOMDocument2 ( or 6.0 ) object parameter ( isn't implicitly 
        // converted ). The same happens for XmlElement, XmlNode, XmlDeclaration.  XmlElement does survive a round trip 
        // through clsBO, appearing as an XMLDOMDocument2 object .

        public void set_xml_node_test( XmlDocument p__xml_node_test )
        {
            // This must pass the same TypeCode.Empty as get_xml_node_test, or the getter and
            // setter would disagree about how index 21 is typed.
            setPrimalMember(  TypeCode.Empty, m__xml_node_test, p__xml_node_test, TAG__xml_node_test, true );
        }

    
        // ********************************************************************
        // Accessors for Primal attribute: enumeration_attribute
        // 
        // Enumeration int
        // ********************************************************************


        public int get_enumeration_attribute()
        {
            // Both the index, 22, and the tag go to getPrimalMember here, so they must name the
            // same member that the static constructor pairs together. The unboxing cast throws on
            // a null result, so check has_enumeration_attribute first.
            return( (int)getPrimalMember(  TypeCode.Int32, m__enumeration_attribute, TAG__enumeration_attribute, false  ) );
        }

        public void set_enumeration_attribute( int p__enumeration_attribute )
        {
            // Like every _attribute setter, this passes false where the _test setters pass true;
            // the tag argument is the same string the getter uses.
            setPrimalMember(  TypeCode.Int32, m__enumeration_attribute, p__enumeration_attribute, TAG__enumeration_attribute, false );
        }

        /// <summary>
        /// Attribute presence is checked by tag through hasAttribute; the index 22 used by get and
        /// set is not consulted here.
        /// </summary>
        public bool has_enumeration_attribute()
        {
            return ( hasAttribute(  TAG__enumeration_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: string_attribute
        // 
        // ********************************************************************


        public String get_string_attribute()
        {
            // A reference cast, so a missing attribute that comes back null is returned as null
            // rather than throwing.
            return (String)( getPrimalMember(  TypeCode.String, m__string_attribute, TAG__string_attribute, false  ) );
        }

        public void set_string_attribute(String p__string_attribute )
        {
            setPrimalMember(  TypeCode.String, m__string_attribute, p__string_attribute, TAG__string_attribute, false );
        }

        public bool has_string_attribute()
        {
            return ( hasAttribute(  TAG__string_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: number_attribute
        // 
        // ********************************************************************


        public String get_number_attribute()
        {
            // Like number_test, this is text under TypeCode.String, so callers parse any numeric
            // value themselves.
            return (String)( getPrimalMember(  TypeCode.String, m__number_attribute, TAG__number_attribute, false  ) );
        }

        public void set_number_attribute(String p__number_attribute )
        {
            setPrimalMember(  TypeCode.String, m__number_attribute, p__number_attribute, TAG__number_attribute, false );
        }

        public bool has_number_attribute()
        {
            return ( hasAttribute(  TAG__number_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: int_attribute
        // 
        // ********************************************************************


        public int get_int_attribute()
        {
            // Same Int32 path as get_enumeration_attribute and get_i4_attribute; only index 25 and
            // the tag differ.
            return( (int)getPrimalMember(  TypeCode.Int32, m__int_attribute, TAG__int_attribute, false  ) );
        }

        public void set_int_attribute( int p__int_attribute )
        {
            setPrimalMember(  TypeCode.Int32, m__int_attribute, p__int_attribute, TAG__int_attribute, false );
        }

        public bool has_int_attribute()
        {
            return ( hasAttribute(  TAG__int_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: boolean_attribute
        // 
        // ********************************************************************


        public bool get_boolean_attribute()
        {
            // Unboxes a Boolean; a null result throws NullReferenceException, so call
            // has_boolean_attribute before reading.
            return (bool)( getPrimalMember(  TypeCode.Boolean, m__boolean_attribute, TAG__boolean_attribute, false  ) );
        }

        public void set_boolean_attribute( bool p__boolean_attribute )
        {
            setPrimalMember(  TypeCode.Boolean, m__boolean_attribute, p__boolean_attribute, TAG__boolean_attribute, false );
        }

        public bool has_boolean_attribute()
        {
            return ( hasAttribute(  TAG__boolean_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: dateTime_attribute
        // 
        // ********************************************************************


        public DateTime get_dateTime_attribute()
        {
            // The only _attribute member carried as TypeCode.DateTime; the tz, date and time
            // attributes below are strings.
            return (DateTime)( getPrimalMember(  TypeCode.DateTime, m__dateTime_attribute, TAG__dateTime_attribute, false  ) );
        }

        public void set_dateTime_attribute(DateTime p__dateTime_attribute )
        {
            setPrimalMember(  TypeCode.DateTime, m__dateTime_attribute, p__dateTime_attribute, TAG__dateTime_attribute, false );
        }

        public bool has_dateTime_attribute()
        {
            return ( hasAttribute(  TAG__dateTime_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: dateTime_tz_attribute
        // 
        // ********************************************************************


        public String get_dateTime_tz_attribute()
        {
            // Zone-aware date-time text under TypeCode.String; nothing here parses or normalises
            // the offset.
            return (String)( getPrimalMember(  TypeCode.String, m__dateTime_tz_attribute, TAG__dateTime_tz_attribute, false  ) );
        }

        public void set_dateTime_tz_attribute(String p__dateTime_tz_attribute )
        {
            setPrimalMember(  TypeCode.String, m__dateTime_tz_attribute, p__dateTime_tz_attribute, TAG__dateTime_tz_attribute, false );
        }

        public bool has_dateTime_tz_attribute()
        {
            return ( hasAttribute(  TAG__dateTime_tz_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: date_attribute
        // 
        // Missing the trailing "Z".
        // 
        // ********************************************************************


        public String get_date_attribute()
        {
            // String date at index 29; the text goes back and forth unchanged as far as this class
            // is concerned.
            return (String)( getPrimalMember(  TypeCode.String, m__date_attribute, TAG__date_attribute, false  ) );
        }

        public void set_date_attribute(String p__date_attribute )
        {
            setPrimalMember(  TypeCode.String, m__date_attribute, p__date_attribute, TAG__date_attribute, false );
        }

        public bool has_date_attribute()
        {
            return ( hasAttribute(  TAG__date_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: time_attribute
        // 
        // ********************************************************************


        public String get_time_attribute()
        {
            // Time text under TypeCode.String; conversion to a time type is left to the caller.
            return (String)( getPrimalMember(  TypeCode.String, m__time_attribute, TAG__time_attribute, false  ) );
        }

        public void set_time_attribute(String p__time_attribute )
        {
            setPrimalMember(  TypeCode.String, m__time_attribute, p__time_attribute, TAG__time_attribute, false );
        }

        public bool has_time_attribute()
        {
            return ( hasAttribute(  TAG__time_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: time_tz_attribute
        // 
        // 
        // ********************************************************************


        public String get_time_tz_attribute()
        {
            // Time-zone text for index 31, handled exactly like time_attribute apart from index
            // and tag.
            return (String)( getPrimalMember(  TypeCode.String, m__time_tz_attribute, TAG__time_tz_attribute, false  ) );
        }

        public void set_time_tz_attribute(String p__time_tz_attribute )
        {
            setPrimalMember(  TypeCode.String, m__time_tz_attribute, p__time_tz_attribute, TAG__time_tz_attribute, false );
        }

        public bool has_time_tz_attribute()
        {
            return ( hasAttribute(  TAG__time_tz_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: i1_attribute
        // 
        // ********************************************************************


        public SByte get_i1_attribute()
        {
            // Needs a boxed SByte, -128 to 127; a boxed value of any other type throws
            // InvalidCastException here.
            return (SByte)( getPrimalMember(  TypeCode.SByte, m__i1_attribute, TAG__i1_attribute, false  ) );
        }

        public void set_i1_attribute( SByte p__i1_attribute )
        {
            setPrimalMember(  TypeCode.SByte, m__i1_attribute, p__i1_attribute, TAG__i1_attribute, false );
        }

        public bool has_i1_attribute()
        {
            return ( hasAttribute(  TAG__i1_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: i2_attribute
        // 
        // ********************************************************************


        public Int16 get_i2_attribute()
        {
            // Int16 range -32768 to 32767; the cast does not narrow wider integers.
            return (Int16)( getPrimalMember(  TypeCode.Int16, m__i2_attribute, TAG__i2_attribute, false  ) );
        }

        public void set_i2_attribute( Int16 p__i2_attribute )
        {
            setPrimalMember(  TypeCode.Int16, m__i2_attribute, p__i2_attribute, TAG__i2_attribute, false );
        }

        public bool has_i2_attribute()
        {
            return ( hasAttribute(  TAG__i2_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: i4_attribute
        // 
        // ********************************************************************


        public int get_i4_attribute()
        {
            // Same Int32 path as int_attribute at index 25; here the index is 34.
            return( (int)getPrimalMember(  TypeCode.Int32, m__i4_attribute, TAG__i4_attribute, false  ) );
        }

        public void set_i4_attribute( int p__i4_attribute )
        {
            setPrimalMember(  TypeCode.Int32, m__i4_attribute, p__i4_attribute, TAG__i4_attribute, false );
        }

        public bool has_i4_attribute()
        {
            return ( hasAttribute(  TAG__i4_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: i8_attribute
        // 
        // ********************************************************************


        public Int64 get_i8_attribute()
        {
            // Int64 unbox at index 35; a boxed Int32 of the same value still throws
            // InvalidCastException.
            return (Int64)( getPrimalMember(  TypeCode.Int64, m__i8_attribute, TAG__i8_attribute, false  ) );
        }

        public void set_i8_attribute( Int64 p__i8_attribute )
        {
            setPrimalMember(  TypeCode.Int64, m__i8_attribute, p__i8_attribute, TAG__i8_attribute, false );
        }

        public bool has_i8_attribute()
        {
            return ( hasAttribute(  TAG__i8_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: ui1_attribute
        // 
        // ********************************************************************


        public Byte get_ui1_attribute()
        {
            // Byte range 0 to 255, the unsigned counterpart of i1_attribute.
            return (Byte)( getPrimalMember(  TypeCode.Byte, m__ui1_attribute, TAG__ui1_attribute, false  ) );
        }

        public void set_ui1_attribute( Byte p__ui1_attribute )
        {
            setPrimalMember(  TypeCode.Byte, m__ui1_attribute, p__ui1_attribute, TAG__ui1_attribute, false );
        }

        public bool has_ui1_attribute()
        {
            return ( hasAttribute(  TAG__ui1_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: ui2_attribute
        // 
        // ********************************************************************


        public UInt16 get_ui2_attribute()
        {
            // UInt16 range 0 to 65535, unboxed exactly as a UInt16.
            return (UInt16)( getPrimalMember(  TypeCode.UInt16, m__ui2_attribute, TAG__ui2_attribute, false  ) );
        }

        public void set_ui2_attribute( UInt16 p__ui2_attribute )
        {
            setPrimalMember(  TypeCode.UInt16, m__ui2_attribute, p__ui2_attribute, TAG__ui2_attribute, false );
        }

        public bool has_ui2_attribute()
        {
            return ( hasAttribute(  TAG__ui2_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: ui4_attribute
        // 
        // ********************************************************************


        public UInt32 get_ui4_attribute()
        {
            // UInt32 range up to 4294967295; a negative Int32 from elsewhere cannot be unboxed
            // here.
            return (UInt32)( getPrimalMember(  TypeCode.UInt32, m__ui4_attribute, TAG__ui4_attribute, false  ) );
        }

        public void set_ui4_attribute( UInt32 p__ui4_attribute )
        {
            setPrimalMember(  TypeCode.UInt32, m__ui4_attribute, p__ui4_attribute, TAG__ui4_attribute, false );
        }

        public bool has_ui4_attribute()
        {
            return ( hasAttribute(  TAG__ui4_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: ui8_attribute
        // 
        // ********************************************************************


        public UInt64 get_ui8_attribute()
        {
            // UInt64 at index 39, the widest integer member; it holds values up to
            // 18446744073709551615.
            return (UInt64)( getPrimalMember(  TypeCode.UInt64, m__ui8_attribute, TAG__ui8_attribute, false  ) );
        }

        public void set_ui8_attribute( UInt64 p__ui8_attribute )
        {
            setPrimalMember(  TypeCode.UInt64, m__ui8_attribute, p__ui8_attribute, TAG__ui8_attribute, false );
        }

        public bool has_ui8_attribute()
        {
            return ( hasAttribute(  TAG__ui8_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: r4_attribute
        // 
        // ********************************************************************


        public Single get_r4_attribute()
        {
            // Single precision, about seven digits; compare results with a tolerance, as with
            // r4_test.
            return (Single)( getPrimalMember(  TypeCode.Single, m__r4_attribute, TAG__r4_attribute, false  ) );
        }

        public void set_r4_attribute( Single p__r4_attribute )
        {
            setPrimalMember(  TypeCode.Single, m__r4_attribute, p__r4_attribute, TAG__r4_attribute, false );
        }

        public bool has_r4_attribute()
        {
            return ( hasAttribute(  TAG__r4_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: r8_attribute
        // 
        // ********************************************************************


        public Double get_r8_attribute()
        {
            // Double at index 41; a boxed Single would throw InvalidCastException despite the
            // implicit widening between the two types.
            return (Double)( getPrimalMember(  TypeCode.Double, m__r8_attribute, TAG__r8_attribute, false  ) );
        }

        public void set_r8_attribute( Double p__r8_attribute )
        {
            setPrimalMember(  TypeCode.Double, m__r8_attribute, p__r8_attribute, TAG__r8_attribute, false );
        }

        public bool has_r8_attribute()
        {
            return ( hasAttribute(  TAG__r8_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: bin_base64_attribute
        // 
        // 
        // ********************************************************************


        public  byte[] get_bin_base64_attribute()
        {
            // TypeCode.Object again, because TypeCode has no entry for byte arrays. A null result
            // comes back as null, since the cast is a reference cast.
            return (byte[])( getPrimalMember(  TypeCode.Object, m__bin_base64_attribute, TAG__bin_base64_attribute, false  ) );
        }

        public void set_bin_base64_attribute(  byte[] p__bin_base64_attribute )
        {
            setPrimalMember(  TypeCode.Object, m__bin_base64_attribute, p__bin_base64_attribute, TAG__bin_base64_attribute, false );
        }

        public bool has_bin_base64_attribute()
        {
            return ( hasAttribute(  TAG__bin_base64_attribute ) );
        }


        // ********************************************************************
        // Accessors for Primal attribute: xml_node_attribute
        // 
        // 
        // ********************************************************************


        public XmlDocument get_xml_node_attribute()
        {
            // Passes TypeCode.Empty with index 43 and the tag. The XmlDocument cast throws
            // InvalidCastException if the stored object is any other node type.
            return (XmlDocument)( getPrimalMember(  TypeCode.Empty, m__xml_node_attribute, TAG__xml_node_attribute, false  ) );
        }

        // Although type of param is specified as "XmlDocument", this does not get marshalled properly by the asp clsBO
        // wrapper.  To set it in VB you must give an XMLDOMDocument2 ( or 6.0 ) object parameter ( isn't implicitly 
        // converted ). The same happens for XmlElement, XmlNode, XmlDeclaration.  XmlElement does survive a round trip 
        // through clsBO, appearing as an XMLDOMDocument2 object .

        public void set_xml_node_attribute( XmlDocument p__xml_node_attribute )
        {
            // Uses the same TypeCode.Empty as get_xml_node_attribute, so both ends agree on how
            // index 43 is typed.
            setPrimalMember(  TypeCode.Empty, m__xml_node_attribute, p__xml_node_attribute, TAG__xml_node_attribute, false );
        }

        public bool has_xml_node_attribute()
        {
            // Checks by tag like every other attribute; the result does not depend on index 43.
            return ( hasAttribute(  TAG__xml_node_attribute ) );
        }


        // ********************************************************************
        // Initialization
        // ********************************************************************


        public static Type initializeClass()
        {
            // Calling this static method makes the runtime run the static constructor first if it
            // has not yet run, so all registrations are done before the Type is returned. The
            // lookup uses the assembly-qualified name and so can resolve the type from other
            // assemblies too.
            return Type.GetType( _TYPE_NAME );
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is built or any static member is
        /// used, so no accessor can run before the registrations. The steps go in this order:
        /// names, dependencies, type info with s_memberCount of 44, then the tag pairs. Each
        /// registered index must therefore lie below 44.
        /// </summary>
        static datatypestest()
        {
            // Name strings
            setNames( Type.GetType( _TYPE_NAME ), new string[] { _TAG_NAME, "datatypestest" } );

            // Dependencies
            setDependencies( Type.GetType( _TYPE_NAME ), s_typeElements);

            // Type Information
            initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

            // Tags
            registerTagName(  _TYPE_NAME, TAG__enumeration_test, m__enumeration_test, -1, -1 );
            // Each call pairs one tag with its index under _TYPE_NAME; all forty-four calls pass
            // the same -1, -1 for the last two arguments.
            registerTagName(  _TYPE_NAME, TAG__string_test, m__string_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__number_test, m__number_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__int_test, m__int_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__boolean_test, m__boolean_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__dateTime_test, m__dateTime_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__dateTime_tz_test, m__dateTime_tz_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__date_test, m__date_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__time_test, m__time_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__time_tz_test, m__time_tz_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i1_test, m__i1_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i2_test, m__i2_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i4_test, m__i4_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i8_test, m__i8_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui1_test, m__ui1_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui2_test, m__ui2_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui4_test, m__ui4_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui8_test, m__ui8_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__r4_test, m__r4_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__r8_test, m__r8_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__bin_base64_test, m__bin_base64_test, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__xml_node_test, m__xml_node_test, -1, -1 );
            // The attribute tags are registered under the same type name and in the same table as
            // the _test tags, from index 22 on; only the index and the tag text tell the two
            // groups apart.
            registerTagName(  _TYPE_NAME, TAG__enumeration_attribute, m__enumeration_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__string_attribute, m__string_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__number_attribute, m__number_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__int_attribute, m__int_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__boolean_attribute, m__boolean_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__dateTime_attribute, m__dateTime_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__dateTime_tz_attribute, m__dateTime_tz_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__date_attribute, m__date_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__time_attribute, m__time_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__time_tz_attribute, m__time_tz_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i1_attribute, m__i1_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i2_attribute, m__i2_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i4_attribute, m__i4_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__i8_attribute, m__i8_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui1_attribute, m__ui1_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui2_attribute, m__ui2_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui4_attribute, m__ui4_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__ui8_attribute, m__ui8_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__r4_attribute, m__r4_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__r8_attribute, m__r8_attribute, -1, -1 );
            registerTagName(  _TYPE_NAME, TAG__bin_base64_attribute, m__bin_base64_attribute, -1, -1 );
            // The last pair, index 43. With s_memberCount at 44, every index from 0 to 43 now has
            // exactly one tag, and each of the forty-four TAG__ strings is registered once.
            registerTagName(  _TYPE_NAME, TAG__xml_node_attribute, m__xml_node_attribute, -1, -1 );
        }

    } // End class datatypestest

 } // End Namespace
