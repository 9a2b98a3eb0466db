/*
 * Runs groups of B3test's own test routines in this process and judges each by the static failures
 * flag that program keeps. run sets its server_comp, clears failures, redirects the console to
 * strings, runs the code, restores the console and reads the flag back, and passes asserts that
 * the flag stayed clear.
 */
using System;
using System.IO;
using B3test;
using Xunit;

namespace Tests.Regression
{
	/// <summary>
	/// The groups of B3test cases, run through B3test's own test code against the stand-in back
	/// ends, with its console input and output redirected; a case passes when it flags no failure.
	/// </summary>
	[Collection("B3test")]
	public class B3testCasesTest
	{
		private static readonly Type s_program = typeof(Testutils).Assembly.GetType("B3test.B3test");

		internal static string run(string busComponent, string input, Action testCode, out bool failures)
		{
			// Both fields are static, so a flag left set by an earlier case is cleared before this
			// one runs.
			s_program.GetField("server_comp").SetValue(null, busComponent);
			s_program.GetField("failures").SetValue(null, false);
			TextWriter stdout = Console.Out;
			TextReader stdin = Console.In;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			Console.SetIn(new StringReader(input));
			try
			{
				testCode();
			}
			finally
			{
				// Restored in finally, so an exception from the test code still propagates but
				// leaves no later test on the redirected console.
				Console.SetOut(stdout);
				Console.SetIn(stdin);
			}
			failures = (bool) s_program.GetField("failures").GetValue(null);
			return output.ToString();
		}

		internal static string tail(string output)
		{
			// Keeps only the last 4000 characters for the assertion message: output of 10000
			// characters yields characters 6000 onward, and shorter output comes back whole.
			return output.Length > 4000 ? output.Substring(output.Length - 4000) : output;
		}

		private static void passes(string input, Action testCode)
		{
			bool failures;
			string output = run("erp", input, testCode, out failures);
			Assert.False(failures, tail(output));
		}

		[Fact]
		public void SqlQueriesAndSynchronize()
		{
			bool failures;
			string output = run("erp", "", () =>
			{
				Testcode_Query_DataTypes.test_DataTypes();
				Testcode_Query_StreetsResidents.test_StreetsAndResidents();
				Testcode_Query_StreetsResidents.test_MultipleManagers();
			}, out failures);
			Assert.False(failures, tail(output));
			Assert.DoesNotContain("were updated properly", output);
			Assert.Contains("number of records in table ttmboa120 now = 1", output);
		}

		[Fact]
		public void DllCalls()
		{
			passes("", Testcode_Function.test_DLLcall_functionality);
		}

		[Fact]
		public void QueryByDll()
		{
			passes("", Testcode_QueryByDLL.test_QueryByDLL_functionality);
		}

		[Fact]
		public void XmlAndBinary()
		{
			passes("", Testcode_BIN_XML.test_BIN_XML_Datatype);
		}

		[Fact]
		public void UserSession()
		{
			passes("alice\nsecret\n", Testcode_Security.Test_UserSession);
		}

		[Fact]
		public void LicenceOverrideIsRefused()
		{
			bool failures;
			// Here a failure is the expected result: the case passes only when the override is
			// flagged and the output says it was refused.
			string output = run("erp", "SOME-KEY\n", Testcode_License_Override.Test_Invalid_Using_Different_Key, out failures);
			Assert.True(failures);
			Assert.Contains("refused", output);
		}
	}
}
