/*
 * Interactive console tests that read backend credentials and counts from input and drive
 * basicTypeManager and other managers through UserSession objects. Each test follows the same
 * order: create a manager, add it to a UserSession with addManager, initialize it against
 * B3test.server_comp, make calls, then close it. Test_UserSession attaches several managers to one
 * session and runs the full function suite. The two threaded tests give each ActivationTestThread
 * its own UserSession. Test_ServerActivation times every initialize call. Failures are reported
 * through B3test.failure.
 */
using System;
using OpenWorld.Adapter.Boi;
using RegressionTest.Typesafe;

namespace B3test
{
	public class Testcode_Security
	{
		public static void failure()
		{
			B3test.failure();
		}

		/// <summary>
		/// Builds one UserSession and adds four managers to it: manager 1, then the b3TestManager
		/// and DataTypesManager pair used by the read-only query tests, then manager 2. Manager 2
		/// is created, added and initialized only after the first three have finished their calls.
		/// At the end the two basic managers are closed first, then the query/data model pair.
		/// </summary>
		public static void Test_UserSession()	
		{
			// simple manager decalared here, we need to close them in case of an exception
			basicTypeManager simpleManager1 = null;
			// A manager that is still null when the exception occurs was never created, so the
			// catch block skips it.
			basicTypeManager simpleManager2 = null;

			Console.WriteLine("------ Simple DLL calls with UserSession-Connection pooling -------"); 
			Console.WriteLine("");
			Console.WriteLine("The backend(s) is/are possibaly starting automatically");
			Console.WriteLine("Different Managers are initialized for the same Backend (Connection Pooling)");
			Console.WriteLine("");
			Testutils.log_Print("Creating userinfo object . . .");
			try
			{
				// create user info object
				Console.WriteLine("");
				Console.WriteLine("Give your backend username / password");
				Console.WriteLine("");
				Testutils.log_Print("username : ");
				String l_username = Testutils.ReadLine();
				Testutils.log_Print("password : ");
				String l_password= Testutils.ReadLine();
				Console.WriteLine("");
				
				Console.WriteLine("Creating UserSession object . . .");
				UserSession l_us = new UserSession(l_username, l_password);

				// create simple manager
				Console.WriteLine("Creating TypeSafe manager 1 . . .");
				simpleManager1 = new basicTypeManager();

				// add manager to user session
				Console.WriteLine("Adding manager 1 to UserSession . . .");
				l_us.addManager(simpleManager1);

				// initialize manager
				Console.WriteLine("Initializing manager 1. . .");
				simpleManager1.initialize(B3test.server_comp);
				
				Console.WriteLine("Creating managers for Testing Query/Data model...");
				// create  manager
				b3TestManager b3Test = new b3TestManager();
				DataTypesManager dataTypesManager = new DataTypesManager();

				// add manager to user session
				Console.WriteLine("Adding managers to UserSession . . .");
				l_us.addManager(b3Test);
				l_us.addManager(dataTypesManager);

				b3Test.initialize(B3test.server_comp);
				dataTypesManager.initialize(B3test.server_comp);

				doDLLCalls(simpleManager1);
				// Runs only after both query/data model managers have been added and initialized
				// above. initializeTest is called before testRecords with the same b3TestManager.
				Readonly_Testcode_Query_DataTypes.initializeTest(b3Test);
				Readonly_Testcode_Query_DataTypes.testRecords(b3Test, dataTypesManager);

				// create simple manager
				Console.WriteLine("Creating TypeSafe manager 2 . . .");
				simpleManager2 = new basicTypeManager();

				// add manager to user session
				Console.WriteLine("Adding manager 2 to UserSession . . .");
				l_us.addManager(simpleManager2);

				// initialize manager
				Console.WriteLine("Initializing manager 2 . . .");
				simpleManager2.initialize(B3test.server_comp);

				// Manager 2 runs the same suite as manager 1, but it joined the session after the
				// other three managers had already made their calls. This is the same-backend case
				// announced in the header.
				doDLLCalls(simpleManager2);
				
				Console.WriteLine("");
				
				// close managers

				Console.WriteLine(" - closing manager 1");
				simpleManager1.close();
				Console.WriteLine(" - closing manager 2");
				simpleManager2.close();

				Console.WriteLine("closing managers for Testing Query/Data model...");
				b3Test.close();
				dataTypesManager.close();

				Console.WriteLine("");
				
			}
			catch (BoiException be)
			{
				// Any BoiException from setup, the calls or the closes ends the test. The message
				// is printed, failure is reported, and whichever of the two basic managers exist
				// are closed.
				Console.WriteLine(be.Message);
				failure();

				if (simpleManager1!=null)
				{
					simpleManager1.close();
				}
				if (simpleManager2!=null)
				{
					simpleManager2.close();
				}
				return;
			}
		}

		/// <summary>
		/// Reads credentials and two counts, then builds one ActivationTestThread per thread, each
		/// with its own new UserSession made from the same username and password. All threads are
		/// started before any is joined, so they run concurrently. With 4 threads and 10 calls, 40
		/// copylong calls are made in total.
		/// </summary>
		public static void Test_ServerActivationFromdifferentThreadsAndUsers()
		{
			Console.WriteLine("------- Server Activation from different threads with different user(Sessions)-------");
			Console.WriteLine("note: Because it is one user, but multipple UserSessons the backends are started all at once (parallel).");
			Console.WriteLine("");

			Console.WriteLine("Give your backend username / password");
			Console.WriteLine("");
			Testutils.log_Print("username : ");
			String l_username = Testutils.ReadLine();
			Testutils.log_Print("password : ");
			String l_password= Testutils.ReadLine();
			Console.WriteLine("");

			Testutils.log_Print("Number Of Threads : ");
			String read = Testutils.ReadLine();
			int l_numberThreads = B3test.parseArgument(read);
			Testutils.log_Print("Number Of OW Calls : ");
			read = Testutils.ReadLine();
			int l_numberCalls = B3test.parseArgument(read);

			
			
			System.Collections.ArrayList threads = new System.Collections.ArrayList();
			for (int i = 0; i < l_numberThreads; i++)
			{
				// Threads are named "Thread 0" through "Thread n-1", and that name prefixes every
				// log line the thread writes.
				ActivationTestThread atk = new ActivationTestThread("Thread " + i, new UserSession(l_username, l_password), l_numberCalls);
				threads.Add(atk);
			}
			for (int i = 0; i < threads.Count; i++)
			{
				ActivationTestThread atk = (ActivationTestThread) threads[i];
				atk.start();
			}
			for (int i = 0; i < threads.Count; i++)
			{
				try
				{
					ActivationTestThread atk = (ActivationTestThread) threads[i];
					// Joins run in list order, so "All threads finished" is logged only after
					// every thread has returned. An exception from a join is ignored and the loop
					// moves on to the next thread.
					atk.join();
				}
				catch (System.Exception )
				{
				}
			}
			Testutils.log_Print("All threads finished");
			Testutils.log_Print("Test Completed");
		}

		/// <summary>
		/// Performs exactly the same steps as Test_ServerActivationFromdifferentThreadsAndUsers,
		/// including a new UserSession per thread. Only the printed header and note differ.
		/// </summary>
		public static void Test_ServerActivationFromdifferentThreads()
		{
			Console.WriteLine("------- Server Activation from different threads -------");
			Console.WriteLine("note: Because it is one user (And one UserSesson) the backends are started one by one (serial).");
			Console.WriteLine("");

			Console.WriteLine("Give your backend username / password");
			Console.WriteLine("");
			Testutils.log_Print("username : ");
			String l_username = Testutils.ReadLine();
			Testutils.log_Print("password : ");
			String l_password= Testutils.ReadLine();
			Console.WriteLine("");

			Testutils.log_Print("Number Of Threads : ");
			String read = Testutils.ReadLine();
			int l_numberThreads = B3test.parseArgument(read);
			Testutils.log_Print("Number Of OW Calls : ");
			read = Testutils.ReadLine();
			int l_numberCalls = B3test.parseArgument(read);

			
			System.Collections.ArrayList threads = new System.Collections.ArrayList();
			for (int i = 0; i < l_numberThreads; i++)
			{
				ActivationTestThread atk = new ActivationTestThread("Thread " + i, new UserSession(l_username, l_password), l_numberCalls);
				threads.Add(atk);
			}
			for (int i = 0; i < threads.Count; i++)
			{
				ActivationTestThread atk = (ActivationTestThread) threads[i];
				atk.start();
			}
			for (int i = 0; i < threads.Count; i++)
			{
				try
				{
					ActivationTestThread atk = (ActivationTestThread) threads[i];
					atk.join();
				}
				catch (System.Exception )
				{
				}
			}
			Testutils.log_Print("All threads finished");
			Testutils.log_Print("Test Completed");
		}
		
		/// <summary>
		/// Repeats one cycle twice: create and add the requested number of basicTypeManager
		/// objects, initialize each one while timing it with one copybyte call, make a second
		/// copybyte pass, then close them. A manager whose construction or addManager throws is
		/// reported and left out of the list, so managers.Count can be smaller than the number
		/// asked for.
		/// </summary>
		public static void Test_ServerActivation()
		{
			Console.WriteLine("--------- Server Activation Performance -----------");
			Console.WriteLine("");
			Console.WriteLine("Using UserSession And Activation, use the right BusComponent & ");
			Console.WriteLine("");

			Console.WriteLine("Give your backend username / password");
			Console.WriteLine("");
			Testutils.log_Print("username : ");
			String l_username = Testutils.ReadLine();
			Testutils.log_Print("password : ");
			String l_password= Testutils.ReadLine();
			Console.WriteLine("");
			
			Console.WriteLine("Creating UserSession object . . .");
			UserSession l_us = new UserSession(l_username, l_password);

			Testutils.log_Print("Number Of Managers : ");
			String read = Testutils.ReadLine();
			int l_numberManagers = B3test.parseArgument(read);
			
			// Both rounds use the same l_us. The second round adds fresh managers to it after the
			// first round's managers have been closed.
			for (int i = 0; i < 2; i++)
			{
				System.Collections.ArrayList managers = new System.Collections.ArrayList();
				Testutils.log_Print("Creating & adding to usersession " + l_numberManagers + " Managers . . .");
				for (int mcnt = 0; mcnt < l_numberManagers; mcnt++)
				{
					try 
					{
						basicTypeManager simpleManager = new basicTypeManager();
						l_us.addManager(simpleManager);
						managers.Add(simpleManager);
					}
					catch (BoiException)
					{
						Console.WriteLine("Error Creating Manager "+(mcnt+1));
					}
				}
				Console.WriteLine("Ok");
				Console.WriteLine("");

				long t1;
				// Index of the last manager whose initialize and first copybyte call both
				// returned. It starts at 0, so index 0 stays within the later loops' bound even if
				// its initialize throws.
				long lastCompleted = 0;
				try 
				{
					// One BoiException stops this whole loop, so managers after the failing one
					// are neither initialized nor timed.
					for (int mcnt = 0; mcnt < managers.Count; mcnt++)
					{
						basicTypeManager simpleManager = (basicTypeManager) managers[mcnt];
						Testutils.log_Print("initializing Manager " + (mcnt+1));
						// DateTime ticks are 100 ns units. A difference of 25,000,000 ticks gives
						// a TimeSpan whose TotalMilliseconds is 2500.
						t1 = System.DateTime.Now.Ticks;
						simpleManager.initialize(B3test.server_comp);
						TimeSpan ts = new System.TimeSpan(System.DateTime.Now.Ticks - t1);
						Testutils.log_Print("took  " + ts.TotalMilliseconds + " ms, Doing one call");
					
						copybytereturn copybytereturnobj = null;
						copybytereturnobj = simpleManager.copybyte(100);
						// Set before the null check, so a null copybyte result still counts as
						// completed.
						lastCompleted = mcnt;
						if (copybytereturnobj != null) 
						{
							Console.WriteLine("Ok ");
						}
						else 
						{
							Console.WriteLine("Error ");
						}
						Console.WriteLine("Backend = " + simpleManager.CurrentBackend);
						Console.WriteLine("");
					}
				}
				catch (BoiException be)
				{
					Console.WriteLine("Error initializing Manager " );
					Console.WriteLine("error:" + be.Message);
				}
				// Runs only up to lastCompleted, so a manager whose initialize threw is skipped here
				// and is not closed below.
				for (int mcnt = 0; mcnt < lastCompleted+1 && mcnt < managers.Count; mcnt++)
				{
					// Errors are caught per manager here, so one failed call does not stop the
					// pass over the rest.
					try 
					{
						basicTypeManager simpleManager = (basicTypeManager) managers[mcnt];
						Testutils.log_Print("Doing one DLL call "+(mcnt+1));
								
						copybytereturn copybytereturnobj = null;
						copybytereturnobj = simpleManager.copybyte(100);
						if (copybytereturnobj != null) 
						{
							Console.WriteLine("Ok ");
						}
						else 
						{
							Console.WriteLine("Error ");
						}
					}
					catch (BoiException be)
					{
						Console.WriteLine("Error Doing one DLL call "+(mcnt+1));
						Console.WriteLine("error:" + be.Message);
					}
				}
				Console.WriteLine("");
				Console.WriteLine("Closing All the managers");
				// The managers.Count guard matters when no manager was created. lastCompleted
				// stays 0, so the bound lastCompleted+1 is 1, and without the guard index 0 of an
				// empty list would be read.
				for (int mcnt = 0; mcnt < lastCompleted+1 && mcnt < managers.Count; mcnt++)
				{
					basicTypeManager simpleManager = (basicTypeManager) managers[mcnt];
					Console.WriteLine("closing Manager "+(mcnt+1));
					// close has no surrounding try, so a BoiException here propagates out of
					// Test_ServerActivation.
					simpleManager.close();
				}
			}
		}

		/// <summary>
		/// Runs the Testcode_Function suite against one manager in four printed groups: copy calls
		/// with in and out parameters, calls with inout and return values, the structured array
		/// call, and the error and argument-return cases. A null manager prints " failed !" instead
		/// and reports failure.
		/// </summary>
		private static void doDLLCalls(basicTypeManager simpleManager) 
		{
			if (simpleManager != null) 
			{
				Console.WriteLine(" Ok");
				Console.WriteLine("");
				Console.WriteLine("  -------------------");
				Console.WriteLine("  in & out parameters");
				Console.WriteLine("  -------------------");
				Console.WriteLine("");
				Testcode_Function.test_copyboolean(simpleManager);
				Testcode_Function.test_copybyte(simpleManager);
				Testcode_Function.test_copyshort(simpleManager);
				Testcode_Function.test_copylong(simpleManager);
				Testcode_Function.test_copyint(simpleManager);
				Testcode_Function.test_copyfloat(simpleManager);
				Testcode_Function.test_copydouble(simpleManager);
				Testcode_Function.test_copystring(simpleManager);
				Testcode_Function.test_copystring_extendedAscii(simpleManager);
				Testcode_Function.test_copydate(simpleManager);
				Testcode_Function.test_copydatetime(simpleManager);
				Console.WriteLine("");
				Console.WriteLine("  -------------------------");
				Console.WriteLine("  inout & return parameters");
				Console.WriteLine("  -------------------------");
				Console.WriteLine("");
				Testcode_Function.test_booleanreturninout(simpleManager);
				Testcode_Function.test_bytereturninout(simpleManager);
				Testcode_Function.test_shortreturninout(simpleManager);
				Testcode_Function.test_longreturninout(simpleManager);
				Testcode_Function.test_intreturninout(simpleManager);
				Testcode_Function.test_floatreturninout(simpleManager);
				Testcode_Function.test_doublereturninout(simpleManager);
				Testcode_Function.test_stringreturninout(simpleManager);
				Testcode_Function.test_datereturninout(simpleManager);
				Testcode_Function.test_datetimereturninout(simpleManager);
				Console.WriteLine("");
				Console.WriteLine("  --------------------");
				Console.WriteLine("  structured parameter");
				Console.WriteLine("  --------------------");
				Console.WriteLine("");
				Testcode_Function.test_copyarraystruct(simpleManager);
				Console.WriteLine("");
				Console.WriteLine("  -----------------");
				Console.WriteLine("  Unusual DLL calls");
				Console.WriteLine("  -----------------");
				Console.WriteLine("");
				Testcode_Function.test_dllerrors(simpleManager);
				Testcode_Function.test_dllargsreturn(simpleManager);
			}
			else 
			{
				Console.WriteLine(" failed !");
				failure();
			}
		}

	}
}
