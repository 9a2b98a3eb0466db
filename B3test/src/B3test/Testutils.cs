using System;

namespace B3test
{
	/// <summary>   This class is used by all the test in order to output certain
	/// parameters to the screen in a "standardized fashion". </summary>
	public class Testutils
	{
		/// <summary>
		/// Holds the name of the test last passed to startTest.
		/// </summary>
		private static System.String m_runningTest = "";

		// printLn
		/// <summary>  Prints a string followed by a newline to standard outputstream.
		/// </summary>
		/// <param name="mess">  A message string.</param>

		public static void  log_PrintLn(System.String mess)
		{
			Console.WriteLine(mess);
		}

		// print
		/// <summary>  output a string to the standard outputstream without a newline.
		/// </summary>
		/// <param name="mess">The message string.</param>

		public static void  log_Print(System.String mess)
		{
			Console.Write(mess);
		}

		public static void  log_PrintCounter(long counter)
		{
			// The carriage return sends the cursor back to the line start, so each count
			// overwrites the last.
			Console.Write("  \r" + counter);
		}

		// readLine
		/// <summary>   Reads a string from the inputstream
		/// </summary>
		/// <returns>    The message string read.</returns>
		public static System.String ReadLine()
		{
			return Console.ReadLine();
		}

		public static void startTest(System.String testName)
		{
			m_runningTest = testName;
			log_PrintLn("");
			log_PrintLn("----- " + testName + " -----");
			log_PrintLn("");
		}

		/// <summary>
		/// Counts a failure for a false result before printing the verdict.
		/// </summary>
		public static void endTest(bool ok)
		{
			if(!ok) 
			{
				B3test.failure();
			}
			log_PrintLn(ok?"OK":"ERROR !!!");
		}

	} // End class Testutils
}
