/*
 * Runs a load test over large result sets. It clears the backend table through a b3TestManager,
 * fills table tmboa120 with 25000 records, then reads them back five times through a
 * DataTypesManager iterator. The fetch size doubles each pass, from 1250 up to 20000. Both
 * managers are initialized against B3test.server_comp and get Timeout 0 before the fill. Each pass
 * issues a fresh list(0,25000) query and drains it, discarding every element and printing only a
 * running counter. Any BoiException ends the remaining passes and is reported through
 * B3test.failure.
 */
using System;
using RegressionTest.Typesafe;
using OpenWorld.Adapter.Boi;



namespace B3test
{

	public class Testcode_Memory
	{
		public static void testMemory()
		{

			// theItr is reassigned at the start of each pass, so every pass walks its own query
			// result rather than a shared one.
			DataTypesIterator theItr;

			Console.WriteLine("------ Memory / large Busdoc test --------");
			Console.WriteLine("");


			try {

				Console.WriteLine("  -  creating & initialize a b3TestManager ");
				b3TestManager myManager = new b3TestManager();
				myManager.initialize(B3test.server_comp);

				Console.WriteLine("  -  creating & initialize a DataTypesManager");
				DataTypesManager myDataTypesManager = new DataTypesManager();
				myDataTypesManager.initialize(B3test.server_comp);

				if (myManager != null)
				{
					Console.WriteLine("  -  initializing backend table (clearing)");
					myManager.initializetest();

					Console.WriteLine("  -  setting timeouts to 0 seconds (endless)");
					myManager.Timeout = 0;
					myDataTypesManager.Timeout = 0;

					Console.WriteLine("  -  filling table tmboa120 with 25000 records (can take a while)");
					myManager.fillTabletmboa120(25000);
					Console.WriteLine("");

					Console.WriteLine("  -  doing query on these 25000 records");
					theItr = myDataTypesManager.list(0,25000);

					Console.WriteLine("  -  setting fetch size to 1250 (one busdoc is about 225 kb)");
					// The fetch size is set before the first hasMoreElements call of this pass.
					// Later passes use 2500, 5000, 10000 and 20000 against the same 25000 records.
					theItr.setFetchSize(1250);

					Console.WriteLine("  -  retreiving records");
					// i starts at 1 and log_PrintCounter runs before nextElement, so the counter
					// shows the number of the element about to be read. After the loop, i is one
					// more than the number of elements read.
					int i = 1;
					while (theItr.hasMoreElements())
					{
						Testutils.log_PrintCounter(i);

						// The returned element is thrown away; this pass only needs the iteration
						// to complete.
						theItr.nextElement();
						i++;
					}
					Console.WriteLine("");
					Console.WriteLine("");

                    //--- count 2
					Console.WriteLine("  -  doing query on these 25000 records");
					// A new list call is needed because the previous iterator has already reported
					// no more elements.
					theItr = myDataTypesManager.list(0,25000);

					Console.WriteLine("  -  setting fetch size to 2500 (one busdoc is about 450 kb)");
					theItr.setFetchSize(2500);

					Console.WriteLine("  -  retreiving records");
					i = 1;
					while (theItr.hasMoreElements())
					{
						Testutils.log_PrintCounter(i);

						theItr.nextElement();
						i++;
					}
					Console.WriteLine("");
					Console.WriteLine("");

                    //--- count 3
					Console.WriteLine("  -  doing query on these 25000 records");
					theItr = myDataTypesManager.list(0,25000);

					Console.WriteLine("  -  setting fetch size to 5000 (one busdoc is about 900 kb)");
					theItr.setFetchSize(5000);

					Console.WriteLine("  -  retreiving records");
					i = 1;
					while (theItr.hasMoreElements())
					{
						Testutils.log_PrintCounter(i);

						theItr.nextElement();
						i++;
					}
					Console.WriteLine("");

                    //--- count 4
					Console.WriteLine("  -  doing query on these 25000 records");
					theItr = myDataTypesManager.list(0,25000);

					Console.WriteLine("  -  setting fetch size to 10000 (one busdoc is about 1.800 kb)");
					theItr.setFetchSize(10000);

					Console.WriteLine("  -  retreiving records");
					i = 1;
					while (theItr.hasMoreElements())
					{
						Testutils.log_PrintCounter(i);

						theItr.nextElement();
						i++;
					}
					Console.WriteLine("");
					Console.WriteLine("");

                    //--- count 5
					Console.WriteLine("  -  doing query on these 25000 records");
					theItr = myDataTypesManager.list(0,25000);

					Console.WriteLine("  -  setting fetch size to 20000 (one busdoc is about 3.600 kb)");
					theItr.setFetchSize(20000);

					Console.WriteLine("  -  retreiving records");
					i = 1;
					while (theItr.hasMoreElements())
					{
						Testutils.log_PrintCounter(i);

						theItr.nextElement();
						i++;
					}
					Console.WriteLine("");
				}
				else
				{
					Console.WriteLine(" failed !");
					B3test.failure();
				}
			}
			catch (BoiException e) {
				// A BoiException from any step, including the fill or any of the five passes,
				// skips everything after it.
				Console.WriteLine(e.Message);
				B3test.failure();
			}
		}
	}
}
