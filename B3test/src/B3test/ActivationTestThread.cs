/*
 * Runs one worker thread that attaches a new basicTypeManager to the UserSession it was given,
 * initializes it against B3test.server_comp, makes the requested number of copylong calls while
 * logging each result, and then closes the manager. The constructor only builds the thread. start
 * launches run and join waits for it, and the tests in Testcode_Security start every instance
 * before joining any.
 */
using System;
using OpenWorld.Adapter.Boi;
using RegressionTest.Typesafe;

namespace B3test
{
	public class ActivationTestThread
	{

		private UserSession m_ius;
		private String m_threadname;
		private int m_NrCalls;
		private System.Threading.Thread m_thread;
		public ActivationTestThread(String threadname, UserSession iui, int numberCalls)
		{
			m_ius = iui;
			m_threadname = threadname;
			m_NrCalls = numberCalls;
			Testutils.log_PrintLn("("+m_threadname+"): Created thread ");
			m_thread = new System.Threading.Thread(new System.Threading.ThreadStart(run));
		}

		public void start()
		{
			m_thread.Start();
		}

		public void join()
		{
			m_thread.Join();
		}
		/// <summary>
		/// A BoiException from any step is logged and ends the thread without reaching close. Other
		/// exception types are not caught here.
		/// </summary>
		private void run()
		{
			Testutils.log_PrintLn("("+m_threadname+"): Strarted Thread ");
			try
			{
				basicTypeManager simpleManager = new basicTypeManager();

				// add manager to user session
				Testutils.log_PrintLn("("+m_threadname+"): createUserSession ");
				m_ius.addManager(simpleManager);

				// initialize manager
				Testutils.log_PrintLn("("+m_threadname+"): initialize ");
				simpleManager.initialize(B3test.server_comp);

				// Do dlls
				Testutils.log_PrintLn("("+m_threadname+"): doing some DLL calls ");
				for (int i = 0; i < m_NrCalls; i++)								// loop
				{    
					
					copylongreturn copylongreturnobj = null; 
					// The argument is the loop value and the logged number is i+1. With 3 calls
					// the arguments are 0, 1 and 2 and the log lines read 1, 2 and 3. A null
					// result is logged as ERROR.
					copylongreturnobj = simpleManager.copylong(i);
					if (copylongreturnobj != null) 
					{
						Testutils.log_PrintLn("("+m_threadname+"): doing DLL call " + (i+1) + " = OK");
					}
					else 
					{
						Testutils.log_PrintLn("("+m_threadname+"): doing DLL call " + (i+1) + " = ERROR");
					}

				}     // loop
				Testutils.log_PrintLn("("+m_threadname+"): close ");
				simpleManager.close();
				Testutils.log_PrintLn("("+m_threadname+"): tread complete ");
			}
			catch (BoiException be)
			{
				Testutils.log_PrintLn("("+m_threadname+"): "+be.ToString());
				return;
			}
			
		}
	}
}
