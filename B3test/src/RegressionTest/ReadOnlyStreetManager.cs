/*
 * Manager for ReadOnlyStreet objects that offers a single SQL query reading every column of table
 * tmboa100. The static constructor builds the query spec once with no layout spec. listReadOnly
 * runs that spec and wraps the result in a ReadOnlyStreetIterator, while addListReadOnly hands the
 * same spec to addGalderaSqlQuery. The query has no parameters, so both methods pass an empty
 * array.
 */
using System;
using OpenWorld.Adapter.Boi;
namespace RegressionTest
{
	namespace Typesafe
	{
		[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
		public  class ReadOnlyStreetManager : OpenWorld.Adapter.Boi.BusinessObjectManager
		{
			static Type[] s_businessObjectTypes;
			static ReadOnlyStreetManager()
			{
				System.Type[] types = new System.Type[1];
				types[0] = System.Type.GetType("RegressionTest.Typesafe.ReadOnlyStreet");
				s_businessObjectTypes = types;
				OpenWorld.Adapter.Boi.BusinessObjectManager.GalderaSqlQueryLayoutSpec loSpec = null;
				s_bsq_listReadOnly = new OpenWorld.Adapter.Boi.BusinessObjectManager.GalderaSqlQuerySpec("select tmboa100.* from tmboa100", "listReadOnly", loSpec, System.Type.GetType("RegressionTest.Typesafe.ReadOnlyStreet"));
			}
			public ReadOnlyStreetManager() 
			{
			}

			public ReadOnlyStreetIterator listReadOnly()
			{
				System.String[] lstrParameters = new System.String[0];
				return new ReadOnlyStreetIterator(galderaSqlQueryIterator(s_bsq_listReadOnly, lstrParameters));
			}

			public void addListReadOnly()
			{

				System.String[] lstrParameters = new System.String[0];
				addGalderaSqlQuery(s_bsq_listReadOnly, lstrParameters);
			}
			protected override System.Type[] getBusinessObjectTypes()
			{
				// Runs ReadOnlyStreet's class initialization before its type is returned to the
				// base class.
				RegressionTest.Typesafe.ReadOnlyStreet.initializeClass();
				return s_businessObjectTypes;
			}

			static OpenWorld.Adapter.Boi.BusinessObjectManager.GalderaSqlQuerySpec s_bsq_listReadOnly;
		}
	}
}
