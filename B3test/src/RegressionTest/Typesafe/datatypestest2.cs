/*
 * Gives typed access to an XML-mapped business object whose 22 child elements and 22 attributes
 * each hold one data type: Int32, String, Boolean, DateTime, the signed and unsigned integer
 * widths, Single, Double, byte arrays and XmlDocument. Each member has a tag string and an integer
 * index, and the static constructor registers the type with BusinessObject and binds each tag to
 * its index once, before any instance exists. Every getter and setter calls the base
 * getPrimalMember or setPrimalMember with a TypeCode, the index and a required flag. Elements and
 * attributes differ in whether the tag is passed and in how presence is tested. The class declares
 * no instance fields, so every value lives in the BusinessObject base.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	/// <summary> Class "datatypestest2" generated from Schema.
	///
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class datatypestest2:BusinessObject
	{

		/// <summary>
		/// Element name of this type; the static constructor passes it to initializeTypeInfo and
		/// places it first in the compatibility names given to setNames.
		/// </summary>
		public static System.String _TAG_NAME = "datatypestest2";
		/// <summary>
		/// Type.GetType with a namespace-qualified but not assembly-qualified name searches only
		/// the calling assembly and the core library. If the class is renamed or moved to another
		/// namespace without updating this literal, GetType returns null, reading
		/// AssemblyQualifiedName throws, and the type fails with TypeInitializationException. The
		/// resulting assembly-qualified name is what the base constructor, initializeTypeInfo and
		/// every registerTagName call receive.
		/// </summary>
		private static System.String _TYPE_NAME =
				System.Type.GetType("RegressionTest.Typesafe.datatypestest2").AssemblyQualifiedName;

		// Tag Name declarations for immediate sub-elements in the element.

		private static System.String TAG__enumeration_test = "_enumeration_test_type";

		/// <summary>
		/// Element tags are the member name plus a "_type" suffix, so the string_test member is
		/// registered and set under "_string_test_type"; this text, not the field name, is what
		/// setPrimalMember and registerTagName receive.
		/// </summary>
		private static System.String TAG__string_test = "_string_test_type";

		private static System.String TAG__number_test = "_number_test_type";
		private static System.String TAG__int_test = "_int_test_type";
		private static System.String TAG__boolean_test = "_boolean_test_type";
		private static System.String TAG__dateTime_test = "_dateTime_test_type";
		private static System.String TAG__dateTime_tz_test = "_dateTime_tz_test_type";
		private static System.String TAG__date_test = "_date_test_type";
		private static System.String TAG__time_test = "_time_test_type";
		private static System.String TAG__time_tz_test = "_time_tz_test_type";
		private static System.String TAG__i1_test = "_i1_test_type";
		private static System.String TAG__i2_test = "_i2_test_type";
		private static System.String TAG__i4_test = "_i4_test_type";
		private static System.String TAG__i8_test = "_i8_test_type";
		private static System.String TAG__ui1_test = "_ui1_test_type";
		private static System.String TAG__ui2_test = "_ui2_test_type";
		private static System.String TAG__ui4_test = "_ui4_test_type";
		private static System.String TAG__ui8_test = "_ui8_test_type";
		private static System.String TAG__r4_test = "_r4_test_type";
		private static System.String TAG__r8_test = "_r8_test_type";
		private static System.String TAG__bin_base64_test = "_bin_base64_test_type";
		private static System.String TAG__xml_node_test = "_xml_node_test_type";

		// Tag Name declarations for attributes.

		private static System.String TAG__enumeration_attribute = "enumeration_attribute";
		/// <summary>
		/// Attribute tags, unlike element tags, are the bare attribute names with no "_type"
		/// suffix; the attribute getters, setters and has_ checks all pass this text.
		/// </summary>
		private static System.String TAG__string_attribute = "string_attribute";
		private static System.String TAG__number_attribute = "number_attribute";
		private static System.String TAG__int_attribute = "int_attribute";
		private static System.String TAG__boolean_attribute = "boolean_attribute";
		private static System.String TAG__dateTime_attribute = "dateTime_attribute";
		private static System.String TAG__dateTime_tz_attribute = "dateTime_tz_attribute";
		private static System.String TAG__date_attribute = "date_attribute";
		private static System.String TAG__time_attribute = "time_attribute";
		private static System.String TAG__time_tz_attribute = "time_tz_attribute";
		private static System.String TAG__i1_attribute = "i1_attribute";
		private static System.String TAG__i2_attribute = "i2_attribute";
		private static System.String TAG__i4_attribute = "i4_attribute";
		private static System.String TAG__i8_attribute = "i8_attribute";
		private static System.String TAG__ui1_attribute = "ui1_attribute";
		private static System.String TAG__ui2_attribute = "ui2_attribute";
		private static System.String TAG__ui4_attribute = "ui4_attribute";
		private static System.String TAG__ui8_attribute = "ui8_attribute";
		private static System.String TAG__r4_attribute = "r4_attribute";
		private static System.String TAG__r8_attribute = "r8_attribute";
		private static System.String TAG__bin_base64_attribute = "bin_base64_attribute";
		private static System.String TAG__xml_node_attribute = "xml_node_attribute";

		// Internal Index of member Tags (both elements and attributes)
		// Each defined TAG will have a defined equivalent MemberId as a unique index. This is
		// used as an internal index for transient data, and does by definition, NOT reference
		// storage on the back-end, nor it is used for externalization
		// of data. This is a syntax sugar to enhance retrieval times of internal transient
		// members

		private static int m__enumeration_test = 0;
		/// <summary>
		/// Element indices run 0 through 21 in the same order as the element tags, with no gaps or
		/// repeats; each value is used by exactly one get/has/set group and one registerTagName
		/// call.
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
		/// Attribute indices continue at 22, straight after the last element index 21, so elements
		/// and attributes share one index space and no attribute index repeats an element index.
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
		/// 43 is the highest index, giving 44 members, the figure held in s_memberCount. A new
		/// member needs a tag, the next free index (44), a registerTagName call and a raised
		/// s_memberCount, both in its initializer and in the static constructor.
		/// </summary>
		private static int m__xml_node_attribute = 43;

		// Number of member sub-element and attribute Tags for this element
		private static int s_memberCount = 44;
		// Need this count to initialize size of the BusinessObject Vector array
		private static int s_vectorCount; // = 0
		// Need this count to initialize size of the static TypeInfo array in BusinessObject
		private static int s_typeCount; // = 0
		// Types of the dependent elements
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];

#region Constructors etc.

		/// <summary>
		/// Creating an instance runs the static constructor first, so the base receives _TYPE_NAME
		/// for a type whose tags are already registered. Because of AutoDual, a class interface is
		/// generated from the public members for COM clients, and COM creation of a .NET class goes
		/// through a public parameterless constructor such as this one.
		/// </summary>
		public datatypestest2()
				: base(_TYPE_NAME)
		{
		} // constructor

		/// <summary>
		/// Hands an existing BusinessObject to the base constructor instead of the type name;
		/// unlike the parameterless constructor, it does not pass _TYPE_NAME.
		/// </summary>
		public datatypestest2(BusinessObject bo)
				: base(bo)
		{
		} // constructor

#endregion

		/// <summary>*************************************************************************
		/// methods to Retrieve, Validated and Set IMMEDIATE CHILDREN ELEMENTS
		///
		/// </summary>
		public int get_enumeration_test()
		{
			// The enumeration element is read back as a plain Int32, not as an enum type. Element
			// getters pass a null tag and true as the last argument. The cast is an unboxing, so
			// the stored object must be a boxed Int32 exactly, and a null result would throw
			// NullReferenceException here.
			return ((System.Int32) getPrimalMember(System.TypeCode.Int32, m__enumeration_test, null, true)); // Required
		} // getenumeration_test

		public bool has_enumeration_test()
		 {
			// Element presence is tested by index through hasMember, while attribute presence is
			// tested by tag name through hasAttribute.
			return hasMember(m__enumeration_test);
		 } // has_enumeration_test

		public void set_enumeration_test(System.Int32 p__enumeration_test)
		{
			// Unlike the getter, the setter passes the tag as well as the index. The Int32
			// parameter is boxed as Int32 on the way in, which is the exact type
			// get_enumeration_test unboxes.
			setPrimalMember(System.TypeCode.Int32, m__enumeration_test, p__enumeration_test, TAG__enumeration_test, true); // Required
		} // set_enumeration_test


		public System.String get_string_test()
		{
			// String is a reference type, so a null from getPrimalMember passes through this cast
			// and reaches the caller as null instead of throwing.
			return ((System.String) getPrimalMember(System.TypeCode.String, m__string_test, null, true)); // Required
		} // getstring_test

		public  bool has_string_test()
		 {
			return hasMember(m__string_test);
		 } // has_string_test

		public void set_string_test(System.String p__string_test)
		{
			setPrimalMember(System.TypeCode.String, m__string_test, p__string_test, TAG__string_test, true); // Required
		} // set_string_test


		public System.String get_number_test()
		{
			// Number values are kept as text under TypeCode.String, so this class itself does no
			// numeric parsing or formatting of them.
			return ((System.String) getPrimalMember(System.TypeCode.String, m__number_test, null, true)); // Required
		} // getnumber_test

		public bool has_number_test()
		 {
			return hasMember(m__number_test);
		 } // has_number_test

		public void set_number_test(System.String p__number_test)
		{
			setPrimalMember(System.TypeCode.String, m__number_test, p__number_test, TAG__number_test, true); // Required
		} // set_number_test

		public System.Int32 get_int_test()
		{
			// Uses the same Int32 code as the enumeration and i4 members; only the index tells the
			// three apart.
			return ((System.Int32) getPrimalMember(System.TypeCode.Int32, m__int_test, null, true)); // Required
		} // getint_test

		public bool has_int_test()
		 {
			return hasMember(m__int_test);
		 } // has_int_test

		public void set_int_test(System.Int32 p__int_test)
		{
			setPrimalMember(System.TypeCode.Int32, m__int_test, p__int_test, TAG__int_test, true); // Required
		} // set_int_test

		public bool get_boolean_test()
		{
			// As a non-nullable bool, the result cannot itself signal absence; has_boolean_test
			// reports presence separately.
			return ((System.Boolean) getPrimalMember(System.TypeCode.Boolean, m__boolean_test, null, true)); // Required
		} // getboolean_test

		public bool has_boolean_test()
		 {
			return hasMember(m__boolean_test);
		 } // has_boolean_test

		public void set_boolean_test(System.Boolean p__boolean_test)
		{
			setPrimalMember(System.TypeCode.Boolean, m__boolean_test, p__boolean_test, TAG__boolean_test, true); // Required
		} // set_boolean_test

		public System.DateTime get_dateTime_test()
		{
			// Only this element is typed as DateTime. The dateTime_tz, date, time and time_tz
			// elements are handled as strings, so any zone offset or partial date in them is not
			// converted by this class.
			return ((System.DateTime) getPrimalMember(System.TypeCode.DateTime, m__dateTime_test, null, true)); // Required
		} // getdateTime_test

		public bool has_dateTime_test()
		 {
			return hasMember(m__dateTime_test);
		 } // has_dateTime_test

		public void set_dateTime_test(System.DateTime p__dateTime_test)
		{
			setPrimalMember(System.TypeCode.DateTime, m__dateTime_test, p__dateTime_test, TAG__dateTime_test, true); // Required
		} // set_dateTime_test


		public System.String get_dateTime_tz_test()
		{
			// Read under TypeCode.String; any DateTime or DateTimeOffset parsing of the text is
			// left to the caller.
			return ((System.String) getPrimalMember(System.TypeCode.String, m__dateTime_tz_test, null, true)); // Required
		} // getdateTime_tz_test

		public bool has_dateTime_tz_test()
		 {
			return hasMember(m__dateTime_tz_test);
		 } // has_dateTime_tz_test

		public void set_dateTime_tz_test(System.String p__dateTime_tz_test)
		{
			setPrimalMember(System.TypeCode.String, m__dateTime_tz_test, p__dateTime_tz_test, TAG__dateTime_tz_test, true); // Required
		} // set_dateTime_tz_test

		public System.String get_date_test()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__date_test, null, true)); // Required
		} // getdate_test

		public bool has_date_test()
		 {
			return hasMember(m__date_test);
		 } // has_date_test

		public void set_date_test(System.String p__date_test)
		{
			setPrimalMember(System.TypeCode.String, m__date_test, p__date_test, TAG__date_test, true); // Required
		} // set_date_test

		public System.String get_time_test()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__time_test, null, true)); // Required
		} // gettime_test

		public bool has_time_test()
		 {
			return hasMember(m__time_test);
		 } // has_time_test

		public void set_time_test(System.String p__time_test)
		{
			setPrimalMember(System.TypeCode.String, m__time_test, p__time_test, TAG__time_test, true); // Required
		} // set_time_test

		public System.String get_time_tz_test()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__time_tz_test, null, true)); // Required
		} // gettime_tz_test

		public bool has_time_tz_test()
		 {
			return hasMember(m__time_tz_test);
		 } // has_time_tz_test

		public void set_time_tz_test(System.String p__time_tz_test)
		{
			setPrimalMember(System.TypeCode.String, m__time_tz_test, p__time_tz_test, TAG__time_tz_test, true); // Required
		} // set_time_tz_test

		public System.SByte get_i1_test()
		{
			// SByte covers -128 to 127. The unboxing cast needs a boxed SByte exactly: a boxed
			// Int32 holding 5 would throw InvalidCastException here even though 5 fits, which is
			// why both getter and setter use the SByte code for this member.
			return ((System.SByte) getPrimalMember(System.TypeCode.SByte, m__i1_test, null, true)); // Required
		} // geti1_test

		public bool has_i1_test()
		 {
			return hasMember(m__i1_test);
		 } // has_i1_test

		public void set_i1_test(System.SByte p__i1_test)
		{
			setPrimalMember(System.TypeCode.SByte, m__i1_test, p__i1_test, TAG__i1_test, true); // Required
		} // set_i1_test

		public System.Int16 get_i2_test()
		{
			// Int16 covers -32768 to 32767; the setter's parameter type already confines callers
			// to that range, so no check is made here.
			return ((System.Int16) getPrimalMember(System.TypeCode.Int16, m__i2_test, null, true)); // Required
		} // geti2_test

		public bool has_i2_test()
		 {
			return hasMember(m__i2_test);
		 } // has_i2_test

		public void set_i2_test(System.Int16 p__i2_test)
		{
			setPrimalMember(System.TypeCode.Int16, m__i2_test, p__i2_test, TAG__i2_test, true); // Required
		} // set_i2_test

		public System.Int32 get_i4_test()
		{
			return ((System.Int32) getPrimalMember(System.TypeCode.Int32, m__i4_test, null, true)); // Required
		} // geti4_test

		public bool has_i4_test()
		 {
			return hasMember(m__i4_test);
		 } // has_i4_test

		public void set_i4_test(System.Int32 p__i4_test)
		{
			setPrimalMember(System.TypeCode.Int32, m__i4_test, p__i4_test, TAG__i4_test, true); // Required
		} // set_i4_test

		public System.Int64 get_i8_test()
		{
			// Both the setter parameter and this cast are 64-bit, so a value such as 5000000000 is
			// not narrowed by this class.
			return ((System.Int64) getPrimalMember(System.TypeCode.Int64, m__i8_test, null, true)); // Required
		} // geti8_test

		public bool has_i8_test()
		 {
			return hasMember(m__i8_test);
		 } // has_i8_test

		public void set_i8_test(System.Int64 p__i8_test)
		{
			setPrimalMember(System.TypeCode.Int64, m__i8_test, p__i8_test, TAG__i8_test, true); // Required
		} // set_i8_test

		public System.Byte get_ui1_test()
		{
			// Byte covers 0 to 255 and is the unsigned counterpart of the SByte used for i1.
			return ((System.Byte) getPrimalMember(System.TypeCode.Byte, m__ui1_test, null, true)); // Required
		} // getui1_test

		public bool has_ui1_test()
		 {
			return hasMember(m__ui1_test);
		 } // has_ui1_test

		public void set_ui1_test(System.Byte p__ui1_test)
		{
			setPrimalMember(System.TypeCode.Byte, m__ui1_test, p__ui1_test, TAG__ui1_test, true); // Required
		} // set_ui1_test

		public System.UInt16 get_ui2_test()
		{
			return ((System.UInt16) getPrimalMember(System.TypeCode.UInt16, m__ui2_test, null, true)); // Required
		} // getui2_test

		public bool has_ui2_test()
		 {
			return hasMember(m__ui2_test);
		 } // has_ui2_test

		public void set_ui2_test(System.UInt16 p__ui2_test)
		{
			setPrimalMember(System.TypeCode.UInt16, m__ui2_test, p__ui2_test, TAG__ui2_test, true); // Required
		} // set_ui2_test

		public System.UInt32 get_ui4_test()
		{
			// A value above Int32.MaxValue, such as 3000000000, fits in this UInt32 but not in the
			// Int32 used by i4.
			return ((System.UInt32) getPrimalMember(System.TypeCode.UInt32, m__ui4_test, null, true)); // Required
		} // getui4_test

		public bool has_ui4_test()
		 {
			return hasMember(m__ui4_test);
		 } // has_ui4_test

		public void set_ui4_test(System.UInt32 p__ui4_test)
		{
			setPrimalMember(System.TypeCode.UInt32, m__ui4_test, p__ui4_test, TAG__ui4_test, true); // Required
		} // set_ui4_test

		public System.UInt64 get_ui8_test()
		{
			// UInt64 reaches 18446744073709551615, beyond Int64's maximum; unboxing a stored Int64
			// here would throw InvalidCastException even for a nonnegative value.
			return ((System.UInt64) getPrimalMember(System.TypeCode.UInt64, m__ui8_test, null, true)); // Required
		} // getui8_test

		public bool has_ui8_test()
		{
			return hasMember(m__ui8_test);
		} // has_ui8_test

		public void set_ui8_test(System.UInt64 p__ui8_test)
		{
			setPrimalMember(System.TypeCode.UInt64, m__ui8_test, p__ui8_test, TAG__ui8_test, true); // Required
		} // set_ui8_test

		public System.Single get_r4_test()
		{
			// Single holds about seven significant digits; a double passed to the setter needs an
			// explicit cast and loses precision before reaching setPrimalMember.
			return ((System.Single) getPrimalMember(System.TypeCode.Single, m__r4_test, null, true)); // Required
		} // getr4_test

		public bool has_r4_test()
		 {
			return hasMember(m__r4_test);
		 } // has_r4_test

		public void set_r4_test(System.Single p__r4_test)
		{
			setPrimalMember(System.TypeCode.Single, m__r4_test, p__r4_test, TAG__r4_test, true); // Required
		} // set_r4_test

		public System.Double get_r8_test()
		{
			return ((System.Double) getPrimalMember(System.TypeCode.Double, m__r8_test, null, true)); // Required
		} // getr8_test

		public bool has_r8_test()
		 {
			return hasMember(m__r8_test);
		 } // has_r8_test

		public void set_r8_test(System.Double p__r8_test)
		{
			// Double keeps about 15 to 17 significant digits, against about seven for the Single
			// used by r4.
			setPrimalMember(System.TypeCode.Double, m__r8_test, p__r8_test, TAG__r8_test, true); // Required
		} // set_r8_test

		public System.Byte[] get_bin_base64_test()
		{
			// TypeCode has no member for arrays, so byte arrays use TypeCode.Object. This cast is
			// a reference conversion: null comes back as null, and a stored object that is not a
			// Byte[] throws InvalidCastException.
			return ((System.Byte[]) getPrimalMember(System.TypeCode.Object, m__bin_base64_test, null, true)); // Required
		} // getbin_base64_test

		public bool has_bin_base64_test()
		 {
			return hasMember(m__bin_base64_test);
		 } // has_bin_base64_test

		public void set_bin_base64_test(System.Byte[] p__bin_base64_test)
		{
			// The array reference is handed to the base as it is; this class makes no copy of its
			// own.
			setPrimalMember(System.TypeCode.Object, m__bin_base64_test, p__bin_base64_test, TAG__bin_base64_test, true); // Required
		} // set_bin_base64_test

		public XmlDocument get_xml_node_test()
		{
			// XmlDocument uses TypeCode.Empty rather than Object, so it reaches getPrimalMember
			// with a different code from the byte-array member. The reference cast lets null
			// through.
			return ((System.Xml.XmlDocument) getPrimalMember(System.TypeCode.Empty, m__xml_node_test, null, true)); // Required
		} // getxml_node_test

		public bool has_xml_node_test()
		 {
			return hasMember(m__xml_node_test);
		 } // has_xml_node_test

		public void set_xml_node_test(System.Xml.XmlDocument p__xml_node_test)
		{
			setPrimalMember(System.TypeCode.Empty, m__xml_node_test, p__xml_node_test, TAG__xml_node_test, true); // Required
		} // set_xml_node_test


		/// <summary>*************************************************************************
		/// methods to Retrieve, Validated and Set attributes
		///
		/// </summary>
		public System.Int32 get_enumeration_attribute()
		{
			// Attribute getters differ from element getters in two arguments: they pass the tag
			// instead of null, and false where elements pass true. A non-nullable Int32 result
			// cannot show that the attribute is absent; has_enumeration_attribute does that.
			return ((System.Int32) getPrimalMember(System.TypeCode.Int32, m__enumeration_attribute, TAG__enumeration_attribute,false)); // !Required
		} // getenumeration_attribute

		public void set_enumeration_attribute(System.Int32 p__enumeration_attribute)
		{
			// Same argument pattern as the element setters, except for false in the last place.
			setPrimalMember(System.TypeCode.Int32, m__enumeration_attribute, p__enumeration_attribute, TAG__enumeration_attribute,false); // Optional
		} // set_enumeration_attribute

		public  bool has_enumeration_attribute()
		{
			// Checks by attribute name through hasAttribute, not by index through hasMember, so
			// the result depends on the tag text rather than on m__enumeration_attribute.
			return hasAttribute(TAG__enumeration_attribute);
		} // has_enumeration

		public System.String get_string_attribute()
		{
			// A null string comes back as null, because no unboxing takes place.
			return ((System.String) getPrimalMember(System.TypeCode.String, m__string_attribute, TAG__string_attribute,false)); // !Required
		} // getstring_attribute

		public void set_string_attribute(System.String p__string_attribute)
		{
			setPrimalMember(System.TypeCode.String, m__string_attribute, p__string_attribute, TAG__string_attribute,false); // Optional
		} // set_string_attribute

		public  bool has_string_attribute()
		{
			return hasAttribute(TAG__string_attribute);
		} // has_string

		public System.String get_number_attribute()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__number_attribute, TAG__number_attribute,false)); // !Required
		} // getnumber_attribute

		public void set_number_attribute(System.String p__number_attribute)
		{
			setPrimalMember(System.TypeCode.String, m__number_attribute, p__number_attribute, TAG__number_attribute,false); // Optional
		} // set_number_attribute

		public  bool has_number_attribute()
		{
			return hasAttribute(TAG__number_attribute);
		} // has_number

		public System.Int32 get_int_attribute()
		{
			return ((System.Int32) getPrimalMember(System.TypeCode.Int32, m__int_attribute, TAG__int_attribute,false)); // !Required
		} // getint_attribute

		public void set_int_attribute(System.Int32 p__int_attribute)
		{
			setPrimalMember(System.TypeCode.Int32, m__int_attribute, p__int_attribute, TAG__int_attribute,false); // Optional
		} // set_int_attribute

		public  bool has_int_attribute()
		{
			return hasAttribute(TAG__int_attribute);
		} // has_int

		public System.Boolean get_boolean_attribute()
		{
			return ((System.Boolean) getPrimalMember(System.TypeCode.Boolean, m__boolean_attribute, TAG__boolean_attribute,false)); // !Required
		} // getboolean_attribute

		public void set_boolean_attribute(System.Boolean p__boolean_attribute)
		{
			setPrimalMember(System.TypeCode.Boolean, m__boolean_attribute, p__boolean_attribute, TAG__boolean_attribute,false); // Optional
		} // set_boolean_attribute

		public  bool has_boolean_attribute()
		{
			return hasAttribute(TAG__boolean_attribute);
		} // has_boolean

		public System.DateTime get_dateTime_attribute()
		{
			// Unboxes to DateTime like the element variant, while the other date and time
			// attributes are read as strings.
			return ((System.DateTime) getPrimalMember(System.TypeCode.DateTime, m__dateTime_attribute, TAG__dateTime_attribute,false)); // !Required
		} // getdateTime_attribute

		public void set_dateTime_attribute(System.DateTime p__dateTime_attribute)
		{
			setPrimalMember(System.TypeCode.DateTime, m__dateTime_attribute, p__dateTime_attribute, TAG__dateTime_attribute,false); // Optional
		} // set_dateTime_attribute

		public  bool has_dateTime_attribute()
		{
			return hasAttribute(TAG__dateTime_attribute);
		} // has_dateTime

		public System.String get_dateTime_tz_attribute()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__dateTime_tz_attribute, TAG__dateTime_tz_attribute,false)); // !Required
		} // getdateTime_tz_attribute

		public void set_dateTime_tz_attribute(System.String p__dateTime_tz_attribute)
		{
			setPrimalMember(System.TypeCode.String, m__dateTime_tz_attribute, p__dateTime_tz_attribute, TAG__dateTime_tz_attribute,false); // Optional
		} // set_dateTime_tz_attribute

		public  bool has_dateTime_tz_attribute()
		{
			return hasAttribute(TAG__dateTime_tz_attribute);
		} // has_dateTime_tz

		public System.String get_date_attribute()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__date_attribute, TAG__date_attribute,false)); // !Required
		} // getdate_attribute

		public void set_date_attribute(System.String p__date_attribute)
		{
			setPrimalMember(System.TypeCode.String, m__date_attribute, p__date_attribute, TAG__date_attribute,false); // Optional
		} // set_date_attribute

		public  bool has_date_attribute()
		{
			return hasAttribute(TAG__date_attribute);
		} // has_date

		public System.String get_time_attribute()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__time_attribute, TAG__time_attribute,false)); // !Required
		} // gettime_attribute

		public void set_time_attribute(System.String p__time_attribute)
		{
			setPrimalMember(System.TypeCode.String, m__time_attribute, p__time_attribute, TAG__time_attribute,false); // Optional
		} // set_time_attribute

		public  bool has_time_attribute()
		{
			return hasAttribute(TAG__time_attribute);
		} // has_time

		public System.String get_time_tz_attribute()
		{
			return ((System.String) getPrimalMember(System.TypeCode.String, m__time_tz_attribute, TAG__time_tz_attribute,false)); // !Required
		} // gettime_tz_attribute

		public void set_time_tz_attribute(System.String p__time_tz_attribute)
		{
			setPrimalMember(System.TypeCode.String, m__time_tz_attribute, p__time_tz_attribute, TAG__time_tz_attribute,false); // Optional
		} // set_time_tz_attribute

		public  bool has_time_tz_attribute()
		{
			return hasAttribute(TAG__time_tz_attribute);
		} // has_time_tz

		public System.SByte get_i1_attribute()
		{
			// Uses index 32 with tag "i1_attribute", the same pair the static constructor
			// registers; when either value changes, the two places have to change together.
			return ((System.SByte) getPrimalMember(System.TypeCode.SByte, m__i1_attribute, TAG__i1_attribute,false)); // !Required
		} // geti1_attribute

		public void set_i1_attribute(System.SByte p__i1_attribute)
		{
			setPrimalMember(System.TypeCode.SByte, m__i1_attribute, p__i1_attribute, TAG__i1_attribute,false); // Optional
		} // set_i1_attribute

		public  bool has_i1_attribute()
		{
			return hasAttribute(TAG__i1_attribute);
		} // has_i1

		public System.Int16 get_i2_attribute()
		{
			return ((System.Int16) getPrimalMember(System.TypeCode.Int16, m__i2_attribute, TAG__i2_attribute,false)); // !Required
		} // geti2_attribute

		public void set_i2_attribute(System.Int16 p__i2_attribute)
		{
			setPrimalMember(System.TypeCode.Int16, m__i2_attribute, p__i2_attribute, TAG__i2_attribute,false); // Optional
		} // set_i2_attribute

		public  bool has_i2_attribute()
		{
			return hasAttribute(TAG__i2_attribute);
		} // has_i2

		public System.Int32 get_i4_attribute()
		{
			return ((System.Int32) getPrimalMember(System.TypeCode.Int32, m__i4_attribute, TAG__i4_attribute,false)); // !Required
		} // geti4_attribute

		public void set_i4_attribute(System.Int32 p__i4_attribute)
		{
			setPrimalMember(System.TypeCode.Int32, m__i4_attribute, p__i4_attribute, TAG__i4_attribute,false); // Optional
		} // set_i4_attribute

		public  bool has_i4_attribute()
		{
			return hasAttribute(TAG__i4_attribute);
		} // has_i4

		public System.Int64 get_i8_attribute()
		{
			return ((System.Int64) getPrimalMember(System.TypeCode.Int64, m__i8_attribute, TAG__i8_attribute,false)); // !Required
		} // geti8_attribute

		public void set_i8_attribute(System.Int64 p__i8_attribute)
		{
			setPrimalMember(System.TypeCode.Int64, m__i8_attribute, p__i8_attribute, TAG__i8_attribute,false); // Optional
		} // set_i8_attribute

		public  bool has_i8_attribute()
		{
			return hasAttribute(TAG__i8_attribute);
		} // has_i8

		public System.Byte get_ui1_attribute()
		{
			return ((System.Byte) getPrimalMember(System.TypeCode.Byte, m__ui1_attribute, TAG__ui1_attribute,false)); // !Required
		} // getui1_attribute

		public void set_ui1_attribute(System.Byte p__ui1_attribute)
		{
			setPrimalMember(System.TypeCode.Byte, m__ui1_attribute, p__ui1_attribute, TAG__ui1_attribute,false); // Optional
		} // set_ui1_attribute

		public  bool has_ui1_attribute()
		{
			return hasAttribute(TAG__ui1_attribute);
		} // has_ui1

		public System.UInt16 get_ui2_attribute()
		{
			return ((System.UInt16) getPrimalMember(System.TypeCode.UInt16, m__ui2_attribute, TAG__ui2_attribute,false)); // !Required
		} // getui2_attribute

		public void set_ui2_attribute(System.UInt16 p__ui2_attribute)
		{
			setPrimalMember(System.TypeCode.UInt16, m__ui2_attribute, p__ui2_attribute, TAG__ui2_attribute,false); // Optional
		} // set_ui2_attribute

		public  bool has_ui2_attribute()
		{
			return hasAttribute(TAG__ui2_attribute);
		} // has_ui2

		public System.UInt32 get_ui4_attribute()
		{
			return ((System.UInt32) getPrimalMember(System.TypeCode.UInt32, m__ui4_attribute, TAG__ui4_attribute,false)); // !Required
		} // getui4_attribute

		public void set_ui4_attribute(System.UInt32 p__ui4_attribute)
		{
			setPrimalMember(System.TypeCode.UInt32, m__ui4_attribute, p__ui4_attribute, TAG__ui4_attribute,false); // Optional
		} // set_ui4_attribute

		public  bool has_ui4_attribute()
		{
			return hasAttribute(TAG__ui4_attribute);
		} // has_ui4

		public System.UInt64 get_ui8_attribute()
		{
			// Uses its own UInt64 code, so a stored Int64 would throw InvalidCastException on this
			// unboxing even when nonnegative.
			return ((System.UInt64) getPrimalMember(System.TypeCode.UInt64, m__ui8_attribute, TAG__ui8_attribute,false)); // !Required
		} // getui8_attribute

		public void set_ui8_attribute(System.UInt64 p__ui8_attribute)
		{
			setPrimalMember(System.TypeCode.UInt64, m__ui8_attribute, p__ui8_attribute, TAG__ui8_attribute,false); // Optional
		} // set_ui8_attribute

		public  bool has_ui8_attribute()
		{
			return hasAttribute(TAG__ui8_attribute);
		} // has_ui8

		public System.Single get_r4_attribute()
		{
			return ((System.Single) getPrimalMember(System.TypeCode.Single, m__r4_attribute, TAG__r4_attribute,false)); // !Required
		} // getr4_attribute

		public void set_r4_attribute(System.Single p__r4_attribute)
		{
			setPrimalMember(System.TypeCode.Single, m__r4_attribute, p__r4_attribute, TAG__r4_attribute,false); // Optional
		} // set_r4_attribute

		public  bool has_r4_attribute()
		{
			return hasAttribute(TAG__r4_attribute);
		} // has_r4

		public System.Double get_r8_attribute()
		{
			return ((System.Double) getPrimalMember(System.TypeCode.Double, m__r8_attribute, TAG__r8_attribute,false)); // !Required
		} // getr8_attribute

		public void set_r8_attribute(System.Double p__r8_attribute)
		{
			setPrimalMember(System.TypeCode.Double, m__r8_attribute, p__r8_attribute, TAG__r8_attribute,false); // Optional
		} // set_r8_attribute

		public  bool has_r8_attribute()
		{
			return hasAttribute(TAG__r8_attribute);
		} // has_r8

		public System.Byte[] get_bin_base64_attribute()
		{
			// Same Object code and reference cast as the element byte-array getter, but passing
			// the tag and false.
			return ((System.Byte[]) getPrimalMember(System.TypeCode.Object, m__bin_base64_attribute, TAG__bin_base64_attribute,false)); // !Required
		} // getbin_base64_attribute

		public void set_bin_base64_attribute(System.Byte[] p__bin_base64_attribute)
		{
			setPrimalMember(System.TypeCode.Object, m__bin_base64_attribute, p__bin_base64_attribute, TAG__bin_base64_attribute,false); // Optional
		} // set_bin_base64_attribute

		public  bool has_bin_base64_attribute()
		{
			return hasAttribute(TAG__bin_base64_attribute);
		} // has_bin_base64

		public System.Xml.XmlDocument get_xml_node_attribute()
		{
			// Returns an XmlDocument under TypeCode.Empty, as the element variant does, and the
			// cast lets null through.
			return ((System.Xml.XmlDocument) getPrimalMember(System.TypeCode.Empty, m__xml_node_attribute, TAG__xml_node_attribute,false)); // !Required
		} // getxml_node_attribute

		public void set_xml_node_attribute(System.Xml.XmlDocument p__xml_node_attribute)
		{
			setPrimalMember(System.TypeCode.Empty, m__xml_node_attribute, p__xml_node_attribute, TAG__xml_node_attribute,false); // Optional
		} // set_xml_node_attribute

		public  bool has_xml_node_attribute()
		{
			return hasAttribute(TAG__xml_node_attribute);
		} // has_xml_node

		/// <summary>*************************************************************************
		/// methods for classloader initialization
		///
		/// </summary>
		public static System.Type initializeClass()
		{
			// Because the class declares an explicit static constructor, calling this static
			// method runs it if it has not yet run. The assembly-qualified name resolves from any
			// calling assembly.
			return System.Type.GetType(_TYPE_NAME); // Trigger class intialization. It is really not necessary to save this type
		}

		/// <summary>
		/// Runs once, after all static field initializers and before the first instance is created
		/// or any static member is used, so every registration is in place before an accessor runs.
		/// It sets the counts again, then calls setNames, setDependencies and initializeTypeInfo,
		/// then one registerTagName per member. If any call throws, every later use of the type
		/// raises TypeInitializationException.
		/// </summary>
		static datatypestest2() // initializePattern
		{
			// Initialize the Type (class share property) member variables for this class.
			s_memberCount = 44;
			s_vectorCount = 0;
			s_typeCount = 0;
			// With s_typeCount at 0 the array is empty, so no dependent element types are
			// declared; every member is a primitive, a string, a byte array or an XmlDocument.
			s_typeElements = new Type[s_typeCount];
			// Resolved from the assembly-qualified name, so this lookup does not depend on which
			// assembly is calling.
			var thisType = Type.GetType(_TYPE_NAME);
			// With _TAG_NAME holding "datatypestest2", both entries are the same text.
			var compatibilityNames = new[] { _TAG_NAME, "datatypestest2" }; // alternative non-strict tag and class names can be used for inbound mapping.
			setNames(thisType, compatibilityNames);
			// Resolves the same Type as thisType from the same name and pairs it with the empty
			// dependency array.
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);        
			// Passes the type and tag names, the member count 44, the vector count 0 and the empty
			// type array. It runs before the registerTagName calls, which key their entries by the
			// same _TYPE_NAME.
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements,
			false);
			// false means not a collection node (only true if node has all-occurrence children of its same
			// type as immediate elements
			registerTagName(_TYPE_NAME, TAG__enumeration_test, m__enumeration_test, -1, -1);
			// Together with the line above, each element tag is bound to its index here, in order
			// 0 to 21; every registration passes -1 for both trailing arguments.
			registerTagName(_TYPE_NAME, TAG__string_test, m__string_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__number_test, m__number_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__int_test, m__int_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__boolean_test, m__boolean_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__dateTime_test, m__dateTime_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__dateTime_tz_test, m__dateTime_tz_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__date_test, m__date_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__time_test, m__time_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__time_tz_test, m__time_tz_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i1_test, m__i1_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i2_test, m__i2_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i4_test, m__i4_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i8_test, m__i8_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui1_test, m__ui1_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui2_test, m__ui2_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui4_test, m__ui4_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui8_test, m__ui8_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__r4_test, m__r4_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__r8_test, m__r8_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__bin_base64_test, m__bin_base64_test, -1, -1);
			registerTagName(_TYPE_NAME, TAG__xml_node_test, m__xml_node_test, -1, -1);
			// Attribute tags are registered into the same index table straight after the elements,
			// continuing at 22. Element tags end in "_type" and attribute tags do not, so no tag
			// string is registered twice.
			registerTagName(_TYPE_NAME, TAG__enumeration_attribute, m__enumeration_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__string_attribute, m__string_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__number_attribute, m__number_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__int_attribute, m__int_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__boolean_attribute, m__boolean_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__dateTime_attribute, m__dateTime_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__dateTime_tz_attribute, m__dateTime_tz_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__date_attribute, m__date_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__time_attribute, m__time_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__time_tz_attribute, m__time_tz_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i1_attribute, m__i1_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i2_attribute, m__i2_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i4_attribute, m__i4_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__i8_attribute, m__i8_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui1_attribute, m__ui1_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui2_attribute, m__ui2_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui4_attribute, m__ui4_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__ui8_attribute, m__ui8_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__r4_attribute, m__r4_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__r8_attribute, m__r8_attribute, -1, -1);
			registerTagName(_TYPE_NAME, TAG__bin_base64_attribute, m__bin_base64_attribute, -1, -1);
			// Last registration, index 43; the 44 calls cover every index from 0 to 43 once,
			// matching the s_memberCount passed to initializeTypeInfo.
			registerTagName(_TYPE_NAME, TAG__xml_node_attribute, m__xml_node_attribute, -1, -1);
		} // static
	} // datatypestest2
}
