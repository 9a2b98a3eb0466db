/*
 * Gives typed access to two adapter operations: a DLL call that fetches details for one named DLL,
 * and an SQL query over ttadv230 that lists program scripts in a package and module range. The
 * static constructor builds both specs once and stores them in static fields, which each instance
 * method passes to inherited helpers. Generic results are wrapped in DllInfoMethod or, for the
 * query, a ProgramScriptIterator. getBusinessObjectTypes forces both result types to initialize
 * before handing their types over.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.dllinfo
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class DllInfoManager : BusinessObjectManager
  {
    // GalderaDllCallSpecs
    private static GalderaDllCallSpec s_bdc_getDllInfo;
    // BusinessObjectTypes
    private static Type[] s_businessObjectTypes = 
    {
      Type.GetType("com.solralio.importer.baanerp.dllinfo.DllInfoMethod" ),
      Type.GetType("com.solralio.importer.baanerp.dllinfo.ProgramScript" )
    };
    // GalderaSqlQuerySpecs
    private static GalderaSqlQuerySpec s_bsq_getDlls;
    
    public DllInfoManager() : base() {
    }

    /// <summary>
    /// Returns null when the call yields no object and otherwise wraps the result. The name is the
    /// only argument and no reference objects are sent. A null p_dllName throws, because ToString
    /// is called on it.
    /// </summary>
    public DllInfoMethod getDllInfo(String p_dllName) {
        String[] args = { p_dllName.ToString() };
        BusinessObject[] galderaRefObj = { };
        BusinessObject output = galderaDllCallBusinessObject(s_bdc_getDllInfo, args, galderaRefObj);
        return output == null ? null : new DllInfoMethod(output);
    }
    /// <summary>
    /// Runs the query at once and wraps its iterator. Arguments follow the order of the parameter
    /// specs: from package, to package, from module, to module. None may be null.
    /// </summary>
    public ProgramScriptIterator getDlls(String p_fromProgramScriptsPackage, String p_toProgramScriptsPackage, String p_fromModule, String p_toModule) {
        String[] args = { p_fromProgramScriptsPackage.ToString(), p_toProgramScriptsPackage.ToString(), p_fromModule.ToString(), p_toModule.ToString() };
        return new ProgramScriptIterator(galderaSqlQueryIterator(s_bsq_getDlls, args));
    }
    /// <summary>
    /// Takes the same arguments in the same order, but registers the query through
    /// addGalderaSqlQuery instead of running it, and returns nothing.
    /// </summary>
    public void addGetDlls(String p_fromProgramScriptsPackage, String p_toProgramScriptsPackage, String p_fromModule, String p_toModule) {
        String[] args = { p_fromProgramScriptsPackage.ToString(), p_toProgramScriptsPackage.ToString(), p_fromModule.ToString(), p_toModule.ToString() };
        addGalderaSqlQuery(s_bsq_getDlls, args);
    }

    /// <summary>
    /// Calling initializeClass runs each type's static constructor, so their tag registrations
    /// exist before the types are used.
    /// </summary>
    protected override Type[] getBusinessObjectTypes() {
      DllInfoMethod.initializeClass();
      ProgramScript.initializeClass();
      return s_businessObjectTypes;
    }

    static DllInfoManager() {
      GalderaSqlQueryLayoutSpec bsq_layout;

      bsq_layout = null;
      // Rows are limited to _index1 between the composite keys {fromPackage, fromModule} and
      // {toPackage, toModule}, to ptyp 6, 7 or 16, and to expi other than 1. The group by merges
      // duplicate rows over the four selected columns. No layout spec is given.
      s_bsq_getDlls = new GalderaSqlQuerySpec("select ttadv230.cpac, ttadv230.cmod, ttadv230.cprs, ttadv230.desc from ttadv230 \t\t\twhere ttadv230._index1 inrange {:fromProgramScriptsPackage,:fromModule} \t\t\t\t\t\t\t\t\t   and {:toProgramScriptsPackage,:toModule} \t\t\t\t  and (ttadv230.ptyp = 6 or ttadv230.ptyp = 7 or ttadv230.ptyp = 16) \t\t\t\t  and (ttadv230.expi <> 1) \t\t\tgroup by ttadv230.cpac, ttadv230.cmod, ttadv230.cprs, ttadv230.desc", "getDlls", bsq_layout, Type.GetType("com.solralio.importer.baanerp.dllinfo.ProgramScript"));
      // Each name matches a :placeholder in the query text and is tied to the column it ranges
      // over.
      GalderaSqlQueryParameterSpec[] bsq_parameters = {
          new GalderaSqlQueryParameterSpec("fromProgramScriptsPackage", "string", "ttadv230.cpac"),
          new GalderaSqlQueryParameterSpec("toProgramScriptsPackage", "string", "ttadv230.cpac"),
          new GalderaSqlQueryParameterSpec("fromModule", "string", "ttadv230.cmod"),
          new GalderaSqlQueryParameterSpec("toModule", "string", "ttadv230.cmod")
      };
      s_bsq_getDlls.setParameters(bsq_parameters);

      GalderaDllCallParameterSpec[] bdc_parameters;
      s_bdc_getDllInfo = new GalderaDllCallSpec("ottstpdllinfo", "getdllinfo", "i4", null, Type.GetType("com.solralio.importer.baanerp.dllinfo.DllInfoMethod"));
      bdc_parameters = new GalderaDllCallParameterSpec[] {
            new GalderaDllCallParameterSpec(false, ScopeValue.INDEPENDENT, "dllName", "string", null),
            new GalderaDllCallParameterSpec(true, ScopeValue.DEPENDENT, "DllInfo", "DllInfo", null)
        };
      s_bdc_getDllInfo.setParameters(bdc_parameters);
    }
  }


}
