namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class datatypestestinoutreturn.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.datatypestestinoutreturn'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class datatypestestinoutreturn : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "datatypestestinout";
		/// <summary>
		/// Resolved by assembly-qualified name for cross-assembly lookup.
		/// </summary>
		private static string _TYPE_NAME = typeof(datatypestestinoutreturn).AssemblyQualifiedName;
		/// <summary>
		/// This is the scalar member's tag, which is the same text as the class tag.
		/// </summary>
		private static string TAG_datatypestestinout = "datatypestestinout";
		/// <summary>
		/// Reading datatypestest2._TAG_NAME here keeps this tag equal to the nested class's tag, so
		/// the two cannot drift apart.
		/// </summary>
		private static string TAG_datatypestest2 = datatypestest2._TAG_NAME;
		
		// Member Indices
		private static int m_datatypestestinout = 0;
		/// <summary>
		/// Index of the nested record member; there is no vector, so it holds at most one element.
		/// </summary>
		private static int m_datatypestest2 = 1;
		
		// Cluster Indices
		// Inside Cluster: datatypestest2
		private static int c_datatypestest2 = 0;
		/// <summary>
		/// Two members: one scalar and one nested record.
		/// </summary>
		private static int s_memberCount = 2;
		
		// Vector Indices
		private static int s_vectorCount = 0;
		
		// Type Indices
		private static int s_typeCount = 1;
		
		// Object Dependencies
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// constructors

		public datatypestestinoutreturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps the result object of the call.
		/// </summary>
		public datatypestestinoutreturn(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method getDatatypestestinout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datatypestestinout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>int</b></returns>
		public int getDatatypestestinout()
		{
			// Unboxing requires a boxed Int32; an unset member makes the cast fail.
			return (int) this.getPrimalMember(TypeCode.Int32, m_datatypestestinout, null, true);
		}


		/// <summary>
		/// Method hasDatatypestestinout
		/// </summary>
		/// <returns><b>bool</b> Returns true if datatypestestinout was sent by the Class 'RegressionTest.Typesafe.datatypestestinoutreturn'.</returns>
		public bool hasDatatypestestinout()
		{
			// Presence test for the scalar member.
			return this.hasMember(m_datatypestestinout);
		}

		/// <summary>
		/// Method setDatatypestestinout
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datatypestestinout</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_datatypestestinout">int</param>
		public void setDatatypestestinout(int p_datatypestestinout)
		{
			// Stored as Int32 under the scalar tag.
			this.setPrimalMember(TypeCode.Int32, m_datatypestestinout, p_datatypestestinout, TAG_datatypestestinout, true);
		}

		/// <summary>
		/// Method getDatatypestest2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datatypetestmod</i><br>
		/// Tag Name: datatypestest2<br>
		/// parameter variable<br>
		/// Field Name#1: col1<br>
		/// Field Name#2: col2
		/// </p>
		/// </summary>
		/// <returns><b>datatypestest2</b> see Class <see cref="RegressionTest.Typesafe.datatypestest2">datatypestest2</see></returns>
		public datatypestest2 getDatatypestest2()
		{
			// Returns the raw element, which is null when the record was not sent.
			BusinessObject oBO = (BusinessObject) this.getMemberElement(m_datatypestest2);
			// Unlike the scalar getters, an absent record yields null instead of a failed cast.
			if(oBO == null)
			{
				return null;
			}
			// Each call builds a new wrapper around the same stored element.
			return new datatypestest2(oBO);
		}


		/// <summary>
		/// Method hasDatatypestest2
		/// </summary>
		/// <returns><b>bool</b> Returns true if datatypestest2 was sent by the Class 'RegressionTest.Typesafe.datatypestestinoutreturn'.</returns>
		public bool hasDatatypestest2()
		{
			// Presence test for the nested record.
			return this.hasMember(m_datatypestest2);
		}

		/// <summary>
		/// Method setDatatypestest2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datatypetestmod</i><br>
		/// Tag Name: datatypestest2<br>
		/// parameter variable<br>
		/// Field Name#1: col1<br>
		/// Field Name#2: col2
		/// </p>
		/// </summary>
		/// <param name="p_datatypestest2"><b>datatypestest2</b> see Class <see cref="RegressionTest.Typesafe.datatypestest2">datatypestest2</see></param>
		public void setDatatypestest2(datatypestest2 p_datatypestest2)
		{
			// Stores the nested record as a single element, not as a vector entry.
			this.setMemberBusinessElement(m_datatypestest2, p_datatypestest2);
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
		/// The dependency slot is filled first, so setDependencies and initializeTypeInfo see the
		/// nested type rather than null.
		/// </summary>
		static datatypestestinoutreturn()
		{
			// Calling initializeClass also runs datatypestest2's static constructor, so the nested
			// type is registered before this one.
			s_typeElements[0] = datatypestest2.initializeClass();
			// Registers this type's names after its dependency is in place.
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "datatypestestinoutreturn"});

			// The dependency array now holds datatypestest2.
			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Two members, no vectors, one dependent type.
			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// -1, -1 marks the scalar member.
			BusinessObject.registerTagName(_TYPE_NAME, TAG_datatypestestinout, m_datatypestestinout, -1, -1);
			// The cluster index 0 with vector -1 marks a single nested record, not a list.
			BusinessObject.registerTagName(_TYPE_NAME, TAG_datatypestest2, m_datatypestest2, -1, c_datatypestest2);
		}
	}

}
