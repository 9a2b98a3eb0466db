// Changes tm boa 120 rows through their typed manager, then reads the changes back with AuditReader.
using RegressionTest.Typesafe;
using com.galdera.erp.audit;

var manager = new DataTypesManager();
manager.initialize("erp");
var period = new Period();
period.setFrom(DateTime.Now);
var row = new DataTypes(); row.setLong1(7); row.setString1("first");
manager.add(row); manager.synchronize();
row.setString1("second"); manager.synchronize();
manager.remove(row); manager.synchronize();
period.setTo(DateTime.Now);

var criteria = new AuditCriteria();
criteria.setPeriod(period);
criteria.addOutputField("lon1");
criteria.addOutputFieldWithOldValue("str1");
var reader = new AuditReader();
reader.initialize(manager, new DataTypes(), criteria);
while (reader.hasMoreElements()) {
	var record = (DataTypes) reader.nextElement();
	var old = (DataTypes) reader.getOriginalObject(record);
	Console.WriteLine("status {0}: lon1 {1}, str1 \"{2}\", old str1 \"{3}\"", reader.getStatus(record),
		record.getLong1(), record.getString1(), old == null ? "-" : old.getString1());
}
