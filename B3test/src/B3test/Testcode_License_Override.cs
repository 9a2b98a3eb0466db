/*
 * Runs a license-override regression scenario. It reads a key, and in one variant a numeric
 * license id, from input, then enables the override on a new UserSession. It then adds several
 * managers to that session, initializes them against B3test.server_comp, and runs function and
 * query/data-model checks through them. The two Test_Override overloads differ only in which
 * enable call they make; every other step and its order is the same. On a BoiException the message
 * is printed, failure is reported, and whichever basicTypeManager instances were already created
 * are closed.
 */
namespace B3test
{
    using System;
    using OpenWorld.Adapter.Boi;
    using RegressionTest.Typesafe;

    public class Testcode_License_Override
    {
	/// <summary>
	/// Delegates to B3test.failure, so a failed check here is reported the same way as the rest of
	/// the suite's checks.
	/// </summary>
	public static void	failure() 
	{
	    B3test.failure(); 
	}

	///
	/// Test the overriding of the licence mechanism - using invalid key.
	///
	public static void Test_Invalid_Using_Different_Key_license() {
	    System.Console.WriteLine(
		"------ Test license override mechanism (different key) -------");
	    System.Console.WriteLine("");
	    // The key is passed through unchanged and echoed in quotes by Test_Override, so an empty
	    // or blank key is visible in the output.
	    Testutils.log_Print("key : "); string key = Testutils.ReadLine();
	    Testutils.log_Print("licenseId : "); 
	    string id = Testutils.ReadLine();

	    // int.Parse throws for non-numeric or out-of-range text such as "12a" or "99999999999".
	    // The catch accepts any exception, so an exception from Test_Override that is not a
	    // BoiException also ends with this message.
	    try {
	    	int licenseId = int.Parse(id);
	    	Test_Override(key, licenseId);
	    }
	    catch (System.Exception) {
		Testutils.log_Print("licenseId must be a number");
	    }
	}

	///
	/// Test the overriding of the licence mechanism - using invalid key.
	///
	public static void Test_Invalid_Using_Different_Key() {
	    System.Console.WriteLine(
		"------ Test license override mechanism (different key) -------");
	    System.Console.WriteLine("");
	    Testutils.log_Print("key : "); 
	    string key = Testutils.ReadLine();

	    Test_Override(key);
	}

	public static void Test_Override(String k)  
	{
	    Console.WriteLine("Using key: \"" + k + "\"");
	    Console.WriteLine("");

	    // These are declared outside the try so the catch can close them; null means setup failed
	    // before that manager was created.
	    basicTypeManager simpleManager = null, simpleManager2 = null;

	    try {
	    	Console.WriteLine("");

	    	Console.WriteLine ("Creating UserSession object . . .");
	    	UserSession user1 = new UserSession ();

		Console.WriteLine("Enable license override on UserSession . . .");

		// The override is enabled before any manager is added to the session, so every manager
		// added later joins a session that already has it.
		user1.enableLicenseOverride(k);

	    	Console.WriteLine ("Creating TypeSafe manager 1 . . .");
	    	simpleManager = new basicTypeManager();

	    	Console.WriteLine ("Adding manager 1 to UserSession . . .");
	    	user1.addManager (simpleManager);

	    	Console.WriteLine ("Initializing manager 1. . .");
	    	simpleManager.initialize (B3test.server_comp);

		Console.WriteLine ("Creating managers for Testing Query/Data model...");
		b3TestManager manager1 = new b3TestManager ();
		DataTypesManager manager2 = new DataTypesManager ();

	    	Console.WriteLine ("Adding managers to UserSession . . .");
	    	user1.addManager (manager1);
		user1.addManager (manager2);

		manager1.initialize(B3test.server_comp);
		manager2.initialize(B3test.server_comp);

		// The first basicTypeManager's DLL calls run only after all three managers are added and
		// initialized.
		doDLLCalls(simpleManager);

		// initializeTest runs before testRecords, which receives both query/data-model managers.
		Readonly_Testcode_Query_DataTypes.initializeTest (manager1);
	        Readonly_Testcode_Query_DataTypes.testRecords(manager1,	
		    						    manager2);

	    	// A second basicTypeManager is added to the same session after the query tests, and
	    	// the same DLL calls are repeated on it.
	    	Console.WriteLine ("Creating TypeSafe manager 2 . . .");
	    	simpleManager2 = new basicTypeManager();

	    	Console.WriteLine ("Adding manager 2 to UserSession . . .");
	    	user1.addManager (simpleManager2);

	    	Console.WriteLine ("Initializing manager 2 . . .");
	    	simpleManager2.initialize (B3test.server_comp);

		doDLLCalls(simpleManager2);

		Console.WriteLine("");
		Console.WriteLine(" - closing manager 1");
		simpleManager.close();
		Console.WriteLine(" - closing manager 2");
		simpleManager2.close();

		Console.WriteLine("closing managers for Testing Query/Data model...");
		manager1.close();
		manager2.close();
		Console.WriteLine("");

	    }
	    catch (BoiException e)
	    {
	        Console.WriteLine (e.Message);
		failure();
		// The null checks reflect how far setup got; for example, a failure during manager 1's
		// initialize leaves simpleManager2 null, so only manager 1 is closed.
		if (simpleManager != null) 	simpleManager.close();
		if (simpleManager2 != null)	simpleManager2.close();
	    }
	}

	/// <summary>
	/// The integer id is passed together with the key to enableLicenseOverrideWithId. Everything
	/// after that matches the single-argument overload.
	/// </summary>
	public static void Test_Override(String k, int l)  
	{
	    Console.WriteLine("Using key: \"" + k + "\"");
	    Console.WriteLine("");

	    basicTypeManager simpleManager = null, simpleManager2 = null;

	    try {
	    	Console.WriteLine("");

	    	Console.WriteLine ("Creating UserSession object . . .");
	    	UserSession user1 = new UserSession ();

		Console.WriteLine("Enable license override on UserSession . . .");

		user1.enableLicenseOverrideWithId(k, l);

	    	Console.WriteLine ("Creating TypeSafe manager 1 . . .");
	    	simpleManager = new basicTypeManager();

	    	Console.WriteLine ("Adding manager 1 to UserSession . . .");
	    	user1.addManager (simpleManager);

	    	Console.WriteLine ("Initializing manager 1. . .");
	    	simpleManager.initialize (B3test.server_comp);

		Console.WriteLine ("Creating managers for Testing Query/Data model...");
		b3TestManager manager1 = new b3TestManager ();
		DataTypesManager manager2 = new DataTypesManager ();

	    	Console.WriteLine ("Adding managers to UserSession . . .");
	    	user1.addManager (manager1);
		user1.addManager (manager2);

		manager1.initialize(B3test.server_comp);
		manager2.initialize(B3test.server_comp);

		doDLLCalls(simpleManager);

		Readonly_Testcode_Query_DataTypes.initializeTest (manager1);
	        Readonly_Testcode_Query_DataTypes.testRecords(manager1,	
		    						    manager2);

	    	Console.WriteLine ("Creating TypeSafe manager 2 . . .");
	    	simpleManager2 = new basicTypeManager();

	    	Console.WriteLine ("Adding manager 2 to UserSession . . .");
	    	user1.addManager (simpleManager2);

	    	Console.WriteLine ("Initializing manager 2 . . .");
	    	simpleManager2.initialize (B3test.server_comp);

		doDLLCalls(simpleManager2);

		Console.WriteLine("");
		Console.WriteLine(" - closing manager 1");
		simpleManager.close();
		Console.WriteLine(" - closing manager 2");
		simpleManager2.close();

		Console.WriteLine("closing managers for Testing Query/Data model...");
		manager1.close();
		manager2.close();
		Console.WriteLine("");

	    }
	    catch (BoiException e)
	    {
	        Console.WriteLine (e.Message);
		failure();
		if (simpleManager != null) 	simpleManager.close();
		if (simpleManager2 != null)	simpleManager2.close();
	    }
	}

	/// <summary>
	/// Prints " failed !" and reports failure for a null manager. Otherwise it runs seven
	/// Testcode_Function checks in fixed order, framed by separator lines.
	/// </summary>
	private static void doDLLCalls(basicTypeManager simpleManager)
	{
	    if (simpleManager == null) {
		Console.WriteLine(" failed !");
		failure();
	    } else {
		Console.WriteLine(" Ok");
		Console.WriteLine("");
		Console.WriteLine("  -------------------");
		Testcode_Function.test_copyboolean(simpleManager);
		Testcode_Function.test_copybyte(simpleManager);
		Testcode_Function.test_copyshort(simpleManager);
		Testcode_Function.test_longreturninout(simpleManager);
		Testcode_Function.test_intreturninout(simpleManager);
		Testcode_Function.test_dllerrors(simpleManager);
		Testcode_Function.test_dllargsreturn(simpleManager);
		Console.WriteLine("  -----------------");
		Console.WriteLine("");
	    }
	}
    }
}
