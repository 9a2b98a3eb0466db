/*
 * Exposes four server-side DLL queries as typed calls that return Streets or DataTypes wrappers.
 * The static constructor builds one QueryByDllSpec per query, each declaring a single integer IN
 * parameter. The public methods pass that spec to the base class's queryByDllIterator or
 * queryByDllBusinessObject, with the argument turned into a string. List calls wrap the result in
 * a typed iterator, and Show calls wrap the single returned object or return null.
 * getBusinessObjectTypes initializes both wrapper classes before reporting them.
 */
using System;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class QueryByDLLManager : BusinessObjectManager
	{
		// business object queries
		
		private static QueryByDllSpec s_qbd_QueryByDLLStreets_List;
		private static QueryByDllSpec s_qbd_QueryByDLLDataTypes_List;
		private static QueryByDllSpec s_qbd_QueryByDLLStreets_Show;
		private static QueryByDllSpec s_qbd_QueryByDLLDataTypes_Show;
		
		
		/// <summary>
		/// This field initializer runs before the static constructor body. Type.GetType with a
		/// namespace-qualified name and no assembly finds the type only in the executing assembly
		/// or mscorlib; otherwise the entry is null.
		/// </summary>
		private static Type[] s_businessObjectTypes = new Type[]{
									Type.GetType("RegressionTest.Typesafe.Streets"),
									Type.GetType("RegressionTest.Typesafe.DataTypes")};
		public QueryByDLLManager() : base()
		{
		}
		
		public StreetsIterator QueryByDLLStreets_List(int p_numrows)
		{
			// Arguments travel as strings in a one-slot array that matches the single numrows
			// parameter declared in the static constructor, so 25 rows becomes {"25"}. The empty
			// BusinessObject array supplies no object arguments.
			String[] v1 = new String[1];
			v1[0] = p_numrows.ToString();
			BusinessObject[] v2 = new BusinessObject[]{};
			return new StreetsIterator(queryByDllIterator(s_qbd_QueryByDLLStreets_List, v1, v2));
		}
		
		public DataTypesIterator QueryByDLLDataTypes_List(int p_numrows)
		{
			String[] v1 = new String[1];
			v1[0] = p_numrows.ToString();
			BusinessObject[] v2 = new BusinessObject[]{};
			return new DataTypesIterator(queryByDllIterator(s_qbd_QueryByDLLDataTypes_List, v1, v2));
		}
		
		public Streets QueryByDLLStreets_Show(int p_numElement)
		{
			String[] v1 = new String[1];
			v1[0] = p_numElement.ToString();
			BusinessObject[] v2 = new BusinessObject[]{};
			// A null from the base query is returned as null rather than wrapped, so callers must
			// check the result before using it.
			BusinessObject v3 = queryByDllBusinessObject(s_qbd_QueryByDLLStreets_Show, v1, v2);
			if (v3 == null)
				return null;
			else
				return new Streets(v3);
		}
		
		public DataTypes QueryByDLLDataTypes_Show(int p_numElement)
		{
			String[] v1 = new String[1];
			v1[0] = p_numElement.ToString();
			BusinessObject[] v2 = new BusinessObject[]{};
			BusinessObject v3 = queryByDllBusinessObject(s_qbd_QueryByDLLDataTypes_Show, v1, v2);
			if (v3 == null)
				return null;
			else
				return new DataTypes(v3);
		}
		
		/// <summary>
		/// Calling each initializeClass makes the runtime run that class's static constructor if it
		/// has not yet run. For Streets, that is where names and tags are registered. This happens
		/// before the Type array is returned.
		/// </summary>
		protected override Type[] getBusinessObjectTypes()
		{
			Streets.initializeClass();
			DataTypes.initializeClass();
			return s_businessObjectTypes;
		}
	
	
		
		static QueryByDLLManager()
		{
			// initialize business object queries
			
			s_qbd_QueryByDLLStreets_List = new QueryByDllSpec("QueryByDLLStreets_List", "otmboab3server", "QueryByDLLStreets_List", null, "elements", Type.GetType("RegressionTest.Typesafe.Streets"));
			QueryByDllParameterSpec[] v_qbd_QueryByDLLStreets_List = new QueryByDllParameterSpec[1];
			v_qbd_QueryByDLLStreets_List[0] = new QueryByDllParameterSpec(false, ScopeValue._IN_SCOPE, "numrows", "i4", null);
			s_qbd_QueryByDLLStreets_List.setParameters(v_qbd_QueryByDLLStreets_List);
			s_qbd_QueryByDLLDataTypes_List = new QueryByDllSpec("QueryByDLLDataTypes_List", "otmboab3server", "QueryByDLLDataTypes_List", null, "elements", Type.GetType("RegressionTest.Typesafe.DataTypes"));
			QueryByDllParameterSpec[] v_qbd_QueryByDLLDataTypes_List = new QueryByDllParameterSpec[1];
			v_qbd_QueryByDLLDataTypes_List[0] = new QueryByDllParameterSpec(false, ScopeValue._IN_SCOPE, "numrows", "i4", null);
			s_qbd_QueryByDLLDataTypes_List.setParameters(v_qbd_QueryByDLLDataTypes_List);
			// The function-name string here ends in lowercase _show, while the spec name ends in
			// _Show; both are passed exactly as written.
			s_qbd_QueryByDLLStreets_Show = new QueryByDllSpec("QueryByDLLStreets_Show", "otmboab3server", "QueryByDLLStreets_show", null, "elements", Type.GetType("RegressionTest.Typesafe.Streets"));
			QueryByDllParameterSpec[] v_qbd_QueryByDLLStreets_Show = new QueryByDllParameterSpec[1];
			v_qbd_QueryByDLLStreets_Show[0] = new QueryByDllParameterSpec(false, ScopeValue._IN_SCOPE, "numElement", "i4", null);
			s_qbd_QueryByDLLStreets_Show.setParameters(v_qbd_QueryByDLLStreets_Show);
			s_qbd_QueryByDLLDataTypes_Show = new QueryByDllSpec("QueryByDLLDataTypes_Show", "otmboab3server", "QueryByDLLDataTypes_show", null, "elements", Type.GetType("RegressionTest.Typesafe.DataTypes"));
			QueryByDllParameterSpec[] v_qbd_QueryByDLLDataTypes_Show = new QueryByDllParameterSpec[1];
			v_qbd_QueryByDLLDataTypes_Show[0] = new QueryByDllParameterSpec(false, ScopeValue._IN_SCOPE, "numElement", "i4", null);
			s_qbd_QueryByDLLDataTypes_Show.setParameters(v_qbd_QueryByDLLDataTypes_Show);
		}
	}
}
