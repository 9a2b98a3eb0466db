namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Interface for generated class noargsreturn.
	/// 
	/// @version Mon Feb 23 13:51:01 GMT+00:00 2015
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class noargsreturn : BusinessObject {

		// objectnames
		public static String _TAG_NAME = "noargs";
		/// <summary>
		/// The tag name differs from the class name and is recorded through setNames.
		/// </summary>
		private	static String _TYPE_NAME = typeof(noargsreturn).AssemblyQualifiedName;

		// BusinessObject model infos

		// dimension array
		private	static int	s_memberCount;
		private	static int	s_vectorCount;
		private	static int	s_typeCount;
		private	static Type[] s_typeElements;


		/// <summary>
		/// Constructor.
		/// </summary>
		public noargsreturn() : base(_TYPE_NAME) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bo">Initializer.
		/// </param>
		public noargsreturn(BusinessObject bo) : base(bo) {
		}

		/// <summary>
		/// Returns the type so other classes can list it; the static constructor runs when the type
		/// is first used.
		/// </summary>
		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// No members, vectors or nested types; registration still runs so the empty object can be
		/// serialized.
		/// </summary>
		static noargsreturn () {
			// Dimension infos
			s_memberCount = 0; 	// direct members + direct vector names
			s_vectorCount = 0;	// direct vector names
			s_typeCount   = 0;	// number of elements in the following array

			s_typeElements= new Type[s_typeCount];

			setNames(Type.GetType(_TYPE_NAME),					new String [] { _TAG_NAME, "noargsreturn" });
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// Init businessobject reflection infos
			initializeTypeInfo(_TYPE_NAME,
							   _TAG_NAME,
							   s_memberCount,
							   s_vectorCount,
							   s_typeElements,
						       false);

		}
	}
}
