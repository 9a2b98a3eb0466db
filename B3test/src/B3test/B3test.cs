/*
 * Console driver for a regression run against a backend component. Main reads the component name,
 * an optional test-case number and an optional loop count. It then runs the chosen group of test
 * methods from other classes once per loop. Test code reports through the static failure() and
 * skippedTest() hooks, which set a shared flag and collect names that Main prints only after every
 * loop has finished. Process memory is logged before the first loop and after each one, and each
 * post-loop log is followed by a forced garbage collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;

namespace B3test
{

class B3test
{
	// **************************************************
	// * Class members
	// **************************************************
	public static bool failures = false;
	/// <summary>
	/// Main assigns args[0] here after argument parsing and before any test method runs, so any
	/// test code that reads it sees the name given on the command line.
	/// </summary>
	public static string server_comp;
	/// <summary>
	/// Names reported through skippedTest(). Nothing clears the list between loops, so a test
	/// skipped in each of three loops appears three times in the final list.
	/// </summary>
	private static ArrayList s_skippedTests = new ArrayList();
    /// <summary>
    /// Optional tab-separated memory log. LogMemory writes to it, and Main closes it, only when it
    /// is non-null.
    /// </summary>
    private static StreamWriter s_logger = null;

	/// <summary>
	/// Once any test sets the flag, it stays true for the rest of the run, including later loops.
	/// </summary>
	public static void failure() { failures = true; }
	public static void skippedTest(string p_testName) { s_skippedTests.Add(p_testName); }


	// **************************************************
	// ** Memory manipulations
	// **************************************************
	public static void LogMemory()
	{
		// Figures come from the current process object. WorkingSet and PagedMemorySize and their
		// peaks are byte counts.
		Process proc = Process.GetCurrentProcess();
		Testutils.log_PrintLn( "Memory usage:");
		Testutils.log_PrintLn( "Physical Memory: " + proc.WorkingSet    + " (peak: " + proc.PeakWorkingSet    + ")");
		Testutils.log_PrintLn( "Paged Memory:    " + proc.PagedMemorySize + " (peak: " + proc.PeakPagedMemorySize + ")");

        if (s_logger != null)
        {
            // One row per call: working set, peak working set, paged size and peak paged size,
            // separated by tabs and ended by an empty WriteLine.
            s_logger.Write(proc.WorkingSet);
            s_logger.Write("\t");
            s_logger.Write(proc.PeakWorkingSet);
            s_logger.Write("\t");
            s_logger.Write(proc.PagedMemorySize);
            s_logger.Write("\t");
            s_logger.Write(proc.PeakPagedMemorySize);
            s_logger.WriteLine("");
        }
	}

	// **************************************************
	// ** The application
	// **************************************************

	[STAThread]
	private static void Main( string[] args )
	{
		// -- Initialisation ------
		failures = false;
		// With only the component name given, test case 4 (function calls) runs once.
		int testcase_number = 4;
		int loop=0;
		int nr_of_loops=1;

		// -- present application
		Console.WriteLine("");
		Console.WriteLine("              ¦¦   ¦¦ ¦¦¦¦¦¦¦  ¦¦¦¦¦¦ ");
		Console.WriteLine("              ¦¦¦  ¦¦  ¦¦   ¦  ¦ ¦¦ ¦ ");
		Console.WriteLine("              ¦¦¦¦ ¦¦  ¦¦ ¦      ¦¦   ");
		Console.WriteLine("              ¦¦ ¦¦¦¦  ¦¦¦¦      ¦¦   ");
		Console.WriteLine("              ¦¦  ¦¦¦  ¦¦ ¦      ¦¦   ");
		Console.WriteLine("              ¦¦   ¦¦  ¦¦   ¦    ¦¦   ");
		Console.WriteLine("         ¦¦   ¦¦   ¦¦ ¦¦¦¦¦¦¦   ¦¦¦¦  ");
		Console.WriteLine("");
		Console.WriteLine("|------------------------------------------------------------|");
		Console.WriteLine("|                                                            |");
		Console.WriteLine("|  Dorveren Integration Adapter regression test (.NET Client)   |");
		Console.WriteLine("|        © Copyright 2007 Dorveren. All Rights Reserved.        |");
		Console.WriteLine("|           using tm boa as server code and tables           |");
		Console.WriteLine("|                                                            |");
		Console.WriteLine("|------------------------------------------------------------|");
		Console.WriteLine("");


		// -- parse arguments ------
		// One to three arguments are accepted; zero or more than three prints usage and exits
		// before args[0] is read.
		switch (args.Length)
		{
			// Only the component name was given, so the initial test case and loop count stay in
			// force.
			case 1:
				break;
			case 2:
				// A non-numeric argument becomes 0 through parseArgument. Test case 0 falls to the
				// default branch and prints "Invalid Test Case : 0" on every loop.
				testcase_number = parseArgument(args[1]);
				break;
			case 3:
				testcase_number = parseArgument(args[1]);
				// A loop count of 0, a negative count or a non-number (parsed as 0) makes the for
				// loop below run zero times. Only the starting memory figures and the summary are
				// printed.
				nr_of_loops = parseArgument(args[2]);
				break;
			default:
				showUsage();
				return;
		}
		// assignments common for all types
		server_comp = args[0];
		// -- parse arguments ------

		// -- Output settings --
		Console.WriteLine("   - Backend component name = " + server_comp);
		Console.WriteLine("   - Test # " + testcase_number + ", number of loops = " + nr_of_loops);
		// Baseline memory figures, taken before any test has run.
		LogMemory();

		// -- Test Cases ------
		for (loop=1; loop<=nr_of_loops; loop++)
		{
			Console.WriteLine("");
			if (nr_of_loops != 1) Console.WriteLine("Test loop : " + loop);
            Console.WriteLine("");

			// Numbers with no case here, such as 0, 12 or 25, reach the default branch. The loop
			// still continues, and memory is still logged after it.
			switch (testcase_number)
			{
				// --- REGULAR TEST CASES ------
				case 1:
					Console.WriteLine("-----| Testing All Functionality |------");
					Console.WriteLine("");

					// Case 1 runs the same five SQL tests as case 3 (with test_MultipleManagers
					// last instead of second), plus the case 4 function-call test and the wrapper
					// test.
					Testcode_Query_DataTypes.test_DataTypes();
					Testcode_Query_StreetsResidents.test_StreetsAndResidents();
					Testcode_Query_StreetsResidents.test_strAndResGetAssociated();
					Testcode_Query_StreetsResidents.test_strAndResGetAggregated();
					Testcode_Query_StreetsResidents.test_MultipleManagers();
					Testcode_Function.test_DLLcall_functionality();
                    Testcode_Tiger_Wrapper.test();
					break;

				case 2:
					Console.WriteLine("-----| Testing All Performance |------");
					Console.WriteLine("");

					Testcode_Function.test_DLLcall_calls_perf();
					Testcode_Function.test_DLLcall_bytes_perf();
					Testcode_Query_DataTypes.test_DataTypesPerformance();
					break;

				case 3:
					Console.WriteLine("-----| Testing SQL functionality |------");
					Console.WriteLine("");

					Testcode_Query_DataTypes.test_DataTypes();
					Testcode_Query_StreetsResidents.test_MultipleManagers();
					Testcode_Query_StreetsResidents.test_StreetsAndResidents();
					Testcode_Query_StreetsResidents.test_strAndResGetAssociated();
					Testcode_Query_StreetsResidents.test_strAndResGetAggregated();
					break;

				case 4:
					Console.WriteLine("-----|Testing FunctionCall functionality |------");
					Console.WriteLine("");
					Testcode_Function.test_DLLcall_functionality();
					break;

				case 5:
					// Cases 5 and 6 print no heading line before their test.
					Testcode_QueryByDLL.test_QueryByDLL_functionality();
					break;

				case 6:
					Testcode_BIN_XML.test_BIN_XML_Datatype ();
					break;

				// --- SPECIAL TEST CASES ------
				case 7:
					Testcode_Query_StreetsResidents.test_MultipleManagers();
					break;

				case 8:
					Testcode_Query_StreetsResidents.test_strAndResGetAssociated();
					break;

				case 9:
					Testcode_Query_StreetsResidents.test_strAndResGetAggregated();
					break;

                case 10:
                    // Case 10 runs the wrapper test first and a second Tiger test class after it.
                    Testcode_Tiger_Wrapper.test();
                    TestCode_Tiger.test();
                    break;

				// --- READ-ONLY TEST CASES ------
				case 11:
					Console.WriteLine("-----| Testing All Read-Only Functionality |------");
					Console.WriteLine("");

					// The function-call test is shared with case 4. The query tests come from the
					// Readonly_ variants of the query test classes.
					Testcode_Function.test_DLLcall_functionality();
					Readonly_Testcode_Query_DataTypes.test_DataTypes();
					Readonly_Testcode_Query_StreetsResidents.test_StreetsAndResidents();
					Readonly_Testcode_Query_StreetsResidents.test_strAndResGetAssociated();
					Readonly_Testcode_Query_StreetsResidents.test_strAndResGetAggregated();
					break;

				case 15:
					Testcode_Memory.testMemory();
					break;

				// --- SECURITY TEST CASES ------
				case 21:
					Testcode_Security.Test_UserSession();
					break;

				case 22:
					Testcode_Security.Test_ServerActivation();
					break;

				case 23:
					Testcode_Security.Test_ServerActivationFromdifferentThreads();
					break;

				case 24:
					Testcode_Security.Test_ServerActivationFromdifferentThreadsAndUsers();
					break;

				// --- LICENSE TEST CASES ------
				case 30:
					Testcode_License_Override.Test_Invalid_Using_Different_Key();
					break;

				case 31:
					Testcode_License_Override.Test_Invalid_Using_Different_Key_license();
					break;

				default:
					Console.WriteLine("Invalid Test Case : "+testcase_number);
					break;
			}

			// Memory is logged before the collection, so each row still counts garbage left by the
			// loop just finished. The collection and the finalizer wait only clear it before the
			// next loop starts.
			LogMemory();
			GC.Collect();
			GC.WaitForPendingFinalizers();

		}



		// -- Test Case finished ------
		// -- Show skipped tests ------
		bool testComplete = s_skippedTests.Count == 0;
		Console.WriteLine(" ");
		// Completeness depends only on whether any test called skippedTest. Failures are reported
		// separately below, so a run can be complete and still have errors.
		if (testComplete)
		{
			Console.WriteLine("The test is complete");
		}
		else
		{
			Console.WriteLine("The test is INCOMPLETE");
			Console.WriteLine("");

			IEnumerator enumer = s_skippedTests.GetEnumerator();
			while (enumer.MoveNext())
			{
				// Entries are added only through skippedTest(string), so each one is a string.
				string testName = (string) enumer.Current;
				Console.WriteLine( "Skipped test: '" + testName + "'");
			}
		}

		// -- Test result ------
		Console.WriteLine(" ");
		// Main is void, so the outcome is shown only as text; the process exit code does not carry
		// it.
		if (failures) Console.WriteLine( "There were ERROR(s) !!");
		else Console.WriteLine( "There were no anomalies.");

        // Closing flushes any buffered rows. The early usage return never reaches this point, but
        // it also returns before any row is written.
        if (s_logger != null)
        {
            s_logger.Close();
        }
	}


	/// <summary>
	/// Returns the parsed integer, or prints an error and returns 0 when int.Parse throws. For
	/// example, "abc", an empty string, or "99999999999" (which overflows int) all yield 0.
	/// </summary>
	public static int parseArgument( string str)
	{
		int value;
		try
		{
			value = int.Parse( str);
		}
		catch(Exception)
		{
			Console.WriteLine("Error in parsing arguments, not a number.");
			return 0;
		}
		return value;
	}


	// **************************************************
	// ** Help output
	// **************************************************
	private static void showUsage()
	{
		Console.WriteLine("usage:");
		// The test-case numbers listed below match the cases of the switch in Main.
		Console.WriteLine("B3test <BusComponent> [<TestCase> [<LoopCount>]]");
		Console.WriteLine("  1st argument = Backend BusComponent name");
		Console.WriteLine("");
		Console.WriteLine(" [2nd argument = test case no (default = 1)]");
		Console.WriteLine("");
		Console.WriteLine(" [3rd argument = number of test loops (default = 1)]");
        Console.WriteLine("");
		Console.WriteLine("     Regular testcases:");
		Console.WriteLine("        1 = All functionality");
		Console.WriteLine("        2 = All performance");
		Console.WriteLine("        3 = SQL functionality");
		Console.WriteLine("        4 = DLL functionality");
		Console.WriteLine("        5 = QueryByDLL functionality");
		Console.WriteLine("        6 = XMLNode and Binary primal Datatype test");
		Console.WriteLine("");
		Console.WriteLine("     Special testcases:");
		Console.WriteLine("        7 = SQL one synchronisation on multiple managers");
		Console.WriteLine("        8 = SQL Get associated data (2 tables)");
		Console.WriteLine("        9 = SQL Get aggregated data (2 tables)");
        Console.WriteLine("        10 = Tiger Wrapper functionality test");
		Console.WriteLine("        15 = Memory boundaries test");
		Console.WriteLine("");
		Console.WriteLine("     Read-only testcases (without updates):");
		Console.WriteLine("        11 = All read-only functionality");
		Console.WriteLine("");
		Console.WriteLine("     Security & Activation tests (OW2.1 / UserSession):");
		Console.WriteLine("        21 = Activation test with function calls & queries");
		Console.WriteLine("        22 = Server Activation performance (one thread)");
		Console.WriteLine("        23 = Server Activation And DLL Calls from different threads");
		Console.WriteLine("        24 = Server Activation And DLL Calls from different threads & different users");
		Console.WriteLine("");
		Console.WriteLine("     License override tests (OW2.4):");
		Console.WriteLine("        30 = License override (full test, key)");
		Console.WriteLine("        31 = License override (full test, key & license)");
		Console.WriteLine("");
	
	}

}
}
