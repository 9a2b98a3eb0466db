/*
 * Regression tests for the street and resident data. Each test opens a StreetsManager and a
 * b3TestManager on B3test.server_comp, clears the tables through initializeTest, fills MAX_STREETS
 * streets with fillTabletmboa100_110 and then reads them back. test_StreetsAndResidents fetches
 * one street at a time through checkStreet, which compares its fields with values derived from the
 * street index and then passes the street to checkResidents. The other two tests read all streets
 * in one call and only sum the resident counts. Every mismatch or caught BoiException goes through
 * failure.
 */
using System;
using OpenWorld.Adapter.Boi;
using RegressionTest.Typesafe;
using B3test;

namespace B3test
{
	public class Readonly_Testcode_Query_StreetsResidents
	{
		/// <summary>
		/// Sets the number of streets that are filled and checked. It is the loop bound in
		/// checkStreets and also fixes the expected resident total of 3 * MAX_STREETS, so with 10
		/// the list tests expect 30.
		/// </summary>
		public static int MAX_STREETS = 10;

		/// <summary>
		/// Forwards to B3test.failure, the same call that Testutils.endTest and the wrapper tests
		/// use to record a failure.
		/// </summary>
		public static void failure()
		{
			B3test.failure();
		}
	
		/// <summary>
		/// Runs the single-street check end to end; a BoiException here is printed and counted
		/// as a failure.
		/// </summary>
		public static void test_StreetsAndResidents()
		{
			Console.WriteLine("-----------Calls for Streets and Residents-----------");
			Console.WriteLine("");
			Testutils.log_Print("Creating and initializing server...");
			try
			{
				StreetsManager streetsManager = new StreetsManager();
				b3TestManager testManager = new b3TestManager();
				// Both managers are initialized against the shared server component before any
				// clearing, filling or query runs.
				streetsManager.initialize(B3test.server_comp);
				testManager.initialize(B3test.server_comp);
				Console.WriteLine("Ok");
				// The tables are cleared before they are filled, so the later reads see rows
				// written in this run.
				initializeTest(testManager);
				testManager.fillTabletmboa100_110(MAX_STREETS);
				checkStreets(streetsManager);
				streetsManager.close();
				testManager.close();
			}
			catch (BoiException boie)
			{
				Console.WriteLine("BoiException in test_StreetsAndResidents");
				Console.WriteLine(boie.Message);
				failure();
			}
		}

		/// <summary>
		/// A BoiException while clearing is printed but not passed to failure, so the caller goes
		/// on to fill the tables. releaseAll runs in the finally block whether or not clearing
		/// succeeded.
		/// </summary>
		public static void initializeTest(b3TestManager testManager)
		{
			Console.WriteLine("Initializing the test...");
			Console.WriteLine("");

			Testutils.log_Print("(clearing all the tables)");
			try
			{
				testManager.initializetest();
				Console.WriteLine("Ok");
				Console.WriteLine("");
			}
			catch (BoiException be)
			{
				Console.WriteLine("Failed to initialize SQL test");
				Console.WriteLine(be.Message);
			}
			finally
			{
				testManager.releaseAll();
			}
		}
		
		/// <summary>
		/// Derives every expected value from the loop index alone. For i = 3 it expects code 3,
		/// name "street 3", number 3 and zipcode "AAAA3".
		/// </summary>
		public static void checkStreets(StreetsManager streetsManager)
		{
			Console.WriteLine("-----------Check Streets-----------");
			Console.WriteLine("");
			for (Int32 i = 1; i <= MAX_STREETS; i ++)
			{ 
				Int32 curStreet = i; 
				String curName = "street " + curStreet;
				Int32 curNumber = i;
				String curZipcode = "AAAA" + curStreet;
				checkStreet(streetsManager, curStreet, curName,	curNumber, curZipcode);
			}
		}

		/// <summary>
		/// A null result from show counts as one failure. When the street exists, its residents are
		/// checked even if one of its fields did not match.
		/// </summary>
		public static void checkStreet(StreetsManager streetsManager, Int32 streetCode, String streetName, Int32 streetNumber, String zipcode)
		{
			try
			{
				Streets aStreet = streetsManager.show(streetCode);
				if (aStreet != null)
				{
					if ((aStreet.getStreetCode() == streetCode) && aStreet.getStreetName().Equals(streetName) && (aStreet.getStreetNumber() == streetNumber) && aStreet.getZipcode().Equals(zipcode))
						Console.WriteLine("insert of street " + streetCode + " succeeded");
					else
					{
						Console.WriteLine("insert of street " + streetCode + " failed");
						failure();
					}
					checkResidents(streetsManager, aStreet);
				}
				else
				{
					Console.WriteLine("Street " + streetCode + " not found");
					failure();
				}
			}
			catch (BoiException be)
			{
				Console.WriteLine("BoiException in checkStreet");
				Console.WriteLine(be.Message);
				failure();
			}
			finally
			{
				// Runs after each street, including when show throws, before the loop moves on to
				// the next code.
				streetsManager.releaseAll();
			}
		}

		/// <summary>
		/// Expects exactly three residents per street. Any other count is one failure and returns
		/// before any resident is read.
		/// </summary>
		public static void checkResidents(StreetsManager streetsManager, Streets aStreet)
		{
			aStreet.getStreetCode();
			Int32 nrOfResidents = aStreet.sizeResidents();
			if (nrOfResidents != 3)
			{
				Console.WriteLine("Wrong no of residents");
				failure();
				return ;
			}
			Console.WriteLine("Insert residents succeeded.");
			// There are 3 residents in every street
			for (Int32 i = 0; i < nrOfResidents; i ++)
			{
				Residents aResident = aStreet.getResidentsAt(i);
				checkResident(aResident);
			}
		}
		
		public static void checkResident(Residents aResident)
		{
			String christianname = aResident.getChristianName();
			String lastname = aResident.getLastName();
			Console.WriteLine(christianname + "," + lastname);
		}
	
		public static void test_strAndResGetAggregated()
		{
			Console.WriteLine("-----------Get Street And Residents (aggregated)-----------");
			Console.WriteLine("");
			Testutils.log_Print("Creating managers...");
			try
			{
				StreetsManager streetsManager = new StreetsManager();
				b3TestManager testManager = new b3TestManager();
				streetsManager.initialize(B3test.server_comp);
				testManager.initialize(B3test.server_comp);
				Console.WriteLine("Ok");
				Console.WriteLine("Initialize test (clearing tables with dll call)");
				initializeTest(testManager);
				Console.WriteLine("Add records to streets & residents.");
				testManager.fillTabletmboa100_110(MAX_STREETS);

				Testutils.log_Print("");
				Testutils.log_Print("Retreive records streets & residents aggregated....");
				// Passes 1 and MAX_STREETS to list_aggregated. Unlike checkStreets, no field is
				// compared here; only resident counts are summed.
				StreetsIterator it = streetsManager.list_aggregated(1, MAX_STREETS);

				Streets s;
				long residentsCounter = 0;
				// If the iterator is null the total check is skipped, so this query reports
				// neither OK nor a failure.
				if (it != null)
				{
					while(it.hasMoreElements()) 
					{
						s = it.nextElement();
						if (s != null)
						{	
							residentsCounter += s.sizeResidents();
							Console.WriteLine("No of Residents in street " + s.getStreetName() + " = " + s.sizeResidents());
						}
					}
					// Passes only when the sum equals three residents per street, for example 30
					// for 10 streets. A null element adds nothing to the sum.
					if(residentsCounter == 3 * MAX_STREETS) 
					{
						Console.WriteLine("Getting aggregated data is OK !");
					}
					else 
					{
						Console.WriteLine("Getting aggregated data, ERROR !");
						failure();
					}
				}
				streetsManager.close();
				testManager.close();
			}
			catch (BoiException be)
			{
				Console.WriteLine("BoiException in test_strAndResGetAggregated");
				Console.WriteLine(be.Message);
				failure();
			}
		}
	
		public static void test_strAndResGetAssociated()
		{
			Console.WriteLine("-----------Get Street And Residents (associated)-----------");
			Console.WriteLine("");
			Testutils.log_Print("Creating managers...");
			try
			{
				StreetsManager streetsManager = new StreetsManager();
				b3TestManager testManager = new b3TestManager();
				streetsManager.initialize(B3test.server_comp);
				testManager.initialize(B3test.server_comp);
				Console.WriteLine("Ok");
				Console.WriteLine("Initialize test (clearing tables with dll call)");
				initializeTest(testManager);
				Console.WriteLine("Add records to streets & residents.");
				testManager.fillTabletmboa100_110(MAX_STREETS);

				Testutils.log_Print("");
				Testutils.log_Print("Retreive records streets & residents associated....");
				// Follows the same flow as test_strAndResGetAggregated but reads the streets
				// through list, so the same total of 3 * MAX_STREETS must come out of this call
				// too.
				StreetsIterator it = streetsManager.list(1, MAX_STREETS);

				Streets s;
				long residentsCounter = 0;
				if (it != null)
				{
					while(it.hasMoreElements()) 
					{
						s = it.nextElement();
						if (s != null)
						{	
							residentsCounter += s.sizeResidents();
							Console.WriteLine("No of Residents in street " + s.getStreetName() + " = " + s.sizeResidents());
						}
					}
					if(residentsCounter == 3 * MAX_STREETS) 
					{
						Console.WriteLine("Getting associated data is OK !");
					}
					else 
					{
						Console.WriteLine("Getting associated data, ERROR !");
						failure();
					}
				}
				streetsManager.close();
				testManager.close();
			}
			catch (BoiException be)
			{
				Console.WriteLine("BoiException in test_strAndResGetAssociated");
				Console.WriteLine(be.Message);
				failure();
			}
		}
	}
}
