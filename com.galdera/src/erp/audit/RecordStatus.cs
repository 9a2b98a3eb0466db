/*
 * Reports which audit change a BusinessObject records by asking an AuditReader for an integer
 * status and comparing it with the constants below. This class is not a BusinessObject itself.
 * Each instance owns one reader, and every query calls the reader again without caching the
 * result.
 */
using System.Runtime.InteropServices;
using com.galdera.erp.audit;
using OpenWorld.Adapter.Boi;

namespace com.galdera.erp.audit
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class RecordStatus
	{
		
		/// <summary>
		/// Sentinel that lies outside the 0 to 7 range of the other codes.
		/// </summary>
		public const int NONE = - 1;

		public const int DELETED = 0;

		public const int UPDATED = 1;

		public const int INSERTED = 2;

		public const int UPDATED_NEW_OUT_OF_RANGE = 3;

		public const int UPDATED_OLD_OUT_OF_RANGE = 4;

		public const int TABLE_CLEARED = 5;

		public const int TABLE_DROPPED = 6;

		public const int TABLE_CREATED = 7;

		AuditReader m_auditReader;

		public RecordStatus()
		{
			m_auditReader = new AuditReader();
		}

		public int retrieveStatus(BusinessObject bo)
		{
			return getStatus(bo);
		}

		public bool isDeleted(BusinessObject bo)
		{
			return getStatus(bo) == DELETED;
		}

		public bool isUpdated(BusinessObject bo)
		{
			return getStatus(bo) == UPDATED;
		}

		public bool isInserted(BusinessObject bo)
		{
			return getStatus(bo) == INSERTED;
		}

		public bool isUpdatedNewOutOfRange(BusinessObject bo)
		{
			return getStatus(bo) == UPDATED_NEW_OUT_OF_RANGE;
		}

		public bool isUpdatedOldOutOfRange(BusinessObject bo)
		{
			return getStatus(bo) == UPDATED_OLD_OUT_OF_RANGE;
		}

		public bool isTableCleared(BusinessObject bo)
		{
			return getStatus(bo) == TABLE_CLEARED;
		}

		public bool isTableDeleted(BusinessObject bo)
		{
			// True when the status equals TABLE_DROPPED, code 6.
			return getStatus(bo) == TABLE_DROPPED;
		}

		public bool isTableCreated(BusinessObject bo)
		{
			return getStatus(bo) == TABLE_CREATED;
		}

		/// <summary>
		/// The single route to the reader, shared by all the checks above.
		/// </summary>
		private int getStatus(BusinessObject bo)
		{
			return m_auditReader.getStatus(bo);
		}
	}
}
