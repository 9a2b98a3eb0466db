/*
 * Checks the has...() flags and the default values of a Streets object that was added with only
 * its code and name set. test creates the shared static manager, runs testHasMethod and then
 * testDefaultValues, and closes it. Both methods read that field, so they depend on test assigning
 * it first. Each method adds street 65, synchronizes, shows it back and checks it, then removes it
 * and synchronizes again before the next method adds code 65 once more.
 */
using System;
using RegressionTest.Typesafe;
namespace B3test
{
	public class Testcode_Tiger_Wrapper
	{
		/// <summary>
		/// Shared by both test methods; it stays null until test assigns it.
		/// </summary>
		private static StreetsManager manager;

		public static void test()
		{
			try
			{
				manager = new StreetsManager();
				manager.initialize(B3test.server_comp);
				testHasMethod();
				testDefaultValues();
				manager.close();
			}
			catch (OpenWorld.Adapter.Boi.BoiException boie)
			{
				B3test.failure();
				Console.WriteLine(boie);
			}
		}

	
		public static void  testHasMethod()
		{
			System.Console.WriteLine("------------- Tiger Wrapper: has...() method test ------------");
			// Construct a new business object.
			Streets newObject = new Streets();

			newObject.setStreetCode(65);
			newObject.setStreetName("Fivelingo");

			// Add the new business object.
			manager.add(newObject);

			// Synchronize.
			manager.synchronize();

			// Reads street 65 back after synchronize. A null result is one failure and returns
			// before the removal step.
			Streets streets = manager.show(65);

			if(streets == null) 
			{
				//Logging class
				Testutils.log_Print("ERROR: Can't show.");
				B3test.failure();
				return;
			}

			// Collects both flag checks: the street code was set, so hasStreetCode must be true,
			// and the zipcode was never set, so hasZipcode must be false. Either miss or both give
			// one failure.
			bool hasError = false;

			// The following test does not contain Streets.getZipcode() != "".
			if(!streets.hasStreetCode()) 
			{
				Console.WriteLine("hasStreetCode() : " + streets.hasStreetCode());
				hasError = true;
			}
			if(streets.hasZipcode()) 
			{
				Console.WriteLine("hasZipcode() : " + streets.hasZipcode());
				hasError = true;
			}

			if(hasError) 
			{
				B3test.failure();
				Console.WriteLine("ERROR: has..() method returned unexpected value.");
			}
			else 
			{
				Console.WriteLine("OK");
			}

			// Clean up
			manager.remove(streets);

			// Synchronize.
			manager.synchronize();
		}

		public static void  testDefaultValues()
		{
			System.Console.WriteLine("------------- Tiger Wrapper: default value test ------------");

			// Construct a new business object.
			Streets newObject = new Streets();

			newObject.setStreetCode(65);
			newObject.setStreetName("Fivelingo");

			// Add the new business object.
			manager.add(newObject);

			// Synchronize.
			manager.synchronize();

			Streets streets = manager.show(65);

			if(streets == null) 
			{
				//Logging class
				Testutils.log_Print("ERROR: Can't show.");
				B3test.failure();
				return;
			}

			// The street number and the zipcode were never set, so their getters must return the
			// defaults checked below: 0 for the number and an empty string for the zipcode.
			bool hasError = false;

			if(streets.getStreetNumber() != 0) 
			{
				Console.WriteLine("getStreetNumber() : " + streets.getStreetNumber());
				hasError = true;
			}
			if(streets.getZipcode() != "") 
			{
				Console.WriteLine("getZipcode() : " + streets.getZipcode());
				hasError = true;
			}

			if(hasError) 
			{
				B3test.failure();
				Console.WriteLine("ERROR: has..() method returned unexpected value.");
			}
			else 
			{
				Console.WriteLine("OK");
			}

			// Clean up
			manager.remove(streets);

			// Synchronize.
			manager.synchronize();
		}
	}
}
