/*
 * Issues three calls, getMethodInfo, getClasses and getAssemblies, through a base-class call
 * helper. Each call passes one string argument and no dependent objects, and a non-null result is
 * wrapped in the matching typed return class. The static call specs name the target type and
 * method, and the static constructor gives each spec one In parameter and one Out xml.node
 * parameter. getBusinessObjectTypes registers the three return types before handing their list to
 * the base class.
 */
namespace com.solralio.importer.dotnet
{
	using System;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Generated GalderaBusinessObjectManager class.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AssemblyInfoManager : BusinessObjectManager
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		public AssemblyInfoManager() : base()
		{
		}

		public com.solralio.importer.dotnet.MethodInfoReturn getMethodInfo(string p_ClassName)
		{
			string[] parms = new string [1];
			// ToString on a string returns the same value; a null class name throws here before
			// any call is made.
			parms[0] = p_ClassName.ToString();

			BusinessObject[] dependents = new BusinessObject [0];

             BusinessObject retObj = galderaDllCallBusinessObject(s_bdc_getMethodInfo, parms, dependents);

			// A null result is passed back as null. DotNetImporterImpl then fails on that null
			// inside its try block and reports the error.
			if (retObj == null)
				return null;
			return new com.solralio.importer.dotnet.MethodInfoReturn(retObj);
		}

		public com.solralio.importer.dotnet.ClassesReturn getClasses(string p_Assembly)
		{
			string[] parms = new string [1];
			parms[0] = p_Assembly.ToString();

			BusinessObject[] dependents = new BusinessObject [0];

             BusinessObject retObj = galderaDllCallBusinessObject(s_bdc_getClasses, parms, dependents);

			if (retObj == null)
				return null;
			return new com.solralio.importer.dotnet.ClassesReturn(retObj);
		}

		public com.solralio.importer.dotnet.AssembliesReturn getAssemblies(uint p_Caches)
		{
			string[] parms = new string [1];
			// The number is sent as its decimal text, e.g. 3 becomes "3"; the static constructor
			// declares this parameter as "ui4".
			parms[0] = p_Caches.ToString();

			BusinessObject[] dependents = new BusinessObject [0];

             BusinessObject retObj = galderaDllCallBusinessObject(s_bdc_getAssemblies, parms, dependents);

			if (retObj == null)
				return null;
			return new com.solralio.importer.dotnet.AssembliesReturn(retObj);
		}

	    protected override System.Type[] getBusinessObjectTypes()
		{
			// Registers each type's names and tag before the list is used. MethodInfoReturn does
			// its registration in its static constructor, which this call triggers.
			com.solralio.importer.dotnet.ClassesReturn.initializeClass();
			com.solralio.importer.dotnet.AssembliesReturn.initializeClass();
			com.solralio.importer.dotnet.MethodInfoReturn.initializeClass();
			return s_businessObjectTypes;
		}

	    /// <summary>
	    /// The types are looked up by namespace-qualified name, which Type.GetType resolves only in
	    /// the calling assembly or the core library; a name it cannot resolve leaves null in the
	    /// array.
	    /// </summary>
	    private static System.Type[] s_businessObjectTypes = new Type [] {
			Type.GetType("com.solralio.importer.dotnet.ClassesReturn"),
			Type.GetType("com.solralio.importer.dotnet.AssembliesReturn"),
			Type.GetType("com.solralio.importer.dotnet.MethodInfoReturn")};

		/// <summary>
		/// Static field initializers run before the static constructor body, so these specs exist
		/// by the time it calls setParameters.
		/// </summary>
		private static com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallSpec s_bdc_getMethodInfo = new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallSpec(
				"com.galdera.owimpl.b3.dotnet.Exporter.OWExporter,OWDotNetExporter","getMethodInfo",null, null, Type.GetType("com.solralio.importer.dotnet.MethodInfoReturn"));

		private static com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallSpec s_bdc_getClasses = new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallSpec(
				"com.galdera.owimpl.b3.dotnet.Exporter.OWExporter,OWDotNetExporter","getClasses",null, null, Type.GetType("com.solralio.importer.dotnet.ClassesReturn"));

		private static com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallSpec s_bdc_getAssemblies = new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallSpec(
				"com.galdera.owimpl.b3.dotnet.Exporter.OWExporter,OWDotNetExporter","getAssemblies",null, null, Type.GetType("com.solralio.importer.dotnet.AssembliesReturn"));

        /// <summary>
        /// Each spec gets an In entry matching the single string in its method's parms array, and
        /// an Out xml.node entry whose name equals the tag registered by the matching return class,
        /// e.g. "Classes".
        /// </summary>
        static AssemblyInfoManager()
		{
			// initialize parms structures.
			com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec[] sav_bdc_getMethodInfo = 
			{new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec (false, ScopeValue.In, "ClassName", "string", null),
			new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec (false, ScopeValue.Out, "MethodInfo", "xml.node", null)
			};
			s_bdc_getMethodInfo.setParameters (sav_bdc_getMethodInfo);

			// initialize parms structures.
			com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec[] sav_bdc_getClasses = 
			{new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec (false, ScopeValue.In, "Assembly", "string", null),
			new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec (false, ScopeValue.Out, "Classes", "xml.node", null)
			};
			s_bdc_getClasses.setParameters (sav_bdc_getClasses);

			// initialize parms structures.
			com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec[] sav_bdc_getAssemblies = 
			{new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec (false, ScopeValue.In, "Caches", "ui4", null),
			new com.solralio.importer.dotnet.AssemblyInfoManager.GalderaDllCallParameterSpec (false, ScopeValue.Out, "Assemblies", "xml.node", null)
			};
			s_bdc_getAssemblies.setParameters (sav_bdc_getAssemblies);
		}
	}
}
