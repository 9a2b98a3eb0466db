using System;
using OpenWorld.Adapter.Boi;

namespace com.galdera.erp.audit
{
	
				
/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class SelectionCriteria : BusinessObject
	{
		public static System.String _TAG_NAME = "SelectionCriteria";
		private static System.String _TYPE_NAME;

		

		/// <summary>
		/// Element names for the three nested blocks; NetListSelectionCriteria registers the same
		/// names.
		/// </summary>
		private static System.String TAG_Period = "Period";
		private static System.String TAG_In = "In";
		private static System.String TAG_Out = "Out";




		/// <summary>
		/// m_ values are member slots and c_ values are positions in s_typeElements; each pair must
		/// point at the matching entry set in the static constructor.
		/// </summary>
		private static int m_Period = 0;
		private static int c_Period = 0;
		private static int m_In = 1;
		private static int c_In = 1;
		private static int m_Out = 2;
		private static int c_Out = 2;




		private static int s_memberCount = 3;
		private static int s_vectorCount = 0;
		/// <summary>
		/// Three nested types, filled as Period, In and Out in that order.
		/// </summary>
		private static int s_typeCount = 3;
		private static System.Type[] s_typeElements;
		
		public SelectionCriteria() : base(_TYPE_NAME)
		{
		}

		public SelectionCriteria(BusinessObject bo) : base(bo)
		{
		}

		// (Period)
		//
		// Gets the component block.
		public Period getPeriod()
		{
			// Returns null when the block has never been set, so callers such as AuditCriteria can
			// create it on demand.
			BusinessObject member = this.getMemberElement(m_Period);
			if (member != null)
			{
				return new Period(member);
			}
			return null;
		}

		//
		// Returns true if the component block exists and has previously been set.
		public bool hasPeriod()
		{
			return hasMember(m_Period);
		}

		public void setPeriod(Period p_Period)
		{
			setMemberBusinessElement(m_Period, p_Period);
		}

		// (In)
		//
		// Gets the component block.
		public In getIn()
		{
			BusinessObject member = this.getMemberElement(m_In);
			if (member != null)
			{
				return new In(member);
			}
			return null;
		}

		//
		// Returns true if the component block exists and has previously been set.
		public bool hasIn()
		{
			return hasMember(m_In);
		}

		public void setIn(In p_In)
		{
			setMemberBusinessElement(m_In, p_In);
		}

		// (Out)
		//
		// Gets the component block.
		public Out getOut()
		{
			BusinessObject member = this.getMemberElement(m_Out);
			if (member != null)
			{
				return new Out(member);
			}
			return null;
		}

		//
		// Returns true if the component block exists and has previously been set.
		public bool hasOut()
		{
			return hasMember(m_Out);
		}

		public void setOut(Out p_Out)
		{
			setMemberBusinessElement(m_Out, p_Out);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// Calling initializeClass on each nested type runs its static constructor first, so their
		/// type info exists before this type registers its dependencies.
		/// </summary>
		static SelectionCriteria()
		{

			_TYPE_NAME = System.Type.GetType("com.galdera.erp.audit.SelectionCriteria").AssemblyQualifiedName;

			s_typeElements = new System.Type[s_typeCount]; 
			// Indexes here must equal c_Period, c_In and c_Out.
			s_typeElements[0] = Period.initializeClass();
			s_typeElements[1] = In.initializeClass();
			s_typeElements[2] = Out.initializeClass();
				

			Type t = Type.GetType(_TYPE_NAME);
			setNames(t, new System.String[]{_TAG_NAME, "SelectionCriteria"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// -1 marks these as single blocks, not lists; the last argument selects the nested
			// type in s_typeElements.
			registerTagName(_TYPE_NAME, TAG_Period, m_Period, - 1, c_Period);
			registerTagName(_TYPE_NAME, TAG_In, m_In, - 1, c_In);
			registerTagName(_TYPE_NAME, TAG_Out, m_Out, - 1, c_Out);
		}
	}
}
