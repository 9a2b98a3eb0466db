namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class datetimereturninoutreturn.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.datetimereturninoutreturn'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class datetimereturninoutreturn : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "datetimereturninout";
		/// <summary>
		/// Resolved through the assembly-qualified name so that Type.GetType in the static
		/// constructor finds this class even when the caller sits in another assembly.
		/// </summary>
		private static string _TYPE_NAME = typeof(datetimereturninoutreturn).AssemblyQualifiedName;
		/// <summary>
		/// Tag strings are the wire names of the members; each must match the name sent by the
		/// business object, or the value is never mapped.
		/// </summary>
		private static string TAG__datetime = "_datetime";
		private static string TAG_datetimereturninout = "datetimereturninout";
		
		// Member Indices
		private static int m__datetime = 0;
		/// <summary>
		/// Member indices run from 0 without gaps and must stay below s_memberCount; the same index
		/// is used by the getter, setter, has-check and tag registration.
		/// </summary>
		private static int m_datetimereturninout = 1;
		/// <summary>
		/// Must equal the number of member indices above, here 2, since initializeTypeInfo sizes
		/// the member table from it.
		/// </summary>
		private static int s_memberCount = 2;
		
		// Vector Indices
		private static int s_vectorCount = 0;
		
		// Type Indices
		private static int s_typeCount = 0;
		
		// Object Dependencies
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// constructors

		public datetimereturninoutreturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps an existing business object, such as a call result, instead of creating a new one
		/// by type name.
		/// </summary>
		public datetimereturninoutreturn(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method get_datetime
		/// Type-safe accessor method for the javadoc:
		/// <p><i>_datetime</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>DateTime</b></returns>
		public DateTime get_datetime()
		{
			// The unboxing cast only succeeds if the stored value is a boxed DateTime; a missing
			// value, or one of another type, makes the cast fail.
			return (DateTime) this.getPrimalMember(TypeCode.DateTime, m__datetime, null, true);
		}


		/// <summary>
		/// Method has_datetime
		/// </summary>
		/// <returns><b>bool</b> Returns true if _datetime was sent by the Class 'RegressionTest.Typesafe.datetimereturninoutreturn'.</returns>
		public bool has_datetime()
		{
			// Use this before the getter to tell an absent member apart from one that was sent.
			return this.hasMember(m__datetime);
		}

		/// <summary>
		/// Method set_datetime
		/// Type-safe accessor method for the javadoc:
		/// <p><i>_datetime</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p__datetime">DateTime</param>
		public void set_datetime(DateTime p__datetime)
		{
			// Stores the value under member index 0 and records the tag used when the object is
			// sent.
			this.setPrimalMember(TypeCode.DateTime, m__datetime, p__datetime, TAG__datetime, true);
		}

		/// <summary>
		/// Method getDatetimereturninout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datetimereturninout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>DateTime</b></returns>
		public DateTime getDatetimereturninout()
		{
			// Same unboxing rule as get_datetime, applied to member index 1.
			return (DateTime) this.getPrimalMember(TypeCode.DateTime, m_datetimereturninout, null, true);
		}


		/// <summary>
		/// Method hasDatetimereturninout
		/// </summary>
		/// <returns><b>bool</b> Returns true if datetimereturninout was sent by the Class 'RegressionTest.Typesafe.datetimereturninoutreturn'.</returns>
		public bool hasDatetimereturninout()
		{
			return this.hasMember(m_datetimereturninout);
		}

		/// <summary>
		/// Method setDatetimereturninout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datetimereturninout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_datetimereturninout">DateTime</param>
		public void setDatetimereturninout(DateTime p_datetimereturninout)
		{
			this.setPrimalMember(TypeCode.DateTime, m_datetimereturninout, p_datetimereturninout, TAG_datetimereturninout, true);
		}

		/// <summary>
		/// Method initializeClass
		/// Loads the type-safe wrapper class.
		/// </summary>
		/// <returns><b>Type</b> The type of the wrapper class.</returns>
		public static Type initializeClass()
		{
			// Also serves as the dependency hook for classes that nest this one; calling any
			// static member first runs the static constructor, which registers the type.
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Runs once per application domain before first use. Names and dependencies are set first,
		/// then type info, then tags; registerTagName refers to the type info that
		/// initializeTypeInfo sets up.
		/// </summary>
		static datetimereturninoutreturn()
		{
			
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "datetimereturninoutreturn"});

			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// The -1, -1 marks a plain scalar member that lies in no vector and no cluster.
			BusinessObject.registerTagName(_TYPE_NAME, TAG__datetime, m__datetime, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_datetimereturninout, m_datetimereturninout, -1, -1);
		}
	}

}
