/*
 * Reads rows of table ttadv100 as GalderaPackage objects: show fetches one row by package code,
 * and list returns a GalderaPackageIterator over codes in a from/to range. Arguments are copied
 * into a string array in the order of each parameter spec and passed with a static query spec to
 * the base class. addShow and addList hand the same pair to addGalderaSqlQuery and return nothing.
 * The static constructor links each query spec to its parameter specs.
 */
namespace com.solralio.importer.baanerp.baanpackage {
    using System;
    using OpenWorld.Adapter.Boi;

    /// <summary>
    /// This is the Manager for GalderaPackage BusinessObject. 
    /// The input and output parameter types/order of each business method are defined in GalderaSQL/Galdera DLL specifications (s_bsq_*/s_bdc_* static variables).
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class GalderaPackageManager : BusinessObjectManager {
        /// <summary>
        /// This function is used to perform initializeClass() on every type inside the Business Object
        /// </summary>
        private static System.Type[] s_businessObjectTypes = new System.Type[] {
            System.Type.GetType("com.solralio.importer.baanerp.baanpackage.GalderaPackage")
        };

        private static BusinessObjectManager.GalderaSqlQuerySpec s_bsq_show = new BusinessObjectManager.GalderaSqlQuerySpec(
            "select * from ttadv100 where ttadv100.cpac = :packagecode", "show", null
            , System.Type.GetType("com.solralio.importer.baanerp.baanpackage.GalderaPackage")
        );

        /// <summary>
        /// Unlike the module queries, each parameter here names the column ttadv100.cpac as its
        /// third argument.
        /// </summary>
        private static BusinessObjectManager.GalderaSqlQueryParameterSpec[] s_bpsq_showParameterSpec = new BusinessObjectManager.GalderaSqlQueryParameterSpec[] {
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("packagecode", "string", "ttadv100.cpac")
        };

        /// <summary>
        /// The tab characters inside the query text are part of the string literal. Slot 0 fills
        /// :packagecodefrom and slot 1 fills :packagecodeto.
        /// </summary>
        private static BusinessObjectManager.GalderaSqlQuerySpec s_bsq_list = new BusinessObjectManager.GalderaSqlQuerySpec(
            "select ttadv100.* from ttadv100 where  \t\t\tttadv100.cpac inrange :packagecodefrom and :packagecodeto", "list", null
            , System.Type.GetType("com.solralio.importer.baanerp.baanpackage.GalderaPackage")
        );

        private static BusinessObjectManager.GalderaSqlQueryParameterSpec[] s_bsq_listParameterSpec = new BusinessObjectManager.GalderaSqlQueryParameterSpec[] {
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("packagecodefrom", "string", "ttadv100.cpac"), 
            new BusinessObjectManager.GalderaSqlQueryParameterSpec("packagecodeto", "string", "ttadv100.cpac")
        };

        public GalderaPackageManager() {
        }

        /// <summary>
        /// A null argument throws at ToString, and a missing row gives null rather than an empty
        /// GalderaPackage.
        /// </summary>
        public GalderaPackage show(string p_packagecode) {
            string[] vars = new String[1];
            vars[0] = p_packagecode.ToString();
            BusinessObject businessObject = galderaSqlQueryBusinessObject(s_bsq_show, vars);

            if(businessObject == null) {
                return null;
            }
            return new GalderaPackage(businessObject);
        }

        public void addShow(string p_packagecode) {
            string[] vars = new String[1];
            vars[0] = p_packagecode.ToString();
            addGalderaSqlQuery(s_bsq_show, vars);
        }

        /// <summary>
        /// For example, list("aaa","zzz") places "aaa" in slot 0 and "zzz" in slot 1, matching the
        /// spec order of from then to.
        /// </summary>
        public GalderaPackageIterator list(string p_packagecodefrom, string p_packagecodeto) {
            string[] vars = new String[2];
            vars[0] = p_packagecodefrom.ToString();
            vars[1] = p_packagecodeto.ToString();
            return new GalderaPackageIterator(galderaSqlQueryIterator(s_bsq_list, vars));
        }

        public void addList(string p_packagecodefrom, string p_packagecodeto) {
            string[] vars = new String[2];
            vars[0] = p_packagecodefrom.ToString();
            vars[1] = p_packagecodeto.ToString();
            addGalderaSqlQuery(s_bsq_list, vars);
        }

        /// <summary>
        /// Calling GalderaPackage.initializeClass runs its static constructor first, so the type is
        /// registered before the array is returned.
        /// </summary>
        protected override System.Type[] getBusinessObjectTypes() {
            GalderaPackage.initializeClass();
            return s_businessObjectTypes;
        }

                /// <summary>
                /// Static field initializers have run by now, so both specs exist when
                /// setParameters is called.
                /// </summary>
                static GalderaPackageManager() {
            s_bsq_show.setParameters(s_bpsq_showParameterSpec);
            s_bsq_list.setParameters(s_bsq_listParameterSpec);
        }
    }
}
