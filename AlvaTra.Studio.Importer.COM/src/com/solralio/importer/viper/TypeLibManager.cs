/*
 * Exposes two calls into one external DLL component through the business-object manager base:
 * listing the available type libraries and importing one of them. The static constructor builds
 * one call spec per function, naming the component identifier, the function name, an xml.node
 * result and the wrapper type to build. Each public method hands its spec and argument arrays to
 * galderaDllCallBusinessObject. It then wraps the reply in the matching return type, or returns
 * null when there is no reply.
 */
using System;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.viper
{
	/// <summary>
	/// Summary description for TypeLibManager.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class TypeLibManager: BusinessObjectManager
	{

		public TypeLibManager()
		{
		}

		private static System.Type[] s_businessObjectTypes = {
                                       System.Type.GetType("com.solralio.importer.viper.ImportTypeLibReturn"), 
                                       System.Type.GetType("com.solralio.importer.viper.GetTypeLibsReturn"), 
                                      };
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_getTypeLibs;
		private static BusinessObjectManager.GalderaDllCallSpec s_bdc_importTypeLib;
		
		
		//
		// Initialize the static elements of this manager class.
		//
		static TypeLibManager()
		{ 
			
			s_bdc_getTypeLibs = new BusinessObjectManager.GalderaDllCallSpec(
				"{03FBE8FB-800C-4A86-9DCA-A823CE06E9E2}",
				"GetTypeLibs", 
				"xml.node",
				null,
				System.Type.GetType("com.solralio.importer.viper.GetTypeLibsReturn")
				);
			// GetTypeLibs takes no arguments, so no parameter specs are set.
			s_bdc_getTypeLibs.setParameters(null);
										 
			s_bdc_importTypeLib = new BusinessObjectManager.GalderaDllCallSpec(
				"{03FBE8FB-800C-4A86-9DCA-A823CE06E9E2}",
				"ImportTypeLib", 
				"xml.node",
				null,
				System.Type.GetType("com.solralio.importer.viper.ImportTypeLibReturn")
				);
			{
				// Declares one IN string parameter named TypeLibToImport, matching the single
				// value that importTypeLib passes.
				BusinessObjectManager.GalderaDllCallParameterSpec[] _parameters = new BusinessObjectManager.GalderaDllCallParameterSpec[1];
				// parameter 0:
				_parameters[0] = new BusinessObjectManager.GalderaDllCallParameterSpec(
													 false,
													 ScopeValue.IN,
													 "TypeLibToImport",
													 "string",
													 null);
				s_bdc_importTypeLib.setParameters(_parameters);
			}

		}

		/// <summary>
		/// This method needs to be overridden by the Business Object
		/// managers. It should return an array which includes the object types
		/// the Business Object manager will need to create BusinessObject
		/// instances for.
		/// </summary>
		/// <returns>The list of business object types</returns>
		protected override System.Type[] getBusinessObjectTypes() {
			// ImportTypeLibReturn registers itself only in initializeClass, so this call must come
			// before that type is used. For GetTypeLibsReturn it just triggers its static
			// constructor.
			ImportTypeLibReturn.initializeClass();
			GetTypeLibsReturn.initializeClass();
			return s_businessObjectTypes;
		} // getBusinessObjectTypes


		public GetTypeLibsReturn getTypeLibs()
		{
			OpenWorld.Adapter.Boi.BusinessObject[] _parameters = new OpenWorld.Adapter.Boi.BusinessObject[ 0 ];
			string[] _parameterDataTypes = new string[]{};
			
			OpenWorld.Adapter.Boi.BusinessObject _response;
			_response = this.galderaDllCallBusinessObject(s_bdc_getTypeLibs, _parameterDataTypes, _parameters);
			// A missing reply yields null, so callers must check the result before reading the
			// document.
			if(_response == null) {
				return null;
			}
			else {
				return new GetTypeLibsReturn(_response);
			}
		} // getTypeLibs


		public ImportTypeLibReturn importTypeLib(string p_TypeLibToImport)
		{
			// The type-library argument travels in the string array, while the business-object
			// array stays empty. Calling ToString on a null argument throws NullReferenceException
			// before any call is made.
			string[] _parameterDataTypes = new string[]{p_TypeLibToImport.ToString()};
			OpenWorld.Adapter.Boi.BusinessObject[] _parameters = new OpenWorld.Adapter.Boi.BusinessObject[ 0 ];
			
			OpenWorld.Adapter.Boi.BusinessObject _response;
			_response = this.galderaDllCallBusinessObject(s_bdc_importTypeLib, _parameterDataTypes, _parameters);
			if(_response == null) {
				return null;
			}
			else {
				return new ImportTypeLibReturn(_response);
			}
		} // importTypeLib


	
	} // TypeLibManager
} // Namespace
