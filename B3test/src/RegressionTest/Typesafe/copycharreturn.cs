namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class copycharreturn.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.copycharreturn'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class copycharreturn : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "copychar";
		/// <summary>
		/// Resolved by assembly-qualified name so that registration works across assembly
		/// boundaries.
		/// </summary>
		private static string _TYPE_NAME = typeof(copycharreturn).AssemblyQualifiedName;
		/// <summary>
		/// char2 and copychar are the wire names for the two members.
		/// </summary>
		private static string TAG_char2 = "char2";
		private static string TAG_copychar = "copychar";
		
		// Member Indices
		private static int m_char2 = 0;
		/// <summary>
		/// Indices 0 and 1 must stay below s_memberCount.
		/// </summary>
		private static int m_copychar = 1;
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

		public copycharreturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps a result object returned by the adapter.
		/// </summary>
		public copycharreturn(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method getChar2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>char2</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>char</b></returns>
		public char getChar2()
		{
			// Unboxes as char; a stored value of any other type, or none, makes the cast fail.
			return (char) this.getPrimalMember(TypeCode.Char, m_char2, null, true);
		}


		/// <summary>
		/// Method hasChar2
		/// </summary>
		/// <returns><b>bool</b> Returns true if char2 was sent by the Class 'RegressionTest.Typesafe.copycharreturn'.</returns>
		public bool hasChar2()
		{
			// Check this before getChar2 when the member may be absent.
			return this.hasMember(m_char2);
		}

		/// <summary>
		/// Method setChar2
		/// Type-safe accessor method for the javadoc:
		/// <p><i>char2</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_char2">char</param>
		public void setChar2(char p_char2)
		{
			// Stored as TypeCode.Char; the getter expects the same code.
			this.setPrimalMember(TypeCode.Char, m_char2, p_char2, TAG_char2, true);
		}

		/// <summary>
		/// Method getCopychar
		/// Type-safe accessor method for the javadoc:
		/// <p><i>copychar</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <returns><b>int</b></returns>
		public int getCopychar()
		{
			// copychar is carried as an Int32 although char2 is a char; the two accessors must not
			// be swapped.
			return (int) this.getPrimalMember(TypeCode.Int32, m_copychar, null, true);
		}


		/// <summary>
		/// Method hasCopychar
		/// </summary>
		/// <returns><b>bool</b> Returns true if copychar was sent by the Class 'RegressionTest.Typesafe.copycharreturn'.</returns>
		public bool hasCopychar()
		{
			// Presence test for member index 1.
			return this.hasMember(m_copychar);
		}

		/// <summary>
		/// Method setCopychar
		/// Type-safe accessor method for the javadoc:
		/// <p><i>copychar</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		/// <param name="p_copychar">int</param>
		public void setCopychar(int p_copychar)
		{
			// Stored as Int32 to match getCopychar's cast.
			this.setPrimalMember(TypeCode.Int32, m_copychar, p_copychar, TAG_copychar, true);
		}

		/// <summary>
		/// Method initializeClass
		/// Loads the type-safe wrapper class.
		/// </summary>
		/// <returns><b>Type</b> The type of the wrapper class.</returns>
		public static Type initializeClass()
		{
			// Calling this forces the static constructor, which registers the type before use.
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// Registers names, dependencies, type info and tags in the same order as the other
		/// wrappers.
		/// </summary>
		static copycharreturn()
		{
			
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "copycharreturn"});

			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// -1, -1 marks a scalar with no vector or cluster slot.
			BusinessObject.registerTagName(_TYPE_NAME, TAG_char2, m_char2, -1, -1);
			BusinessObject.registerTagName(_TYPE_NAME, TAG_copychar, m_copychar, -1, -1);
		}
	}

}
