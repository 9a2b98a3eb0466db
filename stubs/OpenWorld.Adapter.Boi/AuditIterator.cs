// Stand-in for the audit iterator of the OpenWorld runtime (OpenWorld.Adapter.Boi), written from its
// caller com.galdera.erp.audit.AuditReader: reads the changes a bus component's audit trail holds
// for the table of a business object, selected by period, field ranges and output fields.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using OpenWorld.Adapter.Boi.Servers;

namespace OpenWorld.Adapter.Boi
{
	/// <summary>
	/// Walks the changed records of a table. A record's status and original object stay with the
	/// record, the old-value flags with the output block, so any iterator answers for them.
	/// </summary>
	public class AuditIterator
	{
		/// <summary>RecordStatus codes besides the trail's own (0 deleted, 1 updated, 2 inserted).</summary>
		private const int NONE = -1, UPDATED_NEW_OUT_OF_RANGE = 3, UPDATED_OLD_OUT_OF_RANGE = 4;

		private class Record
		{
			internal int status;
			internal BoState original;
		}

		private static readonly ConditionalWeakTable<BoState, Record> s_records = new ConditionalWeakTable<BoState, Record>();

		private readonly List<BoState> m_records = new List<BoState>();
		private int m_position;

		/// <summary>
		/// Selects the changes of the table of <paramref name="bo"/>'s type. The criteria are read by
		/// tag: Period (from, to), In (Parameter: FieldName, From, To, compared as the table's
		/// columns) and Out (FieldName; without it a record holds all its columns). An update whose
		/// old or new row alone lies in the ranges is returned with an out-of-range status.
		/// </summary>
		public void initialize(BusinessObjectManager manager, BusinessObject bo, BusinessObject criteria)
		{
			ErpServer erp = manager.server as ErpServer;
			if (erp == null)
				throw new BoiException("The bus component " + manager.CurrentBackend + " keeps no audit trail");
			BoTypeInfo type = bo.m_state.type;
			ErpTable table = erp.table(type.tag);
			XmlElement c = BusinessObject.stateOf(criteria).toXml(new XmlDocument(), "SelectionCriteria");
			XmlNode from = c.SelectSingleNode("Period/from"), to = c.SelectSingleNode("Period/to");
			List<string> output = new List<string>();
			foreach (XmlNode field in c.SelectNodes("Out/FieldName"))
				output.Add(field.InnerText);
			XmlNode includeOld = c.SelectSingleNode("Out/@includeOld");
			List<string> old = new List<string>(includeOld == null ? new string[0] : includeOld.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			foreach (AuditEntry entry in erp.auditTrail(table.name))
			{
				if ((from != null && entry.Time < (DateTime) Wire.convert(from.InnerText, TypeCode.DateTime))
					|| (to != null && entry.Time > (DateTime) Wire.convert(to.InnerText, TypeCode.DateTime)))
					continue;
				bool oldIn = entry.Old != null && inRanges(table, entry.Old, c), newIn = entry.New != null && inRanges(table, entry.New, c);
				if (!oldIn && !newIn)
					continue;
				Record record = new Record();
				record.status = entry.Status;
				if (entry.Status == AuditEntry.UPDATED && oldIn != newIn)
					record.status = oldIn ? UPDATED_NEW_OUT_OF_RANGE : UPDATED_OLD_OUT_OF_RANGE;
				if (entry.Old != null && old.Count > 0)
					record.original = fill(type, entry.Old, old);
				BoState state = fill(type, entry.New ?? entry.Old, output);
				s_records.Add(state, record);
				m_records.Add(state);
			}
		}

		private static bool inRanges(ErpTable table, Row row, XmlElement criteria)
		{
			foreach (XmlElement parameter in criteria.SelectNodes("In/Parameter"))
			{
				string field = parameter["FieldName"].InnerText;
				if ((parameter["From"] != null && table.compare(field, row.get(field), parameter["From"].InnerText) < 0)
					|| (parameter["To"] != null && table.compare(field, row.get(field), parameter["To"].InnerText) > 0))
					return false;
			}
			return true;
		}

		/// <summary>An object of the table's type holding the row's values of the fields named (all when none is).</summary>
		private static BoState fill(BoTypeInfo type, Row row, List<string> fields)
		{
			BoState state = new BoState(type);
			state.table = row.Table;
			foreach (KeyValuePair<string, string> column in row)
				if (fields.Count == 0 || fields.Contains(column.Key))
					state.setFromWire(column.Key, column.Value);
			return state;
		}

		public bool hasMoreElements()
		{
			return m_position < m_records.Count;
		}

		public BusinessObject nextElement()
		{
			return hasMoreElements() ? BusinessObject.wrap(m_records[m_position++]) : null;
		}

		/// <summary>The records are already at hand in process, so the hint changes nothing.</summary>
		public void hintNextBufferSize(int iteratorSize)
		{
		}

		/// <summary>The record as it was before the change, with the fields asked with old value; null when none was asked or the record was inserted.</summary>
		public BusinessObject getOriginalObject(BusinessObject bo)
		{
			Record record;
			return bo != null && s_records.TryGetValue(bo.m_state, out record) ? BusinessObject.wrap(record.original) : null;
		}

		/// <summary>The record's RecordStatus code; NONE for an object no audit read returned.</summary>
		public int getStatus(BusinessObject bo)
		{
			Record record;
			return bo != null && s_records.TryGetValue(bo.m_state, out record) ? record.status : NONE;
		}

		/// <summary>Flags a field of the output block <paramref name="bo"/> to come with its old value.</summary>
		public void setIncludeOld(BusinessObject bo, string fieldName)
		{
			object flagged;
			bo.m_state.attributes.TryGetValue("includeOld", out flagged);
			bo.m_state.attributes["includeOld"] = flagged + " " + fieldName;
		}
	}
}
