/*
 * Reads rows of table ttadv101 as Modules objects: show fetches one row by package and module
 * code, and list returns a ModulesIterator over a range of rows. Each public method copies its
 * arguments into a string array in the order of the matching parameter spec and hands that array,
 * with a static query spec, to the base class. The add variants pass the same query and arguments
 * to addGalderaSqlQuery instead and return nothing. The static constructor attaches the parameter
 * specs to both query specs, and getBusinessObjectTypes runs Modules.initializeClass before
 * returning the one registered type.
 */
namespace com.solralio.importer.baanerp.baanmodule {
    using System;
    using OpenWorld.Adapter.Boi;

    /// <summary>
    /// This is the Manager for Modules BusinessObject. 
    /// The input and output parameter types/order of each business method are defined in GalderaSQL/Galdera DLL specifications (s_bsq_*/s_bdc_* static variables).
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ModulesManager : BusinessObjectManager {
        /// <summary>
        /// This function is used to perform initializeClass() on every type inside the Business Object
        /// </summary>
        private static System.Type[] s_businessObjectTypes = new System.Type[] {
            System.Type.GetType("com.solralio.importer.baanerp.baanmodule.Modules")
        };

        /// <summary>
        /// Query spec for show; its named placeholders :ModulesPackage and :module are bound
        /// through the parameter spec below.
        /// </summary>
        private static BusinessObjectManager.GalderaSqlQuerySpec s_bsq_show = new BusinessObjectManager.GalderaSqlQuerySpec(
            "select ttadv101.* from ttadv101 where ttadv101.cpac = :ModulesPackage and ttadv101.cmod = :module", "show", null
            , System.Type.GetType("com.solralio.importer.baanerp.baanmodule.Modules")
        );

        /// <summary>
        /// The order here fixes the slot each argument takes in vars: slot 0 holds the package and
        /// slot 1 holds the module.
        /// </summary>
        private static BusinessObjectManager.GalderaSqlQueryParameterSpec[] s_bpsq_showParameterSpec = new BusinessObjectManager.GalderaSqlQueryParameterSpec[] {
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("ModulesPackage", "string", null), 
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("module", "string", null)
        };

        private static BusinessObjectManager.GalderaSqlQuerySpec s_bsq_list = new BusinessObjectManager.GalderaSqlQuerySpec(
            "select ttadv101.* from ttadv101 where ttadv101._index1 inrange {:fromModulesPackage,:fromModule} and {:toModulesPackage,:toModule}", "list", null
            , System.Type.GetType("com.solralio.importer.baanerp.baanmodule.Modules")
        );

        /// <summary>
        /// vars in list and addList follow this order (fromPackage, toPackage, fromModule,
        /// toModule), not the order in which the placeholders appear in the query text.
        /// </summary>
        private static BusinessObjectManager.GalderaSqlQueryParameterSpec[] s_bsq_listParameterSpec = new BusinessObjectManager.GalderaSqlQueryParameterSpec[] {
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("fromModulesPackage", "string", null), 
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("toModulesPackage", "string", null), 
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("fromModule", "string", null), 
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("toModule", "string", null)
        };

        public ModulesManager() {
        }

        /// <summary>
        /// A null argument throws NullReferenceException at ToString before any query runs. If the
        /// base query yields no object, null is returned rather than an empty Modules.
        /// </summary>
        public Modules show(string p_ModulesPackage, string p_module) {
            string[] vars = new String[2];
            vars[0] = p_ModulesPackage.ToString();
            vars[1] = p_module.ToString();
            BusinessObject businessObject = galderaSqlQueryBusinessObject(s_bsq_show, vars);

            if(businessObject == null) {
                return null;
            }
            return new Modules(businessObject);
        }

        /// <summary>
        /// Only queues the show query with its arguments through addGalderaSqlQuery. It returns no
        /// result.
        /// </summary>
        public void addShow(string p_ModulesPackage, string p_module) {
            string[] vars = new String[2];
            vars[0] = p_ModulesPackage.ToString();
            vars[1] = p_module.ToString();
            addGalderaSqlQuery(s_bsq_show, vars);
        }

        /// <summary>
        /// For example, list("tc","tc","aaa","zzz") puts "tc" in slots 0 and 1 and the module
        /// bounds "aaa" and "zzz" in slots 2 and 3 before the base iterator is wrapped.
        /// </summary>
        public ModulesIterator list(string p_fromModulesPackage, string p_toModulesPackage, string p_fromModule, string p_toModule) {
            string[] vars = new String[4];
            vars[0] = p_fromModulesPackage.ToString();
            vars[1] = p_toModulesPackage.ToString();
            vars[2] = p_fromModule.ToString();
            vars[3] = p_toModule.ToString();
            return new ModulesIterator(galderaSqlQueryIterator(s_bsq_list, vars));
        }

        /// <summary>
        /// Uses the same argument layout as list, but only queues the query through
        /// addGalderaSqlQuery and returns no iterator.
        /// </summary>
        public void addList(string p_fromModulesPackage, string p_toModulesPackage, string p_fromModule, string p_toModule) {
            string[] vars = new String[4];
            vars[0] = p_fromModulesPackage.ToString();
            vars[1] = p_toModulesPackage.ToString();
            vars[2] = p_fromModule.ToString();
            vars[3] = p_toModule.ToString();
            addGalderaSqlQuery(s_bsq_list, vars);
        }

        /// <summary>
        /// Calling Modules.initializeClass forces the Modules static constructor to run, so its
        /// type info is registered before the type array is handed back.
        /// </summary>
        protected override System.Type[] getBusinessObjectTypes() {
            Modules.initializeClass();
            return s_businessObjectTypes;
        }

                /// <summary>
                /// Static field initializers run before this body, so both specs and their
                /// parameter arrays already exist when they are linked here.
                /// </summary>
                static ModulesManager() {
            s_bsq_show.setParameters(s_bpsq_showParameterSpec);
            s_bsq_list.setParameters(s_bsq_listParameterSpec);
        }
    }
}
