using System;
using System.Reflection;

using OpenWorld.Adapter.Boi;

namespace com.galdera.erp.audit
{
	
/// <summary>
/// Iterator for reading data with audit.
/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AuditReader
	{
		/// <summary>
		/// The wrapped iterator does the reading; this class only rewraps its results as the
		/// caller's type.
		/// </summary>
		private AuditIterator m_auditIterator;
		private System.Type m_type;
		
		public AuditReader()
		{
			m_auditIterator = new AuditIterator();
		}
		
		/// <summary>
		/// Must be called before nextElement or getOriginalObject, since createProxy needs the type
		/// recorded here.
		/// </summary>
		public void  initialize(BusinessObjectManager manager, BusinessObject bo, SelectionCriteria criteria)
		{
			m_auditIterator.initialize(manager, bo, criteria);
			// The type of bo decides what class every returned object is wrapped in.
			m_type = bo.GetType();
		}
		
		/// <summary>
		/// Gets the next element.
		/// </summary>
		/// <returns>The next business object element.</returns>
		public BusinessObject nextElement()
		{
			return createProxy(m_auditIterator.nextElement());
		}

		public bool hasMoreElements()
		{
			return m_auditIterator.hasMoreElements();
		}
		/// <summary>
		/// Passes the size hint straight through to the iterator.
		/// </summary>
		public void  hintNextBufferSize(int iteratorSize)
		{
			m_auditIterator.hintNextBufferSize(iteratorSize);
		}
		
		/// <summary>
		/// Gets the original object for a current object.
		/// </summary>
		/// <param name="bo">The current object.</param>
		/// <returns>The original object</returns>
		public BusinessObject getOriginalObject(BusinessObject bo)
		{
			return createProxy(m_auditIterator.getOriginalObject(bo));
		}
		
		/// <summary>
		/// Gets the status of the changed object.
		/// </summary>
		/// <param name="bo">The current active object.</param>
		/// <returns>The status reported by the audit iterator.</returns>
		public int getStatus(BusinessObject bo)
		{
			return m_auditIterator.getStatus(bo);
		}
		
		/// <summary>
		/// Tells the iterator to include old values in the result.
		/// </summary>
		/// <param name="fieldName">The field name to be included in the results.</param>
		public void  setIncludeOld(BusinessObject bo, System.String fieldName)
		{
			m_auditIterator.setIncludeOld(bo, fieldName);
		}

		/// <summary>
		/// Null passes through as null. The recorded type needs a public constructor taking the
		/// runtime type of bo, as the generated classes have; otherwise co is null and Invoke
		/// throws.
		/// </summary>
		private BusinessObject createProxy(BusinessObject bo)
		{
			if (bo == null)
			{
				return null;
			}

			System.Reflection.ConstructorInfo co =
				m_type.GetConstructor(new System.Type[] { bo.GetType() });

			return (BusinessObject)co.Invoke(new object[] {bo});
		}
	}
}
