namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class shortreturninoutreturn.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.shortreturninoutreturn'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class shortreturninoutreturn : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "shortreturninout";
		/// <summary>
		/// Resolved by assembly-qualified name for cross-assembly lookup.
		/// </summary>
		private static string _TYPE_NAME = typeof(shortreturninoutreturn).AssemblyQualifiedName;
		/// <summary>
		/// _short and shortreturninout are the wire names for members 0 and 1.
		/// </summary>
		private static string TAG__short = "_short";
		private static string TAG_shortreturninout = "shortreturninout";
		
		// Member Indices
		private static int m__short = 0;
		/// <summary>
		/// Indices must stay contiguous below s_memberCount.
		/// </summary>
		private static int m_shortreturninout = 1;
		/// <summary>
		/// Two members, matching the two registered tags.
		/// </summary>
		private static int s_memberCount = 2;
		
		// Vector Indices
		private static int s_vectorCount = 0;
		
		// Type Indices
		private static int s_typeCount = 0;
		
		// Object Dependencies
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// constructors

		public shortreturninoutreturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps the result object of the call.
		/// </summary>
		public shortreturninoutreturn(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method get_short
		/// Type-safe accessor method for the javadoc:
		/// <p><i>_short</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>short</b></returns>
		public short get_short()
		{
			// Unboxing requires a boxed Int16 exactly; a boxed Int32 of the same value would still
			// make the cast fail.
			return (short) this.getPrimalMember(TypeCode.Int16, m__short, null, true);
		}


		/// <summary>
		/// Method has_short
		/// </summary>
		/// <returns><b>bool</b> Returns true if _short was sent by the Class 'RegressionTest.Typesafe.shortreturninoutreturn'.</returns>
		public bool has_short()
		{
			// Presence test, because the getter cannot return a missing value.
			return this.hasMember(m__short);
		}

		/// <summary>
		/// Method set_short
		/// Type-safe accessor method for the javadoc:
		/// <p><i>_short</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p__short">short</param>
		public void set_short(short p__short)
		{
			// Stored with TypeCode.Int16, which matches the getter's unboxing cast.
			this.setPrimalMember(TypeCode.Int16, m__short, p__short, TAG__short, true);
		}

		/// <summary>
		/// Method getShortreturninout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>shortreturninout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>short</b></returns>
		public short getShortreturninout()
		{
			// Same Int16 unboxing rule, applied to member 1.
			return (short) this.getPrimalMember(TypeCode.Int16, m_shortreturninout, null, true);
		}


		/// <summary>
		/// Method hasShortreturninout
		/// </summary>
		/// <returns><b>bool</b> Returns true if shortreturninout was sent by the Class 'RegressionTest.Typesafe.shortreturninoutreturn'.</returns>
		public bool hasShortreturninout()
		{
			// Presence test for member 1.
			return this.hasMember(m_shortreturninout);
		}

		/// <summary>
		/// Method setShortreturninout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>shortreturninout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_shortreturninout">short</param>
		public void setShortreturninout(short p_shortreturninout)
		{
			// The value must fit in the short range, -32768 to 32767, which the parameter type
			// enforces.
			this.setPrimalMember(TypeCode.Int16, m_shortreturninout, p_shortreturninout, TAG_shortreturninout, true);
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
		static shortreturninoutreturn()
		{
			
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "shortreturninoutreturn"});

			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// -1, -1 marks a scalar member.
			BusinessObject.registerTagName(_TYPE_NAME, TAG__short, m__short, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_shortreturninout, m_shortreturninout, -1, -1);
		}
	}

}
