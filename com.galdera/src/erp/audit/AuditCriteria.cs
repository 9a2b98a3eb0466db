using System;


using OpenWorld.Adapter.Boi;

namespace com.galdera.erp.audit
{
	
	/// <summary>
	/// Selection criteria with helpers for adding input parameters and
	/// output fields.
	/// </summary>
	/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AuditCriteria : SelectionCriteria
	{
		public AuditCriteria() : base(){} 
		
		/// <summary>
		/// Creates the In block on first use, so parameters accumulate in one block across calls.
		/// </summary>
		public void  addParameter(Parameter parameter)
		{
			In inCriterion = getIn();
			if (inCriterion == null)
			{
				inCriterion = new In();
				setIn(inCriterion);
			}
			inCriterion.addParameter(parameter);
		}
		
		/// <summary>
		/// Creates the Out block on first use; later calls append to the same block.
		/// </summary>
		public void  addOutputField(System.String fieldName)
		{
			Out outCriterion = getOut();
			if (outCriterion == null)
			{
				outCriterion = new Out();
				setOut(outCriterion);
			}
			outCriterion.addFieldName(fieldName);
		}
		
		public void  addOutputFieldWithOldValue(System.String fieldName)
		{
			Out outCriterion = getOut();
			if (outCriterion == null)
			{
				outCriterion = new Out();
				setOut(outCriterion);
			}
			outCriterion.addFieldName(fieldName);
			// A fresh reader is used only to flag the field on the Out block; the flag lives on
			// that block, not on this reader.
			AuditReader auditReader = new AuditReader();
			auditReader.setIncludeOld(outCriterion, fieldName);
		}
	}
}
