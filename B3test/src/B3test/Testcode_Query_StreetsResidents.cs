/*
 * Runs console regression tests against a server component through managers for streets, residents
 * and data-type records, plus a test manager that sizes and clears tables directly. Each test
 * creates managers, initializes them with B3test.server_comp, stages objects locally with add,
 * remove or setters, and writes them with synchronize or with one Synchronization over two
 * managers. It then checks the result by reading back through show, list or listAll, or by
 * comparing table row counts. Results go to the console and to failure, or to startTest and
 * endTest. Later checks depend on the exact rows that earlier helpers insert, so the call order
 * inside test_StreetsAndResidents matters.
 */
using System;
using OpenWorld.Adapter.Boi;
using RegressionTest.Typesafe;

namespace B3test
{
	/// <summary>
	/// Every member apart from the empty constructor is static, so the class holds no per-instance
	/// state. log_Print, log_PrintCounter, log_PrintLn, startTest and endTest are called without
	/// qualification, so they come from Testutils or its bases.
	/// </summary>
	public class Testcode_Query_StreetsResidents : Testutils
	{
		public Testcode_Query_StreetsResidents() {}

		//global constants
		public static int	MAX_RECORDS = 100;

		/// <summary>
		/// DataTypes field values written by addMoreRecordsPerformance; only Long1 differs between
		/// its records, running from 1 to MAX_RECORDS.
		/// </summary>
		public static double	P_DOUBLE1 = 1.123;
		public static String	P_STRING1 = "1234567890123";
		public static int	P_LONG2 = 12345;
		public static double	P_DOUBLE2 = 2.345;
		public static String	P_STRING2 = "3210987654321";

		/// <summary>
		/// DataTypes field values used by fill_tmboa120 and multipleManagers.
		/// </summary>
		public static double	DOUBLE1 = 1.1234;
		public static String	STRING1 = "String one";
		public static int	LONG2 = 123456789;
		public static double	DOUBLE2 = 2.3456;
		public static String	STRING2 = "String two";

		public static double	DOUBLE1_UPDATE = 2.2468;
		public static String	STRING1_UPDATE = "String one updated";
		public static int	LONG2_UPDATE = 222222222;
		public static double	DOUBLE2_UPDATE = 4.6888;
		public static String	STRING2_UPDATE = "String two updated";

		//-------------------------------------------
		//any specific test case names and declarations
		//-------------------------------------------
		public static void failure()
		{
			// Delegates to B3test.failure, so every check in this class reports failure through
			// that one routine.
			B3test.failure();
		}
    
    
	/// <summary>
	/// Runs the street and resident scenario in a fixed order. It first checks listAll and empty
	/// results, then clears the tables and inserts streets 1 to 3 with two residents each. It then
	/// updates every resident, removes everything, re-inserts linked data and finishes with the
	/// read-only checks. Each step works on the rows the previous one leaves behind, so reordering
	/// these calls changes what the checks see.
	/// </summary>
	public static void test_StreetsAndResidents()
	{
		System.Console.WriteLine("-----------Calls for Streets and Residents-----------");
		System.Console.WriteLine("");
		try
		{
			// Creation of managers
			StreetsManager     streetsManager    = new StreetsManager();
			b3TestManager	    testManager       = new b3TestManager();
		    
			// Both managers are initialized before any helper gets them, because no helper
			// initializes a manager itself.
			streetsManager.initialize(B3test.server_comp);
			testManager.initialize(B3test.server_comp);

			queryWithoutParameters(streetsManager);
			queryWithoutResult(streetsManager);
			// Clearing comes after the two query tests and before any insert, so the inserts below
			// start from empty tables; initializeTest's own log text says it clears all the
			// tables.
			initializeTest(testManager);
			addStreets(streetsManager);
			addResidents(testManager, streetsManager);
			updateResidents(streetsManager);
			removeResidentsStreets(testManager, streetsManager);
			// When this step succeeds it leaves streets 1 and 2 in the tables, each with two
			// linked residents.
			addStreetsAndResidentsLinked(testManager, streetsManager);
		    
			// Readonly
			ReadOnlyStreetManager readOnlyStreetManager = new ReadOnlyStreetManager();
			readOnlyStreetManager.initialize(B3test.server_comp);
			// readOnlyStreets needs both managers: the writable one inserts and deletes rows, and
			// the read-only one lists them and tries to remove them.
			readOnlyStreets(readOnlyStreetManager, streetsManager);
			readOnlyStreetManager.close();
		    
			streetsManager.close();
			testManager.close();
		}
		catch (BoiException e)
		{
			// The close calls sit inside the try, so a BoiException from any step skips both the
			// remaining steps and the closes.
			System.Console.WriteLine("BoiException in test_StreetsAndResidents");
			System.Console.WriteLine(e.Message);
			failure();
		}
	}
    
	/// <summary>
	/// Opens a test manager and three data managers and hands them to multipleManagers. That method
	/// stages writes on two of them and synchronizes both in a single call. testManager is not
	/// closed here; multipleManagers only calls releaseAll on it in its finally block.
	/// </summary>
	public static void test_MultipleManagers()
	{
		try
		{
			b3TestManager       testManager;
			StreetsManager    streetManager;
			basicTypeManager  simpleTypeManager;
			DataTypesManager  dataTypeManager;

			testManager = new b3TestManager();
			testManager.initialize(B3test.server_comp);

			System.Console.WriteLine("");
			System.Console.WriteLine("Creating and initializing managers...  ");
		    
			simpleTypeManager = new basicTypeManager();
			simpleTypeManager.initialize(B3test.server_comp);
			if (simpleTypeManager == null)
			{
				System.Console.WriteLine("Failed to initialize server/simpleTypeManager");
				failure();
			}
			else
				System.Console.WriteLine("simpleTypeManager = Ok");
		    
			streetManager = new StreetsManager();
			streetManager.initialize(B3test.server_comp);
			if (streetManager == null)
			{
				System.Console.WriteLine("Failed to initialize server/streetManager");
				failure();
			}
			else
				System.Console.WriteLine("streetManager = Ok");
		    
			dataTypeManager = new DataTypesManager();
			dataTypeManager.initialize(B3test.server_comp);
			if (dataTypeManager == null)
			{
				System.Console.WriteLine("Failed to initialize server/dataTypeManager");
				failure();
			}
			else
				System.Console.WriteLine("dataTypeManager = Ok");

			multipleManagers(testManager, simpleTypeManager, dataTypeManager, streetManager);
		    
			simpleTypeManager.close();
			streetManager.close();
			dataTypeManager.close();
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in test_MultipleManagers");
			System.Console.WriteLine(e.Message);
			failure();
		}
	}

	//
	public static void initializeTest(b3TestManager testManager)
	{
		// Calls the test manager's initializetest and prints Ok. A BoiException is reported
		// through failure and not rethrown, so callers carry on with the tables in whatever state
		// they are in. releaseAll runs on both paths.
		System.Console.WriteLine("Initializing the test...");
		System.Console.WriteLine("");
		log_Print("(clearing all the tables)");

		try
		{
			testManager.initializetest();
			System.Console.WriteLine("Ok");
			System.Console.WriteLine("");
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("Failed to initialize SQL test");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			testManager.releaseAll();
		}
	}

	/// <summary>
	/// Rebuilds the linked data, streets 1 and 2 with two residents each, and fetches it with
	/// list_aggregated(1,3). The resident counts of the returned streets must add up to 4.
	/// </summary>
	public static void test_strAndResGetAggregated()
	{
		System.Console.WriteLine("-----------Get Street And Residents (aggregated)-----------");
		System.Console.WriteLine("");

		log_Print("Creating managers...");
		try
		{
			StreetsManager streetsManager = new StreetsManager();
			b3TestManager testManager = new b3TestManager();

			streetsManager.initialize(B3test.server_comp);
			testManager.initialize(B3test.server_comp);
			System.Console.WriteLine("Ok");

			System.Console.WriteLine("Initialize test (clearing tables with dll call)");
			initializeTest(testManager);
		    
			System.Console.WriteLine("Add records to streets & residents.");
			addStreetsAndResidentsLinked(testManager, streetsManager);
		    
			log_Print("");
			log_Print("Retrieve records streets & residents aggregated....");
			StreetsIterator streetsIterator = streetsManager.list_aggregated(1,3);
			System.Console.WriteLine("   Ok");

			// A null iterator skips the count check entirely and does not call failure.
			if (streetsIterator != null)
			{
				Streets street;
                long nm = 0;
				while (streetsIterator.hasMoreElements()) 
				{
					street = streetsIterator.nextElement();
					if (street != null) 
					{
						// Sums resident counts across the returned streets. The two linked streets
						// give 2 + 2 = 4; a null element adds nothing.
						nm += street.sizeResidents();
						System.Console.WriteLine("No of Residents in street " + street.getStreetName() + " = " + street.sizeResidents());
					}
				}
                // The expected 4 comes from addStreetsAndResidentsLinked, which inserts two
                // residents for each of its two streets; changing that setup means changing this
                // number.
                if (nm == 4)
                {
                    System.Console.WriteLine("Getting aggregated data is OK !");
                }
                else
                {
                    System.Console.WriteLine("Getting aggregated data, ERROR !");
                    failure();
                }

			}

			streetsManager.close();
			testManager.close();
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in test_strAndResGetAggregated");
			System.Console.WriteLine(e.Message);
			failure();
		}
	}

	/// <summary>
	/// Makes the same check as test_strAndResGetAggregated but fetches through list(1,3) instead of
	/// list_aggregated, so both ways of fetching must reach the same total of 4 residents.
	/// </summary>
	public static void test_strAndResGetAssociated()
	{
		System.Console.WriteLine("-----------Get Street And Residents (associated)-----------");
		System.Console.WriteLine("");

		log_Print("Creating managers...");
		try
		{
			StreetsManager streetsManager = new StreetsManager();
			b3TestManager testManager = new b3TestManager();

			streetsManager.initialize(B3test.server_comp);
			testManager.initialize(B3test.server_comp);
			System.Console.WriteLine("Ok");

			System.Console.WriteLine("Initialize test (clearing tables with dll call)");
			initializeTest(testManager);
		    
			System.Console.WriteLine("Add records to streets & residents.");
			addStreetsAndResidentsLinked(testManager, streetsManager);
		    
			log_Print("");
			log_Print("Retrieve records streets & residents associated....");
			StreetsIterator streetsIterator=streetsManager.list(1,3);
			System.Console.WriteLine("   Ok");

			if (streetsIterator != null)
			{
				Streets street;
                long nm = 0;
				while (streetsIterator.hasMoreElements()) 
				{
					street = streetsIterator.nextElement();
					if (street != null) 
					{
						nm += street.sizeResidents();
						System.Console.WriteLine("No of Residents in street " + street.getStreetName() + " = " + street.sizeResidents());
					}
				}
				if (nm == 4)
				{
					System.Console.WriteLine("Getting associated data is OK !");
				}
				else
				{
					System.Console.WriteLine("Getting associated data, ERROR !");
					failure();
				}

			}
		    
			streetsManager.close();
			testManager.close();
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in test_strAndResGetAssociated");
			System.Console.WriteLine(e.Message);
			failure();
		}

	}

	/// <summary>
	/// Times one synchronize that pushes MAX_RECORDS staged DataTypes records to the server. Only
	/// the synchronize call is timed; building and adding the records happens before the clock
	/// starts.
	/// </summary>
	public static void addMoreRecordsPerformance(b3TestManager testManager, DataTypesManager typesManager)
	{
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("---------------Insert all records in one call-----------");
		System.Console.WriteLine("");

		try
		{
			// The table is cleared only when it already has rows, so after the insert it holds
			// just this batch, which is what checkTable expects.
			tablesizereturn rows = testManager.tablesize("ttmboa120");
			int		noofrecords = rows.getTablesize();

			//-------------------
			//clear table tmboa120 
			//-------------------
			if (noofrecords > 0)
			{
				testManager.tableclear("ttmboa120");
			}

			//------------
			//    fill data
			//------------
			System.Console.WriteLine("Filling the data (client)");
			{
				DataTypes	dt;
				int		i;

				// Long1 runs from 1 to MAX_RECORDS, e.g. 1 to 100, so each record gets its own
				// Long1 while the other fields repeat the P_ constants.
				for (i = 1; i <= MAX_RECORDS; i++)
				{
					dt = new DataTypes();
					dt.setLong1(i);
					dt.setDouble1(P_DOUBLE1);
					dt.setString1(P_STRING1);
					dt.setLong2(P_LONG2);
					dt.setDouble2(P_DOUBLE2);
					dt.setString2(P_STRING2);

					typesManager.add(dt);
					log_PrintCounter(i);
				}
			}

			//------------
			//synchronize changes with backend
			//------------
			long     synce;

			// DateTime.Ticks counts 100-nanosecond units, so the tick difference below converts
			// straight into a TimeSpan.
			synce = System.DateTime.Now.Ticks;
			System.Console.WriteLine("Sending it to the server");
			typesManager.synchronize();

			{
				double rec_s;
				TimeSpan diff  = new TimeSpan(System.DateTime.Now.Ticks - synce);
				// Records per second, e.g. 100 records over 0.5 s gives 200. MAX_RECORDS is
				// divided by a double, so a zero elapsed time gives infinity rather than an
				// exception.
				rec_s = MAX_RECORDS / diff.TotalSeconds;

                System.Console.WriteLine(MAX_RECORDS + " records in one call took " + diff.TotalMilliseconds + " msec to synchronize");
                System.Console.WriteLine("This results in " + rec_s + " records/sec");
                // The byte figure is a fixed 50 per record times MAX_RECORDS, e.g. 5000 for 100
                // records; it is computed, not measured.
                System.Console.WriteLine("no of data Bytes send = " + (50 * MAX_RECORDS) + " Bytes");
                // Bytes per millisecond equal thousands of bytes per second, so 5000 bytes over
                // 250 ms prints 20.
                System.Console.WriteLine("This results in " + 50 * MAX_RECORDS / (double)diff.TotalMilliseconds + " KBytes/sec");
				System.Console.WriteLine("inserted withouterrors");
			}

		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in addMoreRecordsPerformance");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			// releaseAll runs in finally, so staged records are released even when synchronize
			// throws.
			typesManager.releaseAll();
		}

	}

	//
	public static void checkTable(b3TestManager testManager)
	{

		// Passes only when ttmboa120 holds exactly MAX_RECORDS rows. A table that was not emptied
		// before the batch, or a partly failed batch, makes the count differ and calls failure.
		try
		{
			tablesizereturn rows = testManager.tablesize("ttmboa120");
			int		noofrecords = rows.getTablesize();

			if (noofrecords == MAX_RECORDS)
			{
				System.Console.WriteLine("All records have been inserted");
			}
			else
			{
				System.Console.WriteLine("Not all records have been inserted");
				failure();
			}

			System.Console.WriteLine(noofrecords + " records are present in the table");

		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BusException in checkTable");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			testManager.releaseAll();
		}
	}

	//
	public static void fill_tmboa120(DataTypesManager typesManager)
	{
		// Stages MAX_RECORDS DataTypes records with the plain value constants and sends them all
		// in one synchronize. Unlike addMoreRecordsPerformance it does not clear or size the table
		// first.
		System.Console.WriteLine("filling table with " + MAX_RECORDS + " records");

		try
		{
			typesManager.Timeout = 0;
			//fill data
			{
				DataTypes dt;

				for (int i = 1; i <= MAX_RECORDS; i++)
				{
					dt = new DataTypes();
					dt.setLong1(i);
					dt.setDouble1(DOUBLE1);
					dt.setString1(STRING1);
					dt.setLong2(LONG2);
					dt.setDouble2(DOUBLE2);
					dt.setString2(STRING2);

					typesManager.add(dt);
					log_PrintCounter(i);
				}
			}

			//	
			//synchronize changes with backend
			//	
			System.Console.WriteLine("");
			log_Print("synchronize changes with backend");

			typesManager.synchronize();

			System.Console.WriteLine(" Ok");
			//-------

		}
		catch (BoiException e)
		{
			log_Print("BoiException in fill_tmboa120");
			log_Print(e.Message);
			failure();
		}
		finally
		{
			typesManager.releaseAll();
		}

	}

	/// <summary>
	/// Inserts streets 1 to 3 with one synchronize and then checks each through checkStreets. The
	/// same three sets of values appear again in checkStreets and readOnlyStreets, so a change here
	/// has to be made there too.
	/// </summary>
	public static void addStreets(StreetsManager streetsManager)
	{
		System.Console.WriteLine("-----------Insert new Streets-----------");
		System.Console.WriteLine("");


		try
		{
			streetsManager.add(fillStreetFields(streetsManager, 1, "Parklane"   , 110, "SW19-5NY"));
			streetsManager.add(fillStreetFields(streetsManager, 2, "Kalverstraat", 220, "1012 MD"));
			streetsManager.add(fillStreetFields(streetsManager, 3, "Im Hag"     , 10 , "70327"));

			streetsManager.synchronize();
			System.Console.WriteLine("Inserted withouterrors");
			// The objects added here are released before the check, and checkStreet then gets each
			// street through show.
			streetsManager.releaseAll();

			checkStreets(streetsManager);
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in addStreets");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			streetsManager.releaseAll();
		}
	}

	//
	public static Streets fillStreetFields(StreetsManager streetsManager, int streetCode, String streetName, int streetNumber, String zipcode)
	{
		// Builds a Streets object from the four values. The caller still has to add it to a
		// manager and synchronize to store it.
		Streets streets = new Streets();
		streets.setStreetCode(streetCode);
		streets.setStreetName(streetName);
		streets.setStreetNumber(streetNumber);
		streets.setZipcode(zipcode);

		return streets;
	}

	/// <summary>
	/// These expected values have to match what addStreets inserts. Each checkStreet call reports
	/// its own pass or failure, so one bad street does not stop the other checks.
	/// </summary>
	public static void checkStreets(StreetsManager streetsManager)
	{

		System.Console.WriteLine("-----------Check insert of Streets-----------");
		System.Console.WriteLine("");

		checkStreet(streetsManager, 1, "Parklane"   , 110, "SW19-5NY");
		checkStreet(streetsManager, 2, "Kalverstraat", 220, "1012 MD");
		checkStreet(streetsManager, 3, "Im Hag"     , 10 , "70327");

	}

	//
	public static void checkStreet(StreetsManager streetsManager, int streetCode, String streetName, int streetNumber, String zipcode)
	{
		// Fetches the street by code with show and passes only if all four fields match. Strings
		// are compared with Equals, which is case-sensitive, so a stored "ParkLane" would not
		// match the expected "Parklane". A null result from show is reported as not found.
		try
		{
			Streets streets = streetsManager.show(streetCode);
			if (streets != null)
			{
				if ((streets.getStreetCode() == streetCode) &&
                    (streets.getStreetName().Equals(streetName)) &&
					(streets.getStreetNumber() == streetNumber) &&
                    (streets.getZipcode().Equals(zipcode)))
				{
					System.Console.WriteLine("insert of street " + streetCode + " succeeded");
				}
				else
				{
					System.Console.WriteLine("insert of street " + streetCode + " failed");
					failure();
				}
			}
			else
			{
				System.Console.WriteLine("Street " + streetCode + " not found");
				failure();
			}
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in checkStreet");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			streetsManager.releaseAll();
		}

	}

	/// <summary>
	/// For each of streets 1 to 3 fetched with show, creates two residents, adds each to the
	/// manager, links it to the street, and then synchronizes that street's changes. A street that
	/// show does not return is skipped without calling failure. The table counts at the end are
	/// only printed, never compared.
	/// </summary>
	public static void addResidents(b3TestManager testManager, StreetsManager streetsManager)
	{
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("----------Add Residents to the Streets-----------");
		System.Console.WriteLine("");

		try
		{
			System.Console.WriteLine("Retrieve the street 1");
			Streets streets = streetsManager.show(1);
			if (streets != null)
			{
				Residents	residents = fillResidentFields(
					streetsManager, 
					1,
					"John",
					"Dickins",
					"1972-06-07",
					1,
					"Police Inspector",
					3098.50,
					System.DateTime.Now
					);

				streetsManager.add(residents);
				System.Console.WriteLine("Add resident to street 1 (local)");
				// Each new resident is both added to the manager and linked to the street object;
				// this class does both for every resident it inserts.
				streets.addResidents(residents);

				//
				residents = fillResidentFields(
					streetsManager, 
					1,
					"Mike",
					"Rawlins",
					"1964-05-28",
					2,
					"Accountant",
					5156.98,
					System.DateTime.Now
					);

				streetsManager.add(residents);
				System.Console.WriteLine("Add resident to street 1 (local)");
				streets.addResidents(residents);

				System.Console.WriteLine("Synchronize street 1 & new residents");
				streetsManager.synchronize();
				System.Console.WriteLine("Added residents to street 1, withouterrors");
				// Only the second resident's object is released here; the finally block's
				// releaseAll covers the rest.
				streetsManager.release(residents);
			}

			System.Console.WriteLine("Retrieve the street 2");
			streets = streetsManager.show(2);
			if (streets != null)
			{
				Residents	residents = fillResidentFields(
					streetsManager, 
					2,
					"Johannes",
					"Lammers",
					"1972-06-07",
					1,
					"Police Inspector",
					3098.50,
					System.DateTime.Now
					);

				streetsManager.add(residents);
				System.Console.WriteLine("Add resident to street 2 (local)");
				streets.addResidents(residents);

				//
				residents = fillResidentFields(
					streetsManager,
					2,
					"Marc",
					"Roelofs",
					"1964-05-28",
					2,
					"Accountant",
					5156.98,
					System.DateTime.Now
					);

				streetsManager.add(residents);
				System.Console.WriteLine("Add resident to street 2 (local)");
				streets.addResidents(residents);

				System.Console.WriteLine("Synchronize street 2 & new residents");
				streetsManager.synchronize();
				System.Console.WriteLine("Added residents to street 2, withouterrors");
				streetsManager.release(residents);
			}

			System.Console.WriteLine("Retrieve the street 3");
			streets = streetsManager.show(3);
			if (streets != null)
			{
				Residents	residents = fillResidentFields(
					streetsManager, 
					3,
					"Johan",
					"Meier",
					"1972-06-07",
					1,
					"Police Inspector",
					3098.50,
					System.DateTime.Now
					);

				streetsManager.add(residents);
				System.Console.WriteLine("Add resident to street 3 (local)");
				streets.addResidents(residents);

				//
				residents = fillResidentFields(
					streetsManager,
					3,
					"Markus",
					"Bauer",
					"1964-05-28",
					2,
					"Accountant",
					5156.98,
					System.DateTime.Now
					);

				streetsManager.add(residents);
				System.Console.WriteLine("Add resident to street 3 (local)");
				streets.addResidents(residents);

				System.Console.WriteLine("Synchronize street 3 & new residents");
				streetsManager.synchronize();
				System.Console.WriteLine("Added residents to street 3, withouterrors");
				streetsManager.release(residents);
			}

			// retrieve number of recods in table with dll call
			tablesizereturn rows = testManager.tablesize("ttmboa100");
			int		noofrecords = rows.getTablesize();
			// After a clean run of test_StreetsAndResidents these counts read 3 streets and 6
			// residents, but they are only printed, so a wrong count does not call failure.
			System.Console.WriteLine("number of records in table ttmboa100 (streets) = " + noofrecords);

			rows = testManager.tablesize("ttmboa110");
			noofrecords = rows.getTablesize();
			System.Console.WriteLine("number of records in table ttmboa110 (residents) = " + noofrecords);
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in addResidents");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			streetsManager.releaseAll();
		}
	}

	//
	public static Residents fillResidentFields(StreetsManager streetsManager, int streetCode, String firstName, String lastName, String birthDate, int status, String occupation, double salary, System.DateTime aDate)
	{
		// Builds a Residents object tied to a street by streetCode. The birth date is stored as
		// the text given, while aDate is a DateTime; callers pass DateTime.Now, so that value
		// differs on every run.
		Residents residents = new Residents();
		residents.setStreetCode(streetCode);
		residents.setChristianName(firstName);
		residents.setLastName(lastName);
		residents.setBirthDate(birthDate);
		residents.setStatus(status);
		residents.setFunction(occupation);
		residents.setSalary(salary);

		residents.setDate(aDate);

		return residents;
	}

	/// <summary>
	/// Lists streets with list(1, 3) and runs the insert check on each one. That check only prints,
	/// so this method calls failure only when list returns null or a BoiException occurs.
	/// </summary>
	public static void listStreets(StreetsManager streetsManager)
	{
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("-----------Check added Residents to the Streets-----------");
		System.Console.WriteLine("");

		log_Print("Retrieve all the streets");
		try
		{
			StreetsIterator streetsIterator = streetsManager.list(1, 3);
			System.Console.WriteLine("   Ok");

			if (streetsIterator != null)
			{
				while (streetsIterator.hasMoreElements())
				{
					checkResidents(streetsManager, streetsIterator.nextElement(), false);
				}
			}
		else
		{
			System.Console.WriteLine("No streets were returned");
			failure();
		}
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in listStreets");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			streetsManager.releaseAll();
		}
	}

	//
	public static void checkResidents(StreetsManager streetsManager, Streets aStreet, bool updated)
	{
		// With updated set, every resident of the street has to carry the occupation "Changed for
		// update", and each one is checked by checkResident; a street with no residents only
		// prints a message. Without the flag the method just prints whether any residents exist
		// and never calls failure.
		int	sizeResidents = aStreet.sizeResidents();

		if (updated)
		{
			if (sizeResidents > 0)
			{
				for (int i = 0; i < sizeResidents; i++)
				{
					Residents residents = aStreet.getResidentsAt(i);
					checkResident(residents, "Changed for update");
				}
			}
			else
			{
				System.Console.WriteLine("No residents found while checking update");
			}

			// Returns early so that the insert messages below are not printed during an update
			// check.
			return;
		}

		if (sizeResidents > 0)
		{
			System.Console.WriteLine("Insert residents succeeded.");
		}
		else
		{
			System.Console.WriteLine("No residents have been inserted");
		}
	}

	//
	public static void checkResident(Residents aResident, String occupation)
	{
		// Equals is called on the expected string, so a null occupation read from the resident
		// counts as a mismatch instead of throwing.
		if (occupation.Equals(aResident.getFunction()))
		{
			System.Console.WriteLine("Update Resident " + aResident.getChristianName() + " succeeded.");
		}
		else
		{
			System.Console.WriteLine("Update Resident " + aResident.getChristianName() + " failed.");
			failure();
		}
	}

	//
	public static void updateResidents(StreetsManager streetsManager)
	{
		// For each listed street, getResidents changes and synchronizes every resident's
		// occupation. checkResidents then checks the new value through the same Streets object.
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("-----------Update Residents-----------");
		System.Console.WriteLine("");

		log_Print("Retrieve all the streets");
		try
		{
			StreetsIterator streetsIterator = streetsManager.list(1, 3);
			System.Console.WriteLine("   Ok");

			if (streetsIterator != null)
			{
				while (streetsIterator.hasMoreElements())
				{
					Streets streets = streetsIterator.nextElement();
					if (streets != null)
					{
						getResidents(streetsManager, streets);
						checkResidents(streetsManager, streets, true);
					}
				}
			}
			else
			{
				System.Console.WriteLine("No streets were retrieved");
				failure();
			}
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in updateResidents");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			streetsManager.releaseAll();
		}
	}

	//
	public static void getResidents(StreetsManager streetsManager, Streets aStreet)
	{
		// The resident count is read once before the loop. Each index from 0 up to that count is
		// updated, and a street with no residents is only reported.
		long sizeResidents = aStreet.sizeResidents();

		if (sizeResidents > 0)
		{
			for (int i = 0; i < sizeResidents; i++)
			{
				updateAResident(streetsManager, aStreet.getResidentsAt(i));
			}
		}
		else
		{
			System.Console.WriteLine("No resdents found for street " + aStreet.getStreetCode());
		}
	}

	//
	public static void updateAResident(StreetsManager streetsManager, Residents aResident)
	{
		// The occupation is changed locally and then the whole manager is synchronized, so any
		// other change pending in the manager goes out in the same call. The string set here is
		// the one checkResidents(…, true) expects.
		aResident.setFunction("Changed for update");

		try
		{
			streetsManager.synchronize();
			System.Console.WriteLine("Update succeeded withouterrors");
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in updateAResident");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			// Releasing in finally also happens when synchronize fails.
			streetsManager.release(aResident);
		}
	}

	/// <summary>
	/// Marks each listed street and every one of its residents for removal, unlinks the residents,
	/// and sends all deletions in a single synchronize at the end. The table counts are printed
	/// afterwards but not compared.
	/// </summary>
	public static void removeResidentsStreets(b3TestManager testManager, StreetsManager streetsManager)
	{
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("-----------Remove Residents and Streets-----------");
		System.Console.WriteLine("");

		log_Print("Retrieve all the streets");
		try
		{
			StreetsIterator streetsIterator = streetsManager.list(1, 3);
			System.Console.WriteLine("   Ok");

			if (streetsIterator != null)
			{
				while (streetsIterator.hasMoreElements())
				{
					Streets streets = streetsIterator.nextElement();
					System.Console.WriteLine("loop trough all streets and remove all the residents and then the streets");

					if (streets != null)
					{
						streetsManager.remove(streets);

						// The resident count is read after the street is marked for removal but
						// before removeAllResidents, so the loop below can still reach every
						// linked resident by index.
						int		totalres = streets.sizeResidents();
						for (int i = 0; i < totalres; i++)
						{
							streetsManager.remove(streets.getResidentsAt(i));
						}

						if (totalres > 0)
						{
							// Unlinking comes only after the loop has read every resident by
							// index.
							streets.removeAllResidents();
						}
					}
				}

				System.Console.WriteLine("Do the synchronize and remove residents and streets");
				// One synchronize sends the deletions for all streets and residents marked above.
				streetsManager.synchronize();

				// retrieve number of recods in table with dll call
				tablesizereturn rows = testManager.tablesize("ttmboa100");
				int		noofrecords = rows.getTablesize();
				System.Console.WriteLine("number of records in table ttmboa100 (streets) = " + noofrecords);

				rows = testManager.tablesize("ttmboa110");
				noofrecords = rows.getTablesize();
				System.Console.WriteLine("number of records in table ttmboa110 (residents) = " + noofrecords);

				System.Console.WriteLine("Removed Streets withouterrors");
			}
			else
			{
				System.Console.WriteLine("No streets retrieved to remove");
			}
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in removeResidentsStreets");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			streetsManager.releaseAll();
			testManager.releaseAll();
		}
	}

	/// <summary>
	/// Clears the street and resident tables directly, then stages streets 1 and 2 with two
	/// residents each in the manager. A single synchronize then writes the streets and residents
	/// together. Tests that call this rely on exactly 2 streets and 4 residents.
	/// </summary>
	public static void addStreetsAndResidentsLinked(b3TestManager testManager, StreetsManager streetsManager)
	{
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("");
		System.Console.WriteLine("-----------Add Residents and Streets linked-----------");
		System.Console.WriteLine("");

		try
		{
			log_Print("making table tmboa100 empty  with DLL call ");
			testManager.tableclear("ttmboa100");
			System.Console.WriteLine(" Ok");

			log_Print("making table tmboa110 empty  with DLL call ");
			testManager.tableclear("ttmboa110");
			System.Console.WriteLine(" Ok");

			//-------------------
			tablesizereturn rows = testManager.tablesize("ttmboa100");
			int		noofrecords = rows.getTablesize();
			System.Console.WriteLine("number of records in table ttmboa100 now = " + noofrecords);

			rows = testManager.tablesize("ttmboa110");
			noofrecords = rows.getTablesize();
			System.Console.WriteLine("number of records in table ttmboa110 now = " + noofrecords);

			//--------------
			System.Console.WriteLine("Create a street");
			Streets streets = new Streets();
			streets.setStreetCode(1);
			streets.setStreetName("ParkLane");
			streets.setStreetNumber(110);
			streets.setZipcode("ZW19-5NY");

			System.Console.WriteLine("Add the street to the manager (local)");
			streetsManager.add(streets);
			//---------------

			System.Console.WriteLine("Create a residents");
			Residents residents = fillResidentFields(
				streetsManager,
				1,
				"John1",
				"Dickins",
				"1972-06-07",
				1,
				"Police Inspector",
				3098.50,
				System.DateTime.Now
				);

			// Adding the resident to the manager and linking it to the street are separate steps;
			// every resident here gets both.
			streetsManager.add(residents);

			streets.addResidents(residents);

			//
			residents = fillResidentFields(
				streetsManager,
				1,
				"Mike1",
				"Rawlins",
				"1964-05-28",
				2,
				"Accountant",
				5156.98,
				System.DateTime.Now
				);

			System.Console.WriteLine("Add the residents to the manager (local)");
			streetsManager.add(residents);

			System.Console.WriteLine("Link also this residents to the street (local)");
			streets.addResidents(residents);

			//---------------
			System.Console.WriteLine("Create a street");
			// The variable is reused for street 2; reassigning it does not undo the add of street
			// 1 above.
			streets = new Streets();

			streets.setStreetCode(2);
			streets.setStreetName("ParkLane1");
			streets.setStreetNumber(1101);
			streets.setZipcode("ZW29-5NY");

			System.Console.WriteLine("Add the street to the manager (local)");
			streetsManager.add(streets);

			System.Console.WriteLine("Create residents");
			residents = fillResidentFields(
				streetsManager,
				2,
				"John2",
				"Dickins",
				"1973-07-06",
				1,
				"Police Inspector",
				3098.50,
				System.DateTime.Now
				);

			streetsManager.add(residents);

			streets.addResidents(residents);

			//
			residents = fillResidentFields(
				streetsManager,
				2,
				"Mike2",
				"Rawlins",
				"1964-06-23",
				2,
				"Accountant",
				5156.98,
				System.DateTime.Now
				);

			System.Console.WriteLine("Add the residents to the manager (local)");
			streetsManager.add(residents);

			System.Console.WriteLine("Link also this residents to the street (local)");
			streets.addResidents(residents);

			System.Console.WriteLine("Synchronize the street with the residents to the server");
			// A single synchronize sends both staged streets together with their four linked
			// residents.
			streetsManager.synchronize();

			// get new streets
			StreetsIterator strIter = streetsManager.list(1,3);
			if (strIter != null)
			{
				streets = strIter.nextElement();
				streets = strIter.nextElement();
			}

			// retrieve number of recods in table with dll call
			rows = testManager.tablesize("ttmboa100");
			noofrecords = rows.getTablesize();
			// These counts are printed only; test_strAndResGetAggregated and
			// test_strAndResGetAssociated check the resulting data instead.
			System.Console.WriteLine("number of records in table ttmboa100 now = " + noofrecords);

			rows = testManager.tablesize("ttmboa110");
			noofrecords = rows.getTablesize();
			System.Console.WriteLine("number of records in table ttmboa110 now = " + noofrecords);
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in addStreetsAndResidentsLinked");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			streetsManager.releaseAll();
			testManager.releaseAll();
		}
	}

	/// <summary>
	/// Clears three tables, then stages one street with one linked resident on the streets manager
	/// and one DataTypes record on the data-type manager. Synchronization.execute then sends the
	/// changes of both managers in one call. The test passes only if every table ends up with
	/// exactly one row, that is counts 1, 1 and 1; any other set of counts calls failure.
	/// </summary>
	public static void multipleManagers(b3TestManager testManager, basicTypeManager simpleTypeManager, DataTypesManager dataTypeManager, StreetsManager streetManager)
	{
		try
		{
			//
			System.Console.WriteLine("");
			System.Console.WriteLine("");
			System.Console.WriteLine("");
			System.Console.WriteLine("");
			System.Console.WriteLine("---------- Testing Multiple Managers update in one call -----------");
			System.Console.WriteLine(" typeManager & streetmanager ");
			System.Console.WriteLine(" tables:  tmboa100, tmboa110 and tmboa120");
			System.Console.WriteLine("");

			log_Print("making table tmboa100 empty  with DLL call ");
			testManager.tableclear("ttmboa100");
			System.Console.WriteLine(" Ok");

			log_Print("making table tmboa110 empty  with DLL call ");
			testManager.tableclear("ttmboa110");
			System.Console.WriteLine(" Ok");

			log_Print("making table tmboa120 empty  with DLL call ");
			testManager.tableclear("ttmboa120");
			System.Console.WriteLine(" Ok");

			//
			System.Console.WriteLine("filling the managers (local)");
			//---local part
			Streets streets = new Streets();

			streets.setStreetCode(2);
			streets.setStreetName("ParkLane1");
			streets.setStreetNumber(1101);
			streets.setZipcode("ZW29-5NY");

			System.Console.WriteLine("Add the street to the manager (local)");
			streetManager.add(streets);

			System.Console.WriteLine("Create a resident");
			Residents residents = fillResidentFields(
				streetManager, 
				2,
				"John2",
				"Dickins",
				"1973-07-06",
				1,
				"Police Inspector",
				3098.50,
				System.DateTime.Now
				);

			System.Console.WriteLine("Add the resident to the manager (local)");
			streetManager.add(residents);

			System.Console.WriteLine("Link the resident to the street (local)");
			streets.addResidents(residents);

			// dataTypesManager
			DataTypes dt = new DataTypes();
			dt.setLong1(1);
			dt.setDouble1(DOUBLE1);
			dt.setString1(STRING1);
			dt.setLong2(LONG2);
			dt.setDouble2(DOUBLE2);
			dt.setString2(STRING2);

			dataTypeManager.add(dt);

			// synchronize it all

			Synchronization sync;
			sync = new Synchronization();

			// Only the two managers with staged changes are registered; nothing is staged on
			// simpleTypeManager.
			sync.addManager(streetManager);
			sync.addManager(dataTypeManager);
			sync.execute();

			tablesizereturn rows = testManager.tablesize("ttmboa100");
			int ta100rows = rows.getTablesize();
			System.Console.WriteLine("number of records in table ttmboa100 now = " + ta100rows);

			rows = testManager.tablesize("ttmboa110");
			int ta110rows = rows.getTablesize();
			System.Console.WriteLine("number of records in table ttmboa110 now = " + ta110rows);

			rows = testManager.tablesize("ttmboa120");
			int ta120rows = rows.getTablesize();
			System.Console.WriteLine("number of records in table ttmboa120 now = " + ta120rows);

			if ((ta100rows == 1) && (ta110rows == 1) && (ta120rows == 1))
			{
				System.Console.WriteLine("synchronization on multiple mangers = ok");
			}
			else
			{
				System.Console.WriteLine("synchronization on multiple mangers failed !!!!");
				failure();
			}

		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in addStreetsAndResidentsLinked");
			System.Console.WriteLine(e.Message);
			failure();
		}
		finally
		{
			// All four managers are released whether or not execute succeeded.
			streetManager.releaseAll();
			dataTypeManager.releaseAll();
			simpleTypeManager.releaseAll();
			testManager.releaseAll();
		}

	}


	//-------------------------------------------
	// List Test
	//-------------------------------------------

	public static void queryWithoutParameters(StreetsManager streetsManager)
	{
		// Resets streets 1 to 3, inserts them again, and checks that listAll returns them in
		// ascending code order. The counter moves only when a street's code equals the count plus
		// one: codes 1, 2, 3 give 3 and pass, while 2, 1, 3 give 1 and fail. An extra street with
		// code 4 after them would raise the count to 4 and also fail.
		startTest("Query without Parameters");
		removeStreets(streetsManager);
		addStreets(streetsManager);

		try
		{
			StreetsIterator streetIterator = streetsManager.listAll();
			if (streetIterator != null)
			{
				int numberOfStreets = 0;
				while (streetIterator.hasMoreElements())
				{
					Streets street = streetIterator.nextElement();
					if (street.getStreetCode() == numberOfStreets + 1)
						numberOfStreets++;
				}
				if (numberOfStreets != 3)
				{
					System.Console.WriteLine("Did not retrieve all streets with listAll(): " + numberOfStreets);
					endTest(false);
				}
				else
					endTest(true);
			}
			else
			{
				System.Console.WriteLine("listAll() failed: null pointer");
				endTest(false);
			}
			// Removes the streets again so the next step starts without them; this cleanup does
			// not run when a BoiException occurs.
			removeStreets(streetsManager);
			streetsManager.releaseAll();
		}
		catch (BoiException e)
		{
			System.Console.WriteLine("BoiException in queryWithoutParameters");
			System.Console.WriteLine(e.Message);
			endTest(false);
		}
	}

	public static void queryWithoutResult(StreetsManager streetsManager)
	{
		startTest("Query without Result");
		try
		{
			// The code 83920845 lies far above the inserted codes 1 to 3, so show has to return
			// null here.
			Streets streets=streetsManager.show(83920845);
			if(streets!=null)
			{
				log_PrintLn("show() failed: must return null pointer");
				endTest(false);
				// Returns at once, so a failed show ends the test with a single failure report.
				return;
			}
			// Over this range the iterator has to exist and be empty. A null iterator counts as
			// failure here, unlike the other list calls in this class, which treat null
			// differently.
			StreetsIterator streetIterator = streetsManager.list(83920845,83920848);
			if (streetIterator != null)
			{
				if(streetIterator.hasMoreElements())
				{
					log_PrintLn("list() failed: iterator should not contain objects");
					endTest(false);
				}
				else
					endTest(true);
				}
			else
			{
				log_PrintLn("list() failed: null pointer returned");
				endTest(false);
			}
		}
		catch (BoiException e)
		{
			log_PrintLn("BoiException in queryWithoutResult");
			log_PrintLn(e.Message);
			endTest(false);
		}
	}

		/// <summary>
		/// Marks every street returned by list(1, 3) for removal and deletes them with one
		/// synchronize. Any BoiException is swallowed, so a failed removal does not stop the
		/// caller, and releaseAll runs in both cases.
		/// </summary>
		public static void removeStreets(StreetsManager streetsManager)
		{
			try
			{
				StreetsIterator streetIterator = streetsManager.list(1, 3);
				if (streetIterator != null) 
				{
					while (streetIterator.hasMoreElements())
					{
						Streets street = streetIterator.nextElement();
						if (street != null)
						{
							streetsManager.remove(street);
						}
					}
					streetsManager.synchronize();
				}
			} 
			catch (BoiException) 
			{}
			streetsManager.releaseAll();
		}

		/// <summary>
		/// Makes three checks in turn. Adding a ReadOnlyStreet through the writable manager has to
		/// throw, adding three ordinary streets has to succeed, and removing each street listed by
		/// the read-only manager has to throw. If the second check fails, the method returns early
		/// and skips the third check and the final cleanup.
		/// </summary>
		public static void readOnlyStreets(ReadOnlyStreetManager readOnlyStreetManager, StreetsManager streetsManager) 
		{
			startTest("ReadOnly Streets test");

			//Make sure the database is empty
			removeStreets(streetsManager);

			// Insert of readonly street should throw exception
			log_Print("Adding a readonly street should throw exception: ");
			ReadOnlyStreet readOnlyStreet = new ReadOnlyStreet();
			readOnlyStreet.setStreetCode(2);
			readOnlyStreet.setStreetName("ParkLane1");
			readOnlyStreet.setStreetNumber(1101);
			readOnlyStreet.setZipcode("ZW29-5NY");
			try
			{
				// Any exception type counts as success here, not only BoiException.
				streetsManager.add(readOnlyStreet);
				endTest(false); // Test failed! Adding should throw an exception
			}
			catch (System.Exception)
			{
				endTest(true); // Test succeeded! Adding readonly object succesfully fails
			}

			streetsManager.releaseAll();

			// add some streets
			log_Print("Adding 3 streets: ");
			try
			{
				streetsManager.add(fillStreetFields(streetsManager, 1, "Parklane"   , 110, "SW19-5NY"));
				streetsManager.add(fillStreetFields(streetsManager, 2, "Kalverstraat", 220, "1012 MD"));
				streetsManager.add(fillStreetFields(streetsManager, 3, "Im Hag"     , 10 , "70327"));

				streetsManager.synchronize();
				endTest(true); // Test succeeded! Adding streets succesfully
			}
			catch (System.Exception)
			{
				endTest(false); // Test failed! Adding should NOT throw an exception
				return;
			}

			// Removing a Readonly object should throw an exception.
			log_Print("Removing readonly streets should throw exceptions: ");
			try
			{
				ReadOnlyStreetIterator iterator;
				// success starts true. It is cleared by any remove that does not throw and by any
				// null element; for example, three listed streets whose removes all throw keep it
				// true.
				bool success = true;
				iterator = readOnlyStreetManager.listReadOnly();
				// A null or empty list fails the check outright.
				if (iterator != null && iterator.hasMoreElements())
				{
					while (iterator.hasMoreElements())
					{
						readOnlyStreet = iterator.nextElement();
						if (readOnlyStreet != null)
						{
							try 
							{
								readOnlyStreetManager.remove(readOnlyStreet);
								success = false; // Test failed! remove should throw an exception
							}
							catch (System.Exception)
							{
								// Test succeeded! continue
							}
								
						}
						else 
						{
							success = false;
						}
					}
					endTest(success);
				}
				else
				{
					endTest(false); // Test failed! no list
				}
					
			}
			catch (BoiException)
			{
				// Only a BoiException from listing or iterating reaches this handler; exceptions
				// from remove are caught inside the loop.
				endTest(false); // Test failed! Enumeration should not generate exception
			}
			streetsManager.releaseAll();

			// Deletes the three inserted streets again, leaving no streets with codes 1 to 3.
			removeStreets(streetsManager);
		}
	}
}
