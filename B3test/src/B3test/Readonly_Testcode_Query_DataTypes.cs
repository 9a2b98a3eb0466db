/*
 * Checks that a server-side fill call stores rows of long, double and string values that read back
 * as expected. test_DataTypes initializes two managers against B3test.server_comp, then calls
 * initializeTest and testRecords in that order. testRecords fills table ttmboa120 with MAX_RECORDS
 * rows, runs checkRecords on them while they are present, clears the table and prints its size
 * again. Each step catches BoiException, prints its message and reports through failure, and the
 * later steps release their manager in a finally block whether or not they fail.
 */
namespace B3test
{
using System;					// for Exception, Console
using OpenWorld.Adapter.Boi;




public class Readonly_Testcode_Query_DataTypes
{
	/// <summary>
	/// Serves as the row count passed to the fill call and as the second argument to list, so
	/// changing it changes both how many rows are written and how many are asked for when reading
	/// back.
	/// </summary>
	public static int MAX_RECORDS = 100;	// records can be fetched/inserted at the time

	/// <summary>
	/// Every catch block here, and the value check in checkRecords, reports through this single
	/// call.
	/// </summary>
	public static void failure()  {
		B3test.failure();
	}

	/*
	***********************************************************
	Title      : test_DataTypes
	Input      : -
	Output     : -
	Description: Tests the insert/find functionality of numeric and string data types
	***********************************************************
	*/
	public static void test_DataTypes() {
		Console.WriteLine("-------- 'simple' SQL Queries for DataTypes -----------");
		Console.WriteLine("");
		Testutils.log_Print("Creating and initializing server...");
		try {
			RegressionTest.Typesafe.DataTypesManager typesManager = new RegressionTest.Typesafe.DataTypesManager();
			RegressionTest.Typesafe.b3TestManager testManager = new RegressionTest.Typesafe.b3TestManager();
			typesManager.initialize(B3test.server_comp);
			testManager.initialize(B3test.server_comp);
			Console.WriteLine("Ok");
			// Clearing runs before the fill, so rows from an earlier run are not read back
			// alongside the new ones and compared against the wrong expected values.
			initializeTest(testManager);
			testRecords(testManager, typesManager);
			Console.WriteLine("Closing the manager");
			testManager.close();
			typesManager.close();
		}
		catch (BoiException boe) {
			Console.WriteLine("BoiException in test_DataTypes");
			Console.WriteLine(boe.Message);
			failure();
		}
	}

	/*
	***********************************************************
	Title      : initializeTest
	Input      : testManager
	Output     : -
	Description: Initializes the test by deleting all records from DB
	***********************************************************
	*/
	public static void initializeTest(RegressionTest.Typesafe.b3TestManager testManager) {
		Console.WriteLine("Initializing the test...");
		Console.WriteLine("");
		Testutils.log_Print("(clearing all the tables)");
		try {
			testManager.initializetest();
			Console.WriteLine("Ok");
			Console.WriteLine("");
		}
		catch (BoiException boe) {
			Console.WriteLine("Failed to initialize SQL test");
			Console.WriteLine(boe.Message);
			failure();
		}
		finally {
			testManager.releaseAll();
		}
	}


	/*
	***********************************************************
	Title      : testRecords
	Input      : testManager, typesManager
	Output     : -
	Description: Fills the table with records through a server call, checks
	             the stored records and empties the table again
	***********************************************************
	*/
	public static void testRecords(RegressionTest.Typesafe.b3TestManager testManager, RegressionTest.Typesafe.DataTypesManager typesManager) {
		Console.WriteLine("");
		Console.WriteLine("");
		Console.WriteLine("");
		Console.WriteLine("");

	  Console.WriteLine("----------Insert " + MAX_RECORDS + " records using DLL call-----------");

	  Console.WriteLine("type = (Long,Double,String,Long,Double,String)");
	  Console.WriteLine("");
		try {
			testManager.fillTabletmboa120(MAX_RECORDS);
			// tablesize returns a wrapper object, and getTablesize reads the row count out of it.
			RegressionTest.Typesafe.tablesizereturn tablesizereturn1 = testManager.tablesize("ttmboa120");
			int size11 = tablesizereturn1.getTablesize();
			Console.WriteLine("number of records in table ttmboa120 now = " + size11);
			Console.WriteLine("checking data in table ttmboa120");

	    // The check runs before tableclear, while the inserted rows still exist.
	    checkRecords(typesManager);
			Testutils.log_Print("making table tmboa120 empty  with DLL call ");
			testManager.tableclear("ttmboa120");
	    Console.WriteLine(" Ok");

			// The count after clearing is only printed and is not compared with anything.
			tablesizereturn1 = testManager.tablesize("ttmboa120");
			size11 = tablesizereturn1.getTablesize();
			Console.WriteLine("number of records in table ttmboa120 now = " + size11);
		}
		catch (BoiException boe) {
			Console.WriteLine("BoiException in addRecordsInOneCall");
			Console.WriteLine(boe.Message);
			failure();
		}
		finally {
			testManager.releaseAll();
		}
	}


	/*
	***********************************************************
	Title      : checkRecords
	Input      : typesManager
	Output     : -
	Description: After the insert we check if the records have been
	             stored with the expected values
	***********************************************************
	*/
	public static void checkRecords(RegressionTest.Typesafe.DataTypesManager typesManager) {
		RegressionTest.Typesafe.DataTypesIterator dataTypesIterator;
		RegressionTest.Typesafe.DataTypes dataTypes = new RegressionTest.Typesafe.DataTypes();
		bool ok = true;
		int i = 0;

		Console.WriteLine("");
		try {
			// A null iterator is treated as a failure in the else branch below.
			dataTypesIterator = typesManager.list(0, MAX_RECORDS);
			if (dataTypesIterator != null) {
				while (dataTypesIterator.hasMoreElements()) {
					dataTypes = dataTypesIterator.nextElement();
					// Rows are matched by position, so row i (counting from 0) must hold long1 =
					// i+1, long2 = i+2 and strings ending in i+1, plus the fixed doubles 1.1 and
					// 2.2. For example, the third row (i = 2) must hold 3, 4, "test string1 no3"
					// and "test string2 no3".
					string expeString1  = "test string1 no" + (i+1);
					string expeString2  = "test string2 no" + (i+1);

					double double1 = dataTypes.getDouble1();
					double double2 = dataTypes.getDouble2();
					long   long1   = dataTypes.getLong1();
					long   long2   = dataTypes.getLong2();
					string string1 = dataTypes.getString1();
					string string2 = dataTypes.getString2();

					// The loop stops at the first row that differs, so at most one mismatch is
					// reported.
					if ((double1 != 1.1) || (double2 != 2.2) || (long1 != (i+1)) || (long2 != (i+2)) || (!string1.Equals(expeString1)) || (!string2.Equals(expeString2))) {
						Console.WriteLine("Not all records were retrieved properly");
						ok = false;
						break;
					}
					// i counts the rows verified so far, and it also supplies the expected values
					// for the next row.
					i++;
					Testutils.log_PrintCounter(i);
				}
				// A non-null iterator that yields no rows leaves ok true, so an empty result still
				// prints success.
				if (ok) {
					Console.WriteLine("Insert/update ok");
				}
				else {
					failure();
				}
			}
			else {
				Console.WriteLine("No records were retreived");
				failure();
			}
		}
		catch (BoiException boe) {
			Console.WriteLine("BoiException in checkRecords");
			Console.WriteLine(boe.Message);
			failure();
		}
		finally {
			// The iterator work is done with this manager, so its resources are released here even
			// when the check throws.
			typesManager.releaseAll();
		}
	}
}  // class Readonly_Testcode_Query_DataTypes
}  // namespace B3test
