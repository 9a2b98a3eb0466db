/*
 * Checks the query-by-DLL calls of QueryByDLLManager on two data sets, DataTypes and Streets with
 * their Residents. Each set is fetched with a List call that returns an iterator and a Show call
 * that returns one record, both passed MAX_RECORDS. Every test creates and initializes its own
 * manager against B3test.server_comp, so the tests share no state and can run in any order. List
 * results must number MAX_RECORDS with values counting up from 0, and Show must return the record
 * for MAX_RECORDS-1. Mismatches call failure, and a BoiException calls failure and then prints its
 * message.
 */
namespace B3test
{
    using System;
    using OpenWorld.Adapter.Boi;
    using RegressionTest.Typesafe;

    public class Testcode_QueryByDLL
    {
	/// <summary>
	/// Every expected value below is derived from this field. With 50, a list must yield 50 records
	/// valued 0 to 49, Show must return 49, and the streets list must carry 100 residents in total.
	/// </summary>
	public static int MAX_RECORDS = 50;     // number of records to fetch

	public static void	failure() 
		{ B3test.failure(); }

	/// <summary>
	/// Runs the DataTypes list and show tests first, then the Streets/Residents list and show
	/// tests.
	/// </summary>
	public static void test_QueryByDLL_functionality()
	    {
		test_QueryByDLL_DataTypes_List();
		test_QueryByDLL_DataTypes_Show();

		test_QueryByDLL_StreetsAndResidents_List();
		test_QueryByDLL_StreetsAndResidents_Show();
	    }

	public static void test_QueryByDLL_DataTypes_Show()
	{
	    Console.WriteLine(
		"------------- Query By DLL DataTypes Show ------------");
	    Console.WriteLine("creating & initialize manager");
	    try 
	    {
	    	QueryByDLLManager m = new QueryByDLLManager();

	    	m.initialize (B3test.server_comp);
	     	Console.WriteLine("Doing QueryByDLL Call, getting datatype");
	    	// With MAX_RECORDS 50, the returned record passes only if both Long1 and Long2 equal
	    	// 49.
	    	DataTypes	dt = m.QueryByDLLDataTypes_Show(MAX_RECORDS);
	    	if (dt != null)
	    	{
		    if ((dt.getLong1() != MAX_RECORDS-1) ||
		        (dt.getLong2() != MAX_RECORDS-1))
		    {
		    	Testutils.log_Print("Data Error in QueryByDLL");
		        failure();
		    }
		    else
			Console.WriteLine("Record received correctly = OK");
	    	}
	    	else
		{
		    Testutils.log_Print("Error in QueryByDLL");
		    failure();
		}
		
		Console.WriteLine("");
    		Console.WriteLine("");
	    
	    }
	    catch (BoiException e)
	    {
		failure();
		Console.WriteLine(e.Message);
	    }
	}
		
	public static void test_QueryByDLL_DataTypes_List()
	    {
		Console.WriteLine(
		    "------------- Query By DLL DataTypes List ------------");
		Console.WriteLine("creating & initialize manager");
		try
		{
		    QueryByDLLManager m = new QueryByDLLManager();
		    int loop = 0;
		    int errors = 0;
		    DataTypes		dataType;

		    m.initialize(B3test.server_comp);
		    if (m != null)
		    {
		    	Console.WriteLine(
			    "Doing QueryByDLL Call, getting iterator");
		    	DataTypesIterator iter =
			    m.QueryByDLLDataTypes_List(MAX_RECORDS);
		    	// loop is both the record counter and the expected value. For example, the third
		    	// record must have Long1 = Long2 = 2.
		    	while (iter.hasMoreElements())
		    	{
			    dataType = iter.nextElement();
			    if ((dataType.getLong1() != loop) ||
			        (dataType.getLong2() != loop))
			    {
			    	Testutils.log_Print(
					"Data Error in QueryByDLL");
			    	// A data error sets a flag instead of leaving the loop, so the remaining
			    	// records are still counted.
			    	errors = 1;
			    }
			    loop++;
		    	}
		    	if (errors != 0)
		    	{
			    Console.WriteLine("Error in test");
			    failure();
		    	}
		    	// The count check is separate from the value check, so a run with both wrong
		    	// values and a wrong count calls failure twice.
		    	if (loop == MAX_RECORDS)
			    Console.WriteLine("Number of records (datatypes)" +
			    	      " received = " + loop + ", = OK");
		    	else
		    	{
			    Console.WriteLine(
			       "Error: Number records received =" + loop +
			       " should be " + MAX_RECORDS);
			    failure();
		    	}
		    }
		    else
		    	Testutils.log_Print("Error : No iterator returned by " +
			                    "queryByDLLManager." +
			 		     "QueryByDLLDataTypes_list");
		    Console.WriteLine("");
		    Console.WriteLine("");
		}
		catch (BoiException e)
		{
		    failure();
		    Console.WriteLine(e.Message);
		}
	    }

	public static void test_QueryByDLL_StreetsAndResidents_List()
	    {
		Console.WriteLine("------------- Query By DLL Streets,Residents List ------------");
		Console.WriteLine("creating & initialize manager");
		try
		{
		    int	loop_Streets = 0;
		    int loop_Residents = 0;
		    Streets		street;
		    Residents		resident1, resident2;
		    int			streetcode;
		    int			noOfResidents;
		    // 0 means every street code matched and 1 means at least one did not.
		    int			recordsWrong = 0;

		    QueryByDLLManager m = new QueryByDLLManager();
		    m.initialize(B3test.server_comp);

		    Console.WriteLine("Doing QueryByDLL Call, getting iterator");
		    StreetsIterator iter = m.QueryByDLLStreets_List(MAX_RECORDS);
		    while (iter.hasMoreElements())
		    {
			street		= iter.nextElement();
			noOfResidents	= street.sizeResidents();
			// Residents are summed across all streets and checked only as a total after the loop.
			loop_Residents += noOfResidents;
			loop_Streets++;
			streetcode = street.getStreetCode();
			// Only the first two residents of each street have their street code compared; an
			// absent (null) resident is skipped.
			resident1	= street.getResidentsAt(0);
			resident2	= street.getResidentsAt(1);
			if (resident1 != null)
			    if (streetcode != resident1.getStreetCode())
			    {
			    	recordsWrong = 1;
				Console.WriteLine(
				    "Streetcodes do not match");
			    }
			if (resident2 != null)
			    if (streetcode != resident2.getStreetCode())
			    {
			    	recordsWrong = 1;
				Console.WriteLine(
				    "Streetcodes do not match");
			    }
		     }
		    // Only totals are checked. For example, with 50 streets, residents split unevenly
		    // between streets still pass as long as they sum to 100.
		    if ((loop_Streets != MAX_RECORDS) ||
	    		(loop_Residents != MAX_RECORDS * 2))
		    {
			Console.WriteLine("Number of streets / residents " +
				"incorrect, no. streets ="
				    	+ loop_Streets + " no. resindents = " +
					loop_Residents);
			failure();
		    }
		    else if (recordsWrong != 0)
		    {
			Console.WriteLine("one or more streetcodes do not " +
					  			"match");
			failure();
		    } // if (records_OK)
		    else {
			Testutils.log_Print("no. records (streets) = " + 
			                    loop_Streets +
			    		    " no. records (residents) = " + 
					    loop_Residents);
		        Console.WriteLine(" = OK ");
		    } // else
		    Console.WriteLine("");
		    Console.WriteLine("");
		}
		catch (BoiException e)
		{
		    failure();
		    Console.WriteLine(e.Message);
		}
	    }

	public static void test_QueryByDLL_StreetsAndResidents_Show()
	    {
		Console.WriteLine(
		"-------------  Query By DLL Streets,Residents Show ------------");

		Console.WriteLine("creating & initialize manager");
		try
		{
		    Streets		street;
		    Residents		resident1, resident2;
		    QueryByDLLManager m = new QueryByDLLManager();
		    m.initialize(B3test.server_comp);
		    Console.WriteLine("Doing QueryByDLL Call, getting " +
		    	"street & associated residents");
		    // The single street returned must have street code MAX_RECORDS-1, which is 49 with the
		    // default, and residents at positions 0 and 1.
		    street = m.QueryByDLLStreets_Show(MAX_RECORDS);

		    if (street != null)
		    {
		    	if (street.getStreetCode() == MAX_RECORDS-1)
		    	{
			    resident1 = street.getResidentsAt(0);
			    resident2 = street.getResidentsAt(1);
			    if ((resident1 != null) && (resident2 != null))
			    {
				// If either resident has the wrong street code, an error is printed and failure()
				// is called.
				if ((resident1.getStreetCode() == MAX_RECORDS-1) &&
				    (resident2.getStreetCode() == MAX_RECORDS-1))
				 Console.
				    WriteLine(
					"Records received correctly = OK");
				else
				{
				    Console.WriteLine(
					"Error, streetcodes do not match");
				    failure();
				}
			    } // both residents not null
			    else
			    {
				Console.WriteLine(
				"Error, no associated records received");
				failure();
			    }
		    	} // street code is correct
		    	else
		    	{
			    Console.WriteLine(
			    	"Error, wrong record received");
				// A street with any other code fails here before its residents are looked at.
				failure();
		    	}
		    } // street not null
		    else
		    {
		    	Testutils.log_Print("Error in QueryByDLL");
		    	failure();
		    }
		    Console.WriteLine("");
		    Console.WriteLine("");
		}
		catch (BoiException e)
		{
		    failure();
		    Console.WriteLine(e.Message);
		}
	    }
    }
}
