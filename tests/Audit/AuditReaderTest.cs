/*
 * Tests AuditReader over the audit trail of DataTypes rows. Each test clears the test data with
 * cleared(), then adds, changes or removes rows through one DataTypesManager, calling synchronize
 * after each step. It then reads the trail for a period that begins at a time taken before those
 * changes and ends when read() is called. records() drains the reader, and the reader's getStatus
 * and getOriginalObject are checked on the rows it returned.
 */
using System;
using System.Collections.Generic;
using com.galdera.erp.audit;
using RegressionTest.Typesafe;
using Xunit;

namespace Tests.Audit
{
	/// <summary>
	/// com.galdera's AuditReader over the audit trail the ERP stand-in keeps of what the typed
	/// manager of tm boa table 120 synchronizes.
	/// </summary>
	[Collection("B3test")]
	public class AuditReaderTest
	{
		/// <summary>
		/// Every test starts here. The test manager's initializetest runs before the returned
		/// manager is made, so each test begins from the state it leaves.
		/// </summary>
		private static DataTypesManager cleared()
		{
			b3TestManager test = new b3TestManager();
			test.initialize("erp");
			test.initializetest();
			DataTypesManager manager = new DataTypesManager();
			manager.initialize("erp");
			return manager;
		}

		private static DataTypes row(DataTypesManager manager, int long1, string string1)
		{
			DataTypes row = new DataTypes();
			row.setLong1(long1);
			row.setString1(string1);
			// String2 is set on every row but named in no criteria. With output fields listed, the
			// first test finds it absent; with none listed, the third test reads it back.
			row.setString2("not asked");
			manager.add(row);
			return row;
		}

		private static AuditReader read(DataTypesManager manager, DateTime from, AuditCriteria criteria)
		{
			Period period = new Period();
			period.setFrom(from);
			// The period ends when read is called, after the test's last synchronize, so every
			// change the test made falls inside it.
			period.setTo(DateTime.Now);
			criteria.setPeriod(period);
			AuditReader reader = new AuditReader();
			reader.initialize(manager, new DataTypes(), criteria);
			return reader;
		}

		private static List<DataTypes> records(AuditReader reader)
		{
			List<DataTypes> list = new List<DataTypes>();
			// nextElement is cast to DataTypes because the reader was initialized with a DataTypes
			// prototype.
			while (reader.hasMoreElements())
				list.Add((DataTypes) reader.nextElement());
			return list;
		}

		[Fact]
		public void ChangesInAPeriodComeWithStatusAndOriginalObject()
		{
			DataTypesManager manager = cleared();
			// Taken after cleared() and before the first add, so both synchronizes fall in the
			// period.
			DateTime from = DateTime.Now;
			DataTypes updated = row(manager, 1, "first"), deleted = row(manager, 2, "first");
			manager.synchronize();
			updated.setString1("second");
			manager.remove(deleted);
			manager.synchronize();

			AuditCriteria criteria = new AuditCriteria();
			criteria.addOutputField("lon1");
			criteria.addOutputFieldWithOldValue("str1");
			AuditReader reader = read(manager, from, criteria);
			List<DataTypes> list = records(reader);
			// Four records: two inserts from the first synchronize, then the update of row 1 and
			// the delete of row 2 from the second.
			Assert.Equal(4, list.Count);
			Assert.Equal(new int[] { RecordStatus.INSERTED, RecordStatus.INSERTED, RecordStatus.UPDATED, RecordStatus.DELETED },
				list.ConvertAll(reader.getStatus).ToArray());
			// An inserted record has no original object, while updated and deleted records carry
			// the values from before the change.
			Assert.Null(reader.getOriginalObject(list[0]));
			Assert.False(list[0].hasString2());

			Assert.True(new RecordStatus().isUpdated(list[2]));
			Assert.Equal("second", list[2].getString1());
			Assert.Equal("first", ((DataTypes) reader.getOriginalObject(list[2])).getString1());
			Assert.Equal(2, list[3].getLong1());
			Assert.Equal("first", ((DataTypes) reader.getOriginalObject(list[3])).getString1());
		}

		[Fact]
		public void APeriodWithNoChangesReadsNothing()
		{
			DataTypesManager manager = cleared();
			row(manager, 1, "first");
			manager.synchronize();
			// From is taken after the synchronize, so the insert falls before the period and
			// nothing is read.
			Assert.False(read(manager, DateTime.Now, new AuditCriteria()).hasMoreElements());
		}

		[Fact]
		public void FieldRangesSelectRecordsAndMarkUpdatesCrossingThem()
		{
			DataTypesManager manager = cleared();
			DateTime from = DateTime.Now;
			DataTypes moving = row(manager, 1, "first");
			row(manager, 2, "zebra");
			manager.synchronize();
			moving.setString1("second");
			manager.synchronize();
			moving.setString1("apple");
			manager.synchronize();

			Parameter range = new Parameter();
			range.setFieldName("str1");
			range.setFrom("a");
			range.setTo("m");
			AuditCriteria criteria = new AuditCriteria();
			criteria.addParameter(range);
			AuditReader reader = read(manager, from, criteria);
			List<DataTypes> list = records(reader);
			// With str1 limited to a..m: the insert of "first" is in range. "zebra" is never in
			// range, so no record for it appears. "first"→"second" leaves the range (new value
			// out). "second"→"apple" enters it (old value out).
			Assert.Equal(new int[] { RecordStatus.INSERTED, RecordStatus.UPDATED_NEW_OUT_OF_RANGE, RecordStatus.UPDATED_OLD_OUT_OF_RANGE },
				list.ConvertAll(reader.getStatus).ToArray());
			// No output fields were named here, yet String2 comes back.
			Assert.Equal("not asked", list[0].getString2());
		}
	}
}
