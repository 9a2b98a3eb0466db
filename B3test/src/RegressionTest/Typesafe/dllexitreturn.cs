namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class dllexitreturn.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.dllexitreturn'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class dllexitreturn : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "dllexit";
		/// <summary>
		/// Resolved by assembly-qualified name for cross-assembly lookup.
		/// </summary>
		private static string _TYPE_NAME = typeof(dllexitreturn).AssemblyQualifiedName;
		
		// Member Indices
		private static int s_memberCount = 0;
		
		// Vector Indices
		private static int s_vectorCount = 0;
		
		// Type Indices
		private static int s_typeCount = 0;
		
		// Object Dependencies
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// constructors

		public dllexitreturn() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps a result that carries no members.
		/// </summary>
		public dllexitreturn(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method initializeClass
		/// Loads the type-safe wrapper class.
		/// </summary>
		/// <returns><b>Type</b> The type of the wrapper class.</returns>
		public static Type initializeClass()
		{
			// Calling this runs the static constructor and registers the type.
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// With zero members, registration ends after initializeTypeInfo and no tags are
		/// registered.
		/// </summary>
		static dllexitreturn()
		{
			
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "dllexitreturn"});

			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// All counts are 0, so the result has no readable fields.
			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

		}
	}

}
