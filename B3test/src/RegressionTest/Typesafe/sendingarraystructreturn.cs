/*
 * Typed wrapper over a BusinessObject with a single int member at index 0, tagged
 * sendingarraystruct like the type itself. The getter, has-check and setter pass that index to the
 * base class with TypeCode.Int32. The static constructor sets the tag and index, records names
 * with no dependencies, initializes type info for one member and no vectors, and registers the one
 * tag.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class sendingarraystructreturn : BusinessObject
	{
		// static attributes
		public static String _TAG_NAME;
		private static String _TYPE_NAME;

		// member tags
		private static String TAG_sendingarraystruct;

		// member indices
		private static int m_sendingarraystruct;

		// member, vector, type and primitive constants
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;
		
		
		public sendingarraystructreturn() : base(_TYPE_NAME)
		{
		}
		
		public sendingarraystructreturn(BusinessObject bo) : base(bo)
		{
		}
		
		public int getSendingarraystruct()
		{
			// The cast unboxes to int, so a null from the base class would throw
			// NullReferenceException.
			return (int) getPrimalMember(TypeCode.Int32, m_sendingarraystruct, null, true);
		}
		
		public bool hasSendingarraystruct()
		{
			return hasMember(m_sendingarraystruct);
		}
		
		public void setSendingarraystruct(int p_sendingarraystruct)
		{
			setPrimalMember(TypeCode.Int32, m_sendingarraystruct, p_sendingarraystruct, TAG_sendingarraystruct, true);
		}
		
		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}
	
		static sendingarraystructreturn()
		{
			// reference TAG names
			_TAG_NAME = "sendingarraystruct";

			// static class constants
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.sendingarraystructreturn").AssemblyQualifiedName;

			// member tags
			TAG_sendingarraystruct = "sendingarraystruct";
			
			// member indices
			m_sendingarraystruct = 0;

			// member, vector, type and primitive constants
			s_memberCount = 1;
			s_vectorCount = 0;
			s_typeCount = 0;
			s_typeElements = new Type[s_typeCount];
			// set names
			setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "sendingarraystructreturn"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			// initialize type information
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			
			// register with tag names
			registerTagName(_TYPE_NAME, TAG_sendingarraystruct, m_sendingarraystruct, -1, -1);
		}
	}
}
