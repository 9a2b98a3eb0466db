using System;
using OpenWorld.Adapter.Boi;

// Reference the namespace of a metadata project
// This is created when the metadata project is exported to Business Object Dispatcher
using RegressionTest.Typesafe;


namespace B3test
{

public class Testcode_Function:Testutils
{
	public static void test_DLLcall_functionality() 
	{
		log_PrintLn ("------ DLL calls with all kinds of parameters--------");
		log_PrintLn ("");
		log_Print ( " - creating & initialize manager");

		try
		{
			// Create a BB3 manager to communicate with the BB3 server
			basicTypeManager Manager = new basicTypeManager();
			// Initialize the Manager
			Manager.initialize ( B3test.server_comp );
		
			log_PrintLn ( " Ok" );
			log_PrintLn ( "" );

			log_PrintLn ( "  -------------------" );
			log_PrintLn ( "  in & out parameters" );
			log_PrintLn ( "  -------------------" );
			log_PrintLn ( "" );
		
			// Do the DLL calls
			test_copyboolean ( Manager );
			test_copybyte ( Manager );
			test_copychar ( Manager );
			test_copyshort( Manager );
			test_copylong( Manager );
			test_copyint ( Manager );
			test_copyfloat ( Manager );
			test_copydouble ( Manager );
			test_copystring( Manager );
			test_copystring_extendedAscii( Manager );
			test_copystring_preservewhitespace( Manager );
			test_copydate ( Manager );
			test_copydatetime ( Manager );

			log_PrintLn ( "" );
			log_PrintLn ( "  -------------------------" );
			log_PrintLn ( "  inout & return parameters" );
			log_PrintLn ( "  -------------------------" );
			log_PrintLn ( "" );

			test_booleanreturninout ( Manager );
			test_bytereturninout ( Manager );
			test_charreturninout ( Manager );
			test_shortreturninout ( Manager );
			test_longreturninout ( Manager );
			test_intreturninout ( Manager );
			test_floatreturninout ( Manager );
			test_doublereturninout ( Manager );
			test_stringreturninout ( Manager );
			test_datereturninout ( Manager );
			test_datetimereturninout ( Manager );
			test_objectreturninout ( Manager );

			log_PrintLn ( "" );
			log_PrintLn ( "  --------------------" );
			log_PrintLn ( "  structured parameter" );
			log_PrintLn ( "  --------------------" );
			log_PrintLn ( "" );
			
			// more or less the same as performance test, 
			test_copyarraystruct ( Manager );

			// Runs after the array test and before the error tests. test_dllerrors deliberately
			// ends the server handler fatally, so tests that need a normal server must come before
			// it.
			test_datatypetest ( Manager );
			
			log_PrintLn ( "" );
			log_PrintLn ( "  -----------------" );
			log_PrintLn ( "  Unusual DLL calls" );
			log_PrintLn ( "  -----------------" );
			log_PrintLn ( "" );
			
			// Must stay after the normal-call tests, because the fatal exit provoked inside can
			// disturb the server for later calls.
			test_dllerrors ( Manager );		
			test_dllargsreturn( Manager );
			
			log_PrintLn ( "" );
			log_PrintLn ( " - closing this manager" );
			log_PrintLn ( "" );
			
			// Close the BB3 manager
			Manager.close();
		}
		catch ( BoiException bx )
		{
			log_PrintLn ( bx.Message );
			// A failure to create or initialize the manager is reported through B3test.failure,
			// not endTest, because no test has been started yet.
			B3test.failure();
		}
	}

	public static void test_DLLcall_bytes_perf() 
	{
		startTest ( "DLL Performance" );

		log_Print ( "creating & initialize manager" );

		try
		{	
			// Create a BB3 manager to communicate with the BB3 server
			basicTypeManager Manager = new basicTypeManager();

			// Initialize the Manager
			Manager.initialize ( B3test.server_comp );
				
			// The manager was just created with new, so this check does not catch a failed
			// initialize. That failure surfaces as a BoiException instead.
			if ( Manager != null ) 
			{
				log_PrintLn ( " Ok" );
				log_PrintLn ( "" );

				// large data sends
				log_PrintLn ( "sending data to server" );
				// Sends 10 batches growing by 50 records each, from 50 up to 500, so throughput
				// can be compared across sizes.
				for ( int i = 1; i <= 10 ; i++ )
				{			
					test_arraystructinPerf ( Manager , i*50 );
				}		// for itteration of different loops			
				log_PrintLn ( " Ok" );
				log_PrintLn ( "" );

				// large data receives
				log_PrintLn ( "receiving data from server");
				// Receives the same sizes, 50 to 500 records, in the same order.
				for ( int i = 1; i <= 10 ; i++ )
				{			
					test_arraystructOutPerf ( Manager , i*50 );
				}		// for itteration of different loops					
			    log_PrintLn ( "" );
				
				log_PrintLn ( "closing this manager" );
				log_PrintLn ( "" );
			
				// Close the BB3 manager
				Manager.close();
			}
			else
			{
				log_PrintLn ( " failed !" );
				endTest ( false );
			}//if Manager !=null
		}
		catch ( BoiException bx )
		{		
			log_PrintLn ( bx.Message );
			endTest( false );
		}
	}

	public static void test_DLLcall_calls_perf () 
	{
		log_PrintLn ( "------------- DLL call performance --------------------" );
		log_PrintLn ( "" );
		log_Print ( "creating & initialize manager");
		try
		{
			// Create a BB3 manager to communicate with the BB3 server
			basicTypeManager Manager = new basicTypeManager();

			// Initialize the Manager
			Manager.initialize ( B3test.server_comp );
				
			if ( Manager != null ) 
			{
				log_PrintLn ( " Ok" );
				log_PrintLn ( "" );

				// Create 250 simple dll calls
				long start,
					 end;
				long dllcalls = 0;
				start = DateTime.Now.Ticks ;
				// end is used as the loop counter. 25 passes of 10 calls each give the 250 calls
				// assumed below.
				for ( end = 1 ; end <= 25 ; end++ ) 
				{
							// Call a few times varios functions
							//		test the responsiveness of the server for a varied set 
							//		of functions (these functions need no changes in aecommonfncPF.cc)
							Manager.copylong ( 100 );
							dllcalls++;
							log_PrintCounter ( dllcalls );

							Manager.copydouble(111.111);
							dllcalls++;
							log_PrintCounter ( dllcalls );

							Manager.copystring ( "just a string" );
							dllcalls++;							
							log_PrintCounter ( dllcalls );
							
							//---------------------------
							Manager.copydate ( "1999-06-07" );
							dllcalls++;
							log_PrintCounter ( dllcalls );

							Manager.copydatetime ( DateTime.Now );
							dllcalls++;
							log_PrintCounter ( dllcalls );
							
							//-------------------------
							Manager.longreturninout(200); 
							dllcalls++;							
							log_PrintCounter ( dllcalls );
							
							Manager.doublereturninout(222.222);
							dllcalls++;
							log_PrintCounter ( dllcalls );

							Manager.stringreturninout ( "just another string" );
							dllcalls++;
							log_PrintCounter ( dllcalls  );
							
							//---------------------------
							Manager.datereturninout ( "1992-02-30" );
							dllcalls++;
							log_PrintCounter ( dllcalls  );

							Manager.datetimereturninout ( DateTime.Now );
							dllcalls++;
							log_PrintCounter ( dllcalls  );	

				}
				// Do some timing calculations and printing
				TimeSpan time =  new TimeSpan ( DateTime.Now.Ticks - start );
				double timex = (double) time.TotalMilliseconds;
				// Turns the total into calls per second: 250 calls in 500 ms gives 250 / 0.5 =
				// 500. The constant 250 must match the loop count above.
				timex = 250 / ( timex / 1000 );
									
				log_PrintLn ( "250 simple dll calls took " + time.TotalMilliseconds + " msec" );
				log_PrintLn ( "This results in " + timex + " calls/sec" );
								
			}//if Manager !=null
			
			log_PrintLn ( "" );
			log_PrintLn ( "closing this manager" );
			log_PrintLn ( "" );

			// Close the BB3 manager
			Manager.close();
		}
		catch ( BoiException bx )
		{		
			log_Print ( "BoiException in datetimereturninout" );
			log_Print (bx.Message);
			endTest( false );
		}

	}

	#region in & out

	/*
	 *  test_copyboolean
	 *  
	 */
	public static void test_copyboolean ( basicTypeManager Manager )
	{
		startTest ( "DLL call with boolean in, out" );
		try
		{	
			// Create the client-parameters
			bool boolean1 = true;
			bool boolean2 = false;
			long copyboolean;

			// Do the DLL-call on the server
			copybooleanreturn rt = Manager.copyboolean ( boolean1 );

			// Retrieve the out-parameters
			boolean2 = rt.getBoolean2();

			// Retrieve the return value of the function
			copyboolean = rt.getCopyboolean();

			// check data values
			if ( (copyboolean == 0) && (boolean1 == boolean2))
			{
				endTest ( true );
			}
			else
			{
				log_PrintLn ( "Data error." ) ; 
				endTest( false ) ;
			}
		}
		catch ( BoiException bx )
		{
			log_Print ( bx.Message );
			endTest( false );
		}
	}

	/*
	 *  test_copybyte
	 *  
	 */
	public static void test_copybyte ( basicTypeManager Manager )
	{
		startTest ( "DLL call with byte in, out" );
		try
		{
			// Create the client-parameters
			sbyte byte1 = 100;
			sbyte byte2 = 0;
			long copybyte;

			// Do the DLL-call on the server
			copybytereturn rt = Manager.copybyte ( byte1 );

			// Retrieve the out-parameters
			byte2 = rt.getByte2();

			// Retrieve the return value of the function
			copybyte = rt.getCopybyte();

			// check data values
			if ( (copybyte == 0) && (byte1 == byte2))
			{
				endTest ( true );
			}
			else
			{
				log_Print ( "Data error.");
				endTest( false );
			}
		}
		catch ( BoiException bx )
		{
			log_Print ( "BoiException in copybyte");
			log_Print ( bx.Message);
			endTest ( false );
		}
	}


	public static void test_copychar ( basicTypeManager Manager )
	{
		startTest ( "DLL call with char in, out" );
		try
		{
			// Create the client-parameters
			char char1 = 'A';
			char char2 = 'B';
			long copychar;

			// Do the DLL-call on the server
			copycharreturn rt = Manager.copychar ( char1 );

			// Retrieve the out-parameters
			char2 = rt.getChar2();

			// Retrieve the return value of the function
			copychar = rt.getCopychar();

			// check data values
			if ( (copychar == 0) && (char1 == char2))
			{
				endTest ( true );
			}
			else
			{
				log_Print( "Data error.");
				endTest ( false );
			}			
		}
		catch ( BoiException bx )
		{
			log_Print ( "BoiException in copychar");
			log_Print ( bx.Message) ;
			endTest( false );
		}

	}

	public static void test_copyshort ( basicTypeManager Manager )
	{
		startTest ( "DLL call with short in, out" );
		try
		{
			// Create the client-parameters
			Int16 short1 = 1234;
			Int16 short2 = 0;
			long  copyshort;

			// Do the DLL-call on the server
			copyshortreturn rt = Manager.copyshort ( short1 );

			// Retrieve the out-parameters
			short2 = rt.getShort2();

			// Retrieve the return value of the function
			copyshort = rt.getCopyshort();

			// check data values
			if ( (copyshort == 0) && (short1 == short2))
			{
				endTest ( true );
			}
			else
			{
				log_Print ( "copyshort data error,   ");
				endTest( false );
			}
		}
		catch ( BoiException bx )
		{
			log_Print ( "BoiException in copyshort");
			log_Print ( bx.Message);
			endTest( false );
		}
	}

	public static void test_copylong ( basicTypeManager Manager )
	{
		startTest ( "DLL call with long in, out" );
		try
		{
			// Create the client-parameters
			long long1 = 1234;
			long long2 = 0;
			long copylong;

			// Do the DLL-call on the server
			copylongreturn rt = Manager.copylong ( (System.Int32 ) long1 );

			// Retrieve the out-parameters
			long2 = rt.getLong2();

			// Retrieve the return value of the function
			copylong = rt.getCopylong();

			// check data values
			if ( (copylong == 0) && (long1 == long2))
			{
				endTest ( true );
			}
			else
			{
				log_Print ( "Data error");
				endTest ( false );
			}
		}
		catch ( BoiException bx )
		{
			log_Print ( bx.Message);
			 endTest( false );
		}
	}

	public static void test_copyint ( basicTypeManager Manager )
	{
		startTest ( "DLL call with int in, out" );
		try
		{
			// Create the client-parameters
			int int1 = 1234;
			int int2 = 0;
			int copyint;

			// Do the DLL-call on the server
			copyintreturn rt = Manager.copyint ( int1 );

			// Retrieve the out-parameters
			int2 = rt.getInt2();

			// Retrieve the return value of the function
			copyint = rt.getCopyint();

			// check data values
			if ((copyint == 0) && (int1 == int2))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "copyint data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copyint");
			log_Print ( bx.Message);
		}
	}

	public static void test_copyfloat ( basicTypeManager Manager )
	{
		startTest ( "DLL call with float in, out" );
		try
		{
			// Create the client-parameters
			
			float float1 = (float) 12.1;
			float float2 = (float) 0.0;
			
			// Do the DLL-call on the server
			copyfloatreturn rt = Manager.copyfloat ( float1);

			// Retrieve the out-parameters
			float2 = rt.getFloat2();

			// Retrieve the return value of the function
			long copyfloat = rt.getCopyfloat();

			// check data values
			if ((copyfloat == 0 ) && (float1 == float2))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "copyfloat data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copyfloat");
			log_Print ( bx.Message);
		}
	}

	public static void test_copydouble ( basicTypeManager Manager )
	{
		startTest ( "DLL call with double in, out" );
		try
		{
			// Create the client-parameters

			double double1 = (double) 12345.1234;
			double double2 = (double) 0.0;
			
			// Do the DLL-call on the server
			copydoublereturn rt = Manager.copydouble ( (System.Double) double1 );

			// Retrieve the out-parameters
			double2 = rt.getDouble2();

			// Retrieve the return value of the function
			long copydouble = rt.getCopydouble();

			// check data values
			if ( (copydouble == 0) && ( double1 == double2) )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "copydouble data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copydouble");
			log_Print ( bx.Message);
		}
	}

	public static void test_copystring ( basicTypeManager Manager )
	{
		startTest ( "DLL call with string in, out" );
		try
		{
			// Create the client-parameters
			string string1 = "This is a test string - Galdera Development B.V. All rights reserved";
			string string2 = "";
			
			// Do the DLL-call on the server
			copystringreturn rt = Manager.copystring ( string1 );

			// Retrieve the out-parameters
			string2 = rt.getString2();

			// Retrieve the return value of the function
			long copystring = rt.getCopystring();

			// check data values
			if ( (copystring == 0) && (string1.Equals(string2)))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ("copystring data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copystring");
			log_Print (bx.Message);
		}
	}
	
	public static void test_copystring_extendedAscii ( basicTypeManager Manager ) 
	{
		startTest ( "DLL call with extended string in, out" );
		try
		{
			// Create the client-parameters
			string string1 = "©®¥¶¼½ÐÞ Galdera Development B.V. All rights reserved";
			string string2 = "";
			
			// Do the DLL-call on the server
			copystringreturn rt = Manager.copystring ( string1 );

			// Retrieve the out-parameters
			string2 = rt.getString2();

			// Retrieve the return value of the function
			long copystring = rt.getCopystring();

			// check data values
			if ( (copystring == 0) && (string1.Equals(string2)))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_PrintLn ("copystring extended ASCII data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copystringextendedAscii");
			log_Print (bx.Message);
		}
	}
	
	public static void test_copystring_preservewhitespace ( basicTypeManager Manager ) 
	{
		startTest ( "DLL call with string with whitespaces in, out" );
		try
		{
			// Create the client-parameters
			char cr = '\r';				// CR		0D
			char lf = '\n';				// LF		0A
			char tab = '\t';			// TAB		09
			string string1 = "A " + cr + " String " + tab 
				+ " with " + cr 
				+ " some whitespace return:" + cr
				+ " linefeed:" + lf
				+ " tab:" + tab  + ".";
			// The expected result differs from the sent string in one place: the LF is replaced by
			// CR. The comparison is against this string, not string1, so a round trip that returns
			// the LF unchanged counts as a failure.
			string string1reverse = "A " + cr + " String " + tab 
				+ " with " + cr 
				+ " some whitespace return:" + cr
				+ " linefeed:" + cr
				+ " tab:" + tab  + ".";	// these backwards as preservewhitespace will effect this in all .NET/Java/VB implementations
			string string2 = "";
			
			// Do the DLL-call on the server
			copystringreturn rt = Manager.copystring ( string1 );

			// Retrieve the out-parameters
			string2 = rt.getString2();

			// Retrieve the return value of the function
			long copystring = rt.getCopystring();


			// check data values
			if ( (copystring == 0) && (string1reverse.Equals(string2)))
			{
				endTest ( true );
			}
			else
			{
				// Print out
				log_PrintLn( "String send:") ;
				log_PrintLn( printBytes( string1 ));
				log_PrintLn("String received:") ;
				log_PrintLn( printBytes( string2 )) ;
				log_PrintLn( "String to compare with:") ;
				log_PrintLn( printBytes( string1reverse )) ;

				endTest ( false );
				log_PrintLn ("copystring preserve whitespace data error.   ");
				log_PrintLn ("   hint: Check portingset version (7.1c02, 6.1c06.03) and GalderaERP dump version (2.4 and up).");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copystringextendedAscii");
			log_Print (bx.Message);
		}
	}
	
	/// <summary>
	/// Prints each byte in a string to a printable representation of it's value. 
	/// </summary>
	/// <param name="s">The string to print</param>
	/// <returns>A printable representation of the string</returns>
 	static string printBytes( string s ) 
	{
		// Output shape: 'A' becomes "A(0x41) " and '\n' becomes "?(0x0a) ". Convert.ToString(c,
		// 16) gives no leading zero, so one-digit codes are padded.
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append( "length = " + s.Length + ", " );
		char[] chars = s.ToCharArray() ;
		for( int i = 0 ; i < chars.Length ; i++ ) 
		{
			char pk;
			// The threshold is decimal 20, not 0x20. Codes 0 to 19, which include CR, LF and TAB,
			// print as '?', while 20 to 31 print as the raw character.
			if (chars[i] < 20) 
			{
				pk = '?';
			} 
			else 
			{
				pk = chars[i];
			}
			string result = Convert.ToString( chars[i], 16 );
			// Codes above 0xFF give three or four hex digits and get no extra padding.
			if (result.Length == 1) 
			{
				result = "0x0" + result;
			} 
			else 
			{
				result = "0x" + result;
			}

			sb.Append( pk +  "(" + result +  ") ");
		}
		return sb.ToString();
	}
	

	public static void test_copydate ( basicTypeManager Manager )
	{
		startTest ( "DLL call with date in, out" );
		try
		{
			// Create the client-parameters
			string date1 =  "1997-07-06" ;
			string date2;
			
			// Do the DLL-call on the server
			copydatereturn rt = Manager.copydate ( date1 );

			// Retrieve the out-parameters
			date2 = rt.getDate2();

			// Retrieve the return value of the function
			int copydate = rt.getCopydate();

			// check data values
			if ( (copydate == 0) && (date1.Equals(date2)))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_PrintLn ( "copydate data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copydate");
			log_Print (bx.Message);
		}
	}
	public static void test_copydatetime ( basicTypeManager Manager )
	{
		startTest ( "DLL call with datetime in, out" );
		try
		{
			
			// Create the client-parameters
			DateTime datetime1 = DateTime.Now;
			
			// cut-off to seconds for the METHOD COMPARISON!!
			//  test if .net is SERIALIZING more precisely then Web-server


			datetime1 = new DateTime(datetime1.Year , 
									datetime1.Month , 
									datetime1.Day,
									datetime1.Hour,
									datetime1.Minute,
									datetime1.Second );
			DateTime datetime2;
			
			// Do the DLL-call on the server
			copydatetimereturn rt = Manager.copydatetime ( datetime1 );

			// Retrieve the out-parameters
			datetime2 = rt.getDatetime2();

			// Retrieve the return value of the function
			int copydatetime = rt.getCopydatetime();

			// Kept for inspection only. The test decides by exact Equals, not by this difference.
			double time_difference = datetime2.Subtract(datetime1).TotalMilliseconds;


			// check data values
			if ((copydatetime == 0) && ( datetime1.Equals(datetime2)))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_PrintLn ( "copydatetime data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in copydatetime");
			log_Print (bx.Message);
		}
	}
	#endregion

	#region inout & return

	public static void test_booleanreturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with boolean inout & return" );
		try
		{	
			// Create the client-parameters
			bool boolean1 = false;
			bool booleanreturninout = false;
			
			// Do the DLL-call on the server
			booleanreturninoutreturn rt = Manager.booleanreturninout ( boolean1 );

			// Retrieve the out-parameters
			boolean1 = rt.get_boolean(); 

			// Retrieve the return value of the function
			booleanreturninout = rt.getBooleanreturninout();

			// check data values
			if ( booleanreturninout && boolean1 != false )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_PrintLn ( "booleanreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in booleanreturninout");
			log_Print (bx.Message);
		}
	}

	public static void test_bytereturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with byte inout & return" );
		try
		{
			// Create the client-parameters
			sbyte byte1 = 50; 
			sbyte bytereturninout;
			
			// Do the DLL-call on the server
			bytereturninoutreturn rt = Manager.bytereturninout ( byte1 );

			// Retrieve the out-parameters
			byte1 = rt.get_byte(); 

			// Retrieve the return value of the function
			bytereturninout = rt.getBytereturninout();

			// check data values
			if ( bytereturninout == 100 && byte1 == 100 )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "bytereturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in bytereturninout");
			log_Print ( bx.Message);
		}
	}

	public static void test_charreturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with char inout & return" );
		try
		{	
			// Create the client-parameters
			char char1 = 'A'; 
			char charreturninout;
			
			// Do the DLL-call on the server
			charreturninoutreturn rt = Manager.charreturninout ( char1 );

			// Retrieve the out-parameters
			char1 = rt.get_char(); 

			// Retrieve the return value of the function
			charreturninout = rt.getCharreturninout();

			// check data values
			if (charreturninout == 'B' && char1 == 'B' )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ("charreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in charreturninout");
			log_Print ( bx.Message);
		}
	}

	public static void test_shortreturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with short inout & return" );
		try
		{
			// Create the client-parameters
			Int16 short1 = 1234; 
			Int16 shortreturninout;

			// Do the DLL-call on the server
			shortreturninoutreturn rt = Manager.shortreturninout (short1);

			// Retrieve the out-parameters
			short1 = rt.get_short(); 

			// Retrieve the return value of the function
			shortreturninout = rt.getShortreturninout();

			// check data values
			if ( shortreturninout == 2468 && short1 == 2468 )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "shortreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in shortreturninout");
			log_Print ( bx.Message);
		}
	}

	public static void test_longreturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with long inout & return" );
		try
		{	
			// Create the client-parameters
			Int32 long1 = 1234; 
			Int32 longreturninout;

			// Do the DLL-call on the server
			longreturninoutreturn rt = Manager.longreturninout (long1);

			// Retrieve the out-parameters
			long1 = rt.get_long(); 

			// Retrieve the return value of the function
			longreturninout = rt.getLongreturninout();

			// check data values
			if ( longreturninout == 2468 && long1 == 2468 )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "longreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in longreturninout");
			log_Print ( bx.Message);
		}
	}

	public static void test_intreturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with int inout & return" );
		try
		{	
			// Create the client-parameters
			int int1 = 1234; 
			int intreturninout;

			// Do the DLL-call on the server
			intreturninoutreturn rt = Manager.intreturninout ( int1 );

			// Retrieve the out-parameters
			int1 = rt.get_int(); 

			// Retrieve the return value of the function
			intreturninout = rt.getIntreturninout();

			// check data values
			if ( intreturninout == 2468 && int1 == 2468 )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "intreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in intreturninout");
			log_Print (bx.Message);
		}
	}

	public static void test_doublereturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with double inout & return" );
		try
		{	
			// Create the client-parameters
			double double1 = (double) 12.1234; 
			double doublereturninout;

			// Do the DLL-call on the server
			doublereturninoutreturn rt = Manager.doublereturninout ( (System.Double) double1 );

			// Retrieve the out-parameters
			double1 = rt.get_double(); 

			// Retrieve the return value of the function
			doublereturninout = rt.getDoublereturninout();

			// check data values
			if ( doublereturninout == 24.2468 && double1 == 24.2468 )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "doublereturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in doublereturninout");
			log_Print ( bx.Message);
		}
	}

	public static void test_floatreturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with float inout & return" );
		try
		{	
			// Create the client-parameters
			float float1 = (float) 1.12; 
			float floatreturninout;

			// Do the DLL-call on the server
			floatreturninoutreturn rt = Manager.floatreturninout ( (System.Single) float1 );

			// Retrieve the out-parameters
			float1 = rt.get_float(); 

			// Retrieve the return value of the function
			floatreturninout = rt.getFloatreturninout();

			// check data values
			if ( floatreturninout == 2.24f && float1 == 2.24f )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "floatreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in floatreturninout");
			log_Print (bx.Message);
		}
	}

	public static void test_stringreturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with string inout & return" );
		try
		{	
			// Create the client-parameters
			string string1 =  "the string set in the client"; 
			string stringreturninout;

			// Do the DLL-call on the server
			stringreturninoutreturn rt = Manager.stringreturninout (string1);

			// Retrieve the out-parameters
			string1 = rt.get_string(); 

			// Retrieve the return value of the function
			stringreturninout = rt.getStringreturninout();

			// check data values
			if (stringreturninout.Equals(string1 ) )
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "stringreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in stringreturninout");
			log_Print (bx.Message);
		}
	}

	public static void test_datereturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with date inout & return" );
		try
		{	
			// Create the client-parameters
			string date1 = "1997-01-02"; 
			string datereturninout ;

			// Do the DLL-call on the server
			datereturninoutreturn rt = Manager.datereturninout (date1);

			// Retrieve the out-parameters
			date1 = rt.get_date(); 

			// Retrieve the return value of the function
			datereturninout = rt.getDatereturninout();

			// check data values
			if (datereturninout.Equals(date1))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print ( "datereturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print (  "BoiException in datereturninout"  );
			log_Print (bx.Message);
		}
	}

	public static void test_datetimereturninout (  basicTypeManager Manager )
	{
		startTest ( "DLL call with datetime inout & return" );
		try
		{	
			// Create the client-parameters
			DateTime datetime1 = DateTime.Now; 
			DateTime datetimereturninout;

			// Do the DLL-call on the server
			datetimereturninoutreturn rt = Manager.datetimereturninout ( datetime1 );

			// Retrieve the out-parameters
			datetime1 = rt.get_datetime(); 

			// Retrieve the return value of the function
			datetimereturninout = rt.getDatetimereturninout();

			// check data values
			if (datetimereturninout.Equals(datetime1))
			{
				endTest ( true );
			}
			else
			{
				endTest ( false );
				log_Print("datetimereturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in datetimereturninout");
			log_Print (bx.Message);
		}
	}

	#endregion

	#region object

	/// <summary>
	/// Test for a function with in/out & return parameters of type testobject
	/// </summary>
	/// <param name="Manager">The manager that takes care of the communication with the server</param>
	public static void test_objectreturninout ( basicTypeManager Manager )
	{
		startTest ( "DLL call with object inout & return" ); 
		try
		{   
			// create the client-parameters
			testobject obj = new testobject();
			obj.setName ( "ferrari" );
			obj.setValue ( 300000 );

			// do the server DLL call
			objectreturninoutreturn irt = Manager.objectreturninout ( obj );
				
			// Retrieve the "inout" param of the server DLL
			testobject bo1 = irt.getTestobject();

			// Retrieve the return value out parameter
			objectreturninout rt = irt.getObjectreturninout();

			// Retrieve the inout param of the 2e server DLL
			testobject bo2 = rt.getTestobject();
							
			// Both objects are checked before any getter is called on them. A null from either one
			// ends the test as failed.
			if ( bo1 == null || bo2 == null ) 
			{
				endTest ( false );
				log_Print ( "objectreturninout data error, bo = null   ");
				return;
			}

			// These locals are not used in the comparison below.
			string name_1 = obj.getName();
			string name_2 = bo1.getName();
			string name_3 = bo2.getName();

			int value_1 = obj.getValue();
			int value_2 = bo1.getValue();
			int value_3 = bo2.getValue();

			// Compare the values of the struct send to a receive
			if ( ( bo1.getName().Equals( obj.getName()))
				&& ( bo1.getValue() == ( 2 * obj.getValue())) 
				&& ( bo2.getName().Equals( "copy of "+ obj.getName())) 
				&& ( bo2.getValue() == ( obj.getValue())) ) 
				{
					endTest ( true );
				}
			else 
			{
				endTest ( false );
				log_Print ( "objectreturninout data error,   ");
			}
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print ( "BoiException in objectreturninout");
			log_Print ( bx.Message);
		}
	}

	#endregion

	#region structured parameters

	/// <summary>
	/// Builds ten records, sends them as arr_struct1 and compares every field of the returned
	/// arr_struct2 record by record, by index. Any mismatch is logged per field, but the loop
	/// carries on so that all differing fields get reported.
	/// </summary>
	public static void test_copyarraystruct ( basicTypeManager Manager )
	{
		startTest ( "DLL call with an in & out of an arraystruct"  );
		try
		{
			// Create the client-parameters
			arr_struct1 arr_struct1 = new arr_struct1();

			int i1;
			for ( i1 = 0; i1 < 10; i1++) 
			{
				// Record i1 holds i1 in every numeric field. The date fields hold the text of new
				// DateTime(i1), which is i1 ticks after midnight of 1 January, year 1. That text
				// is built with the current culture, so it only has to match itself after the
				// round trip.
				_struct o = new _struct();
				// Different types of values are pushed into the struct
				o.set_long1_( i1);
				o.set_double1_(i1);
				o.set_string1_( "" + (i1));
				o.set_date1_( ""+ new DateTime(i1));
				o.set_datetime1_( new DateTime( i1 ));
						
				o.set_long2_( i1);
				o.set_double2_( i1 );
				o.set_string2_("" + (i1));
				o.set_date2_( "" + new DateTime(i1));
				o.set_datetime2_( new DateTime(i1));						
				arr_struct1.add_struct ( o );			
			}
		
			// Do the DLL-call on the server
			copyarraystructreturn rt = Manager.copyarraystruct ( arr_struct1 );

			// Retrieve the out-parameters
			arr_struct2 ast2 = rt.getArr_struct2();

			// Retrieve the return value of the function
			rt.getCopyarraystruct();

			bool ok = true;
			// Check the both structures are equal
			for ( i1 = 0; i1 < 10; i1++ ) 
			{
				_struct o1 = arr_struct1.get_structAt( i1);
				_struct o2 = ast2.get_structAt(i1);

				// A missing record on either side stops the check at once, because the field
				// comparisons below would otherwise dereference null.
				if ( o2 == null || o1 == null )
				{
					endTest ( false );
					log_Print ( "struct2 data error, bo = null   ");
					return;
				}

				if (o1.get_long1_() != o2.get_long1_()) 
				{
 					ok = false;
					log_PrintLn ( "data error long1" );
				}
				if (o1.get_double1_() != o2.get_double1_()) 
				{
					ok = false;
					log_PrintLn ( "data error double1" );
				}
				string s1 = o1.get_string1_();
				string s2 = o2.get_string1_();
				if (!s1.Equals(s2) ) 
				{
					ok = false;
					log_PrintLn ( "data error string1");
				}
				if (!o1.get_date1_().Equals(o2.get_date1_())) 
				{
					ok = false;
					log_PrintLn ( "data error date1");
				}
				if (!o1.get_datetime1_().Equals(o2.get_datetime1_())) 
				{
					ok = false;
					log_PrintLn ( "data error datetime1");
				}
				if (o1.get_long2_() != o2.get_long2_() ) 
				{
					ok = false;
					log_PrintLn ( "data error long2");
				}
				if (o1.get_double2_() != o2.get_double2_()) 
				{
					ok = false;
					log_PrintLn ( "data error double2");
				}
				s1 = o1.get_string2_();
				s2 = o2.get_string2_();
				if (!s1.Equals(s2)) 
				{
					ok = false;
					log_PrintLn ( "data error string2");
				}
				if (!o1.get_date2_().Equals(o2.get_date2_())) 
				{
					ok = false;
					log_PrintLn ( "data error date2");
				}
				if (!o1.get_datetime2_().Equals(o2.get_datetime2_())) 
				{
					ok = false;
					log_PrintLn ( "data error datetime2");
				}
			}
			endTest ( ok );
		}
		catch ( BoiException bx )
		{
			endTest ( false );
			log_Print("BoiException in test_copyarraystruct()");
			log_Print (bx.Message);
		}
	}

	// ARRAY STRUCT IN, NO OTPUT
	public static void test_arraystructinPerf ( basicTypeManager Manager, long size ) 
	{
		try
		{		
			arr_struct_in Arr_Struct_In = new arr_struct_in();	
			_struct o;

			// Builds size records before the clock starts, so the timing covers only the send
			// call. Indices start at 1, so size records are added in total.
			for ( int i = 1 ; i <= size ; i++) 
			{
				o = new _struct();
				o.set_long1_( i );
				// The double is built from the index text: i = 3 gives "33.33" and i = 12 gives
				// "1212.1212". Double.Parse uses the current culture, so the "." must be that
				// culture's decimal separator.
				o.set_double1_( System.Double.Parse( "" + i + i + "." + i + i ) );			
				o.set_string1_( "123456789012345678901234567890" );			
				// The date text is the index followed by "-09-01", so i = 7 gives "7-09-01". It is
				// not padded to a four-digit year.
				o.set_date1_( i + "-09-01" );
				o.set_datetime1_( DateTime.Now );

				o.set_long2_( i );
				o.set_double2_(  System.Double.Parse(  "" + i + i + "." + i + i ) );
				o.set_string2_("123456789012345678901234567890");
				o.set_date2_( i + "-09-01"  );
				o.set_datetime2_( DateTime.Now );

				Arr_Struct_In.add_struct( o );
			}

			// Only the sendingarraystruct call lies between the two time stamps.
			DateTime st = DateTime.Now;
			long start = st.Ticks;

			// Measure time
			sendingarraystructreturn rt = Manager.sendingarraystruct ( Arr_Struct_In );

			DateTime et = DateTime.Now;
			TimeSpan time =  new TimeSpan ( et.Ticks - start );					
			// Each record is counted as 100 bytes, so size 500 is reported as 50000 bytes.
			log_PrintLn ( "sending " + ( size * 100 ) + " bytes with dll calls took " + time.TotalMilliseconds + " msec" );
			// size / 10 is integer division on a long. It is exact for the multiples of 50 used by
			// the caller (500 / 10 = 50). Dividing by seconds then gives kilobytes per second: 50
			// over 0.5 s reports 100.
			log_PrintLn ( "This results in " + (( size / 10 / time.TotalSeconds ) )+ " Kbytes/sec" );

			// Retrieve the return value of the call
			int sendingarraystruct = rt.getSendingarraystruct();
		}
		catch( BoiException bx )
		{
			endTest( false );
			log_Print ( "BoiException in test_arraystructinPerf");
			log_Print ( bx.Message);
		}
	}

	// ARRAY STRUCT OUT, NO INPUT
	public static void test_arraystructOutPerf ( basicTypeManager Manager, int size ) 
	{
		try
		{		
			// The measured span covers the server building size records and the client receiving
			// them. The result is not kept.
			DateTime st = DateTime.Now;
			long start = st.Ticks;
			
			// Measure the total time
			Manager.receivingarraystruct ( size );

			DateTime et = DateTime.Now;

			TimeSpan time =  new TimeSpan ( et.Ticks - start );
			// Uses the same 100-bytes-per-record estimate and the same integer size / 10 as the
			// send test. size is an int here.
			log_PrintLn ( "sending " + ( size * 100 ) + " bytes with dll calls took " + time.TotalMilliseconds + " msec" );
			log_PrintLn ( "This results in " + (( size / 10 / time.TotalSeconds  ) ) + " Kbytes/sec" );
		}
		catch ( BoiException bx )
		{
			endTest( false );
			log_Print ( "BoiException in test_arraystructOutPerf()");
			log_Print ( bx.Message);
		}
	}


	#endregion

	public static void test_dllerrors ( basicTypeManager Manager ) 
	{
		//the following function provokes a server side BoiApplicationException
		//----------------------------------------------------------------------
		startTest ( "Invoke a non existing DLL function" );
		
		try
		{
			Manager.nofunc();
			log_PrintLn ( "No exception thrown." );
			endTest ( false );
		}
		catch ( BoiApplicationException rx )
		{
			log_PrintLn ( rx.Message );
			endTest ( true );
		}
		catch ( BoiException bx )
		{
			log_PrintLn ( "BoiException instead of BoiApplicationException, test result : failed" );
			endTest ( false );
		}

		//the following function provokes a server side BoiFatalException
		//---------------------------------------------------------------
		startTest ( "Call a DLL function that results in a fatal exit of the xml handler" );
		
		try
		{
			Manager.dllexit();
			log_PrintLn ( "No exception thrown." );
			endTest ( false );
		}
		catch ( BoiApplicationException rx )
		{	
			log_PrintLn ( "BoiApplicationException instead of BoiException, test result : failed" );
			endTest ( false );
		}
		catch ( BoiException bx )
		{
			log_PrintLn ( "" + bx );
			endTest ( true );
		}

		// run rest of tests after fatal error
		test_copybyte ( Manager );
		test_copylong ( Manager );
	}

	public static void test_datatypetest ( basicTypeManager simpleManager )
	{
		startTest ( "DLL func with a BO that has elements and attributes of all types" );
		bool passed = true;
		try
		{	
			// create the client side BO
			datatypestest ele_att = new datatypestest ();
			ele_att.set_string_test ( "mystringelement" );
			ele_att.set_string_attribute ( "mystringattribute" );

			// invoke the DLL 
			datatypestestinoutreturn ret = simpleManager.datatypestestinout ( ele_att );
			if ( ret == null ) 
			{
				log_PrintLn ( "Return struct is null" );
				endTest ( false );
				return;
			}
			// retrieve the return value
			int num = ret.getDatatypestestinout();
			// The server must return exactly 1. Any other value ends the test before the object is
			// inspected.
			if ( num != 1 ) 
			{
				log_PrintLn ( "Return value is not 1" );
				endTest ( false );
				return;
			}
			// retrieve the inout object to test the datatypes
			datatypestest2 dt = ret.getDatatypestest2(); 
			if ( dt == null ) 
			{
				log_PrintLn ( "Data error: no output argument" );
				endTest ( false );
				return;
			}

			int rt_i4_att = dt.get_i4_attribute();

			// The i4 attribute was never set on the client object, so the server side must report
			// it as absent. The string attribute was set, so it must be present.
			bool bool_i4 = dt.has_i4_attribute(); 
	
			if ( bool_i4 )
			{
				log_PrintLn ( "Error in return value of has_i4_attribute(). Expected[false]Obtained[true]" );
				passed = false;
			}

			bool bool_string =  dt.has_string_attribute();
	
			if ( ! bool_string ) 
			{
				log_PrintLn ( "Error in return value of has_string_attribute(). Expected[true]Obtained[false]" );
				passed = false;
			}
		
			string rt_string_att = dt.get_string_attribute(); 

			// Check the returned values
			if ( ! (rt_string_att).Equals ( ele_att.get_string_attribute() ) ) 
			{
				log_PrintLn ( "Data error in 'string attribute' Expected["+ele_att.get_string_attribute() + "]Obtained["+ rt_string_att + "]");
				passed = false;
			}
			string rt_string_ele = dt.get_string_test(); 

			// Check the returned values
			if ( ! rt_string_ele.Equals ( ele_att.get_string_test() ) ) 
			{
				log_PrintLn ( "Data error in 'string element' Expected[" + 
					ele_att.get_string_test() + "]Obtained["  +
					rt_string_ele + "]");
				passed = false;
			}    
		}
		catch ( BoiApplicationException bx )
		{
			log_Print ( bx.Message);
			log_PrintLn ( "BoiApplicationException" );
			passed = false;
		}
		catch ( BoiException bx )
		{
			log_Print ( bx.Message);
			log_PrintLn ( "BoiException"  );
			passed = false;
		}
      
		endTest ( passed );
	}

	public static void test_dllargsreturn ( basicTypeManager simpleManager )
	{
		startTest ( "Invoke a DLL function with no arguments" );
		bool passed = true;
		try
		{	
			//invoke the function with no args nor return
			simpleManager.noargs();
		}
		catch ( BoiApplicationException bx )
		{
			log_Print ( bx.Message);
			log_PrintLn ( "BoiApplicationException" );
			passed = false;
		}
		catch ( BoiException bx )
		{
			log_Print ( bx.Message);
			log_PrintLn ( "BoiException"  );
			passed = false;
		}
		// Runs after the try, so the outcome is reported once.
		endTest ( passed );

		//call a function without Scope attribute on parameters
		startTest ( "DLL function where parameters do not have the Scope attribute" );
		passed = true;
		try
		{	
			int int1 = 1234; 
			int int2 = 0;
			copyintreturn rt = simpleManager.copyIntWithoutScope ( int1 );
			//Retrieve the out-parameters
			int2 = rt.getInt2();

			// Retrieve the return value of the function
			int copyint = rt.getCopyint();

			// check data values
			if(!(copyint == 0 && (int1 == int2)))
			{
				passed = false;
			}
		}
		catch ( BoiApplicationException bx )
		{
			log_Print ( bx.Message);
			passed = false;
		}
		catch ( BoiException bx )
		{
			log_Print ( bx.Message);
			passed = false;
		}
		endTest ( passed );
	}


}
// Class Testcode_Function

} // Namespaces
