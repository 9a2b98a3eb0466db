namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class intreturninoutreturn.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.intreturninoutreturn'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class intreturninoutreturn : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "intreturninout";
		/// <summary>
		/// Resolved by assembly-qualified name for cross-assembly lookup.
		/// </summary>
		private static string _TYPE_NAME = typeof(intreturninoutreturn).AssemblyQualifiedName;
		/// <summary>
		/// _int and intreturninout are the wire names for members 0 and 1.
		/// </summary>
		private static string TAG__int = "_int";
		private static string TAG_intreturninout = "intreturninout";
		
		// Member Indices
		private static int m__int = 0;
		/// <summary>
		/// Indices must stay contiguous below s_memberCount.
		/// </summary>
		private static int m_intreturninout = 1;
		/// <summary>
		/// Two members, matching the two registrations.
		/// </summary>
		private static int s_memberCount = 2;
		
		// Vector Indices
		private static int s_vectorCount = 0;
		
		// Type Indices
		private static int s_typeCount = 0;
		
		// Object Dependencies
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// constructors

		public intreturninoutreturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps the result object of the call.
		/// </summary>
		public intreturninoutreturn(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method get_int
		/// Type-safe accessor method for the javadoc:
		/// <p><i>_int</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>int</b></returns>
		public int get_int()
		{
			// Unboxing requires a boxed Int32; an unset member makes the cast fail.
			return (int) this.getPrimalMember(TypeCode.Int32, m__int, null, true);
		}


		/// <summary>
		/// Method has_int
		/// </summary>
		/// <returns><b>bool</b> Returns true if _int was sent by the Class 'RegressionTest.Typesafe.intreturninoutreturn'.</returns>
		public bool has_int()
		{
			// Check presence before calling the getter.
			return this.hasMember(m__int);
		}

		/// <summary>
		/// Method set_int
		/// Type-safe accessor method for the javadoc:
		/// <p><i>_int</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p__int">int</param>
		public void set_int(int p__int)
		{
			// Stored as Int32 to match the getter.
			this.setPrimalMember(TypeCode.Int32, m__int, p__int, TAG__int, true);
		}

		/// <summary>
		/// Method getIntreturninout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>intreturninout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>int</b></returns>
		public int getIntreturninout()
		{
			// Same Int32 unboxing rule, applied to member 1.
			return (int) this.getPrimalMember(TypeCode.Int32, m_intreturninout, null, true);
		}


		/// <summary>
		/// Method hasIntreturninout
		/// </summary>
		/// <returns><b>bool</b> Returns true if intreturninout was sent by the Class 'RegressionTest.Typesafe.intreturninoutreturn'.</returns>
		public bool hasIntreturninout()
		{
			// Presence test for member 1.
			return this.hasMember(m_intreturninout);
		}

		/// <summary>
		/// Method setIntreturninout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>intreturninout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_intreturninout">int</param>
		public void setIntreturninout(int p_intreturninout)
		{
			// Stored as Int32 under the tag intreturninout.
			this.setPrimalMember(TypeCode.Int32, m_intreturninout, p_intreturninout, TAG_intreturninout, true);
		}

		/// <summary>
		/// Method initializeClass
		/// Loads the type-safe wrapper class.
		/// </summary>
		/// <returns><b>Type</b> The type of the wrapper class.</returns>
		public static Type initializeClass()
		{
			// Forces the static constructor so that registration happens before use.
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Registers names, dependencies, type info, then tags.
		/// </summary>
		static intreturninoutreturn()
		{
			
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "intreturninoutreturn"});

			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// -1, -1 marks a scalar member.
			BusinessObject.registerTagName(_TYPE_NAME, TAG__int, m__int, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_intreturninout, m_intreturninout, -1, -1);
		}
	}

}
