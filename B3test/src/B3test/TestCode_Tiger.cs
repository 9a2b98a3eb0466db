/*
 * Exercises the generated datatypestest business object with one fixed value per data type. It
 * writes every value twice into the same object, first through the element setters and then
 * through the attribute setters. It then reads each element and each attribute back and compares
 * it with the static field it came from. The four passes run in that order on one object, so each
 * check sees whatever the setters left there. A mismatch prints a message naming the type and its
 * element or attribute origin, then calls B3test.failure(). CompareByteArray supplies the content
 * comparison that the binary checks need.
 */
using System;
namespace B3test
{
	public class TestCode_Tiger 
	{
		
		//Variables used in this global test
		static private string 	_stringVal 	= "1234567890 ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklnmopqrstuvwxyz !@#$%^&*()";
		/// <summary>
		/// Every field below feeds both setter passes and both checking passes, so changing one
		/// value changes what the element and the attribute comparisons both expect.
		/// </summary>
		static private double 	_doubleVal 	= 42342341.221222;
		/// <summary>
		/// The cast rounds the double literal 41.22 to the nearest float. The r4 checks compare
		/// with != and no tolerance, so the stored value must come back as exactly this float.
		/// </summary>
		static private float 	_floatVal 	= (float) 41.22;
		static private int 	_intVal 	= 7988608;
		static private uint 	_uintVal 	= 13777216;
		static private short 	_shortVal 	= 23455;
		static private ushort 	_ushortVal 	= 53455;
		static private sbyte 	_byteVal 	= 102;
		static private byte 	_ubyteVal 	= 245;
		static private bool 	_boolVal 	= true;
		static private long 	_longVal 	= 1947483650L;
		/// <summary>
		/// The L suffix makes this a long constant; it still compiles into a ulong field because a
		/// non-negative constant long converts implicitly to ulong.
		/// </summary>
		static private ulong _ulongVal = 3832343454L;
		/// <summary>
		/// Date and time values are kept as strings and passed through unchanged, and their checks
		/// compare text, so any reformatting on the way back counts as a failure.
		/// </summary>
		static private string 	_dateVal 	= "12-12-1998";
		static private string 	_timeVal 	= "12:12:12";
		static private string 	_datetimeVal 	= "12:23:12T30-05-1993";
		
		/// <summary>
		/// The number type is given as a digit string and checked with string Equals, so the getter
		/// must return the identical text, not just an equal numeric value.
		/// </summary>
		static private string 	_longNumber 	= "1234567890";
		/// <summary>
		/// Holds the same date and time figures as _datetimeVal, but as a DateTime. It goes to the
		/// dateTime setters, while the dateTime.tz setters take the string form.
		/// </summary>
		static private System.DateTime 	_rdateVal = new System.DateTime(1993, 5, 30, 12, 23, 12);

		/// <summary>
		/// Eight bytes checked through CompareByteArray, because == on two arrays would compare
		/// references and fail even when the contents match.
		/// </summary>
		static private byte[] _binbaseVal = new byte[] {40,41,42,43,55,56,57,58};
		
		/// <summary>
		/// The outcome shows only through console output and B3test.failure() calls; the method
		/// returns nothing.
		/// </summary>
		public static void test()
		{
			Console.WriteLine("");
			Console.WriteLine("-------Testing generated BusinessObjects -----");
			Console.WriteLine("Testing all datatypes..");
			Console.WriteLine("");
			
			// create datatypestest object and set all the values
			RegressionTest.Typesafe.datatypestest bOb = new RegressionTest.Typesafe.datatypestest() ;

			// setting elements one by one
		
			Testutils.log_Print("SETTING all the elements . .") ;

			// Element pass: each element setter receives the static value that the matching
			// element check later expects.
			bOb.set_bin_base64_test(_binbaseVal);
			bOb.set_boolean_test(_boolVal);
			// This int attribute value does not survive: the attribute pass sets the int attribute
			// again from _intVal, and that later value is what the attribute check compares
			// against.
			bOb.set_int_attribute(12121212);
			bOb.set_date_test(_dateVal);
			bOb.set_dateTime_test(_rdateVal);
			bOb.set_dateTime_tz_test(_datetimeVal);
			// Enumeration gets the same sbyte as i1, so both checks compare against _byteVal.
			bOb.set_enumeration_test(_byteVal);
			bOb.set_i1_test(_byteVal);
			bOb.set_i2_test(_shortVal);
			bOb.set_i4_test(_intVal);
			bOb.set_i8_test(_longVal);
			bOb.set_int_test(_intVal);
			bOb.set_number_test(_longNumber);
			bOb.set_r4_test(_floatVal);
			bOb.set_r8_test(_doubleVal);
			bOb.set_string_test(_stringVal);
			bOb.set_time_test(_timeVal);
			// The time.tz element gets the plain time string, and its check expects _timeVal back
			// unchanged.
			bOb.set_time_tz_test(_timeVal);
			bOb.set_ui1_test(_ubyteVal);
			bOb.set_ui2_test(_ushortVal);
			bOb.set_ui4_test(_uintVal);
			bOb.set_ui8_test(_ulongVal);	
			
			Console.WriteLine("= Ok");
			Console.WriteLine("");
			// setting attributes one by one

			Testutils.log_Print("SETTING all the attributes . .") ;

			// Attribute pass: the values are identical to the element pass, so each attribute
			// check uses the same expected field as its element counterpart.
			bOb.set_bin_base64_attribute (_binbaseVal);
			bOb.set_boolean_attribute (_boolVal);
			bOb.set_date_attribute (_dateVal);
			bOb.set_dateTime_attribute (_rdateVal);
			bOb.set_dateTime_tz_attribute (_datetimeVal);
			bOb.set_enumeration_attribute ( _byteVal);
			bOb.set_i1_attribute (_byteVal);
			bOb.set_i2_attribute (_shortVal);
			bOb.set_i4_attribute (_intVal);
			bOb.set_i8_attribute (_longVal);
			// Replaces the 12121212 written during the element pass, so the int attribute check
			// expects _intVal.
			bOb.set_int_attribute (_intVal);
			bOb.set_number_attribute (_longNumber);
			bOb.set_r4_attribute (_floatVal);
			bOb.set_r8_attribute (_doubleVal);
			bOb.set_string_attribute (_stringVal);
			bOb.set_time_attribute (_timeVal);
			bOb.set_time_tz_attribute (_timeVal);
			bOb.set_ui1_attribute (_ubyteVal);
			bOb.set_ui2_attribute (_ushortVal);
			bOb.set_ui4_attribute (_uintVal);
			bOb.set_ui8_attribute (_ulongVal);
			
			Console.WriteLine("= Ok");
			Console.WriteLine("");
			// getting elements and attributes and comparing them
			
			Testutils.log_Print("GETTING & CHECKING all the elements . .") ;
									
			// Binary content is compared byte by byte; a returned array of a different length
			// fails at once.
			if(!CompareByteArray(_binbaseVal,bOb.get_bin_base64_test())) {
				Console.WriteLine("Error in getting bin.base64 from element !");
				B3test.failure();
			}
			// Nothing after B3test.failure() returns from this method, so the remaining checks run
			// unless that call itself ends the run.
			if(_boolVal!= bOb.get_boolean_test()) {
				Console.WriteLine("Error in getting boolean from element!");
				B3test.failure();
			}
			// The string != operator in C# compares contents, not references, so a getter that
			// returns a new string with the same text passes.
			if(_dateVal!= bOb.get_date_test()) {
				Console.WriteLine("Error in getting date from element!");
				B3test.failure();
			}		
			// DateTime.Equals compares ticks only, so a returned value with a different Kind but
			// the same moment still passes.
			if(!_rdateVal.Equals(bOb.get_dateTime_test())) {
				Console.WriteLine("Error in getting dateTime from element!");
				B3test.failure();
			}
			if(!_datetimeVal.Equals(bOb.get_dateTime_tz_test())) {
				Console.WriteLine("Error in getting dateTime.TZ from element!");
				B3test.failure();
			}
			if(_byteVal!= bOb.get_enumeration_test()) {
				Console.WriteLine("Error in getting enumeration from element!");
				B3test.failure();
			}
			if(_byteVal!= bOb.get_i1_test()) {
				Console.WriteLine("Error in getting i1 from element!");
				B3test.failure();
			}
			if(_shortVal != bOb.get_i2_test()) {
				Console.WriteLine("Error in getting i2 from element!");
				B3test.failure();
			}
			if(_intVal != bOb.get_i4_test()) {
				Console.WriteLine("Error in getting i4 from element!");
				B3test.failure();
			}
			if(_longVal != bOb.get_i8_test()) {
				Console.WriteLine("Error in getting i8 from element!");
				B3test.failure();
			}
			if(_intVal != bOb.get_int_test()) {
				Console.WriteLine("Error in getting int from element!");
				B3test.failure();
			}
			if(!_longNumber.Equals(bOb.get_number_test())) {
				Console.WriteLine("Error in getting number from element!");
				B3test.failure();
			}
			// This is an exact float comparison. A value that went through a text round-trip must
			// parse back to the identical float, or this reports an error.
			if(_floatVal != bOb.get_r4_test()) {
				Console.WriteLine("Error in getting r4 from element!");
				B3test.failure();
			}
			if(_doubleVal != bOb.get_r8_test()) {
				Console.WriteLine("Error in getting r8 from element!");
				B3test.failure();
			}
			if(!_stringVal.Equals(bOb.get_string_test())) {
				Console.WriteLine("Error in getting string from element!");
				B3test.failure();
			}
			if(!_timeVal.Equals(bOb.get_time_test())) {
				Console.WriteLine("Error in getting time from element!");
				B3test.failure();
			}
			if(!_timeVal.Equals(bOb.get_time_tz_test())) {
				Console.WriteLine("Error in getting time.tz from element!");
				B3test.failure();
			}
			if(_ubyteVal != bOb.get_ui1_test()) {
				Console.WriteLine("Error in getting ui1 from element!");
				B3test.failure();
			}
			if(_ushortVal != bOb.get_ui2_test()) {
				Console.WriteLine("Error in getting ui2 from element!");
				B3test.failure();
			}
			if(_uintVal != bOb.get_ui4_test()) {
				Console.WriteLine("Error in getting ui4 from element!");
				B3test.failure();
			}		
			if(!_ulongVal.Equals(bOb.get_ui8_test())) {
				Console.WriteLine("Error in getting ui8 from element!");
				B3test.failure();
			}				
			
			Console.WriteLine("= Ok");
			Console.WriteLine("");
					
			// The attribute checks mirror the element checks one for one, but call the attribute
			// getters.
			Testutils.log_Print("GETTING & CHECKING all the attributes . .") ;

			if(!CompareByteArray(_binbaseVal,bOb.get_bin_base64_attribute())) {
				Console.WriteLine("Error in getting bin.base64 from attribute !");
				B3test.failure();
			}		
			if(_boolVal!= bOb.get_boolean_attribute()) {
				Console.WriteLine("Error in getting boolean from attribute!");
				B3test.failure();
			}
			if(_dateVal!= bOb.get_date_attribute()) {
				Console.WriteLine("Error in getting date from attribute!");
				B3test.failure();
			}		
			if(!_rdateVal.Equals(bOb.get_dateTime_attribute())) {
				Console.WriteLine("Error in getting dateTime from attribute!");
				B3test.failure();
			}
			if(!_datetimeVal.Equals(bOb.get_dateTime_tz_attribute())) {
				Console.WriteLine("Error in getting dateTime.TZ from attribute!");
				B3test.failure();
			}
			if(_byteVal!= bOb.get_enumeration_attribute()) {
				Console.WriteLine("Error in getting enumeration from attribute!");
				B3test.failure();
			}
			if(_byteVal != bOb.get_i1_attribute()) {
				Console.WriteLine("Error in getting i1 from attribute!");
				B3test.failure();
			}
			if(_shortVal != bOb.get_i2_attribute()) {
				Console.WriteLine("Error in getting i2 from attribute!");
				B3test.failure();
			}
			if(_intVal != bOb.get_i4_attribute()) {
				Console.WriteLine("Error in getting i4 from attribute!");
				B3test.failure();
			}
			if(_longVal != bOb.get_i8_attribute()) {
				Console.WriteLine("Error in getting i8 from attribute!");
				B3test.failure();
			}
			// Compares against _intVal, because the attribute pass overwrote the earlier 12121212.
			if(_intVal != bOb.get_int_attribute()) {
				Console.WriteLine("Error in getting int from attribute!");
				B3test.failure();
			}
			if(!_longNumber.Equals(bOb.get_number_attribute())) {
				Console.WriteLine("Error in getting number from attribute!");
				B3test.failure();
			}
			if(_floatVal != bOb.get_r4_attribute()) {
				Console.WriteLine("Error in getting r4 from attribute!");
				B3test.failure();
			}
			if(_doubleVal != bOb.get_r8_attribute()) {
				Console.WriteLine("Error in getting r8 from attribute!");
				B3test.failure();
			}
			if(!_stringVal.Equals(bOb.get_string_attribute())) {
				Console.WriteLine("Error in getting string from attribute!");
				B3test.failure();
			}
			if(!_timeVal.Equals(bOb.get_time_attribute())) {
				Console.WriteLine("Error in getting time from attribute!");
				B3test.failure();
			}
			if(!_timeVal.Equals(bOb.get_time_tz_attribute())) {
				Console.WriteLine("Error in getting time.tz from attribute!");
				B3test.failure();
			}
			if(_ubyteVal != bOb.get_ui1_attribute()) {
				Console.WriteLine("Error in getting ui1 from attribute!");
				B3test.failure();
			}
			if(_ushortVal != bOb.get_ui2_attribute()) {
				Console.WriteLine("Error in getting ui2 from attribute!");
				B3test.failure();
			}
			if(_uintVal != bOb.get_ui4_attribute()) {
				Console.WriteLine("Error in getting ui4 from attribute!");
				B3test.failure();
			}
			if(!_ulongVal.Equals(bOb.get_ui8_attribute())) {
				Console.WriteLine("Error in getting ui8 from attribute!");
				B3test.failure();
			}
			
			Console.WriteLine("= Ok");		
			Console.WriteLine("");
			
			Console.WriteLine("");
		}
	           
		/// <summary>
		/// Returns true only when both arrays have the same length and equal bytes at every index.
		/// For example, {40,41} against {40,42} returns false at index 1, and two empty arrays
		/// return true.
		/// </summary>
		public static bool CompareByteArray(byte [] b1,byte [] b2) 
		{
			// Checking the length first keeps the loop from indexing past the end of a shorter b2.
			// A null on either side throws NullReferenceException here.
			if(b1.Length!=b2.Length)
				return false;
			for(int i =0;i<b1.Length;i++) {
				if(b1[i] != b2[i])
					return false;
			}
			return true;
		}
		
	}
}
