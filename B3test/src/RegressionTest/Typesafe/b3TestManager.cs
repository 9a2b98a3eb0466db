/*
 * Typed wrappers over the OpenWorld BOI adapter for backend DLL calls. copylongreturn and
 * copyfloatreturn are BusinessObject subclasses whose static constructors register a type name, a
 * tag name and two indexed members. Their accessors read and write those members by slot index
 * with a fixed TypeCode. b3TestManager holds one static call description per backend function.
 * Each of its public methods packs its arguments as strings, calls galderaDllCallBusinessObject
 * and wraps a non-null result in the matching return type.
 */
using System;
using OpenWorld.Adapter.Boi;
using RegressionTest.Typesafe;

namespace RegressionTest.Typesafe
{
	/// <summary>
	/// AutoDual exposes a COM dual class interface for this type, so its public methods can also be
	/// reached through COM.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class copylongreturn : OpenWorld.Adapter.Boi.BusinessObject
	{
		/// <summary>
		/// The type's tag name and the tag of its slot-1 member are the same string, "copylong".
		/// </summary>
		public static string _TAG_NAME                 = "copylong" ;
		/// <summary>
		/// Static field initializers run in text order before the static constructor body, so this
		/// name is already set when the constructor passes it to initializeTypeInfo and
		/// registerTagName.
		/// </summary>
		private static string _TYPE_NAME                 = System.Type.GetType("RegressionTest.Typesafe.copylongreturn").AssemblyQualifiedName;
		private static string TAG_long2                 = "long2";
		private static string TAG_copylong                 = "copylong";
		/// <summary>
		/// These are member slot indices, not values: long2 is slot 0 and copylong is slot 1. This
		/// matches s_memberCount of 2 and the indices given to registerTagName.
		/// </summary>
		private static int m_long2 = 0;
		private static int m_copylong = 1;
		private static int s_memberCount                 = 2;
		private static int s_vectorCount                 = 0;
		private static int s_typeCount                 = 0;
		/// <summary>
		/// Sized from s_typeCount, which is declared above it and is therefore already 0 when this
		/// runs. setDependencies and initializeTypeInfo both receive this empty array.
		/// </summary>
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];

		public copylongreturn()
			: base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps an existing BusinessObject, the same way b3TestManager turns each non-null call
		/// result into its typed return class.
		/// </summary>
		public copylongreturn(OpenWorld.Adapter.Boi.BusinessObject bo)
			: base(bo)
		{
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public int getLong2()
		{
			// The (int) cast is an unboxing cast, so it succeeds only when the stored value is a
			// boxed Int32.
			return (int)getPrimalMember(TypeCode.Int32, m_long2, null, true);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public bool hasLong2()
		{
			return hasMember(m_long2);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public void setLong2(int p_long2)
		{
			setPrimalMember(TypeCode.Int32, m_long2, p_long2, TAG_long2, true);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public int getCopylong()
		{
			return (int)getPrimalMember(TypeCode.Int32, m_copylong, null, true);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public bool hasCopylong()
		{
			return hasMember(m_copylong);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public void setCopylong(int p_copylong)
		{
			setPrimalMember(TypeCode.Int32, m_copylong, p_copylong, TAG_copylong, true);
		}

		/// <summary>
		/// Returns the type registered under the assembly-qualified type name
		/// </summary>
		public static System.Type initializeClass()
		{
			// Calling any static method of this class first runs its static constructor, so a call
			// here ensures the registration below has completed.
			return System.Type.GetType(_TYPE_NAME);
		}

		static copylongreturn()
		{
			// Registers the tag and class names, then the empty dependency list, then type info
			// for 2 members and 0 vectors, and finally maps each member tag to its slot. Both
			// registerTagName calls pass -1 in their last two arguments.
			setNames(System.Type.GetType("RegressionTest.Typesafe.copylongreturn"), new string[] {
																								_TAG_NAME,
																								"copylongreturn"} );
			setDependencies(System.Type.GetType("RegressionTest.Typesafe.copylongreturn"), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_long2, m_long2, -1, -1);
			registerTagName(_TYPE_NAME, TAG_copylong, m_copylong, -1, -1);
		}
	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class copyfloatreturn : OpenWorld.Adapter.Boi.BusinessObject
	{
		public static string _TAG_NAME                 = "copyfloat" ;
		private static string _TYPE_NAME                 = System.Type.GetType("RegressionTest.Typesafe.copyfloatreturn").AssemblyQualifiedName;
		private static string TAG_float2                 = "float2";
		private static string TAG_copyfloat                 = "copyfloat";
		private static int m_float2 = 0;
		private static int m_copyfloat = 1;
		private static int s_memberCount                 = 2;
		private static int s_vectorCount                 = 0;
		private static int s_typeCount                 = 0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];

		public copyfloatreturn()
			: base(_TYPE_NAME)
		{
		}

		public copyfloatreturn(OpenWorld.Adapter.Boi.BusinessObject bo)
			: base(bo)
		{
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public float getFloat2()
		{
			// float2 is stored with TypeCode.Single, so the unboxing cast to float succeeds only
			// for a boxed float.
			return (float)getPrimalMember(TypeCode.Single, m_float2, null, true);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public bool hasFloat2()
		{
			return hasMember(m_float2);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public void setFloat2(float p_float2)
		{
			setPrimalMember(TypeCode.Single, m_float2, p_float2, TAG_float2, true);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public int getCopyfloat()
		{
			// Slot 1 is Int32 even in this float type, so getCopyfloat returns int and
			// setCopyfloat takes int.
			return (int)getPrimalMember(TypeCode.Int32, m_copyfloat, null, true);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public bool hasCopyfloat()
		{
			return hasMember(m_copyfloat);
		}

		/// <summary>
		/// Short description: 'Outgoing'
		/// Long description: 'Outgoing'.
		/// </summary>
		public void setCopyfloat(int p_copyfloat)
		{
			setPrimalMember(TypeCode.Int32, m_copyfloat, p_copyfloat, TAG_copyfloat, true);
		}

		/// <summary>
		/// Returns the type registered under the assembly-qualified type name
		/// </summary>
		public static System.Type initializeClass()
		{
			return System.Type.GetType(_TYPE_NAME);
		}

		static copyfloatreturn()
		{
			// Same registration sequence as copylongreturn, with tag copyfloat, float2 at slot 0
			// and copyfloat at slot 1.
			setNames(System.Type.GetType("RegressionTest.Typesafe.copyfloatreturn"), new string[] {
																								_TAG_NAME,
																								"copyfloatreturn"} );
			setDependencies(System.Type.GetType("RegressionTest.Typesafe.copyfloatreturn"), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			registerTagName(_TYPE_NAME, TAG_float2, m_float2, -1, -1);
			registerTagName(_TYPE_NAME, TAG_copyfloat, m_copyfloat, -1, -1);
		}
	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class b3TestManager : BusinessObjectManager
	{
		/// <summary>
		/// One call description per backend function, built once in the static constructor and
		/// shared by every b3TestManager instance.
		/// </summary>
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_tableclear;
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_initializetest;
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_fillTabletmboa120;
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_tablesize;
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_fillTabletmboa100_110;
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_dllupdate;

		/// <summary>
		/// Lists the six return types in a different order from the fields above.
		/// getBusinessObjectTypes returns this same array on every call.
		/// </summary>
		private static System.Type[] s_businessObjectTypes = 
			{
				System.Type.GetType("RegressionTest.Typesafe.tablesizereturn"),
				System.Type.GetType("RegressionTest.Typesafe.dllupdatereturn"),
				System.Type.GetType("RegressionTest.Typesafe.fillTabletmboa120return"),
				System.Type.GetType("RegressionTest.Typesafe.tableclearreturn"),
				System.Type.GetType("RegressionTest.Typesafe.fillTabletmboa100_110return"),
				System.Type.GetType("RegressionTest.Typesafe.initializetestreturn"),
			};

		/// <summary>
		/// Every spec targets "otmboab3server" and names one function. tableclear, initializetest
		/// and tablesize pass "i4" as the third argument and null as the fourth. Both fill calls
		/// pass null and "elements", and dllupdate passes null for both. Each declared parameter is
		/// In-scoped. initializetest and dllupdate get null parameter lists, and their methods send
		/// empty string arrays.
		/// </summary>
		static b3TestManager()
		{
			s_bdc_tableclear = new BusinessObjectManager.GalderaDllCallSpec("otmboab3server", "tableclear", "i4", null, System.Type.GetType("RegressionTest.Typesafe.tableclearreturn"));
			BusinessObjectManager.GalderaDllCallParameterSpec[] bps_tableclear = new BusinessObjectManager.GalderaDllCallParameterSpec[]
				{
											 new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.In, "tablename", "string", null),
				};
			s_bdc_tableclear.setParameters(bps_tableclear);

			s_bdc_initializetest = new BusinessObjectManager.GalderaDllCallSpec("otmboab3server", "initializetest", "i4", null, System.Type.GetType("RegressionTest.Typesafe.initializetestreturn"));
			s_bdc_initializetest.setParameters(null);

			s_bdc_fillTabletmboa120 = new BusinessObjectManager.GalderaDllCallSpec("otmboab3server", "fillTabletmboa120", null, "elements", System.Type.GetType("RegressionTest.Typesafe.fillTabletmboa120return"));
			BusinessObjectManager.GalderaDllCallParameterSpec[] bps_fillTabletmboa120 = new BusinessObjectManager.GalderaDllCallParameterSpec[]
				{
											 new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.In, "Nr_Records", "i4", null),
				};
			s_bdc_fillTabletmboa120.setParameters(bps_fillTabletmboa120);

			s_bdc_tablesize = new BusinessObjectManager.GalderaDllCallSpec("otmboab3server", "tablesize", "i4", null, System.Type.GetType("RegressionTest.Typesafe.tablesizereturn"));
			BusinessObjectManager.GalderaDllCallParameterSpec[] bps_tablesize = new BusinessObjectManager.GalderaDllCallParameterSpec[]
				{
											 new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.In, "tablename", "string", null),
				};
			s_bdc_tablesize.setParameters(bps_tablesize);

			s_bdc_fillTabletmboa100_110 = new BusinessObjectManager.GalderaDllCallSpec("otmboab3server", "fillTabletmboa100_110", null, "elements", System.Type.GetType("RegressionTest.Typesafe.fillTabletmboa100_110return"));
			BusinessObjectManager.GalderaDllCallParameterSpec[] bps_fillTabletmboa100_110 = new BusinessObjectManager.GalderaDllCallParameterSpec[]
				{
											 new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.In, "Nr_Records", "i4", null),
				};
			s_bdc_fillTabletmboa100_110.setParameters(bps_fillTabletmboa100_110);

			s_bdc_dllupdate = new BusinessObjectManager.GalderaDllCallSpec("otmboab3server", "dllupdate", null, null, System.Type.GetType("RegressionTest.Typesafe.dllupdatereturn"));
			s_bdc_dllupdate.setParameters(null);

		}

		/// <summary>
		/// No setup is done here. Testcode_Security.Test_UserSession adds the instance to a
		/// UserSession and initializes it before making any call.
		/// </summary>
		public b3TestManager()
		{
		}

		/// <summary>
		/// All six call methods follow this pattern. The string array holds the arguments in the
		/// order of the spec's parameter list. The BusinessObject array is empty because no spec
		/// declares business object parameters. A null result is returned as null instead of being
		/// wrapped.
		/// </summary>
		public tableclearreturn tableclear(string p_tablename)
		{
			string[] stringArray = {
				p_tablename};
			BusinessObject[] boParam = {
				};
			BusinessObject boReturn = galderaDllCallBusinessObject(s_bdc_tableclear, stringArray, boParam);
			if (boReturn == null)
				return null;
			return new tableclearreturn(boReturn);
		}

		public initializetestreturn initializetest()
		{
			string[] stringArray = {
				};
			BusinessObject[] boParam = {
				};
			BusinessObject boReturn = galderaDllCallBusinessObject(s_bdc_initializetest, stringArray, boParam);
			if (boReturn == null)
				return null;
			return new initializetestreturn(boReturn);
		}

		public fillTabletmboa120return fillTabletmboa120(int p_Nr_Records)
		{
			// The int is sent as its decimal string, so fillTabletmboa120(500) sends {"500"} for
			// the i4 parameter Nr_Records.
			string[] stringArray = {
				p_Nr_Records.ToString()};
			BusinessObject[] boParam = {
				};
			BusinessObject boReturn = galderaDllCallBusinessObject(s_bdc_fillTabletmboa120, stringArray, boParam);
			if (boReturn == null)
				return null;
			return new fillTabletmboa120return(boReturn);
		}

		public tablesizereturn tablesize(string p_tablename)
		{
			string[] stringArray = {
				p_tablename};
			BusinessObject[] boParam = {
				};
			BusinessObject boReturn = galderaDllCallBusinessObject(s_bdc_tablesize, stringArray, boParam);
			if (boReturn == null)
				return null;
			return new tablesizereturn(boReturn);
		}

		public fillTabletmboa100_110return fillTabletmboa100_110(int p_Nr_Records)
		{
			string[] stringArray = {
				p_Nr_Records.ToString()};
			BusinessObject[] boParam = {
				};
			BusinessObject boReturn = galderaDllCallBusinessObject(s_bdc_fillTabletmboa100_110, stringArray, boParam);
			if (boReturn == null)
				return null;
			return new fillTabletmboa100_110return(boReturn);
		}

		public dllupdatereturn dllupdate()
		{
			string[] stringArray = {
				};
			BusinessObject[] boParam = {
				};
			BusinessObject boReturn = galderaDllCallBusinessObject(s_bdc_dllupdate, stringArray, boParam);
			if (boReturn == null)
				return null;
			return new dllupdatereturn(boReturn);
		}

		/// <summary>
		/// Calls initializeClass on each of the six return types and discards the results, then
		/// returns s_businessObjectTypes, which lists those same six types.
		/// </summary>
		protected override Type[] getBusinessObjectTypes() 
		{
			tablesizereturn.initializeClass();
			dllupdatereturn.initializeClass();
			fillTabletmboa120return.initializeClass();
			tableclearreturn.initializeClass();
			fillTabletmboa100_110return.initializeClass();
			initializetestreturn.initializeClass();
			return s_businessObjectTypes;
		}

	}
}
