/*
 * Runs console-driven regression and timing tests that insert, read back, update, remove and
 * deliberately mis-synchronize six-field DataTypes records through a DataTypesManager. A
 * b3TestManager is used alongside it to read the table size, clear the table and change a record
 * directly. The two entry points, test_DataTypes and test_DataTypesPerformance, each build both
 * managers against B3test.server_comp and run initializeTest. They then call the step methods in a
 * fixed order that depends on the table state each earlier step leaves behind. The steps share the
 * public static record count and field values, and checkRecords compares what list returns against
 * those values. Most methods catch BoiException themselves, print its message, call failure(), and
 * call releaseAll in a finally block.
 */
using System;
using System.Threading;

using OpenWorld.Adapter.Boi;
using RegressionTest.Typesafe;

namespace B3test
{
    /// <summary>
    /// All members are static, so state shared between steps lives only in the public static fields
    /// and in the two manager objects passed from one method to the next.
    /// </summary>
    public class Testcode_Query_DataTypes
    {
        /// <summary>
        /// Every failed check or caught BoiException in this class is reported through this
        /// forwarder to B3test.failure().
        /// </summary>
        public static void failure() {
            B3test.failure();
        }

        /// <summary>
        /// Sets the key range 1..MAX_RECORDS in every insert loop, the row count passed to list,
        /// the count checkTable expects, and the printed byte totals (50 * MAX_RECORDS, so 100
        /// gives 5000 bytes). Because the field is not readonly, a change at run time changes all
        /// of these together.
        /// </summary>
        public static int MAX_RECORDS = 100;
        /// <summary>
        /// These P_ values are written only by the two insert-performance steps, and nothing reads
        /// them back for comparison.
        /// </summary>
        public static double P_DOUBLE1  = 1.123;
        public static string P_STRING1 = "1234567890123";
        public static int P_LONG2  = 12345;
        public static double P_DOUBLE2  = 2.345;
        public static string P_STRING2 = "3210987654321";

        /// <summary>
        /// The insert loops and fill_tmboa120 write these values, and checkRecords(…, false)
        /// expects every listed record to equal them exactly.
        /// </summary>
        public static double DOUBLE1  = 1.1234;
        public static string STRING1  = "String one";
        public static int LONG2       = 123456789;
        public static double DOUBLE2  = 2.3456;
        public static string STRING2  = "String two";

        /// <summary>
        /// updateRecords and updateFailures write these replacement values to every non-key field,
        /// and checkRecords(…, true) expects them exactly. Long1, the key, is never part of an
        /// update.
        /// </summary>
        public static double DOUBLE1_UPDATE = 2.2468;
        public static string STRING1_UPDATE = "String one updated";
        public static int LONG2_UPDATE      = 222222222;
        public static double DOUBLE2_UPDATE = 4.6888;
        public static string STRING2_UPDATE = "String two updated";

        /// <summary>
        /// Performance run: receiveRecordsPerformance fills 1000 rows through the test manager and
        /// times reading them, then the two add steps time one synchronize per record against one
        /// synchronize for all records. Each step clears or checks the table first, so the order
        /// only affects what is left behind.
        /// </summary>
        public static void test_DataTypesPerformance() {

            System.Console.WriteLine("-----------Performance calls for DataTypes-----------");
            System.Console.WriteLine("");

            Testutils.log_Print("Creating and initializing server...");

            try  {
            	DataTypesManager typesManager = new DataTypesManager();
                b3TestManager testManager = new b3TestManager();

                // Both managers are initialized against the same server component before any step
                // uses them, so all steps see the same backend.
                typesManager.initialize(B3test.server_comp);
                testManager.initialize(B3test.server_comp);
                System.Console.WriteLine("Ok");

                initializeTest(testManager);
                receiveRecordsPerformance(testManager, typesManager);
                addRecordsPerformance(testManager, typesManager);
                addMoreRecordsPerformance(testManager, typesManager);

                // Because close runs inside the try, a BoiException thrown by the constructors,
                // initialize, initializeTest or close itself skips the remaining close calls. The
                // steps catch their own BoiExceptions, so those do not reach this handler.
                testManager.close();
                typesManager.close();
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in test_DataTypesPerformance");
                System.Console.WriteLine(e.Message);
                failure();
            }
        }

        /// <summary>
        /// Functional run. Each step depends on the one before it: addRecordsInOneCall and
        /// addRecordsInMultipleCalls leave the table empty, updateRecords fills and then clears it,
        /// and removeRecords empties it again. updateFailures then adds key 1 and expects that add
        /// to succeed, which needs key 1 to be absent.
        /// </summary>
        public static void test_DataTypes() {

            System.Console.WriteLine("-------- 'simple' SQL Queries for DataTypes -----------");
            System.Console.WriteLine("");

            Testutils.log_Print("Creating and initializing server...");

            try  {
            	DataTypesManager typesManager = new DataTypesManager();
                b3TestManager testManager = new b3TestManager();

                typesManager.initialize(B3test.server_comp);
                testManager.initialize(B3test.server_comp);
                System.Console.WriteLine("Ok");

                // Step order matters: updateFailures adds key 1 as its starting record, so the
                // table must be empty after removeRecords, or that first add would hit the
                // duplicate-key error that the method tests for later.
                initializeTest(testManager);
                addRecordsInOneCall(testManager, typesManager);
                addRecordsInMultipleCalls(testManager, typesManager);
                updateRecords(testManager, typesManager);
                removeRecords(testManager, typesManager);
                updateFailures(testManager, typesManager);

                testManager.close();
                typesManager.close();

            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in test_DataTypes");
                System.Console.WriteLine(e.Message);
                failure();
            }
		}

        /// <summary>
        /// Calls the test manager's initializetest, which the log line describes as clearing all
        /// the tables. A failure is reported but does not stop the caller, so the later steps still
        /// run against whatever state the tables are in.
        /// </summary>
        public static void initializeTest(b3TestManager testManager) {
			System.Console.WriteLine("Initializing the test...");
            System.Console.WriteLine("");
            Testutils.log_Print("(clearing all the tables)");

            try {
                testManager.initializetest();
                System.Console.WriteLine("Ok");
                System.Console.WriteLine("");
            } catch (BoiException e) {
				System.Console.WriteLine("Failed to initialize SQL test");
                System.Console.WriteLine(e.Message);
				failure();
            } finally {
                // Releases whatever the test manager holds whether or not initializetest threw, so
                // the first real step starts with nothing held.
                testManager.releaseAll();
            }
        }


        // simple query of a single table tmboa120 in test_DataTypes

        public static void addRecordsInOneCall(b3TestManager testManager, DataTypesManager typesManager) {
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("----------Insert " + MAX_RECORDS + " records in one call-----------");
            System.Console.WriteLine("type = (Long,Double,String,Long,Double,String)");
            System.Console.WriteLine("");
            // fill_tmboa120 catches and reports its own BoiException, so a failed fill does not
            // end this method. The size check and data check below then show how much of the fill
            // arrived.
            fill_tmboa120(typesManager);

            try {
                // Asks the backend directly how many rows are stored, independent of the
                // DataTypesManager. After a full fill with MAX_RECORDS = 100 it should print 100.
                tablesizereturn DH = testManager.tablesize("ttmboa120");
                int iReturnValue = DH.getTablesize();

                System.Console.WriteLine("number of records in table ttmboa120 now = " + iReturnValue);

                System.Console.WriteLine("checking data in table ttmboa120");
                // Lists the records back through the manager and compares each one with the
                // original insert values, not the update values.
                checkRecords(typesManager, false);

                // OK now it's time to clear the table and start all over again
                Testutils.log_Print("making table tmboa120 empty  with DLL call ");
                // Leaves the table empty, which addRecordsInMultipleCalls does not depend on,
                // because it checks the size and clears the table again if needed.
                testManager.tableclear("ttmboa120");
                System.Console.WriteLine(" Ok");

                DH =testManager.tablesize("ttmboa120");
                iReturnValue = DH.getTablesize();
                System.Console.WriteLine("number of records in table ttmboa120 now = " + iReturnValue);
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in addRecordsInOneCall");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
                testManager.releaseAll();
            }
        }

        // Insert MAX_RECORDS records in MAX_RECORDS calls
        // 1 field is key
        public static void addRecordsInMultipleCalls(b3TestManager testManager, DataTypesManager typesManager) {
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("--------Insert " + MAX_RECORDS + " records in " + MAX_RECORDS + " calls -------");
            System.Console.WriteLine("type = (Long,Double,String,Long,Double,String)");
            System.Console.WriteLine("");

            try {
                // check if table tmboa120/ttmboa120 is empty, clear it if not
                tablesizereturn DH =testManager.tablesize("ttmboa120");
                int iReturnValue = DH.getTablesize();
                // Clears the table only when rows remain, so the inserts of keys 1..MAX_RECORDS
                // below cannot collide with keys already stored.
                if (iReturnValue > 0) {
                    testManager.tableclear("ttmboa120");
                }

                // start to insert some records using their different methods
                // by using forward flow it is not necessary to call get(key)
		        for (int iKey = 1; iKey <= (MAX_RECORDS); iKey++) {
                    // A new object is created for every key. Reusing one object would hand the
                    // manager the same instance MAX_RECORDS times.
                    DataTypes DataTypesT = new DataTypes();
                    DataTypesT.setLong1(iKey);
                    DataTypesT.setDouble1(DOUBLE1);
                    DataTypesT.setString1(STRING1);
                    DataTypesT.setLong2(LONG2);
                    DataTypesT.setDouble2(DOUBLE2);
                    DataTypesT.setString2(STRING2);

                    typesManager.add(DataTypesT);
                    Testutils.log_PrintCounter(iKey);
                    // Synchronizing inside the loop sends each record in its own backend call.
                    // fill_tmboa120 instead adds all records first and synchronizes once. The two
                    // paths should still leave identical data for checkRecords.
                    typesManager.synchronize();
		        }

                System.Console.WriteLine("inserted withouterrors");

                // The size reported here should equal MAX_RECORDS if every per-record synchronize
                // succeeded.
                DH =testManager.tablesize("ttmboa120");
                iReturnValue = DH.getTablesize();
                System.Console.WriteLine("number of records in table ttmboa120 now = " +iReturnValue);

                System.Console.WriteLine("checking data in table ttmboa120");
                checkRecords(typesManager, false);

                // OK now it's time to clear the table
                Testutils.log_Print("making table tmboa120 empty with DLL call ");
                testManager.tableclear("ttmboa120");
                System.Console.WriteLine(" Ok");
                DH =testManager.tablesize("ttmboa120");
                iReturnValue = DH.getTablesize();
                System.Console.WriteLine("number of records in table ttmboa120 now = " +iReturnValue);
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in addRecordsInmultipleCalls");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
            	// Both managers are released here because this method used both, whether it
            	// finished or threw.
            	typesManager.releaseAll();
                testManager.releaseAll();
            }
        }


        /// <summary>
        /// Fills the table, lists the records, overwrites every non-key field on the listed objects
        /// in the client, then sends all changes in one synchronize. It verifies the result with
        /// checkRecords(…, true) and clears the table at the end.
        /// </summary>
        public static void updateRecords(b3TestManager testManager, DataTypesManager typesManager) {
            int count = 0;
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("----------- Update " + MAX_RECORDS + " records -----------");
            System.Console.WriteLine("type = (Long,Double,String,Long,Double,String)");
            System.Console.WriteLine("");

            // Starts from a known state of keys 1..MAX_RECORDS holding the original values. The
            // update check depends on every key having been updated from these values.
            fill_tmboa120(typesManager);

            Testutils.log_Print("retreiving 100 records ");
            try {

                // Timeout has to be a minimum time for quick update
                typesManager.Timeout = 0;
                // Requests up to MAX_RECORDS records. The objects this returns are the ones edited
                // below, which is why no add call is made before synchronize.
                DataTypesIterator iterator = typesManager.list(0, MAX_RECORDS);
                System.Console.WriteLine(" Ok");

                System.Console.WriteLine("Changing the data (client)");
                // A null iterator skips the update, the check and the clear, so the table keeps
                // the filled rows until the next step clears it.
                if (iterator != null) {
                    // Update all non-key attributes of all records
                    DataTypes DataTypesT;
                    while (iterator.hasMoreElements()) {
                        DataTypesT = iterator.nextElement();
                        // Only the five non-key fields change. Long1 keeps its listed value, so
                        // each edit applies to an existing row rather than creating a new one.
                        DataTypesT.setDouble1(DOUBLE1_UPDATE);
                        DataTypesT.setString1(STRING1_UPDATE);
                        DataTypesT.setLong2(LONG2_UPDATE);
                        DataTypesT.setDouble2(DOUBLE2_UPDATE);
                        DataTypesT.setString2(STRING2_UPDATE);
                        // The count is used only for progress output. It does not check that
                        // MAX_RECORDS records were returned.
                        ++count;
                        Testutils.log_PrintCounter(count);
                    }
                    System.Console.WriteLine("");
                    Testutils.log_Print("Sending the changes to the backend");
                    // One call sends all the client-side edits together. A BoiException here skips
                    // the check and the clear and goes to the catch.
                    typesManager.synchronize();

                    System.Console.WriteLine(" Ok");
                    System.Console.WriteLine("Updated withouterrors");
                    System.Console.WriteLine("Checking the date");
                    // Lists again from the backend, so a match shows the updates were stored and
                    // not just held in the client objects.
                    checkRecords(typesManager, true);

                    // OK now it's time to clear the table
                    Testutils.log_Print("making table tmboa120 empty with DLL call ");
                    // Leaves the table empty, but removeRecords checks the size and clears the
                    // table again before refilling.
                    testManager.tableclear("ttmboa120");
                    System.Console.WriteLine(" Ok");
                    tablesizereturn DH =testManager.tablesize("ttmboa120");
                    int iReturnValue = DH.getTablesize();
                    System.Console.WriteLine("number of records in table ttmboa120 now = " +iReturnValue);
                } else {
                    System.Console.WriteLine("No records were retrieved from the server");
                }
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in updateRecords");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
                typesManager.releaseAll();
                testManager.releaseAll();
                }
        }

        /// <summary>
        /// Lists up to MAX_RECORDS records and checks that every non-key field equals either the
        /// insert constants (updated false) or the update constants (updated true). The first
        /// mismatch prints, calls failure() and stops the loop. Doubles are compared with ==, so a
        /// stored value matches only when it equals the constant exactly.
        /// </summary>
        public static void checkRecords(DataTypesManager typesManager, bool updated) {
            DataTypesIterator iterator;
            DataTypes DataTypesT = new DataTypes();
            // Starts true, so a list with no records still prints "Insert/update ok". A null
            // iterator prints "No records were retreived" instead and does not call failure().
            bool correct = true;

            System.Console.WriteLine("");
            int count = 0;

            try {
                // The key field is not checked and the number of records is not compared with
                // MAX_RECORDS. Only the field values of whatever list returns are tested.
                iterator = typesManager.list(0, MAX_RECORDS);

                if (iterator != null) {
                    while (iterator.hasMoreElements()) {
                        DataTypesT = iterator.nextElement();
                        if(updated) {
                            // Every field must match; one differing field is enough to report the
                            // whole run as not updated. String fields are compared with Equals, so
                            // a null string from the backend would throw here instead of counting
                            // as a mismatch.
                            if(DataTypesT.getDouble1()==DOUBLE1_UPDATE
                            && DataTypesT.getString1().Equals(STRING1_UPDATE)
                            && DataTypesT.getLong2()==LONG2_UPDATE
                            && DataTypesT.getDouble2()==DOUBLE2_UPDATE
                            && DataTypesT.getString2().Equals(STRING2_UPDATE))
                                correct = true;
                            else {
                                System.Console.WriteLine("Not all records were updated properly");
                                correct = false;
                                // An update mismatch logs, calls failure() and stops the loop, the
                                // same as an insert mismatch below.
                                failure();
                                break;
                            }
                        }
                        else if(DataTypesT.getDouble1()==DOUBLE1
                            && DataTypesT.getString1().Equals(STRING1)
                            && DataTypesT.getLong2()==LONG2
                            && DataTypesT.getDouble2()==DOUBLE2
                            && DataTypesT.getString2().Equals(STRING2))
                                correct = true;
                        else {
                            // Mirrors the update branch, but for the original insert values
                            // written by fill_tmboa120 and addRecordsInMultipleCalls.
                            System.Console.WriteLine("Not all records were inserted properly");
                            correct = false;
                            failure();
                            break;
                        }
                        // Counts only records that matched, because a mismatch leaves the loop
                        // before this line runs.
                        ++count;
                        Testutils.log_PrintCounter(count);
                        }
                    // Printed only when no mismatch occurred, including the case where the
                    // iterator returned no records.
                    if (correct) System.Console.WriteLine("Insert/update ok");
                } else	{
                    System.Console.WriteLine("No records were retreived");
                }
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in checkRecords");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
            	// Releases the listed records so the caller's next list or synchronize starts with
            	// nothing held by this check.
            	typesManager.releaseAll();
            }
        }

        /// <summary>
        /// Makes sure the table starts empty, fills keys 1..MAX_RECORDS, lists them, calls remove
        /// on each listed record, and sends all removals in one synchronize. checkEmpty then
        /// confirms that a new list returns nothing.
        /// </summary>
        public static void removeRecords(b3TestManager testManager, DataTypesManager typesManager) {
            int count = 0;
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("----------- Remove " + MAX_RECORDS + " records -----------");
            System.Console.WriteLine("type = (Long,Double,String,Long,Double,String)");
            System.Console.WriteLine("");

            try {
                // check if table tmboa120 is empty, clear it if not
                tablesizereturn DH =testManager.tablesize("tmboa120");
                // The size check and clear here use the table name "tmboa120", as written. The
                // other steps use "ttmboa120".
                int iReturnValue = DH.getTablesize();
                if (iReturnValue > 0) {
                    testManager.tableclear("tmboa120");
                }

                // Creates exactly the rows the loop below removes. Removal is driven only by what
                // list returns, not by the key range.
                fill_tmboa120(typesManager);

                Testutils.log_Print("retreiving 100 records ");
                DataTypesIterator iterator = typesManager.list(0, MAX_RECORDS);
                System.Console.WriteLine(" Ok");

                System.Console.WriteLine("Deleting the data from the manager (client)");
                if (iterator != null) {
                    // Remove all records
                    DataTypes DataTypesT;
                    while (iterator.hasMoreElements()) {
                        DataTypesT = iterator.nextElement();
                        // Removal is only queued in the client at this point. No backend change
                        // happens until synchronize.
                        typesManager.remove(DataTypesT);
                        ++count;
                        Testutils.log_PrintCounter(count);
                    }
                    System.Console.WriteLine("");
                    System.Console.WriteLine("synchronize with backend");
                    // All queued removals go to the backend in one call. If it throws, the catch
                    // reports the error and checkEmpty is not reached.
                    typesManager.synchronize();

                    System.Console.WriteLine("Removed withouterrors");
                } else	{
                    System.Console.WriteLine("There is nothing to remove");
                }
                // Releases the listed and removed objects before checkEmpty lists again, so the
                // emptiness check reads fresh backend state rather than objects still held from
                // this method.
                typesManager.releaseAll();
                checkEmpty(typesManager);
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in removeRecords");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
                typesManager.releaseAll();
            }
        }

        /// <summary>
        /// Walks through four cases in which synchronize is expected to throw
        /// BoiSynchronizationException: adding an existing key, updating a row changed behind the
        /// manager's back, updating a row that no longer exists, and removing a row that no longer
        /// exists. Each case has its own try, so one unexpected result does not stop the later
        /// cases.
        /// </summary>
        public static void updateFailures(b3TestManager testManager, DataTypesManager typesManager) {
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("----------- Test failing updates -----------");
            System.Console.WriteLine("");

            // This one object is reused in every case below. The later cases rely on it being the
            // record the manager already added for key 1.
            DataTypes DataTypesT = new DataTypes();
            // first the basic situation
            try {
                DataTypesT.setLong1(1);
                DataTypesT.setDouble1(DOUBLE1);
                DataTypesT.setString1(STRING1);
                DataTypesT.setLong2(LONG2);
                DataTypesT.setDouble2(DOUBLE2);
                DataTypesT.setString2(STRING2);

                // The only case expected to succeed. If this synchronize fails, the duplicate-key
                // case below no longer tests what it intends to.
                typesManager.add(DataTypesT);
                typesManager.synchronize(); // record should be inserted
            } catch (BoiException e) {
                System.Console.WriteLine("Error: BoiException in updateFailures");
                System.Console.WriteLine(e.Message);
                failure();
            }

            System.Console.WriteLine("");
            System.Console.WriteLine("DataTypes record added, try to add it again");
            // now add the same key - following exception should be raised
            DataTypes DataTypesT2 = new DataTypes();
            try {
                DataTypesT2.setLong1(1);
                DataTypesT2.setDouble1(DOUBLE2);
                DataTypesT2.setString1(STRING2);
                DataTypesT2.setLong2(LONG2);
                DataTypesT2.setDouble2(DOUBLE1);
                DataTypesT2.setString2(STRING1);

                // Uses the same key 1 with swapped values in a new object, so the backend sees a
                // second insert of an existing key.
                typesManager.add(DataTypesT2);
                typesManager.synchronize();
                // These lines run only if synchronize did not throw, meaning the expected failure
                // did not happen.
                System.Console.WriteLine("Error: No exception received, but it should have failed");
                failure();
            } catch (BoiSynchronizationException e) {
                // Reaching this handler is the expected outcome and counts as success. It is
                // listed before the general BoiException handler, and any other BoiException is
                // treated as a real failure.
                displaySynchronizationException(e, DataTypesT2);
            } catch (BoiException e) {
                System.Console.WriteLine("Error: BoiException in updateFailures");
                System.Console.WriteLine(e.Message);
                failure();
            }

            // now alter the record directly
            System.Console.WriteLine("");
            System.Console.WriteLine("Modify record with DLL call");
            try {
                // Changes the stored row directly through the test manager, so the row no longer
                // matches what the DataTypesManager holds for DataTypesT.
                testManager.dllupdate();
            } catch (BoiException e) {
                System.Console.WriteLine("Error: BoiException in dllupdate");
                System.Console.WriteLine(e.Message);
                failure();
            }

            System.Console.WriteLine("");
            System.Console.WriteLine("Update modified record with synchronize");
            // first from the collection that was used for the initial update
            try {
                DataTypesT.setDouble1(DOUBLE1_UPDATE);
                DataTypesT.setString1(STRING1_UPDATE);
                DataTypesT.setLong2(LONG2_UPDATE);
                DataTypesT.setDouble2(DOUBLE2_UPDATE);
                DataTypesT.setString2(STRING2_UPDATE);

                // Adds the already-added object again after changing its fields. The synchronize
                // is expected to fail because the backend row was modified by dllupdate.
                typesManager.add(DataTypesT);
                typesManager.synchronize();
                System.Console.WriteLine("Error: No exception received, but it should have failed");
                failure();
            } catch (BoiSynchronizationException e) {
                displaySynchronizationException(e, DataTypesT);
            } catch (BoiException e) {
                System.Console.WriteLine("Error: BoiException in updateFailures");
                System.Console.WriteLine(e.Message);
                failure();
            }

            // now clear the total table
            System.Console.WriteLine("");
            System.Console.WriteLine("Clearing table with DLL call");
            try {
                // Removes every row, key 1 included, so the next two cases work on a record that
                // no longer exists in the backend.
                testManager.tableclear("ttmboa120");
            } catch (BoiException e) {
                System.Console.WriteLine("Error: BoiException in tableClear");
                System.Console.WriteLine(e.Message);
                failure();
            }

            System.Console.WriteLine("");
            System.Console.WriteLine("Update non-existing record with synchronize");
            // first from the collection that was used for the initial update
            try {
                DataTypesT.setDouble1(DOUBLE1_UPDATE);
                DataTypesT.setString1(STRING1_UPDATE);
                DataTypesT.setLong2(LONG2_UPDATE);
                DataTypesT.setDouble2(DOUBLE2_UPDATE);
                DataTypesT.setString2(STRING2_UPDATE);

                // There is no add call here. Only the changed fields of the object the manager
                // already holds are sent, and the update is expected to fail because the row is
                // gone.
                typesManager.synchronize();
                System.Console.WriteLine("Error: No exception received, but it should have failed");
                failure();
            } catch (BoiSynchronizationException e) {
                displaySynchronizationException(e, DataTypesT);
            } catch (BoiException e) {
                System.Console.WriteLine("Error: BoiException in updateFailures");
                System.Console.WriteLine(e.Message);
                failure();
            }

            System.Console.WriteLine("");
            System.Console.WriteLine("Remove non-existing record");
            // first from the collection that was used for the initial update
            try {
                // Removing the key 1 record that tableclear already deleted is expected to fail in
                // synchronize.
                typesManager.remove(DataTypesT);
                typesManager.synchronize();
                System.Console.WriteLine("Error: No exception received, but it should have failed");
                failure();
            } catch (BoiSynchronizationException e) {
                displaySynchronizationException(e, DataTypesT);
            } catch (BoiException e) {
                System.Console.WriteLine("Error: BoiException in updateFailures");
                System.Console.WriteLine(e.Message);
                failure();
            }

            // cleanup what we created
            typesManager.releaseAll();
            // This cleanup is not in a finally block, but every case above catches BoiException,
            // so a BoiException cannot skip it.
            testManager.releaseAll();
        }

        /// <summary>
        /// Prints the success line and the exception message for an expected synchronization
        /// failure. The BusinessObject argument is not read.
        /// </summary>
        public static void displaySynchronizationException(Exception bse, BusinessObject be) {
            System.Console.WriteLine("Succeeded: Correctly received exception after synchronize");
            System.Console.WriteLine(bse.Message);
        }

        /// <summary>
        /// Lists up to MAX_RECORDS records and reports the table as empty when the iterator is null
        /// or has no elements. Because &amp;&amp; short-circuits, hasMoreElements is never called
        /// on a null iterator. A non-empty result is only printed.
        /// </summary>
        public static void checkEmpty(DataTypesManager typesManager) {
            System.Console.WriteLine("Check if the table is empty (with a list)");
            try {
                DataTypesIterator iterator = typesManager.list(0, MAX_RECORDS);
                if (iterator != null && iterator.hasMoreElements()) {
                    System.Console.WriteLine("or, The table is not empty");
                }
                else {
                    System.Console.WriteLine("Ok, Table is empty");
                }
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in checkEmpty");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
                typesManager.releaseAll();
            }
        }





        /// <summary>
        /// Clears the table, fills 1000 rows through the test manager, then times two full passes
        /// over list(1, 1000). The first pass only advances the iterator and the second also reads
        /// all six fields, so the difference between them reflects the cost of field access.
        /// </summary>
        public static void receiveRecordsPerformance(b3TestManager testManager, DataTypesManager typesManager) {
            try {
                System.Console.WriteLine("-----Performance test on receiving records to table tmboa120 DataTypes-----");
                System.Console.WriteLine("    (long, double, string, long, double, string) -> 50 bytes");
                System.Console.WriteLine("");

                Testutils.log_Print("Clearing table tmboa120 (function) . . ");
                testManager.tableclear("ttmboa120");
                System.Console.WriteLine("OK.");

                Testutils.log_Print("Filling table tmboa120 with 1000 records (function) . . ");
                // The table is filled on the backend by a single test-manager call, so only the
                // reading below is measured, not the inserting.
                testManager.fillTabletmboa120(1000);
                System.Console.WriteLine("OK.");
                System.Console.WriteLine("");

                // Testing Data model
                System.Console.WriteLine("");
                System.Console.WriteLine("");
                System.Console.WriteLine("- - - - - - - - - - - - - - - - - - - - - -");
                Testutils.log_Print("Receiving 1000 records with Data Model . . ");

                long ticksBefore;
                // DateTime.Now.Ticks counts 100-nanosecond units, and the difference is turned
                // into a TimeSpan below.
                ticksBefore = System.DateTime.Now.Ticks;

                // Neither this list result nor the one in the second pass is checked for null
                // before use.
                DataTypesIterator typesIterator = typesManager.list(1, 1000);
                while (typesIterator.hasMoreElements()) {
                    typesIterator.nextElement();
                }

                TimeSpan elapsedTime = new TimeSpan(System.DateTime.Now.Ticks - ticksBefore);
                System.Console.WriteLine(" this took " + elapsedTime.TotalMilliseconds + " msec");
                // 1000 is an int and TotalSeconds is a double, so the division is floating point:
                // 250 ms gives 1000 / 0.25 = 4000 records/sec. An elapsed time of zero gives
                // Infinity rather than an exception.
                System.Console.WriteLine("This results in " + 1000 / elapsedTime.TotalSeconds + " records/sec");
                // The byte count is the record count times a fixed 50, matching the size in the
                // header line. It is not measured: 1000 records give 50000 bytes, and 250 ms gives
                // 200000 Bytes/sec.
                System.Console.WriteLine("no of data Bytes send = " + 1000 * 50 + " Bytes");
                System.Console.WriteLine("This results in " + (1000*50) / elapsedTime.TotalSeconds+ " Bytes/sec");
                System.Console.WriteLine();

                // Testing Data model
                System.Console.WriteLine("- - - - - - - - - - - - - - - - - - - - - -");
                Testutils.log_Print("Receiving & accessing 1000 records with Data Model . . ");

                ticksBefore = System.DateTime.Now.Ticks;

                // Lists the same 1000 rows a second time, so both passes read identical data.
                typesIterator = typesManager.list(1, 1000);
                while (typesIterator.hasMoreElements()) {
                    DataTypes DataTypesT = typesIterator.nextElement();
                    // The getter results are thrown away. The calls are there only so their cost
                    // falls inside the timed interval.
                    DataTypesT.getDouble1();
                    DataTypesT.getDouble2();
                    DataTypesT.getLong1();
                    DataTypesT.getLong2();
                    DataTypesT.getString1();
                    DataTypesT.getString2();
                }

                elapsedTime = new TimeSpan(System.DateTime.Now.Ticks - ticksBefore);
                System.Console.WriteLine(" this took " + elapsedTime.TotalMilliseconds + " msec");
                System.Console.WriteLine("This results in " + 1000 / elapsedTime.TotalSeconds + " records/sec");
                System.Console.WriteLine("no of data Bytes send = " + 1000 * 50 + " Bytes");
                System.Console.WriteLine("This results in " + (1000*50) / elapsedTime.TotalSeconds+ " Bytes/sec");
                System.Console.WriteLine();
                System.Console.WriteLine("");
                System.Console.WriteLine("");
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in addRecordsPerformance");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
                typesManager.releaseAll();
            }
        }

        /// <summary>
        /// Times MAX_RECORDS inserts, each synchronized on its own, then uses checkTable to confirm
        /// the backend row count equals MAX_RECORDS.
        /// </summary>
        public static void addRecordsPerformance(b3TestManager testManager, DataTypesManager typesManager) {
            // Declared as double so the calls/sec division below is floating point. It counts
            // completed add-plus-synchronize rounds.
            double nsynchronized = 0;

            System.Console.WriteLine("-----Performance test on adding records to table tmboa120 DataTypes-----");
            System.Console.WriteLine("    (long, double, string, long, double, string) -> 50 bytes");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("---------------Insert one record at a time-----------");
            System.Console.WriteLine("");
            try {
                // check if table tmboa120 is empty, clear it if not
                tablesizereturn DH = testManager.tablesize("ttmboa120");
                int iReturnValue = DH.getTablesize();
                // Clears leftover rows so keys 1..MAX_RECORDS can be inserted without
                // duplicate-key failures.
                if (iReturnValue > 0) {
                    testManager.tableclear("ttmboa120");
                }
                long ticksBefore;
                // Timing starts before the loop, so the interval covers object creation, progress
                // printing and releaseAll as well as the backend calls.
                DateTime dateTimeBefore = System.DateTime.Now;
                ticksBefore = dateTimeBefore.Ticks;

                // First the "normal case", insert a whole bunch of records as quick as possible
                // set the inserts to MAX_RECORDS
                DataTypes DataTypesT;
                for (int iKey = 1; iKey <= (MAX_RECORDS); iKey++) {
                    DataTypesT = new DataTypes();
                    DataTypesT.setLong1(iKey);
                    DataTypesT.setDouble1(P_DOUBLE1);
                    DataTypesT.setString1(P_STRING1);
                    DataTypesT.setLong2(P_LONG2);
                    DataTypesT.setDouble2(P_DOUBLE2);
                    DataTypesT.setString2(P_STRING2);

                    typesManager.add(DataTypesT);
                    // One backend round trip per record. An exception here stops the loop, and
                    // nothing after it, including the rate output and checkTable, runs.
                    typesManager.synchronize();
                    Testutils.log_PrintCounter(iKey);
                    ++nsynchronized;
                }

                // Runs before the end time is read, so the cost of releasing MAX_RECORDS objects
                // is counted in the elapsed time.
                typesManager.releaseAll();
                DateTime dateTimeAfter = System.DateTime.Now;
                TimeSpan elapsedTime = new TimeSpan(dateTimeAfter.Ticks - ticksBefore);
                System.Console.WriteLine(nsynchronized + " query calls took " + elapsedTime.TotalMilliseconds + " msec");
                // Example: 100 rounds in 2 seconds print 50 calls/sec, and 5000 bytes over 2
                // seconds print 2500 Bytes/sec.
                System.Console.WriteLine("This results in " + nsynchronized / elapsedTime.TotalSeconds + " calls/sec");
                System.Console.WriteLine("no of data Bytes send = " + (50*MAX_RECORDS) + " Bytes");
                System.Console.WriteLine("This results in " + (50*MAX_RECORDS) / elapsedTime.TotalSeconds + " Bytes/sec");
                System.Console.WriteLine("inserted withouterrors");
                // Confirms on the backend that exactly MAX_RECORDS rows now exist.
                checkTable(testManager);
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in addRecordsPerformance");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
                typesManager.releaseAll();
            }
        }

        /// <summary>
        /// Clears the table if needed, adds MAX_RECORDS records in the client without
        /// synchronizing, then times only the single synchronize that sends them all. Comparing
        /// this with addRecordsPerformance shows the cost of per-record round trips.
        /// </summary>
        public static void addMoreRecordsPerformance(b3TestManager testManager, DataTypesManager typesManager) {
            double recordsAdded = 0;

            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("");
            System.Console.WriteLine("---------------Insert all records in one call-----------");
            System.Console.WriteLine("");
            try {
                tablesizereturn DH = testManager.tablesize("ttmboa120");
                int iReturnValue = DH.getTablesize();
                if (iReturnValue > 0) {
                    testManager.tableclear("ttmboa120");
                }
                long ticksBefore;

                // set the inserts to MAX_RECORDS
                System.Console.WriteLine("Filling the data (client)");
                DataTypes DataTypesT;
                // These adds are only queued in the client, and they happen before timing starts,
                // so they are not part of the measured interval.
                for (int iKey = 1; iKey <= (MAX_RECORDS); iKey++) {
                    DataTypesT = new DataTypes();
                    DataTypesT.setLong1(iKey);
                    DataTypesT.setDouble1(P_DOUBLE1);
                    DataTypesT.setString1(P_STRING1);
                    DataTypesT.setLong2(P_LONG2);
                    DataTypesT.setDouble2(P_DOUBLE2);
                    DataTypesT.setString2(P_STRING2);

                    typesManager.add(DataTypesT);
                    Testutils.log_PrintCounter(iKey);
                    // Ends equal to MAX_RECORDS after the loop, or stays 0 if MAX_RECORDS is below
                    // 1. It is a double so the rate division is floating point.
                    recordsAdded = iKey;
                }
                // Timing starts after the client-side fill, so the interval holds only the one
                // synchronize call.
                DateTime dateTimeBefore = System.DateTime.Now;
                ticksBefore = dateTimeBefore.Ticks;
                System.Console.WriteLine("Sending it to the server");
                typesManager.synchronize();

                DateTime dateTimeAfter = System.DateTime.Now;
                TimeSpan elapsedTime = new TimeSpan(dateTimeAfter.Ticks - ticksBefore);
                System.Console.WriteLine(recordsAdded + " records in one call took " + elapsedTime.TotalMilliseconds + " msec to synchronize");
                // Example: 100 records synchronized in 0.5 s print 200 records/sec and 10000
                // Bytes/sec. The result is not checked against the backend row count.
                System.Console.WriteLine("This results in " + recordsAdded / elapsedTime.TotalSeconds + " records/sec");
                System.Console.WriteLine("no of data Bytes send = " + (50*MAX_RECORDS) + " Bytes");
                System.Console.WriteLine("This results in " + (50*MAX_RECORDS) / elapsedTime.TotalSeconds + " Bytes/sec");
                System.Console.WriteLine("inserted withouterrors");
            } catch (BoiException e) {
                System.Console.WriteLine("BoiException in addMoreRecordsPerformance");
                System.Console.WriteLine(e.Message);
                failure();
            } finally {
                typesManager.releaseAll();
                }
        }

        /// <summary>
        /// Reads the backend row count and requires it to be exactly MAX_RECORDS. Both fewer rows
        /// and extra rows call failure(). The count is printed in either case.
        /// </summary>
        public static void checkTable(b3TestManager testManager) {
            int iCount;

            try {
                tablesizereturn DH = testManager.tablesize("ttmboa120");
                iCount = DH.getTablesize();

                // An exact equality check, so leftover rows from an earlier step would also count
                // as a failure.
                if (iCount == MAX_RECORDS)
                    System.Console.WriteLine("All records have been inserted");
                else {
                    System.Console.WriteLine("Not all records have been inserted");
                    failure();
                }
                System.Console.WriteLine(iCount + " records are present in the table");
            }
            catch (BoiException e) {
                System.Console.WriteLine("BoiException in checkTable");
                System.Console.WriteLine(e.Message);
                failure();
            }
            finally {
                // Releases the test manager's resources even when tablesize throws.
                testManager.releaseAll();
            }
        }


        // fill table tmboa120 with all possible 6 field values
        // field 1 is the key field
        // field 3 is a variable length field
        public static void fill_tmboa120(DataTypesManager typesManager) {
            // Adds records with keys 1..MAX_RECORDS, each holding the original values, then sends
            // them all in one synchronize. The callers rely on the table containing no rows with
            // these keys beforehand.
            System.Console.WriteLine("filling table with " + MAX_RECORDS + " records");
            try {
            	// The timeout is set on the manager passed in, so it remains 0 for any later call
            	// made through that manager.
            	typesManager.Timeout = 0;
                for (int iKey = 1; iKey <= (MAX_RECORDS); iKey++) {
                    DataTypes DataTypesT = new DataTypes();
                    DataTypesT.setLong1(iKey);
                    DataTypesT.setDouble1(DOUBLE1);
                    DataTypesT.setString1(STRING1);
                    DataTypesT.setLong2(LONG2);
                    DataTypesT.setDouble2(DOUBLE2);
                    DataTypesT.setString2(STRING2);

                    typesManager.add(DataTypesT);
                    Testutils.log_PrintCounter(iKey);
                }
                System.Console.WriteLine("");
                Testutils.log_Print("synchronize changes with backend");
                // One call sends every queued add. If it throws, the catch reports the error and
                // the caller carries on with whatever rows arrived.
                typesManager.synchronize();
                System.Console.WriteLine(" Ok");
            } catch (BoiException e) {
                Testutils.log_Print("BoiException in fill_tmboa120");
                Testutils.log_Print(e.Message);
                failure();
            } finally {
                // Releases the added objects so later list calls by the caller read from the
                // backend.
                typesManager.releaseAll();
            }
        }


        /// <summary>
        /// Calls copyshort on the basicTypeManager with 1234 and passes only when the call's return
        /// value is 0 and the returned Short2 equals the value sent. The method does not add any
        /// records.
        /// </summary>
        public static void fill_tmboa120_ByDLL(basicTypeManager functionManager) {
            try {
                short s1 = 1234;
                short s2 = 0;
                // The call returns both the copied short and a return code, and both are read from
                // the result object.
                copyshortreturn CR = functionManager.copyshort(s1);
                s2 = CR.getShort2();
                long lReturnValue = CR.getCopyshort();

                // A single & evaluates both comparisons. Because neither has side effects, the
                // result is the same as with &&: for example, a return code of 0 with Short2 of
                // 1234 passes.
                if (lReturnValue == 0 & s1 == s2) {
                    Testutils.log_Print("copyshort data = ok,  ");
                } else {
                    // failure() is called before the error message is logged, so the log line
                    // appears after whatever failure() itself prints.
                    failure();
                    Testutils.log_Print("copyshort dataerror,   ");
                }
                System.Console.WriteLine("no bus/B3errors");
            } catch (BoiException e) {
                failure();
                Testutils.log_Print("BoiException in copyshort");
                Testutils.log_Print(e.Message);
            }
        }
    }
}
